namespace EJuiceCalculator {
  partial class LabelLayoutForm {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose (bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent () {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelLayoutForm));
      this.label8 = new System.Windows.Forms.Label();
      this.numericUpDownLabelHeight = new System.Windows.Forms.NumericUpDown();
      this.labelWidth = new System.Windows.Forms.Label();
      this.numericUpDownLabelWidth = new System.Windows.Forms.NumericUpDown();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.numericUpDownLeftMargin = new System.Windows.Forms.NumericUpDown();
      this.numericUpDownTopMargin = new System.Windows.Forms.NumericUpDown();
      this.label11 = new System.Windows.Forms.Label();
      this.groupBoxSheetMeasurements = new System.Windows.Forms.GroupBox();
      this.numericUpDownSheetHeight = new System.Windows.Forms.NumericUpDown();
      this.label2 = new System.Windows.Forms.Label();
      this.numericUpDownSheetWidth = new System.Windows.Forms.NumericUpDown();
      this.label3 = new System.Windows.Forms.Label();
      this.groupBoxLabelSpacing = new System.Windows.Forms.GroupBox();
      this.numericUpDownRowSpacing = new System.Windows.Forms.NumericUpDown();
      this.numericUpDownColumnSpacing = new System.Windows.Forms.NumericUpDown();
      this.groupBoxSheetMargins = new System.Windows.Forms.GroupBox();
      this.groupBoxLabelMeasurements = new System.Windows.Forms.GroupBox();
      this.labelHeight = new System.Windows.Forms.Label();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.numericUpDownRows = new System.Windows.Forms.NumericUpDown();
      this.label4 = new System.Windows.Forms.Label();
      this.numericUpDownColumns = new System.Windows.Forms.NumericUpDown();
      this.label5 = new System.Windows.Forms.Label();
      this.groupBoxLabelInfo = new System.Windows.Forms.GroupBox();
      this.buttonUpdate = new System.Windows.Forms.Button();
      this.buttonExit = new System.Windows.Forms.Button();
      this.buttonSave = new System.Windows.Forms.Button();
      this.buttonRename = new System.Windows.Forms.Button();
      this.buttonDelete = new System.Windows.Forms.Button();
      this.buttonCreate = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.comboBoxName = new System.Windows.Forms.ComboBox();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLabelHeight)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLabelWidth)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeftMargin)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTopMargin)).BeginInit();
      this.groupBoxSheetMeasurements.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSheetHeight)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSheetWidth)).BeginInit();
      this.groupBoxLabelSpacing.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRowSpacing)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumnSpacing)).BeginInit();
      this.groupBoxSheetMargins.SuspendLayout();
      this.groupBoxLabelMeasurements.SuspendLayout();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).BeginInit();
      this.groupBoxLabelInfo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(10, 28);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(146, 13);
      this.label8.TabIndex = 0;
      this.label8.Text = "Space between each column";
      // 
      // numericUpDownLabelHeight
      // 
      this.numericUpDownLabelHeight.DecimalPlaces = 4;
      this.helpProvider1.SetHelpString(this.numericUpDownLabelHeight, "The height of each label in inches.");
      this.numericUpDownLabelHeight.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numericUpDownLabelHeight.Location = new System.Drawing.Point(181, 52);
      this.numericUpDownLabelHeight.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
      this.numericUpDownLabelHeight.Name = "numericUpDownLabelHeight";
      this.helpProvider1.SetShowHelp(this.numericUpDownLabelHeight, true);
      this.numericUpDownLabelHeight.Size = new System.Drawing.Size(67, 20);
      this.numericUpDownLabelHeight.TabIndex = 3;
      this.numericUpDownLabelHeight.Value = new decimal(new int[] { 5, 0, 0, 65536 });
      this.numericUpDownLabelHeight.ValueChanged += new System.EventHandler(this.NumericUpDownValueChangedEvent);
      // 
      // labelWidth
      // 
      this.labelWidth.AutoSize = true;
      this.labelWidth.Location = new System.Drawing.Point(16, 28);
      this.labelWidth.Name = "labelWidth";
      this.labelWidth.Size = new System.Drawing.Size(144, 13);
      this.labelWidth.TabIndex = 0;
      this.labelWidth.Text = "Width of each label in inches";
      // 
      // numericUpDownLabelWidth
      // 
      this.numericUpDownLabelWidth.DecimalPlaces = 4;
      this.helpProvider1.SetHelpString(this.numericUpDownLabelWidth, "The width of each label in inches.");
      this.numericUpDownLabelWidth.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numericUpDownLabelWidth.Location = new System.Drawing.Point(181, 26);
      this.numericUpDownLabelWidth.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
      this.numericUpDownLabelWidth.Name = "numericUpDownLabelWidth";
      this.helpProvider1.SetShowHelp(this.numericUpDownLabelWidth, true);
      this.numericUpDownLabelWidth.Size = new System.Drawing.Size(67, 20);
      this.numericUpDownLabelWidth.TabIndex = 1;
      this.numericUpDownLabelWidth.Value = new decimal(new int[] { 176, 0, 0, 131072 });
      this.numericUpDownLabelWidth.ValueChanged += new System.EventHandler(this.NumericUpDownValueChangedEvent);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(10, 54);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(129, 13);
      this.label9.TabIndex = 2;
      this.label9.Text = "Space between each row";
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(16, 26);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(136, 13);
      this.label10.TabIndex = 0;
      this.label10.Text = "Left margin before first label";
      // 
      // numericUpDownLeftMargin
      // 
      this.numericUpDownLeftMargin.DecimalPlaces = 4;
      this.helpProvider1.SetHelpString(this.numericUpDownLeftMargin, "Margin from the left side of the page to the first label.");
      this.numericUpDownLeftMargin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numericUpDownLeftMargin.Location = new System.Drawing.Point(157, 26);
      this.numericUpDownLeftMargin.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
      this.numericUpDownLeftMargin.Name = "numericUpDownLeftMargin";
      this.helpProvider1.SetShowHelp(this.numericUpDownLeftMargin, true);
      this.numericUpDownLeftMargin.Size = new System.Drawing.Size(67, 20);
      this.numericUpDownLeftMargin.TabIndex = 1;
      this.numericUpDownLeftMargin.Value = new decimal(new int[] { 2, 0, 0, 65536 });
      this.numericUpDownLeftMargin.ValueChanged += new System.EventHandler(this.NumericUpDownValueChangedEvent);
      // 
      // numericUpDownTopMargin
      // 
      this.numericUpDownTopMargin.DecimalPlaces = 4;
      this.helpProvider1.SetHelpString(this.numericUpDownTopMargin, "Margin from the top of the page to the first label.");
      this.numericUpDownTopMargin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numericUpDownTopMargin.Location = new System.Drawing.Point(157, 55);
      this.numericUpDownTopMargin.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
      this.numericUpDownTopMargin.Name = "numericUpDownTopMargin";
      this.helpProvider1.SetShowHelp(this.numericUpDownTopMargin, true);
      this.numericUpDownTopMargin.Size = new System.Drawing.Size(67, 20);
      this.numericUpDownTopMargin.TabIndex = 3;
      this.numericUpDownTopMargin.Value = new decimal(new int[] { 5, 0, 0, 65536 });
      this.numericUpDownTopMargin.ValueChanged += new System.EventHandler(this.NumericUpDownValueChangedEvent);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(16, 57);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(137, 13);
      this.label11.TabIndex = 2;
      this.label11.Text = "Top margin before first label";
      // 
      // groupBoxSheetMeasurements
      // 
      this.groupBoxSheetMeasurements.Controls.Add(this.numericUpDownSheetHeight);
      this.groupBoxSheetMeasurements.Controls.Add(this.label2);
      this.groupBoxSheetMeasurements.Controls.Add(this.numericUpDownSheetWidth);
      this.groupBoxSheetMeasurements.Controls.Add(this.label3);
      this.groupBoxSheetMeasurements.Location = new System.Drawing.Point(15, 30);
      this.groupBoxSheetMeasurements.Name = "groupBoxSheetMeasurements";
      this.groupBoxSheetMeasurements.Size = new System.Drawing.Size(178, 91);
      this.groupBoxSheetMeasurements.TabIndex = 0;
      this.groupBoxSheetMeasurements.TabStop = false;
      this.groupBoxSheetMeasurements.Text = "Sheet measurements (in inches)";
      // 
      // numericUpDownSheetHeight
      // 
      this.numericUpDownSheetHeight.DecimalPlaces = 4;
      this.helpProvider1.SetHelpString(this.numericUpDownSheetHeight, "Height of the page in inches.");
      this.numericUpDownSheetHeight.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numericUpDownSheetHeight.Location = new System.Drawing.Point(65, 55);
      this.numericUpDownSheetHeight.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
      this.numericUpDownSheetHeight.Name = "numericUpDownSheetHeight";
      this.helpProvider1.SetShowHelp(this.numericUpDownSheetHeight, true);
      this.numericUpDownSheetHeight.Size = new System.Drawing.Size(67, 20);
      this.numericUpDownSheetHeight.TabIndex = 3;
      this.numericUpDownSheetHeight.Value = new decimal(new int[] { 11, 0, 0, 0 });
      this.numericUpDownSheetHeight.ValueChanged += new System.EventHandler(this.NumericUpDownValueChangedEvent);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(16, 28);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(35, 13);
      this.label2.TabIndex = 0;
      this.label2.Text = "Width";
      // 
      // numericUpDownSheetWidth
      // 
      this.numericUpDownSheetWidth.DecimalPlaces = 4;
      this.helpProvider1.SetHelpString(this.numericUpDownSheetWidth, "Width of the page in inches.");
      this.numericUpDownSheetWidth.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numericUpDownSheetWidth.Location = new System.Drawing.Point(65, 26);
      this.numericUpDownSheetWidth.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
      this.numericUpDownSheetWidth.Name = "numericUpDownSheetWidth";
      this.helpProvider1.SetShowHelp(this.numericUpDownSheetWidth, true);
      this.numericUpDownSheetWidth.Size = new System.Drawing.Size(67, 20);
      this.numericUpDownSheetWidth.TabIndex = 1;
      this.numericUpDownSheetWidth.Value = new decimal(new int[] { 85, 0, 0, 65536 });
      this.numericUpDownSheetWidth.ValueChanged += new System.EventHandler(this.NumericUpDownValueChangedEvent);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(16, 57);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(38, 13);
      this.label3.TabIndex = 2;
      this.label3.Text = "Height";
      // 
      // groupBoxLabelSpacing
      // 
      this.groupBoxLabelSpacing.Controls.Add(this.numericUpDownRowSpacing);
      this.groupBoxLabelSpacing.Controls.Add(this.label8);
      this.groupBoxLabelSpacing.Controls.Add(this.numericUpDownColumnSpacing);
      this.groupBoxLabelSpacing.Controls.Add(this.label9);
      this.groupBoxLabelSpacing.Location = new System.Drawing.Point(287, 138);
      this.groupBoxLabelSpacing.Name = "groupBoxLabelSpacing";
      this.groupBoxLabelSpacing.Size = new System.Drawing.Size(318, 92);
      this.groupBoxLabelSpacing.TabIndex = 3;
      this.groupBoxLabelSpacing.TabStop = false;
      this.groupBoxLabelSpacing.Text = "Label spacing in inches";
      // 
      // numericUpDownRowSpacing
      // 
      this.numericUpDownRowSpacing.DecimalPlaces = 4;
      this.helpProvider1.SetHelpString(this.numericUpDownRowSpacing, "The space between each row of labels on the sheet.");
      this.numericUpDownRowSpacing.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numericUpDownRowSpacing.Location = new System.Drawing.Point(177, 52);
      this.numericUpDownRowSpacing.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
      this.numericUpDownRowSpacing.Name = "numericUpDownRowSpacing";
      this.helpProvider1.SetShowHelp(this.numericUpDownRowSpacing, true);
      this.numericUpDownRowSpacing.Size = new System.Drawing.Size(67, 20);
      this.numericUpDownRowSpacing.TabIndex = 3;
      this.numericUpDownRowSpacing.ValueChanged += new System.EventHandler(this.NumericUpDownValueChangedEvent);
      // 
      // numericUpDownColumnSpacing
      // 
      this.numericUpDownColumnSpacing.DecimalPlaces = 4;
      this.helpProvider1.SetHelpString(this.numericUpDownColumnSpacing, "The space between each column of labels on the sheet.");
      this.numericUpDownColumnSpacing.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.numericUpDownColumnSpacing.Location = new System.Drawing.Point(177, 26);
      this.numericUpDownColumnSpacing.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
      this.numericUpDownColumnSpacing.Name = "numericUpDownColumnSpacing";
      this.helpProvider1.SetShowHelp(this.numericUpDownColumnSpacing, true);
      this.numericUpDownColumnSpacing.Size = new System.Drawing.Size(67, 20);
      this.numericUpDownColumnSpacing.TabIndex = 1;
      this.numericUpDownColumnSpacing.Value = new decimal(new int[] { 3, 0, 0, 65536 });
      this.numericUpDownColumnSpacing.ValueChanged += new System.EventHandler(this.NumericUpDownValueChangedEvent);
      // 
      // groupBoxSheetMargins
      // 
      this.groupBoxSheetMargins.Controls.Add(this.label10);
      this.groupBoxSheetMargins.Controls.Add(this.numericUpDownLeftMargin);
      this.groupBoxSheetMargins.Controls.Add(this.numericUpDownTopMargin);
      this.groupBoxSheetMargins.Controls.Add(this.label11);
      this.groupBoxSheetMargins.Location = new System.Drawing.Point(219, 30);
      this.groupBoxSheetMargins.Name = "groupBoxSheetMargins";
      this.groupBoxSheetMargins.Size = new System.Drawing.Size(247, 91);
      this.groupBoxSheetMargins.TabIndex = 1;
      this.groupBoxSheetMargins.TabStop = false;
      this.groupBoxSheetMargins.Text = "Sheet margins (in inches)";
      // 
      // groupBoxLabelMeasurements
      // 
      this.groupBoxLabelMeasurements.Controls.Add(this.numericUpDownLabelHeight);
      this.groupBoxLabelMeasurements.Controls.Add(this.labelWidth);
      this.groupBoxLabelMeasurements.Controls.Add(this.numericUpDownLabelWidth);
      this.groupBoxLabelMeasurements.Controls.Add(this.labelHeight);
      this.groupBoxLabelMeasurements.Location = new System.Drawing.Point(15, 138);
      this.groupBoxLabelMeasurements.Name = "groupBoxLabelMeasurements";
      this.groupBoxLabelMeasurements.Size = new System.Drawing.Size(254, 92);
      this.groupBoxLabelMeasurements.TabIndex = 2;
      this.groupBoxLabelMeasurements.TabStop = false;
      this.groupBoxLabelMeasurements.Text = "Label measurements in inches";
      // 
      // labelHeight
      // 
      this.labelHeight.AutoSize = true;
      this.labelHeight.Location = new System.Drawing.Point(16, 54);
      this.labelHeight.Name = "labelHeight";
      this.labelHeight.Size = new System.Drawing.Size(147, 13);
      this.labelHeight.TabIndex = 2;
      this.labelHeight.Text = "Height of each label in inches";
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.numericUpDownRows);
      this.groupBox3.Controls.Add(this.label4);
      this.groupBox3.Controls.Add(this.numericUpDownColumns);
      this.groupBox3.Controls.Add(this.label5);
      this.groupBox3.Location = new System.Drawing.Point(15, 248);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(233, 92);
      this.groupBox3.TabIndex = 4;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Total labels on sheet";
      // 
      // numericUpDownRows
      // 
      this.helpProvider1.SetHelpString(this.numericUpDownRows, "The number of rows of labels on the sheet.");
      this.numericUpDownRows.Location = new System.Drawing.Point(104, 54);
      this.numericUpDownRows.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
      this.numericUpDownRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.numericUpDownRows.Name = "numericUpDownRows";
      this.helpProvider1.SetShowHelp(this.numericUpDownRows, true);
      this.numericUpDownRows.Size = new System.Drawing.Size(67, 20);
      this.numericUpDownRows.TabIndex = 3;
      this.numericUpDownRows.Value = new decimal(new int[] { 20, 0, 0, 0 });
      this.numericUpDownRows.ValueChanged += new System.EventHandler(this.NumericUpDownValueChangedEvent);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(16, 30);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(76, 13);
      this.label4.TabIndex = 0;
      this.label4.Text = "Labels per row";
      // 
      // numericUpDownColumns
      // 
      this.helpProvider1.SetHelpString(this.numericUpDownColumns, "The number of labels on each row of the sheet.");
      this.numericUpDownColumns.Location = new System.Drawing.Point(104, 28);
      this.numericUpDownColumns.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
      this.numericUpDownColumns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.numericUpDownColumns.Name = "numericUpDownColumns";
      this.helpProvider1.SetShowHelp(this.numericUpDownColumns, true);
      this.numericUpDownColumns.Size = new System.Drawing.Size(67, 20);
      this.numericUpDownColumns.TabIndex = 1;
      this.numericUpDownColumns.Value = new decimal(new int[] { 4, 0, 0, 0 });
      this.numericUpDownColumns.ValueChanged += new System.EventHandler(this.NumericUpDownValueChangedEvent);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(14, 56);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(81, 13);
      this.label5.TabIndex = 2;
      this.label5.Text = "Number of rows";
      // 
      // groupBoxLabelInfo
      // 
      this.groupBoxLabelInfo.Controls.Add(this.buttonUpdate);
      this.groupBoxLabelInfo.Controls.Add(this.groupBoxSheetMeasurements);
      this.groupBoxLabelInfo.Controls.Add(this.groupBoxLabelSpacing);
      this.groupBoxLabelInfo.Controls.Add(this.groupBoxSheetMargins);
      this.groupBoxLabelInfo.Controls.Add(this.groupBoxLabelMeasurements);
      this.groupBoxLabelInfo.Controls.Add(this.groupBox3);
      this.groupBoxLabelInfo.Enabled = false;
      this.groupBoxLabelInfo.Location = new System.Drawing.Point(14, 81);
      this.groupBoxLabelInfo.Name = "groupBoxLabelInfo";
      this.groupBoxLabelInfo.Size = new System.Drawing.Size(617, 353);
      this.groupBoxLabelInfo.TabIndex = 5;
      this.groupBoxLabelInfo.TabStop = false;
      this.groupBoxLabelInfo.Text = "Sheet/Label measurements";
      // 
      // buttonUpdate
      // 
      this.buttonUpdate.Location = new System.Drawing.Point(306, 267);
      this.buttonUpdate.Name = "buttonUpdate";
      this.buttonUpdate.Size = new System.Drawing.Size(112, 23);
      this.buttonUpdate.TabIndex = 5;
      this.buttonUpdate.Text = "Update label info";
      this.buttonUpdate.UseVisualStyleBackColor = true;
      this.buttonUpdate.Visible = false;
      this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
      // 
      // buttonExit
      // 
      this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.helpProvider1.SetHelpString(this.buttonExit, "Close the wiindow.");
      this.buttonExit.Location = new System.Drawing.Point(285, 464);
      this.buttonExit.Name = "buttonExit";
      this.helpProvider1.SetShowHelp(this.buttonExit, true);
      this.buttonExit.Size = new System.Drawing.Size(75, 23);
      this.buttonExit.TabIndex = 7;
      this.buttonExit.Text = "Exit";
      this.buttonExit.UseVisualStyleBackColor = true;
      this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
      // 
      // buttonSave
      // 
      this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonSave.Location = new System.Drawing.Point(133, 464);
      this.buttonSave.Name = "buttonSave";
      this.buttonSave.Size = new System.Drawing.Size(75, 23);
      this.buttonSave.TabIndex = 6;
      this.buttonSave.Text = "Save";
      this.buttonSave.UseVisualStyleBackColor = true;
      this.buttonSave.Visible = false;
      this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
      // 
      // buttonRename
      // 
      this.buttonRename.Enabled = false;
      this.buttonRename.Location = new System.Drawing.Point(301, 39);
      this.buttonRename.Name = "buttonRename";
      this.buttonRename.Size = new System.Drawing.Size(75, 23);
      this.buttonRename.TabIndex = 3;
      this.buttonRename.Text = "Rename";
      this.buttonRename.UseVisualStyleBackColor = true;
      this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
      // 
      // buttonDelete
      // 
      this.buttonDelete.Enabled = false;
      this.helpProvider1.SetHelpString(this.buttonDelete, "Delete the selected template");
      this.buttonDelete.Location = new System.Drawing.Point(400, 10);
      this.buttonDelete.Name = "buttonDelete";
      this.helpProvider1.SetShowHelp(this.buttonDelete, true);
      this.buttonDelete.Size = new System.Drawing.Size(75, 23);
      this.buttonDelete.TabIndex = 4;
      this.buttonDelete.Text = "Delete";
      this.buttonDelete.UseVisualStyleBackColor = true;
      this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
      // 
      // buttonCreate
      // 
      this.helpProvider1.SetHelpString(this.buttonCreate, "Create a new label sheet template");
      this.buttonCreate.Location = new System.Drawing.Point(301, 10);
      this.buttonCreate.Name = "buttonCreate";
      this.helpProvider1.SetShowHelp(this.buttonCreate, true);
      this.buttonCreate.Size = new System.Drawing.Size(75, 23);
      this.buttonCreate.TabIndex = 2;
      this.buttonCreate.Text = "Create";
      this.buttonCreate.UseVisualStyleBackColor = true;
      this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(11, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(62, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Label name";
      // 
      // comboBoxName
      // 
      this.comboBoxName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxName.FormattingEnabled = true;
      this.helpProvider1.SetHelpString(this.comboBoxName, "Select a predefined label sheet template");
      this.comboBoxName.Location = new System.Drawing.Point(79, 12);
      this.comboBoxName.Name = "comboBoxName";
      this.helpProvider1.SetShowHelp(this.comboBoxName, true);
      this.comboBoxName.Size = new System.Drawing.Size(205, 21);
      this.comboBoxName.TabIndex = 1;
      this.comboBoxName.SelectedIndexChanged += new System.EventHandler(this.comboBoxName_SelectedIndexChanged);
      this.comboBoxName.TextChanged += new System.EventHandler(this.comboBoxName_TextChanged);
      // 
      // pictureBox1
      // 
      this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pictureBox1.Image = global::EJuiceCalculator.Properties.Resources.JuiceJPG;
      this.pictureBox1.Location = new System.Drawing.Point(565, 15);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(66, 60);
      this.pictureBox1.TabIndex = 11;
      this.pictureBox1.TabStop = false;
      // 
      // LabelLayoutForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonExit;
      this.ClientSize = new System.Drawing.Size(645, 510);
      this.Controls.Add(this.pictureBox1);
      this.Controls.Add(this.groupBoxLabelInfo);
      this.Controls.Add(this.buttonExit);
      this.Controls.Add(this.buttonSave);
      this.Controls.Add(this.buttonRename);
      this.Controls.Add(this.buttonDelete);
      this.Controls.Add(this.buttonCreate);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.comboBoxName);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.HelpButton = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "LabelLayoutForm";
      this.SaveRestoreLocation = true;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Define label sizes";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LabelLayoutForm_FormClosing);
      this.Load += new System.EventHandler(this.LabelLayoutForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLabelHeight)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLabelWidth)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLeftMargin)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTopMargin)).EndInit();
      this.groupBoxSheetMeasurements.ResumeLayout(false);
      this.groupBoxSheetMeasurements.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSheetHeight)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSheetWidth)).EndInit();
      this.groupBoxLabelSpacing.ResumeLayout(false);
      this.groupBoxLabelSpacing.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRowSpacing)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumnSpacing)).EndInit();
      this.groupBoxSheetMargins.ResumeLayout(false);
      this.groupBoxSheetMargins.PerformLayout();
      this.groupBoxLabelMeasurements.ResumeLayout(false);
      this.groupBoxLabelMeasurements.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).EndInit();
      this.groupBoxLabelInfo.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.NumericUpDown numericUpDownLabelHeight;
    private System.Windows.Forms.Label labelWidth;
    private System.Windows.Forms.NumericUpDown numericUpDownLabelWidth;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.NumericUpDown numericUpDownLeftMargin;
    private System.Windows.Forms.NumericUpDown numericUpDownTopMargin;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.GroupBox groupBoxSheetMeasurements;
    private System.Windows.Forms.NumericUpDown numericUpDownSheetHeight;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.NumericUpDown numericUpDownSheetWidth;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.GroupBox groupBoxLabelSpacing;
    private System.Windows.Forms.NumericUpDown numericUpDownRowSpacing;
    private System.Windows.Forms.NumericUpDown numericUpDownColumnSpacing;
    private System.Windows.Forms.GroupBox groupBoxSheetMargins;
    private System.Windows.Forms.GroupBox groupBoxLabelMeasurements;
    private System.Windows.Forms.Label labelHeight;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.NumericUpDown numericUpDownRows;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.NumericUpDown numericUpDownColumns;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.GroupBox groupBoxLabelInfo;
    private System.Windows.Forms.Button buttonUpdate;
    private System.Windows.Forms.Button buttonExit;
    private System.Windows.Forms.Button buttonSave;
    private System.Windows.Forms.Button buttonRename;
    private System.Windows.Forms.Button buttonDelete;
    private System.Windows.Forms.Button buttonCreate;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comboBoxName;
    private System.Windows.Forms.HelpProvider helpProvider1;
    private System.Windows.Forms.PictureBox pictureBox1;
  }
}
