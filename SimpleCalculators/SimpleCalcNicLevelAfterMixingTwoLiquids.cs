using System;
using System.Windows.Forms;

namespace SimpleCalculators
{
    /// <summary>
    /// This form is used to calculate the nicotine level of two liquids mixed together.
    /// </summary>
    public partial class SimpleCalcNicLevelAfterMixingTwoLiquids : Form
    {
        private string originalResultLabel = "";

        public SimpleCalcNicLevelAfterMixingTwoLiquids()
        {
            InitializeComponent();

            // Kept so the label can be restored after the error message replaces it.
            originalResultLabel = labelResultMG.Text;

            // Initialize the dialog from the settings; each assignment recalculates.
            numericUpDownQ1.Value = Properties.Settings.Default.SimpleNicMixVol1;
            numericUpDownMG1.Value = Properties.Settings.Default.SimpleNicMixNic1;
            numericUpDownQ2.Value = Properties.Settings.Default.SimpleNicMixVol2;
            numericUpDownMG2.Value = Properties.Settings.Default.SimpleNicMixNic2;
        }

        /// <summary>
        /// Solves mg = (q1*mg1 + q2*mg2) / (q1 + q2). E.g. 10 ml at 6 mg and 20 ml at 0 mg give
        /// 30 ml at 2 mg.
        /// </summary>
        private void CalculateNicLevel(object sender, EventArgs e)
        {
            decimal q1 = numericUpDownQ1.Value;
            decimal mg1 = numericUpDownMG1.Value;
            decimal q2 = numericUpDownQ2.Value;
            decimal mg2 = numericUpDownMG2.Value;
            decimal totalVolume = q1 + q2;

            numericUpDownTotalVolume.Value = totalVolume;

            // No liquid at all has no nicotine level, and would divide by zero.
            if (totalVolume == 0)
            {
                labelResultMG.Text = "Can't be calculated";
                numericUpDownResultMG.Value = 0;
                return;
            }

            labelResultMG.Text = originalResultLabel;
            numericUpDownResultMG.Value = (q1 * mg1 + q2 * mg2) / totalVolume;
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SimpleCalcNicLevelAfterMixingTwoLiquids_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save these settings for later
            Properties.Settings.Default.SimpleNicMixVol1 = numericUpDownQ1.Value;
            Properties.Settings.Default.SimpleNicMixNic1 = numericUpDownMG1.Value;
            Properties.Settings.Default.SimpleNicMixVol2 = numericUpDownQ2.Value;
            Properties.Settings.Default.SimpleNicMixNic2 = numericUpDownMG2.Value;
            Properties.Settings.Default.Save();
        }
    }
}
