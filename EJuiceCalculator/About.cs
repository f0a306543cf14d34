using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EJuiceCalculator
{
    /// <summary>
    /// The About window: the program's name, version and copyright, read from the assembly.
    /// </summary>
    public class About : Form
    {
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private Button buttonOK;

        public About()
        {
            // Must run first, since it creates the labels whose text is set below.
            InitializeComponent();
            Text = "About " + AssemblyProduct;
            labelProductName.Text = AssemblyProduct;
            labelVersion.Text = "Version " + AssemblyVersion;
            labelCopyright.Text = AssemblyCopyright;
        }

        /// <summary>
        /// Builds the controls by hand. OK is both the accept and the cancel button, so Enter and
        /// Escape each close the window with OK.
        /// </summary>
        private void InitializeComponent()
        {
            labelProductName = new Label() { Name = "labelProductName", Location = new Point(12, 12), Size = new Size(296, 20), Font = new Font(FontFamily.GenericSansSerif, 11F, FontStyle.Bold) };
            labelVersion = new Label() { Name = "labelVersion", Location = new Point(12, 40), Size = new Size(296, 17) };
            labelCopyright = new Label() { Name = "labelCopyright", Location = new Point(12, 62), Size = new Size(296, 17) };
            buttonOK = new Button() { Name = "buttonOK", Text = "&OK", Location = new Point(233, 90), Size = new Size(75, 23), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { labelProductName, labelVersion, labelCopyright, buttonOK });
            AcceptButton = buttonOK;
            CancelButton = buttonOK;
            ClientSize = new Size(320, 125);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private string AssemblyProduct
        {
            get
            {
                object[] attributes = typeof(About).Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // Without a product attribute, the assembly's simple name is shown instead.
                return attributes.Length == 0 ? typeof(About).Assembly.GetName().Name : ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        private string AssemblyVersion
        {
            get { return typeof(About).Assembly.GetName().Version.ToString(); }
        }

        private string AssemblyCopyright
        {
            get
            {
                object[] attributes = typeof(About).Assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                return attributes.Length == 0 ? "" : ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }
    }
}
