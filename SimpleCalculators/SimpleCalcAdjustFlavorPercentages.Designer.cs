namespace SimpleCalculators
{
    partial class SimpleCalcAdjustFlavorPercentages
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleCalcAdjustFlavorPercentages));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.numericUpDownFlavorGramsToAdd = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDownFlavorGrams = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.numericUpDownFlavorToAdd = new System.Windows.Forms.NumericUpDown();
            this.labelFlavorToAdd = new System.Windows.Forms.Label();
            this.numericUpDownFlavorDesPercentage = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownFlavorCurPercentage = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDownFlavorVolume = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.buttonExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlavorGramsToAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlavorGrams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlavorToAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlavorDesPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlavorCurPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlavorVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(13, 13);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(320, 54);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "This calculator will calculate the amount of additional flavor or the amount of additional PG/VG to add to a juice to change its flavor percentage.";
            // 
            // numericUpDownFlavorGramsToAdd
            // 
            this.numericUpDownFlavorGramsToAdd.DecimalPlaces = 3;
            this.numericUpDownFlavorGramsToAdd.Enabled = false;
            this.numericUpDownFlavorGramsToAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownFlavorGramsToAdd.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownFlavorGramsToAdd.Location = new System.Drawing.Point(146, 221);
            this.numericUpDownFlavorGramsToAdd.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownFlavorGramsToAdd.Name = "numericUpDownFlavorGramsToAdd";
            this.numericUpDownFlavorGramsToAdd.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownFlavorGramsToAdd.TabIndex = 12;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 224);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 13);
            this.label17.TabIndex = 11;
            this.label17.Text = "Grams to add";
            // 
            // numericUpDownFlavorGrams
            // 
            this.numericUpDownFlavorGrams.DecimalPlaces = 3;
            this.numericUpDownFlavorGrams.Location = new System.Drawing.Point(146, 196);
            this.numericUpDownFlavorGrams.Name = "numericUpDownFlavorGrams";
            this.numericUpDownFlavorGrams.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownFlavorGrams.TabIndex = 10;
            this.numericUpDownFlavorGrams.ValueChanged += new System.EventHandler(this.numericUpDownFlavorGrams_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 198);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(58, 13);
            this.label18.TabIndex = 9;
            this.label18.Text = "Grams / ml";
            // 
            // numericUpDownFlavorToAdd
            // 
            this.numericUpDownFlavorToAdd.DecimalPlaces = 3;
            this.numericUpDownFlavorToAdd.Enabled = false;
            this.numericUpDownFlavorToAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownFlavorToAdd.ForeColor = System.Drawing.Color.Black;
            this.numericUpDownFlavorToAdd.Location = new System.Drawing.Point(146, 157);
            this.numericUpDownFlavorToAdd.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownFlavorToAdd.Name = "numericUpDownFlavorToAdd";
            this.numericUpDownFlavorToAdd.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownFlavorToAdd.TabIndex = 8;
            this.numericUpDownFlavorToAdd.ValueChanged += new System.EventHandler(this.numericUpDownFlavorGrams_ValueChanged);
            // 
            // labelFlavorToAdd
            // 
            this.labelFlavorToAdd.AutoSize = true;
            this.labelFlavorToAdd.Location = new System.Drawing.Point(12, 160);
            this.labelFlavorToAdd.Name = "labelFlavorToAdd";
            this.labelFlavorToAdd.Size = new System.Drawing.Size(117, 13);
            this.labelFlavorToAdd.TabIndex = 7;
            this.labelFlavorToAdd.Text = "Amount of flavor to add";
            // 
            // numericUpDownFlavorDesPercentage
            // 
            this.numericUpDownFlavorDesPercentage.DecimalPlaces = 2;
            this.numericUpDownFlavorDesPercentage.Location = new System.Drawing.Point(146, 132);
            this.numericUpDownFlavorDesPercentage.Name = "numericUpDownFlavorDesPercentage";
            this.numericUpDownFlavorDesPercentage.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownFlavorDesPercentage.TabIndex = 6;
            this.numericUpDownFlavorDesPercentage.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownFlavorDesPercentage.ValueChanged += new System.EventHandler(this.FlavorValueChangedEvent);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 134);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(129, 13);
            this.label16.TabIndex = 5;
            this.label16.Text = "Desired flavor percentage";
            // 
            // numericUpDownFlavorCurPercentage
            // 
            this.numericUpDownFlavorCurPercentage.DecimalPlaces = 2;
            this.numericUpDownFlavorCurPercentage.Location = new System.Drawing.Point(146, 106);
            this.numericUpDownFlavorCurPercentage.Name = "numericUpDownFlavorCurPercentage";
            this.numericUpDownFlavorCurPercentage.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownFlavorCurPercentage.TabIndex = 4;
            this.numericUpDownFlavorCurPercentage.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownFlavorCurPercentage.ValueChanged += new System.EventHandler(this.FlavorValueChangedEvent);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 108);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(127, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "Current flavor percentage";
            // 
            // numericUpDownFlavorVolume
            // 
            this.numericUpDownFlavorVolume.DecimalPlaces = 2;
            this.numericUpDownFlavorVolume.Location = new System.Drawing.Point(146, 80);
            this.numericUpDownFlavorVolume.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownFlavorVolume.Name = "numericUpDownFlavorVolume";
            this.numericUpDownFlavorVolume.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownFlavorVolume.TabIndex = 2;
            this.numericUpDownFlavorVolume.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownFlavorVolume.ValueChanged += new System.EventHandler(this.FlavorValueChangedEvent);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 82);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(98, 13);
            this.label14.TabIndex = 1;
            this.label14.Text = "Volume of juice (ml)";
            // 
            // buttonExit
            // 
            this.buttonExit.Location = new System.Drawing.Point(135, 265);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 13;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // SimpleCalcAdjustFlavorPercentages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 315);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.numericUpDownFlavorGramsToAdd);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.numericUpDownFlavorGrams);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.numericUpDownFlavorToAdd);
            this.Controls.Add(this.labelFlavorToAdd);
            this.Controls.Add(this.numericUpDownFlavorDesPercentage);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.numericUpDownFlavorCurPercentage);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.numericUpDownFlavorVolume);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleCalcAdjustFlavorPercentages";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Adjust the amount of flavor in a juice";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimpleCalcAdjustFlavorPercentages_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlavorGramsToAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlavorGrams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlavorToAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlavorDesPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlavorCurPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFlavorVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.NumericUpDown numericUpDownFlavorGramsToAdd;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numericUpDownFlavorGrams;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown numericUpDownFlavorToAdd;
        private System.Windows.Forms.Label labelFlavorToAdd;
        private System.Windows.Forms.NumericUpDown numericUpDownFlavorDesPercentage;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numericUpDownFlavorCurPercentage;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numericUpDownFlavorVolume;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button buttonExit;
    }
}
