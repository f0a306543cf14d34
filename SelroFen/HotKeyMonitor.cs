using System;
using System.Windows.Forms;

namespace SelroFen
{
    /// <summary>
    /// Watches the keys pressed in one window and runs the handler of the action the user bound
    /// to that key for this window type. The user's keys are read from the options at each key
    /// press, so keys changed on the hot key options screen take effect at once. The window's
    /// KeyDown event holds the monitor, so callers need not keep it.
    /// </summary>
    public class HotKeyMonitor
    {
        private readonly Form TheForm;
        private readonly DefaultOptions OurDefaultOptions;
        private readonly HotKeyDefinitions.WindowTypes TheWindowType;
        private readonly HotKeyFunctionEntry[] TheFunctions;

        public HotKeyMonitor(Form theForm, DefaultOptions theOptions, HotKeyDefinitions.WindowTypes theWindowType,
            HotKeyFunctionEntry[] theFunctions)
        {
            TheForm = theForm;
            OurDefaultOptions = theOptions;
            TheWindowType = theWindowType;
            TheFunctions = theFunctions;

            // the form sees the keys before the control that has the focus
            TheForm.KeyPreview = true;
            TheForm.KeyDown += new KeyEventHandler(Form_KeyDown);
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            HotKeyDefinitions.SpecialKeys specialKey;
            char key = GetKeyChar(e.KeyCode);
            if (key == '\0' || !GetSpecialKey(e.Modifiers, out specialKey))
                return;
            if (OurDefaultOptions == null || OurDefaultOptions.UserKeyDefinitions == null)
                return;

            foreach (HotKeyEntry anEntry in OurDefaultOptions.UserKeyDefinitions.UserDefinedHotKeys)
            {
                if (anEntry.WindowType != TheWindowType || anEntry.SpecialKey != specialKey || anEntry.Key != key)
                    continue;

                foreach (HotKeyFunctionEntry aFunction in TheFunctions)
                {
                    if (aFunction.KeyFunction != anEntry.KeyFunction)
                        continue;

                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    aFunction.Handler(TheForm, EventArgs.Empty);
                    return;
                }
            }
        }

        // hot keys are saved as lower case letters and digits
        private static char GetKeyChar(Keys keyCode)
        {
            if (keyCode >= Keys.A && keyCode <= Keys.Z)
                return (char)('a' + (keyCode - Keys.A));
            if (keyCode >= Keys.D0 && keyCode <= Keys.D9)
                return (char)('0' + (keyCode - Keys.D0));
            if (keyCode >= Keys.NumPad0 && keyCode <= Keys.NumPad9)
                return (char)('0' + (keyCode - Keys.NumPad0));
            return '\0';
        }

        // only the modifier combinations of HotKeyDefinitions.SpecialKeys make a hot key
        private static bool GetSpecialKey(Keys modifiers, out HotKeyDefinitions.SpecialKeys specialKey)
        {
            specialKey = HotKeyDefinitions.SpecialKeys.Control;
            switch (modifiers)
            {
                case Keys.Control:
                    specialKey = HotKeyDefinitions.SpecialKeys.Control;
                    return true;
                case Keys.Alt:
                    specialKey = HotKeyDefinitions.SpecialKeys.Alt;
                    return true;
                case Keys.Control | Keys.Alt:
                    specialKey = HotKeyDefinitions.SpecialKeys.ControlAlt;
                    return true;
                case Keys.Control | Keys.Shift:
                    specialKey = HotKeyDefinitions.SpecialKeys.ControlShift;
                    return true;
                case Keys.Control | Keys.Alt | Keys.Shift:
                    specialKey = HotKeyDefinitions.SpecialKeys.ControlAltShift;
                    return true;
                case Keys.Alt | Keys.Shift:
                    specialKey = HotKeyDefinitions.SpecialKeys.AltShift;
                    return true;
            }
            return false;
        }
    }
}
