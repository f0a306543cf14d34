/*
 * Checks that HotKeyMonitor maps key presses on a window to the callbacks given for key functions,
 * using the default bindings from AddDefaultKeyEntries. The same letter is expected to count as a
 * different key with another modifier or in another window type. Another test checks that a
 * binding added through HotKeyForm overrides the default and is written to the options file.
 * KeyWindow raises key presses directly, and Field reads HotKeyForm's private controls by
 * reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroFen;
using Xunit;

namespace EJuiceCalculator.Tests
{
    public class HotKeyTests
    {
        // a window whose key presses the test can raise
        private class KeyWindow : Form
        {
            /// <summary>
            /// OnKeyDown raises the KeyDown event, so handlers attached to it run without focus or
            /// a message loop.
            /// </summary>
            public void Press(Keys keyData) { OnKeyDown(new KeyEventArgs(keyData)); }
        }

        /// <summary>
        /// Each call builds fresh options, so a binding added in one test does not reach another.
        /// </summary>
        private static DefaultOptions OptionsWithDefaultKeys()
        {
            DefaultOptions options = new DefaultOptions();
            options.UserKeyDefinitions = new HotKeyDefinitions();
            options.UserKeyDefinitions.AddDefaultKeyEntries();
            return options;
        }

        private static T Field<T>(object form, string name)
        {
            // If no such field exists, GetField returns null and GetValue throws a
            // NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void BoundKeyRunsItsCommandAndUnboundKeyRunsNone()
        {
            int printed = 0, saved = 0;
            KeyWindow window = new KeyWindow();
            // Only PrintRecipe and SaveRecipe get callbacks; any other bound function has nothing
            // to run here.
            new HotKeyMonitor(window, OptionsWithDefaultKeys(), HotKeyDefinitions.WindowTypes.MainForm, new[]
            {
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintRecipe, (s, e) => printed++),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.SaveRecipe, (s, e) => saved++)
            });

            window.Press(Keys.Control | Keys.P);
            window.Press(Keys.Control | Keys.Q);
            // Ctrl+Q and plain P are expected to run neither callback, so the counts must stay at
            // one print and no save.
            window.Press(Keys.P);

            Assert.Equal(1, printed);
            Assert.Equal(0, saved);
            window.Dispose();
        }

        [Fact]
        public void SameLetterWithAnotherModifierOrInAnotherWindowIsAnotherKey()
        {
            int shopping = 0, inventory = 0;
            DefaultOptions options = OptionsWithDefaultKeys();
            HotKeyFunctionEntry[] entries =
            {
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AddToShoppingList, (s, e) => shopping++),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdjustInventory, (s, e) => inventory++)
            };
            KeyWindow mainWindow = new KeyWindow();
            KeyWindow otherWindow = new KeyWindow();
            new HotKeyMonitor(mainWindow, options, HotKeyDefinitions.WindowTypes.MainForm, entries);
            // Both monitors share the same options and callbacks and differ only in window type.
            new HotKeyMonitor(otherWindow, options, HotKeyDefinitions.WindowTypes.IngredientWindow, entries);

            mainWindow.Press(Keys.Alt | Keys.A);
            // The expected counts say that Ctrl+A in the ingredient window is AdjustInventory, and
            // that Alt+A in the main window is bound to neither function.
            otherWindow.Press(Keys.Control | Keys.A);

            Assert.Equal(0, shopping);
            Assert.Equal(1, inventory);
            mainWindow.Dispose();
            otherWindow.Dispose();
        }

        [Fact]
        public void KeyBoundInHotKeyFormRunsThatCommandAndIsSaved()
        {
            int printed = 0, saved = 0;
            DefaultOptions options = OptionsWithDefaultKeys();
            KeyWindow window = new KeyWindow();
            new HotKeyMonitor(window, options, HotKeyDefinitions.WindowTypes.MainForm, new[]
            {
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintRecipe, (s, e) => printed++),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.SaveRecipe, (s, e) => saved++)
            });

            // bind Ctrl+P, the default print key of the recipe window, to Save
            HotKeyForm form = new HotKeyForm(options);
            form.Show();
            ComboBox windows = Field<ComboBox>(form, "comboBoxWindow");
            // The window type is chosen first, so the key is added for the main window.
            windows.SelectedItem = HotKeyDefinitions.WindowList.First(w => w.WindowType == HotKeyDefinitions.WindowTypes.MainForm);
            ComboBox functions = Field<ComboBox>(form, "comboBoxFunction");
            functions.SelectedItem = functions.Items.Cast<HotKeyKeyLabels>().First(k => k.KeyFunction == HotKeyDefinitions.KeyFunctions.SaveRecipe);
            Field<ComboBox>(form, "comboBoxSpecialKey").SelectedItem =
                HotKeyDefinitions.SpecialLabelList.First(s => s.SpecialKey == HotKeyDefinitions.SpecialKeys.Control);
            // A lowercase char, which the saved entry checked below must match.
            Field<ComboBox>(form, "comboBoxKey").SelectedItem = 'p';
            Field<Button>(form, "buttonAdd").PerformClick();
            form.Close();

            // Ctrl+P now runs Save and not Print, so the added binding takes the place of the
            // default one.
            window.Press(Keys.Control | Keys.P);

            Assert.Equal(0, printed);
            Assert.Equal(1, saved);
            // Reading the options file again shows that adding the key wrote the binding to disk.
            DefaultOptions reread = DefaultOptions.IsOptionsFileValid(DefaultOptions.GetPathName());
            Assert.Contains(reread.UserKeyDefinitions.UserDefinedHotKeys, k => k.WindowType == HotKeyDefinitions.WindowTypes.MainForm &&
                k.SpecialKey == HotKeyDefinitions.SpecialKeys.Control && k.Key == 'p' && k.KeyFunction == HotKeyDefinitions.KeyFunctions.SaveRecipe);
            window.Dispose();
        }
    }
}
