using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroFen
{
    /// <summary>
    /// Small window with a progress bar and a Cancel button, shown while AutoUpdater downloads.
    /// UpdatePercentage and CloseWindow may be called from the download's threads.
    /// </summary>
    public class ProgressForm : Form
    {
        private ProgressBar progressBar;
        private Button buttonCancel;
        private volatile bool closeRequested = false;

        public ProgressForm(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(320, 80);

            progressBar = new ProgressBar() { Location = new Point(12, 12), Size = new Size(296, 23), Minimum = 0, Maximum = 100 };
            buttonCancel = new Button() { Text = "Cancel", Location = new Point(233, 45), DialogResult = DialogResult.Cancel };
            Controls.Add(progressBar);
            Controls.Add(buttonCancel);
            CancelButton = buttonCancel;
        }

        public void UpdatePercentage(int percentage)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<int>(UpdatePercentage), percentage);
                return;
            }
            progressBar.Value = Math.Max(0, Math.Min(100, percentage));
        }

        /// <summary>
        /// Closes the window with DialogResult.OK (the download has finished).
        /// </summary>
        public void CloseWindow()
        {
            // The download can finish before the window is shown; it then closes once shown.
            if (!IsHandleCreated)
            {
                closeRequested = true;
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(CloseWindow));
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (closeRequested)
                CloseWindow();
        }
    }
}
