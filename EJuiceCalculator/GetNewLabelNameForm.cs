using System;
using System.Drawing;
using System.Windows.Forms;

namespace EJuiceCalculator {
    /// <summary>
    /// Asks for the name of a new or renamed label design or label sheet layout.
    /// OK is only accepted with a non-blank name; TheName holds it trimmed.
    /// </summary>
    public class GetNewLabelNameForm : Form {
        public string TheName { get; private set; }

        private Label labelPrompt;
        private TextBox textBoxName;
        private Button buttonOK;
        private Button buttonCancel;

        public GetNewLabelNameForm(string title, string prompt) {
            InitializeComponent();
            this.Text = title;
            labelPrompt.Text = prompt;
            TheName = "";
        }

        private void InitializeComponent() {
            this.labelPrompt = new Label();
            this.textBoxName = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelPrompt
            // 
            this.labelPrompt.AutoSize = true;
            this.labelPrompt.Location = new Point(12, 15);
            this.labelPrompt.Name = "labelPrompt";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new Point(12, 35);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(268, 20);
            this.textBoxName.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(124, 68);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(205, 68);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // GetNewLabelNameForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(292, 103);
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetNewLabelNameForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            if (textBoxName.Text.Trim() == "") {
                MessageBox.Show("Please enter a name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            TheName = textBoxName.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
