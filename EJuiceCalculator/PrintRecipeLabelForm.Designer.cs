namespace EJuiceCalculator
{
    partial class PrintRecipeLabelForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintRecipeLabelForm));
            this.buttonManage = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxDemo = new System.Windows.Forms.PictureBox();
            this.numericUpDownColumn = new CustomNumericUpDown();
            this.numericUpDownRow = new CustomNumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonExit = new System.Windows.Forms.Button();
            this.groupBoxRowColumn = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.checkBoxCenterText = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonChange = new System.Windows.Forms.Button();
            this.textBoxFontName = new System.Windows.Forms.TextBox();
            this.comboBoxPaper = new System.Windows.Forms.ComboBox();
            this.buttonPrintPreview = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonNameNone = new System.Windows.Forms.RadioButton();
            this.radioButtonNameLine3 = new System.Windows.Forms.RadioButton();
            this.radioButtonNameLine2 = new System.Windows.Forms.RadioButton();
            this.radioButtonNameLine1 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton1PGVGNone = new System.Windows.Forms.RadioButton();
            this.radioButtonPGVGLine3 = new System.Windows.Forms.RadioButton();
            this.radioButtonPGVGLine2 = new System.Windows.Forms.RadioButton();
            this.radioButtonPGVGLine1 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButtonDateNone = new System.Windows.Forms.RadioButton();
            this.radioButtonDateLine3 = new System.Windows.Forms.RadioButton();
            this.radioButtonDateLine2 = new System.Windows.Forms.RadioButton();
            this.radioButtonDateLine1 = new System.Windows.Forms.RadioButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.radioButtonLDateNone = new System.Windows.Forms.RadioButton();
            this.radioButtonLDateLine3 = new System.Windows.Forms.RadioButton();
            this.radioButtonLDateLine2 = new System.Windows.Forms.RadioButton();
            this.radioButtonLDateLine1 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow)).BeginInit();
            this.groupBoxRowColumn.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonManage
            // 
            this.helpProvider1.SetHelpString(this.buttonManage, "Launch the window to add/delete/modify the label sheet templates.");
            this.buttonManage.Location = new System.Drawing.Point(340, 10);
            this.buttonManage.Name = "buttonManage";
            this.helpProvider1.SetShowHelp(this.buttonManage, true);
            this.buttonManage.Size = new System.Drawing.Size(89, 23);
            this.buttonManage.TabIndex = 2;
            this.buttonManage.Text = "Manage Types";
            this.buttonManage.UseVisualStyleBackColor = true;
            this.buttonManage.Click += new System.EventHandler(this.buttonManage_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrint.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.helpProvider1.SetHelpString(this.buttonPrint, "Select a printer and print the label.");
            this.buttonPrint.Location = new System.Drawing.Point(100, 511);
            this.buttonPrint.Name = "buttonPrint";
            this.helpProvider1.SetShowHelp(this.buttonPrint, true);
            this.buttonPrint.Size = new System.Drawing.Size(75, 23);
            this.buttonPrint.TabIndex = 13;
            this.buttonPrint.Text = "Print";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.pictureBoxDemo);
            this.groupBox1.Location = new System.Drawing.Point(13, 285);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(418, 196);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sample printout";
            // 
            // pictureBoxDemo
            // 
            this.pictureBoxDemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpString(this.pictureBoxDemo, "A preview of what the label will look like when printed.");
            this.pictureBoxDemo.Location = new System.Drawing.Point(3, 16);
            this.pictureBoxDemo.Name = "pictureBoxDemo";
            this.helpProvider1.SetShowHelp(this.pictureBoxDemo, true);
            this.pictureBoxDemo.Size = new System.Drawing.Size(412, 177);
            this.pictureBoxDemo.TabIndex = 2;
            this.pictureBoxDemo.TabStop = false;
            this.pictureBoxDemo.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // numericUpDownColumn
            // 
            this.helpProvider1.SetHelpString(this.numericUpDownColumn, "Select the column of the next available on the sheet.");
            this.numericUpDownColumn.Location = new System.Drawing.Point(54, 55);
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
            this.helpProvider1.SetHelpString(this.numericUpDownRow, "Select the row of the next label available on the label sheet.");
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
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider1.SetHelpString(this.buttonExit, "Close the window.");
            this.buttonExit.Location = new System.Drawing.Point(289, 511);
            this.buttonExit.Name = "buttonExit";
            this.helpProvider1.SetShowHelp(this.buttonExit, true);
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 15;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // groupBoxRowColumn
            // 
            this.groupBoxRowColumn.Controls.Add(this.numericUpDownColumn);
            this.groupBoxRowColumn.Controls.Add(this.numericUpDownRow);
            this.groupBoxRowColumn.Controls.Add(this.label4);
            this.groupBoxRowColumn.Controls.Add(this.label3);
            this.groupBoxRowColumn.Enabled = false;
            this.groupBoxRowColumn.Location = new System.Drawing.Point(13, 79);
            this.groupBoxRowColumn.Name = "groupBoxRowColumn";
            this.groupBoxRowColumn.Size = new System.Drawing.Size(145, 86);
            this.groupBoxRowColumn.TabIndex = 6;
            this.groupBoxRowColumn.TabStop = false;
            this.groupBoxRowColumn.Text = "Print to label row/column";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Paper type";
            // 
            // fontDialog1
            // 
            this.fontDialog1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // checkBoxCenterText
            // 
            this.checkBoxCenterText.AutoSize = true;
            this.helpProvider1.SetHelpString(this.checkBoxCenterText, "Center each row printed on the label.");
            this.checkBoxCenterText.Location = new System.Drawing.Point(16, 179);
            this.checkBoxCenterText.Name = "checkBoxCenterText";
            this.helpProvider1.SetShowHelp(this.checkBoxCenterText, true);
            this.checkBoxCenterText.Size = new System.Drawing.Size(113, 17);
            this.checkBoxCenterText.TabIndex = 9;
            this.checkBoxCenterText.Text = "Center text in label";
            this.checkBoxCenterText.UseVisualStyleBackColor = true;
            this.checkBoxCenterText.CheckedChanged += new System.EventHandler(this.checkBoxCenterText_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Font";
            // 
            // buttonChange
            // 
            this.helpProvider1.SetHelpString(this.buttonChange, "Select a different font to use when printing the label.");
            this.buttonChange.Location = new System.Drawing.Point(340, 37);
            this.buttonChange.Name = "buttonChange";
            this.helpProvider1.SetShowHelp(this.buttonChange, true);
            this.buttonChange.Size = new System.Drawing.Size(75, 23);
            this.buttonChange.TabIndex = 5;
            this.buttonChange.Text = "Change";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // textBoxFontName
            // 
            this.textBoxFontName.Location = new System.Drawing.Point(84, 39);
            this.textBoxFontName.Name = "textBoxFontName";
            this.textBoxFontName.ReadOnly = true;
            this.textBoxFontName.Size = new System.Drawing.Size(240, 20);
            this.textBoxFontName.TabIndex = 4;
            // 
            // comboBoxPaper
            // 
            this.comboBoxPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaper.FormattingEnabled = true;
            this.helpProvider1.SetHelpString(this.comboBoxPaper, "Select the label sheet template to use when printing the label.");
            this.comboBoxPaper.Location = new System.Drawing.Point(84, 12);
            this.comboBoxPaper.Name = "comboBoxPaper";
            this.helpProvider1.SetShowHelp(this.comboBoxPaper, true);
            this.comboBoxPaper.Size = new System.Drawing.Size(240, 21);
            this.comboBoxPaper.TabIndex = 1;
            this.comboBoxPaper.SelectedIndexChanged += new System.EventHandler(this.comboBoxPaper_SelectedIndexChanged);
            // 
            // buttonPrintPreview
            // 
            this.buttonPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpProvider1.SetHelpString(this.buttonPrintPreview, "Select a printer and then launch a print-preview.");
            this.buttonPrintPreview.Location = new System.Drawing.Point(193, 511);
            this.buttonPrintPreview.Name = "buttonPrintPreview";
            this.helpProvider1.SetShowHelp(this.buttonPrintPreview, true);
            this.buttonPrintPreview.Size = new System.Drawing.Size(78, 23);
            this.buttonPrintPreview.TabIndex = 14;
            this.buttonPrintPreview.Text = "Print preview";
            this.buttonPrintPreview.UseVisualStyleBackColor = true;
            this.buttonPrintPreview.Click += new System.EventHandler(this.buttonPrintPreview_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonNameNone);
            this.groupBox2.Controls.Add(this.radioButtonNameLine3);
            this.groupBox2.Controls.Add(this.radioButtonNameLine2);
            this.groupBox2.Controls.Add(this.radioButtonNameLine1);
            this.groupBox2.Location = new System.Drawing.Point(177, 79);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(252, 44);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Recipe Name";
            // 
            // radioButtonNameNone
            // 
            this.radioButtonNameNone.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonNameNone, "Done print the recipe name on the label.");
            this.radioButtonNameNone.Location = new System.Drawing.Point(184, 19);
            this.radioButtonNameNone.Name = "radioButtonNameNone";
            this.helpProvider1.SetShowHelp(this.radioButtonNameNone, true);
            this.radioButtonNameNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonNameNone.TabIndex = 3;
            this.radioButtonNameNone.Text = "None";
            this.radioButtonNameNone.UseVisualStyleBackColor = true;
            this.radioButtonNameNone.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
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
            this.radioButtonNameLine3.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // radioButtonNameLine2
            // 
            this.radioButtonNameLine2.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonNameLine2, "Place the recipe name on line 2 of the label.");
            this.radioButtonNameLine2.Location = new System.Drawing.Point(66, 19);
            this.radioButtonNameLine2.Name = "radioButtonNameLine2";
            this.helpProvider1.SetShowHelp(this.radioButtonNameLine2, true);
            this.radioButtonNameLine2.Size = new System.Drawing.Size(54, 17);
            this.radioButtonNameLine2.TabIndex = 1;
            this.radioButtonNameLine2.Text = "Line 2";
            this.radioButtonNameLine2.UseVisualStyleBackColor = true;
            this.radioButtonNameLine2.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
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
            this.radioButtonNameLine1.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton1PGVGNone);
            this.groupBox3.Controls.Add(this.radioButtonPGVGLine3);
            this.groupBox3.Controls.Add(this.radioButtonPGVGLine2);
            this.groupBox3.Controls.Add(this.radioButtonPGVGLine1);
            this.groupBox3.Location = new System.Drawing.Point(177, 129);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(252, 44);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "PG/VG and MG";
            // 
            // radioButton1PGVGNone
            // 
            this.radioButton1PGVGNone.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButton1PGVGNone, "Don\'t print the PG/VG and nic levels on the label.");
            this.radioButton1PGVGNone.Location = new System.Drawing.Point(184, 19);
            this.radioButton1PGVGNone.Name = "radioButton1PGVGNone";
            this.helpProvider1.SetShowHelp(this.radioButton1PGVGNone, true);
            this.radioButton1PGVGNone.Size = new System.Drawing.Size(51, 17);
            this.radioButton1PGVGNone.TabIndex = 3;
            this.radioButton1PGVGNone.Text = "None";
            this.radioButton1PGVGNone.UseVisualStyleBackColor = true;
            this.radioButton1PGVGNone.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // radioButtonPGVGLine3
            // 
            this.radioButtonPGVGLine3.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonPGVGLine3, "Print PG/VG and Nic level on line 3 of the label.");
            this.radioButtonPGVGLine3.Location = new System.Drawing.Point(126, 19);
            this.radioButtonPGVGLine3.Name = "radioButtonPGVGLine3";
            this.helpProvider1.SetShowHelp(this.radioButtonPGVGLine3, true);
            this.radioButtonPGVGLine3.Size = new System.Drawing.Size(54, 17);
            this.radioButtonPGVGLine3.TabIndex = 2;
            this.radioButtonPGVGLine3.Text = "Line 3";
            this.radioButtonPGVGLine3.UseVisualStyleBackColor = true;
            this.radioButtonPGVGLine3.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // radioButtonPGVGLine2
            // 
            this.radioButtonPGVGLine2.AutoSize = true;
            this.radioButtonPGVGLine2.Checked = true;
            this.helpProvider1.SetHelpString(this.radioButtonPGVGLine2, "Print PG/VG and Nic level on line 2 of the label.");
            this.radioButtonPGVGLine2.Location = new System.Drawing.Point(66, 19);
            this.radioButtonPGVGLine2.Name = "radioButtonPGVGLine2";
            this.helpProvider1.SetShowHelp(this.radioButtonPGVGLine2, true);
            this.radioButtonPGVGLine2.Size = new System.Drawing.Size(54, 17);
            this.radioButtonPGVGLine2.TabIndex = 1;
            this.radioButtonPGVGLine2.TabStop = true;
            this.radioButtonPGVGLine2.Text = "Line 2";
            this.radioButtonPGVGLine2.UseVisualStyleBackColor = true;
            this.radioButtonPGVGLine2.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // radioButtonPGVGLine1
            // 
            this.radioButtonPGVGLine1.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonPGVGLine1, "Print PG/VG and Nic level on line 1 of the label. ");
            this.radioButtonPGVGLine1.Location = new System.Drawing.Point(6, 19);
            this.radioButtonPGVGLine1.Name = "radioButtonPGVGLine1";
            this.helpProvider1.SetShowHelp(this.radioButtonPGVGLine1, true);
            this.radioButtonPGVGLine1.Size = new System.Drawing.Size(54, 17);
            this.radioButtonPGVGLine1.TabIndex = 0;
            this.radioButtonPGVGLine1.Text = "Line 1";
            this.radioButtonPGVGLine1.UseVisualStyleBackColor = true;
            this.radioButtonPGVGLine1.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButtonDateNone);
            this.groupBox4.Controls.Add(this.radioButtonDateLine3);
            this.groupBox4.Controls.Add(this.radioButtonDateLine2);
            this.groupBox4.Controls.Add(this.radioButtonDateLine1);
            this.groupBox4.Location = new System.Drawing.Point(177, 179);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(252, 44);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Date";
            // 
            // radioButtonDateNone
            // 
            this.radioButtonDateNone.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonDateNone, "Don\'t print the date on the label.");
            this.radioButtonDateNone.Location = new System.Drawing.Point(184, 19);
            this.radioButtonDateNone.Name = "radioButtonDateNone";
            this.helpProvider1.SetShowHelp(this.radioButtonDateNone, true);
            this.radioButtonDateNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonDateNone.TabIndex = 3;
            this.radioButtonDateNone.Text = "None";
            this.radioButtonDateNone.UseVisualStyleBackColor = true;
            this.radioButtonDateNone.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // radioButtonDateLine3
            // 
            this.radioButtonDateLine3.AutoSize = true;
            this.radioButtonDateLine3.Checked = true;
            this.helpProvider1.SetHelpString(this.radioButtonDateLine3, "Print the current date on line 3 of the label.");
            this.radioButtonDateLine3.Location = new System.Drawing.Point(126, 19);
            this.radioButtonDateLine3.Name = "radioButtonDateLine3";
            this.helpProvider1.SetShowHelp(this.radioButtonDateLine3, true);
            this.radioButtonDateLine3.Size = new System.Drawing.Size(54, 17);
            this.radioButtonDateLine3.TabIndex = 2;
            this.radioButtonDateLine3.TabStop = true;
            this.radioButtonDateLine3.Text = "Line 3";
            this.radioButtonDateLine3.UseVisualStyleBackColor = true;
            this.radioButtonDateLine3.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // radioButtonDateLine2
            // 
            this.radioButtonDateLine2.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonDateLine2, "Print the current date on line 2 of the label.");
            this.radioButtonDateLine2.Location = new System.Drawing.Point(66, 19);
            this.radioButtonDateLine2.Name = "radioButtonDateLine2";
            this.helpProvider1.SetShowHelp(this.radioButtonDateLine2, true);
            this.radioButtonDateLine2.Size = new System.Drawing.Size(54, 17);
            this.radioButtonDateLine2.TabIndex = 1;
            this.radioButtonDateLine2.Text = "Line 2";
            this.radioButtonDateLine2.UseVisualStyleBackColor = true;
            this.radioButtonDateLine2.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // radioButtonDateLine1
            // 
            this.radioButtonDateLine1.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonDateLine1, "Print the current date on line 1 of the label.  ");
            this.radioButtonDateLine1.Location = new System.Drawing.Point(6, 19);
            this.radioButtonDateLine1.Name = "radioButtonDateLine1";
            this.helpProvider1.SetShowHelp(this.radioButtonDateLine1, true);
            this.radioButtonDateLine1.Size = new System.Drawing.Size(54, 17);
            this.radioButtonDateLine1.TabIndex = 0;
            this.radioButtonDateLine1.Text = "Line 1";
            this.radioButtonDateLine1.UseVisualStyleBackColor = true;
            this.radioButtonDateLine1.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // radioButtonLDateNone
            // 
            this.radioButtonLDateNone.AutoSize = true;
            this.radioButtonLDateNone.Checked = true;
            this.helpProvider1.SetHelpString(this.radioButtonLDateNone, "Don\'t print the date on the label.");
            this.radioButtonLDateNone.Location = new System.Drawing.Point(184, 19);
            this.radioButtonLDateNone.Name = "radioButtonLDateNone";
            this.helpProvider1.SetShowHelp(this.radioButtonLDateNone, true);
            this.radioButtonLDateNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonLDateNone.TabIndex = 3;
            this.radioButtonLDateNone.TabStop = true;
            this.radioButtonLDateNone.Text = "None";
            this.radioButtonLDateNone.UseVisualStyleBackColor = true;
            this.radioButtonLDateNone.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // radioButtonLDateLine3
            // 
            this.radioButtonLDateLine3.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonLDateLine3, "Print the current date on line 3 of the label.");
            this.radioButtonLDateLine3.Location = new System.Drawing.Point(126, 19);
            this.radioButtonLDateLine3.Name = "radioButtonLDateLine3";
            this.helpProvider1.SetShowHelp(this.radioButtonLDateLine3, true);
            this.radioButtonLDateLine3.Size = new System.Drawing.Size(54, 17);
            this.radioButtonLDateLine3.TabIndex = 2;
            this.radioButtonLDateLine3.Text = "Line 3";
            this.radioButtonLDateLine3.UseVisualStyleBackColor = true;
            this.radioButtonLDateLine3.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // radioButtonLDateLine2
            // 
            this.radioButtonLDateLine2.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonLDateLine2, "Print the current date on line 2 of the label.");
            this.radioButtonLDateLine2.Location = new System.Drawing.Point(66, 19);
            this.radioButtonLDateLine2.Name = "radioButtonLDateLine2";
            this.helpProvider1.SetShowHelp(this.radioButtonLDateLine2, true);
            this.radioButtonLDateLine2.Size = new System.Drawing.Size(54, 17);
            this.radioButtonLDateLine2.TabIndex = 1;
            this.radioButtonLDateLine2.Text = "Line 2";
            this.radioButtonLDateLine2.UseVisualStyleBackColor = true;
            this.radioButtonLDateLine2.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // radioButtonLDateLine1
            // 
            this.radioButtonLDateLine1.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonLDateLine1, "Print the current date on line 1 of the label.  ");
            this.radioButtonLDateLine1.Location = new System.Drawing.Point(6, 19);
            this.radioButtonLDateLine1.Name = "radioButtonLDateLine1";
            this.helpProvider1.SetShowHelp(this.radioButtonLDateLine1, true);
            this.radioButtonLDateLine1.Size = new System.Drawing.Size(54, 17);
            this.radioButtonLDateLine1.TabIndex = 0;
            this.radioButtonLDateLine1.Text = "Line 1";
            this.radioButtonLDateLine1.UseVisualStyleBackColor = true;
            this.radioButtonLDateLine1.CheckedChanged += new System.EventHandler(this.LinesChangedEvent);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButtonLDateNone);
            this.groupBox5.Controls.Add(this.radioButtonLDateLine3);
            this.groupBox5.Controls.Add(this.radioButtonLDateLine2);
            this.groupBox5.Controls.Add(this.radioButtonLDateLine1);
            this.groupBox5.Location = new System.Drawing.Point(177, 235);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(252, 44);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Last made date";
            // 
            // PrintRecipeLabelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 561);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonPrintPreview);
            this.Controls.Add(this.buttonManage);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.groupBoxRowColumn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxCenterText);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonChange);
            this.Controls.Add(this.textBoxFontName);
            this.Controls.Add(this.comboBoxPaper);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(362, 356);
            this.Name = "PrintRecipeLabelForm";
            this.SaveRestoreLocation = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Recipe Label";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintRecipeLabelForm_FormClosing_1);
            this.Load += new System.EventHandler(this.PrintRecipeLabelForm_Load);
            this.SizeChanged += new System.EventHandler(this.PrintRecipeLabelForm_SizeChanged);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRow)).EndInit();
            this.groupBoxRowColumn.ResumeLayout(false);
            this.groupBoxRowColumn.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonManage;
        private System.Windows.Forms.Button buttonPrint;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBoxDemo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.GroupBox groupBoxRowColumn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.CheckBox checkBoxCenterText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonChange;
        private System.Windows.Forms.TextBox textBoxFontName;
        private System.Windows.Forms.ComboBox comboBoxPaper;
        private System.Windows.Forms.Button buttonPrintPreview;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonNameNone;
        private System.Windows.Forms.RadioButton radioButtonNameLine3;
        private System.Windows.Forms.RadioButton radioButtonNameLine2;
        private System.Windows.Forms.RadioButton radioButtonNameLine1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton1PGVGNone;
        private System.Windows.Forms.RadioButton radioButtonPGVGLine3;
        private System.Windows.Forms.RadioButton radioButtonPGVGLine2;
        private System.Windows.Forms.RadioButton radioButtonPGVGLine1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButtonDateNone;
        private System.Windows.Forms.RadioButton radioButtonDateLine3;
        private System.Windows.Forms.RadioButton radioButtonDateLine2;
        private System.Windows.Forms.RadioButton radioButtonDateLine1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton radioButtonLDateNone;
        private System.Windows.Forms.RadioButton radioButtonLDateLine3;
        private System.Windows.Forms.RadioButton radioButtonLDateLine2;
        private System.Windows.Forms.RadioButton radioButtonLDateLine1;
        private CustomNumericUpDown numericUpDownColumn;
        private CustomNumericUpDown numericUpDownRow;
    }
}
