/*
 * Edits a LabelObject in place: the constructor copies the object's font, colour and field type
 * into the controls, and the Exit button writes them back. Four radio buttons choose between a
 * typed constant value and three date or time field types, and CheckChangedEvent enables the value
 * box only for the constant choice. Exit updates the object before calling Close, so the
 * FormClosing check reads the object rather than the text box, and it keeps the dialog open while
 * a constant value is blank.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PrintPageDesigner
{
	/// <summary>
	/// Summary description for CustomLabelForm.
	/// </summary>
	public class CustomLabelForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The object being edited; changes are written straight into it, and no DialogResult is
		/// set.
		/// </summary>
		private LabelObject			TheObject;
		private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private RadioButton radioButtonConstant;
        private RadioButton radioButtonDateTime;
        private RadioButton radioButtonTimeHHMM;
        private RadioButton radioButtonDateMMDDYYYY;
        private Label label1;
        private TextBox textBoxValue;
        private Button buttonExit;
        private PrintFontControl printFontControl1;
        private HelpProvider helpProvider1;


		public CustomLabelForm( LabelObject theObject )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			TheObject = theObject;

			printFontControl1.FontColor	= TheObject.ForeColor;
			printFontControl1.TheFont	= TheObject.Font;
			// Any field type other than the three date and time types, ConstantValue included,
			// selects the constant button and shows the stored string; for the date and time types
			// the text box stays empty.
			if ( TheObject.FieldType == PictureObject.FieldTypes.ConstantDate )
			{
				radioButtonDateMMDDYYYY.Checked = true;
			}
			else if ( TheObject.FieldType ==PictureObject.FieldTypes.ConstantDateTime )
			{
				radioButtonDateTime.Checked = true;
			}
			else if ( TheObject.FieldType ==PictureObject.FieldTypes.ConstantTime )
			{
				radioButtonTimeHHMM.Checked = true;
			}
			else 
			{
				radioButtonConstant.Checked = true;
				textBoxValue.Text			= TheObject.ObjectStringValue;
			}
		} //public CustomLabelForm( LabelObject theObject )

		/// <summary>
		/// Wired to CheckedChanged of all four radio buttons, so it runs for both the button being
		/// cleared and the one being set, and the last call matches the final state.
		/// </summary>
		void CheckChangedEvent(object sender, System.EventArgs e)
		{
			if ( radioButtonConstant.Checked )
			{
				textBoxValue.Enabled	= true;
				return;
			}
			textBoxValue.Enabled	= false;
		} // void CheckChangedEvent(object sender, System.EventArgs e)

		void buttonExit_Click(object sender, System.EventArgs e)
		{

			// Font and colour are copied before the type branch, so they are kept whichever type
			// is chosen.
			TheObject.Font 			= printFontControl1.TheFont;
			TheObject.ForeColor		= printFontControl1.FontColor;
			if ( radioButtonConstant.Checked )
			{
				TheObject.FieldType			= PictureObject.FieldTypes.ConstantValue;
				TheObject.ObjectStringValue	= textBoxValue.Text;
			}
			else if ( radioButtonDateMMDDYYYY.Checked )
			{
				// For the date and time types ObjectStringValue is left as it was.
				TheObject.FieldType	= PictureObject.FieldTypes.ConstantDate;
			}
			else if ( radioButtonDateTime.Checked )
			{
				TheObject.FieldType	= PictureObject.FieldTypes.ConstantDateTime;
			}
			else if ( radioButtonTimeHHMM.Checked )
			{
				TheObject.FieldType	= PictureObject.FieldTypes.ConstantTime;
			}
			// Runs after FieldType and ObjectStringValue are assigned, so the refresh sees the new
			// values.
			TheObject.SetControlsTextValue( null, 0 );
			// Close raises FormClosing, which may cancel it and leave the dialog open.
			Close();
		} //void buttonExit_Click(object sender, System.EventArgs e)





		void CustomLabelForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Trim makes a whitespace-only value count as blank; a value of "  " cancels the
			// close. Because this reads the object, closing from the title bar is refused too when
			// the object is still a constant with a blank value.
			if ( TheObject.FieldType ==PictureObject.FieldTypes.ConstantValue && TheObject.ObjectStringValue.Trim() == "" )
			{
				e.Cancel = true;
				MessageBox.Show( "A value must be set for the constant value", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Stop );
			}
		} // void CustomLabelForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)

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
				} // if (components != null) 
			} // if( disposing )
			base.Dispose( disposing );
		} // protected override void Dispose( bool disposing )

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomLabelForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonConstant = new System.Windows.Forms.RadioButton();
            this.radioButtonDateTime = new System.Windows.Forms.RadioButton();
            this.radioButtonTimeHHMM = new System.Windows.Forms.RadioButton();
            this.radioButtonDateMMDDYYYY = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.buttonExit = new System.Windows.Forms.Button();
            this.printFontControl1 = new PrintPageDesigner.PrintFontControl();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonConstant);
            this.groupBox1.Controls.Add(this.radioButtonDateTime);
            this.groupBox1.Controls.Add(this.radioButtonTimeHHMM);
            this.groupBox1.Controls.Add(this.radioButtonDateMMDDYYYY);
            this.groupBox1.Location = new System.Drawing.Point(12, 151);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(211, 136);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Label type";
            // 
            // radioButtonConstant
            // 
            this.radioButtonConstant.AutoSize = true;
            this.radioButtonConstant.Checked = true;
            this.helpProvider1.SetHelpString(this.radioButtonConstant, "Display a constant value, value must be provided.");
            this.radioButtonConstant.Location = new System.Drawing.Point(6, 27);
            this.radioButtonConstant.Name = "radioButtonConstant";
            this.helpProvider1.SetShowHelp(this.radioButtonConstant, true);
            this.radioButtonConstant.Size = new System.Drawing.Size(96, 17);
            this.radioButtonConstant.TabIndex = 3;
            this.radioButtonConstant.TabStop = true;
            this.radioButtonConstant.Text = "Constant value";
            this.radioButtonConstant.UseVisualStyleBackColor = true;
            this.radioButtonConstant.CheckedChanged += new System.EventHandler(this.CheckChangedEvent);
            // 
            // radioButtonDateTime
            // 
            this.radioButtonDateTime.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonDateTime, "Display date and time.");
            this.radioButtonDateTime.Location = new System.Drawing.Point(6, 96);
            this.radioButtonDateTime.Name = "radioButtonDateTime";
            this.helpProvider1.SetShowHelp(this.radioButtonDateTime, true);
            this.radioButtonDateTime.Size = new System.Drawing.Size(197, 17);
            this.radioButtonDateTime.TabIndex = 2;
            this.radioButtonDateTime.Text = "Date/Time (MM/DD/YYYY HH:MM)";
            this.radioButtonDateTime.UseVisualStyleBackColor = true;
            this.radioButtonDateTime.CheckedChanged += new System.EventHandler(this.CheckChangedEvent);
            // 
            // radioButtonTimeHHMM
            // 
            this.radioButtonTimeHHMM.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonTimeHHMM, "Display the time as HH:MM.");
            this.radioButtonTimeHHMM.Location = new System.Drawing.Point(6, 73);
            this.radioButtonTimeHHMM.Name = "radioButtonTimeHHMM";
            this.helpProvider1.SetShowHelp(this.radioButtonTimeHHMM, true);
            this.radioButtonTimeHHMM.Size = new System.Drawing.Size(123, 17);
            this.radioButtonTimeHHMM.TabIndex = 1;
            this.radioButtonTimeHHMM.Text = "Time value (HH:MM)";
            this.radioButtonTimeHHMM.UseVisualStyleBackColor = true;
            this.radioButtonTimeHHMM.CheckedChanged += new System.EventHandler(this.CheckChangedEvent);
            // 
            // radioButtonDateMMDDYYYY
            // 
            this.radioButtonDateMMDDYYYY.AutoSize = true;
            this.helpProvider1.SetHelpString(this.radioButtonDateMMDDYYYY, "Display a date in MM/DD/YYYY format.");
            this.radioButtonDateMMDDYYYY.Location = new System.Drawing.Point(6, 50);
            this.radioButtonDateMMDDYYYY.Name = "radioButtonDateMMDDYYYY";
            this.helpProvider1.SetShowHelp(this.radioButtonDateMMDDYYYY, true);
            this.radioButtonDateMMDDYYYY.Size = new System.Drawing.Size(158, 17);
            this.radioButtonDateMMDDYYYY.TabIndex = 0;
            this.radioButtonDateMMDDYYYY.Text = "Date value (MM/DD/YYYY)";
            this.radioButtonDateMMDDYYYY.UseVisualStyleBackColor = true;
            this.radioButtonDateMMDDYYYY.CheckedChanged += new System.EventHandler(this.CheckChangedEvent);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(229, 180);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Value";
            // 
            // textBoxValue
            // 
            this.helpProvider1.SetHelpString(this.textBoxValue, "Enter the constant value that will be displayed.");
            this.textBoxValue.Location = new System.Drawing.Point(269, 177);
            this.textBoxValue.Name = "textBoxValue";
            this.helpProvider1.SetShowHelp(this.textBoxValue, true);
            this.textBoxValue.Size = new System.Drawing.Size(165, 20);
            this.textBoxValue.TabIndex = 2;
            // 
            // buttonExit
            // 
            this.helpProvider1.SetHelpString(this.buttonExit, "Close the window.");
            this.buttonExit.Location = new System.Drawing.Point(189, 307);
            this.buttonExit.Name = "buttonExit";
            this.helpProvider1.SetShowHelp(this.buttonExit, true);
            this.buttonExit.Size = new System.Drawing.Size(75, 23);
            this.buttonExit.TabIndex = 3;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // printFontControl1
            // 
            this.printFontControl1.FontColor = System.Drawing.Color.Black;
            this.printFontControl1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.printFontControl1.GroupBoxLabel = "Field Font";
            this.printFontControl1.Location = new System.Drawing.Point(12, 21);
            this.printFontControl1.Name = "printFontControl1";
            this.printFontControl1.Size = new System.Drawing.Size(425, 119);
            this.printFontControl1.TabIndex = 4;
            this.printFontControl1.TheFont = new System.Drawing.Font("Arial", 10F);
            // 
            // CustomLabelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 355);
            this.Controls.Add(this.printFontControl1);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomLabelForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Define custom label";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomLabelForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	} // public class CustomLabelForm : System.Windows.Forms.Form
} // namespace PrintPageDesigner
