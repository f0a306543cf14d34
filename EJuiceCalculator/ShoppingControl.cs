/*
 * Shows one ShoppingItem as a single row: vendor, item name, quantity, cost per item and line
 * total, plus a delete button. When the user leaves an edited field, the trimmed or parsed value
 * is written back to the associated item. Quantity and cost edits also recompute the line total
 * and raise CostChangedEvent so the owner can re-sum. The same control can instead become a
 * heading row, whose fields turn into flat buttons that raise SortRequestedEvent, or a totals row
 * that keeps only the total box. The exact cost is kept in the cost box's Tag so the two-decimal
 * display does not lose precision.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    public partial class ShoppingControl : UserControl
    {
        /// <summary>
        /// Raised by CalculateTotal with this row as sender and null arguments; the new amount is
        /// read from TotalCost.
        /// </summary>
        public delegate void CostChanged(object sender, EventArgs e);
        /// <summary>
        /// Raised by the delete button with this row as sender and null arguments; the control
        /// itself removes nothing.
        /// </summary>
        public delegate void DeleteItem(object sender, EventArgs e);
        public delegate void SortRequested(object sender, ShoppingSortEventArgs e);

        public event DeleteItem DeleteItemEvent;
        public event CostChanged CostChangedEvent;

        /// <summary>
        /// Heading button currently showing the sort arrow, or null when no column has been sorted
        /// since the headings were built.
        /// </summary>
        private Button CurrentlySorted;

        /// <summary>
        /// Written only by CalculateTotal, so it keeps its last value (zero at first) while
        /// quantity or cost cannot be parsed.
        /// </summary>
        public decimal TotalCost
        {
            get;
            set;
        }

        public bool LabelControl
        {
            get { return labelControl; }
            set { SetLabelControl(value); }
        }

        public bool TotalControl
        {
            get { return totalControl; }
            set { SetTotalControl(value); }
        }

        public ShoppingItem AssociatedShoppingItem
        {
            get { return associatedShoppingItem; }
        }

        private bool labelControl = false;
        private bool totalControl = false;
        private ShoppingItem associatedShoppingItem = null;
        private SortByValues CurrentSort = SortByValues.None;
        /// <summary>
        /// One direction flag shared by all heading buttons, not one per column.
        /// </summary>
        private bool CurrentAscending = true;

        /// <summary>
        /// Each heading button stores one of these in its Tag; None is the state before any heading
        /// click.
        /// </summary>
        public enum SortByValues
        {
            ItemName,
            Vendor,
            CostPerItem,
            Quantity,
            Total,
            None
        }

        public event SortRequested SortRequestedEvent;

        /// <summary>
        /// Set by the quantity and cost Leave handlers, and whichever ran last decides it, so a bad
        /// quantity followed by a good cost reads false.
        /// </summary>
        public bool FieldInError = false;

        /// <summary>
        /// Source of the vendor names; LoadVendors does nothing while this or its AllVendors is
        /// null.
        /// </summary>
        public ShoppingList TheShoppingList;

        public ShoppingControl()
        {
            InitializeComponent();

            textBoxItemName.Text = "";
            comboBoxVendor.Text = "";
            textBoxTotalCost.Text = "";
            textBoxCostPer.Text = "";
            textBoxQuantity.Text = "";

            textBoxTotalCost.ForeColor = Color.Black;
            textBoxTotalCost.ReadOnly = true;
        }

        public ShoppingControl(ShoppingItem shoppingItem, ShoppingList shoppingList)
        {
            TheShoppingList = shoppingList;

            InitializeComponent();
            

            textBoxTotalCost.ForeColor = Color.Black;
            textBoxTotalCost.ReadOnly = true;

            // Vendors are bound before the item is shown, because binding a data source changes
            // the combo box selection and would overwrite the vendor text set afterwards.
            LoadVendors();
            AssociateShoppingItemToControl(shoppingItem);
        }

        /// <summary>
        /// The row's fixed size (MinimumSize = MaximumSize) grows with the font like its fields;
        /// .NET scales both sizes itself, Mono does not and would cut off the cost and total.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            Size unscaledMax = MaximumSize;
            base.ScaleControl(factor, specified);
            // Rescales by hand only when the base call left MaximumSize unchanged, a maximum
            // exists and the factor is not 1; for example 565 by 23 at factor 1.25 becomes 706 by
            // 29 (706.25 and 28.75 rounded).
            if (MaximumSize == unscaledMax && !unscaledMax.IsEmpty && factor != new SizeF(1F, 1F))
            {
                MaximumSize = MinimumSize = new Size((int)Math.Round(unscaledMax.Width * factor.Width), (int)Math.Round(unscaledMax.Height * factor.Height));
                Size = MaximumSize;
            }
        }

        /// <summary>
        /// Load list of all possible vendors for purchases
        /// </summary>
        private void LoadVendors()
        {
            if (TheShoppingList == null)
                return;
            if (TheShoppingList.AllVendors == null)
                return;
            // The drop-down gets a sorted copy, while the autocomplete list below is refilled from
            // AllVendors in its own order, after Clear so repeated loads add no duplicates.
            List<string> theList = TheShoppingList.AllVendors.OrderBy(
                theEntry => theEntry
                ).ToList<string>();
            comboBoxVendor.DataSource = theList;

            comboBoxVendor.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBoxVendor.AutoCompleteSource = AutoCompleteSource.CustomSource;
            comboBoxVendor.AutoCompleteCustomSource.Clear();
            foreach (string theEntry in TheShoppingList.AllVendors)
            {
                comboBoxVendor.AutoCompleteCustomSource.Add(theEntry);
            }
        }

        /// <summary>
        /// Ties the shopping control visual to the associated data item
        /// </summary>
        /// <param name="shoppingItem"></param>
        public void AssociateShoppingItemToControl(ShoppingItem shoppingItem)
        {
            // Save the shopping item for reference
            this.associatedShoppingItem = shoppingItem;

            // Put in correct values for all of the fields in the data item
            textBoxItemName.Text = shoppingItem.ItemName;
            // Clearing the selection first lets the item's vendor show even when it is not one of
            // the bound names, instead of the list's selected entry.
            comboBoxVendor.SelectedIndex = -1;
            comboBoxVendor.Text = shoppingItem.Vendor;
            // The display uses grouping and two decimals, e.g. 1234.5 shows as 1,234.50, while Tag
            // keeps the exact decimal that CalculateTotal prefers over the text.
            textBoxCostPer.Text = shoppingItem.CostPerItem.ToString("#,##0.00");
            textBoxCostPer.Tag = shoppingItem.CostPerItem;
            textBoxQuantity.Text = shoppingItem.Quantity.ToString();
            
            CalculateTotal();
        }

        public void ForceLeaveEvent()
        {
            // Moving focus to the read-only total box makes the field being edited raise Leave,
            // committing its value to the item.
            textBoxTotalCost.Focus();
        }

        public void Calculate()
        {
            CalculateTotal();
        }

        /// <summary>
        /// Turns this control into a label control to show heading
        /// </summary>
        /// <param name="value"></param>
        private void SetLabelControl(bool value)
        {
            // Only true reshapes the row; false just stores the flag and restores nothing.
            if (value == true)
            {
                // Remove the pieces that we don't need
                Controls.Remove(buttonDelete);

                // Make the controls fields become labels
                CreateLabel("Cost", textBoxCostPer,ContentAlignment.TopLeft, SortByValues.CostPerItem);
                CreateLabel("Quantity", textBoxQuantity, ContentAlignment.TopLeft, SortByValues.Quantity);
                CreateLabel("Total", textBoxTotalCost, ContentAlignment.TopLeft, SortByValues.Total);
                CreateLabel("Item name", textBoxItemName, ContentAlignment.TopLeft, SortByValues.ItemName);

                // CreateLabel takes a TextBox, so the vendor combo box is first swapped for a text
                // box with the same bounds and anchor, which CreateLabel then replaces.
                TextBox dummyTextbox = new TextBox();
                dummyTextbox.Size = new System.Drawing.Size(comboBoxVendor.Width, comboBoxVendor.Height);
                dummyTextbox.Location = new System.Drawing.Point(comboBoxVendor.Location.X, comboBoxVendor.Location.Y);
                dummyTextbox.Anchor = comboBoxVendor.Anchor;
                Controls.Remove(comboBoxVendor);
                Controls.Add(dummyTextbox);

                CreateLabel("Vendor", dummyTextbox, ContentAlignment.TopLeft, SortByValues.Vendor);
            }
            labelControl = value;
        }

        /// <summary>
        /// Creates a label control for a field
        /// </summary>
        /// <param name="label"></param>
        /// <param name="theTextBox"></param>
        /// <param name="alignment"></param>
        private Control CreateLabel(string label, TextBox theTextBox, ContentAlignment alignment, SortByValues sortValue)
        {
            Button labelControl = new Button();
            labelControl.Text = label;
            labelControl.AutoSize = false;
            labelControl.FlatStyle = FlatStyle.Flat;
            // A zero-width border in the button's own back color makes it look like a plain label
            // while staying clickable.
            labelControl.FlatAppearance.BorderColor = labelControl.BackColor;
            labelControl.FlatAppearance.BorderSize = 0;
            labelControl.TextAlign = alignment;
            
            labelControl.Width = theTextBox.Width;
            labelControl.Location = theTextBox.Location;
            Controls.Remove(theTextBox);
            Controls.Add(labelControl);
            labelControl.Tag = sortValue;
            labelControl.Click += new EventHandler(LabelClicked);

            // Each heading built resets the sort state, leaving CurrentAscending false so the
            // first click flips it to ascending.
            CurrentSort = SortByValues.None;
            CurrentAscending = false;
            CurrentlySorted = null;
            return labelControl;
        }

        // Event handle for the click 
        private void LabelClicked(object sender, EventArgs e)
        {
            // The old arrow is removed even when nobody listens for sorting.
            if (CurrentlySorted != null)
            {
                CurrentlySorted.Image = null;
            }

            Button theButton = (Button)sender;

            SortByValues theValue = (SortByValues)theButton.Tag;
            if (SortRequestedEvent != null)
            {
                // Flip the sort function
                CurrentAscending = !CurrentAscending;

                CurrentSort = theValue;
                CurrentlySorted = theButton;
                if (CurrentAscending)
                {
                    theButton.Image = Properties.Resources.icon_arrow_up_16x16;
                }
                else
                {
                    theButton.Image = Properties.Resources.icon_arrow_down_16x16;
                }
                theButton.ImageAlign = ContentAlignment.MiddleRight;

                ShoppingSortEventArgs theEventArgs = new ShoppingSortEventArgs(theValue, CurrentAscending);
                SortRequestedEvent(sender, theEventArgs);
            }
        }

        /// <summary>
        /// Turns this control into a total control to show totals
        /// </summary>
        /// <param name="value"></param>
        private void SetTotalControl(bool value)
        {
            if (value == true)
            {
                // Remove the pieces that we don't need
                Controls.Remove(buttonDelete);
                Controls.Remove(textBoxCostPer);
                Controls.Remove(textBoxItemName);
                Controls.Remove(textBoxQuantity);
                Controls.Remove(comboBoxVendor);

                SetTotal(0.0m);
            }
            totalControl = value;
        }


        /// <summary>
        /// Sets the total value of the control
        /// </summary>
        /// <param name="theValue"></param>
        private void SetTotal(decimal theValue)
        {
            if (totalControl == true)
            {
                textBoxTotalCost.Text = theValue.ToString("C");
            }
        }


        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (DeleteItemEvent != null)
            {
                // Passes this row so the subscriber can tell which row to remove.
                DeleteItemEvent(this,null);
            }
        }

        /// <summary>
        /// Calculates the total cost for this item
        /// </summary>
        private void CalculateTotal()
        {
            int nQuantity;
            // A quantity that does not parse leaves TotalCost, the shown total and listeners
            // untouched.
            if (int.TryParse(textBoxQuantity.Text.Trim(), out nQuantity) == false)
                return;
            decimal dValue;
            // The exact cost in Tag wins over the rounded text; the text is parsed only when Tag
            // has been cleared, e.g. after the cost was edited.
            if(textBoxCostPer.Tag != null && textBoxCostPer.Tag is decimal)
            {
                dValue = (decimal)textBoxCostPer.Tag;
            }
            else
            {
                if (decimal.TryParse(textBoxCostPer.Text.Trim(), out dValue) == false)
                    return;
            }           
            // For example, quantity 3 at a Tag cost of 2.499 gives 7.497, shown through the
            // current culture's currency format, as $7.50 in en-US.
            this.TotalCost = nQuantity * dValue;
            textBoxTotalCost.Text = TotalCost.ToString("C");

            if (CostChangedEvent != null)
            {
                CostChangedEvent(this, null);
            }
        }

        //==============================================
        //  EVENT HANDLERS
        //==============================================

        private void textBoxQuantity_Leave(object sender, EventArgs e)
        {
            // An empty quantity is treated as zero rather than as an error.
            if (textBoxQuantity.Text.Trim() == "")
            {
                textBoxQuantity.Text = "0";
            }
            int theValue;
            if (int.TryParse(textBoxQuantity.Text.Trim(), out theValue) == false)
            {
                // On a bad value, focus returns to the box and the item keeps its old quantity.
                textBoxQuantity.Focus();
                MessageBox.Show("Invalid value for quantity","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                FieldInError = true;
            }
            else
            {
                FieldInError = false;
                // Rewrites the text in plain form, e.g. 007 becomes 7, before saving it to the
                // item.
                textBoxQuantity.Text = theValue.ToString();
                this.AssociatedShoppingItem.Quantity = theValue;

                CalculateTotal();
            }            
        }

        private void textBoxCostPer_Leave(object sender, EventArgs e)
        {
            // A blank cost becomes 0.00 and drops any exact value kept in Tag.
            if(textBoxCostPer.Text.Trim() == "")
            {
                textBoxCostPer.Text = "0.00";
                textBoxCostPer.Tag = null;
            }
            decimal dValue;
            if (decimal.TryParse(textBoxCostPer.Text.Trim(), out dValue) == false)
            {
                textBoxCostPer.Focus();
                MessageBox.Show("Invalid value for cost", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                FieldInError = true;
                textBoxCostPer.Tag = null;
            }
            else
            {
                FieldInError = false;
                // Since we're tying this to the decimal number, we need to be rounded
                // to 2 decimal digits, so we'll just use the text version to make sure
                // it's always correct
                if (textBoxCostPer.Tag != null && textBoxCostPer.Tag is decimal
                    && ((decimal)textBoxCostPer.Tag).ToString("0.00") == dValue.ToString("0.00")) 
                {
                    dValue = (decimal)textBoxCostPer.Tag;
                }
                else
                {
                    textBoxCostPer.Tag = null;
                }
                    
                // The text is rewritten without group separators, e.g. 1,234.50 becomes 1234.50.
                textBoxCostPer.Text = dValue.ToString("0.00");
                this.AssociatedShoppingItem.CostPerItem = dValue;

                CalculateTotal();
            }  
        }

        private void textBoxVendor_Leave(object sender, EventArgs e)
        {
            // Vendor is saved trimmed but does not recompute the total or raise CostChangedEvent.
            this.AssociatedShoppingItem.Vendor = comboBoxVendor.Text.Trim();
        }


        private void textBoxItemName_Leave(object sender, EventArgs e)
        {
            // Like the vendor, the trimmed name replaces the item's name with no other effect.
            this.AssociatedShoppingItem.ItemName = textBoxItemName.Text.Trim();
        }

    } // end of class ShoppingControl
}
