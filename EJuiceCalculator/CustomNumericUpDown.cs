using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    /// <summary>
    /// NumericUpDown whose arrows can step through preset values (the user's auto increment
    /// entries) instead of a fixed increment. MyMessageFilter keeps the mouse wheel off it when
    /// DefaultOptions.DisableCustomNumericUpDownMouseWheel is set.
    /// </summary>
    public class CustomNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// The values the arrows stop at; empty means the plain Increment is used
        /// </summary>
        private List<decimal> PresetValues = new List<decimal>();

        /// <summary>
        /// Takes the range, the arrow increment and the values to stop at from the user's auto
        /// increment entry. A -1 increment or auto increment bound means "not set".
        /// </summary>
        public void SetPresets(AutoIncrementEntry theEntry)
        {
            Minimum = theEntry.MinValue;
            Maximum = theEntry.MaxValue;
            if (theEntry.ControlIncrementValue != -1)
                Increment = theEntry.ControlIncrementValue;
            PresetValues = theEntry.IncrementValues.Where(loopValue =>
                (theEntry.MinAutoIncrementValue == -1 || loopValue >= theEntry.MinAutoIncrementValue) &&
                (theEntry.MaxAutoIncrementValue == -1 || loopValue <= theEntry.MaxAutoIncrementValue)).ToList();
        }

        public override void UpButton()
        {
            decimal nextValue = PresetValues.Where(loopValue => loopValue > Value && loopValue <= Maximum).DefaultIfEmpty(-1).Min();
            if (nextValue < 0)
            {
                base.UpButton();
                return;
            }
            Value = nextValue;
        }

        public override void DownButton()
        {
            decimal nextValue = PresetValues.Where(loopValue => loopValue < Value && loopValue >= Minimum).DefaultIfEmpty(-1).Max();
            if (nextValue < 0)
            {
                base.DownButton();
                return;
            }
            Value = nextValue;
        }
    }
}
