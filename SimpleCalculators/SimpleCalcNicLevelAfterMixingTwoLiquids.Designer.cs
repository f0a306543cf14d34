namespace SimpleCalculators
{
    partial class SimpleCalcNicLevelAfterMixingTwoLiquids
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleCalcNicLevelAfterMixingTwoLiquids));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownQ1 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownMG1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownQ2 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownMG2 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownTotalVolume = new System.Windows.Forms.NumericUpDown();
            this.labelResultMG = new System.Windows.Forms.Label();
            this.numericUpDownResultMG = new System.Windows.Forms.NumericUpDown();
            this.buttonExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMG1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMG2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownResultMG)).BeginInit();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(268, 42);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "This calculator will calculate the nicotine level of a liquid obtained by mixing two liquids.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Volume of liquid 1 (ml)";
            // 
            // numericUpDownQ1
            // 
            this.numericUpDownQ1.DecimalPlaces = 2;
            this.numericUpDownQ1.Location = new System.Drawing.Point(172, 67);
            this.numericUpDownQ1.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownQ1.Name = "numericUpDownQ1";
            this.numericUpDownQ1.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownQ1.TabIndex = 2;
            this.numericUpDownQ1.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericUpDownQ1.ValueChanged += new System.EventHandler(this.CalculateNicLevel);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(177, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Nicotine level of liquid 1 (mg)";
            // 
            // numericUpDownMG1
            // 
            this.numericUpDownMG1.DecimalPlaces = 2;
            this.numericUpDownMG1.Location = new System.Drawing.Point(172, 93);
            this.numericUpDownMG1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownMG1.Name = "numericUpDownMG1";
            this.numericUpDownMG1.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownMG1.TabIndex = 4;
            this.numericUpDownMG1.ValueChanged += new System.EventHandler(this.CalculateNicLevel);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(132, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Volume of liquid 2 (ml)";
            // 
            // numericUpDownQ2
            // 
            this.numericUpDownQ2.DecimalPlaces = 2;
            this.numericUpDownQ2.Location = new System.Drawing.Point(172, 119);
            this.numericUpDownQ2.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownQ2.Name = "numericUpDownQ2";
            this.numericUpDownQ2.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownQ2.TabIndex = 6;
            this.numericUpDownQ2.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericUpDownQ2.ValueChanged += new System.EventHandler(this.CalculateNicLevel);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(177, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Nicotine level of liquid 2 (mg)";
            // 
            // numericUpDownMG2
            // 
            this.numericUpDownMG2.DecimalPlaces = 2;
            this.numericUpDownMG2.Location = new System.Drawing.Point(172, 145);
            this.numericUpDownMG2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownMG2.Name = "numericUpDownMG2";
            this.numericUpDownMG2.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownMG2.TabIndex = 8;
            this.numericUpDownMG2.ValueChanged += new System.EventHandler(this.CalculateNicLevel);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 186);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Total volume (ml)";
            // 
            // numericUpDownTotalVolume
            // 
            this.numericUpDownTotalVolume.DecimalPlaces = 2;
            this.numericUpDownTotalVolume.Enabled = false;
            this.numericUpDownTotalVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownTotalVolume.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownTotalVolume.Location = new System.Drawing.Point(172, 184);
            this.numericUpDownTotalVolume.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownTotalVolume.Name = "numericUpDownTotalVolume";
            this.numericUpDownTotalVolume.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownTotalVolume.TabIndex = 10;
            // 
            // labelResultMG
            // 
            this.labelResultMG.AutoSize = true;
            this.labelResultMG.Location = new System.Drawing.Point(12, 212);
            this.labelResultMG.Name = "labelResultMG";
            this.labelResultMG.Size = new System.Drawing.Size(166, 13);
            this.labelResultMG.TabIndex = 11;
            this.labelResultMG.Text = "Resulting nicotine level (mg)";
            // 
            // numericUpDownResultMG
            // 
            this.numericUpDownResultMG.DecimalPlaces = 3;
            this.numericUpDownResultMG.Enabled = false;
            this.numericUpDownResultMG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownResultMG.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownResultMG.Location = new System.Drawing.Point(172, 210);
            this.numericUpDownResultMG.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownResultMG.Name = "numericUpDownResultMG";
            this.numericUpDownResultMG.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownResultMG.TabIndex = 12;
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(109, 249);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 13;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // SimpleCalcNicLevelAfterMixingTwoLiquids
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 290);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.numericUpDownResultMG);
            this.Controls.Add(this.labelResultMG);
            this.Controls.Add(this.numericUpDownTotalVolume);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownMG2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownQ2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownMG1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownQ1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleCalcNicLevelAfterMixingTwoLiquids";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nicotine level after mixing two liquids";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimpleCalcNicLevelAfterMixingTwoLiquids_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMG1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMG2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownResultMG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownQ1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownMG1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownQ2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownMG2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownTotalVolume;
        private System.Windows.Forms.Label labelResultMG;
        private System.Windows.Forms.NumericUpDown numericUpDownResultMG;
        private System.Windows.Forms.Button buttonExit;
    }
}
