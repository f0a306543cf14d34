namespace SimpleCalculators
{
    partial class SimpleCalcAdjustPGVG
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleCalcAdjustPGVG));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.numericUpDownJuiceGramsToAdd = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownJuiceGramsPerML = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDownPGResults = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDesiredVG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDesiredPG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownJuiceAmount = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownJuiceVG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownJuicePG = new System.Windows.Forms.NumericUpDown();
            this.labelPGResults = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJuiceGramsToAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJuiceGramsPerML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPGResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDesiredVG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDesiredPG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJuiceAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJuiceVG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJuicePG)).BeginInit();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(389, 41);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "This calculator will calculate how much PG or how much VG you need to add to a juice to change its PG/VG levels.";
            // 
            // numericUpDownJuiceGramsToAdd
            // 
            this.numericUpDownJuiceGramsToAdd.DecimalPlaces = 3;
            this.numericUpDownJuiceGramsToAdd.Enabled = false;
            this.numericUpDownJuiceGramsToAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownJuiceGramsToAdd.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownJuiceGramsToAdd.Location = new System.Drawing.Point(145, 214);
            this.numericUpDownJuiceGramsToAdd.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownJuiceGramsToAdd.Name = "numericUpDownJuiceGramsToAdd";
            this.numericUpDownJuiceGramsToAdd.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownJuiceGramsToAdd.TabIndex = 16;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 216);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "Grams to add";
            // 
            // numericUpDownJuiceGramsPerML
            // 
            this.numericUpDownJuiceGramsPerML.DecimalPlaces = 3;
            this.numericUpDownJuiceGramsPerML.Location = new System.Drawing.Point(145, 188);
            this.numericUpDownJuiceGramsPerML.Name = "numericUpDownJuiceGramsPerML";
            this.numericUpDownJuiceGramsPerML.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownJuiceGramsPerML.TabIndex = 14;
            this.numericUpDownJuiceGramsPerML.ValueChanged += new System.EventHandler(this.numericUpDownPGResults_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 190);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "Grams / ml";
            // 
            // numericUpDownPGResults
            // 
            this.numericUpDownPGResults.DecimalPlaces = 3;
            this.numericUpDownPGResults.Enabled = false;
            this.numericUpDownPGResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownPGResults.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownPGResults.Location = new System.Drawing.Point(145, 145);
            this.numericUpDownPGResults.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownPGResults.Name = "numericUpDownPGResults";
            this.numericUpDownPGResults.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownPGResults.TabIndex = 12;
            this.numericUpDownPGResults.ValueChanged += new System.EventHandler(this.numericUpDownPGResults_ValueChanged);
            // 
            // numericUpDownDesiredVG
            // 
            this.numericUpDownDesiredVG.DecimalPlaces = 2;
            this.numericUpDownDesiredVG.Location = new System.Drawing.Point(321, 93);
            this.numericUpDownDesiredVG.Name = "numericUpDownDesiredVG";
            this.numericUpDownDesiredVG.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownDesiredVG.TabIndex = 8;
            this.numericUpDownDesiredVG.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownDesiredVG.ValueChanged += new System.EventHandler(this.numericUpDownDesiredVG_ValueChanged);
            // 
            // numericUpDownDesiredPG
            // 
            this.numericUpDownDesiredPG.DecimalPlaces = 2;
            this.numericUpDownDesiredPG.Location = new System.Drawing.Point(145, 93);
            this.numericUpDownDesiredPG.Name = "numericUpDownDesiredPG";
            this.numericUpDownDesiredPG.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownDesiredPG.TabIndex = 6;
            this.numericUpDownDesiredPG.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownDesiredPG.ValueChanged += new System.EventHandler(this.numericUpDownDesiredPG_ValueChanged);
            // 
            // numericUpDownJuiceAmount
            // 
            this.numericUpDownJuiceAmount.DecimalPlaces = 2;
            this.numericUpDownJuiceAmount.Location = new System.Drawing.Point(145, 119);
            this.numericUpDownJuiceAmount.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownJuiceAmount.Name = "numericUpDownJuiceAmount";
            this.numericUpDownJuiceAmount.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownJuiceAmount.TabIndex = 10;
            this.numericUpDownJuiceAmount.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericUpDownJuiceAmount.ValueChanged += new System.EventHandler(this.numericUpDownJuiceAmount_ValueChanged);
            // 
            // numericUpDownJuiceVG
            // 
            this.numericUpDownJuiceVG.DecimalPlaces = 2;
            this.numericUpDownJuiceVG.Location = new System.Drawing.Point(321, 67);
            this.numericUpDownJuiceVG.Name = "numericUpDownJuiceVG";
            this.numericUpDownJuiceVG.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownJuiceVG.TabIndex = 4;
            this.numericUpDownJuiceVG.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownJuiceVG.ValueChanged += new System.EventHandler(this.numericUpDownJuiceVG_ValueChanged);
            // 
            // numericUpDownJuicePG
            // 
            this.numericUpDownJuicePG.DecimalPlaces = 2;
            this.numericUpDownJuicePG.Location = new System.Drawing.Point(145, 67);
            this.numericUpDownJuicePG.Name = "numericUpDownJuicePG";
            this.numericUpDownJuicePG.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownJuicePG.TabIndex = 2;
            this.numericUpDownJuicePG.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownJuicePG.ValueChanged += new System.EventHandler(this.numericUpDownJuicePG_ValueChanged);
            // 
            // labelPGResults
            // 
            this.labelPGResults.AutoSize = true;
            this.labelPGResults.Location = new System.Drawing.Point(12, 147);
            this.labelPGResults.Name = "labelPGResults";
            this.labelPGResults.Size = new System.Drawing.Size(106, 13);
            this.labelPGResults.TabIndex = 11;
            this.labelPGResults.Text = "Amount of PG to add";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(236, 95);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "VG percentage";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 95);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(118, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Desired PG percentage";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 121);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Volume of juice (ml)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(236, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "VG percentage";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Juice PG percentage";
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(172, 262);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 17;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // SimpleCalcAdjustPGVG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 306);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.numericUpDownJuiceGramsToAdd);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.numericUpDownJuiceGramsPerML);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.numericUpDownPGResults);
            this.Controls.Add(this.numericUpDownDesiredVG);
            this.Controls.Add(this.numericUpDownDesiredPG);
            this.Controls.Add(this.numericUpDownJuiceAmount);
            this.Controls.Add(this.numericUpDownJuiceVG);
            this.Controls.Add(this.numericUpDownJuicePG);
            this.Controls.Add(this.labelPGResults);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleCalcAdjustPGVG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adjust PG/VG level of juice";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimpleCalcAdjustPGVG_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJuiceGramsToAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJuiceGramsPerML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPGResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDesiredVG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDesiredPG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJuiceAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJuiceVG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJuicePG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.NumericUpDown numericUpDownJuiceGramsToAdd;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numericUpDownJuiceGramsPerML;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numericUpDownPGResults;
        private System.Windows.Forms.NumericUpDown numericUpDownDesiredVG;
        private System.Windows.Forms.NumericUpDown numericUpDownDesiredPG;
        private System.Windows.Forms.NumericUpDown numericUpDownJuiceAmount;
        private System.Windows.Forms.NumericUpDown numericUpDownJuiceVG;
        private System.Windows.Forms.NumericUpDown numericUpDownJuicePG;
        private System.Windows.Forms.Label labelPGResults;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonExit;
    }
}
