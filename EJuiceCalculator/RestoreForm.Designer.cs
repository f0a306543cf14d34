namespace EJuiceCalculator
{
    partial class RestoreForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestoreForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonOpenJuiceData = new System.Windows.Forms.Button();
            this.comboBoxJuiceData = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonRestoreSheet = new System.Windows.Forms.Button();
            this.comboBoxSheetFiles = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonRestoreLabel = new System.Windows.Forms.Button();
            this.comboBoxLabelFiles = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxBackupDirectory = new System.Windows.Forms.TextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonRestoreOptions = new System.Windows.Forms.Button();
            this.comboBoxOptions = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.buttonRestoreReports = new System.Windows.Forms.Button();
            this.comboBoxReportFiles = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::EJuiceCalculator.Properties.Resources.JuiceJPG;
            this.pictureBox1.Location = new System.Drawing.Point(494, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(66, 60);
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonOpenJuiceData);
            this.groupBox1.Controls.Add(this.comboBoxJuiceData);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(455, 106);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Open backed up Juice Data file";
            // 
            // buttonOpenJuiceData
            // 
            this.buttonOpenJuiceData.Enabled = false;
            this.buttonOpenJuiceData.Location = new System.Drawing.Point(190, 63);
            this.buttonOpenJuiceData.Name = "buttonOpenJuiceData";
            this.buttonOpenJuiceData.Size = new System.Drawing.Size(75, 23);
            this.buttonOpenJuiceData.TabIndex = 2;
            this.buttonOpenJuiceData.Text = "Open";
            this.buttonOpenJuiceData.UseVisualStyleBackColor = true;
            this.buttonOpenJuiceData.Click += new System.EventHandler(this.buttonOpenJuiceData_Click);
            // 
            // comboBoxJuiceData
            // 
            this.comboBoxJuiceData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJuiceData.FormattingEnabled = true;
            this.comboBoxJuiceData.Location = new System.Drawing.Point(87, 27);
            this.comboBoxJuiceData.Name = "comboBoxJuiceData";
            this.comboBoxJuiceData.Size = new System.Drawing.Size(347, 21);
            this.comboBoxJuiceData.TabIndex = 1;
            this.comboBoxJuiceData.SelectedIndexChanged += new System.EventHandler(this.comboBoxJuiceData_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Available files";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonRestoreSheet);
            this.groupBox2.Controls.Add(this.comboBoxSheetFiles);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(15, 250);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(545, 69);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Restore sheet definitions";
            // 
            // buttonRestoreSheet
            // 
            this.buttonRestoreSheet.Enabled = false;
            this.buttonRestoreSheet.Location = new System.Drawing.Point(452, 25);
            this.buttonRestoreSheet.Name = "buttonRestoreSheet";
            this.buttonRestoreSheet.Size = new System.Drawing.Size(75, 23);
            this.buttonRestoreSheet.TabIndex = 2;
            this.buttonRestoreSheet.Text = "Restore";
            this.buttonRestoreSheet.UseVisualStyleBackColor = true;
            this.buttonRestoreSheet.Click += new System.EventHandler(this.buttonRestoreSheet_Click);
            // 
            // comboBoxSheetFiles
            // 
            this.comboBoxSheetFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSheetFiles.FormattingEnabled = true;
            this.comboBoxSheetFiles.Location = new System.Drawing.Point(87, 27);
            this.comboBoxSheetFiles.Name = "comboBoxSheetFiles";
            this.comboBoxSheetFiles.Size = new System.Drawing.Size(347, 21);
            this.comboBoxSheetFiles.TabIndex = 1;
            this.comboBoxSheetFiles.SelectedIndexChanged += new System.EventHandler(this.comboBoxSheetFiles_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Available files";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonRestoreLabel);
            this.groupBox3.Controls.Add(this.comboBoxLabelFiles);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(15, 334);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(545, 69);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Restore label definitions";
            // 
            // buttonRestoreLabel
            // 
            this.buttonRestoreLabel.Enabled = false;
            this.buttonRestoreLabel.Location = new System.Drawing.Point(452, 25);
            this.buttonRestoreLabel.Name = "buttonRestoreLabel";
            this.buttonRestoreLabel.Size = new System.Drawing.Size(75, 23);
            this.buttonRestoreLabel.TabIndex = 2;
            this.buttonRestoreLabel.Text = "Restore";
            this.buttonRestoreLabel.UseVisualStyleBackColor = true;
            this.buttonRestoreLabel.Click += new System.EventHandler(this.buttonRestoreLabel_Click);
            // 
            // comboBoxLabelFiles
            // 
            this.comboBoxLabelFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLabelFiles.FormattingEnabled = true;
            this.comboBoxLabelFiles.Location = new System.Drawing.Point(87, 27);
            this.comboBoxLabelFiles.Name = "comboBoxLabelFiles";
            this.comboBoxLabelFiles.Size = new System.Drawing.Size(347, 21);
            this.comboBoxLabelFiles.TabIndex = 1;
            this.comboBoxLabelFiles.SelectedIndexChanged += new System.EventHandler(this.comboBoxLabelFiles_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Available files";
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(409, 18);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(55, 23);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(12, 23);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(84, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Backup location";
            // 
            // textBoxBackupDirectory
            // 
            this.textBoxBackupDirectory.Location = new System.Drawing.Point(102, 20);
            this.textBoxBackupDirectory.Name = "textBoxBackupDirectory";
            this.textBoxBackupDirectory.Size = new System.Drawing.Size(301, 20);
            this.textBoxBackupDirectory.TabIndex = 1;
            this.textBoxBackupDirectory.TextChanged += new System.EventHandler(this.textBoxBackupDirectory_TextChanged);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(249, 523);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonRestoreOptions);
            this.groupBox4.Controls.Add(this.comboBoxOptions);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Location = new System.Drawing.Point(15, 164);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(545, 69);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Restore options";
            // 
            // buttonRestoreOptions
            // 
            this.buttonRestoreOptions.Enabled = false;
            this.buttonRestoreOptions.Location = new System.Drawing.Point(452, 25);
            this.buttonRestoreOptions.Name = "buttonRestoreOptions";
            this.buttonRestoreOptions.Size = new System.Drawing.Size(75, 23);
            this.buttonRestoreOptions.TabIndex = 2;
            this.buttonRestoreOptions.Text = "Restore";
            this.buttonRestoreOptions.UseVisualStyleBackColor = true;
            this.buttonRestoreOptions.Click += new System.EventHandler(this.buttonRestoreOptions_Click);
            // 
            // comboBoxOptions
            // 
            this.comboBoxOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOptions.FormattingEnabled = true;
            this.comboBoxOptions.Location = new System.Drawing.Point(87, 27);
            this.comboBoxOptions.Name = "comboBoxOptions";
            this.comboBoxOptions.Size = new System.Drawing.Size(347, 21);
            this.comboBoxOptions.TabIndex = 1;
            this.comboBoxOptions.SelectedIndexChanged += new System.EventHandler(this.comboBoxOptions_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Available files";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.buttonRestoreReports);
            this.groupBox5.Controls.Add(this.comboBoxReportFiles);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Location = new System.Drawing.Point(15, 420);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(545, 69);
            this.groupBox5.TabIndex = 23;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Restore custom reports";
            // 
            // buttonRestoreReports
            // 
            this.buttonRestoreReports.Enabled = false;
            this.buttonRestoreReports.Location = new System.Drawing.Point(452, 25);
            this.buttonRestoreReports.Name = "buttonRestoreReports";
            this.buttonRestoreReports.Size = new System.Drawing.Size(75, 23);
            this.buttonRestoreReports.TabIndex = 2;
            this.buttonRestoreReports.Text = "Restore";
            this.buttonRestoreReports.UseVisualStyleBackColor = true;
            this.buttonRestoreReports.Click += new System.EventHandler(this.buttonRestoreReports_Click);
            // 
            // comboBoxReportFiles
            // 
            this.comboBoxReportFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReportFiles.FormattingEnabled = true;
            this.comboBoxReportFiles.Location = new System.Drawing.Point(87, 27);
            this.comboBoxReportFiles.Name = "comboBoxReportFiles";
            this.comboBoxReportFiles.Size = new System.Drawing.Size(347, 21);
            this.comboBoxReportFiles.TabIndex = 1;
            this.comboBoxReportFiles.SelectedIndexChanged += new System.EventHandler(this.comboBoxReportFiles_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Available files";
            // 
            // RestoreForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 570);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.textBoxBackupDirectory);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RestoreForm";
            this.SaveRestoreLocation = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Restore from backups";
            this.Load += new System.EventHandler(this.RestoreForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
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

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOpenJuiceData;
        private System.Windows.Forms.ComboBox comboBoxJuiceData;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonRestoreSheet;
        private System.Windows.Forms.ComboBox comboBoxSheetFiles;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonRestoreLabel;
        private System.Windows.Forms.ComboBox comboBoxLabelFiles;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBoxBackupDirectory;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonRestoreOptions;
        private System.Windows.Forms.ComboBox comboBoxOptions;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button buttonRestoreReports;
        private System.Windows.Forms.ComboBox comboBoxReportFiles;
        private System.Windows.Forms.Label label5;
    }
}
