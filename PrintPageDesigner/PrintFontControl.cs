/*
 * Holds a font and a colour and shows them as a sample label whose text is the font's name and
 * size. Confirming the font dialog replaces both together. Setting TheFont or FontColor from code
 * refreshes the sample the same way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrintPageDesigner
{
    /// <summary>
    /// A framed box that shows a print font and its colour and lets the user change both with the
    /// font dialog.
    /// </summary>
    public class PrintFontControl : UserControl
    {
        private GroupBox groupBoxFont;
        private Label labelSample;
        private Button buttonChangeFont;

        /// <summary>
        /// This is the default until a caller or the dialog sets one, so the sample has something
        /// to show from the constructor on.
        /// </summary>
        private Font theFont = new Font("Arial", 10F);
        private Color fontColor = Color.Black;

        public PrintFontControl()
        {
            groupBoxFont = new GroupBox();
            labelSample = new Label();
            buttonChangeFont = new Button();

            groupBoxFont.Dock = DockStyle.Fill;
            groupBoxFont.Text = "Font";

            labelSample.Location = new Point(10, 20);
            labelSample.Size = new Size(300, 90);
            // Anchored on all sides, the sample grows with the frame while the button stays at the
            // top right.
            labelSample.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            labelSample.TextAlign = ContentAlignment.MiddleLeft;

            buttonChangeFont.Text = "Change font";
            buttonChangeFont.Size = new Size(90, 23);
            buttonChangeFont.Location = new Point(320, 20);
            buttonChangeFont.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonChangeFont.Click += new EventHandler(buttonChangeFont_Click);

            groupBoxFont.Controls.Add(labelSample);
            groupBoxFont.Controls.Add(buttonChangeFont);
            Controls.Add(groupBoxFont);
            Size = new Size(425, 119);

            // Fills the sample now, so the default font shows before any property is set.
            ShowSample();
        }

        /// <summary>
        /// The caption of the frame around the font sample.
        /// </summary>
        public string GroupBoxLabel
        {
            get { return groupBoxFont.Text; }
            set { groupBoxFont.Text = value; }
        }

        public Font TheFont
        {
            get { return theFont; }
            set
            {
                // The value must not be null, because ShowSample reads its Name and size.
                theFont = value;
                ShowSample();
            }
        }

        public Color FontColor
        {
            get { return fontColor; }
            set
            {
                fontColor = value;
                ShowSample();
            }
        }

        /// <summary>
        /// Shows the font's name and size written in the font and colour themselves.
        /// </summary>
        private void ShowSample()
        {
            labelSample.Font = theFont;
            labelSample.ForeColor = fontColor;
            // For example, Arial at 10 points reads "Arial, 10 pt" and at 10.5 points reads
            // "Arial, 10.5 pt"; the format drops a zero decimal.
            labelSample.Text = theFont.Name + ", " + theFont.SizeInPoints.ToString("0.#") + " pt";
        }

        private void buttonChangeFont_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.AllowScriptChange = false;
            fd.ShowColor = true;
            // The dialog opens on the current font and colour.
            fd.Font = theFont;
            fd.Color = fontColor;

            // On Cancel nothing changes. On OK the font and colour are taken together and the
            // sample is redrawn.
            if (fd.ShowDialog() == DialogResult.OK)
            {
                theFont = fd.Font;
                fontColor = fd.Color;
                ShowSample();
            }

            // The dialog is disposed only after its Font and Color have been read.
            fd.Dispose();
        }
    }
}
