namespace EJuiceCalculator
{
	partial class AddIngredientForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddIngredientForm));
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxDefinition = new System.Windows.Forms.GroupBox();
			this.textBoxLocation = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.comboBoxVendor = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.checkBoxDeactivated = new System.Windows.Forms.CheckBox();
			this.textBoxPurchaseDate = new TextBoxDateTime();
			this.label17 = new System.Windows.Forms.Label();
			this.numericUpDownInventoryThreshold = new System.Windows.Forms.NumericUpDown();
			this.label16 = new System.Windows.Forms.Label();
			this.numericUpDownInventory = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.numericUpDownGrams = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.numericUpDownVG = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownPG = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.comboBoxVolume = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.numericUpDownCostML = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.numericUpDownCost = new System.Windows.Forms.NumericUpDown();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxMLofVolume = new System.Windows.Forms.TextBox();
			this.textBoxDropsToAdd = new System.Windows.Forms.TextBox();
			this.buttonCalculate = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.richTextBoxNotes = new System.Windows.Forms.RichTextBox();
			this.contextMenuStripCopyPaste = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cutCtrlXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pastetextOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDownDefaultPercentage = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.numericUpDownDrops = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDownNicotine = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBoxType = new System.Windows.Forms.GroupBox();
			this.radioButtonVG = new System.Windows.Forms.RadioButton();
			this.radioButtonPG = new System.Windows.Forms.RadioButton();
			this.radioButtonOther = new System.Windows.Forms.RadioButton();
			this.radioButtonNicotine = new System.Windows.Forms.RadioButton();
			this.radioButtonFlavor = new System.Windows.Forms.RadioButton();
			this.comboBoxUsedInRecipes = new System.Windows.Forms.ComboBox();
			this.labelRecipeCount = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.comboBoxManufacturer = new System.Windows.Forms.ComboBox();
			this.comboBoxCategory = new System.Windows.Forms.ComboBox();
			this.comboBoxName = new IngredientComboBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.timerMessage = new System.Windows.Forms.Timer(this.components);
			this.label13 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonNewIngredient = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRename = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDeleteIngredient = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonAddToShopList = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonManufacturer = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
			this.pictureBoxLock = new System.Windows.Forms.PictureBox();
			this.pictureBoxUnlock = new System.Windows.Forms.PictureBox();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.labelResults = new System.Windows.Forms.ToolStripStatusLabel();
			this.groupBoxDefinition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInventoryThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInventory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGrams)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownVG)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPG)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCostML)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCost)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.contextMenuStripCopyPaste.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultPercentage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDrops)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicotine)).BeginInit();
			this.groupBoxType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnlock)).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 44);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Ingredient Name";
			// 
			// groupBoxDefinition
			// 
			this.groupBoxDefinition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDefinition.Controls.Add(this.textBoxLocation);
			this.groupBoxDefinition.Controls.Add(this.label19);
			this.groupBoxDefinition.Controls.Add(this.comboBoxVendor);
			this.groupBoxDefinition.Controls.Add(this.label18);
			this.groupBoxDefinition.Controls.Add(this.button2);
			this.groupBoxDefinition.Controls.Add(this.checkBoxDeactivated);
			this.groupBoxDefinition.Controls.Add(this.textBoxPurchaseDate);
			this.groupBoxDefinition.Controls.Add(this.label17);
			this.groupBoxDefinition.Controls.Add(this.numericUpDownInventoryThreshold);
			this.groupBoxDefinition.Controls.Add(this.label16);
			this.groupBoxDefinition.Controls.Add(this.numericUpDownInventory);
			this.groupBoxDefinition.Controls.Add(this.label14);
			this.groupBoxDefinition.Controls.Add(this.numericUpDownGrams);
			this.groupBoxDefinition.Controls.Add(this.label12);
			this.groupBoxDefinition.Controls.Add(this.groupBox3);
			this.groupBoxDefinition.Controls.Add(this.groupBox2);
			this.groupBoxDefinition.Controls.Add(this.groupBox1);
			this.groupBoxDefinition.Controls.Add(this.richTextBoxNotes);
			this.groupBoxDefinition.Controls.Add(this.label5);
			this.groupBoxDefinition.Controls.Add(this.numericUpDownDefaultPercentage);
			this.groupBoxDefinition.Controls.Add(this.label7);
			this.groupBoxDefinition.Controls.Add(this.numericUpDownDrops);
			this.groupBoxDefinition.Controls.Add(this.label6);
			this.groupBoxDefinition.Controls.Add(this.numericUpDownNicotine);
			this.groupBoxDefinition.Controls.Add(this.label4);
			this.groupBoxDefinition.Controls.Add(this.groupBoxType);
			this.groupBoxDefinition.Enabled = false;
			this.groupBoxDefinition.Location = new System.Drawing.Point(12, 158);
			this.groupBoxDefinition.Name = "groupBoxDefinition";
			this.groupBoxDefinition.Size = new System.Drawing.Size(610, 512);
			this.groupBoxDefinition.TabIndex = 8;
			this.groupBoxDefinition.TabStop = false;
			this.groupBoxDefinition.Text = "Definition";
			// 
			// textBoxLocation
			// 
			this.textBoxLocation.Location = new System.Drawing.Point(136, 397);
			this.textBoxLocation.Name = "textBoxLocation";
			this.textBoxLocation.Size = new System.Drawing.Size(345, 20);
			this.textBoxLocation.TabIndex = 24;
			this.textBoxLocation.TextChanged += new System.EventHandler(this.textBoxLocation_TextChanged);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(20, 400);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(84, 13);
			this.label19.TabIndex = 23;
			this.label19.Text = "Storage location";
			// 
			// comboBoxVendor
			// 
			this.comboBoxVendor.FormattingEnabled = true;
			this.comboBoxVendor.Location = new System.Drawing.Point(107, 48);
			this.comboBoxVendor.Name = "comboBoxVendor";
			this.comboBoxVendor.Size = new System.Drawing.Size(164, 21);
			this.comboBoxVendor.TabIndex = 4;
			this.comboBoxVendor.Leave += new System.EventHandler(this.textBoxVendor_TextChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(25, 51);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(41, 13);
			this.label18.TabIndex = 3;
			this.label18.Text = "Vendor";
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(220, 316);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(195, 23);
			this.button2.TabIndex = 17;
			this.button2.Text = "Calculate weight based on PG/VG %";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// checkBoxDeactivated
			// 
			this.checkBoxDeactivated.AutoSize = true;
			this.helpProvider1.SetHelpString(this.checkBoxDeactivated, "Ingredient will not be displayed in the ingredient dropdown lists on the recipe windows.");
			this.checkBoxDeactivated.Location = new System.Drawing.Point(217, 24);
			this.checkBoxDeactivated.Name = "checkBoxDeactivated";
			this.helpProvider1.SetShowHelp(this.checkBoxDeactivated, true);
			this.checkBoxDeactivated.Size = new System.Drawing.Size(107, 17);
			this.checkBoxDeactivated.TabIndex = 2;
			this.checkBoxDeactivated.Text = "Deactivate (hide)";
			this.checkBoxDeactivated.UseVisualStyleBackColor = true;
			this.checkBoxDeactivated.CheckedChanged += new System.EventHandler(this.checkBoxDeactivated_checkchanged);
			// 
			// textBoxPurchaseDate
			// 
			this.textBoxPurchaseDate.Location = new System.Drawing.Point(107, 22);
			this.textBoxPurchaseDate.Name = "textBoxPurchaseDate";
			this.textBoxPurchaseDate.Size = new System.Drawing.Size(84, 20);
			this.textBoxPurchaseDate.TabIndex = 1;
			this.textBoxPurchaseDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPurchaseDate_KeyDown);
			this.textBoxPurchaseDate.Leave += new System.EventHandler(this.textBoxPurchaseDate_Leave);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(25, 25);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(76, 13);
			this.label17.TabIndex = 0;
			this.label17.Text = "Purchase date";
			// 
			// numericUpDownInventoryThreshold
			// 
			this.numericUpDownInventoryThreshold.DecimalPlaces = 2;
			this.helpProvider1.SetHelpKeyword(this.numericUpDownInventoryThreshold, "");
			this.helpProvider1.SetHelpString(this.numericUpDownInventoryThreshold, "The total amount of the ingredient in inventory");
			this.numericUpDownInventoryThreshold.Location = new System.Drawing.Point(382, 371);
			this.numericUpDownInventoryThreshold.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.numericUpDownInventoryThreshold.Name = "numericUpDownInventoryThreshold";
			this.helpProvider1.SetShowHelp(this.numericUpDownInventoryThreshold, true);
			this.numericUpDownInventoryThreshold.Size = new System.Drawing.Size(99, 20);
			this.numericUpDownInventoryThreshold.TabIndex = 22;
			this.numericUpDownInventoryThreshold.ThousandsSeparator = true;
			this.numericUpDownInventoryThreshold.Enter += new System.EventHandler(this.numericUpDown_Enter);
			this.numericUpDownInventoryThreshold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPurchaseDate_KeyDown);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(251, 373);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(125, 13);
			this.label16.TabIndex = 21;
			this.label16.Text = "Inventory alarm threshold";
			// 
			// numericUpDownInventory
			// 
			this.numericUpDownInventory.DecimalPlaces = 2;
			this.helpProvider1.SetHelpKeyword(this.numericUpDownInventory, "");
			this.helpProvider1.SetHelpString(this.numericUpDownInventory, "The total amount of the ingredient in inventory");
			this.numericUpDownInventory.Location = new System.Drawing.Point(137, 371);
			this.numericUpDownInventory.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.numericUpDownInventory.Name = "numericUpDownInventory";
			this.helpProvider1.SetShowHelp(this.numericUpDownInventory, true);
			this.numericUpDownInventory.Size = new System.Drawing.Size(99, 20);
			this.numericUpDownInventory.TabIndex = 20;
			this.numericUpDownInventory.ThousandsSeparator = true;
			this.numericUpDownInventory.Enter += new System.EventHandler(this.numericUpDown_Enter);
			this.numericUpDownInventory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPurchaseDate_KeyDown);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(20, 373);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(108, 13);
			this.label14.TabIndex = 19;
			this.label14.Text = "Inventory amount (ml)";
			// 
			// numericUpDownGrams
			// 
			this.numericUpDownGrams.DecimalPlaces = 3;
			this.helpProvider1.SetHelpKeyword(this.numericUpDownGrams, "");
			this.helpProvider1.SetHelpString(this.numericUpDownGrams, "The weight of the ingredient to add to a recipe will be calculated using this value.");
			this.numericUpDownGrams.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownGrams.Location = new System.Drawing.Point(137, 319);
			this.numericUpDownGrams.Name = "numericUpDownGrams";
			this.helpProvider1.SetShowHelp(this.numericUpDownGrams, true);
			this.numericUpDownGrams.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownGrams.TabIndex = 15;
			this.numericUpDownGrams.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownGrams.ValueChanged += new System.EventHandler(this.numericUpDownGrams_ValueChanged);
			this.numericUpDownGrams.Enter += new System.EventHandler(this.numericUpDown_Enter);
			this.numericUpDownGrams.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPurchaseDate_KeyDown);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(20, 321);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(68, 13);
			this.label12.TabIndex = 14;
			this.label12.Text = "Grams per ml";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.numericUpDownVG);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.numericUpDownPG);
			this.groupBox3.Location = new System.Drawing.Point(176, 78);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(172, 93);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "PG/VG Percentages";
			// 
			// numericUpDownVG
			// 
			this.numericUpDownVG.DecimalPlaces = 1;
			this.helpProvider1.SetHelpKeyword(this.numericUpDownVG, "");
			this.helpProvider1.SetHelpString(this.numericUpDownVG, "The percentage of VG in the ingredient.");
			this.numericUpDownVG.Location = new System.Drawing.Point(101, 48);
			this.numericUpDownVG.Name = "numericUpDownVG";
			this.helpProvider1.SetShowHelp(this.numericUpDownVG, true);
			this.numericUpDownVG.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownVG.TabIndex = 3;
			this.numericUpDownVG.ValueChanged += new System.EventHandler(this.numericUpDownVG_ValueChanged);
			this.numericUpDownVG.Enter += new System.EventHandler(this.numericUpDown_Enter);
			this.numericUpDownVG.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPurchaseDate_KeyDown);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 50);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "VG Percentage";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(15, 27);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "PG Percentage";
			// 
			// numericUpDownPG
			// 
			this.numericUpDownPG.DecimalPlaces = 1;
			this.helpProvider1.SetHelpString(this.numericUpDownPG, "The percentage of PG in the ingredient.");
			this.numericUpDownPG.Location = new System.Drawing.Point(101, 25);
			this.numericUpDownPG.Name = "numericUpDownPG";
			this.helpProvider1.SetShowHelp(this.numericUpDownPG, true);
			this.numericUpDownPG.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownPG.TabIndex = 1;
			this.numericUpDownPG.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numericUpDownPG.ValueChanged += new System.EventHandler(this.numericUpDownPG_ValueChanged);
			this.numericUpDownPG.Enter += new System.EventHandler(this.numericUpDown_Enter);
			this.numericUpDownPG.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPurchaseDate_KeyDown);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.comboBoxVolume);
			this.groupBox2.Controls.Add(this.button1);
			this.groupBox2.Controls.Add(this.numericUpDownCostML);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.numericUpDownCost);
			this.groupBox2.Location = new System.Drawing.Point(354, 78);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(236, 119);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Cost";
			// 
			// comboBoxVolume
			// 
			this.comboBoxVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVolume.FormattingEnabled = true;
			this.comboBoxVolume.Items.AddRange(new object[] {
            "ML",
            "Liter",
            "Ounce",
            "Quart",
            "Gallon"});
			this.comboBoxVolume.Location = new System.Drawing.Point(155, 47);
			this.comboBoxVolume.Name = "comboBoxVolume";
			this.comboBoxVolume.Size = new System.Drawing.Size(71, 21);
			this.comboBoxVolume.TabIndex = 4;
			this.comboBoxVolume.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// button1
			// 
			this.helpProvider1.SetHelpString(this.button1, "Add the ML's to the Inventory amount");
			this.button1.Location = new System.Drawing.Point(24, 77);
			this.button1.Name = "button1";
			this.helpProvider1.SetShowHelp(this.button1, true);
			this.button1.Size = new System.Drawing.Size(100, 23);
			this.button1.TabIndex = 5;
			this.button1.Text = "Add to inventory";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// numericUpDownCostML
			// 
			this.numericUpDownCostML.DecimalPlaces = 1;
			this.helpProvider1.SetHelpKeyword(this.numericUpDownCostML, "");
			this.helpProvider1.SetHelpString(this.numericUpDownCostML, "The total number of ML's that you paid for.");
			this.numericUpDownCostML.Location = new System.Drawing.Point(56, 47);
			this.numericUpDownCostML.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.numericUpDownCostML.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.numericUpDownCostML.Name = "numericUpDownCostML";
			this.helpProvider1.SetShowHelp(this.numericUpDownCostML, true);
			this.numericUpDownCostML.Size = new System.Drawing.Size(93, 20);
			this.numericUpDownCostML.TabIndex = 3;
			this.numericUpDownCostML.ThousandsSeparator = true;
			this.numericUpDownCostML.ValueChanged += new System.EventHandler(this.numericUpDownCostML_ValueChanged);
			this.numericUpDownCostML.Enter += new System.EventHandler(this.numericUpDown_Enter);
			this.numericUpDownCostML.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPurchaseDate_KeyDown);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 49);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(42, 13);
			this.label11.TabIndex = 2;
			this.label11.Text = "Volume";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 26);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(28, 13);
			this.label10.TabIndex = 0;
			this.label10.Text = "Cost";
			// 
			// numericUpDownCost
			// 
			this.numericUpDownCost.DecimalPlaces = 2;
			this.helpProvider1.SetHelpKeyword(this.numericUpDownCost, "");
			this.helpProvider1.SetHelpString(this.numericUpDownCost, "The amount you paid for the ingredient.");
			this.numericUpDownCost.Location = new System.Drawing.Point(56, 25);
			this.numericUpDownCost.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.numericUpDownCost.Name = "numericUpDownCost";
			this.helpProvider1.SetShowHelp(this.numericUpDownCost, true);
			this.numericUpDownCost.Size = new System.Drawing.Size(93, 20);
			this.numericUpDownCost.TabIndex = 1;
			this.numericUpDownCost.ThousandsSeparator = true;
			this.numericUpDownCost.ValueChanged += new System.EventHandler(this.numericUpDownCost_ValueChanged);
			this.numericUpDownCost.Enter += new System.EventHandler(this.numericUpDown_Enter);
			this.numericUpDownCost.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPurchaseDate_KeyDown);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBoxMLofVolume);
			this.groupBox1.Controls.Add(this.textBoxDropsToAdd);
			this.groupBox1.Controls.Add(this.buttonCalculate);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Location = new System.Drawing.Point(220, 235);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(264, 78);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Default Percentage Calculation using Drops";
			// 
			// textBoxMLofVolume
			// 
			this.helpProvider1.SetHelpKeyword(this.textBoxMLofVolume, "");
			this.helpProvider1.SetHelpString(this.textBoxMLofVolume, resources.GetString("textBoxMLofVolume.HelpString"));
			this.textBoxMLofVolume.Location = new System.Drawing.Point(96, 47);
			this.textBoxMLofVolume.Name = "textBoxMLofVolume";
			this.helpProvider1.SetShowHelp(this.textBoxMLofVolume, true);
			this.textBoxMLofVolume.Size = new System.Drawing.Size(43, 20);
			this.textBoxMLofVolume.TabIndex = 3;
			this.textBoxMLofVolume.TextChanged += new System.EventHandler(this.textBoxMLofVolume_TextChanged);
			this.textBoxMLofVolume.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPurchaseDate_KeyDown);
			// 
			// textBoxDropsToAdd
			// 
			this.helpProvider1.SetHelpKeyword(this.textBoxDropsToAdd, "");
			this.helpProvider1.SetHelpString(this.textBoxDropsToAdd, resources.GetString("textBoxDropsToAdd.HelpString"));
			this.textBoxDropsToAdd.Location = new System.Drawing.Point(96, 21);
			this.textBoxDropsToAdd.Name = "textBoxDropsToAdd";
			this.helpProvider1.SetShowHelp(this.textBoxDropsToAdd, true);
			this.textBoxDropsToAdd.Size = new System.Drawing.Size(43, 20);
			this.textBoxDropsToAdd.TabIndex = 1;
			this.textBoxDropsToAdd.TextChanged += new System.EventHandler(this.textBoxDropsToAdd_TextChanged);
			this.textBoxDropsToAdd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPurchaseDate_KeyDown);
			// 
			// buttonCalculate
			// 
			this.buttonCalculate.Enabled = false;
			this.helpProvider1.SetHelpString(this.buttonCalculate, "After you have provided \"drops to add\' and \'per ml of volume\', click this button and the \'default percentage\' value will be updated.");
			this.buttonCalculate.Location = new System.Drawing.Point(145, 35);
			this.buttonCalculate.Name = "buttonCalculate";
			this.helpProvider1.SetShowHelp(this.buttonCalculate, true);
			this.buttonCalculate.Size = new System.Drawing.Size(110, 23);
			this.buttonCalculate.TabIndex = 4;
			this.buttonCalculate.Text = "Calculate && Update";
			this.buttonCalculate.UseVisualStyleBackColor = true;
			this.buttonCalculate.Click += new System.EventHandler(this.buttonCalculate_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 50);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(84, 13);
			this.label9.TabIndex = 2;
			this.label9.Text = "per ml of volume";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(22, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(68, 13);
			this.label8.TabIndex = 0;
			this.label8.Text = "Drops to add";
			// 
			// richTextBoxNotes
			// 
			this.richTextBoxNotes.AcceptsTab = true;
			this.richTextBoxNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.richTextBoxNotes.ContextMenuStrip = this.contextMenuStripCopyPaste;
			this.helpProvider1.SetHelpString(this.richTextBoxNotes, "Enter any notes you wish to associate with the ingredient.");
			this.richTextBoxNotes.Location = new System.Drawing.Point(61, 425);
			this.richTextBoxNotes.Name = "richTextBoxNotes";
			this.helpProvider1.SetShowHelp(this.richTextBoxNotes, true);
			this.richTextBoxNotes.Size = new System.Drawing.Size(529, 81);
			this.richTextBoxNotes.TabIndex = 26;
			this.richTextBoxNotes.Text = "";
			this.richTextBoxNotes.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxNotes_LinkClicked);
			this.richTextBoxNotes.TextChanged += new System.EventHandler(this.richTextBoxNotes_TextChanged);
			this.richTextBoxNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBoxNotes_KeyDown);
			// 
			// contextMenuStripCopyPaste
			// 
			this.contextMenuStripCopyPaste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutCtrlXToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.pastetextOnlyToolStripMenuItem});
			this.contextMenuStripCopyPaste.Name = "contextMenuStripCopyPaste";
			this.contextMenuStripCopyPaste.Size = new System.Drawing.Size(151, 92);
			this.contextMenuStripCopyPaste.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripCopyPaste_Opening);
			// 
			// cutCtrlXToolStripMenuItem
			// 
			this.cutCtrlXToolStripMenuItem.Name = "cutCtrlXToolStripMenuItem";
			this.cutCtrlXToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.cutCtrlXToolStripMenuItem.Text = "Cut";
			this.cutCtrlXToolStripMenuItem.Click += new System.EventHandler(this.cutCtrlXToolStripMenuItem_Click);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.copyToolStripMenuItem.Text = "&Copy";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.pasteToolStripMenuItem.Text = "&Paste";
			this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// pastetextOnlyToolStripMenuItem
			// 
			this.pastetextOnlyToolStripMenuItem.Name = "pastetextOnlyToolStripMenuItem";
			this.pastetextOnlyToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.pastetextOnlyToolStripMenuItem.Text = "Paste &text only";
			this.pastetextOnlyToolStripMenuItem.Click += new System.EventHandler(this.PastTextOnlyToolStripMenuItem_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(20, 428);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 13);
			this.label5.TabIndex = 25;
			this.label5.Text = "Notes";
			// 
			// numericUpDownDefaultPercentage
			// 
			this.numericUpDownDefaultPercentage.DecimalPlaces = 3;
			this.helpProvider1.SetHelpKeyword(this.numericUpDownDefaultPercentage, "");
			this.helpProvider1.SetHelpString(this.numericUpDownDefaultPercentage, "When adding the ingredient to a recipe this is the initial percentage of the ingredient that will be used. After adding to the recipe you will be able to change this value.");
			this.numericUpDownDefaultPercentage.Location = new System.Drawing.Point(137, 293);
			this.numericUpDownDefaultPercentage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            524288});
			this.numericUpDownDefaultPercentage.Name = "numericUpDownDefaultPercentage";
			this.helpProvider1.SetShowHelp(this.numericUpDownDefaultPercentage, true);
			this.numericUpDownDefaultPercentage.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownDefaultPercentage.TabIndex = 13;
			this.numericUpDownDefaultPercentage.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownDefaultPercentage.ValueChanged += new System.EventHandler(this.numericUpDownDefaultPercentage_ValueChanged);
			this.numericUpDownDefaultPercentage.Enter += new System.EventHandler(this.numericUpDown_Enter);
			this.numericUpDownDefaultPercentage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPurchaseDate_KeyDown);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(20, 295);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(98, 13);
			this.label7.TabIndex = 12;
			this.label7.Text = "Default percentage";
			// 
			// numericUpDownDrops
			// 
			this.helpProvider1.SetHelpKeyword(this.numericUpDownDrops, "");
			this.helpProvider1.SetHelpString(this.numericUpDownDrops, "Specify the number of drops of the ingredient that it takes to equal 1 ML.");
			this.numericUpDownDrops.Location = new System.Drawing.Point(137, 267);
			this.numericUpDownDrops.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownDrops.Name = "numericUpDownDrops";
			this.helpProvider1.SetShowHelp(this.numericUpDownDrops, true);
			this.numericUpDownDrops.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownDrops.TabIndex = 11;
			this.numericUpDownDrops.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.numericUpDownDrops.ValueChanged += new System.EventHandler(this.numericUpDownDrops_ValueChanged);
			this.numericUpDownDrops.Enter += new System.EventHandler(this.numericUpDown_Enter);
			this.numericUpDownDrops.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPurchaseDate_KeyDown);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(20, 269);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(66, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Drops per ml";
			// 
			// numericUpDownNicotine
			// 
			this.numericUpDownNicotine.DecimalPlaces = 2;
			this.helpProvider1.SetHelpKeyword(this.numericUpDownNicotine, "");
			this.helpProvider1.SetHelpString(this.numericUpDownNicotine, "If the ingredient contains nicotine specify the number of MG\'s of nicotine that it contains.");
			this.numericUpDownNicotine.Location = new System.Drawing.Point(137, 241);
			this.numericUpDownNicotine.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDownNicotine.Name = "numericUpDownNicotine";
			this.helpProvider1.SetShowHelp(this.numericUpDownNicotine, true);
			this.numericUpDownNicotine.Size = new System.Drawing.Size(54, 20);
			this.numericUpDownNicotine.TabIndex = 9;
			this.numericUpDownNicotine.ValueChanged += new System.EventHandler(this.numericUpDownNicotine_ValueChanged);
			this.numericUpDownNicotine.Enter += new System.EventHandler(this.numericUpDown_Enter);
			this.numericUpDownNicotine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPurchaseDate_KeyDown);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(20, 243);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(113, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Nicotine Level (mg/ml)";
			// 
			// groupBoxType
			// 
			this.groupBoxType.Controls.Add(this.radioButtonVG);
			this.groupBoxType.Controls.Add(this.radioButtonPG);
			this.groupBoxType.Controls.Add(this.radioButtonOther);
			this.groupBoxType.Controls.Add(this.radioButtonNicotine);
			this.groupBoxType.Controls.Add(this.radioButtonFlavor);
			this.groupBoxType.Location = new System.Drawing.Point(23, 78);
			this.groupBoxType.Name = "groupBoxType";
			this.groupBoxType.Size = new System.Drawing.Size(144, 141);
			this.groupBoxType.TabIndex = 5;
			this.groupBoxType.TabStop = false;
			this.groupBoxType.Text = "Ingredient Type";
			// 
			// radioButtonVG
			// 
			this.radioButtonVG.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonVG, resources.GetString("radioButtonVG.HelpString"));
			this.radioButtonVG.Location = new System.Drawing.Point(14, 111);
			this.radioButtonVG.Name = "radioButtonVG";
			this.helpProvider1.SetShowHelp(this.radioButtonVG, true);
			this.radioButtonVG.Size = new System.Drawing.Size(40, 17);
			this.radioButtonVG.TabIndex = 4;
			this.radioButtonVG.TabStop = true;
			this.radioButtonVG.Text = "VG";
			this.radioButtonVG.UseVisualStyleBackColor = true;
			this.radioButtonVG.CheckedChanged += new System.EventHandler(this.radioButtonFlavor_IngredientTypeChanged);
			// 
			// radioButtonPG
			// 
			this.radioButtonPG.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonPG, resources.GetString("radioButtonPG.HelpString"));
			this.radioButtonPG.Location = new System.Drawing.Point(14, 88);
			this.radioButtonPG.Name = "radioButtonPG";
			this.helpProvider1.SetShowHelp(this.radioButtonPG, true);
			this.radioButtonPG.Size = new System.Drawing.Size(40, 17);
			this.radioButtonPG.TabIndex = 3;
			this.radioButtonPG.TabStop = true;
			this.radioButtonPG.Text = "PG";
			this.radioButtonPG.UseVisualStyleBackColor = true;
			this.radioButtonPG.CheckedChanged += new System.EventHandler(this.radioButtonFlavor_IngredientTypeChanged);
			// 
			// radioButtonOther
			// 
			this.radioButtonOther.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonOther, resources.GetString("radioButtonOther.HelpString"));
			this.radioButtonOther.Location = new System.Drawing.Point(14, 65);
			this.radioButtonOther.Name = "radioButtonOther";
			this.helpProvider1.SetShowHelp(this.radioButtonOther, true);
			this.radioButtonOther.Size = new System.Drawing.Size(125, 17);
			this.radioButtonOther.TabIndex = 2;
			this.radioButtonOther.TabStop = true;
			this.radioButtonOther.Text = "Other (Alc/H2O/etc.)";
			this.radioButtonOther.UseVisualStyleBackColor = true;
			this.radioButtonOther.CheckedChanged += new System.EventHandler(this.radioButtonFlavor_IngredientTypeChanged);
			// 
			// radioButtonNicotine
			// 
			this.radioButtonNicotine.AutoSize = true;
			this.helpProvider1.SetHelpString(this.radioButtonNicotine, "Select if the ingredient being defined in a nicotine base.");
			this.radioButtonNicotine.Location = new System.Drawing.Point(14, 42);
			this.radioButtonNicotine.Name = "radioButtonNicotine";
			this.helpProvider1.SetShowHelp(this.radioButtonNicotine, true);
			this.radioButtonNicotine.Size = new System.Drawing.Size(64, 17);
			this.radioButtonNicotine.TabIndex = 1;
			this.radioButtonNicotine.Text = "Nicotine";
			this.radioButtonNicotine.UseVisualStyleBackColor = true;
			this.radioButtonNicotine.CheckedChanged += new System.EventHandler(this.radioButtonFlavor_IngredientTypeChanged);
			// 
			// radioButtonFlavor
			// 
			this.radioButtonFlavor.AutoSize = true;
			this.radioButtonFlavor.Checked = true;
			this.helpProvider1.SetHelpString(this.radioButtonFlavor, "Select if you are defining a flavor ingredient.");
			this.radioButtonFlavor.Location = new System.Drawing.Point(14, 19);
			this.radioButtonFlavor.Name = "radioButtonFlavor";
			this.helpProvider1.SetShowHelp(this.radioButtonFlavor, true);
			this.radioButtonFlavor.Size = new System.Drawing.Size(54, 17);
			this.radioButtonFlavor.TabIndex = 0;
			this.radioButtonFlavor.TabStop = true;
			this.radioButtonFlavor.Text = "Flavor";
			this.radioButtonFlavor.UseVisualStyleBackColor = true;
			this.radioButtonFlavor.CheckedChanged += new System.EventHandler(this.radioButtonFlavor_IngredientTypeChanged);
			// 
			// comboBoxUsedInRecipes
			// 
			this.comboBoxUsedInRecipes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUsedInRecipes.FormattingEnabled = true;
			this.comboBoxUsedInRecipes.Location = new System.Drawing.Point(205, 130);
			this.comboBoxUsedInRecipes.Name = "comboBoxUsedInRecipes";
			this.comboBoxUsedInRecipes.Size = new System.Drawing.Size(195, 21);
			this.comboBoxUsedInRecipes.TabIndex = 7;
			// 
			// labelRecipeCount
			// 
			this.labelRecipeCount.AutoSize = true;
			this.labelRecipeCount.Location = new System.Drawing.Point(14, 133);
			this.labelRecipeCount.Name = "labelRecipeCount";
			this.labelRecipeCount.Size = new System.Drawing.Size(185, 13);
			this.labelRecipeCount.TabIndex = 6;
			this.labelRecipeCount.Text = "Ingredient is being used in xxx recipes";
			// 
			// comboBoxManufacturer
			// 
			this.comboBoxManufacturer.DropDownHeight = 600;
			this.comboBoxManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxManufacturer.Enabled = false;
			this.comboBoxManufacturer.FormattingEnabled = true;
			this.helpProvider1.SetHelpKeyword(this.comboBoxManufacturer, "Select an existing ingredient.");
			this.comboBoxManufacturer.IntegralHeight = false;
			this.comboBoxManufacturer.Items.AddRange(new object[] {
            "None"});
			this.comboBoxManufacturer.Location = new System.Drawing.Point(116, 72);
			this.comboBoxManufacturer.Name = "comboBoxManufacturer";
			this.helpProvider1.SetShowHelp(this.comboBoxManufacturer, true);
			this.comboBoxManufacturer.Size = new System.Drawing.Size(286, 21);
			this.comboBoxManufacturer.TabIndex = 3;
			this.comboBoxManufacturer.SelectedIndexChanged += new System.EventHandler(this.comboBoxManufacturer_SelectedIndexChanged);
			this.comboBoxManufacturer.TextChanged += new System.EventHandler(this.comboBoxManufacturer_TextChanged);
			// 
			// comboBoxCategory
			// 
			this.comboBoxCategory.FormattingEnabled = true;
			this.helpProvider1.SetHelpString(this.comboBoxCategory, "Optional - Can be used to list ingredients by category.");
			this.comboBoxCategory.Location = new System.Drawing.Point(116, 103);
			this.comboBoxCategory.Name = "comboBoxCategory";
			this.helpProvider1.SetShowHelp(this.comboBoxCategory, true);
			this.comboBoxCategory.Size = new System.Drawing.Size(286, 21);
			this.comboBoxCategory.TabIndex = 5;
			this.comboBoxCategory.Leave += new System.EventHandler(this.comboBoxCategory_Leave);
			// 
			// comboBoxName
			// 
			this.comboBoxName.DropDownHeight = 600;
			this.comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxName.FormattingEnabled = true;
			this.helpProvider1.SetHelpKeyword(this.comboBoxName, "");
			this.helpProvider1.SetHelpString(this.comboBoxName, "Select an existing ingredient.");
			this.comboBoxName.IntegralHeight = false;
			this.comboBoxName.Location = new System.Drawing.Point(116, 41);
			this.comboBoxName.Name = "comboBoxName";
			this.helpProvider1.SetShowHelp(this.comboBoxName, true);
			this.comboBoxName.Size = new System.Drawing.Size(286, 21);
			this.comboBoxName.TabIndex = 1;
			this.comboBoxName.SelectedIndexChanged += new System.EventHandler(this.comboBoxName_SelectedIndexChanged);
			this.comboBoxName.TextChanged += new System.EventHandler(this.comboBoxName_TextChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = global::EJuiceCalculator.Properties.Resources.JuiceJPG;
			this.pictureBox1.Location = new System.Drawing.Point(556, 41);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(66, 60);
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			// 
			// timerMessage
			// 
			this.timerMessage.Tick += new System.EventHandler(this.timerMessage_Tick);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(14, 75);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(70, 13);
			this.label13.TabIndex = 2;
			this.label13.Text = "Manufacturer";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(14, 106);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(67, 13);
			this.label15.TabIndex = 4;
			this.label15.Text = "Folder Name";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewIngredient,
            this.toolStripButtonRename,
            this.toolStripButtonDeleteIngredient,
            this.toolStripSeparator10,
            this.toolStripButtonAddToShopList,
            this.toolStripButtonManufacturer,
            this.toolStripButtonSave,
            this.toolStripButtonExit});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(636, 25);
			this.toolStrip1.TabIndex = 8;
			this.toolStrip1.Text = "Manufacturer";
			// 
			// toolStripButtonNewIngredient
			// 
			this.toolStripButtonNewIngredient.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNewIngredient.Image")));
			this.toolStripButtonNewIngredient.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNewIngredient.Name = "toolStripButtonNewIngredient";
			this.toolStripButtonNewIngredient.Size = new System.Drawing.Size(51, 22);
			this.toolStripButtonNewIngredient.Text = "New";
			this.toolStripButtonNewIngredient.ToolTipText = "Add new ingredient";
			this.toolStripButtonNewIngredient.Click += new System.EventHandler(this.addIngredientToolStripMenuItem_Click);
			// 
			// toolStripButtonRename
			// 
			this.toolStripButtonRename.Enabled = false;
			this.toolStripButtonRename.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRename.Image")));
			this.toolStripButtonRename.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRename.Name = "toolStripButtonRename";
			this.toolStripButtonRename.Size = new System.Drawing.Size(70, 22);
			this.toolStripButtonRename.Text = "Rename";
			this.toolStripButtonRename.ToolTipText = "Rename ingredient";
			this.toolStripButtonRename.Click += new System.EventHandler(this.buttoNRename_Click);
			// 
			// toolStripButtonDeleteIngredient
			// 
			this.toolStripButtonDeleteIngredient.Enabled = false;
			this.toolStripButtonDeleteIngredient.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDeleteIngredient.Image")));
			this.toolStripButtonDeleteIngredient.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDeleteIngredient.Name = "toolStripButtonDeleteIngredient";
			this.toolStripButtonDeleteIngredient.Size = new System.Drawing.Size(60, 22);
			this.toolStripButtonDeleteIngredient.Text = "Delete";
			this.toolStripButtonDeleteIngredient.ToolTipText = "Delete ingredient";
			this.toolStripButtonDeleteIngredient.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonAddToShopList
			// 
			this.toolStripButtonAddToShopList.Enabled = false;
			this.toolStripButtonAddToShopList.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAddToShopList.Image")));
			this.toolStripButtonAddToShopList.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAddToShopList.Name = "toolStripButtonAddToShopList";
			this.toolStripButtonAddToShopList.Size = new System.Drawing.Size(134, 22);
			this.toolStripButtonAddToShopList.Text = "Add to shopping list";
			this.toolStripButtonAddToShopList.ToolTipText = "Add to shopping list";
			this.toolStripButtonAddToShopList.Click += new System.EventHandler(this.toolStripButtonAddToShopList_Click);
			// 
			// toolStripButtonManufacturer
			// 
			this.toolStripButtonManufacturer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonManufacturer.Image")));
			this.toolStripButtonManufacturer.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonManufacturer.Name = "toolStripButtonManufacturer";
			this.toolStripButtonManufacturer.Size = new System.Drawing.Size(104, 22);
			this.toolStripButtonManufacturer.Text = "Manufacturers";
			this.toolStripButtonManufacturer.Click += new System.EventHandler(this.toolStripButtonManufacturer_Click);
			// 
			// toolStripButtonSave
			// 
			this.toolStripButtonSave.Enabled = false;
			this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
			this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSave.Name = "toolStripButtonSave";
			this.toolStripButtonSave.Size = new System.Drawing.Size(51, 22);
			this.toolStripButtonSave.Text = "Save";
			this.toolStripButtonSave.ToolTipText = "Update ingredient";
			this.toolStripButtonSave.Click += new System.EventHandler(this.buttonAddOrUpdate_Click);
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
			// pictureBoxLock
			// 
			this.pictureBoxLock.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLock.Image")));
			this.pictureBoxLock.Location = new System.Drawing.Point(422, 41);
			this.pictureBoxLock.Name = "pictureBoxLock";
			this.pictureBoxLock.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxLock.TabIndex = 10;
			this.pictureBoxLock.TabStop = false;
			this.pictureBoxLock.Visible = false;
			this.pictureBoxLock.Click += new System.EventHandler(this.pictureBox_Click);
			// 
			// pictureBoxUnlock
			// 
			this.pictureBoxUnlock.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxUnlock.Image")));
			this.pictureBoxUnlock.Location = new System.Drawing.Point(422, 41);
			this.pictureBoxUnlock.Name = "pictureBoxUnlock";
			this.pictureBoxUnlock.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxUnlock.TabIndex = 11;
			this.pictureBoxUnlock.TabStop = false;
			this.pictureBoxUnlock.Visible = false;
			this.pictureBoxUnlock.Click += new System.EventHandler(this.pictureBox_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelResults});
			this.statusStrip1.Location = new System.Drawing.Point(0, 673);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(636, 22);
			this.statusStrip1.TabIndex = 12;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// labelResults
			// 
			this.labelResults.AutoSize = false;
			this.labelResults.Name = "labelResults";
			this.labelResults.Size = new System.Drawing.Size(620, 17);
			this.labelResults.Text = "Ingredient updated";
			// 
			// AddIngredientForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(636, 695);
			this.Controls.Add(this.comboBoxUsedInRecipes);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.pictureBoxUnlock);
			this.Controls.Add(this.pictureBoxLock);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.labelRecipeCount);
			this.Controls.Add(this.comboBoxCategory);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.comboBoxManufacturer);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.groupBoxDefinition);
			this.Controls.Add(this.comboBoxName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddIngredientForm";
			this.SaveRestoreLocation = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add or update ingredient";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddIngredientForm_FormClosing);
			this.Load += new System.EventHandler(this.AddIngredientForm_Load);
			this.groupBoxDefinition.ResumeLayout(false);
			this.groupBoxDefinition.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInventoryThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInventory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownGrams)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownVG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPG)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCostML)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCost)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.contextMenuStripCopyPaste.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefaultPercentage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDrops)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNicotine)).EndInit();
			this.groupBoxType.ResumeLayout(false);
			this.groupBoxType.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnlock)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxDefinition;
		private System.Windows.Forms.GroupBox groupBoxType;
		private System.Windows.Forms.RadioButton radioButtonNicotine;
		private System.Windows.Forms.RadioButton radioButtonFlavor;
		private System.Windows.Forms.NumericUpDown numericUpDownDrops;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDownNicotine;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDownVG;
		private System.Windows.Forms.NumericUpDown numericUpDownPG;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.RichTextBox richTextBoxNotes;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numericUpDownDefaultPercentage;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBoxMLofVolume;
		private System.Windows.Forms.TextBox textBoxDropsToAdd;
		private System.Windows.Forms.Button buttonCalculate;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.RadioButton radioButtonOther;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.NumericUpDown numericUpDownCostML;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown numericUpDownCost;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.NumericUpDown numericUpDownGrams;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Timer timerMessage;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox comboBoxManufacturer;
		private IngredientComboBox comboBoxName;
		private System.Windows.Forms.NumericUpDown numericUpDownInventory;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox comboBoxCategory;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonNewIngredient;
		private System.Windows.Forms.ToolStripButton toolStripButtonRename;
		private System.Windows.Forms.ToolStripButton toolStripButtonDeleteIngredient;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripButton toolStripButtonSave;
		private System.Windows.Forms.ToolStripButton toolStripButtonExit;
		private System.Windows.Forms.NumericUpDown numericUpDownInventoryThreshold;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripCopyPaste;
		private System.Windows.Forms.ToolStripMenuItem cutCtrlXToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pastetextOnlyToolStripMenuItem;
		private TextBoxDateTime textBoxPurchaseDate;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.CheckBox checkBoxDeactivated;
		private System.Windows.Forms.Label labelRecipeCount;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.ToolStripButton toolStripButtonAddToShopList;
		private System.Windows.Forms.RadioButton radioButtonVG;
		private System.Windows.Forms.RadioButton radioButtonPG;
		private System.Windows.Forms.ComboBox comboBoxVendor;
		private System.Windows.Forms.ToolStripButton toolStripButtonManufacturer;
		private System.Windows.Forms.ComboBox comboBoxVolume;
		private System.Windows.Forms.PictureBox pictureBoxLock;
		private System.Windows.Forms.PictureBox pictureBoxUnlock;
		private System.Windows.Forms.TextBox textBoxLocation;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.ComboBox comboBoxUsedInRecipes;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel labelResults;
	}
}
