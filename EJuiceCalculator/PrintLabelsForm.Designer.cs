namespace EJuiceCalculator
{
    partial class PrintLabelsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintLabelsForm));
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxPaperType = new System.Windows.Forms.ComboBox();
            this.buttonManageTypes = new System.Windows.Forms.Button();
            this.groupBoxLabelDefinition = new System.Windows.Forms.GroupBox();
            this.comboBoxRecipe = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonAddToList = new System.Windows.Forms.Button();
            this.buttonManageLabels = new System.Windows.Forms.Button();
            this.comboBoxLabelName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxRowColumn = new System.Windows.Forms.GroupBox();
            this.numericUpDownColumn = new EJuiceCalculator.CustomNumericUpDown();
            this.numericUpDownRow = new EJuiceCalculator.CustomNumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.listBoxPrintLabels = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.checkBoxUseDefaults = new System.Windows.Forms.CheckBox();
            this.checkBoxAddRecipesToSteep = new System.Windows.Forms.CheckBox();
            this.checkBoxReduceInventory = new System.Windows.Forms.CheckBox();
            this.checkBoxUpdateLastMade = new System.Windows.Forms.CheckBox();
            this.groupBoxLabelDefinition.SuspendLayout();
            this.groupBoxRowColumn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Paper type";
            // 
            // comboBoxPaperType
            // 
            this.comboBoxPaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaperType.FormattingEnabled = true;
            this.helpProvider1.SetHelpString(this.comboBoxPaperType, "Select the type of paper you will be printing your labels to.");
            this.comboBoxPaperType.Location = new System.Drawing.Point(86, 17);
            this.comboBoxPaperType.Name = "comboBoxPaperType";
            this.helpProvider1.SetShowHelp(this.comboBoxPaperType, true);
            this.comboBoxPaperType.Size = new System.Drawing.Size(240, 21);
            this.comboBoxPaperType.TabIndex = 1;
            this.comboBoxPaperType.SelectedIndexChanged += new System.EventHandler(this.comboBoxPaperType_SelectedIndexChanged);
            // 
            // buttonManageTypes
            // 
            this.helpProvider1.SetHelpString(this.buttonManageTypes, "Click to view, create or modify the layout of the paper that you will be using to print to.");
            this.buttonManageTypes.Location = new System.Drawing.Point(342, 15);
            this.buttonManageTypes.Name = "buttonManageTypes";
            this.helpProvider1.SetShowHelp(this.buttonManageTypes, true);
            this.buttonManageTypes.Size = new System.Drawing.Size(89, 23);
            this.buttonManageTypes.TabIndex = 2;
            this.buttonManageTypes.Text = "Manage Types";
            this.buttonManageTypes.UseVisualStyleBackColor = true;
            this.buttonManageTypes.Click += new System.EventHandler(this.buttonManageTypes_Click);
            // 
            // groupBoxLabelDefinition
            // 
            this.groupBoxLabelDefinition.Controls.Add(this.comboBoxRecipe);
            this.groupBoxLabelDefinition.Controls.Add(this.label5);
            this.groupBoxLabelDefinition.Controls.Add(this.buttonAddToList);
            this.groupBoxLabelDefinition.Controls.Add(this.buttonManageLabels);
            this.groupBoxLabelDefinition.Controls.Add(this.comboBoxLabelName);
            this.groupBoxLabelDefinition.Controls.Add(this.label2);
            this.groupBoxLabelDefinition.Controls.Add(this.groupBoxRowColumn);
            this.groupBoxLabelDefinition.Enabled = false;
            this.groupBoxLabelDefinition.Location = new System.Drawing.Point(15, 80);
            this.groupBoxLabelDefinition.Name = "groupBoxLabelDefinition";
            this.groupBoxLabelDefinition.Size = new System.Drawing.Size(594, 171);
            this.groupBoxLabelDefinition.TabIndex = 3;
            this.groupBoxLabelDefinition.TabStop = false;
            this.groupBoxLabelDefinition.Text = "Label to print";
            // 
            // comboBoxRecipe
            // 
            this.comboBoxRecipe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecipe.FormattingEnabled = true;
            this.helpProvider1.SetHelpString(this.comboBoxRecipe, "Select the recipe to print.");
            this.comboBoxRecipe.Location = new System.Drawing.Point(280, 84);
            this.comboBoxRecipe.Name = "comboBoxRecipe";
            this.helpProvider1.SetShowHelp(this.comboBoxRecipe, true);
            this.comboBoxRecipe.Size = new System.Drawing.Size(174, 21);
            this.comboBoxRecipe.TabIndex = 13;
            this.comboBoxRecipe.SelectedIndexChanged += new System.EventHandler(this.comboBoxRecipe_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(186, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Recipe name";
            // 
            // buttonAddToList
            // 
            this.buttonAddToList.Enabled = false;
            this.helpProvider1.SetHelpString(this.buttonAddToList, "Add the label to the print queue.");
            this.buttonAddToList.Location = new System.Drawing.Point(232, 130);
            this.buttonAddToList.Name = "buttonAddToList";
            this.helpProvider1.SetShowHelp(this.buttonAddToList, true);
            this.buttonAddToList.Size = new System.Drawing.Size(131, 23);
            this.buttonAddToList.TabIndex = 11;
            this.buttonAddToList.Text = "Add to print list";
            this.buttonAddToList.UseVisualStyleBackColor = true;
            this.buttonAddToList.Click += new System.EventHandler(this.buttonAddToList_Click);
            // 
            // buttonManageLabels
            // 
            this.helpProvider1.SetHelpString(this.buttonManageLabels, "This will launch a window that will allow you to define different label formats to use.");
            this.buttonManageLabels.Location = new System.Drawing.Point(477, 56);
            this.buttonManageLabels.Name = "buttonManageLabels";
            this.helpProvider1.SetShowHelp(this.buttonManageLabels, true);
            this.buttonManageLabels.Size = new System.Drawing.Size(92, 23);
            this.buttonManageLabels.TabIndex = 10;
            this.buttonManageLabels.Text = "Manage Labels";
            this.buttonManageLabels.UseVisualStyleBackColor = true;
            this.buttonManageLabels.Click += new System.EventHandler(this.buttonManageLabels_Click);
            // 
            // comboBoxLabelName
            // 
            this.comboBoxLabelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLabelName.FormattingEnabled = true;
            this.helpProvider1.SetHelpString(this.comboBoxLabelName, "Select a pre-defined label format to use when printing your label.");
            this.comboBoxLabelName.Location = new System.Drawing.Point(280, 58);
            this.comboBoxLabelName.Name = "comboBoxLabelName";
            this.helpProvider1.SetShowHelp(this.comboBoxLabelName, true);
            this.comboBoxLabelName.Size = new System.Drawing.Size(174, 21);
            this.comboBoxLabelName.TabIndex = 9;
            this.comboBoxLabelName.SelectedIndexChanged += new System.EventHandler(this.comboBoxLabelName_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(186, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Label name";
            // 
            // groupBoxRowColumn
            // 
            this.groupBoxRowColumn.Controls.Add(this.numericUpDownColumn);
            this.groupBoxRowColumn.Controls.Add(this.numericUpDownRow);
            this.groupBoxRowColumn.Controls.Add(this.label4);
            this.groupBoxRowColumn.Controls.Add(this.label3);
            this.groupBoxRowColumn.Location = new System.Drawing.Point(22, 30);
            this.groupBoxRowColumn.Name = "groupBoxRowColumn";
            this.groupBoxRowColumn.Size = new System.Drawing.Size(145, 86);
            this.groupBoxRowColumn.TabIndex = 7;
            this.groupBoxRowColumn.TabStop = false;
            this.groupBoxRowColumn.Text = "Print to label row/column";
            // 
            // numericUpDownColumn
            // 
            this.numericUpDownColumn.Enabled = false;
            this.helpProvider1.SetHelpString(this.numericUpDownColumn, "Specify which column the label will be printed to on the paper.");
            this.numericUpDownColumn.Location = new System.Drawing.Point(54, 55);
            this.numericUpDownColumn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownColumn.Name = "numericUpDownColumn";
            this.helpProvider1.SetShowHelp(this.numericUpDownColumn, true);
            this.numericUpDownColumn.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownColumn.TabIndex = 3;
            this.numericUpDownColumn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownRow
            // 
            this.numericUpDownRow.Enabled = false;
            this.helpProvider1.SetHelpString(this.numericUpDownRow, "Specify which row the label should be printed to on the paper.");
            this.numericUpDownRow.Location = new System.Drawing.Point(54, 29);
            this.numericUpDownRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownRow.Name = "numericUpDownRow";
            this.helpProvider1.SetShowHelp(this.numericUpDownRow, true);
            this.numericUpDownRow.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownRow.TabIndex = 1;
            this.numericUpDownRow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Column";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Row";
            // 
            // listBoxPrintLabels
            // 
            this.listBoxPrintLabels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxPrintLabels.FormattingEnabled = true;
            this.listBoxPrintLabels.Location = new System.Drawing.Point(15, 284);
            this.listBoxPrintLabels.Name = "listBoxPrintLabels";
            this.listBoxPrintLabels.Size = new System.Drawing.Size(471, 134);
            this.listBoxPrintLabels.TabIndex = 4;
            this.listBoxPrintLabels.SelectedIndexChanged += new System.EventHandler(this.listBoxPrintLabels_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 263);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Labels to print";
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemove.Enabled = false;
            this.helpProvider1.SetHelpString(this.buttonRemove, "Remove the selected label from the print queue.");
            this.buttonRemove.Location = new System.Drawing.Point(494, 328);
            this.buttonRemove.Name = "buttonRemove";
            this.helpProvider1.SetShowHelp(this.buttonRemove, true);
            this.buttonRemove.Size = new System.Drawing.Size(90, 23);
            this.buttonRemove.TabIndex = 6;
            this.buttonRemove.Text = "Remove label";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveAll.Enabled = false;
            this.helpProvider1.SetHelpString(this.buttonRemoveAll, "Remove all labels from the print queue.");
            this.buttonRemoveAll.Location = new System.Drawing.Point(492, 357);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.helpProvider1.SetShowHelp(this.buttonRemoveAll, true);
            this.buttonRemoveAll.Size = new System.Drawing.Size(90, 23);
            this.buttonRemoveAll.TabIndex = 7;
            this.buttonRemoveAll.Text = "Remove All";
            this.buttonRemoveAll.UseVisualStyleBackColor = true;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrint.Enabled = false;
            this.helpProvider1.SetHelpString(this.buttonPrint, "Print all labels in the print queue.");
            this.buttonPrint.Location = new System.Drawing.Point(230, 493);
            this.buttonPrint.Name = "buttonPrint";
            this.helpProvider1.SetShowHelp(this.buttonPrint, true);
            this.buttonPrint.Size = new System.Drawing.Size(75, 23);
            this.buttonPrint.TabIndex = 8;
            this.buttonPrint.Text = "Print";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpProvider1.SetHelpString(this.buttonExit, "Close this window.");
            this.buttonExit.Location = new System.Drawing.Point(321, 493);
            this.buttonExit.Name = "buttonExit";
            this.helpProvider1.SetShowHelp(this.buttonExit, true);
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 9;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::EJuiceCalculator.Properties.Resources.JuiceJPG;
            this.pictureBox1.Location = new System.Drawing.Point(549, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(66, 60);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // checkBoxUseDefaults
            // 
            this.checkBoxUseDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxUseDefaults.AutoSize = true;
            this.checkBoxUseDefaults.Location = new System.Drawing.Point(123, 427);
            this.checkBoxUseDefaults.Name = "checkBoxUseDefaults";
            this.checkBoxUseDefaults.Size = new System.Drawing.Size(223, 17);
            this.checkBoxUseDefaults.TabIndex = 11;
            this.checkBoxUseDefaults.Text = "Use printer/landscape defined in 'Options'";
            this.checkBoxUseDefaults.UseVisualStyleBackColor = true;
            // 
            // checkBoxAddRecipesToSteep
            // 
            this.checkBoxAddRecipesToSteep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxAddRecipesToSteep.AutoSize = true;
            this.checkBoxAddRecipesToSteep.Checked = true;
            this.checkBoxAddRecipesToSteep.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddRecipesToSteep.Location = new System.Drawing.Point(352, 427);
            this.checkBoxAddRecipesToSteep.Name = "checkBoxAddRecipesToSteep";
            this.checkBoxAddRecipesToSteep.Size = new System.Drawing.Size(152, 17);
            this.checkBoxAddRecipesToSteep.TabIndex = 12;
            this.checkBoxAddRecipesToSteep.Text = "Add recipes to steeping list";
            this.checkBoxAddRecipesToSteep.UseVisualStyleBackColor = true;
            // 
            // checkBoxReduceInventory
            // 
            this.checkBoxReduceInventory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxReduceInventory.AutoSize = true;
            this.checkBoxReduceInventory.Checked = true;
            this.checkBoxReduceInventory.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxReduceInventory.Location = new System.Drawing.Point(123, 450);
            this.checkBoxReduceInventory.Name = "checkBoxReduceInventory";
            this.checkBoxReduceInventory.Size = new System.Drawing.Size(159, 17);
            this.checkBoxReduceInventory.TabIndex = 13;
            this.checkBoxReduceInventory.Text = "Reduce ingredient inventory";
            this.checkBoxReduceInventory.UseVisualStyleBackColor = true;
            // 
            // checkBoxUpdateLastMade
            // 
            this.checkBoxUpdateLastMade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxUpdateLastMade.AutoSize = true;
            this.checkBoxUpdateLastMade.Checked = true;
            this.checkBoxUpdateLastMade.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUpdateLastMade.Location = new System.Drawing.Point(352, 450);
            this.checkBoxUpdateLastMade.Name = "checkBoxUpdateLastMade";
            this.checkBoxUpdateLastMade.Size = new System.Drawing.Size(133, 17);
            this.checkBoxUpdateLastMade.TabIndex = 14;
            this.checkBoxUpdateLastMade.Text = "Update last made date";
            this.checkBoxUpdateLastMade.UseVisualStyleBackColor = true;
            // 
            // PrintLabelsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 537);
            this.Controls.Add(this.checkBoxUpdateLastMade);
            this.Controls.Add(this.checkBoxReduceInventory);
            this.Controls.Add(this.checkBoxAddRecipesToSteep);
            this.Controls.Add(this.checkBoxUseDefaults);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonRemoveAll);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.listBoxPrintLabels);
            this.Controls.Add(this.groupBoxLabelDefinition);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxPaperType);
            this.Controls.Add(this.buttonManageTypes);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(642, 509);
            this.Name = "PrintLabelsForm";
            this.SaveRestoreLocation = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select labels to print";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintLabelsForm_FormClosing);
            this.Load += new System.EventHandler(this.PrintLabelsForm_Load);
            this.SizeChanged += new System.EventHandler(this.PrintLabelsForm_SizeChanged);
            this.groupBoxLabelDefinition.ResumeLayout(false);
            this.groupBoxLabelDefinition.PerformLayout();
            this.groupBoxRowColumn.ResumeLayout(false);
            this.groupBoxRowColumn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxPaperType;
        private System.Windows.Forms.Button buttonManageTypes;
        private System.Windows.Forms.GroupBox groupBoxLabelDefinition;
        private System.Windows.Forms.ComboBox comboBoxRecipe;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonAddToList;
        private System.Windows.Forms.Button buttonManageLabels;
        private System.Windows.Forms.ComboBox comboBoxLabelName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBoxRowColumn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox listBoxPrintLabels;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonRemoveAll;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private CustomNumericUpDown numericUpDownColumn;
        private CustomNumericUpDown numericUpDownRow;
        private System.Windows.Forms.CheckBox checkBoxUseDefaults;
        private System.Windows.Forms.CheckBox checkBoxAddRecipesToSteep;
        private System.Windows.Forms.CheckBox checkBoxReduceInventory;
        private System.Windows.Forms.CheckBox checkBoxUpdateLastMade;
    }
}
