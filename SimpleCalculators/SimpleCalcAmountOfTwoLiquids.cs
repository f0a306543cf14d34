/*
 * Solves a two-liquid mix: from the nicotine levels of both liquids, the desired volume and the
 * desired level, it finds volumes q1 and q2 with q1 + q2 = q and mg1·q1 + mg2·q2 = mg·q. The four
 * inputs are loaded from settings at construction and saved when the form closes. Each result
 * volume then feeds its grams-to-add field through its ValueChanged handler.
 */
using System;
using System.Windows.Forms;

namespace SimpleCalculators
{
	public partial class SimpleCalcAmountOfTwoLiquids : Form
	{
		public SimpleCalcAmountOfTwoLiquids()
		{
			InitializeComponent();
			// Kept so the labels can be restored after a "Can't be calculated" message.
			origLabel1 = labelQ1.Text;
			origLabel2 = labelQ2.Text;

			// Initialize the dialog from the settings
			numericUpDownDMG.Value = Properties.Settings.Default.SimpleNicVolDMG;
			numericUpDownDQ.Value = Properties.Settings.Default.SimpleNicVolDQ;
			numericUpDownMG1.Value = Properties.Settings.Default.SimpleNicVolMG1;
			numericUpDownMG2.Value = Properties.Settings.Default.SimpleNicVolMG2;
		}

		string origLabel1 = "";
		string origLabel2 = "";

		private void CalculateAmountOfTwoLiquids(object sender, System.EventArgs e)
		{
			// Example: mg1 = 0, mg2 = 100, q = 30, mg = 20 gives q1 = (3000 − 600) / 100 = 24 and
			// q2 = 6.
			decimal mg1 = this.numericUpDownMG1.Value;
			decimal mg2 = this.numericUpDownMG2.Value;
			decimal q = this.numericUpDownDQ.Value;
			decimal mg = this.numericUpDownDMG.Value;

			// Equal levels would make the divisor below zero.
			if (mg2 - mg1 == 0)
			{
				labelQ1.Text = "Can't be calculated";
				labelQ2.Text = "Can't be calculated";
				numericUpDownQ1.Value = 0;
				numericUpDownQ2.Value = 0;
				return;
			}

			// Compute what is used to derive V1
			decimal q1 = (((mg2 * q) - (mg * q)) / (mg2 - mg1));

			// How negative can we go?
			if (q1 < 0)
			{
				// A negative q1 means the target level lies beyond mg2, away from mg1.
				labelQ1.Text = "Can't be calculated";
				labelQ2.Text = "Can't be calculated";
				numericUpDownQ1.Value = 0;
				numericUpDownQ2.Value = 0;
				return;
			}

			// Compute Liquid 2 volume needed
			decimal q2 = (q - q1);

			// How negative can we go?
			if (q2 < 0)
			{
				// A negative q2 means the target lies beyond mg1; q1 is still shown and exceeds q.
				labelQ1.Text = origLabel1;
				labelQ2.Text = "Can't be calculated";
				numericUpDownQ1.Value = q1;
				numericUpDownQ2.Value = 0;
				return;
			}

			// All OK
			labelQ1.Text = origLabel1;
			labelQ2.Text = origLabel2;
			// These assignments fire the ValueChanged handlers, which recompute grams to add.
			numericUpDownQ1.Value = q1;
			numericUpDownQ2.Value = q2;
		}

		private void SimpleCalcAmountOfTwoLiquids_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Save these settings for later
			Properties.Settings.Default.SimpleNicVolDMG = this.numericUpDownDMG.Value;
			Properties.Settings.Default.SimpleNicVolDQ = this.numericUpDownDQ.Value;
			Properties.Settings.Default.SimpleNicVolMG1 = this.numericUpDownMG1.Value;
			Properties.Settings.Default.SimpleNicVolMG2 = this.numericUpDownMG2.Value;
			Properties.Settings.Default.Save();
		}

		private void buttonExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void numericUpDownQ1_ValueChanged(object sender, System.EventArgs e)
		{
			// For example, 24 ml × 0.5 g/ml = 12 g. This also runs when the grams-per-ml field
			// changes.
			this.numericUpDownNicGramsToAdd.Value = this.numericUpDownQ1.Value * this.numericUpDownNicGramsPerML.Value;
		}

		private void numericUpDownQ2_ValueChanged(object sender, System.EventArgs e)
		{
			this.numericUpDownNicGramsToAdd2.Value = this.numericUpDownQ2.Value * this.numericUpDownNicGramsPerML2.Value;
		}
	}
}
