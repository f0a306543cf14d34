namespace EJuiceCalculator
{
	partial class LabelDesignerForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components!=null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelDesignerForm));
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxLabelName = new System.Windows.Forms.ComboBox();
			this.buttonCreateNew = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonManage = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxPaper = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxRecipe = new System.Windows.Forms.ComboBox();
			this.groupBoxDate = new System.Windows.Forms.GroupBox();
			this.radioButtonDateLine5 = new System.Windows.Forms.RadioButton();
			this.radioButtonDateLine4 = new System.Windows.Forms.RadioButton();
			this.checkBoxDateCenterText = new System.Windows.Forms.CheckBox();
			this.buttonDateFont = new System.Windows.Forms.Button();
			this.radioButtonDateNone = new System.Windows.Forms.RadioButton();
			this.radioButtonDateLine3 = new System.Windows.Forms.RadioButton();
			this.radioButtonDateLine2 = new System.Windows.Forms.RadioButton();
			this.radioButtonDateLine1 = new System.Windows.Forms.RadioButton();
			this.groupBoxPGVG = new System.Windows.Forms.GroupBox();
			this.radioButtonPGVGLine5 = new System.Windows.Forms.RadioButton();
			this.radioButtonPGVGLine4 = new System.Windows.Forms.RadioButton();
			this.checkBoxPGVGCenterText = new System.Windows.Forms.CheckBox();
			this.buttonPGVGFont = new System.Windows.Forms.Button();
			this.radioButtonPGVGNone = new System.Windows.Forms.RadioButton();
			this.radioButtonPGVGLine3 = new System.Windows.Forms.RadioButton();
			this.radioButtonPGVGLine2 = new System.Windows.Forms.RadioButton();
			this.radioButtonPGVGLine1 = new System.Windows.Forms.RadioButton();
			this.groupBoxRecipe = new System.Windows.Forms.GroupBox();
			this.radioButtonNameLine5 = new System.Windows.Forms.RadioButton();
			this.radioButtonNameLine4 = new System.Windows.Forms.RadioButton();
			this.checkBoxRecipeCenterText = new System.Windows.Forms.CheckBox();
			this.buttonRecipeFont = new System.Windows.Forms.Button();
			this.radioButtonNameNone = new System.Windows.Forms.RadioButton();
			this.radioButtonNameLine3 = new System.Windows.Forms.RadioButton();
			this.radioButtonNameLine2 = new System.Windows.Forms.RadioButton();
			this.radioButtonNameLine1 = new System.Windows.Forms.RadioButton();
			this.groupBoxImage = new System.Windows.Forms.GroupBox();
			this.numericUpDownImageHeight = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDownImageWidth = new System.Windows.Forms.NumericUpDown();
			this.checkBoxNoImage = new System.Windows.Forms.CheckBox();
			this.buttonImagePath = new System.Windows.Forms.Button();
			this.radioButtonImageRight = new System.Windows.Forms.RadioButton();
			this.radioButtonImageLeft = new System.Windows.Forms.RadioButton();
			this.radioButtonImageBottom = new System.Windows.Forms.RadioButton();
			this.radioButtonImageTop = new System.Windows.Forms.RadioButton();
			this.groupBoxPictureBox = new System.Windows.Forms.GroupBox();
			this.pictureBoxDemo = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.buttonExit = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.checkBoxTextCenterText = new System.Windows.Forms.CheckBox();
			this.buttonTextFont = new System.Windows.Forms.Button();
			this.radioButtonTextNone = new System.Windows.Forms.RadioButton();
			this.radioButtonTextLine3 = new System.Windows.Forms.RadioButton();
			this.radioButtonTextLine2 = new System.Windows.Forms.RadioButton();
			this.radioButtonTextLine1 = new System.Windows.Forms.RadioButton();
			this.radioButtonTextLine4 = new System.Windows.Forms.RadioButton();
			this.radioButtonLDateLine4 = new System.Windows.Forms.RadioButton();
			this.checkBoxLDateCenterText = new System.Windows.Forms.CheckBox();
			this.buttonLDateFont = new System.Windows.Forms.Button();
			this.radioButtonLDateNone = new System.Windows.Forms.RadioButton();
			this.radioButtonLDateLine3 = new System.Windows.Forms.RadioButton();
			this.radioButtonLDateLine2 = new System.Windows.Forms.RadioButton();
			this.radioButtonLDateLine1 = new System.Windows.Forms.RadioButton();
			this.radioButtonTextLine5 = new System.Windows.Forms.RadioButton();
			this.radioButtonLDateLine5 = new System.Windows.Forms.RadioButton();
			this.radioButtonAmountLine5 = new System.Windows.Forms.RadioButton();
			this.radioButtonAmountLine4 = new System.Windows.Forms.RadioButton();
			this.checkBoxAmountCenterText = new System.Windows.Forms.CheckBox();
			this.buttonAmountFont = new System.Windows.Forms.Button();
			this.radioButtonAmountNone = new System.Windows.Forms.RadioButton();
			this.radioButtonAmountLine3 = new System.Windows.Forms.RadioButton();
			this.radioButtonAmountLine2 = new System.Windows.Forms.RadioButton();
			this.radioButtonAmountLine1 = new System.Windows.Forms.RadioButton();
			this.radioButtonNicLine5 = new System.Windows.Forms.RadioButton();
			this.radioButtonNicLine4 = new System.Windows.Forms.RadioButton();
			this.checkBoxNicCenterText = new System.Windows.Forms.CheckBox();
			this.buttonNicFont = new System.Windows.Forms.Button();
			this.radioButtonNicNone = new System.Windows.Forms.RadioButton();
			this.radioButtonNicLine3 = new System.Windows.Forms.RadioButton();
			this.radioButtonNicLine2 = new System.Windows.Forms.RadioButton();
			this.radioButtonNicLine1 = new System.Windows.Forms.RadioButton();
			this.groupBoxText = new System.Windows.Forms.GroupBox();
			this.textBoxTextValue = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBoxLDate = new System.Windows.Forms.GroupBox();
			this.groupBoxAmount = new System.Windows.Forms.GroupBox();
			this.groupBoxNic = new System.Windows.Forms.GroupBox();
			this.checkBoxAutoFit = new System.Windows.Forms.CheckBox();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.groupBoxDate.SuspendLayout();
			this.groupBoxPGVG.SuspendLayout();
			this.groupBoxRecipe.SuspendLayout();
			this.groupBoxImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageWidth)).BeginInit();
			this.groupBoxPictureBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDemo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBoxText.SuspendLayout();
			this.groupBoxLDate.SuspendLayout();
			this.groupBoxAmount.SuspendLayout();
			this.groupBoxNic.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(62, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Label name";
			// 
			// comboBoxLabelName
			// 
			this.comboBoxLabelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLabelName.FormattingEnabled = true;
			this.helpProvider1.SetHelpString(this.comboBoxLabelName, "Select an existing label to review.");
			this.comboBoxLabelName.Location = new System.Drawing.Point(90, 12);
			this.comboBoxLabelName.Name = "comboBoxLabelName";
			this.helpProvider1.SetShowHelp(this.comboBoxLabelName, true);
			this.comboBoxLabelName.Size = new System.Drawing.Size(240, 21);
			this.comboBoxLabelName.TabIndex = 1;
			this.comboBoxLabelName.SelectedIndexChanged += new System.EventHandler(this.comboBoxLabelName_SelectedIndexChanged);
			// 
			// buttonCreateNew
			// 
			this.helpProvider1.SetHelpString(this.buttonCreateNew, "Create a new label");
			this.buttonCreateNew.Location = new System.Drawing.Point(346, 8);
			this.buttonCreateNew.Name = "buttonCreateNew";
			this.helpProvider1.SetShowHelp(this.buttonCreateNew, true);
			this.buttonCreateNew.Size = new System.Drawing.Size(89, 23);
			this.buttonCreateNew.TabIndex = 2;
			this.buttonCreateNew.Text = "New Label";
			this.buttonCreateNew.UseVisualStyleBackColor = true;
			this.buttonCreateNew.Click += new System.EventHandler(this.buttonCreateNew_Click);
			// 
			// buttonDelete
			// 
			this.helpProvider1.SetHelpString(this.buttonDelete, "Delete the currently selected label");
			this.buttonDelete.Location = new System.Drawing.Point(456, 8);
			this.buttonDelete.Name = "buttonDelete";
			this.helpProvider1.SetShowHelp(this.buttonDelete, true);
			this.buttonDelete.Size = new System.Drawing.Size(89, 23);
			this.buttonDelete.TabIndex = 3;
			this.buttonDelete.Text = "Delete Label";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonManage
			// 
			this.helpProvider1.SetHelpString(this.buttonManage, "Launch the window to review or update the pre-defined paper types.");
			this.buttonManage.Location = new System.Drawing.Point(346, 37);
			this.buttonManage.Name = "buttonManage";
			this.helpProvider1.SetShowHelp(this.buttonManage, true);
			this.buttonManage.Size = new System.Drawing.Size(89, 23);
			this.buttonManage.TabIndex = 6;
			this.buttonManage.Text = "Manage Types";
			this.buttonManage.UseVisualStyleBackColor = true;
			this.buttonManage.Click += new System.EventHandler(this.buttonManage_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Paper type";
			// 
			// comboBoxPaper
			// 
			this.comboBoxPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPaper.FormattingEnabled = true;
			this.helpProvider1.SetHelpString(this.comboBoxPaper, "Select the paper type. This is used in the preview window to see what the label will look like when printed. When the label is printed you can select other paper types.");
			this.comboBoxPaper.Location = new System.Drawing.Point(90, 39);
			this.comboBoxPaper.Name = "comboBoxPaper";
			this.helpProvider1.SetShowHelp(this.comboBoxPaper, true);
			this.comboBoxPaper.Size = new System.Drawing.Size(240, 21);
			this.comboBoxPaper.TabIndex = 5;
			this.comboBoxPaper.SelectedIndexChanged += new System.EventHandler(this.comboBoxPaper_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 69);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(74, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Sample recipe";
			// 
			// comboBoxRecipe
			// 
			this.comboBoxRecipe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRecipe.FormattingEnabled = true;
			this.helpProvider1.SetHelpString(this.comboBoxRecipe, "Select a recipe that will be displayed in the preview window.");
			this.comboBoxRecipe.Location = new System.Drawing.Point(90, 66);
			this.comboBoxRecipe.Name = "comboBoxRecipe";
			this.helpProvider1.SetShowHelp(this.comboBoxRecipe, true);
			this.comboBoxRecipe.Size = new System.Drawing.Size(240, 21);
			this.comboBoxRecipe.TabIndex = 8;
			this.comboBoxRecipe.SelectedIndexChanged += new System.EventHandler(this.comboBoxRecipe_SelectedIndexChanged);
			// 
			// groupBoxDate
			// 
			this.groupBoxDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDate.Controls.Add(this.radioButtonDateLine5);
			this.groupBoxDate.Controls.Add(this.radioButtonDateLine4);
			this.groupBoxDate.Controls.Add(this.checkBoxDateCenterText);
			this.groupBoxDate.Controls.Add(this.buttonDateFont);
			this.groupBoxDate.Controls.Add(this.radioButtonDateNone);
			this.groupBoxDate.Controls.Add(this.radioButtonDateLine3);
			this.groupBoxDate.Controls.Add(this.radioButtonDateLine2);
			this.groupBoxDate.Controls.Add(this.radioButtonDateLine1);
			this.groupBoxDate.Enabled = false;
			this.groupBoxDate.Location = new System.Drawing.Point(7, 243);
			this.groupBoxDate.Name = "groupBoxDate";
			this.groupBoxDate.Size = new System.Drawing.Size(737, 44);
			this.groupBoxDate.TabIndex = 14;
			this.groupBoxDate.TabStop = false;
			this.groupBoxDate.Text = "Date";
			// 
			// radioButtonDateLine5
			// 
			this.radioButtonDateLine5.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonDateLine5, "Place the recipe name on line 3 of the label.");
			this.radioButtonDateLine5.Location = new System.Drawing.Point(245, 19);
			this.radioButtonDateLine5.Name = "radioButtonDateLine5";
			this.helpProvider1.SetShowHelp(this.radioButtonDateLine5, true);
			this.radioButtonDateLine5.Size = new System.Drawing.Size(54, 17);
			this.radioButtonDateLine5.TabIndex = 4;
			this.radioButtonDateLine5.Text = "Line 5";
			this.radioButtonDateLine5.UseVisualStyleBackColor = true;
			this.radioButtonDateLine5.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonDateLine4
			// 
			this.radioButtonDateLine4.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonDateLine4, "Place the recipe name on line 3 of the label.");
			this.radioButtonDateLine4.Location = new System.Drawing.Point(186, 19);
			this.radioButtonDateLine4.Name = "radioButtonDateLine4";
			this.helpProvider1.SetShowHelp(this.radioButtonDateLine4, true);
			this.radioButtonDateLine4.Size = new System.Drawing.Size(54, 17);
			this.radioButtonDateLine4.TabIndex = 3;
			this.radioButtonDateLine4.Text = "Line 4";
			this.radioButtonDateLine4.UseVisualStyleBackColor = true;
			this.radioButtonDateLine4.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// checkBoxDateCenterText
			// 
			this.checkBoxDateCenterText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxDateCenterText.AutoSize = true;
			this.helpProvider1.SetHelpString(this.checkBoxDateCenterText, "Center the value horizontally in the line");
			this.checkBoxDateCenterText.Location = new System.Drawing.Point(619, 19);
			this.checkBoxDateCenterText.Name = "checkBoxDateCenterText";
			this.helpProvider1.SetShowHelp(this.checkBoxDateCenterText, true);
			this.checkBoxDateCenterText.Size = new System.Drawing.Size(113, 17);
			this.checkBoxDateCenterText.TabIndex = 7;
			this.checkBoxDateCenterText.Text = "Center text in label";
			this.checkBoxDateCenterText.UseVisualStyleBackColor = true;
			this.checkBoxDateCenterText.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// buttonDateFont
			// 
			this.buttonDateFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.helpProvider1.SetHelpString(this.buttonDateFont, "Click to select a font and font color to use");
			this.buttonDateFont.Location = new System.Drawing.Point(362, 16);
			this.buttonDateFont.Name = "buttonDateFont";
			this.helpProvider1.SetShowHelp(this.buttonDateFont, true);
			this.buttonDateFont.Size = new System.Drawing.Size(251, 23);
			this.buttonDateFont.TabIndex = 6;
			this.buttonDateFont.Text = "DateFont";
			this.buttonDateFont.UseVisualStyleBackColor = true;
			this.buttonDateFont.Click += new System.EventHandler(this.buttonDateFont_Click);
			// 
			// radioButtonDateNone
			// 
			this.radioButtonDateNone.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonDateNone, "Don't display the date on the label.");
			this.radioButtonDateNone.Location = new System.Drawing.Point(305, 19);
			this.radioButtonDateNone.Name = "radioButtonDateNone";
			this.helpProvider1.SetShowHelp(this.radioButtonDateNone, true);
			this.radioButtonDateNone.Size = new System.Drawing.Size(51, 17);
			this.radioButtonDateNone.TabIndex = 5;
			this.radioButtonDateNone.Text = "None";
			this.radioButtonDateNone.UseVisualStyleBackColor = true;
			this.radioButtonDateNone.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonDateLine3
			// 
			this.radioButtonDateLine3.AutoSize = true;
			this.radioButtonDateLine3.Checked = true;
			this.helpProvider1.SetHelpString(this.radioButtonDateLine3, "Place the current date on line 3 of the label.");
			this.radioButtonDateLine3.Location = new System.Drawing.Point(126, 19);
			this.radioButtonDateLine3.Name = "radioButtonDateLine3";
			this.helpProvider1.SetShowHelp(this.radioButtonDateLine3, true);
			this.radioButtonDateLine3.Size = new System.Drawing.Size(54, 17);
			this.radioButtonDateLine3.TabIndex = 2;
			this.radioButtonDateLine3.TabStop = true;
			this.radioButtonDateLine3.Text = "Line 3";
			this.radioButtonDateLine3.UseVisualStyleBackColor = true;
			this.radioButtonDateLine3.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonDateLine2
			// 
			this.radioButtonDateLine2.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonDateLine2, "Place the current date on line 2 of the label.");
			this.radioButtonDateLine2.Location = new System.Drawing.Point(66, 19);
			this.radioButtonDateLine2.Name = "radioButtonDateLine2";
			this.helpProvider1.SetShowHelp(this.radioButtonDateLine2, true);
			this.radioButtonDateLine2.Size = new System.Drawing.Size(54, 17);
			this.radioButtonDateLine2.TabIndex = 1;
			this.radioButtonDateLine2.Text = "Line 2";
			this.radioButtonDateLine2.UseVisualStyleBackColor = true;
			this.radioButtonDateLine2.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonDateLine1
			// 
			this.radioButtonDateLine1.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonDateLine1, "Place the current date on line 1 of the label.");
			this.radioButtonDateLine1.Location = new System.Drawing.Point(6, 19);
			this.radioButtonDateLine1.Name = "radioButtonDateLine1";
			this.helpProvider1.SetShowHelp(this.radioButtonDateLine1, true);
			this.radioButtonDateLine1.Size = new System.Drawing.Size(54, 17);
			this.radioButtonDateLine1.TabIndex = 0;
			this.radioButtonDateLine1.Text = "Line 1";
			this.radioButtonDateLine1.UseVisualStyleBackColor = true;
			this.radioButtonDateLine1.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// groupBoxPGVG
			// 
			this.groupBoxPGVG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPGVG.Controls.Add(this.radioButtonPGVGLine5);
			this.groupBoxPGVG.Controls.Add(this.radioButtonPGVGLine4);
			this.groupBoxPGVG.Controls.Add(this.checkBoxPGVGCenterText);
			this.groupBoxPGVG.Controls.Add(this.buttonPGVGFont);
			this.groupBoxPGVG.Controls.Add(this.radioButtonPGVGNone);
			this.groupBoxPGVG.Controls.Add(this.radioButtonPGVGLine3);
			this.groupBoxPGVG.Controls.Add(this.radioButtonPGVGLine2);
			this.groupBoxPGVG.Controls.Add(this.radioButtonPGVGLine1);
			this.groupBoxPGVG.Enabled = false;
			this.groupBoxPGVG.Location = new System.Drawing.Point(7, 59);
			this.groupBoxPGVG.Name = "groupBoxPGVG";
			this.groupBoxPGVG.Size = new System.Drawing.Size(737, 44);
			this.groupBoxPGVG.TabIndex = 11;
			this.groupBoxPGVG.TabStop = false;
			this.groupBoxPGVG.Text = "PG/VG";
			// 
			// radioButtonPGVGLine5
			// 
			this.radioButtonPGVGLine5.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonPGVGLine5, "Place the recipe name on line 3 of the label.");
			this.radioButtonPGVGLine5.Location = new System.Drawing.Point(246, 19);
			this.radioButtonPGVGLine5.Name = "radioButtonPGVGLine5";
			this.helpProvider1.SetShowHelp(this.radioButtonPGVGLine5, true);
			this.radioButtonPGVGLine5.Size = new System.Drawing.Size(54, 17);
			this.radioButtonPGVGLine5.TabIndex = 4;
			this.radioButtonPGVGLine5.Text = "Line 5";
			this.radioButtonPGVGLine5.UseVisualStyleBackColor = true;
			this.radioButtonPGVGLine5.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonPGVGLine4
			// 
			this.radioButtonPGVGLine4.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonPGVGLine4, "Place the recipe name on line 3 of the label.");
			this.radioButtonPGVGLine4.Location = new System.Drawing.Point(186, 19);
			this.radioButtonPGVGLine4.Name = "radioButtonPGVGLine4";
			this.helpProvider1.SetShowHelp(this.radioButtonPGVGLine4, true);
			this.radioButtonPGVGLine4.Size = new System.Drawing.Size(54, 17);
			this.radioButtonPGVGLine4.TabIndex = 3;
			this.radioButtonPGVGLine4.Text = "Line 4";
			this.radioButtonPGVGLine4.UseVisualStyleBackColor = true;
			this.radioButtonPGVGLine4.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// checkBoxPGVGCenterText
			// 
			this.checkBoxPGVGCenterText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxPGVGCenterText.AutoSize = true;
			this.helpProvider1.SetHelpString(this.checkBoxPGVGCenterText, "Center the value horizontally in the line");
			this.checkBoxPGVGCenterText.Location = new System.Drawing.Point(619, 19);
			this.checkBoxPGVGCenterText.Name = "checkBoxPGVGCenterText";
			this.helpProvider1.SetShowHelp(this.checkBoxPGVGCenterText, true);
			this.checkBoxPGVGCenterText.Size = new System.Drawing.Size(113, 17);
			this.checkBoxPGVGCenterText.TabIndex = 7;
			this.checkBoxPGVGCenterText.Text = "Center text in label";
			this.checkBoxPGVGCenterText.UseVisualStyleBackColor = true;
			this.checkBoxPGVGCenterText.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// buttonPGVGFont
			// 
			this.buttonPGVGFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.helpProvider1.SetHelpString(this.buttonPGVGFont, "Click to select a font and font color to use");
			this.buttonPGVGFont.Location = new System.Drawing.Point(362, 16);
			this.buttonPGVGFont.Name = "buttonPGVGFont";
			this.helpProvider1.SetShowHelp(this.buttonPGVGFont, true);
			this.buttonPGVGFont.Size = new System.Drawing.Size(251, 23);
			this.buttonPGVGFont.TabIndex = 6;
			this.buttonPGVGFont.Text = "PGVG Font";
			this.buttonPGVGFont.UseVisualStyleBackColor = true;
			this.buttonPGVGFont.Click += new System.EventHandler(this.buttonPGVGFont_Click);
			// 
			// radioButtonPGVGNone
			// 
			this.radioButtonPGVGNone.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonPGVGNone, "Don't place PG/VG and nic levels on the label.");
			this.radioButtonPGVGNone.Location = new System.Drawing.Point(305, 19);
			this.radioButtonPGVGNone.Name = "radioButtonPGVGNone";
			this.helpProvider1.SetShowHelp(this.radioButtonPGVGNone, true);
			this.radioButtonPGVGNone.Size = new System.Drawing.Size(51, 17);
			this.radioButtonPGVGNone.TabIndex = 5;
			this.radioButtonPGVGNone.Text = "None";
			this.radioButtonPGVGNone.UseVisualStyleBackColor = true;
			this.radioButtonPGVGNone.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonPGVGLine3
			// 
			this.radioButtonPGVGLine3.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonPGVGLine3, "Place the PG/VG and nic values on line 1 of the label");
			this.radioButtonPGVGLine3.Location = new System.Drawing.Point(126, 19);
			this.radioButtonPGVGLine3.Name = "radioButtonPGVGLine3";
			this.helpProvider1.SetShowHelp(this.radioButtonPGVGLine3, true);
			this.radioButtonPGVGLine3.Size = new System.Drawing.Size(54, 17);
			this.radioButtonPGVGLine3.TabIndex = 2;
			this.radioButtonPGVGLine3.Text = "Line 3";
			this.radioButtonPGVGLine3.UseVisualStyleBackColor = true;
			this.radioButtonPGVGLine3.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonPGVGLine2
			// 
			this.radioButtonPGVGLine2.AutoSize = true;
			this.radioButtonPGVGLine2.Checked = true;
			this.helpProvider1.SetHelpString(this.radioButtonPGVGLine2, "Place the PG/VG and nic values on line 2 of the label");
			this.radioButtonPGVGLine2.Location = new System.Drawing.Point(66, 19);
			this.radioButtonPGVGLine2.Name = "radioButtonPGVGLine2";
			this.helpProvider1.SetShowHelp(this.radioButtonPGVGLine2, true);
			this.radioButtonPGVGLine2.Size = new System.Drawing.Size(54, 17);
			this.radioButtonPGVGLine2.TabIndex = 1;
			this.radioButtonPGVGLine2.TabStop = true;
			this.radioButtonPGVGLine2.Text = "Line 2";
			this.radioButtonPGVGLine2.UseVisualStyleBackColor = true;
			this.radioButtonPGVGLine2.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonPGVGLine1
			// 
			this.radioButtonPGVGLine1.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonPGVGLine1, "Place the PG/VG and nic values on line 1 of the label.");
			this.radioButtonPGVGLine1.Location = new System.Drawing.Point(6, 19);
			this.radioButtonPGVGLine1.Name = "radioButtonPGVGLine1";
			this.helpProvider1.SetShowHelp(this.radioButtonPGVGLine1, true);
			this.radioButtonPGVGLine1.Size = new System.Drawing.Size(54, 17);
			this.radioButtonPGVGLine1.TabIndex = 0;
			this.radioButtonPGVGLine1.Text = "Line 1";
			this.radioButtonPGVGLine1.UseVisualStyleBackColor = true;
			this.radioButtonPGVGLine1.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// groupBoxRecipe
			// 
			this.groupBoxRecipe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxRecipe.Controls.Add(this.radioButtonNameLine5);
			this.groupBoxRecipe.Controls.Add(this.radioButtonNameLine4);
			this.groupBoxRecipe.Controls.Add(this.checkBoxRecipeCenterText);
			this.groupBoxRecipe.Controls.Add(this.buttonRecipeFont);
			this.groupBoxRecipe.Controls.Add(this.radioButtonNameNone);
			this.groupBoxRecipe.Controls.Add(this.radioButtonNameLine3);
			this.groupBoxRecipe.Controls.Add(this.radioButtonNameLine2);
			this.groupBoxRecipe.Controls.Add(this.radioButtonNameLine1);
			this.groupBoxRecipe.Enabled = false;
			this.groupBoxRecipe.Location = new System.Drawing.Point(7, 9);
			this.groupBoxRecipe.Name = "groupBoxRecipe";
			this.groupBoxRecipe.Size = new System.Drawing.Size(737, 44);
			this.groupBoxRecipe.TabIndex = 10;
			this.groupBoxRecipe.TabStop = false;
			this.groupBoxRecipe.Text = "Recipe Name";
			// 
			// radioButtonNameLine5
			// 
			this.radioButtonNameLine5.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonNameLine5, "Place the recipe name on line 3 of the label.");
			this.radioButtonNameLine5.Location = new System.Drawing.Point(245, 19);
			this.radioButtonNameLine5.Name = "radioButtonNameLine5";
			this.helpProvider1.SetShowHelp(this.radioButtonNameLine5, true);
			this.radioButtonNameLine5.Size = new System.Drawing.Size(54, 17);
			this.radioButtonNameLine5.TabIndex = 4;
			this.radioButtonNameLine5.Text = "Line 5";
			this.radioButtonNameLine5.UseVisualStyleBackColor = true;
			this.radioButtonNameLine5.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonNameLine4
			// 
			this.radioButtonNameLine4.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonNameLine4, "Place the recipe name on line 3 of the label.");
			this.radioButtonNameLine4.Location = new System.Drawing.Point(185, 19);
			this.radioButtonNameLine4.Name = "radioButtonNameLine4";
			this.helpProvider1.SetShowHelp(this.radioButtonNameLine4, true);
			this.radioButtonNameLine4.Size = new System.Drawing.Size(54, 17);
			this.radioButtonNameLine4.TabIndex = 3;
			this.radioButtonNameLine4.Text = "Line 4";
			this.radioButtonNameLine4.UseVisualStyleBackColor = true;
			this.radioButtonNameLine4.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// checkBoxRecipeCenterText
			// 
			this.checkBoxRecipeCenterText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxRecipeCenterText.AutoSize = true;
			this.helpProvider1.SetHelpString(this.checkBoxRecipeCenterText, "Center the value horizontally in the line.");
			this.checkBoxRecipeCenterText.Location = new System.Drawing.Point(619, 19);
			this.checkBoxRecipeCenterText.Name = "checkBoxRecipeCenterText";
			this.helpProvider1.SetShowHelp(this.checkBoxRecipeCenterText, true);
			this.checkBoxRecipeCenterText.Size = new System.Drawing.Size(113, 17);
			this.checkBoxRecipeCenterText.TabIndex = 7;
			this.checkBoxRecipeCenterText.Text = "Center text in label";
			this.checkBoxRecipeCenterText.UseVisualStyleBackColor = true;
			this.checkBoxRecipeCenterText.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// buttonRecipeFont
			// 
			this.buttonRecipeFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.helpProvider1.SetHelpString(this.buttonRecipeFont, "Click to select a font and font color to use.");
			this.buttonRecipeFont.Location = new System.Drawing.Point(362, 16);
			this.buttonRecipeFont.Name = "buttonRecipeFont";
			this.helpProvider1.SetShowHelp(this.buttonRecipeFont, true);
			this.buttonRecipeFont.Size = new System.Drawing.Size(251, 23);
			this.buttonRecipeFont.TabIndex = 6;
			this.buttonRecipeFont.Text = "RecipeFont";
			this.buttonRecipeFont.UseVisualStyleBackColor = true;
			this.buttonRecipeFont.Click += new System.EventHandler(this.buttonRecipeFont_Click);
			// 
			// radioButtonNameNone
			// 
			this.radioButtonNameNone.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonNameNone, "Do not include the recipe name on the label.");
			this.radioButtonNameNone.Location = new System.Drawing.Point(305, 19);
			this.radioButtonNameNone.Name = "radioButtonNameNone";
			this.helpProvider1.SetShowHelp(this.radioButtonNameNone, true);
			this.radioButtonNameNone.Size = new System.Drawing.Size(51, 17);
			this.radioButtonNameNone.TabIndex = 5;
			this.radioButtonNameNone.Text = "None";
			this.radioButtonNameNone.UseVisualStyleBackColor = true;
			this.radioButtonNameNone.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonNameLine3
			// 
			this.radioButtonNameLine3.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonNameLine3, "Place the recipe name on line 3 of the label.");
			this.radioButtonNameLine3.Location = new System.Drawing.Point(126, 19);
			this.radioButtonNameLine3.Name = "radioButtonNameLine3";
			this.helpProvider1.SetShowHelp(this.radioButtonNameLine3, true);
			this.radioButtonNameLine3.Size = new System.Drawing.Size(54, 17);
			this.radioButtonNameLine3.TabIndex = 2;
			this.radioButtonNameLine3.Text = "Line 3";
			this.radioButtonNameLine3.UseVisualStyleBackColor = true;
			this.radioButtonNameLine3.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonNameLine2
			// 
			this.radioButtonNameLine2.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonNameLine2, "Place the recipe on line 2 of the label.");
			this.radioButtonNameLine2.Location = new System.Drawing.Point(66, 19);
			this.radioButtonNameLine2.Name = "radioButtonNameLine2";
			this.helpProvider1.SetShowHelp(this.radioButtonNameLine2, true);
			this.radioButtonNameLine2.Size = new System.Drawing.Size(54, 17);
			this.radioButtonNameLine2.TabIndex = 1;
			this.radioButtonNameLine2.Text = "Line 2";
			this.radioButtonNameLine2.UseVisualStyleBackColor = true;
			this.radioButtonNameLine2.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonNameLine1
			// 
			this.radioButtonNameLine1.AutoSize = true;
			this.radioButtonNameLine1.Checked = true;
			this.helpProvider1.SetHelpString(this.radioButtonNameLine1, "Place the recipe name on line 1 of the label.");
			this.radioButtonNameLine1.Location = new System.Drawing.Point(6, 19);
			this.radioButtonNameLine1.Name = "radioButtonNameLine1";
			this.helpProvider1.SetShowHelp(this.radioButtonNameLine1, true);
			this.radioButtonNameLine1.Size = new System.Drawing.Size(54, 17);
			this.radioButtonNameLine1.TabIndex = 0;
			this.radioButtonNameLine1.TabStop = true;
			this.radioButtonNameLine1.Text = "Line 1";
			this.radioButtonNameLine1.UseVisualStyleBackColor = true;
			this.radioButtonNameLine1.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// groupBoxImage
			// 
			this.groupBoxImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxImage.Controls.Add(this.numericUpDownImageHeight);
			this.groupBoxImage.Controls.Add(this.label5);
			this.groupBoxImage.Controls.Add(this.label4);
			this.groupBoxImage.Controls.Add(this.numericUpDownImageWidth);
			this.groupBoxImage.Controls.Add(this.checkBoxNoImage);
			this.groupBoxImage.Controls.Add(this.buttonImagePath);
			this.groupBoxImage.Controls.Add(this.radioButtonImageRight);
			this.groupBoxImage.Controls.Add(this.radioButtonImageLeft);
			this.groupBoxImage.Controls.Add(this.radioButtonImageBottom);
			this.groupBoxImage.Controls.Add(this.radioButtonImageTop);
			this.groupBoxImage.Enabled = false;
			this.groupBoxImage.Location = new System.Drawing.Point(9, 393);
			this.groupBoxImage.Name = "groupBoxImage";
			this.groupBoxImage.Size = new System.Drawing.Size(737, 78);
			this.groupBoxImage.TabIndex = 17;
			this.groupBoxImage.TabStop = false;
			this.groupBoxImage.Text = "Image";
			// 
			// numericUpDownImageHeight
			// 
			this.helpProvider1.SetHelpString(this.numericUpDownImageHeight, "Adjust the height of the label.");
			this.numericUpDownImageHeight.Location = new System.Drawing.Point(595, 51);
			this.numericUpDownImageHeight.Name = "numericUpDownImageHeight";
			this.helpProvider1.SetShowHelp(this.numericUpDownImageHeight, true);
			this.numericUpDownImageHeight.Size = new System.Drawing.Size(66, 20);
			this.numericUpDownImageHeight.TabIndex = 9;
			this.numericUpDownImageHeight.ValueChanged += new System.EventHandler(this.NumericUpDownSizeChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(511, 53);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(68, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Image height";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(359, 53);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Image width";
			// 
			// numericUpDownImageWidth
			// 
			this.helpProvider1.SetHelpString(this.numericUpDownImageWidth, "Adjust the width of the image.");
			this.numericUpDownImageWidth.Location = new System.Drawing.Point(429, 51);
			this.numericUpDownImageWidth.Name = "numericUpDownImageWidth";
			this.helpProvider1.SetShowHelp(this.numericUpDownImageWidth, true);
			this.numericUpDownImageWidth.Size = new System.Drawing.Size(66, 20);
			this.numericUpDownImageWidth.TabIndex = 7;
			this.numericUpDownImageWidth.ValueChanged += new System.EventHandler(this.NumericUpDownSizeChanged);
			// 
			// checkBoxNoImage
			// 
			this.checkBoxNoImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxNoImage.AutoSize = true;
			this.helpProvider1.SetHelpString(this.checkBoxNoImage, "Don't include the image on the label.");
			this.checkBoxNoImage.Location = new System.Drawing.Point(619, 19);
			this.checkBoxNoImage.Name = "checkBoxNoImage";
			this.helpProvider1.SetShowHelp(this.checkBoxNoImage, true);
			this.checkBoxNoImage.Size = new System.Drawing.Size(71, 17);
			this.checkBoxNoImage.TabIndex = 5;
			this.checkBoxNoImage.Text = "No image";
			this.checkBoxNoImage.UseVisualStyleBackColor = true;
			this.checkBoxNoImage.CheckedChanged += new System.EventHandler(this.checkBoxNoImage_CheckedChanged);
			// 
			// buttonImagePath
			// 
			this.buttonImagePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.helpProvider1.SetHelpString(this.buttonImagePath, "Browse to and select an image file to print on the label.");
			this.buttonImagePath.Location = new System.Drawing.Point(362, 16);
			this.buttonImagePath.Name = "buttonImagePath";
			this.helpProvider1.SetShowHelp(this.buttonImagePath, true);
			this.buttonImagePath.Size = new System.Drawing.Size(251, 23);
			this.buttonImagePath.TabIndex = 4;
			this.buttonImagePath.Text = "DateFont";
			this.buttonImagePath.UseVisualStyleBackColor = true;
			this.buttonImagePath.Click += new System.EventHandler(this.buttonImagePath_Click);
			// 
			// radioButtonImageRight
			// 
			this.radioButtonImageRight.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonImageRight, "Display the image centered on the right side of the label.");
			this.radioButtonImageRight.Location = new System.Drawing.Point(184, 19);
			this.radioButtonImageRight.Name = "radioButtonImageRight";
			this.helpProvider1.SetShowHelp(this.radioButtonImageRight, true);
			this.radioButtonImageRight.Size = new System.Drawing.Size(50, 17);
			this.radioButtonImageRight.TabIndex = 3;
			this.radioButtonImageRight.Text = "Right";
			this.radioButtonImageRight.UseVisualStyleBackColor = true;
			this.radioButtonImageRight.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonImageLeft
			// 
			this.radioButtonImageLeft.AutoSize = true;
			this.radioButtonImageLeft.Checked = true;
			this.helpProvider1.SetHelpString(this.radioButtonImageLeft, "Display the image centered on the left side of the label.");
			this.radioButtonImageLeft.Location = new System.Drawing.Point(126, 19);
			this.radioButtonImageLeft.Name = "radioButtonImageLeft";
			this.helpProvider1.SetShowHelp(this.radioButtonImageLeft, true);
			this.radioButtonImageLeft.Size = new System.Drawing.Size(43, 17);
			this.radioButtonImageLeft.TabIndex = 2;
			this.radioButtonImageLeft.TabStop = true;
			this.radioButtonImageLeft.Text = "Left";
			this.radioButtonImageLeft.UseVisualStyleBackColor = true;
			this.radioButtonImageLeft.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonImageBottom
			// 
			this.radioButtonImageBottom.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonImageBottom, "Display the image centered on the bottom of the label.");
			this.radioButtonImageBottom.Location = new System.Drawing.Point(66, 19);
			this.radioButtonImageBottom.Name = "radioButtonImageBottom";
			this.helpProvider1.SetShowHelp(this.radioButtonImageBottom, true);
			this.radioButtonImageBottom.Size = new System.Drawing.Size(58, 17);
			this.radioButtonImageBottom.TabIndex = 1;
			this.radioButtonImageBottom.Text = "Bottom";
			this.radioButtonImageBottom.UseVisualStyleBackColor = true;
			this.radioButtonImageBottom.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonImageTop
			// 
			this.radioButtonImageTop.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonImageTop, "Display the image centered on the top of the label.");
			this.radioButtonImageTop.Location = new System.Drawing.Point(6, 19);
			this.radioButtonImageTop.Name = "radioButtonImageTop";
			this.helpProvider1.SetShowHelp(this.radioButtonImageTop, true);
			this.radioButtonImageTop.Size = new System.Drawing.Size(44, 17);
			this.radioButtonImageTop.TabIndex = 0;
			this.radioButtonImageTop.Text = "Top";
			this.radioButtonImageTop.UseVisualStyleBackColor = true;
			this.radioButtonImageTop.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// groupBoxPictureBox
			// 
			this.groupBoxPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPictureBox.Controls.Add(this.pictureBoxDemo);
			this.groupBoxPictureBox.Location = new System.Drawing.Point(0, 0);
			this.groupBoxPictureBox.Name = "groupBoxPictureBox";
			this.groupBoxPictureBox.Size = new System.Drawing.Size(743, 127);
			this.groupBoxPictureBox.TabIndex = 18;
			this.groupBoxPictureBox.TabStop = false;
			this.groupBoxPictureBox.Text = "Sample printout";
			// 
			// pictureBoxDemo
			// 
			this.pictureBoxDemo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxDemo.Location = new System.Drawing.Point(3, 16);
			this.pictureBoxDemo.Name = "pictureBoxDemo";
			this.pictureBoxDemo.Size = new System.Drawing.Size(737, 108);
			this.pictureBoxDemo.TabIndex = 2;
			this.pictureBoxDemo.TabStop = false;
			this.pictureBoxDemo.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxDemo_Paint);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = global::EJuiceCalculator.Properties.Resources.JuiceJPG;
			this.pictureBox1.Location = new System.Drawing.Point(691, 15);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(66, 60);
			this.pictureBox1.TabIndex = 15;
			this.pictureBox1.TabStop = false;
			// 
			// buttonExit
			// 
			this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonExit.Location = new System.Drawing.Point(317, 740);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(75, 23);
			this.buttonExit.TabIndex = 19;
			this.buttonExit.Text = "Exit";
			this.buttonExit.UseVisualStyleBackColor = true;
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// checkBoxTextCenterText
			// 
			this.checkBoxTextCenterText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxTextCenterText.AutoSize = true;
			this.helpProvider1.SetHelpString(this.checkBoxTextCenterText, "Center the value horizontally in the line");
			this.checkBoxTextCenterText.Location = new System.Drawing.Point(619, 19);
			this.checkBoxTextCenterText.Name = "checkBoxTextCenterText";
			this.helpProvider1.SetShowHelp(this.checkBoxTextCenterText, true);
			this.checkBoxTextCenterText.Size = new System.Drawing.Size(113, 17);
			this.checkBoxTextCenterText.TabIndex = 7;
			this.checkBoxTextCenterText.Text = "Center text in label";
			this.checkBoxTextCenterText.UseVisualStyleBackColor = true;
			this.checkBoxTextCenterText.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// buttonTextFont
			// 
			this.buttonTextFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.helpProvider1.SetHelpString(this.buttonTextFont, "Click to select a font and font color to use");
			this.buttonTextFont.Location = new System.Drawing.Point(362, 16);
			this.buttonTextFont.Name = "buttonTextFont";
			this.helpProvider1.SetShowHelp(this.buttonTextFont, true);
			this.buttonTextFont.Size = new System.Drawing.Size(251, 23);
			this.buttonTextFont.TabIndex = 6;
			this.buttonTextFont.Text = "Text Font";
			this.buttonTextFont.UseVisualStyleBackColor = true;
			this.buttonTextFont.Click += new System.EventHandler(this.buttonTextFont_Click);
			// 
			// radioButtonTextNone
			// 
			this.radioButtonTextNone.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonTextNone, "Don't place PG/VG and nic levels on the label.");
			this.radioButtonTextNone.Location = new System.Drawing.Point(305, 19);
			this.radioButtonTextNone.Name = "radioButtonTextNone";
			this.helpProvider1.SetShowHelp(this.radioButtonTextNone, true);
			this.radioButtonTextNone.Size = new System.Drawing.Size(51, 17);
			this.radioButtonTextNone.TabIndex = 5;
			this.radioButtonTextNone.Text = "None";
			this.radioButtonTextNone.UseVisualStyleBackColor = true;
			this.radioButtonTextNone.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonTextLine3
			// 
			this.radioButtonTextLine3.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonTextLine3, "Place the PG/VG and nic values on line 1 of the label");
			this.radioButtonTextLine3.Location = new System.Drawing.Point(126, 19);
			this.radioButtonTextLine3.Name = "radioButtonTextLine3";
			this.helpProvider1.SetShowHelp(this.radioButtonTextLine3, true);
			this.radioButtonTextLine3.Size = new System.Drawing.Size(54, 17);
			this.radioButtonTextLine3.TabIndex = 2;
			this.radioButtonTextLine3.Text = "Line 3";
			this.radioButtonTextLine3.UseVisualStyleBackColor = true;
			this.radioButtonTextLine3.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonTextLine2
			// 
			this.radioButtonTextLine2.AutoSize = true;
			this.radioButtonTextLine2.Checked = true;
			this.helpProvider1.SetHelpString(this.radioButtonTextLine2, "Place the PG/VG and nic values on line 2 of the label");
			this.radioButtonTextLine2.Location = new System.Drawing.Point(66, 19);
			this.radioButtonTextLine2.Name = "radioButtonTextLine2";
			this.helpProvider1.SetShowHelp(this.radioButtonTextLine2, true);
			this.radioButtonTextLine2.Size = new System.Drawing.Size(54, 17);
			this.radioButtonTextLine2.TabIndex = 1;
			this.radioButtonTextLine2.TabStop = true;
			this.radioButtonTextLine2.Text = "Line 2";
			this.radioButtonTextLine2.UseVisualStyleBackColor = true;
			this.radioButtonTextLine2.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonTextLine1
			// 
			this.radioButtonTextLine1.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonTextLine1, "Place the PG/VG and nic values on line 1 of the label.");
			this.radioButtonTextLine1.Location = new System.Drawing.Point(6, 19);
			this.radioButtonTextLine1.Name = "radioButtonTextLine1";
			this.helpProvider1.SetShowHelp(this.radioButtonTextLine1, true);
			this.radioButtonTextLine1.Size = new System.Drawing.Size(54, 17);
			this.radioButtonTextLine1.TabIndex = 0;
			this.radioButtonTextLine1.Text = "Line 1";
			this.radioButtonTextLine1.UseVisualStyleBackColor = true;
			this.radioButtonTextLine1.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonTextLine4
			// 
			this.radioButtonTextLine4.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonTextLine4, "Place the recipe name on line 3 of the label.");
			this.radioButtonTextLine4.Location = new System.Drawing.Point(186, 19);
			this.radioButtonTextLine4.Name = "radioButtonTextLine4";
			this.helpProvider1.SetShowHelp(this.radioButtonTextLine4, true);
			this.radioButtonTextLine4.Size = new System.Drawing.Size(54, 17);
			this.radioButtonTextLine4.TabIndex = 3;
			this.radioButtonTextLine4.Text = "Line 4";
			this.radioButtonTextLine4.UseVisualStyleBackColor = true;
			this.radioButtonTextLine4.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonLDateLine4
			// 
			this.radioButtonLDateLine4.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonLDateLine4, "Place the recipe name on line 3 of the label.");
			this.radioButtonLDateLine4.Location = new System.Drawing.Point(186, 19);
			this.radioButtonLDateLine4.Name = "radioButtonLDateLine4";
			this.helpProvider1.SetShowHelp(this.radioButtonLDateLine4, true);
			this.radioButtonLDateLine4.Size = new System.Drawing.Size(54, 17);
			this.radioButtonLDateLine4.TabIndex = 3;
			this.radioButtonLDateLine4.Text = "Line 4";
			this.radioButtonLDateLine4.UseVisualStyleBackColor = true;
			this.radioButtonLDateLine4.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// checkBoxLDateCenterText
			// 
			this.checkBoxLDateCenterText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxLDateCenterText.AutoSize = true;
			this.helpProvider1.SetHelpString(this.checkBoxLDateCenterText, "Center the value horizontally in the line");
			this.checkBoxLDateCenterText.Location = new System.Drawing.Point(619, 19);
			this.checkBoxLDateCenterText.Name = "checkBoxLDateCenterText";
			this.helpProvider1.SetShowHelp(this.checkBoxLDateCenterText, true);
			this.checkBoxLDateCenterText.Size = new System.Drawing.Size(113, 17);
			this.checkBoxLDateCenterText.TabIndex = 7;
			this.checkBoxLDateCenterText.Text = "Center text in label";
			this.checkBoxLDateCenterText.UseVisualStyleBackColor = true;
			this.checkBoxLDateCenterText.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// buttonLDateFont
			// 
			this.buttonLDateFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.helpProvider1.SetHelpString(this.buttonLDateFont, "Click to select a font and font color to use");
			this.buttonLDateFont.Location = new System.Drawing.Point(362, 16);
			this.buttonLDateFont.Name = "buttonLDateFont";
			this.helpProvider1.SetShowHelp(this.buttonLDateFont, true);
			this.buttonLDateFont.Size = new System.Drawing.Size(251, 23);
			this.buttonLDateFont.TabIndex = 6;
			this.buttonLDateFont.Text = "DateFont";
			this.buttonLDateFont.UseVisualStyleBackColor = true;
			this.buttonLDateFont.Click += new System.EventHandler(this.buttonLDateFont_Click);
			// 
			// radioButtonLDateNone
			// 
			this.radioButtonLDateNone.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonLDateNone, "Don't display the date on the label.");
			this.radioButtonLDateNone.Location = new System.Drawing.Point(305, 19);
			this.radioButtonLDateNone.Name = "radioButtonLDateNone";
			this.helpProvider1.SetShowHelp(this.radioButtonLDateNone, true);
			this.radioButtonLDateNone.Size = new System.Drawing.Size(51, 17);
			this.radioButtonLDateNone.TabIndex = 5;
			this.radioButtonLDateNone.Text = "None";
			this.radioButtonLDateNone.UseVisualStyleBackColor = true;
			this.radioButtonLDateNone.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonLDateLine3
			// 
			this.radioButtonLDateLine3.AutoSize = true;
			this.radioButtonLDateLine3.Checked = true;
			this.helpProvider1.SetHelpString(this.radioButtonLDateLine3, "Place the current date on line 3 of the label.");
			this.radioButtonLDateLine3.Location = new System.Drawing.Point(126, 19);
			this.radioButtonLDateLine3.Name = "radioButtonLDateLine3";
			this.helpProvider1.SetShowHelp(this.radioButtonLDateLine3, true);
			this.radioButtonLDateLine3.Size = new System.Drawing.Size(54, 17);
			this.radioButtonLDateLine3.TabIndex = 2;
			this.radioButtonLDateLine3.TabStop = true;
			this.radioButtonLDateLine3.Text = "Line 3";
			this.radioButtonLDateLine3.UseVisualStyleBackColor = true;
			this.radioButtonLDateLine3.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonLDateLine2
			// 
			this.radioButtonLDateLine2.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonLDateLine2, "Place the current date on line 2 of the label.");
			this.radioButtonLDateLine2.Location = new System.Drawing.Point(66, 19);
			this.radioButtonLDateLine2.Name = "radioButtonLDateLine2";
			this.helpProvider1.SetShowHelp(this.radioButtonLDateLine2, true);
			this.radioButtonLDateLine2.Size = new System.Drawing.Size(54, 17);
			this.radioButtonLDateLine2.TabIndex = 1;
			this.radioButtonLDateLine2.Text = "Line 2";
			this.radioButtonLDateLine2.UseVisualStyleBackColor = true;
			this.radioButtonLDateLine2.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonLDateLine1
			// 
			this.radioButtonLDateLine1.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonLDateLine1, "Place the current date on line 1 of the label.");
			this.radioButtonLDateLine1.Location = new System.Drawing.Point(6, 19);
			this.radioButtonLDateLine1.Name = "radioButtonLDateLine1";
			this.helpProvider1.SetShowHelp(this.radioButtonLDateLine1, true);
			this.radioButtonLDateLine1.Size = new System.Drawing.Size(54, 17);
			this.radioButtonLDateLine1.TabIndex = 0;
			this.radioButtonLDateLine1.Text = "Line 1";
			this.radioButtonLDateLine1.UseVisualStyleBackColor = true;
			this.radioButtonLDateLine1.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonTextLine5
			// 
			this.radioButtonTextLine5.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonTextLine5, "Place the recipe name on line 3 of the label.");
			this.radioButtonTextLine5.Location = new System.Drawing.Point(246, 19);
			this.radioButtonTextLine5.Name = "radioButtonTextLine5";
			this.helpProvider1.SetShowHelp(this.radioButtonTextLine5, true);
			this.radioButtonTextLine5.Size = new System.Drawing.Size(54, 17);
			this.radioButtonTextLine5.TabIndex = 4;
			this.radioButtonTextLine5.Text = "Line 5";
			this.radioButtonTextLine5.UseVisualStyleBackColor = true;
			this.radioButtonTextLine5.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonLDateLine5
			// 
			this.radioButtonLDateLine5.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonLDateLine5, "Place the recipe name on line 3 of the label.");
			this.radioButtonLDateLine5.Location = new System.Drawing.Point(246, 19);
			this.radioButtonLDateLine5.Name = "radioButtonLDateLine5";
			this.helpProvider1.SetShowHelp(this.radioButtonLDateLine5, true);
			this.radioButtonLDateLine5.Size = new System.Drawing.Size(54, 17);
			this.radioButtonLDateLine5.TabIndex = 4;
			this.radioButtonLDateLine5.Text = "Line 5";
			this.radioButtonLDateLine5.UseVisualStyleBackColor = true;
			this.radioButtonLDateLine5.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonAmountLine5
			// 
			this.radioButtonAmountLine5.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonAmountLine5, "Place the recipe name on line 3 of the label.");
			this.radioButtonAmountLine5.Location = new System.Drawing.Point(246, 19);
			this.radioButtonAmountLine5.Name = "radioButtonAmountLine5";
			this.helpProvider1.SetShowHelp(this.radioButtonAmountLine5, true);
			this.radioButtonAmountLine5.Size = new System.Drawing.Size(54, 17);
			this.radioButtonAmountLine5.TabIndex = 4;
			this.radioButtonAmountLine5.Text = "Line 5";
			this.radioButtonAmountLine5.UseVisualStyleBackColor = true;
			this.radioButtonAmountLine5.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonAmountLine4
			// 
			this.radioButtonAmountLine4.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonAmountLine4, "Place the recipe name on line 3 of the label.");
			this.radioButtonAmountLine4.Location = new System.Drawing.Point(186, 19);
			this.radioButtonAmountLine4.Name = "radioButtonAmountLine4";
			this.helpProvider1.SetShowHelp(this.radioButtonAmountLine4, true);
			this.radioButtonAmountLine4.Size = new System.Drawing.Size(54, 17);
			this.radioButtonAmountLine4.TabIndex = 3;
			this.radioButtonAmountLine4.Text = "Line 4";
			this.radioButtonAmountLine4.UseVisualStyleBackColor = true;
			this.radioButtonAmountLine4.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// checkBoxAmountCenterText
			// 
			this.checkBoxAmountCenterText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxAmountCenterText.AutoSize = true;
			this.helpProvider1.SetHelpString(this.checkBoxAmountCenterText, "Center the value horizontally in the line");
			this.checkBoxAmountCenterText.Location = new System.Drawing.Point(619, 19);
			this.checkBoxAmountCenterText.Name = "checkBoxAmountCenterText";
			this.helpProvider1.SetShowHelp(this.checkBoxAmountCenterText, true);
			this.checkBoxAmountCenterText.Size = new System.Drawing.Size(113, 17);
			this.checkBoxAmountCenterText.TabIndex = 7;
			this.checkBoxAmountCenterText.Text = "Center text in label";
			this.checkBoxAmountCenterText.UseVisualStyleBackColor = true;
			this.checkBoxAmountCenterText.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// buttonAmountFont
			// 
			this.buttonAmountFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.helpProvider1.SetHelpString(this.buttonAmountFont, "Click to select a font and font color to use");
			this.buttonAmountFont.Location = new System.Drawing.Point(362, 16);
			this.buttonAmountFont.Name = "buttonAmountFont";
			this.helpProvider1.SetShowHelp(this.buttonAmountFont, true);
			this.buttonAmountFont.Size = new System.Drawing.Size(251, 23);
			this.buttonAmountFont.TabIndex = 6;
			this.buttonAmountFont.Text = "DateFont";
			this.buttonAmountFont.UseVisualStyleBackColor = true;
			this.buttonAmountFont.Click += new System.EventHandler(this.buttonAmountFont_Click);
			// 
			// radioButtonAmountNone
			// 
			this.radioButtonAmountNone.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonAmountNone, "Don't display the date on the label.");
			this.radioButtonAmountNone.Location = new System.Drawing.Point(305, 19);
			this.radioButtonAmountNone.Name = "radioButtonAmountNone";
			this.helpProvider1.SetShowHelp(this.radioButtonAmountNone, true);
			this.radioButtonAmountNone.Size = new System.Drawing.Size(51, 17);
			this.radioButtonAmountNone.TabIndex = 5;
			this.radioButtonAmountNone.Text = "None";
			this.radioButtonAmountNone.UseVisualStyleBackColor = true;
			this.radioButtonAmountNone.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonAmountLine3
			// 
			this.radioButtonAmountLine3.AutoSize = true;
			this.radioButtonAmountLine3.Checked = true;
			this.helpProvider1.SetHelpString(this.radioButtonAmountLine3, "Place the current date on line 3 of the label.");
			this.radioButtonAmountLine3.Location = new System.Drawing.Point(126, 19);
			this.radioButtonAmountLine3.Name = "radioButtonAmountLine3";
			this.helpProvider1.SetShowHelp(this.radioButtonAmountLine3, true);
			this.radioButtonAmountLine3.Size = new System.Drawing.Size(54, 17);
			this.radioButtonAmountLine3.TabIndex = 2;
			this.radioButtonAmountLine3.TabStop = true;
			this.radioButtonAmountLine3.Text = "Line 3";
			this.radioButtonAmountLine3.UseVisualStyleBackColor = true;
			this.radioButtonAmountLine3.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonAmountLine2
			// 
			this.radioButtonAmountLine2.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonAmountLine2, "Place the current date on line 2 of the label.");
			this.radioButtonAmountLine2.Location = new System.Drawing.Point(66, 19);
			this.radioButtonAmountLine2.Name = "radioButtonAmountLine2";
			this.helpProvider1.SetShowHelp(this.radioButtonAmountLine2, true);
			this.radioButtonAmountLine2.Size = new System.Drawing.Size(54, 17);
			this.radioButtonAmountLine2.TabIndex = 1;
			this.radioButtonAmountLine2.Text = "Line 2";
			this.radioButtonAmountLine2.UseVisualStyleBackColor = true;
			this.radioButtonAmountLine2.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonAmountLine1
			// 
			this.radioButtonAmountLine1.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonAmountLine1, "Place the current date on line 1 of the label.");
			this.radioButtonAmountLine1.Location = new System.Drawing.Point(6, 19);
			this.radioButtonAmountLine1.Name = "radioButtonAmountLine1";
			this.helpProvider1.SetShowHelp(this.radioButtonAmountLine1, true);
			this.radioButtonAmountLine1.Size = new System.Drawing.Size(54, 17);
			this.radioButtonAmountLine1.TabIndex = 0;
			this.radioButtonAmountLine1.Text = "Line 1";
			this.radioButtonAmountLine1.UseVisualStyleBackColor = true;
			this.radioButtonAmountLine1.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonNicLine5
			// 
			this.radioButtonNicLine5.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonNicLine5, "Place the recipe name on line 3 of the label.");
			this.radioButtonNicLine5.Location = new System.Drawing.Point(246, 19);
			this.radioButtonNicLine5.Name = "radioButtonNicLine5";
			this.helpProvider1.SetShowHelp(this.radioButtonNicLine5, true);
			this.radioButtonNicLine5.Size = new System.Drawing.Size(54, 17);
			this.radioButtonNicLine5.TabIndex = 4;
			this.radioButtonNicLine5.Text = "Line 5";
			this.radioButtonNicLine5.UseVisualStyleBackColor = true;
			this.radioButtonNicLine5.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonNicLine4
			// 
			this.radioButtonNicLine4.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonNicLine4, "Place the recipe name on line 3 of the label.");
			this.radioButtonNicLine4.Location = new System.Drawing.Point(186, 19);
			this.radioButtonNicLine4.Name = "radioButtonNicLine4";
			this.helpProvider1.SetShowHelp(this.radioButtonNicLine4, true);
			this.radioButtonNicLine4.Size = new System.Drawing.Size(54, 17);
			this.radioButtonNicLine4.TabIndex = 3;
			this.radioButtonNicLine4.Text = "Line 4";
			this.radioButtonNicLine4.UseVisualStyleBackColor = true;
			this.radioButtonNicLine4.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// checkBoxNicCenterText
			// 
			this.checkBoxNicCenterText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxNicCenterText.AutoSize = true;
			this.helpProvider1.SetHelpString(this.checkBoxNicCenterText, "Center the value horizontally in the line");
			this.checkBoxNicCenterText.Location = new System.Drawing.Point(619, 19);
			this.checkBoxNicCenterText.Name = "checkBoxNicCenterText";
			this.helpProvider1.SetShowHelp(this.checkBoxNicCenterText, true);
			this.checkBoxNicCenterText.Size = new System.Drawing.Size(113, 17);
			this.checkBoxNicCenterText.TabIndex = 7;
			this.checkBoxNicCenterText.Text = "Center text in label";
			this.checkBoxNicCenterText.UseVisualStyleBackColor = true;
			this.checkBoxNicCenterText.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// buttonNicFont
			// 
			this.buttonNicFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.helpProvider1.SetHelpString(this.buttonNicFont, "Click to select a font and font color to use");
			this.buttonNicFont.Location = new System.Drawing.Point(362, 16);
			this.buttonNicFont.Name = "buttonNicFont";
			this.helpProvider1.SetShowHelp(this.buttonNicFont, true);
			this.buttonNicFont.Size = new System.Drawing.Size(251, 23);
			this.buttonNicFont.TabIndex = 6;
			this.buttonNicFont.Text = "PGVG Font";
			this.buttonNicFont.UseVisualStyleBackColor = true;
			this.buttonNicFont.Click += new System.EventHandler(this.buttonNicFont_Click);
			// 
			// radioButtonNicNone
			// 
			this.radioButtonNicNone.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonNicNone, "Don't place PG/VG and nic levels on the label.");
			this.radioButtonNicNone.Location = new System.Drawing.Point(305, 19);
			this.radioButtonNicNone.Name = "radioButtonNicNone";
			this.helpProvider1.SetShowHelp(this.radioButtonNicNone, true);
			this.radioButtonNicNone.Size = new System.Drawing.Size(51, 17);
			this.radioButtonNicNone.TabIndex = 5;
			this.radioButtonNicNone.Text = "None";
			this.radioButtonNicNone.UseVisualStyleBackColor = true;
			this.radioButtonNicNone.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonNicLine3
			// 
			this.radioButtonNicLine3.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonNicLine3, "Place the PG/VG and nic values on line 1 of the label");
			this.radioButtonNicLine3.Location = new System.Drawing.Point(126, 19);
			this.radioButtonNicLine3.Name = "radioButtonNicLine3";
			this.helpProvider1.SetShowHelp(this.radioButtonNicLine3, true);
			this.radioButtonNicLine3.Size = new System.Drawing.Size(54, 17);
			this.radioButtonNicLine3.TabIndex = 2;
			this.radioButtonNicLine3.Text = "Line 3";
			this.radioButtonNicLine3.UseVisualStyleBackColor = true;
			this.radioButtonNicLine3.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonNicLine2
			// 
			this.radioButtonNicLine2.AutoSize = true;
			this.radioButtonNicLine2.Checked = true;
			this.helpProvider1.SetHelpString(this.radioButtonNicLine2, "Place the PG/VG and nic values on line 2 of the label");
			this.radioButtonNicLine2.Location = new System.Drawing.Point(66, 19);
			this.radioButtonNicLine2.Name = "radioButtonNicLine2";
			this.helpProvider1.SetShowHelp(this.radioButtonNicLine2, true);
			this.radioButtonNicLine2.Size = new System.Drawing.Size(54, 17);
			this.radioButtonNicLine2.TabIndex = 1;
			this.radioButtonNicLine2.TabStop = true;
			this.radioButtonNicLine2.Text = "Line 2";
			this.radioButtonNicLine2.UseVisualStyleBackColor = true;
			this.radioButtonNicLine2.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// radioButtonNicLine1
			// 
			this.radioButtonNicLine1.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonNicLine1, "Place the PG/VG and nic values on line 1 of the label.");
			this.radioButtonNicLine1.Location = new System.Drawing.Point(6, 19);
			this.radioButtonNicLine1.Name = "radioButtonNicLine1";
			this.helpProvider1.SetShowHelp(this.radioButtonNicLine1, true);
			this.radioButtonNicLine1.Size = new System.Drawing.Size(54, 17);
			this.radioButtonNicLine1.TabIndex = 0;
			this.radioButtonNicLine1.Text = "Line 1";
			this.radioButtonNicLine1.UseVisualStyleBackColor = true;
			this.radioButtonNicLine1.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// groupBoxText
			// 
			this.groupBoxText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxText.Controls.Add(this.radioButtonTextLine5);
			this.groupBoxText.Controls.Add(this.radioButtonTextLine4);
			this.groupBoxText.Controls.Add(this.textBoxTextValue);
			this.groupBoxText.Controls.Add(this.label6);
			this.groupBoxText.Controls.Add(this.checkBoxTextCenterText);
			this.groupBoxText.Controls.Add(this.buttonTextFont);
			this.groupBoxText.Controls.Add(this.radioButtonTextNone);
			this.groupBoxText.Controls.Add(this.radioButtonTextLine3);
			this.groupBoxText.Controls.Add(this.radioButtonTextLine2);
			this.groupBoxText.Controls.Add(this.radioButtonTextLine1);
			this.groupBoxText.Enabled = false;
			this.groupBoxText.Location = new System.Drawing.Point(7, 159);
			this.groupBoxText.Name = "groupBoxText";
			this.groupBoxText.Size = new System.Drawing.Size(737, 78);
			this.groupBoxText.TabIndex = 13;
			this.groupBoxText.TabStop = false;
			this.groupBoxText.Text = "Literal";
			// 
			// textBoxTextValue
			// 
			this.textBoxTextValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTextValue.Location = new System.Drawing.Point(362, 45);
			this.textBoxTextValue.Name = "textBoxTextValue";
			this.textBoxTextValue.Size = new System.Drawing.Size(197, 20);
			this.textBoxTextValue.TabIndex = 9;
			this.textBoxTextValue.TextChanged += new System.EventHandler(this.textBoxTextValue_TextChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(292, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "Literal value";
			// 
			// groupBoxLDate
			// 
			this.groupBoxLDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxLDate.Controls.Add(this.radioButtonLDateLine5);
			this.groupBoxLDate.Controls.Add(this.radioButtonLDateLine4);
			this.groupBoxLDate.Controls.Add(this.checkBoxLDateCenterText);
			this.groupBoxLDate.Controls.Add(this.buttonLDateFont);
			this.groupBoxLDate.Controls.Add(this.radioButtonLDateNone);
			this.groupBoxLDate.Controls.Add(this.radioButtonLDateLine3);
			this.groupBoxLDate.Controls.Add(this.radioButtonLDateLine2);
			this.groupBoxLDate.Controls.Add(this.radioButtonLDateLine1);
			this.groupBoxLDate.Enabled = false;
			this.groupBoxLDate.Location = new System.Drawing.Point(9, 293);
			this.groupBoxLDate.Name = "groupBoxLDate";
			this.groupBoxLDate.Size = new System.Drawing.Size(737, 44);
			this.groupBoxLDate.TabIndex = 15;
			this.groupBoxLDate.TabStop = false;
			this.groupBoxLDate.Text = "Last made date";
			// 
			// groupBoxAmount
			// 
			this.groupBoxAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxAmount.Controls.Add(this.radioButtonAmountLine5);
			this.groupBoxAmount.Controls.Add(this.radioButtonAmountLine4);
			this.groupBoxAmount.Controls.Add(this.checkBoxAmountCenterText);
			this.groupBoxAmount.Controls.Add(this.buttonAmountFont);
			this.groupBoxAmount.Controls.Add(this.radioButtonAmountNone);
			this.groupBoxAmount.Controls.Add(this.radioButtonAmountLine3);
			this.groupBoxAmount.Controls.Add(this.radioButtonAmountLine2);
			this.groupBoxAmount.Controls.Add(this.radioButtonAmountLine1);
			this.groupBoxAmount.Enabled = false;
			this.groupBoxAmount.Location = new System.Drawing.Point(7, 343);
			this.groupBoxAmount.Name = "groupBoxAmount";
			this.groupBoxAmount.Size = new System.Drawing.Size(737, 44);
			this.groupBoxAmount.TabIndex = 16;
			this.groupBoxAmount.TabStop = false;
			this.groupBoxAmount.Text = "Amount to make";
			// 
			// groupBoxNic
			// 
			this.groupBoxNic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxNic.Controls.Add(this.radioButtonNicLine5);
			this.groupBoxNic.Controls.Add(this.radioButtonNicLine4);
			this.groupBoxNic.Controls.Add(this.checkBoxNicCenterText);
			this.groupBoxNic.Controls.Add(this.buttonNicFont);
			this.groupBoxNic.Controls.Add(this.radioButtonNicNone);
			this.groupBoxNic.Controls.Add(this.radioButtonNicLine3);
			this.groupBoxNic.Controls.Add(this.radioButtonNicLine2);
			this.groupBoxNic.Controls.Add(this.radioButtonNicLine1);
			this.groupBoxNic.Enabled = false;
			this.groupBoxNic.Location = new System.Drawing.Point(7, 109);
			this.groupBoxNic.Name = "groupBoxNic";
			this.groupBoxNic.Size = new System.Drawing.Size(737, 44);
			this.groupBoxNic.TabIndex = 12;
			this.groupBoxNic.TabStop = false;
			this.groupBoxNic.Text = "Nicotine Lvl";
			// 
			// checkBoxAutoFit
			// 
			this.checkBoxAutoFit.AutoSize = true;
			this.checkBoxAutoFit.Checked = true;
			this.checkBoxAutoFit.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAutoFit.Location = new System.Drawing.Point(415, 87);
			this.checkBoxAutoFit.Name = "checkBoxAutoFit";
			this.checkBoxAutoFit.Size = new System.Drawing.Size(171, 17);
			this.checkBoxAutoFit.TabIndex = 9;
			this.checkBoxAutoFit.Text = "Adjust font to auto-fit text width";
			this.checkBoxAutoFit.UseVisualStyleBackColor = true;
			this.checkBoxAutoFit.CheckedChanged += new System.EventHandler(this.ValueUpdated);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitContainer1.Location = new System.Drawing.Point(6, 110);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.AutoScroll = true;
			this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel1.Controls.Add(this.groupBoxRecipe);
			this.splitContainer1.Panel1.Controls.Add(this.groupBoxPGVG);
			this.splitContainer1.Panel1.Controls.Add(this.groupBoxAmount);
			this.splitContainer1.Panel1.Controls.Add(this.groupBoxNic);
			this.splitContainer1.Panel1.Controls.Add(this.groupBoxLDate);
			this.splitContainer1.Panel1.Controls.Add(this.groupBoxImage);
			this.splitContainer1.Panel1.Controls.Add(this.groupBoxText);
			this.splitContainer1.Panel1.Controls.Add(this.groupBoxDate);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AutoScroll = true;
			this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Panel2.Controls.Add(this.groupBoxPictureBox);
			this.splitContainer1.Size = new System.Drawing.Size(762, 607);
			this.splitContainer1.SplitterDistance = 476;
			this.splitContainer1.TabIndex = 20;
			// 
			// LabelDesignerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(769, 787);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.checkBoxAutoFit);
			this.Controls.Add(this.buttonExit);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.comboBoxRecipe);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.buttonManage);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBoxPaper);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.buttonCreateNew);
			this.Controls.Add(this.comboBoxLabelName);
			this.Controls.Add(this.label1);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(725, 562);
			this.Name = "LabelDesignerForm";
			this.SaveRestoreLocation = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Label Designer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LabelDesignerForm_FormClosing);
			this.Load += new System.EventHandler(this.LabelDesignerForm_Load);
			this.Shown += new System.EventHandler(this.LabelDesignerForm_Shown);
			this.SizeChanged += new System.EventHandler(this.LabelDesignerForm_SizeChanged);
			this.groupBoxDate.ResumeLayout(false);
			this.groupBoxDate.PerformLayout();
			this.groupBoxPGVG.ResumeLayout(false);
			this.groupBoxPGVG.PerformLayout();
			this.groupBoxRecipe.ResumeLayout(false);
			this.groupBoxRecipe.PerformLayout();
			this.groupBoxImage.ResumeLayout(false);
			this.groupBoxImage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageWidth)).EndInit();
			this.groupBoxPictureBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDemo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBoxText.ResumeLayout(false);
			this.groupBoxText.PerformLayout();
			this.groupBoxLDate.ResumeLayout(false);
			this.groupBoxLDate.PerformLayout();
			this.groupBoxAmount.ResumeLayout(false);
			this.groupBoxAmount.PerformLayout();
			this.groupBoxNic.ResumeLayout(false);
			this.groupBoxNic.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxLabelName;
		private System.Windows.Forms.Button buttonCreateNew;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonManage;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBoxPaper;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBoxRecipe;
		private System.Windows.Forms.GroupBox groupBoxDate;
		private System.Windows.Forms.RadioButton radioButtonDateNone;
		private System.Windows.Forms.RadioButton radioButtonDateLine3;
		private System.Windows.Forms.RadioButton radioButtonDateLine2;
		private System.Windows.Forms.RadioButton radioButtonDateLine1;
		private System.Windows.Forms.GroupBox groupBoxPGVG;
		private System.Windows.Forms.RadioButton radioButtonPGVGNone;
		private System.Windows.Forms.RadioButton radioButtonPGVGLine3;
		private System.Windows.Forms.RadioButton radioButtonPGVGLine2;
		private System.Windows.Forms.RadioButton radioButtonPGVGLine1;
		private System.Windows.Forms.GroupBox groupBoxRecipe;
		private System.Windows.Forms.Button buttonRecipeFont;
		private System.Windows.Forms.RadioButton radioButtonNameNone;
		private System.Windows.Forms.RadioButton radioButtonNameLine3;
		private System.Windows.Forms.RadioButton radioButtonNameLine2;
		private System.Windows.Forms.RadioButton radioButtonNameLine1;
		private System.Windows.Forms.CheckBox checkBoxDateCenterText;
		private System.Windows.Forms.Button buttonDateFont;
		private System.Windows.Forms.CheckBox checkBoxPGVGCenterText;
		private System.Windows.Forms.Button buttonPGVGFont;
		private System.Windows.Forms.CheckBox checkBoxRecipeCenterText;
		private System.Windows.Forms.GroupBox groupBoxImage;
		private System.Windows.Forms.CheckBox checkBoxNoImage;
		private System.Windows.Forms.Button buttonImagePath;
		private System.Windows.Forms.RadioButton radioButtonImageRight;
		private System.Windows.Forms.RadioButton radioButtonImageLeft;
		private System.Windows.Forms.RadioButton radioButtonImageBottom;
		private System.Windows.Forms.RadioButton radioButtonImageTop;
		private System.Windows.Forms.GroupBox groupBoxPictureBox;
		private System.Windows.Forms.PictureBox pictureBoxDemo;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.NumericUpDown numericUpDownImageHeight;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDownImageWidth;
		private System.Windows.Forms.Button buttonExit;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.GroupBox groupBoxText;
		private System.Windows.Forms.TextBox textBoxTextValue;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox checkBoxTextCenterText;
		private System.Windows.Forms.Button buttonTextFont;
		private System.Windows.Forms.RadioButton radioButtonTextNone;
		private System.Windows.Forms.RadioButton radioButtonTextLine3;
		private System.Windows.Forms.RadioButton radioButtonTextLine2;
		private System.Windows.Forms.RadioButton radioButtonTextLine1;
		private System.Windows.Forms.RadioButton radioButtonDateLine4;
		private System.Windows.Forms.RadioButton radioButtonPGVGLine4;
		private System.Windows.Forms.RadioButton radioButtonNameLine4;
		private System.Windows.Forms.RadioButton radioButtonTextLine4;
		private System.Windows.Forms.GroupBox groupBoxLDate;
		private System.Windows.Forms.RadioButton radioButtonLDateLine4;
		private System.Windows.Forms.CheckBox checkBoxLDateCenterText;
		private System.Windows.Forms.Button buttonLDateFont;
		private System.Windows.Forms.RadioButton radioButtonLDateNone;
		private System.Windows.Forms.RadioButton radioButtonLDateLine3;
		private System.Windows.Forms.RadioButton radioButtonLDateLine2;
		private System.Windows.Forms.RadioButton radioButtonLDateLine1;
		private System.Windows.Forms.RadioButton radioButtonDateLine5;
		private System.Windows.Forms.RadioButton radioButtonPGVGLine5;
		private System.Windows.Forms.RadioButton radioButtonNameLine5;
		private System.Windows.Forms.RadioButton radioButtonTextLine5;
		private System.Windows.Forms.RadioButton radioButtonLDateLine5;
		private System.Windows.Forms.GroupBox groupBoxAmount;
		private System.Windows.Forms.RadioButton radioButtonAmountLine5;
		private System.Windows.Forms.RadioButton radioButtonAmountLine4;
		private System.Windows.Forms.CheckBox checkBoxAmountCenterText;
		private System.Windows.Forms.Button buttonAmountFont;
		private System.Windows.Forms.RadioButton radioButtonAmountNone;
		private System.Windows.Forms.RadioButton radioButtonAmountLine3;
		private System.Windows.Forms.RadioButton radioButtonAmountLine2;
		private System.Windows.Forms.RadioButton radioButtonAmountLine1;
		private System.Windows.Forms.GroupBox groupBoxNic;
		private System.Windows.Forms.RadioButton radioButtonNicLine5;
		private System.Windows.Forms.RadioButton radioButtonNicLine4;
		private System.Windows.Forms.CheckBox checkBoxNicCenterText;
		private System.Windows.Forms.Button buttonNicFont;
		private System.Windows.Forms.RadioButton radioButtonNicNone;
		private System.Windows.Forms.RadioButton radioButtonNicLine3;
		private System.Windows.Forms.RadioButton radioButtonNicLine2;
		private System.Windows.Forms.RadioButton radioButtonNicLine1;
		private System.Windows.Forms.CheckBox checkBoxAutoFit;
		private System.Windows.Forms.SplitContainer splitContainer1;
	}
}
