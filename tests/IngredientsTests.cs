/*
 * Drives the ingredient bulk-edit grid, the shopping list windows and the manufacturer window
 * against a fresh JuiceData, and checks what each changes. The constructor keeps the bytes of the
 * user's shopping list file, then empties and saves the list, so every test starts from an empty
 * file on disk. Dispose writes those bytes back, or deletes the file if none existed, and then
 * reloads the list. AddFlavor gives tests flavors with a known vendor and cost. Click calls a
 * form's private event handler by reflection, the way a button or menu click would.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EJuiceCalculator;
using SelroFen;
using Xunit;
using static EJuiceCalculator.Tests.TestSupport;

namespace EJuiceCalculator.Tests
{
    /// <summary>
    /// Ingredient, inventory and shopping list windows. The user's shopping list file is kept
    /// aside while a test runs and put back afterwards.
    /// </summary>
    public class IngredientsTests : IDisposable
    {
        /// <summary>
        /// The tests read and overwrite this file directly, beside going through ShoppingList.
        /// </summary>
        private readonly string ShoppingFile = ShoppingList.GetAppDataPath() + "\\ShoppingList.xml";
        /// <summary>
        /// Null when no list file existed before the test, which tells Dispose to delete the file
        /// instead of restoring it.
        /// </summary>
        private readonly byte[] SavedShoppingFile;
        private readonly DefaultOptions Options = new DefaultOptions();
        private readonly JuiceData Data;

        public IngredientsTests()
        {
            // Options are set only when none are current yet, so options already set elsewhere are
            // left in place.
            if (DefaultOptions.CurrentOptions == null)
                DefaultOptions.CurrentOptions = Options;
            SavedShoppingFile = File.Exists(ShoppingFile) ? File.ReadAllBytes(ShoppingFile) : null;
            // Loading, clearing and saving in this order leaves an empty file, so no items from
            // the user's real list reach the assertions.
            ShoppingList emptyList = ShoppingList.LoadList(true);
            emptyList.ClearAllItems();
            emptyList.SaveData();
            // A new data set for each test; the bulk edit test relies on it already holding a PG
            // base ingredient.
            Data = new JuiceData(true, Options);
        }

        public void Dispose()
        {
            if (SavedShoppingFile != null) File.WriteAllBytes(ShoppingFile, SavedShoppingFile);
            else File.Delete(ShoppingFile);
            ShoppingList.LoadList(true);
        }

        private Ingredient AddFlavor(string name, string manufacturer, decimal stock, decimal threshold)
        {
            Ingredient theIng = new Ingredient(Ingredient.IngredientTypeValues.Flavor, new Manufacturer(manufacturer))
            { Name = name, AmountInInventory = stock, InventoryThreshhold = threshold, Vendor = "Acme" };
            // Cost of 12 for 30 mL; the saved-list test expects a cost per item of .4 for this
            // flavor, which is 12 / 30.
            theIng.UpdateCost(12m, 30m, Ingredient.CostTypes.MLs);
            Data.AddNewIngredient(theIng);
            return theIng;
        }

        private static void Click(Form theForm, string handlerName)
        {
            // The handler is found by name among non-public instance methods and called with a
            // null sender. A misspelled name makes GetMethod return null, so Invoke fails with a
            // NullReferenceException rather than a clear message.
            theForm.GetType().GetMethod(handlerName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(theForm, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void BulkEditOfACellUpdatesTheIngredientAndALockedCellRefusesTheEdit()
        {
            // Stock 5 against a threshold of 10, so this flavor is under its threshold.
            Ingredient strawberry = AddFlavor("Strawberry", "TPA", 5, 10);
            Ingredient pg = Data.AllAvailableIngredients.First(theIng => theIng.IngredientType == Ingredient.IngredientTypeValues.PGEntry);
            using (BulkEditForm bulkEdit = new BulkEditForm(Data, Options) { SaveRestoreLocation = false })
            {
                bulkEdit.Show();
                Assert.False(bulkEdit.IngredientUpdated);
                DataGridView theGrid = (DataGridView)bulkEdit.Controls.Find("dataGridViewIng", true)[0];
                DataGridViewRow strawberryRow = theGrid.Rows.Cast<DataGridViewRow>().First(theRow => theRow.DataBoundItem == strawberry);
                DataGridViewRow pgRow = theGrid.Rows.Cast<DataGridViewRow>().First(theRow => theRow.DataBoundItem == pg);

                theGrid.CurrentCell = strawberryRow.Cells["IngAmountInInventory"];
                // Typing into the editing control and then calling EndEdit commits the text
                // through the grid's own parsing, as a user edit would.
                Assert.True(theGrid.BeginEdit(true));
                theGrid.EditingControl.Text = "42.5";
                Assert.True(theGrid.EndEdit());
                // The current cell moves to another column before the bound ingredient is checked.
                theGrid.CurrentCell = strawberryRow.Cells["IngName"];
                Assert.Equal(42.5m, strawberry.AmountInInventory);
                Assert.True(bulkEdit.IngredientUpdated);

                // PG has no default flavor percentage: its cell is locked
                theGrid.CurrentCell = pgRow.Cells["IngDefaultPercentage"];
                // BeginEdit returns false for a read-only cell; the .5 check shows the stored
                // value did not change.
                Assert.False(theGrid.BeginEdit(true));
                Assert.False(theGrid.IsCurrentCellInEditMode);
                Assert.Equal(.5m, pg.DefaultPercentage);
                bulkEdit.Close();
            }
        }

        [Fact]
        public void ACopiedGridCellPastesIntoEverySelectedRow()
        {
            Ingredient strawberry = AddFlavor("Strawberry", "TPA", 11, 10);
            Ingredient vanilla = AddFlavor("Vanilla", "TPA", 25, 10);
            Ingredient cream = AddFlavor("Cream", "TPA", 3, 10);
            using (BulkEditForm bulkEdit = new BulkEditForm(Data, Options) { SaveRestoreLocation = false })
            {
                bulkEdit.Show();
                DataGridView theGrid = (DataGridView)bulkEdit.Controls.Find("dataGridViewIng", true)[0];
                // Finds an ingredient's stock cell through the row bound to that ingredient, so
                // the lookup does not depend on row order.
                Func<Ingredient, DataGridViewCell> stockCell = theIng =>
                    theGrid.Rows.Cast<DataGridViewRow>().First(theRow => theRow.DataBoundItem == theIng).Cells["IngAmountInInventory"];

                // Copies strawberry's stock of 11, then makes vanilla current and adds cream to
                // the selection, so the paste targets two rows.
                theGrid.CurrentCell = stockCell(strawberry);
                Click(bulkEdit, "copyToolStripMenuItem_Click");
                theGrid.CurrentCell = stockCell(vanilla);
                stockCell(cream).Selected = true;
                Click(bulkEdit, "pasteToolStripMenuItem_Click");
                theGrid.EndEdit();

                // Both selected rows took the copied 11, and the source row kept it.
                Assert.Equal(new[] { 11m, 11m, 11m }, new[] { strawberry, vanilla, cream }.Select(theIng => theIng.AmountInInventory));
                bulkEdit.Close();
            }
        }

        [Fact]
        public void AddingARecipesIngredientsListsEachWithItsAmount()
        {
            Ingredient strawberry = AddFlavor("Strawberry", "TPA", 5, 10);
            // 30 mL with strawberry at 10% gives 0.1 * 30 = 3 mL, the quantity asserted for
            // strawberry below.
            Recipe theRecipe = new Recipe(Data.AllAvailableIngredients) { Name = "Test", DefaultAmountToMake = 30m };
            theRecipe.AddNewIngredient(new RecipeEntry(strawberry) { RecipePercentage = .1m });
            theRecipe.CalculateRecipe();

            using (ShoppingAddIngredientsForm addForm = new ShoppingAddIngredientsForm(theRecipe.AllIngredients))
            {
                addForm.Show();
                // The Add handler saves the list, which is why the checks below load it back from
                // the file.
                Click(addForm, "buttonAdd_Click");
                Assert.Equal(DialogResult.OK, addForm.DialogResult);
            }

            ShoppingList savedList = ShoppingList.LoadList(true);
            Assert.Equal(theRecipe.AllIngredients.Select(theEntry => theEntry.RecipeIngredient.ToString()), savedList.AllItems.Select(theItem => theItem.ItemName));
            Assert.Equal(3, savedList.AllItems.Single(theItem => theItem.ItemName == strawberry.ToString()).Quantity);
            // Each quantity is the calculated amount rounded up to a whole number, in the recipe's
            // ingredient order.
            Assert.Equal(theRecipe.AllIngredients.Select(theEntry => (int)Math.Ceiling(theEntry.CalculatedAmountToAdd)), savedList.AllItems.Select(theItem => theItem.Quantity));
        }

        [Fact]
        public void BelowThresholdAddsJustThoseIngredientsOnce()
        {
            // Only strawberry is under its threshold: vanilla has 25 against 10, and cream has 0
            // against 0, which does not count as under.
            Ingredient strawberry = AddFlavor("Strawberry", "TPA", 5, 10);
            AddFlavor("Vanilla", "CAP", 25, 10);
            AddFlavor("Cream", "CAP", 0, 0);

            using (ShoppingForm shopForm = new ShoppingForm(Data) { SaveRestoreLocation = false })
            {
                shopForm.Show();
                Click(shopForm, "buttonAddUnderThreshold_Click");
                ShoppingList theList = ShoppingList.LoadList(false);
                // Exactly one entry, the strawberry ingredient itself.
                Assert.Equal(new[] { strawberry }, theList.AllItems.Select(theItem => theItem.IngredientItem));
                shopForm.Close();
            }
        }

        [Fact]
        public void TheShoppingListSavedIsTheListLoaded()
        {
            Ingredient strawberry = AddFlavor("Strawberry", "TPA", 5, 10);
            // AddItemToList returns true when the item was added and saved; the list is then
            // loaded back from the file.
            Assert.True(ShoppingList.AddItemToList(new ShoppingItem(strawberry)));
            Assert.True(ShoppingList.AddItemToList(new ShoppingItem { ItemName = "Bottles", Vendor = "GlassCo", Quantity = 6, CostPerItem = .75m }));

            ShoppingList loadedList = ShoppingList.LoadList(true);
            // An ingredient item is named by the ingredient's string form, here name then
            // manufacturer in brackets.
            Assert.Equal(new[] { "Strawberry (TPA)", "Bottles" }, loadedList.AllItems.Select(theItem => theItem.ItemName));
            Assert.Equal(new[] { "Acme", "GlassCo" }, loadedList.AllItems.Select(theItem => theItem.Vendor));
            Assert.Equal(new[] { 30, 6 }, loadedList.AllItems.Select(theItem => theItem.Quantity));
            Assert.Equal(new[] { .4m, .75m }, loadedList.AllItems.Select(theItem => theItem.CostPerItem));
            Assert.Equal(new[] { "Ingredient", "Other" }, loadedList.AllItems.Select(theItem => theItem.ItemType.ToString()));
            // After loading, the ingredient item is linked again to an ingredient object named
            // Strawberry.
            Assert.Equal("Strawberry", loadedList.AllItems[0].IngredientItem.Name);

            // A list file that cannot be read is reported, and an item added after it is not saved over it
            File.WriteAllText(ShoppingFile, "<ShoppingList>");
            // A set of forms counts each error window once, so the 2 below means both the load and
            // the add each showed an error.
            HashSet<Form> errorsShown = new HashSet<Form>();
            AnswerWindows(() =>
            {
                Assert.Empty(ShoppingList.LoadList(true).AllItems);
                ShoppingList.AddItemToList(new ShoppingItem { ItemName = "Caps", Vendor = "GlassCo", Quantity = 6 });
            }, form => { if (form.Text == "Error") errorsShown.Add(form); return false; });
            Assert.Equal(2, errorsShown.Count);
            // The file still holds the unreadable text, so the add did not write over it.
            Assert.Equal("<ShoppingList>", File.ReadAllText(ShoppingFile));
        }

        [Fact]
        public void AManufacturerAnIngredientUsesCannotBeDeleted()
        {
            Ingredient strawberry = AddFlavor("Strawberry", "TPA", 5, 10);
            using (ManufacturerForm manForm = new ManufacturerForm(Data, Options))
            {
                // A non-empty string is an error message and an empty one means success; the
                // refused delete leaves UpdatesMade false.
                Assert.NotEqual("", manForm.DeleteManufacturer(strawberry.ManEntry));
                Assert.Contains(strawberry.ManEntry, Data.ManufacturerList);
                Assert.False(manForm.UpdatesMade);

                Assert.Equal("", manForm.CreateManufacturer("FlavorWest"));
                Manufacturer unused = Data.ManufacturerList.Single(theEntry => theEntry.Name == "FlavorWest");
                Assert.Equal("", manForm.DeleteManufacturer(unused));
                Assert.DoesNotContain(unused, Data.ManufacturerList);
                // Deleting also removes the manufacturer from the options' list, not only from the
                // data.
                Assert.DoesNotContain(Options.ManufacturerList, theEntry => theEntry.Name == "FlavorWest");
                Assert.True(manForm.UpdatesMade);
            }
        }
    }
}
