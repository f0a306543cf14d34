using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace EJuiceCalculator {
    partial class WeightDoesntMatchForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WeightDoesntMatchForm));
            this.richTextBoxMsg = new RichTextBox();
            this.checkBoxNotAgain = new CheckBox();
            this.buttonKeep = new Button();
            this.buttonNew = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // richTextBoxMsg
            // 
            this.richTextBoxMsg.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.richTextBoxMsg.BorderStyle = BorderStyle.None;
            this.richTextBoxMsg.Location = new Point(12, 12);
            this.richTextBoxMsg.Name = "richTextBoxMsg";
            this.richTextBoxMsg.ReadOnly = true;
            this.richTextBoxMsg.Size = new Size(322, 163);
            this.richTextBoxMsg.TabIndex = 0;
            this.richTextBoxMsg.TabStop = false;
            this.richTextBoxMsg.Text = "";
            this.richTextBoxMsg.ContentsResized += new ContentsResizedEventHandler(this.richTextBoxMsg_ContentsResized);
            // 
            // checkBoxNotAgain
            // 
            this.checkBoxNotAgain.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.checkBoxNotAgain.AutoSize = true;
            this.checkBoxNotAgain.Location = new Point(101, 191);
            this.checkBoxNotAgain.Name = "checkBoxNotAgain";
            this.checkBoxNotAgain.Size = new Size(144, 17);
            this.checkBoxNotAgain.TabIndex = 1;
            this.checkBoxNotAgain.Text = "Don't show me this again";
            this.checkBoxNotAgain.UseVisualStyleBackColor = true;
            // 
            // buttonKeep
            // 
            this.buttonKeep.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonKeep.Location = new Point(73, 223);
            this.buttonKeep.Name = "buttonKeep";
            this.buttonKeep.Size = new Size(92, 23);
            this.buttonKeep.TabIndex = 2;
            this.buttonKeep.Text = "Keep value";
            this.buttonKeep.UseVisualStyleBackColor = true;
            this.buttonKeep.Click += new System.EventHandler(this.CloseForm);
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonNew.Location = new Point(182, 223);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new Size(92, 23);
            this.buttonNew.TabIndex = 3;
            this.buttonNew.Text = "Use new value";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.CloseForm);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(136, 262);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.CloseForm);
            // 
            // WeightDoesntMatchForm
            // 
            this.AcceptButton = this.buttonKeep;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(346, 306);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonKeep);
            this.Controls.Add(this.checkBoxNotAgain);
            this.Controls.Add(this.richTextBoxMsg);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WeightDoesntMatchForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Weight may not be valid";
            this.Load += new System.EventHandler(this.WeightDoesntMatchForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RichTextBox richTextBoxMsg;
        private CheckBox checkBoxNotAgain;
        private Button buttonKeep;
        private Button buttonNew;
        private Button buttonCancel;
    }
}
