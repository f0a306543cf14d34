/*
 * Asks for an ml amount for one recipe ingredient. The spinner starts at the entry's current
 * calculated amount, limited to 0 through 1,000,000. Clicking OK copies the spinner value into
 * AmountEntered and closes the dialog with OK; Cancel closes it without copying.
 */
using System;
using System.Windows.Forms;

namespace SelroFen.CommonFormsCode
{
    /// <summary>
    /// Small dialog asking how many ml of a recipe's ingredient to use. It opens with the amount
    /// the recipe uses now; AmountEntered holds the amount when the user clicks OK.
    /// </summary>
    public class IngredientAmountForm : Form
    {
        public decimal AmountEntered { get; set; }

        private NumericUpDown numericUpDownAmount;
        private Button buttonOK;
        private Button buttonCancel;

        public IngredientAmountForm(RecipeEntry theEntry)
        {
            InitializeComponent();
            Text = "Amount of " + theEntry.ToString();
            // Setting Value outside Minimum (0) to Maximum throws, so the amount is clamped first;
            // for example, -2 becomes 0.
            numericUpDownAmount.Value = Math.Min(numericUpDownAmount.Maximum, Math.Max(0, theEntry.CalculatedAmountToAdd));
            AmountEntered = numericUpDownAmount.Value;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            AmountEntered = numericUpDownAmount.Value;
            DialogResult = DialogResult.OK;
        }

        private void numericUpDownAmount_Enter(object sender, EventArgs e)
        {
            // Selects the whole text so that typing replaces it; 50 is longer than any value's
            // text.
            numericUpDownAmount.Select(0, 50);
        }

        private void InitializeComponent()
        {
            Label labelAmount = new Label();
            this.numericUpDownAmount = new NumericUpDown();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAmount)).BeginInit();
            this.SuspendLayout();
            labelAmount.AutoSize = true;
            labelAmount.Location = new System.Drawing.Point(12, 16);
            labelAmount.Text = "Amount (ml)";
            this.numericUpDownAmount.DecimalPlaces = 3;
            this.numericUpDownAmount.Maximum = 1000000;
            this.numericUpDownAmount.Location = new System.Drawing.Point(100, 13);
            this.numericUpDownAmount.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownAmount.Enter += new EventHandler(this.numericUpDownAmount_Enter);
            this.buttonOK.Location = new System.Drawing.Point(54, 48);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(135, 48);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Text = "Cancel";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(226, 84);
            this.Controls.Add(labelAmount);
            this.Controls.Add(this.numericUpDownAmount);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAmount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
