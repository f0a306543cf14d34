using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SimpleCalculators
{
    /// <summary>
    /// This class is used to handle the adjusting PGVG level of juice window.
    /// </summary>
    public partial class SimpleCalcAdjustPGVG : Form
    {
        /// <summary>
        /// Used to store if there is an event we want to ignore.
        /// Used to avoid the PG/VG update loop.
        /// </summary>
        private List<bool> ignorePGVGChangedEvent = new List<bool>();

        /// <summary>
        /// Constructor.
        /// Initializes values from user saved settings.
        /// </summary>
        public SimpleCalcAdjustPGVG()
        {
            #region Initialize Form Components
            InitializeComponent();
            #endregion

            #region Default values
            // Each assignment that changes a value raises its ValueChanged handler. That handler
            // recomputes the results from all boxes. Juice PG is restored last, so its
            // recalculation sees every restored value. The VG boxes are not saved and are rebuilt
            // here through their paired handlers.
            numericUpDownDesiredPG.Value = Properties.Settings.Default.SimpleDesiredPG;
            numericUpDownJuiceAmount.Value = Properties.Settings.Default.SimpleJuiceVolume;
            numericUpDownJuiceGramsPerML.Value = Properties.Settings.Default.SimpleJuiceGrams;
            numericUpDownJuicePG.Value = Properties.Settings.Default.SimpleJuicePG;
            #endregion
        }

        /// <summary>
        /// This function will perform the work of calculating how much PG or VG is needed for the amount of juice to get to the desired result.
        /// </summary>
        /// <remarks>
        /// So this is the general calculation I'm using.
        /// (p = PG. v = VG. n = added component, pv = juice PG% as decimal, vv = juice VG% as decimal, dp = desired PG% as decimal, dv = desired VG% as decimal, vj = juice volume)
        /// Also assume that p + v = 1 and dp + dv = 1 and n + (1 - n)= 1
        /// Adding PG:
        ///     (dp * vj - pv * vj) / (1 - dp) = n
        /// Adding VG:
        ///     (dv * vj - vv * vj) / (1 - dv) = n
        /// </remarks>
        private void CalculatePGVGResults()
        {
            bool cantAchieveDesiredLevel = false;

            // First we'll try adding PG.
            decimal juicePGPercentage = numericUpDownJuicePG.Value / 100m;
            decimal juiceVolume = numericUpDownJuiceAmount.Value;
            decimal desiredPGPercentage = numericUpDownDesiredPG.Value / 100m;
            decimal pgResultsValue = 0;

            // If we want to be 100% PG we can't calculate it, since it'd be a division by zero.
            if (desiredPGPercentage == 1)
            {
                // The result stays 0 and the label shows that the target can't be reached.
                cantAchieveDesiredLevel = true;
            }
            else
            {
                // Worked example: 30 ml at 50% PG with a 60% target gives (18 - 15) / 0.4 = 7.5 ml
                // of PG, and 22.5 of 37.5 ml is 60%.
                pgResultsValue = ((desiredPGPercentage * juiceVolume) - (juicePGPercentage * juiceVolume)) / (1 - desiredPGPercentage);
            }

            bool calculatedPG = true;

            // Now I'm going to check the results. If for some reason the results are negative, it means we'll need more VG than PG.
            // So, we'll push the results as positive to an amount of VG.
            if (pgResultsValue < 0)
            {
                calculatedPG = false;

                // Give me juice's VG.
                decimal juiceVGPercentage = numericUpDownJuiceVG.Value / 100m;

                // Same as above, but with the VG components instead of the PG components.
                decimal desiredVGPercentage = numericUpDownDesiredVG.Value / 100m;

                // Again, if we want to be 100% VG we can't do the calculation, since it would lead to a division by zero.
                if (desiredVGPercentage == 1)
                {
                    cantAchieveDesiredLevel = true;
                    // Keeps the value at 0, because a negative value is below the result box's
                    // Minimum of 0, and NumericUpDown throws on values out of range.
                    pgResultsValue = 0;
                }
                else
                {
                    // A negative PG result means the target PG is below the juice's PG, so the VG
                    // result here comes out positive. Example: 30 ml at 50% VG with a 70% target
                    // gives (21 - 15) / 0.3 = 20 ml of VG.
                    pgResultsValue = ((desiredVGPercentage * juiceVolume) - (juiceVGPercentage * juiceVolume)) / (1 - desiredVGPercentage);
                }
            }

            // If we couldn't achieve the desired level, the label will reflect below.
            if (cantAchieveDesiredLevel)
            {
                labelPGResults.Text = "Can't get to desired level";
            }
            // If we can achieve the results, we'll list for the user to add either PG or VG.
            else if (calculatedPG)
            {
                labelPGResults.Text = "Amount of PG to add";
            }
            else
            {
                labelPGResults.Text = "Amount of VG to add";
            }

            // Update the value.
            numericUpDownPGResults.Value = pgResultsValue;
        }

        /// <summary>
        /// When the juice PG value changed we update the VG value.
        /// </summary>
        private void numericUpDownJuicePG_ValueChanged(object sender, EventArgs e)
        {
            // Discard if we want to ignore.
            if (ignorePGVGChangedEvent.Count > 0)
            {
                return;
            }
            // Setting the paired box's Value raises that box's ValueChanged. Its handler then sees
            // a non-empty list and returns, so the two boxes don't keep updating each other.
            ignorePGVGChangedEvent.Add(true);

            #region Update PG/VG percentages for juice
            // Both boxes keep the default range of 0 to 100, so 100 minus a value in range stays
            // in range.
            numericUpDownJuiceVG.Value = 100 - numericUpDownJuicePG.Value;
            #endregion

            // The flag is cleared before the calculation so later user edits are handled again.
            // The calculation doesn't read the flag.
            ignorePGVGChangedEvent.RemoveAt(0);

            // Update the results.
            CalculatePGVGResults();
        }

        /// <summary>
        /// When the juice VG value changed we update the PG value.
        /// </summary>
        private void numericUpDownJuiceVG_ValueChanged(object sender, EventArgs e)
        {
            // Discard if we want them ignored.
            if (ignorePGVGChangedEvent.Count > 0)
            {
                return;
            }
            ignorePGVGChangedEvent.Add(true);

            #region Update PG/VG percentages for juice
            numericUpDownJuicePG.Value = 100 - numericUpDownJuiceVG.Value;
            #endregion

            ignorePGVGChangedEvent.RemoveAt(0);

            // Update Results.
            CalculatePGVGResults();
        }

        /// <summary>
        /// When the target PG changed we update the VG.
        /// </summary>
        private void numericUpDownDesiredPG_ValueChanged(object sender, EventArgs e)
        {
            // Discard if we want them ignored.
            if (ignorePGVGChangedEvent.Count > 0)
            {
                return;
            }
            ignorePGVGChangedEvent.Add(true);

            numericUpDownDesiredVG.Value = 100 - numericUpDownDesiredPG.Value;

            ignorePGVGChangedEvent.RemoveAt(0);

            CalculatePGVGResults();
        }

        /// <summary>
        /// When the target VG value changed we update the PG.
        /// </summary>
        private void numericUpDownDesiredVG_ValueChanged(object sender, EventArgs e)
        {
            // Discard if we want them ignored.
            if (ignorePGVGChangedEvent.Count > 0)
            {
                return;
            }
            ignorePGVGChangedEvent.Add(true);

            numericUpDownDesiredPG.Value = 100 - numericUpDownDesiredVG.Value;

            ignorePGVGChangedEvent.RemoveAt(0);

            CalculatePGVGResults();
        }

        /// <summary>
        /// When the amount of juice needed changes we update the results.
        /// </summary>
        private void numericUpDownJuiceAmount_ValueChanged(object sender, EventArgs e)
        {
            CalculatePGVGResults();
        }

        /// <summary>
        /// When the amount of PG/VG to add we update the additional box that calculates how many grams we need to add from our settings.
        /// </summary>
        private void numericUpDownPGResults_ValueChanged(object sender, EventArgs e)
        {
            // This also runs when grams per ml changes, because the designer wires both boxes to
            // this handler. Example: 7.5 ml × 1.1 g/ml = 8.25 g.
            numericUpDownJuiceGramsToAdd.Value = numericUpDownPGResults.Value * numericUpDownJuiceGramsPerML.Value;
        }

        /// <summary>
        /// When the exit button is clicked we close the form.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When the form is closing we save our settings.
        /// </summary>
        private void SimpleCalcAdjustPGVG_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region Save default settings
            // Only the PG sides are stored, since each VG value is always 100 minus its PG value.
            Properties.Settings.Default.SimpleDesiredPG = numericUpDownDesiredPG.Value;
            Properties.Settings.Default.SimpleJuiceVolume = numericUpDownJuiceAmount.Value;
            Properties.Settings.Default.SimpleJuiceGrams = numericUpDownJuiceGramsPerML.Value;
            Properties.Settings.Default.SimpleJuicePG = numericUpDownJuicePG.Value;
            Properties.Settings.Default.Save();
            #endregion
        }
    }
}
