using System;
using System.Windows.Forms;

namespace SimpleCalculators
{
    /// <summary>
    /// This class is used to handle the adjusting nicotine level of juice window.
    /// </summary>
    public partial class SimpleCalcAdjustNicJuice : Form
    {
        /// <summary>
        /// Constructor.
        /// Initializes values from user saved settings.
        /// </summary>
        public SimpleCalcAdjustNicJuice()
        {
            InitializeComponent();

            // Each assignment raises ValueChanged and recalculates; the last one sees every
            // restored value.
            numericUpDownNicGramsPerML.Value = Properties.Settings.Default.SimpleAdjustNicGrams;
            numericUpDownNicStrength.Value = Properties.Settings.Default.SimpleAdjustNicStrength;
            numericUpDownJuiceVolume.Value = Properties.Settings.Default.SimpleAdjustNicVolume;
            numericUpDownCurrentNic.Value = Properties.Settings.Default.SimpleAdjustNicCurrent;
            numericUpDownDesiredNic.Value = Properties.Settings.Default.SimpleAdjustNicDesired;
        }

        /// <summary>
        /// Calculates how much nicotine, or how much nicotine free base, to add to the juice to
        /// reach the desired nicotine level.
        /// </summary>
        /// <remarks>
        /// (c = current level, d = desired level, s = nicotine strength, v = juice volume, n = amount to add)
        /// Adding nicotine:  (c * v + s * n) / (v + n) = d, so n = (d - c) * v / (s - d)
        /// Adding base (0 mg): c * v / (v + n) = d, so n = (c - d) * v / d
        /// </remarks>
        private void CalculateNicResults()
        {
            decimal juiceVolume = numericUpDownJuiceVolume.Value;
            decimal currentNic = numericUpDownCurrentNic.Value;
            decimal desiredNic = numericUpDownDesiredNic.Value;
            decimal nicStrength = numericUpDownNicStrength.Value;
            decimal amountToAdd = 0;
            bool cantAchieveDesiredLevel = false;
            bool addNicotine = true;

            if (desiredNic > currentNic)
            {
                // Nicotine no stronger than the target can't raise the juice to it. Example: 30 ml
                // at 0 mg with a 6 mg target and 100 mg nicotine gives 180 / 94 = 1.915 ml.
                if (nicStrength <= desiredNic)
                {
                    cantAchieveDesiredLevel = true;
                }
                else
                {
                    amountToAdd = (desiredNic - currentNic) * juiceVolume / (nicStrength - desiredNic);
                }
            }
            else if (desiredNic < currentNic)
            {
                addNicotine = false;

                // No amount of base brings the level down to 0 mg. Example: 30 ml at 12 mg with a
                // 6 mg target gives 180 / 6 = 30 ml of base.
                if (desiredNic == 0)
                {
                    cantAchieveDesiredLevel = true;
                }
                else
                {
                    amountToAdd = (currentNic - desiredNic) * juiceVolume / desiredNic;
                }
            }

            if (cantAchieveDesiredLevel)
            {
                labelNicToAdd.Text = "Can't get to desired level";
            }
            else if (addNicotine)
            {
                labelNicToAdd.Text = "Amount of nicotine to add (ml)";
            }
            else
            {
                labelNicToAdd.Text = "Amount of base to add (ml)";
            }

            numericUpDownNicToAdd.Value = amountToAdd;
        }

        /// <summary>
        /// When any of the juice or nicotine values change we update the results.
        /// </summary>
        private void NicValueChangedEvent(object sender, EventArgs e)
        {
            CalculateNicResults();
        }

        /// <summary>
        /// When the amount to add or the grams per ml change we update the grams to add.
        /// </summary>
        private void numericUpDownNicToAdd_ValueChanged(object sender, EventArgs e)
        {
            numericUpDownNicGramsToAdd.Value = numericUpDownNicToAdd.Value * numericUpDownNicGramsPerML.Value;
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
        private void SimpleCalcAdjustNicJuice_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.SimpleAdjustNicVolume = numericUpDownJuiceVolume.Value;
            Properties.Settings.Default.SimpleAdjustNicCurrent = numericUpDownCurrentNic.Value;
            Properties.Settings.Default.SimpleAdjustNicDesired = numericUpDownDesiredNic.Value;
            Properties.Settings.Default.SimpleAdjustNicStrength = numericUpDownNicStrength.Value;
            Properties.Settings.Default.SimpleAdjustNicGrams = numericUpDownNicGramsPerML.Value;
            Properties.Settings.Default.Save();
        }
    }
}
