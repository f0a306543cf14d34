/*
 * Displays a message in a read-only rich text box and returns the user's choice as a DialogResult:
 * Keep value gives Yes, Use new value gives No, and Cancel gives Cancel. Ticking the checkbox
 * turns off the shared option flag and saves it. The form's height follows the message text's
 * height.
 */
using System;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator {
    public partial class WeightDoesntMatchForm : Form {
        private DefaultOptions OurDefaultOptions;
        public WeightDoesntMatchForm(string theMessage, DefaultOptions ourDefaultOptions) {
            OurDefaultOptions = ourDefaultOptions;
            this.InitializeComponent();
            this.richTextBoxMsg.Text = theMessage;
        }

        private void WeightDoesntMatchForm_Load(object sender, EventArgs e) {
        }

        private void CloseForm(object sender, EventArgs e) {
            if (this.buttonCancel == sender)
                DialogResult = DialogResult.Cancel;
            else if (this.buttonKeep == sender)
                DialogResult = DialogResult.Yes;
            else
                DialogResult = DialogResult.No;
            // Saving happens only while the flag is still on, so an already-off option is not
            // written again.
            if (checkBoxNotAgain.Checked) {
                if (OurDefaultOptions.ShowWeightDifferenceMsg) {
                    OurDefaultOptions.ShowWeightDifferenceMsg = false;
                    OurDefaultOptions.SaveData();
                }
            }
            Close();
        }

        private void richTextBoxMsg_ContentsResized(object sender, ContentsResizedEventArgs e) {
            int h = richTextBoxMsg.Height;
            // For example, 200-high text in a 163-high box grows the form by 37, and shorter text
            // shrinks it; the box is anchored on all sides, so it stretches with the form.
            int delH = e.NewRectangle.Height - h;
            Size = new Size(Width, Height + delH);
        }

    }
}
