using SelroFen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EJuiceCalculator.Properties;

namespace EJuiceCalculator
{
    public partial class ShoppingForm : MyFormClass
    {
        //need our juice data so we can adjust it as needed
        private JuiceData OurJuiceData;

        //need to keep track of the shopping list
        private ShoppingList OurShoppingList;

        public ShoppingForm(JuiceData ourJuiceData)
        {
            OurJuiceData = ourJuiceData;

            InitializeComponent();
        }

        private void ShoppingForm_Load(object sender, EventArgs e)
        {
            //set our size
            if (Settings.Default.ShoppingFormSize != null && Settings.Default.ShoppingFormSize.Height > 0 && Settings.Default.ShoppingFormSize.Width > 0)
                Size = Settings.Default.ShoppingFormSize;

            //get rid of any existing shopping controls
            advancedPanelControl1.Clear();

            //open our list
            OurShoppingList = ShoppingList.LoadList(false);

            //add each shopping item to our control list with the total cost label
            foreach (ShoppingItem aShoppingItem in OurShoppingList.AllItems)
                AddNewShoppingControl(aShoppingItem);

            //activate our hotkey monitor
            HotKeyFunctionEntry[] eList = new HotKeyFunctionEntry[]
            {
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ShopAddItem,
                                            new HotKeyFunctionEntry.HotKeyEventHandler(buttonAddItem_Click)),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ShopAddIngredients,
                                            new HotKeyFunctionEntry.HotKeyEventHandler(toolStripMenuItemAddIngredients_Click)),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ShopAddBelowThreshold,
                                            new HotKeyFunctionEntry.HotKeyEventHandler(buttonAddUnderThreshold_Click)),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ShopClearAllItems,
                                            new HotKeyFunctionEntry.HotKeyEventHandler(buttonClear_Click)),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ShopExit,
                                            new HotKeyFunctionEntry.HotKeyEventHandler(toolStripButtonExit_Click)),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ShopPrint,
                                            new HotKeyFunctionEntry.HotKeyEventHandler(toolStripButtonPrint_Click)),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ShopEditVendors,
                                            new HotKeyFunctionEntry.HotKeyEventHandler(removeVendorsToolStripMenuItem_Click)),
            };

            // The monitor is created bound to this form, which keeps the hotkeys above linked to
            // their menu handlers for this window type.
            new HotKeyMonitor(this, DefaultOptions.CurrentOptions,
                HotKeyDefinitions.WindowTypes.ShoppingListWindow, eList);
        }

        /// <summary>
        /// handlers buttonAddUnderThreshold_Click events
        /// </summary>
        private void buttonAddUnderThreshold_Click(object sender, EventArgs e)
        {
            //make sure we automatically leave the controls without failing
            advancedPanelControl1.GetAllControls();

            // This is a left outer join of available ingredients against the current shopping
            // items, keyed on name plus the Ingredient type. Only ingredients that are under
            // threshold and have no matching list entry (eControl is null) are kept, so repeated
            // use adds nothing twice.
            var underThresholdItems = OurJuiceData.AllAvailableIngredients.
                                            GroupJoin(OurShoppingList.AllItems,
                                                    theIng => new { name = theIng.ToString(), type = ShoppingItem.ShoppingTypes.Ingredient },
                                                    shoppingItem => new { name = shoppingItem.ItemName, type = shoppingItem.ItemType },
                                                    ((theIng, existingItems) => new { theIng, existingItems })).
                                            SelectMany(by => by.existingItems.DefaultIfEmpty(),
                                                            (@do, eControl) => new { @do, eControl }).
                                            Where(@if => (@if.@do.theIng.IsIngredientUnderThreshold() && @if.eControl == null)).
                                            Select(@in => @in.@do.theIng).ToList();

            //check for no items
            if (underThresholdItems.Count == 0)
            {
                MessageBox.Show("No additional below threshold items found.", "None found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //add the controls
            foreach (Ingredient anIng in underThresholdItems)
                AddNewShoppingControl(anIng);
        }

        /// <summary>
        /// adds a shooping control to our advanced panel control and adds the needed
        /// event handlers
        /// </summary>
        private void AddNewShoppingControl(ShoppingItem newItem)
        {
            // The control is given the list as well as the item, so edits made in the control
            // apply to that list.
            ShoppingControl newControl = new ShoppingControl(newItem, OurShoppingList);
            advancedPanelControl1.Add(newControl);

            //need to add event handler for delete item
            newControl.DeleteItemEvent += DeleteShoppingItem;

            //need to attach itemcostupdated 
            newControl.CostChangedEvent += ItemCostUpdated;

            //anchor to the top, left and right
            newControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            //refresh the item totals
            ItemCostUpdated(null, null);
        }

        /// <summary>
        /// adds the ingredient to the shopping item list
        /// </summary>
        private void AddNewShoppingControl(Ingredient newIng)
        {
            ShoppingItem newItem = new ShoppingItem(newIng);
            OurShoppingList.AddItemToShoppingList(newItem);
            AddNewShoppingControl(newItem);
        }

        /// <summary>
        /// call back for while we're leaving the form, need to make sure
        /// we save our data.
        /// </summary>
        private void ShoppingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //make sure all of our data is updated
            foreach (ShoppingControl aControl in advancedPanelControl1.GetAllControls())
            {
                // Forcing the leave event commits any pending edit in the control to its item. If
                // a field is still in error, the close is cancelled so no invalid data gets saved.
                aControl.ForceLeaveEvent();
                //errors?
                if (aControl.FieldInError == true)
                {
                    e.Cancel = true;
                    return;
                }
            }

            //make sure every item vendor is in the vendor list
            if (OurShoppingList.AllVendors == null)
                OurShoppingList.AllVendors = new List<string>();

            foreach (ShoppingItem shoppingItem in OurShoppingList.AllItems)
            {
                if (shoppingItem.Vendor != null && shoppingItem.Vendor.Trim() != "")
                {
                    // Vendors are matched trimmed and case-insensitively, so " Acme" and "ACME"
                    // count as one vendor. The trimmed spelling from the first item seen is the
                    // one that gets stored.
                    if (OurShoppingList.AllVendors.Where(theVendor => theVendor.Trim().ToUpper() == 
                                                         shoppingItem.Vendor.Trim().ToUpper()).FirstOrDefault() == null)
                        OurShoppingList.AllVendors.Add(shoppingItem.Vendor.Trim());
                }
            }

            //everything is good to go, so save the list
            OurShoppingList.SaveData();

            //save our size if not maximized or in icon form
            if (WindowState != FormWindowState.Maximized && WindowState != FormWindowState.Minimized)
            {
                Settings.Default.ShoppingFormSize = Size;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// handles shoppingicon delete events
        /// </summary>
        private void DeleteShoppingItem(object sender, EventArgs e)
        {
            ShoppingControl theControl = (ShoppingControl)sender;

            //even though it will work without it, we need to allow the user
            //to add the removed item back into inventory
            if (theControl.AssociatedShoppingItem.IngredientItem != null)
            {
                DialogResult adjustInventory = MessageBox.Show("The item you are removing from the shopping list is associated with an ingredient, " +
                    "would you like to add the quantity amount to the inventory for the ingredient you are removing from the shopping list?",
                    "Reduce inventory", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                // Cancel stops the removal altogether, No removes the item without crediting
                // stock, and Yes credits stock and then removes it.
                if (adjustInventory == DialogResult.Cancel)
                    return;

                if (adjustInventory == DialogResult.Yes)
                    AdjustInventory(theControl.AssociatedShoppingItem.IngredientItem, theControl.AssociatedShoppingItem);
            }

            // The item is deleted only after the inventory question is answered, so Cancel leaves
            // both the list and the inventory untouched.
            OurShoppingList.DeleteItem(theControl.AssociatedShoppingItem);
            advancedPanelControl1.Remove(theControl);
            theControl.Dispose();

            //update the total label
            ItemCostUpdated(null, null);
        }

        /// <summary>
        /// callback that happens whenever an item cost is updated
        /// </summary>
        private void ItemCostUpdated(object sender, EventArgs e)
        {
            //total each control
            List<Control> allShoppingItems = advancedPanelControl1.GetAllControls();

            // An empty list shows a blank total instead of a zero amount.
            if (allShoppingItems.Count == 0)
            {
                textBoxTotalCost.Text = "";
                return;
            }

            decimal runningTotal = 0;

            foreach (Control aControl in allShoppingItems)
                runningTotal += ((ShoppingControl)aControl).TotalCost;

            // The "C" format uses the current culture's currency symbol and decimal places.
            textBoxTotalCost.Text = runningTotal.ToString("C");
        }

        /// <summary>
        /// handles add item button event
        /// </summary>
        private void buttonAddItem_Click(object sender, EventArgs e)
        {
            ShoppingAddItemForm addNewItem = new ShoppingAddItemForm(OurShoppingList);
            DialogResult useIt = addNewItem.ShowDialog();
            // AddedItem is read before Dispose so the result can still be used after the dialog is
            // released.
            ShoppingItem theAddedItem = addNewItem.AddedItem;
            addNewItem.Dispose();

            // Only Cancel aborts here, so any other dialog result adds the item.
            if (useIt == DialogResult.Cancel)
                return;

            OurShoppingList.AddItemToShoppingList(theAddedItem);

            AddNewShoppingControl(theAddedItem);
        }

        /// <summary>
        /// handles clear button events
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            //anything to delete?
            if (OurShoppingList.AllItems.Count == 0)
                return;

            //sure?
            DialogResult confirm = MessageBox.Show("Are you sure you want to remove all items from the shopping cart?", "Are you sure", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (confirm == DialogResult.No)
                return;

            //even though it will work without it, we need to allow the user
            //to add the removed item back into inventory
            if (OurShoppingList.AllItems.Where(theEntry => theEntry.IngredientItem != null).FirstOrDefault() != null)
            {
                confirm = MessageBox.Show("You have ingredients in your shopping list, would you like to add the quantity amount to the inventory " +
                    "for all ingredients being removed from the shopping list?", "Reduce inventory", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                // Cancel here aborts the whole clear, even though the first confirmation was
                // already accepted.
                if (confirm == DialogResult.Cancel)
                    return;

                if (confirm == DialogResult.Yes)
                {
                    // Inventory is credited for every ingredient item before the list is cleared.
                    // Reversing this order would leave nothing to credit.
                    foreach (ShoppingItem aItem in OurShoppingList.AllItems)
                        if (aItem.IngredientItem != null)
                            AdjustInventory(aItem.IngredientItem, aItem);
                }
            }

            //clear the controls
            advancedPanelControl1.Clear();

            // The controls and the list are both cleared so that the panel and OurShoppingList
            // stay in step.
            OurShoppingList.ClearAllItems();

            //update the cost label
            ItemCostUpdated(null, null);

        }

        /// <summary>
        /// increase the inventory based on what we're removing from the shopping list
        /// </summary>
        private void AdjustInventory(Ingredient theIng, ShoppingItem sItem)
        {
            //find the ingredient
            Ingredient findIng = OurJuiceData.AllAvailableIngredients.Where(jIng => jIng.ToString() == theIng.ToString()).FirstOrDefault();
            if (findIng != null)
            {
                // The item quantity is converted to decimal and added back to stock. For example,
                // an item with quantity 2.5 raises that ingredient's inventory by 2.5.
                findIng.IncreaseInventory((decimal)sItem.Quantity);
                return;
            }

            //error
            MessageBox.Show(theIng.ToString() + " could not be found in the currently opened file. Inventory cannot be adjusted.", "Unable to adjust");
        }

        /// <summary>
        /// handles exit button events
        /// </summary>
        private void toolStripButtonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolStripMenuItemAddIngredients_Click(object sender, EventArgs e)
        {
            //open the ingredient selection form
            ShoppingAddIngredientsForm showIngredients = new ShoppingAddIngredientsForm(OurJuiceData);
            DialogResult userOk = showIngredients.ShowDialog();
            // The selection is read before disposing the dialog, and only Cancel discards it.
            List<Ingredient> allIngredients = showIngredients.AllSelectedIngredients;
            showIngredients.Dispose();

            //cancelled
            if (userOk == DialogResult.Cancel)
                return;

            //check for duplicate items in shopping cart
            foreach (Ingredient nIng in allIngredients)
            {
                //dups?
                if (OurShoppingList.AllItems.Where(theEntry => theEntry.ItemName == nIng.ToString()).FirstOrDefault() != null)
                {
                    userOk = MessageBox.Show("Duplicate item " + nIng.ToString() + " already in shopping list. Do you want to add it anyway?", "Duplicate", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (userOk == DialogResult.No)
                        continue;
                }

                AddNewShoppingControl(nIng);
            }
        }

        /// <summary>
        /// handles print button events
        /// </summary>
        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {
            //make sure all data is saved
            foreach (ShoppingControl aControl in advancedPanelControl1.GetAllControls())
            {
                // Pending edits are committed first so the printout matches what is on screen. A
                // field in error stops the print silently.
                aControl.ForceLeaveEvent();
                //errors?
                if (aControl.FieldInError == true)
                    return;
            }

            new PrintShoppingList(OurShoppingList, DefaultOptions.CurrentOptions);
        }

        /// <summary>
        /// handles remove vendors event
        /// </summary>
        private void removeVendorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShoppingVendorForm removeVendors = new ShoppingVendorForm(OurShoppingList, OurJuiceData);
            removeVendors.ShowDialog();
            removeVendors.Dispose();
        }

        /// <summary>
        /// called whenever we need to do a sort
        /// </summary>
        private void shoppingControlLabel_SortRequestedEvent(object sender, ShoppingSortEventArgs e)
        {
            //delete all the existing controls
            advancedPanelControl1.Clear();

            //read the items in
            List<ShoppingItem> sortedItems = null;
            // Both branches sort by the string key from GetSortByValue, so numeric columns rely on
            // its zero padding.
            if (e.SortAscending == true)
            {
                sortedItems = OurShoppingList.AllItems.Select(theRecord => new { theRecord, sortByValue = GetSortByValue(theRecord, e.SortByColumn) }).
                                        OrderBy(m => m.sortByValue).Select(@do => @do.theRecord).ToList();
            }
            else
            {
                sortedItems = OurShoppingList.AllItems.Select(theRecord => new { theRecord, sortByValue = GetSortByValue(theRecord, e.SortByColumn) }).
                                                    OrderByDescending(@if => @if.sortByValue).Select(@in => @in.theRecord).ToList();
            }

            //re-add them
            foreach (ShoppingItem newItem in sortedItems)
                AddNewShoppingControl(newItem);
        }

        private String GetSortByValue(ShoppingItem theItemRecord, ShoppingControl.SortByValues theItem)
        {
            switch (theItem)
            {
                case ShoppingControl.SortByValues.CostPerItem:
                    // Values are zero-padded to ten integer digits so the string sort orders
                    // numbers correctly, e.g. 5.5 becomes "0000000005.50" and sorts before
                    // "0000000012.00". A negative value, or one with more than ten integer digits,
                    // would break that ordering.
                    return (theItemRecord.CostPerItem.ToString("0000000000.00"));

                case ShoppingControl.SortByValues.ItemName:
                    return (theItemRecord.ItemName);

                case ShoppingControl.SortByValues.Quantity:
                    return (theItemRecord.Quantity.ToString("0000000000.00"));

                case ShoppingControl.SortByValues.Vendor:
                    // A null vendor sorts ahead of every non-null name.
                    return (theItemRecord.Vendor);

                case ShoppingControl.SortByValues.Total:
                    decimal total = (decimal)theItemRecord.Quantity * theItemRecord.CostPerItem;
                    return (total.ToString("0000000000.00"));
            }
            // An unmatched column gives every item the same key.
            return ("");
        }
    }
}
