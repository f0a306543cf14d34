/*
 * Two fixed-size password dialogs built in code: one takes a new password typed twice, the other
 * asks for the password of a named file. OK and Cancel carry DialogResult values, so ShowDialog
 * returns OK or Cancel, and AcceptButton and CancelButton map Enter and Esc to them. After OK the
 * caller reads ThePassword. SetPasswordForm keeps OK disabled until both boxes hold the same
 * non-blank text, rechecking on every edit in either box.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SelroFen
{
    /// <summary>
    /// Asks for a new password (typed twice) for saving an encrypted data file.
    /// </summary>
    public class SetPasswordForm : Form
    {
        public TextBox textBoxPassword;
        public TextBox textBoxConfirm;
        public Button buttonOk;
        private Button buttonCancel;

        /// <summary>
        /// Returns the text as typed, untrimmed, so leading and trailing spaces are part of the
        /// password even though the check only trims to test for blankness.
        /// </summary>
        public string ThePassword { get { return (textBoxPassword.Text); } }

        public SetPasswordForm()
        {
            Text = "Set file password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(300, 120);

            Controls.Add(new Label() { Text = "Password:", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label() { Text = "Confirm:", Location = new Point(12, 45), AutoSize = true });
            textBoxPassword = new TextBox() { Location = new Point(90, 12), Width = 198, UseSystemPasswordChar = true };
            textBoxConfirm = new TextBox() { Location = new Point(90, 42), Width = 198, UseSystemPasswordChar = true };
            // OK starts disabled because PasswordChanged runs only when text changes; without
            // this, OK could be clicked before anything is typed.
            buttonOk = new Button() { Text = "OK", Location = new Point(132, 82), DialogResult = DialogResult.OK, Enabled = false };
            buttonCancel = new Button() { Text = "Cancel", Location = new Point(213, 82), DialogResult = DialogResult.Cancel };
            // Both boxes share one handler, so the boxes can be filled in either order and OK
            // still follows whether they match, e.g. "abc" and "abd" keep it disabled.
            textBoxPassword.TextChanged += PasswordChanged;
            textBoxConfirm.TextChanged += PasswordChanged;
            Controls.AddRange(new Control[] { textBoxPassword, textBoxConfirm, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        private void PasswordChanged(object sender, EventArgs e)
        {
            // A blank password would leave the file unencrypted-looking but unreadable, so OK
            // needs a non-blank password typed the same twice.
            buttonOk.Enabled = textBoxPassword.Text.Trim() != "" && textBoxPassword.Text == textBoxConfirm.Text;
        }
    }

    /// <summary>
    /// Asks for the password of an encrypted data file.
    /// </summary>
    public class GetPasswordForm : Form
    {
        public TextBox textBoxPassword;
        private Button buttonOk;
        private Button buttonCancel;

        public string ThePassword { get { return (textBoxPassword.Text); } }

        public GetPasswordForm(string pathName)
        {
            // Only the file name goes in the title; Path.GetFileName drops the directory part.
            Text = "Password for " + Path.GetFileName(pathName);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(300, 90);

            Controls.Add(new Label() { Text = "Password:", Location = new Point(12, 15), AutoSize = true });
            textBoxPassword = new TextBox() { Location = new Point(90, 12), Width = 198, UseSystemPasswordChar = true };
            // Unlike SetPasswordForm, OK is enabled from the start, so an empty entry can be
            // returned with DialogResult.OK.
            buttonOk = new Button() { Text = "OK", Location = new Point(132, 52), DialogResult = DialogResult.OK };
            buttonCancel = new Button() { Text = "Cancel", Location = new Point(213, 52), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { textBoxPassword, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }
    }
}
