namespace SimpleCalculators
{
    partial class SimpleCalcPGVGAfterMixing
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleCalcPGVGAfterMixing));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownQ1 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownPG1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownVG1 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownQ2 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownPG2 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownVG2 = new System.Windows.Forms.NumericUpDown();
            this.labelResultPG = new System.Windows.Forms.Label();
            this.numericUpDownResultPG = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownResultVG = new System.Windows.Forms.NumericUpDown();
            this.buttonExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPG1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVG1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPG2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVG2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownResultPG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownResultVG)).BeginInit();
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
            this.richTextBox1.Text = "This calculator will calculate the PG/VG levels of a liquid obtained by mixing two liquids.";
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
            this.numericUpDownQ1.Location = new System.Drawing.Point(145, 67);
            this.numericUpDownQ1.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownQ1.Name = "numericUpDownQ1";
            this.numericUpDownQ1.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownQ1.TabIndex = 2;
            this.numericUpDownQ1.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericUpDownQ1.ValueChanged += new System.EventHandler(this.CalculatePGVGLevels);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Liquid 1 PG percentage";
            // 
            // numericUpDownPG1
            // 
            this.numericUpDownPG1.DecimalPlaces = 2;
            this.numericUpDownPG1.Location = new System.Drawing.Point(145, 93);
            this.numericUpDownPG1.Name = "numericUpDownPG1";
            this.numericUpDownPG1.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownPG1.TabIndex = 4;
            this.numericUpDownPG1.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownPG1.ValueChanged += new System.EventHandler(this.CalculatePGVGLevels);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(236, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "VG percentage";
            // 
            // numericUpDownVG1
            // 
            this.numericUpDownVG1.DecimalPlaces = 2;
            this.numericUpDownVG1.Location = new System.Drawing.Point(321, 93);
            this.numericUpDownVG1.Name = "numericUpDownVG1";
            this.numericUpDownVG1.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownVG1.TabIndex = 6;
            this.numericUpDownVG1.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownVG1.ValueChanged += new System.EventHandler(this.CalculatePGVGLevels);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(132, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Volume of liquid 2 (ml)";
            // 
            // numericUpDownQ2
            // 
            this.numericUpDownQ2.DecimalPlaces = 2;
            this.numericUpDownQ2.Location = new System.Drawing.Point(145, 119);
            this.numericUpDownQ2.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownQ2.Name = "numericUpDownQ2";
            this.numericUpDownQ2.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownQ2.TabIndex = 8;
            this.numericUpDownQ2.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericUpDownQ2.ValueChanged += new System.EventHandler(this.CalculatePGVGLevels);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(127, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Liquid 2 PG percentage";
            // 
            // numericUpDownPG2
            // 
            this.numericUpDownPG2.DecimalPlaces = 2;
            this.numericUpDownPG2.Location = new System.Drawing.Point(145, 145);
            this.numericUpDownPG2.Name = "numericUpDownPG2";
            this.numericUpDownPG2.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownPG2.TabIndex = 10;
            this.numericUpDownPG2.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownPG2.ValueChanged += new System.EventHandler(this.CalculatePGVGLevels);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(236, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "VG percentage";
            // 
            // numericUpDownVG2
            // 
            this.numericUpDownVG2.DecimalPlaces = 2;
            this.numericUpDownVG2.Location = new System.Drawing.Point(321, 145);
            this.numericUpDownVG2.Name = "numericUpDownVG2";
            this.numericUpDownVG2.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownVG2.TabIndex = 12;
            this.numericUpDownVG2.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownVG2.ValueChanged += new System.EventHandler(this.CalculatePGVGLevels);
            // 
            // labelResultPG
            // 
            this.labelResultPG.AutoSize = true;
            this.labelResultPG.Location = new System.Drawing.Point(12, 186);
            this.labelResultPG.Name = "labelResultPG";
            this.labelResultPG.Size = new System.Drawing.Size(132, 13);
            this.labelResultPG.TabIndex = 13;
            this.labelResultPG.Text = "Resulting PG percentage";
            // 
            // numericUpDownResultPG
            // 
            this.numericUpDownResultPG.DecimalPlaces = 3;
            this.numericUpDownResultPG.Enabled = false;
            this.numericUpDownResultPG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownResultPG.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownResultPG.Location = new System.Drawing.Point(145, 184);
            this.numericUpDownResultPG.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownResultPG.Name = "numericUpDownResultPG";
            this.numericUpDownResultPG.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownResultPG.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(236, 186);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "VG percentage";
            // 
            // numericUpDownResultVG
            // 
            this.numericUpDownResultVG.DecimalPlaces = 3;
            this.numericUpDownResultVG.Enabled = false;
            this.numericUpDownResultVG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownResultVG.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownResultVG.Location = new System.Drawing.Point(321, 184);
            this.numericUpDownResultVG.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownResultVG.Name = "numericUpDownResultVG";
            this.numericUpDownResultVG.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownResultVG.TabIndex = 16;
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(172, 223);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 17;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // SimpleCalcPGVGAfterMixing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 264);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.numericUpDownResultVG);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numericUpDownResultPG);
            this.Controls.Add(this.labelResultPG);
            this.Controls.Add(this.numericUpDownVG2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDownPG2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownQ2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownVG1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownPG1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownQ1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleCalcPGVGAfterMixing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PG/VG levels after mixing two liquids";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimpleCalcPGVGAfterMixing_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPG1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVG1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPG2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVG2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownResultPG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownResultVG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownQ1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownPG1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownVG1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownQ2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownPG2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownVG2;
        private System.Windows.Forms.Label labelResultPG;
        private System.Windows.Forms.NumericUpDown numericUpDownResultPG;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDownResultVG;
        private System.Windows.Forms.Button buttonExit;
    }
}
