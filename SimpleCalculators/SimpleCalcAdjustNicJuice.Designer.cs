namespace SimpleCalculators
{
    partial class SimpleCalcAdjustNicJuice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleCalcAdjustNicJuice));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownJuiceVolume = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownCurrentNic = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownDesiredNic = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDownNicStrength = new System.Windows.Forms.NumericUpDown();
            this.labelNicToAdd = new System.Windows.Forms.Label();
            this.numericUpDownNicToAdd = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownNicGramsPerML = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownNicGramsToAdd = new System.Windows.Forms.NumericUpDown();
            this.buttonExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJuiceVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurrentNic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDesiredNic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicToAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsPerML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsToAdd)).BeginInit();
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
            this.richTextBox1.Text = "This calculator will calculate the amount of nicotine or the amount of nicotine free base (PG/VG) to add to a juice to change its nicotine level.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Volume of juice (ml)";
            // 
            // numericUpDownJuiceVolume
            // 
            this.numericUpDownJuiceVolume.DecimalPlaces = 2;
            this.numericUpDownJuiceVolume.Location = new System.Drawing.Point(172, 67);
            this.numericUpDownJuiceVolume.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownJuiceVolume.Name = "numericUpDownJuiceVolume";
            this.numericUpDownJuiceVolume.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownJuiceVolume.TabIndex = 2;
            this.numericUpDownJuiceVolume.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericUpDownJuiceVolume.ValueChanged += new System.EventHandler(this.NicValueChangedEvent);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Current nicotine level (mg)";
            // 
            // numericUpDownCurrentNic
            // 
            this.numericUpDownCurrentNic.DecimalPlaces = 2;
            this.numericUpDownCurrentNic.Location = new System.Drawing.Point(172, 93);
            this.numericUpDownCurrentNic.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownCurrentNic.Name = "numericUpDownCurrentNic";
            this.numericUpDownCurrentNic.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownCurrentNic.TabIndex = 4;
            this.numericUpDownCurrentNic.ValueChanged += new System.EventHandler(this.NicValueChangedEvent);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(155, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Desired nicotine level (mg)";
            // 
            // numericUpDownDesiredNic
            // 
            this.numericUpDownDesiredNic.DecimalPlaces = 2;
            this.numericUpDownDesiredNic.Location = new System.Drawing.Point(172, 119);
            this.numericUpDownDesiredNic.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownDesiredNic.Name = "numericUpDownDesiredNic";
            this.numericUpDownDesiredNic.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownDesiredNic.TabIndex = 6;
            this.numericUpDownDesiredNic.ValueChanged += new System.EventHandler(this.NicValueChangedEvent);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Nicotine strength (mg)";
            // 
            // numericUpDownNicStrength
            // 
            this.numericUpDownNicStrength.DecimalPlaces = 2;
            this.numericUpDownNicStrength.Location = new System.Drawing.Point(172, 145);
            this.numericUpDownNicStrength.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownNicStrength.Name = "numericUpDownNicStrength";
            this.numericUpDownNicStrength.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownNicStrength.TabIndex = 8;
            this.numericUpDownNicStrength.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownNicStrength.ValueChanged += new System.EventHandler(this.NicValueChangedEvent);
            // 
            // labelNicToAdd
            // 
            this.labelNicToAdd.AutoSize = true;
            this.labelNicToAdd.Location = new System.Drawing.Point(12, 173);
            this.labelNicToAdd.Name = "labelNicToAdd";
            this.labelNicToAdd.Size = new System.Drawing.Size(172, 13);
            this.labelNicToAdd.TabIndex = 9;
            this.labelNicToAdd.Text = "Amount of nicotine to add (ml)";
            // 
            // numericUpDownNicToAdd
            // 
            this.numericUpDownNicToAdd.DecimalPlaces = 3;
            this.numericUpDownNicToAdd.Enabled = false;
            this.numericUpDownNicToAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownNicToAdd.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownNicToAdd.Location = new System.Drawing.Point(172, 171);
            this.numericUpDownNicToAdd.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownNicToAdd.Name = "numericUpDownNicToAdd";
            this.numericUpDownNicToAdd.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownNicToAdd.TabIndex = 10;
            this.numericUpDownNicToAdd.ValueChanged += new System.EventHandler(this.numericUpDownNicToAdd_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 212);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Grams / ml";
            // 
            // numericUpDownNicGramsPerML
            // 
            this.numericUpDownNicGramsPerML.DecimalPlaces = 3;
            this.numericUpDownNicGramsPerML.Location = new System.Drawing.Point(172, 210);
            this.numericUpDownNicGramsPerML.Name = "numericUpDownNicGramsPerML";
            this.numericUpDownNicGramsPerML.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownNicGramsPerML.TabIndex = 12;
            this.numericUpDownNicGramsPerML.ValueChanged += new System.EventHandler(this.numericUpDownNicToAdd_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 238);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Grams to add";
            // 
            // numericUpDownNicGramsToAdd
            // 
            this.numericUpDownNicGramsToAdd.DecimalPlaces = 3;
            this.numericUpDownNicGramsToAdd.Enabled = false;
            this.numericUpDownNicGramsToAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownNicGramsToAdd.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownNicGramsToAdd.Location = new System.Drawing.Point(172, 236);
            this.numericUpDownNicGramsToAdd.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.numericUpDownNicGramsToAdd.Name = "numericUpDownNicGramsToAdd";
            this.numericUpDownNicGramsToAdd.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownNicGramsToAdd.TabIndex = 14;
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(109, 275);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 15;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // SimpleCalcAdjustNicJuice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 316);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.numericUpDownNicGramsToAdd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDownNicGramsPerML);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownNicToAdd);
            this.Controls.Add(this.labelNicToAdd);
            this.Controls.Add(this.numericUpDownNicStrength);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownDesiredNic);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownCurrentNic);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownJuiceVolume);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleCalcAdjustNicJuice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adjust nicotine level of juice";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimpleCalcAdjustNicJuice_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownJuiceVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCurrentNic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDesiredNic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicToAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsPerML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicGramsToAdd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownJuiceVolume;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownCurrentNic;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownDesiredNic;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownNicStrength;
        private System.Windows.Forms.Label labelNicToAdd;
        private System.Windows.Forms.NumericUpDown numericUpDownNicToAdd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownNicGramsPerML;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownNicGramsToAdd;
        private System.Windows.Forms.Button buttonExit;
    }
}
