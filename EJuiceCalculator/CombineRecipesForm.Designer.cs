namespace EJuiceCalculator
{
	partial class CombineRecipesForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CombineRecipesForm));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();

			this.textBoxNewRecipe = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.numericUpDownGrams2 = new EJuiceCalculator.CustomNumericUpDown();
			this.numericUpDownGrams1 = new EJuiceCalculator.CustomNumericUpDown();
			this.numericUpDownmls2 = new EJuiceCalculator.CustomNumericUpDown();
			this.numericUpDownmls1 = new EJuiceCalculator.CustomNumericUpDown();
			this.recipeComboBoxRecipe2 = new EJuiceCalculator.RecipeComboBox();
			this.recipeComboBoxRecipe1 = new EJuiceCalculator.RecipeComboBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
			this.recipeControl1 = new EJuiceCalculator.RecipeControl();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGrams2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGrams1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownmls2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownmls1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(57, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Recipe #1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Recipe #2";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(352, 35);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "ml\'s";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(352, 62);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "ml\'s";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(460, 35);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(47, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "or grams";
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(460, 62);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(47, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "or grams";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(9, 89);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(90, 13);
			this.label7.TabIndex = 12;
			this.label7.Text = "New recipe name";
			// 
			// textBoxNewRecipe
			// 
			this.textBoxNewRecipe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.helpProvider1.SetHelpString(this.textBoxNewRecipe, "Specify the name of the new recipe to create.");
			this.textBoxNewRecipe.Location = new System.Drawing.Point(105, 86);
			this.textBoxNewRecipe.Name = "textBoxNewRecipe";
			this.helpProvider1.SetShowHelp(this.textBoxNewRecipe, true);
			this.textBoxNewRecipe.Size = new System.Drawing.Size(232, 20);
			this.textBoxNewRecipe.TabIndex = 13;
			this.textBoxNewRecipe.TextChanged += new System.EventHandler(this.textBoxNewRecipe_TextChanged);
			// 
			// numericUpDownGrams2
			// 
			this.numericUpDownGrams2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownGrams2.DecimalPlaces = 3;
			this.numericUpDownGrams2.Enabled = false;
			this.helpProvider1.SetHelpString(this.numericUpDownGrams2, "Specify the number of grams of the recipe you are combining.");
			this.numericUpDownGrams2.Location = new System.Drawing.Point(513, 60);
			this.numericUpDownGrams2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownGrams2.Name = "numericUpDownGrams2";
			this.helpProvider1.SetShowHelp(this.numericUpDownGrams2, true);
			this.numericUpDownGrams2.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownGrams2.TabIndex = 11;
			this.numericUpDownGrams2.ValueChanged += new System.EventHandler(this.numericUpDownGrams2_ValueChanged);
			// 
			// numericUpDownGrams1
			// 
			this.numericUpDownGrams1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownGrams1.DecimalPlaces = 3;
			this.numericUpDownGrams1.Enabled = false;
			this.helpProvider1.SetHelpString(this.numericUpDownGrams1, "Specify the number of grams of the recipe you are combining.");
			this.numericUpDownGrams1.Location = new System.Drawing.Point(513, 33);
			this.numericUpDownGrams1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownGrams1.Name = "numericUpDownGrams1";
			this.helpProvider1.SetShowHelp(this.numericUpDownGrams1, true);
			this.numericUpDownGrams1.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownGrams1.TabIndex = 5;
			this.numericUpDownGrams1.ValueChanged += new System.EventHandler(this.numericUpDownGrams1_ValueChanged);
			// 
			// numericUpDownmls2
			// 
			this.numericUpDownmls2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownmls2.DecimalPlaces = 2;
			this.numericUpDownmls2.Enabled = false;
			this.helpProvider1.SetHelpString(this.numericUpDownmls2, "Specify the number of ml\'s of the recipe you are combining.");
			this.numericUpDownmls2.Location = new System.Drawing.Point(382, 60);
			this.numericUpDownmls2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownmls2.Name = "numericUpDownmls2";
			this.helpProvider1.SetShowHelp(this.numericUpDownmls2, true);
			this.numericUpDownmls2.Size = new System.Drawing.Size(72, 20);
			this.numericUpDownmls2.TabIndex = 9;
			this.numericUpDownmls2.ValueChanged += new System.EventHandler(this.numericUpDownmls2_ValueChanged);
			// 
			// numericUpDownmls1
			// 
			this.numericUpDownmls1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDownmls1.DecimalPlaces = 2;
			this.numericUpDownmls1.Enabled = false;
			this.helpProvider1.SetHelpString(this.numericUpDownmls1, "Specify the number of ml\'s of the recipe you are combining.");
			this.numericUpDownmls1.Location = new System.Drawing.Point(382, 33);
			this.numericUpDownmls1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numericUpDownmls1.Name = "numericUpDownmls1";
			this.helpProvider1.SetShowHelp(this.numericUpDownmls1, true);
			this.numericUpDownmls1.Size = new System.Drawing.Size(72, 20);
			this.numericUpDownmls1.TabIndex = 3;
			this.numericUpDownmls1.ValueChanged += new System.EventHandler(this.numericUpDownmls1_ValueChanged);
			// 
			// recipeComboBoxRecipe2
			// 
			this.recipeComboBoxRecipe2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.recipeComboBoxRecipe2.BackColor = System.Drawing.SystemColors.Control;
			this.recipeComboBoxRecipe2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.recipeComboBoxRecipe2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.recipeComboBoxRecipe2.FormattingEnabled = true;
			this.helpProvider1.SetHelpString(this.recipeComboBoxRecipe2, "Select the second recipe to combine.");
			this.recipeComboBoxRecipe2.Location = new System.Drawing.Point(105, 59);
			this.recipeComboBoxRecipe2.Name = "recipeComboBoxRecipe2";
			this.helpProvider1.SetShowHelp(this.recipeComboBoxRecipe2, true);
			this.recipeComboBoxRecipe2.Size = new System.Drawing.Size(232, 21);
			this.recipeComboBoxRecipe2.TabIndex = 7;
			this.recipeComboBoxRecipe2.SelectedIndexChanged += new System.EventHandler(this.recipeComboBoxRecipe2_SelectedIndexChanged);
			// 
			// recipeComboBoxRecipe1
			// 
			this.recipeComboBoxRecipe1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.recipeComboBoxRecipe1.BackColor = System.Drawing.SystemColors.Control;
			this.recipeComboBoxRecipe1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.recipeComboBoxRecipe1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.recipeComboBoxRecipe1.FormattingEnabled = true;
			this.helpProvider1.SetHelpString(this.recipeComboBoxRecipe1, "Select the first recipe to combine.");
			this.recipeComboBoxRecipe1.Location = new System.Drawing.Point(105, 32);
			this.recipeComboBoxRecipe1.Name = "recipeComboBoxRecipe1";
			this.helpProvider1.SetShowHelp(this.recipeComboBoxRecipe1, true);
			this.recipeComboBoxRecipe1.Size = new System.Drawing.Size(232, 21);
			this.recipeComboBoxRecipe1.TabIndex = 1;
			this.recipeComboBoxRecipe1.SelectedIndexChanged += new System.EventHandler(this.recipeComboBoxRecipe1_SelectedIndexChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = global::EJuiceCalculator.Properties.Resources.JuiceJPG;
			this.pictureBox1.Location = new System.Drawing.Point(820, 26);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(66, 60);
			this.pictureBox1.TabIndex = 17;
			this.pictureBox1.TabStop = false;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSave,
            this.toolStripButtonExit});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(903, 25);
			this.toolStrip1.TabIndex = 18;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonSave
			// 
			this.toolStripButtonSave.Enabled = false;
			this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
			this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSave.Name = "toolStripButtonSave";
			this.toolStripButtonSave.Size = new System.Drawing.Size(51, 22);
			this.toolStripButtonSave.Text = "Save";
			this.toolStripButtonSave.ToolTipText = "Save juice file";
			this.toolStripButtonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// toolStripButtonExit
			// 
			this.toolStripButtonExit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExit.Image")));
			this.toolStripButtonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExit.Name = "toolStripButtonExit";
			this.toolStripButtonExit.Size = new System.Drawing.Size(45, 22);
			this.toolStripButtonExit.Text = "Exit";
			this.toolStripButtonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// recipeControl1
			// 
			this.recipeControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.recipeControl1.Enabled = false;
			this.recipeControl1.Location = new System.Drawing.Point(12, 121);
			this.recipeControl1.Margin = new System.Windows.Forms.Padding(4);
			this.recipeControl1.Name = "recipeControl1";
			this.recipeControl1.RecipeAssociatedWithControl = null;
			this.recipeControl1.ShowPictureBox = false;
			this.recipeControl1.Size = new System.Drawing.Size(874, 474);
			this.recipeControl1.TabIndex = 16;
			this.recipeControl1.EnabledChanged += new System.EventHandler(this.recipeControl1_EnabledChanged);
			// 
			// CombineRecipesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(903, 607);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.recipeControl1);
			this.Controls.Add(this.textBoxNewRecipe);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.numericUpDownGrams2);
			this.Controls.Add(this.numericUpDownGrams1);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.numericUpDownmls2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numericUpDownmls1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.recipeComboBoxRecipe2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.recipeComboBoxRecipe1);
			this.Controls.Add(this.label1);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(914, 562);
			this.Name = "CombineRecipesForm";
			this.SaveRestoreLocation = true;
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Combine Recipes";
			this.Load += new System.EventHandler(this.CombineRecipesForm_Load);
			this.SizeChanged += new System.EventHandler(this.CombineRecipesForm_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGrams2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGrams1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownmls2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownmls1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label label1;
		private RecipeComboBox recipeComboBoxRecipe1;
		private System.Windows.Forms.Label label2;
		private RecipeComboBox recipeComboBoxRecipe2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBoxNewRecipe;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private CustomNumericUpDown numericUpDownGrams2;
		private CustomNumericUpDown numericUpDownGrams1;
		private CustomNumericUpDown numericUpDownmls2;
		private CustomNumericUpDown numericUpDownmls1;
		private RecipeControl recipeControl1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonSave;
		private System.Windows.Forms.ToolStripButton toolStripButtonExit;

	}
}
