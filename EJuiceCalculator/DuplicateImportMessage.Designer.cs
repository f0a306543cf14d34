namespace EJuiceCalculator
{
    partial class DuplicateImportMessage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DuplicateImportMessage));
            this.radioButtonDontImport = new System.Windows.Forms.RadioButton();
            this.radioButtonImporterChoose = new System.Windows.Forms.RadioButton();
            this.radioButtonUseThisName = new System.Windows.Forms.RadioButton();
            this.labelMessage = new System.Windows.Forms.Label();
            this.textBoxNewName = new System.Windows.Forms.TextBox();
            this.checkBoxApplyToAll = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButtonDontImport
            // 
            this.radioButtonDontImport.AutoSize = true;
            this.radioButtonDontImport.Location = new System.Drawing.Point(68, 82);
            this.radioButtonDontImport.Name = "radioButtonDontImport";
            this.radioButtonDontImport.Size = new System.Drawing.Size(81, 17);
            this.radioButtonDontImport.TabIndex = 2;
            this.radioButtonDontImport.Text = "Don't import";
            this.radioButtonDontImport.UseVisualStyleBackColor = true;
            // 
            // radioButtonImporterChoose
            // 
            this.radioButtonImporterChoose.AutoSize = true;
            this.radioButtonImporterChoose.Checked = true;
            this.radioButtonImporterChoose.Location = new System.Drawing.Point(68, 59);
            this.radioButtonImporterChoose.Name = "radioButtonImporterChoose";
            this.radioButtonImporterChoose.Size = new System.Drawing.Size(170, 17);
            this.radioButtonImporterChoose.TabIndex = 1;
            this.radioButtonImporterChoose.TabStop = true;
            this.radioButtonImporterChoose.Text = "Let importer choose new name";
            this.radioButtonImporterChoose.UseVisualStyleBackColor = true;
            // 
            // radioButtonUseThisName
            // 
            this.radioButtonUseThisName.AutoSize = true;
            this.radioButtonUseThisName.Location = new System.Drawing.Point(68, 105);
            this.radioButtonUseThisName.Name = "radioButtonUseThisName";
            this.radioButtonUseThisName.Size = new System.Drawing.Size(92, 17);
            this.radioButtonUseThisName.TabIndex = 3;
            this.radioButtonUseThisName.Text = "Use this name";
            this.radioButtonUseThisName.UseVisualStyleBackColor = true;
            this.radioButtonUseThisName.CheckedChanged += new System.EventHandler(this.radioButtonUseThisName_CheckedChanged);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(29, 25);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(308, 13);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Recipe XXXXXXXXX already exists. What would you like to do?";
            // 
            // textBoxNewName
            // 
            this.textBoxNewName.Enabled = false;
            this.textBoxNewName.Location = new System.Drawing.Point(105, 128);
            this.textBoxNewName.Name = "textBoxNewName";
            this.textBoxNewName.Size = new System.Drawing.Size(216, 20);
            this.textBoxNewName.TabIndex = 4;
            this.textBoxNewName.TextChanged += new System.EventHandler(this.textBoxNewName_TextChanged);
            // 
            // checkBoxApplyToAll
            // 
            this.checkBoxApplyToAll.AutoSize = true;
            this.checkBoxApplyToAll.Checked = true;
            this.checkBoxApplyToAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxApplyToAll.Location = new System.Drawing.Point(32, 172);
            this.checkBoxApplyToAll.Name = "checkBoxApplyToAll";
            this.checkBoxApplyToAll.Size = new System.Drawing.Size(128, 17);
            this.checkBoxApplyToAll.TabIndex = 5;
            this.checkBoxApplyToAll.Text = "Apply to all duplicates";
            this.checkBoxApplyToAll.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::EJuiceCalculator.Properties.Resources.JuiceJPG;
            this.pictureBox1.Location = new System.Drawing.Point(369, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(66, 60);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(186, 207);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // DuplicateImportMessage
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 259);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.checkBoxApplyToAll);
            this.Controls.Add(this.textBoxNewName);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.radioButtonUseThisName);
            this.Controls.Add(this.radioButtonImporterChoose);
            this.Controls.Add(this.radioButtonDontImport);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DuplicateImportMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Duplicate Recipe";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonDontImport;
        private System.Windows.Forms.RadioButton radioButtonImporterChoose;
        private System.Windows.Forms.RadioButton radioButtonUseThisName;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.TextBox textBoxNewName;
        private System.Windows.Forms.CheckBox checkBoxApplyToAll;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button buttonOK;
    }
}
