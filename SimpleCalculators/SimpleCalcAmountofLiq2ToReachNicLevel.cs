/*
 * A dialog that works out how many ml of a second liquid to mix into a first one so the blend
 * reaches a target nicotine level, and how many grams that addition weighs. A change to any of the
 * four inputs (volume and level of liquid 1, level of liquid 2, target level) runs
 * CalculateAmountToAdd, which writes the amount into the read-only amount field. A change to that
 * field or to grams per ml then recomputes grams to add. The four inputs are loaded from
 * application settings when the form is built and saved back when it closes.
 */
namespace SimpleCalculators
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// This form is used to calculate how much of a nicotine liquid to add to another liquid
    /// </summary>
    public class SimpleCalcAmountofLiq2ToReachNicLevel : Form
    {
        private IContainer components;
        private Button buttonExit;
        private NumericUpDown numericUpDownMG1;
        private NumericUpDown numericUpDownQ1;
        private Label label3;
        private Label label2;
        private RichTextBox richTextBox1;
        private NumericUpDown numericUpDownMG2;
        private Label label1;
        private NumericUpDown numericUpDownDMG;
        private Label label4;
        private NumericUpDown numericUpDownQ2;
        private Label labelAmount;
        private NumericUpDown numericUpDownNicGramsToAdd;
        private Label label6;
        private NumericUpDown numericUpDownNicGramsPerML;
        private Label label5;
        /// <summary>
        /// Holds the amount label's designer text, so it can be put back after an error message has
        /// replaced it.
        /// </summary>
        private string originalAmountLabel = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleCalcAmountofLiq2ToReachNicLevel" /> class.
        /// </summary>
        public SimpleCalcAmountofLiq2ToReachNicLevel()
        {
            this.InitializeComponent();

            // This is captured before the saved values are assigned, because those assignments
            // raise ValueChanged and CalculateAmountToAdd may already overwrite the label.
            this.originalAmountLabel = this.labelAmount.Text;

            // A saved value outside a control's Minimum to Maximum range would make the Value
            // assignment throw.
            this.numericUpDownDMG.Value = Properties.Settings.Default.SimpleNicQ2DNic;
            this.numericUpDownMG1.Value = Properties.Settings.Default.SimpleNicQ2Nic1;
            this.numericUpDownMG2.Value = Properties.Settings.Default.SimpleNicQ2Nic2;
            this.numericUpDownQ1.Value = Properties.Settings.Default.SimpleNicQ2Vol1;
        }

        /// <summary>
        /// Calculates the amount to add.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void CalculateAmountToAdd(object sender, EventArgs e)
        {
            decimal mgl1 = this.numericUpDownMG1.Value; // Nic level in liquid 1
            decimal mgl2 = this.numericUpDownMG2.Value; // Nic level in liquid 2
            decimal vl1 = this.numericUpDownQ1.Value; // Volume of liquid 1
            decimal desiredmgl = this.numericUpDownDMG.Value; // Desired nic level

            // When the target equals liquid 2's level, the formula below would divide by zero.
            // Adding liquid 2 can't change the mix, so zero is right only if liquid 1 is already
            // at the target.
            if (desiredmgl - mgl2 == 0)
            {
                this.numericUpDownQ2.Value = 0;
                if (desiredmgl != mgl1)
                {
                    this.labelAmount.Text = "Can't reach desired level";
                }
                else
                {
                    this.labelAmount.Text = this.originalAmountLabel;
                }
            }
            else
            {
                // Solves vl1*mgl1 + q2*mgl2 = (vl1 + q2)*desiredmgl for q2. For example, 30 ml at
                // 100 with liquid 2 at 0 and a target of 50 gives 30*50/50 = 30 ml, and 3000/60 =
                // 50 checks out.
                decimal q2 = vl1 * (mgl1 - desiredmgl) / (desiredmgl - mgl2);
                // A negative amount means the target does not lie between the two liquids'
                // strengths. An amount above the result field's maximum cannot be shown.
                if (q2 < 0 || q2 > this.numericUpDownQ2.Maximum)
                {
                    // Resetting the amount to zero also raises its ValueChanged when it was
                    // nonzero, so grams to add drop to zero.
                    this.numericUpDownQ2.Value = 0;
                    this.labelAmount.Text = "Can't reach desired level";
                }
                else
                {
                    this.labelAmount.Text = this.originalAmountLabel;
                    this.numericUpDownQ2.Value = q2;
                }
            }
        }

        /// <summary>
        /// Buttons the exit_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Simples the calc amountof LIQ2 to reach nic level_ form closing.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void SimpleCalcAmountofLiq2ToReachNicLevel_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.SimpleNicQ2DNic = this.numericUpDownDMG.Value;
            Properties.Settings.Default.SimpleNicQ2Nic1 = this.numericUpDownMG1.Value;
            Properties.Settings.Default.SimpleNicQ2Nic2 = this.numericUpDownMG2.Value;
            Properties.Settings.Default.SimpleNicQ2Vol1 = this.numericUpDownQ1.Value;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Recalculates mg of nic.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void numericUpDownQ2_ValueChanged(object sender, EventArgs e)
        {
            // Grams to add are ml of liquid 2 times grams per ml: 30 ml at 1.010 g/ml gives 30.3
            // g.
            this.numericUpDownNicGramsToAdd.Value = this.numericUpDownQ2.Value * this.numericUpDownNicGramsPerML.Value;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. The amount and grams fields are disabled, so
        /// they only display results.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleCalcAmountofLiq2ToReachNicLevel));
            this.buttonExit = new System.Windows.Forms.Button();
            this.numericUpDownMG1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownQ1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.numericUpDownMG2 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownDMG = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownQ2 = new System.Windows.Forms.NumericUpDown();
            this.labelAmount = new System.Windows.Forms.Label();
            this.numericUpDownNicGramsToAdd = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownNicGramsPerML = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMG1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMG2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDMG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsToAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsPerML)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(109, 281);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 11;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // numericUpDownMG1
            // 
            this.numericUpDownMG1.DecimalPlaces = 2;
            this.numericUpDownMG1.Location = new System.Drawing.Point(172, 95);
            this.numericUpDownMG1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownMG1.Name = "numericUpDownMG1";
            this.numericUpDownMG1.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownMG1.TabIndex = 4;
            this.numericUpDownMG1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownMG1.ValueChanged += new System.EventHandler(this.CalculateAmountToAdd);
            // 
            // numericUpDownQ1
            // 
            this.numericUpDownQ1.DecimalPlaces = 2;
            this.numericUpDownQ1.Location = new System.Drawing.Point(172, 69);
            this.numericUpDownQ1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownQ1.Name = "numericUpDownQ1";
            this.numericUpDownQ1.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownQ1.TabIndex = 2;
            this.numericUpDownQ1.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownQ1.ValueChanged += new System.EventHandler(this.CalculateAmountToAdd);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Volume of liquid 1 (ml)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Nicotine level of liquid 1 (mg)";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(268, 42);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "This calculator will calculate the amount of liquid 2 to add to liquid 1 to obtai" +
    "n a desired nicotine level.";
            // 
            // numericUpDownMG2
            // 
            this.numericUpDownMG2.DecimalPlaces = 2;
            this.numericUpDownMG2.Location = new System.Drawing.Point(172, 123);
            this.numericUpDownMG2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownMG2.Name = "numericUpDownMG2";
            this.numericUpDownMG2.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownMG2.TabIndex = 6;
            this.numericUpDownMG2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownMG2.ValueChanged += new System.EventHandler(this.CalculateAmountToAdd);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 125);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Nicotine level of liquid 2 (mg)";
            // 
            // numericUpDownDMG
            // 
            this.numericUpDownDMG.DecimalPlaces = 2;
            this.numericUpDownDMG.Location = new System.Drawing.Point(172, 149);
            this.numericUpDownDMG.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownDMG.Name = "numericUpDownDMG";
            this.numericUpDownDMG.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownDMG.TabIndex = 8;
            this.numericUpDownDMG.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownDMG.ValueChanged += new System.EventHandler(this.CalculateAmountToAdd);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Desired nicotine level (mg)";
            // 
            // numericUpDownQ2
            // 
            this.numericUpDownQ2.DecimalPlaces = 2;
            this.numericUpDownQ2.Enabled = false;
            this.numericUpDownQ2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownQ2.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownQ2.Location = new System.Drawing.Point(172, 175);
            this.numericUpDownQ2.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericUpDownQ2.Name = "numericUpDownQ2";
            this.numericUpDownQ2.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownQ2.TabIndex = 10;
            this.numericUpDownQ2.ValueChanged += new System.EventHandler(this.numericUpDownQ2_ValueChanged);
            // 
            // labelAmount
            // 
            this.labelAmount.AutoSize = true;
            this.labelAmount.Location = new System.Drawing.Point(12, 177);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(143, 13);
            this.labelAmount.TabIndex = 9;
            this.labelAmount.Text = "Amount of liquid 2 to add (ml)";
            // 
            // numericUpDownNicGramsToAdd
            // 
            this.numericUpDownNicGramsToAdd.DecimalPlaces = 3;
            this.numericUpDownNicGramsToAdd.Enabled = false;
            this.numericUpDownNicGramsToAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownNicGramsToAdd.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownNicGramsToAdd.Location = new System.Drawing.Point(172, 238);
            this.numericUpDownNicGramsToAdd.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownNicGramsToAdd.Name = "numericUpDownNicGramsToAdd";
            this.numericUpDownNicGramsToAdd.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownNicGramsToAdd.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 240);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Grams to add";
            // 
            // numericUpDownNicGramsPerML
            // 
            this.numericUpDownNicGramsPerML.DecimalPlaces = 3;
            this.numericUpDownNicGramsPerML.Location = new System.Drawing.Point(172, 212);
            this.numericUpDownNicGramsPerML.Name = "numericUpDownNicGramsPerML";
            this.numericUpDownNicGramsPerML.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownNicGramsPerML.TabIndex = 16;
            this.numericUpDownNicGramsPerML.ValueChanged += new System.EventHandler(this.numericUpDownQ2_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 214);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Grams / ml";
            // 
            // SimpleCalcAmountofLiq2ToReachNicLevel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 316);
            this.Controls.Add(this.numericUpDownNicGramsToAdd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDownNicGramsPerML);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownQ2);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.numericUpDownDMG);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownMG2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.numericUpDownMG1);
            this.Controls.Add(this.numericUpDownQ1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleCalcAmountofLiq2ToReachNicLevel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Amount of liquid 2 needed";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimpleCalcAmountofLiq2ToReachNicLevel_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMG1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMG2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDMG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsToAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsPerML)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
