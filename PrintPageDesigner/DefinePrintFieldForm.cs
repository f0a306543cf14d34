/*
 * Collects font, colour and label placement for a print field without changing the field itself.
 * The constructor loads the IPictureBoxObject's current settings into the controls. The OK button
 * copies the choices into public fields and sets DialogResult to OK, so the caller reads TheFont,
 * TheColor, LabelType and LabelValue after the dialog returns. If the dialog closes another way,
 * those fields keep their defaults, with LabelValue as "". LabelTypeChecked enables the label box
 * whenever a prefix or suffix is chosen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using SelroFen;


namespace PrintPageDesigner
{
	/// <summary>
	/// Summary description for DefinePrintFieldForm.
	/// </summary>
	public class DefinePrintFieldForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Result fields, filled only by buttonOK_Click.
        /// </summary>
        public Font     TheFont;
        public XmlColor TheColor;
        public PictureObject.LabelTypes LabelType;
        public string   LabelValue = "";
		private System.ComponentModel.IContainer components;
        private PrintFontControl printFontControl1;
        private Button buttonOK;
        private GroupBox groupBox1;
        private TextBox textBoxLabel;
        private Label label1;
        private RadioButton radioButtonSuffix;
        private RadioButton radioButtonPrefix;
        private RadioButton radioButtonNone;
        private HelpProvider helpProvider1;

		public DefinePrintFieldForm(IPictureBoxObject theControl)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            printFontControl1.FontColor = theControl.ForeColor;
            printFontControl1.TheFont   = theControl.Font;

            // An unknown label type falls back to None. Checking Prefix or Suffix clears None,
            // which fires LabelTypeChecked and enables the text box; None starts checked, so
            // choosing it fires no event and the box stays disabled.
            switch (theControl.LabelType)
            {
                case PictureObject.LabelTypes.None:
                    radioButtonNone.Checked = true;
                    break;
                case PictureObject.LabelTypes.Prefix:
                    radioButtonPrefix.Checked = true;
                    break;
                case PictureObject.LabelTypes.Suffix:
                    radioButtonSuffix.Checked = true;
                    break;
                default:
                    radioButtonNone.Checked = true;
                    break;
            } // switch (theControl.LabelType)
            // With None selected the stored label value is not shown.
            if (radioButtonNone.Checked)
            {
                textBoxLabel.Text = "";
            }
            else
            {
                textBoxLabel.Text = theControl.LabelValue;
            }
        } // public DefinePrintFieldForm(IPictureBoxObject theControl)

        private void buttonOK_Click(object sender, EventArgs e)
        {
            TheFont         = printFontControl1.TheFont;
            // Converted to XmlColor through the type's explicit conversion from the value
            // FontColor returns.
            TheColor        = (XmlColor)printFontControl1.FontColor;
            // Set before Close so that ShowDialog returns OK.
            DialogResult    = DialogResult.OK;
            if (radioButtonNone.Checked)
            {
                LabelType = PictureObject.LabelTypes.None;
            }
            else if (radioButtonPrefix.Checked)
            {
                LabelType = PictureObject.LabelTypes.Prefix;
            }
            else
            {
                // Reached when neither None nor Prefix is checked.
                LabelType = PictureObject.LabelTypes.Suffix;
            }
            // The text is stored even when None is chosen: the box is only disabled, not cleared,
            // so it can still hold text typed before switching to None.
            LabelValue = textBoxLabel.Text.Trim();
            Close();
        }

        /// <summary>
        /// Wired only to the None button. Moving to or from any other button in the group toggles
        /// None, so this one handler covers every change.
        /// </summary>
        private void LabelTypeChecked(object sender, EventArgs e)
        {
            if (radioButtonNone.Checked)
            {
                textBoxLabel.Enabled = false;
            } // if (radioButtonNone.Checked)
            else
            {
                textBoxLabel.Enabled = true;
            } // else
        } // private void LabelTypeChecked(object sender, EventArgs e)

        private void DefinePrintFieldForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefinePrintFieldForm));
            this.printFontControl1 = new PrintPageDesigner.PrintFontControl();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButtonSuffix = new System.Windows.Forms.RadioButton();
            this.radioButtonPrefix = new System.Windows.Forms.RadioButton();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // printFontControl1
            // 
            this.printFontControl1.FontColor = System.Drawing.Color.Black;
            this.printFontControl1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.printFontControl1.GroupBoxLabel = "Field Font";
            this.printFontControl1.Location = new System.Drawing.Point(12, 12);
            this.printFontControl1.Name = "printFontControl1";
            this.printFontControl1.Size = new System.Drawing.Size(425, 119);
            this.printFontControl1.TabIndex = 0;
            this.printFontControl1.TheFont = new System.Drawing.Font("Arial", 10F);
            // 
            // buttonOK
            // 
            this.helpProvider1.SetHelpString(this.buttonOK, "Close the window.");
            this.buttonOK.Location = new System.Drawing.Point(192, 274);
            this.buttonOK.Name = "buttonOK";
            this.helpProvider1.SetShowHelp(this.buttonOK, true);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxLabel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radioButtonSuffix);
            this.groupBox1.Controls.Add(this.radioButtonPrefix);
            this.groupBox1.Controls.Add(this.radioButtonNone);
            this.groupBox1.Location = new System.Drawing.Point(12, 156);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(245, 96);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Add label";
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.Enabled = false;
            this.helpProvider1.SetHelpString(this.textBoxLabel, "The label to display.");
            this.textBoxLabel.Location = new System.Drawing.Point(83, 54);
            this.textBoxLabel.Name = "textBoxLabel";
            this.helpProvider1.SetShowHelp(this.textBoxLabel, true);
            this.textBoxLabel.Size = new System.Drawing.Size(145, 20);
            this.textBoxLabel.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Label value";
            // 
            // radioButtonSuffix
            // 
            this.radioButtonSuffix.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonSuffix, "Add a label after the field.");
            this.radioButtonSuffix.Location = new System.Drawing.Point(159, 28);
            this.radioButtonSuffix.Name = "radioButtonSuffix";
            this.helpProvider1.SetShowHelp(this.radioButtonSuffix, true);
            this.radioButtonSuffix.Size = new System.Drawing.Size(69, 17);
            this.radioButtonSuffix.TabIndex = 2;
            this.radioButtonSuffix.TabStop = true;
            this.radioButtonSuffix.Text = "After field";
            this.radioButtonSuffix.UseVisualStyleBackColor = true;
            // 
            // radioButtonPrefix
            // 
            this.radioButtonPrefix.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonPrefix, "Add a label before the field.");
            this.radioButtonPrefix.Location = new System.Drawing.Point(75, 28);
            this.radioButtonPrefix.Name = "radioButtonPrefix";
            this.helpProvider1.SetShowHelp(this.radioButtonPrefix, true);
            this.radioButtonPrefix.Size = new System.Drawing.Size(78, 17);
            this.radioButtonPrefix.TabIndex = 1;
            this.radioButtonPrefix.TabStop = true;
            this.radioButtonPrefix.Text = "Before field";
            this.radioButtonPrefix.UseVisualStyleBackColor = true;
            // 
            // radioButtonNone
            // 
            this.radioButtonNone.AutoSize = true;
            this.radioButtonNone.Checked = true;
            this.helpProvider1.SetHelpString(this.radioButtonNone, "Do not add any labels when displaying the field.");
            this.radioButtonNone.Location = new System.Drawing.Point(18, 28);
            this.radioButtonNone.Name = "radioButtonNone";
            this.helpProvider1.SetShowHelp(this.radioButtonNone, true);
            this.radioButtonNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonNone.TabIndex = 0;
            this.radioButtonNone.TabStop = true;
            this.radioButtonNone.Text = "None";
            this.radioButtonNone.UseVisualStyleBackColor = true;
            this.radioButtonNone.CheckedChanged += new System.EventHandler(this.LabelTypeChecked);
            // 
            // DefinePrintFieldForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 324);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.printFontControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefinePrintFieldForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Define field layout";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DefinePrintFieldForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	} // public class DefinePrintFieldForm : System.Windows.Forms.Form
} // namespace PrintPageDesigner
