using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    /// <summary>
    /// Shows the outcome of an import (or a merge): a one-line result and the lines logged while it ran.
    /// </summary>
    public class ImportResultsForm : MyFormClass
    {
        private Label labelResult;
        private ListBox listBoxResults;
        private Button buttonExit;

        /// <summary>
        /// A null list is allowed and leaves the results empty. Each string becomes one line.
        /// </summary>
        public ImportResultsForm(string title, string resultText, List<string> resultLines)
        {
            InitializeComponent();
            Text = title;
            labelResult.Text = resultText;
            if (resultLines != null)
            {
                foreach (string line in resultLines)
                {
                    listBoxResults.Items.Add(line);
                }
            }
        }

        private void InitializeComponent()
        {
            labelResult = new Label();
            listBoxResults = new ListBox();
            buttonExit = new Button();
            SuspendLayout();

            labelResult.AutoSize = true;
            labelResult.Location = new Point(12, 12);
            labelResult.Name = "labelResult";

            listBoxResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listBoxResults.HorizontalScrollbar = true;
            listBoxResults.IntegralHeight = false;
            listBoxResults.Location = new Point(12, 36);
            listBoxResults.Name = "listBoxResults";
            listBoxResults.Size = new Size(460, 250);

            buttonExit.Anchor = AnchorStyles.Bottom;
            buttonExit.Location = new Point(205, 296);
            buttonExit.Name = "buttonExit";
            buttonExit.Size = new Size(75, 23);
            buttonExit.Text = "Exit";
            buttonExit.Click += new EventHandler(buttonExit_Click);

            AcceptButton = buttonExit;
            CancelButton = buttonExit;
            ClientSize = new Size(484, 331);
            Controls.Add(labelResult);
            Controls.Add(listBoxResults);
            Controls.Add(buttonExit);
            MinimizeBox = false;
            MaximizeBox = false;
            Name = "ImportResultsForm";
            SaveRestoreLocation = true;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(ImportResultsForm_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Enter and Escape also reach here, because Exit is both AcceptButton and CancelButton.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ImportResultsForm_Load(object sender, EventArgs e)
        {
            HotKeyFunctionEntry[] entries = { new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ImportResultExit, buttonExit_Click) };
            HotKeyMonitor monitor = new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.ImportXMLResultsWindow, entries);
        }
    }
}
