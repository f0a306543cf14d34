/*
 * Modal dialog that collects a page name. OK runs the checks in buttonOK_Click and closes with
 * DialogResult.OK only when they pass, leaving the trimmed name in NewName. Cancel closes straight
 * away and leaves NewName empty. The PageDefinitions passed to the constructor are only read, to
 * look for a clash.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PrintPageDesigner
{
    /// <summary>
    /// Asks for the name of a new page layout. The name must be filled in and must not be used by
    /// another page in the definitions.
    /// </summary>
    public class GetNewPageNameForm : Form
    {
        /// <summary>
        /// May be null; the duplicate check is then skipped and any non-blank name is accepted.
        /// </summary>
        private PageDefinitions OurPageDefinitions;
        private Label labelName;
        private TextBox textBoxName;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// The trimmed name typed by the user, set when OK is accepted.
        /// </summary>
        public string NewName { get; private set; } = "";

        public GetNewPageNameForm(PageDefinitions ourPageDefinitions)
        {
            OurPageDefinitions = ourPageDefinitions;

            labelName = new Label();
            textBoxName = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();

            labelName.AutoSize = true;
            labelName.Location = new Point(12, 15);
            labelName.Text = "Page name";
            textBoxName.Location = new Point(80, 12);
            textBoxName.Size = new Size(200, 20);
            buttonOK.Location = new Point(124, 45);
            buttonOK.Text = "OK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.Location = new Point(205, 45);
            buttonCancel.Text = "Cancel";
            // Cancel closes the dialog through its DialogResult alone. OK has no DialogResult, so
            // a failed check can return and keep the dialog open.
            buttonCancel.DialogResult = DialogResult.Cancel;

            Controls.Add(labelName);
            Controls.Add(textBoxName);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            // Enter runs the same checks as clicking OK, and Escape cancels.
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(295, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "New page";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Trimming means "  Front " is stored as "Front", and a name of only spaces is refused
            // as empty.
            string name = textBoxName.Text.Trim();

            if (name == "")
            {
                MessageBox.Show("A page name must be entered.", "No name", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Names match ignoring case, so "front" is refused when a page "Front" exists.
            if (OurPageDefinitions != null && OurPageDefinitions.PageEntries != null
                && OurPageDefinitions.PageEntries.Any(layout => string.Equals(layout.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                MessageBox.Show("A page with this name already exists.", "Duplicate name", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // NewName is set only here, so a caller should read it only after a DialogResult.OK.
            NewName = name;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
