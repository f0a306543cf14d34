using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    /// <summary>
    /// Asks for one shopping item that is not an ingredient (name, vendor, quantity, cost per
    /// item). Add closes with OK and AddedItem holds the new item; the caller puts it on the list.
    /// Close leaves with Cancel.
    /// </summary>
    public class ShoppingAddItemForm : MyFormClass
    {
        /// <summary>
        /// Null until Add passes its checks, so it stays null when the dialog is cancelled.
        /// </summary>
        public ShoppingItem AddedItem { get; private set; }

        private TextBox textBoxItemName;
        private ComboBox comboBoxVendor;
        private NumericUpDown numericUpDownQuantity;
        private TextBox textBoxCostPerItem;
        private Button buttonAdd;
        private Button buttonClose;

        /// <summary>
        /// The list may be null, in which case the vendor box starts empty.
        /// </summary>
        public ShoppingAddItemForm(ShoppingList theShoppingList)
        {
            InitializeComponent();

            // The vendors already known to the list are offered, any other name can be typed
            if (theShoppingList != null && theShoppingList.AllVendors != null)
                foreach (string aVendor in theShoppingList.AllVendors)
                    comboBoxVendor.Items.Add(aVendor);

            // The add and close hot keys run the same handlers as the buttons.
            new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.ShoppingListAddItemWindow,
                new HotKeyFunctionEntry[]
                {
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ShopItemAdd, new HotKeyFunctionEntry.HotKeyEventHandler(buttonAdd_Click)),
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ShopItemClose, new HotKeyFunctionEntry.HotKeyEventHandler(buttonClose_Click)),
                });
        }

        private void InitializeComponent()
        {
            // the size is set first, so the anchored controls keep their places
            ClientSize = new Size(374, 165);
            textBoxItemName = new TextBox { Location = new Point(110, 12), Size = new Size(250, 20), Name = "textBoxItemName", TabIndex = 0 };
            comboBoxVendor = new ComboBox { Location = new Point(110, 40), Size = new Size(250, 21), Name = "comboBoxVendor", TabIndex = 1 };
            numericUpDownQuantity = new NumericUpDown { Location = new Point(110, 68), Size = new Size(80, 20), Name = "numericUpDownQuantity", TabIndex = 2, Minimum = 0, Maximum = 1000000, Value = 1 };
            textBoxCostPerItem = new TextBox { Location = new Point(110, 96), Size = new Size(80, 20), Name = "textBoxCostPerItem", TabIndex = 3, Text = "0.00" };
            buttonAdd = new Button { Location = new Point(204, 130), Size = new Size(75, 23), Name = "buttonAdd", TabIndex = 4, Text = "&Add" };
            buttonClose = new Button { Location = new Point(285, 130), Size = new Size(75, 23), Name = "buttonClose", TabIndex = 5, Text = "&Close" };
            buttonAdd.Click += buttonAdd_Click;
            buttonClose.Click += buttonClose_Click;

            Controls.Add(new Label { Location = new Point(12, 15), AutoSize = true, Text = "Item name" });
            Controls.Add(new Label { Location = new Point(12, 43), AutoSize = true, Text = "Vendor" });
            Controls.Add(new Label { Location = new Point(12, 70), AutoSize = true, Text = "Quantity" });
            Controls.Add(new Label { Location = new Point(12, 99), AutoSize = true, Text = "Cost per item" });
            Controls.AddRange(new Control[] { textBoxItemName, comboBoxVendor, numericUpDownQuantity, textBoxCostPerItem, buttonAdd, buttonClose });

            AcceptButton = buttonAdd;
            CancelButton = buttonClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add item to shopping list";
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // A failed check returns without setting DialogResult, so the dialog stays open with
            // focus on the field to correct.
            if (textBoxItemName.Text.Trim() == "")
            {
                MessageBox.Show("An item name must be entered.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxItemName.Focus();
                return;
            }

            // The cost may be typed with the currency symbol, e.g. "$3.50"
            decimal costPerItem;
            string costText = textBoxCostPerItem.Text.Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, "").Trim();
            // An empty cost counts as zero; a negative one is rejected below.
            if (costText == "") costText = "0";
            if (!decimal.TryParse(costText, out costPerItem) || costPerItem < 0)
            {
                MessageBox.Show("The cost per item must be a number of zero or more.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxCostPerItem.Focus();
                return;
            }

            AddedItem = new ShoppingItem
            {
                ItemName = textBoxItemName.Text.Trim(),
                Vendor = comboBoxVendor.Text.Trim(),
                Quantity = (int)numericUpDownQuantity.Value,
                CostPerItem = costPerItem
            };
            // Setting DialogResult closes the dialog, which is why AddedItem is filled in first.
            DialogResult = DialogResult.OK;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
