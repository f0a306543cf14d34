using System;
using System.Windows.Forms;

namespace SimpleCalculators
{
    /// <summary>
    /// This form is used to calculate the PG/VG levels of two liquids mixed together.
    /// </summary>
    public partial class SimpleCalcPGVGAfterMixing : Form
    {
        private string originalResultLabel = "";

        public SimpleCalcPGVGAfterMixing()
        {
            InitializeComponent();

            // Kept so the label can be restored after the error message replaces it.
            originalResultLabel = labelResultPG.Text;

            // Initialize the dialog from the settings; each assignment recalculates.
            numericUpDownQ1.Value = Properties.Settings.Default.SimplePGVGMixVol1;
            numericUpDownPG1.Value = Properties.Settings.Default.SimplePGVGMixPG1;
            numericUpDownVG1.Value = Properties.Settings.Default.SimplePGVGMixVG1;
            numericUpDownQ2.Value = Properties.Settings.Default.SimplePGVGMixVol2;
            numericUpDownPG2.Value = Properties.Settings.Default.SimplePGVGMixPG2;
            numericUpDownVG2.Value = Properties.Settings.Default.SimplePGVGMixVG2;
        }

        /// <summary>
        /// Mixes the two liquids through IngInfo, which shares PG and VG out over their sum. E.g.
        /// 10 ml at 70/30 and 20 ml at 40/60 give 15 ml of PG and 15 ml of VG, so 50/50.
        /// </summary>
        private void CalculatePGVGLevels(object sender, EventArgs e)
        {
            IngInfo totals = new IngInfo();
            IngInfo.CalculateTotals(totals, new IngInfo[]
            {
                new IngInfo("Liquid 1", 0, numericUpDownPG1.Value, numericUpDownVG1.Value, numericUpDownQ1.Value),
                new IngInfo("Liquid 2", 0, numericUpDownPG2.Value, numericUpDownVG2.Value, numericUpDownQ2.Value)
            });

            // Totals keep their zero levels when there is no volume or no PG/VG to share out.
            if (totals.PGLevel + totals.VGLevel == 0)
            {
                labelResultPG.Text = "Can't be calculated";
                numericUpDownResultPG.Value = 0;
                numericUpDownResultVG.Value = 0;
                return;
            }

            labelResultPG.Text = originalResultLabel;
            numericUpDownResultPG.Value = totals.PGLevel * 100;
            numericUpDownResultVG.Value = totals.VGLevel * 100;
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SimpleCalcPGVGAfterMixing_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save these settings for later
            Properties.Settings.Default.SimplePGVGMixVol1 = numericUpDownQ1.Value;
            Properties.Settings.Default.SimplePGVGMixPG1 = numericUpDownPG1.Value;
            Properties.Settings.Default.SimplePGVGMixVG1 = numericUpDownVG1.Value;
            Properties.Settings.Default.SimplePGVGMixVol2 = numericUpDownQ2.Value;
            Properties.Settings.Default.SimplePGVGMixPG2 = numericUpDownPG2.Value;
            Properties.Settings.Default.SimplePGVGMixVG2 = numericUpDownVG2.Value;
            Properties.Settings.Default.Save();
        }
    }
}
