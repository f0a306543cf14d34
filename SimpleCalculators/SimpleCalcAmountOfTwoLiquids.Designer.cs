namespace SimpleCalculators
{
	partial class SimpleCalcAmountOfTwoLiquids
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleCalcAmountOfTwoLiquids));
			this.numericUpDownNicGramsToAdd2 = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.numericUpDownNicGramsPerML2 = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.numericUpDownNicGramsToAdd = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDownNicGramsPerML = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownQ2 = new System.Windows.Forms.NumericUpDown();
			this.labelQ2 = new System.Windows.Forms.Label();
			this.numericUpDownDMG = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonExit = new System.Windows.Forms.Button();
			this.numericUpDownMG2 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownDQ = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDownMG1 = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownQ1 = new System.Windows.Forms.NumericUpDown();
			this.labelQ1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsToAdd2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsPerML2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsToAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsPerML)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDMG)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMG2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDQ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMG1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ1)).BeginInit();
			this.SuspendLayout();
			// 
			// numericUpDownNicGramsToAdd2
			// 
			this.numericUpDownNicGramsToAdd2.DecimalPlaces = 3;
			this.numericUpDownNicGramsToAdd2.Enabled = false;
			this.numericUpDownNicGramsToAdd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownNicGramsToAdd2.ForeColor = System.Drawing.Color.Black;
			this.numericUpDownNicGramsToAdd2.Location = new System.Drawing.Point(171, 310);
			this.numericUpDownNicGramsToAdd2.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.numericUpDownNicGramsToAdd2.Name = "numericUpDownNicGramsToAdd2";
			this.numericUpDownNicGramsToAdd2.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownNicGramsToAdd2.TabIndex = 48;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(11, 312);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(110, 13);
			this.label7.TabIndex = 47;
			this.label7.Text = "Liquid 2 Grams to add";
			// 
			// numericUpDownNicGramsPerML2
			// 
			this.numericUpDownNicGramsPerML2.DecimalPlaces = 3;
			this.numericUpDownNicGramsPerML2.Location = new System.Drawing.Point(171, 284);
			this.numericUpDownNicGramsPerML2.Name = "numericUpDownNicGramsPerML2";
			this.numericUpDownNicGramsPerML2.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownNicGramsPerML2.TabIndex = 46;
			this.numericUpDownNicGramsPerML2.ValueChanged += new System.EventHandler(this.numericUpDownQ2_ValueChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(11, 286);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(98, 13);
			this.label8.TabIndex = 45;
			this.label8.Text = "Liquid 2 Grams / ml";
			// 
			// numericUpDownNicGramsToAdd
			// 
			this.numericUpDownNicGramsToAdd.DecimalPlaces = 3;
			this.numericUpDownNicGramsToAdd.Enabled = false;
			this.numericUpDownNicGramsToAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownNicGramsToAdd.ForeColor = System.Drawing.Color.Black;
			this.numericUpDownNicGramsToAdd.Location = new System.Drawing.Point(171, 258);
			this.numericUpDownNicGramsToAdd.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.numericUpDownNicGramsToAdd.Name = "numericUpDownNicGramsToAdd";
			this.numericUpDownNicGramsToAdd.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownNicGramsToAdd.TabIndex = 44;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(11, 260);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(110, 13);
			this.label6.TabIndex = 43;
			this.label6.Text = "Liquid 1 Grams to add";
			// 
			// numericUpDownNicGramsPerML
			// 
			this.numericUpDownNicGramsPerML.DecimalPlaces = 3;
			this.numericUpDownNicGramsPerML.Location = new System.Drawing.Point(171, 232);
			this.numericUpDownNicGramsPerML.Name = "numericUpDownNicGramsPerML";
			this.numericUpDownNicGramsPerML.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownNicGramsPerML.TabIndex = 42;
			this.numericUpDownNicGramsPerML.ValueChanged += new System.EventHandler(this.numericUpDownQ1_ValueChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(11, 234);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(98, 13);
			this.label3.TabIndex = 41;
			this.label3.Text = "Liquid 1 Grams / ml";
			// 
			// numericUpDownQ2
			// 
			this.numericUpDownQ2.DecimalPlaces = 2;
			this.numericUpDownQ2.Enabled = false;
			this.numericUpDownQ2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownQ2.ForeColor = System.Drawing.Color.Black;
			this.numericUpDownQ2.Location = new System.Drawing.Point(171, 192);
			this.numericUpDownQ2.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
			this.numericUpDownQ2.Name = "numericUpDownQ2";
			this.numericUpDownQ2.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownQ2.TabIndex = 39;
			this.numericUpDownQ2.Value = new decimal(new int[] { 30, 0, 0, 0 });
			this.numericUpDownQ2.ValueChanged += new System.EventHandler(this.numericUpDownQ2_ValueChanged);
			// 
			// labelQ2
			// 
			this.labelQ2.AutoSize = true;
			this.labelQ2.Location = new System.Drawing.Point(11, 194);
			this.labelQ2.Name = "labelQ2";
			this.labelQ2.Size = new System.Drawing.Size(109, 13);
			this.labelQ2.TabIndex = 38;
			this.labelQ2.Text = "Volume of liquid 2 (ml)";
			// 
			// numericUpDownDMG
			// 
			this.numericUpDownDMG.DecimalPlaces = 2;
			this.numericUpDownDMG.Location = new System.Drawing.Point(171, 140);
			this.numericUpDownDMG.Name = "numericUpDownDMG";
			this.numericUpDownDMG.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownDMG.TabIndex = 35;
			this.numericUpDownDMG.Value = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericUpDownDMG.ValueChanged += new System.EventHandler(this.CalculateAmountOfTwoLiquids);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(11, 142);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(131, 13);
			this.label5.TabIndex = 34;
			this.label5.Text = "Desired nicotine level (mg)";
			// 
			// buttonExit
			// 
			this.buttonExit.Location = new System.Drawing.Point(114, 351);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 40;
			this.buttonExit.Text = "Exit";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// numericUpDownMG2
			// 
			this.numericUpDownMG2.DecimalPlaces = 2;
			this.numericUpDownMG2.Location = new System.Drawing.Point(171, 88);
			this.numericUpDownMG2.Name = "numericUpDownMG2";
			this.numericUpDownMG2.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownMG2.TabIndex = 31;
			this.numericUpDownMG2.Value = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericUpDownMG2.ValueChanged += new System.EventHandler(this.CalculateAmountOfTwoLiquids);
			// 
			// numericUpDownDQ
			// 
			this.numericUpDownDQ.DecimalPlaces = 2;
			this.numericUpDownDQ.Location = new System.Drawing.Point(171, 114);
			this.numericUpDownDQ.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.numericUpDownDQ.Name = "numericUpDownDQ";
			this.numericUpDownDQ.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownDQ.TabIndex = 33;
			this.numericUpDownDQ.Value = new decimal(new int[] { 30, 0, 0, 0 });
			this.numericUpDownDQ.ValueChanged += new System.EventHandler(this.CalculateAmountOfTwoLiquids);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 116);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(99, 13);
			this.label1.TabIndex = 32;
			this.label1.Text = "Desired volume (ml)";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(11, 90);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(142, 13);
			this.label4.TabIndex = 30;
			this.label4.Text = "Nicotine level of liquid 2 (mg)";
			// 
			// numericUpDownMG1
			// 
			this.numericUpDownMG1.DecimalPlaces = 2;
			this.numericUpDownMG1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.numericUpDownMG1.Location = new System.Drawing.Point(171, 62);
			this.numericUpDownMG1.Name = "numericUpDownMG1";
			this.numericUpDownMG1.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownMG1.TabIndex = 29;
			this.numericUpDownMG1.Value = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericUpDownMG1.ValueChanged += new System.EventHandler(this.CalculateAmountOfTwoLiquids);
			// 
			// numericUpDownQ1
			// 
			this.numericUpDownQ1.DecimalPlaces = 2;
			this.numericUpDownQ1.Enabled = false;
			this.numericUpDownQ1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownQ1.ForeColor = System.Drawing.Color.Black;
			this.numericUpDownQ1.Location = new System.Drawing.Point(171, 166);
			this.numericUpDownQ1.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
			this.numericUpDownQ1.Name = "numericUpDownQ1";
			this.numericUpDownQ1.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownQ1.TabIndex = 37;
			this.numericUpDownQ1.Value = new decimal(new int[] { 30, 0, 0, 0 });
			this.numericUpDownQ1.ValueChanged += new System.EventHandler(this.numericUpDownQ1_ValueChanged);
			// 
			// labelQ1
			// 
			this.labelQ1.AutoSize = true;
			this.labelQ1.Location = new System.Drawing.Point(11, 168);
			this.labelQ1.Name = "labelQ1";
			this.labelQ1.Size = new System.Drawing.Size(109, 13);
			this.labelQ1.TabIndex = 36;
			this.labelQ1.Text = "Volume of liquid 1 (ml)";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(142, 13);
			this.label2.TabIndex = 28;
			this.label2.Text = "Nicotine level of liquid 1 (mg)";
			// 
			// richTextBox1
			// 
			this.richTextBox1.Location = new System.Drawing.Point(12, 12);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(277, 44);
			this.richTextBox1.TabIndex = 27;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "Calculate the amount needed of two liquids to obtain a known volume at a specified nicotine level.";
			// 
			// SimpleCalcAmountOfTwoLiquids
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(305, 408);
			this.Controls.Add(this.numericUpDownNicGramsToAdd2);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.numericUpDownNicGramsPerML2);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.numericUpDownNicGramsToAdd);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.numericUpDownNicGramsPerML);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericUpDownQ2);
			this.Controls.Add(this.labelQ2);
			this.Controls.Add(this.numericUpDownDMG);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.numericUpDownMG2);
			this.Controls.Add(this.numericUpDownDQ);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numericUpDownMG1);
			this.Controls.Add(this.numericUpDownQ1);
			this.Controls.Add(this.labelQ1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.richTextBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SimpleCalcAmountOfTwoLiquids";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Determine amounts of 2 liquids";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimpleCalcAmountOfTwoLiquids_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsToAdd2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsPerML2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsToAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsPerML)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDMG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMG2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDQ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMG1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownQ1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.NumericUpDown numericUpDownNicGramsToAdd2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown numericUpDownNicGramsPerML2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown numericUpDownNicGramsToAdd;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDownNicGramsPerML;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDownQ2;
		private System.Windows.Forms.Label labelQ2;
		private System.Windows.Forms.NumericUpDown numericUpDownDMG;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button buttonExit;
		private System.Windows.Forms.NumericUpDown numericUpDownMG2;
		private System.Windows.Forms.NumericUpDown numericUpDownDQ;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDownMG1;
		private System.Windows.Forms.NumericUpDown numericUpDownQ1;
		private System.Windows.Forms.Label labelQ1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RichTextBox richTextBox1;
	}
}
