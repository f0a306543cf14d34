using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    /// <summary>
    /// Application message filter that keeps the mouse wheel from changing the value of the
    /// numeric controls (and the ingredient choice of the recipe's rows) when the options say so. It reads the
    /// options object it was given each time, so a change to the options applies at once.
    /// </summary>
    public class MyMessageFilter : IMessageFilter
    {
        private const int WM_MOUSEWHEEL = 0x020A;

        private DefaultOptions OurDefaultOptions;

        public MyMessageFilter(DefaultOptions ourDefaultOptions)
        {
            OurDefaultOptions = ourDefaultOptions;
        }

        /// <summary>
        /// Returns true (the message is dropped) for a wheel message aimed at a control the
        /// options keep the wheel off.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_MOUSEWHEEL || OurDefaultOptions == null)
                return false;

            // The wheel goes to the focused window, which for an up/down control is its edit box
            Control theControl = Control.FromChildHandle(m.HWnd);
            if (theControl != null && !(theControl is UpDownBase) && theControl.Parent is UpDownBase)
                theControl = theControl.Parent;
            if (theControl == null)
                return false;

            if (OurDefaultOptions.DisableCustomNumericUpDownMouseWheel && theControl is CustomNumericUpDown)
                return true;
            if (OurDefaultOptions.DisableAllNumericUpDownMouseWheel && theControl is NumericUpDown)
                return true;
            if (OurDefaultOptions.DisableRecipeIngredientMouseWheel && theControl is RecipeEntryCombobox)
                return true;
            return false;
        }
    }
}
