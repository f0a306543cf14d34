namespace PrintPageDesigner
{
    partial class PrintPageDesignerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPageDesignerForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxDesigner1 = new PrintPageDesigner.PictureBoxDesigner();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDownColumnSpacing = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRowSpacing = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxPageName = new System.Windows.Forms.ComboBox();
            this.buttonNewPage = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxRecipes = new System.Windows.Forms.GroupBox();
            this.panelRecipeItems = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panelIngredients = new System.Windows.Forms.Panel();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxRecipe = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelObjectCustomLabel = new PrintPageDesigner.LabelObject();
            this.buttonDefaultFont = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDesigner1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumnSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRowSpacing)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).BeginInit();
            this.groupBoxRecipes.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pictureBoxDesigner1);
            this.panel1.Location = new System.Drawing.Point(250, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(505, 582);
            this.panel1.TabIndex = 0;
            // 
            // pictureBoxDesigner1
            // 
            this.pictureBoxDesigner1.GridColumnSpacing = 0F;
            this.pictureBoxDesigner1.GridRowSpacing = 0F;
            this.helpProvider1.SetHelpString(this.pictureBoxDesigner1, "The page designer. Drag and drop recipes, ingredients and constants to the surface to create your printout.");
            this.pictureBoxDesigner1.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxDesigner1.Name = "pictureBoxDesigner1";
            this.pictureBoxDesigner1.PaperHeight = 0F;
            this.pictureBoxDesigner1.PaperWidth = 1F;
            this.pictureBoxDesigner1.SampleRecipe = null;
            this.helpProvider1.SetShowHelp(this.pictureBoxDesigner1, true);
            this.pictureBoxDesigner1.Size = new System.Drawing.Size(497, 574);
            this.pictureBoxDesigner1.TabIndex = 0;
            this.pictureBoxDesigner1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDownColumnSpacing);
            this.groupBox1.Controls.Add(this.numericUpDownRowSpacing);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(15, 99);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 77);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gridlines";
            // 
            // numericUpDownColumnSpacing
            // 
            this.numericUpDownColumnSpacing.DecimalPlaces = 2;
            this.helpProvider1.SetHelpString(this.numericUpDownColumnSpacing, "The amount of space between the gridlines in inches.");
            this.numericUpDownColumnSpacing.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownColumnSpacing.Location = new System.Drawing.Point(139, 45);
            this.numericUpDownColumnSpacing.Name = "numericUpDownColumnSpacing";
            this.helpProvider1.SetShowHelp(this.numericUpDownColumnSpacing, true);
            this.numericUpDownColumnSpacing.Size = new System.Drawing.Size(65, 20);
            this.numericUpDownColumnSpacing.TabIndex = 3;
            this.numericUpDownColumnSpacing.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numericUpDownColumnSpacing.ValueChanged += new System.EventHandler(this.numericUpDownColumnSpacing_ValueChanged);
            // 
            // numericUpDownRowSpacing
            // 
            this.numericUpDownRowSpacing.DecimalPlaces = 2;
            this.helpProvider1.SetHelpString(this.numericUpDownRowSpacing, "The amount of space between the gridlines in inches.");
            this.numericUpDownRowSpacing.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownRowSpacing.Location = new System.Drawing.Point(139, 19);
            this.numericUpDownRowSpacing.Name = "numericUpDownRowSpacing";
            this.helpProvider1.SetShowHelp(this.numericUpDownRowSpacing, true);
            this.numericUpDownRowSpacing.Size = new System.Drawing.Size(65, 20);
            this.numericUpDownRowSpacing.TabIndex = 2;
            this.numericUpDownRowSpacing.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numericUpDownRowSpacing.ValueChanged += new System.EventHandler(this.numericUpDownRowSpacing_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Column spacing in inches";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Row spacing in inches";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numericUpDownHeight);
            this.groupBox2.Controls.Add(this.numericUpDownWidth);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(15, 182);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(186, 77);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Paper size";
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.DecimalPlaces = 2;
            this.helpProvider1.SetHelpString(this.numericUpDownHeight, "The height of the page that will be printed in inches.");
            this.numericUpDownHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownHeight.Location = new System.Drawing.Point(95, 45);
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            this.helpProvider1.SetShowHelp(this.numericUpDownHeight, true);
            this.numericUpDownHeight.Size = new System.Drawing.Size(65, 20);
            this.numericUpDownHeight.TabIndex = 3;
            this.numericUpDownHeight.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.numericUpDownHeight.ValueChanged += new System.EventHandler(this.numericUpDownHeight_ValueChanged);
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.DecimalPlaces = 2;
            this.helpProvider1.SetHelpString(this.numericUpDownWidth, "The width of the page that will be printed in inches.");
            this.numericUpDownWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownWidth.Location = new System.Drawing.Point(95, 19);
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            this.helpProvider1.SetShowHelp(this.numericUpDownWidth, true);
            this.numericUpDownWidth.Size = new System.Drawing.Size(65, 20);
            this.numericUpDownWidth.TabIndex = 2;
            this.numericUpDownWidth.Value = new decimal(new int[] {
            85,
            0,
            0,
            65536});
            this.numericUpDownWidth.ValueChanged += new System.EventHandler(this.numericUpDownWidth_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Height in inches";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Width in inches";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Page name";
            // 
            // comboBoxPageName
            // 
            this.comboBoxPageName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPageName.FormattingEnabled = true;
            this.helpProvider1.SetHelpString(this.comboBoxPageName, "Select an existing design page.");
            this.comboBoxPageName.Location = new System.Drawing.Point(79, 12);
            this.comboBoxPageName.Name = "comboBoxPageName";
            this.helpProvider1.SetShowHelp(this.comboBoxPageName, true);
            this.comboBoxPageName.Size = new System.Drawing.Size(150, 21);
            this.comboBoxPageName.TabIndex = 7;
            this.comboBoxPageName.SelectedIndexChanged += new System.EventHandler(this.comboBoxPageName_SelectedIndexChanged);
            // 
            // buttonNewPage
            // 
            this.helpProvider1.SetHelpString(this.buttonNewPage, "Click to create a new page design.");
            this.buttonNewPage.Location = new System.Drawing.Point(250, 12);
            this.buttonNewPage.Name = "buttonNewPage";
            this.helpProvider1.SetShowHelp(this.buttonNewPage, true);
            this.buttonNewPage.Size = new System.Drawing.Size(100, 23);
            this.buttonNewPage.TabIndex = 8;
            this.buttonNewPage.Text = "Create new page";
            this.buttonNewPage.UseVisualStyleBackColor = true;
            this.buttonNewPage.Click += new System.EventHandler(this.buttonNewPage_Click);
            // 
            // buttonSave
            // 
            this.helpProvider1.SetHelpString(this.buttonSave, "Save all changes.");
            this.buttonSave.Location = new System.Drawing.Point(456, 12);
            this.buttonSave.Name = "buttonSave";
            this.helpProvider1.SetShowHelp(this.buttonSave, true);
            this.buttonSave.Size = new System.Drawing.Size(88, 23);
            this.buttonSave.TabIndex = 9;
            this.buttonSave.Text = "Save Changes";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupBoxRecipes
            // 
            this.groupBoxRecipes.Controls.Add(this.panelRecipeItems);
            this.groupBoxRecipes.Location = new System.Drawing.Point(15, 276);
            this.groupBoxRecipes.Name = "groupBoxRecipes";
            this.groupBoxRecipes.Size = new System.Drawing.Size(96, 302);
            this.groupBoxRecipes.TabIndex = 10;
            this.groupBoxRecipes.TabStop = false;
            this.groupBoxRecipes.Text = "Recipe Items";
            // 
            // panelRecipeItems
            // 
            this.panelRecipeItems.AutoScroll = true;
            this.panelRecipeItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpString(this.panelRecipeItems, "Single occurring recipes fields that can be dropped into the design.");
            this.panelRecipeItems.Location = new System.Drawing.Point(3, 16);
            this.panelRecipeItems.Name = "panelRecipeItems";
            this.helpProvider1.SetShowHelp(this.panelRecipeItems, true);
            this.panelRecipeItems.Size = new System.Drawing.Size(90, 283);
            this.panelRecipeItems.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panelIngredients);
            this.groupBox3.Location = new System.Drawing.Point(117, 276);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(115, 305);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Ingredient Items";
            // 
            // panelIngredients
            // 
            this.panelIngredients.AutoScroll = true;
            this.panelIngredients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpString(this.panelIngredients, "Multiple occurring ingredient fields that can be dropped onto the page.");
            this.panelIngredients.Location = new System.Drawing.Point(3, 16);
            this.panelIngredients.Name = "panelIngredients";
            this.helpProvider1.SetShowHelp(this.panelIngredients, true);
            this.panelIngredients.Size = new System.Drawing.Size(109, 286);
            this.panelIngredients.TabIndex = 0;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Enabled = false;
            this.helpProvider1.SetHelpString(this.buttonDelete, "Delete the current page.");
            this.buttonDelete.Location = new System.Drawing.Point(365, 12);
            this.buttonDelete.Name = "buttonDelete";
            this.helpProvider1.SetShowHelp(this.buttonDelete, true);
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 12;
            this.buttonDelete.Text = "Delete page";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Sample Recipe";
            // 
            // comboBoxRecipe
            // 
            this.comboBoxRecipe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecipe.FormattingEnabled = true;
            this.helpProvider1.SetHelpString(this.comboBoxRecipe, "Select a recipe to use in the designer.");
            this.comboBoxRecipe.Location = new System.Drawing.Point(108, 48);
            this.comboBoxRecipe.Name = "comboBoxRecipe";
            this.helpProvider1.SetShowHelp(this.comboBoxRecipe, true);
            this.comboBoxRecipe.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRecipe.TabIndex = 14;
            this.comboBoxRecipe.SelectedIndexChanged += new System.EventHandler(this.comboBoxRecipe_SelectedIndexChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelObjectCustomLabel);
            this.groupBox4.Location = new System.Drawing.Point(18, 591);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(130, 43);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // labelObjectCustomLabel
            // 
            this.labelObjectCustomLabel.AllowDragDropMove = false;
            this.labelObjectCustomLabel.AutoSize = true;
            this.labelObjectCustomLabel.ControlYOffset = 0;
            this.labelObjectCustomLabel.FieldNumber = 0;
            this.labelObjectCustomLabel.FieldType = PrintPageDesigner.PictureObject.FieldTypes.ConstantValue;
            this.labelObjectCustomLabel.FixedLocation = false;
            this.helpProvider1.SetHelpString(this.labelObjectCustomLabel, "Constants that can be placed on the page. You must double click the item after it is on the page to enter the value that will be displayed.");
            this.labelObjectCustomLabel.LabelType = PrintPageDesigner.PictureObject.LabelTypes.None;
            this.labelObjectCustomLabel.LabelValue = null;
            this.labelObjectCustomLabel.Location = new System.Drawing.Point(6, 16);
            this.labelObjectCustomLabel.MaxStringLength = 0;
            this.labelObjectCustomLabel.Name = "labelObjectCustomLabel";
            this.labelObjectCustomLabel.ObjectName = null;
            this.labelObjectCustomLabel.ObjectStringValue = "Label (Constant value)";
            this.labelObjectCustomLabel.ObjectType = PrintPageDesigner.PictureObject.ObjectTypes.String;
            this.labelObjectCustomLabel.RepeatableObject = false;
            this.labelObjectCustomLabel.RepeatableObjectRowSpacing = 0;
            this.labelObjectCustomLabel.SecondaryObjects = null;
            this.helpProvider1.SetShowHelp(this.labelObjectCustomLabel, true);
            this.labelObjectCustomLabel.Size = new System.Drawing.Size(113, 13);
            this.labelObjectCustomLabel.TabIndex = 15;
            this.labelObjectCustomLabel.Text = "Label (Constant value)";
            this.labelObjectCustomLabel.UseObjectsCurrentFont = false;
            // 
            // buttonDefaultFont
            // 
            this.helpProvider1.SetHelpString(this.buttonDefaultFont, "Set the default font that will be used when an item is dropped on to the design surface.");
            this.buttonDefaultFont.Location = new System.Drawing.Point(566, 12);
            this.buttonDefaultFont.Name = "buttonDefaultFont";
            this.helpProvider1.SetShowHelp(this.buttonDefaultFont, true);
            this.buttonDefaultFont.Size = new System.Drawing.Size(75, 23);
            this.buttonDefaultFont.TabIndex = 15;
            this.buttonDefaultFont.Text = "Default Font";
            this.buttonDefaultFont.UseVisualStyleBackColor = true;
            this.buttonDefaultFont.Click += new System.EventHandler(this.buttonDefaultFont_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(679, 11);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 16;
            this.button1.Text = "Test Print";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PrintPageDesignerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 646);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonDefaultFont);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.comboBoxRecipe);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBoxRecipes);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonNewPage);
            this.Controls.Add(this.comboBoxPageName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrintPageDesignerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Page Designer";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDesigner1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumnSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRowSpacing)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWidth)).EndInit();
            this.groupBoxRecipes.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDownColumnSpacing;
        private System.Windows.Forms.NumericUpDown numericUpDownRowSpacing;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numericUpDownHeight;
        private System.Windows.Forms.NumericUpDown numericUpDownWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private PictureBoxDesigner pictureBoxDesigner1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxPageName;
        private System.Windows.Forms.Button buttonNewPage;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.GroupBox groupBoxRecipes;
        private System.Windows.Forms.Panel panelRecipeItems;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panelIngredients;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxRecipe;
        private LabelObject labelObjectCustomLabel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonDefaultFont;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button button1;
    }
}
