namespace EJuiceCalculator
{
    partial class ModifyIncreaseAmountForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyIncreaseAmountForm));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.radioButtonGrams = new System.Windows.Forms.RadioButton();
            this.radioButtonDrops = new System.Windows.Forms.RadioButton();
            this.radioButtonMLs = new System.Windows.Forms.RadioButton();
            this.comboBoxIngredient = new System.Windows.Forms.ComboBox();
            this.numericUpDownVolume = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAmoundAdded = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPercentage = new System.Windows.Forms.NumericUpDown();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelIncreaseLabel = new System.Windows.Forms.Label();
            this.labelIncreasePercentage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAmoundAdded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercentage)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonGrams
            // 
            this.radioButtonGrams.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonGrams, "When selected you enter the number of grams that you added to your mix");
            this.radioButtonGrams.Location = new System.Drawing.Point(17, 66);
            this.radioButtonGrams.Name = "radioButtonGrams";
            this.helpProvider1.SetShowHelp(this.radioButtonGrams, true);
            this.radioButtonGrams.Size = new System.Drawing.Size(55, 17);
            this.radioButtonGrams.TabIndex = 2;
            this.radioButtonGrams.Text = "Grams";
            this.radioButtonGrams.UseVisualStyleBackColor = true;
            this.radioButtonGrams.CheckedChanged += new System.EventHandler(this.ValueToIncrease_checkedChanged);
            // 
            // radioButtonDrops
            // 
            this.radioButtonDrops.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonDrops, "When selected you enter the number of drops that you added to your mix.");
            this.radioButtonDrops.Location = new System.Drawing.Point(17, 42);
            this.radioButtonDrops.Name = "radioButtonDrops";
            this.helpProvider1.SetShowHelp(this.radioButtonDrops, true);
            this.radioButtonDrops.Size = new System.Drawing.Size(53, 17);
            this.radioButtonDrops.TabIndex = 1;
            this.radioButtonDrops.Text = "Drops";
            this.radioButtonDrops.UseVisualStyleBackColor = true;
            this.radioButtonDrops.CheckedChanged += new System.EventHandler(this.ValueToIncrease_checkedChanged);
            // 
            // radioButtonMLs
            // 
            this.radioButtonMLs.AutoSize = true;
            this.radioButtonMLs.Checked = true;
            this.helpProvider1.SetHelpString(this.radioButtonMLs, "When selected you enter the number of ML\'s that you added to your mix.");
            this.radioButtonMLs.Location = new System.Drawing.Point(17, 19);
            this.radioButtonMLs.Name = "radioButtonMLs";
            this.helpProvider1.SetShowHelp(this.radioButtonMLs, true);
            this.radioButtonMLs.Size = new System.Drawing.Size(47, 17);
            this.radioButtonMLs.TabIndex = 0;
            this.radioButtonMLs.TabStop = true;
            this.radioButtonMLs.Text = "ML\'s";
            this.radioButtonMLs.UseVisualStyleBackColor = true;
            this.radioButtonMLs.CheckedChanged += new System.EventHandler(this.ValueToIncrease_checkedChanged);
            // 
            // comboBoxIngredient
            // 
            this.comboBoxIngredient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIngredient.FormattingEnabled = true;
            this.helpProvider1.SetHelpString(this.comboBoxIngredient, "Select the ingredient that you updated in your recipe.");
            this.comboBoxIngredient.Location = new System.Drawing.Point(72, 121);
            this.comboBoxIngredient.Name = "comboBoxIngredient";
            this.helpProvider1.SetShowHelp(this.comboBoxIngredient, true);
            this.comboBoxIngredient.Size = new System.Drawing.Size(172, 21);
            this.comboBoxIngredient.TabIndex = 3;
            this.comboBoxIngredient.SelectedIndexChanged += new System.EventHandler(this.comboBoxIngredient_SelectedIndexChanged);
            // 
            // numericUpDownVolume
            // 
            this.numericUpDownVolume.DecimalPlaces = 2;
            this.helpProvider1.SetHelpString(this.numericUpDownVolume, "Enter the number of ML\'s of your base recipe that you applied the change to.");
            this.numericUpDownVolume.Location = new System.Drawing.Point(175, 148);
            this.numericUpDownVolume.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownVolume.Name = "numericUpDownVolume";
            this.helpProvider1.SetShowHelp(this.numericUpDownVolume, true);
            this.numericUpDownVolume.Size = new System.Drawing.Size(69, 20);
            this.numericUpDownVolume.TabIndex = 5;
            this.numericUpDownVolume.ValueChanged += new System.EventHandler(this.numericUpDownVolume_ValueChanged);
            // 
            // numericUpDownAmoundAdded
            // 
            this.numericUpDownAmoundAdded.DecimalPlaces = 2;
            this.helpProvider1.SetHelpString(this.numericUpDownAmoundAdded, "Enter how many ML\'s, drops or grams that you added to the recipe.");
            this.numericUpDownAmoundAdded.Location = new System.Drawing.Point(175, 174);
            this.numericUpDownAmoundAdded.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownAmoundAdded.Name = "numericUpDownAmoundAdded";
            this.helpProvider1.SetShowHelp(this.numericUpDownAmoundAdded, true);
            this.numericUpDownAmoundAdded.Size = new System.Drawing.Size(69, 20);
            this.numericUpDownAmoundAdded.TabIndex = 7;
            this.numericUpDownAmoundAdded.ValueChanged += new System.EventHandler(this.numericUpDownAmoundAdded_ValueChanged);
            // 
            // numericUpDownPercentage
            // 
            this.numericUpDownPercentage.DecimalPlaces = 3;
            this.helpProvider1.SetHelpString(this.numericUpDownPercentage, "Based on the values that were entered, this is the percentage adjustment that y" +
        "ou need to make to your recipe for the ingredient.");
            this.numericUpDownPercentage.Location = new System.Drawing.Point(175, 200);
            this.numericUpDownPercentage.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownPercentage.Name = "numericUpDownPercentage";
            this.numericUpDownPercentage.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.numericUpDownPercentage, true);
            this.numericUpDownPercentage.Size = new System.Drawing.Size(69, 20);
            this.numericUpDownPercentage.TabIndex = 9;
            this.numericUpDownPercentage.ValueChanged += new System.EventHandler(this.numericUpDownPercentage_ValueChanged);
            // 
            // buttonApply
            // 
            this.buttonApply.Enabled = false;
            this.helpProvider1.SetHelpString(this.buttonApply, "When the button is clicked, the increase in percentage value will be applied to y" +
        "our recipe.");
            this.buttonApply.Location = new System.Drawing.Point(296, 150);
            this.buttonApply.Name = "buttonApply";
            this.helpProvider1.SetShowHelp(this.buttonApply, true);
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 10;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider1.SetHelpString(this.buttonCancel, "Close the window and exit.");
            this.buttonCancel.Location = new System.Drawing.Point(296, 179);
            this.buttonCancel.Name = "buttonCancel";
            this.helpProvider1.SetShowHelp(this.buttonCancel, true);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Exit";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonGrams);
            this.groupBox1.Controls.Add(this.radioButtonDrops);
            this.groupBox1.Controls.Add(this.radioButtonMLs);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(114, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Measurement";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Ingredient";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(145, 16);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(544, 96);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Volume of base recipe in ML\'s";
            // 
            // labelIncreaseLabel
            // 
            this.labelIncreaseLabel.AutoSize = true;
            this.labelIncreaseLabel.Location = new System.Drawing.Point(12, 176);
            this.labelIncreaseLabel.Name = "labelIncreaseLabel";
            this.labelIncreaseLabel.Size = new System.Drawing.Size(62, 13);
            this.labelIncreaseLabel.TabIndex = 6;
            this.labelIncreaseLabel.Text = "ML\'s added";
            // 
            // labelIncreasePercentage
            // 
            this.labelIncreasePercentage.AutoSize = true;
            this.labelIncreasePercentage.Location = new System.Drawing.Point(12, 202);
            this.labelIncreasePercentage.Name = "labelIncreasePercentage";
            this.labelIncreasePercentage.Size = new System.Drawing.Size(116, 13);
            this.labelIncreasePercentage.TabIndex = 8;
            this.labelIncreasePercentage.Text = "Increase in percentage";
            // 
            // ModifyIncreaseAmountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(708, 252);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.numericUpDownPercentage);
            this.Controls.Add(this.labelIncreasePercentage);
            this.Controls.Add(this.numericUpDownAmoundAdded);
            this.Controls.Add(this.labelIncreaseLabel);
            this.Controls.Add(this.numericUpDownVolume);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxIngredient);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyIncreaseAmountForm";
            this.SaveRestoreLocation = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calculate percentage change";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAmoundAdded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPercentage)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonGrams;
        private System.Windows.Forms.RadioButton radioButtonDrops;
        private System.Windows.Forms.RadioButton radioButtonMLs;
        private System.Windows.Forms.ComboBox comboBoxIngredient;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownVolume;
        private System.Windows.Forms.Label labelIncreaseLabel;
        private System.Windows.Forms.NumericUpDown numericUpDownAmoundAdded;
        private System.Windows.Forms.Label labelIncreasePercentage;
        private System.Windows.Forms.NumericUpDown numericUpDownPercentage;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
    }
}
