/*
 * Works out how much flavor, or how much PG/VG when the flavor level must drop, to add to a juice
 * so it reaches a desired flavor percentage. The constructor restores the inputs from application
 * settings, and closing the form saves them. A change to volume or either percentage recalculates
 * the amount. Setting the amount then raises its ValueChanged, which turns it into grams using the
 * grams-per-ml input.
 */
using System;
using System.Windows.Forms;

namespace SimpleCalculators
{
    public partial class SimpleCalcAdjustFlavorPercentages : Form
    {
        #region Constructor
        public SimpleCalcAdjustFlavorPercentages()
        {
            InitializeComponent();

            // These assignments run after the designer has wired the handlers, so any value that
            // differs from the designer default raises ValueChanged and recalculates.
            numericUpDownFlavorCurPercentage.Value = Properties.Settings.Default.SimpleFlavorCurrentPercentage;
            numericUpDownFlavorDesPercentage.Value = Properties.Settings.Default.SimpleFlavorDesiredPercentage;
            numericUpDownFlavorVolume.Value = Properties.Settings.Default.SimpleFlavorAmount;
            numericUpDownFlavorGrams.Value = Properties.Settings.Default.SimpleFlavorGrams; ;
        }
        #endregion

        #region Calculate Flavor Numbers
        void CalculateFlavorResults()
        {
            bool flavorImpossible = false;
            decimal curPercentage = numericUpDownFlavorCurPercentage.Value / 100.0M;
            decimal amountOfJuice = numericUpDownFlavorVolume.Value;
            decimal amountOfDesired = numericUpDownFlavorDesPercentage.Value / 100.0M;
            decimal amountOfFlavor = 0;

            // A target of 100% makes the divisor below zero, and no amount of added flavor reaches
            // it.
            if (amountOfDesired == 1) 
            {
                flavorImpossible = true;
            }
            else
            {
                // Solves (c·V + x) / (V + x) = d for x. For example, V=30, c=0.10 and d=0.20 give
                // (6 − 3) / 0.8 = 3.75 ml.
                amountOfFlavor = (amountOfDesired * amountOfJuice - curPercentage * amountOfJuice) / (1 - amountOfDesired);
            }
            bool NormalFlavor = true;
            if (amountOfFlavor < 0) 
            {
                //
                // Lets try the same thing as before but
                // where we have asked for less flavor and are therefore adding PG/VG
                //
                NormalFlavor = false;
                // Lowering the flavor is the same problem for the base fraction. With c=0.20,
                // d=0.10 and V=30, the fractions 0.8 and 0.9 give (27 − 24) / 0.1 = 30 ml of
                // PG/VG.
                curPercentage = 1.0M - curPercentage;
                amountOfDesired = 1.0M - amountOfDesired;

                // A desired flavor of 0% means a base fraction of 1, which no finite addition
                // reaches.
                if (amountOfDesired == 1)
                {
                    flavorImpossible = true;
                }
                else
                {
                    amountOfFlavor = (amountOfDesired * amountOfJuice - curPercentage * amountOfJuice) / (1 - amountOfDesired);
                }

            }
            if (amountOfFlavor < 0)
            {
                flavorImpossible = true;
            }
            if (flavorImpossible)
            {
                labelFlavorToAdd.Text = "Can't get to desired level";
                numericUpDownFlavorToAdd.Value = 0;
            }
            else
            {
                if (NormalFlavor)
                {
                    labelFlavorToAdd.Text = "Amount of flavor to add";
                }
                else
                {
                    labelFlavorToAdd.Text = "Amount of PG/VG to add";
                }
                // This raises ValueChanged, so the grams result is refreshed too.
                numericUpDownFlavorToAdd.Value = amountOfFlavor;
            }
        }
        #endregion

        #region Value Changed Events
        private void FlavorValueChangedEvent(object sender, EventArgs e)
        {
            CalculateFlavorResults();
        }

        private void numericUpDownFlavorGrams_ValueChanged(object sender, EventArgs e)
        {
            // Turns ml into grams. For example, 3.75 ml × 1.05 g/ml = 3.9375 g.
            numericUpDownFlavorGramsToAdd.Value = numericUpDownFlavorToAdd.Value * numericUpDownFlavorGrams.Value;
        }
        #endregion

        #region Button Clicks
        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Form Closing
        /// <summary>
        /// Saving here covers every way the form is closed, not only the Exit button.
        /// </summary>
        private void SimpleCalcAdjustFlavorPercentages_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.SimpleFlavorCurrentPercentage = numericUpDownFlavorCurPercentage.Value;
            Properties.Settings.Default.SimpleFlavorDesiredPercentage = numericUpDownFlavorDesPercentage.Value;
            Properties.Settings.Default.SimpleFlavorAmount = numericUpDownFlavorVolume.Value;
            Properties.Settings.Default.SimpleFlavorGrams = numericUpDownFlavorGrams.Value; ;

            Properties.Settings.Default.Save();
        }
        #endregion

    }
}
