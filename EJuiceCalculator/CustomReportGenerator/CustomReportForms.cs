/*
 * Two modal dialogs for custom reports, with their controls built in code in the constructors.
 * CustomNewReportForm takes a name and accepts it only when, after trimming, it is not empty and
 * FindReport finds no report with it; the name is then left in ReportName with DialogResult OK.
 * CustomDefineColumnForm offers every value in CustomReportColumn.AllFields in a drop-down,
 * preselects the column's current value, and on Apply writes the chosen value and header straight
 * into the column it was given. On Load, each form maps its hot keys to the same handlers its
 * buttons use, so a key press goes through the same checks as a click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelroFen;
using PrintPageDesigner;

namespace CustomReportGenerator
{
    /// <summary>
    /// The "create new report" window: asks for a report name that no other report uses. Also used
    /// for the names of copied, renamed and imported reports.
    /// </summary>
    public class CustomNewReportForm : Form
    {
        /// <summary>
        /// Only read here, to reject duplicate names; this form never adds a report to it.
        /// </summary>
        private CustomReports OurReports;
        private Label labelName;
        public TextBox textBoxName;
        private Button buttonCreate;
        private Button buttonExit;

        /// <summary>
        /// The trimmed name, set when Create is accepted.
        /// </summary>
        public string ReportName { get; private set; } = "";

        /// <summary>
        /// startName pre-fills the name box and title becomes the window caption, so one window
        /// serves each purpose in the summary.
        /// </summary>
        public CustomNewReportForm(CustomReports ourReports, string startName, string title)
        {
            OurReports = ourReports;

            labelName = new Label();
            textBoxName = new TextBox();
            buttonCreate = new Button();
            buttonExit = new Button();

            labelName.AutoSize = true;
            labelName.Location = new Point(12, 15);
            labelName.Text = "Report name";
            textBoxName.Location = new Point(90, 12);
            textBoxName.Size = new Size(200, 20);
            textBoxName.Text = startName;
            buttonCreate.Location = new Point(134, 45);
            buttonCreate.Text = "Create";
            buttonCreate.Click += new EventHandler(buttonCreate_Click);
            buttonExit.Location = new Point(215, 45);
            buttonExit.Text = "Exit";
            // A button with a DialogResult closes a modal dialog without a Click handler, so the
            // Exit button needs none of its own.
            buttonExit.DialogResult = DialogResult.Cancel;

            Controls.Add(labelName);
            Controls.Add(textBoxName);
            Controls.Add(buttonCreate);
            Controls.Add(buttonExit);
            // Enter runs the Create checks, and Escape cancels.
            AcceptButton = buttonCreate;
            CancelButton = buttonExit;
            ClientSize = new Size(305, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
            Load += new EventHandler(CustomNewReportForm_Load);
        }

        private void CustomNewReportForm_Load(object sender, EventArgs e)
        {
            // The hot keys call the button handlers, so Create by key is checked exactly as Create
            // by click.
            HotKeyFunctionEntry[] ourHotKeys =
                {   new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.CustomNewCreate, new HotKeyFunctionEntry.HotKeyEventHandler(buttonCreate_Click)),
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.CustomNewCancel, new HotKeyFunctionEntry.HotKeyEventHandler(buttonExit_Click)),
                };
            // The monitor is created and not stored; it is given this window, the current options
            // and the window type to find its keys.
            new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.CustomNewReportWindow, ourHotKeys);
        }

        /// <summary>
        /// Wired only to the cancel hot key; the Exit button closes through its DialogResult.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public void buttonCreate_Click(object sender, EventArgs e)
        {
            // Trimming makes a name of spaces count as empty, and the trimmed name is the one
            // stored.
            string name = textBoxName.Text.Trim();

            // On either error the message is shown and the form stays open for another try.
            if (name == "")
            {
                MessageBox.Show("A report name must be entered.", "No name", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // FindReport ignores case, so "Sales" is rejected when "sales" exists.
            if (OurReports.FindReport(name) != null)
            {
                MessageBox.Show("A report with this name already exists.", "Duplicate name", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // ReportName stays "" on every cancel path, so callers must check DialogResult before
            // using it.
            ReportName = name;
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    /// <summary>
    /// The "define column data" window: the column's header and the recipe or ingredient value it
    /// shows. Apply writes them into the column.
    /// </summary>
    public class CustomDefineColumnForm : Form
    {
        /// <summary>
        /// Edited in place by Apply; Cancel leaves it untouched.
        /// </summary>
        private CustomReportColumn TheColumn;
        private Label labelHeader;
        public TextBox textBoxHeader;
        private Label labelField;
        public ComboBox comboBoxField;
        private Button buttonApply;
        private Button buttonCancel;

        public CustomDefineColumnForm(CustomReportColumn theColumn)
        {
            TheColumn = theColumn;

            labelHeader = new Label();
            textBoxHeader = new TextBox();
            labelField = new Label();
            comboBoxField = new ComboBox();
            buttonApply = new Button();
            buttonCancel = new Button();

            labelHeader.AutoSize = true;
            labelHeader.Location = new Point(12, 15);
            labelHeader.Text = "Column header";
            textBoxHeader.Location = new Point(110, 12);
            textBoxHeader.Size = new Size(220, 20);
            labelField.AutoSize = true;
            labelField.Location = new Point(12, 45);
            labelField.Text = "Column data";
            comboBoxField.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxField.Location = new Point(110, 42);
            comboBoxField.Size = new Size(220, 21);
            buttonApply.Location = new Point(174, 75);
            buttonApply.Text = "Apply";
            buttonApply.Click += new EventHandler(buttonApply_Click);
            buttonCancel.Location = new Point(255, 75);
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;

            Controls.Add(labelHeader);
            Controls.Add(textBoxHeader);
            Controls.Add(labelField);
            Controls.Add(comboBoxField);
            Controls.Add(buttonApply);
            Controls.Add(buttonCancel);
            AcceptButton = buttonApply;
            CancelButton = buttonCancel;
            ClientSize = new Size(345, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Define column data";
            Load += new EventHandler(CustomDefineColumnForm_Load);

            // Items go in the order of AllFields, so drop-down index i stands for AllFields[i];
            // Apply reads the field back by that index.
            foreach (PictureObject.FieldTypes theField in CustomReportColumn.AllFields)
            {
                comboBoxField.Items.Add(CustomReportColumn.GetFieldName(theField));
            }
            // IndexOf gives -1 when the column's Field is not in AllFields, and Math.Max then
            // selects the first entry instead.
            comboBoxField.SelectedIndex = Math.Max(0, Array.IndexOf(CustomReportColumn.AllFields, TheColumn.Field));
            textBoxHeader.Text = TheColumn.Header;
        }

        private void CustomDefineColumnForm_Load(object sender, EventArgs e)
        {
            HotKeyFunctionEntry[] ourHotKeys =
                {   new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.CustomDataApply, new HotKeyFunctionEntry.HotKeyEventHandler(buttonApply_Click)),
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.CustomDataCancel, new HotKeyFunctionEntry.HotKeyEventHandler(buttonCancel_Click)),
                };
            new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.CustomDefineReportData, ourHotKeys);
        }

        /// <summary>
        /// Wired only to the cancel hot key; the Cancel button closes through its DialogResult.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// An empty header takes the label of the chosen value.
        /// </summary>
        public void buttonApply_Click(object sender, EventArgs e)
        {
            // The drop-down is a DropDownList with an index set in the constructor, so the index
            // maps back to a field by the AllFields order.
            TheColumn.Field = CustomReportColumn.AllFields[comboBoxField.SelectedIndex];
            TheColumn.Header = textBoxHeader.Text.Trim();
            // The header is tested after trimming, so one of only spaces also takes the value's
            // label.
            if (TheColumn.Header == "")
            {
                TheColumn.Header = PictureObject.GetFieldLabel(TheColumn.Field);
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
