/*
 * Handles the main form's menu and toolbar commands for import, updates, display options, simple
 * calculators, labels, inventory, backups and export, working on the shared juiceData store and
 * the OurDefaultOptions settings. Most handlers open a dialog, then read flags it exposes such as
 * UpdatesMade, Adjusted or NewRecipe to decide whether to set ChangesWereMade and refresh
 * recipeControl1 or reload the selected recipe. The three radio-style option menus fill their item
 * lists and enum Tags on first use, call ToolStripCheckmarkProcessor to keep exactly one item
 * checked, and use a boolean flag to block re-entry while checkmarks change. Modeless calculator
 * windows are disposed through a FormClosed handler rather than after ShowDialog.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using SelroFen;
using SimpleCalculators;

namespace EJuiceCalculator
{
    public partial class MainForm: MyFormClass
    {

        /// <summary>
        /// Imports recipes and ingredients carried in a drag-and-drop payload. Only the text after
        /// the first 19 characters is deserialized. Recipes are converted through juiceData and
        /// loaded into the recipe list one at a time. Ingredients are added with renaming on
        /// duplicate names. The ingredient views are refreshed once, after the whole batch.
        /// </summary>
        private void ProcessDragDropEventRecord(string dragData)
        {

            // The deserialized record may carry recipes, ingredients or both, and each list is
            // handled independently below.
            SelroFen.DragDropEventRecord sourceObjs = SelroFen.DragDropEventRecord.DeSerializeToObject(dragData.Substring(19));

            if (sourceObjs.SourceRecipes != null)
            {
                // Each recipe appends one line, success or error, so msg is non-empty whenever the
                // list had at least one entry.
                string msg = "";

                foreach (Recipe r in sourceObjs.SourceRecipes)
                {
                    // None of the potential ingredients exist in our ingredient list so don't need to check the inventory and don't need to indicate it's a new ingredient 

                    Recipe rec = juiceData.CreateRecipeFromImportedData(r, true, true);

                    if (rec != null)
                    {
                        // Each successful import reloads the recipe list, so with three imported
                        // recipes the list is rebuilt three times.
                        LoadAllRecipes(rec);
                        msg += "Successfully imported recipe " + rec.Name + "\n";
                    }
                    else
                    {
                        msg += "Error importing recipe " + r.Name + "\n";
                    }
                }

                if (msg != "")
                {
                    // Reached once the recipe list held any entry, whatever each import's outcome.
                    ChangesWereMade = true;
                }

            }
            if (sourceObjs.SourceIngredients != null)
            {
                string msg = "";

                foreach (Ingredient i in sourceObjs.SourceIngredients)
                {
                    // A name clash yields a renamed copy rather than a rejection; null signals a
                    // failed add.
                    Ingredient newIng = juiceData.AddIngredientRenameIfDuplicate(i, "", true);

                    if (newIng != null)
                    {
                        ChangesWereMade = true;
                        msg += "Successfully imported ingredient " + newIng.ToString() + "\n";
                    }
                    else
                    {
                        msg += "Error importing ingredient " + i.ToString() + "\n";
                    }

                }
                // The refresh runs once after the loop instead of once per ingredient.
                if (msg != "")
                {
                    ChangesWereMade = true;
                    recipeControl1.UpdateAllIngredients();
                }

            }
        }


        /// <summary>
        /// Runs a two-step update: check, then install. It stops with a message at the first step
        /// that does not return the expected result. UpToDate ends quietly with an information box.
        /// </summary>
        private void autoUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {

            SelroFen.ClickOnceInstaller inst = new SelroFen.ClickOnceInstaller();
            string msg = "";

            // msg is filled by the installer and is only shown when an error result is returned.
            SelroFen.ClickOnceInstaller.ClickOnceResults results = inst.CheckForUpdates(out msg);

            if (results == ClickOnceInstaller.ClickOnceResults.UpToDate)
            {
                MessageBox.Show("Application is up to date, no updates available", "No updates needed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (results != ClickOnceInstaller.ClickOnceResults.UpdateAvailable && results != ClickOnceInstaller.ClickOnceResults.UpdateRequired)
            {
                msg = "Error encountered\nError code = " + results.ToString() + "\nMessage = " + msg;
                MessageBox.Show(msg, "Error checking for updates", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The same msg variable is reused, so the text shown after a failed install comes from
            // InstallTheUpdates, not from the check.
            results = inst.InstallTheUpdates(out msg);

            // Only UpdateComplete is success; any other result is reported with its enum name and
            // message.
            if (results != ClickOnceInstaller.ClickOnceResults.UpdateComplete)
            {
                msg = "Error encountered\nError code = " + results.ToString() + "\nMessage = " + msg;
                MessageBox.Show(msg, "Error installing updates", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show("Updates installed, close and restart the application", "Updates installed", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;

        }

        /// <summary>
        /// The backup options dialog edits OurDefaultOptions directly, so no result is read back
        /// here.
        /// </summary>
        private void backupOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BackupOptions bo = new BackupOptions(OurDefaultOptions);
            bo.ShowDialog();
            bo.Dispose();
        }


        /// <summary>
        /// Only an OK result loads the merged recipe and marks data as changed; on cancel the store
        /// is left as it is.
        /// </summary>
        private void MergeRecipesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CombineRecipesForm cr = new CombineRecipesForm(juiceData, OurDefaultOptions);
            if (cr.ShowDialog() == DialogResult.OK)
            {
                LoadAllRecipes(cr.NewRecipe);
                ChangesWereMade = true;
            }
            cr.Dispose();
        }


        /// <summary>
        /// The null second argument is passed as shown. When the dialog reports updates, the
        /// selected recipe is redisplayed by calling the combo box's selection handler directly.
        /// </summary>
        private void findAndReplaceIngredientsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SearchAndReplaceForm sr = new SearchAndReplaceForm(juiceData, null);
            sr.ShowDialog();

            if (sr.UpdatesMade == true)
            {
                ChangesWereMade = true;
                comboBoxRecipes_SelectedIndexChanged(null, null);
            }

            sr.Dispose();
        }

        /// <summary>
        /// Manufacturer edits can change how ingredients sort and display, so the ingredient list
        /// is reordered before the ingredient views are refreshed.
        /// </summary>
        private void maintainManufacturerListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManufacturerForm mf = new ManufacturerForm(juiceData, OurDefaultOptions);
            mf.ShowDialog();

            if (mf.UpdatesMade == true)
            {
                ChangesWereMade = true;
                juiceData.ReOrderIngredientList();
                recipeControl1.UpdateAllIngredients();
            }
            mf.Dispose();
        }

        /// <summary>
        /// Radio-style handler for the five ingredient/manufacturer name display styles. It stores
        /// the chosen style in the options and refreshes the ingredients. It then warns if the new
        /// display style makes two ingredients show the same name.
        /// </summary>
        private void changeIngredientManufacturerNameView_Click(object sender, EventArgs e)
        {
            // Re-entry guard: while the flag is set, further calls return at once, so checkmark
            // changes made below cannot start a second pass.
            if (ignoreChangeIngredientManufacturerCheckChanged == true)
            {
                return;
            }
            ignoreChangeIngredientManufacturerCheckChanged = true;

            // Built on the first call only. Every item in the list gets an enum Tag, because the
            // Tag of whichever item is selected is cast below.
            if (ChangeIngredientManufacturerChecks == null)
            {
                ChangeIngredientManufacturerChecks = new List<ToolStripMenuItem>();
                ChangeIngredientManufacturerChecks.Add(ingredientNameManufacturerNameToolStripMenuItem);
                ChangeIngredientManufacturerChecks.Add(ingredientNameManufacturerNameToolStripMenuItem1);
                ChangeIngredientManufacturerChecks.Add(manufacturerNameIngredientNameToolStripMenuItem);
                ChangeIngredientManufacturerChecks.Add(manufacturerNameIngredientNameToolStripMenuItem1);
                ChangeIngredientManufacturerChecks.Add(dontDisplayManufacturerNameToolStripMenuItem);

                ingredientNameManufacturerNameToolStripMenuItem.Tag = DefaultOptions.IngredientDisplayStyles.TrailingParens;
                manufacturerNameIngredientNameToolStripMenuItem.Tag = DefaultOptions.IngredientDisplayStyles.LeadingParens;
                ingredientNameManufacturerNameToolStripMenuItem1.Tag = DefaultOptions.IngredientDisplayStyles.TrailingDash;
                manufacturerNameIngredientNameToolStripMenuItem1.Tag = DefaultOptions.IngredientDisplayStyles.LeadingDash;
                dontDisplayManufacturerNameToolStripMenuItem.Tag = DefaultOptions.IngredientDisplayStyles.None;
            }

            // The processor returns the item that ends up checked, which may differ from the
            // clicked item when the click unchecked it.
            ToolStripMenuItem selectedItem = this.ToolStripCheckmarkProcessor((ToolStripMenuItem)sender, ChangeIngredientManufacturerChecks);
            OurDefaultOptions.IngredientDisplayStyle = (DefaultOptions.IngredientDisplayStyles)selectedItem.Tag;
            recipeControl1.UpdateAllIngredients();

            // Duplicates are looked for under the display style just applied, so a clash such as
            // two ingredients both shown without a manufacturer is caught here.
            List<Ingredient> dupIngs = Ingredient.CheckForDuplicatNamesUsingCurrentView(juiceData.AllAvailableIngredients);
            // The warning is shown only when duplicates exist and the DontDisplayDupErrorMessage
            // flag is false.
            if (dupIngs.Count > 0 && DontDisplayDupErrorMessage == false)
            {
                IngredientManufacturerViewWarningForm form = new IngredientManufacturerViewWarningForm(dupIngs);
                form.ShowDialog();
                form.Dispose();
            }

            // Cleared last, after all checkmark and Tag work; an early exception would leave the
            // guard set and block later clicks.
            ignoreChangeIngredientManufacturerCheckChanged = false;
        }


        private void displayIngredientLoction_Click(object sender, EventArgs e)
        {
            // Copies the menu item's current checked state into the options; the name of the
            // sender is not consulted.
            OurDefaultOptions.DisplayLocationInName = displayIngredientLocationWithNameToolStripMenuItem.Checked;
        }

        // https://stackoverflow.com/questions/11366098/how-can-several-menu-entries-be-used-as-radio-buttons-in-a-context-menu
        private void IngredientSortOrderEventChecked(object sender, EventArgs e)
        {
            // Same re-entry guard pattern as the display-style handler, with its own flag.
            if (ignoreIngredientSortOrderEvent == true)
            {
                return;
            }
            ignoreIngredientSortOrderEvent = true;

            // Lazily maps the three sort-order menu items to their IngredientSortOptions Tags on
            // first use.
            if (IngredientSortOrderItems == null)
            {
                IngredientSortOrderItems = new List<ToolStripMenuItem>();
                IngredientSortOrderItems.Add(ingredientManufacturerToolStripMenuItem);
                IngredientSortOrderItems.Add(manufacturerIngredientToolStripMenuItem);
                IngredientSortOrderItems.Add(displayValueToolStripMenuItem);

                ingredientManufacturerToolStripMenuItem.Tag = DefaultOptions.IngredientSortOptions.IngredientManufacturer;
                manufacturerIngredientToolStripMenuItem.Tag = DefaultOptions.IngredientSortOptions.ManufacturerIngredient;
                displayValueToolStripMenuItem.Tag = DefaultOptions.IngredientSortOptions.IngredientDisplayValue;
            }


            ToolStripMenuItem selectedItem = this.ToolStripCheckmarkProcessor((ToolStripMenuItem)sender, IngredientSortOrderItems);
            OurDefaultOptions.IngredientSortOption = (SelroFen.DefaultOptions.IngredientSortOptions)selectedItem.Tag;
            // The list is reordered before the views refresh, so the controls show the new order
            // at once.
            juiceData.ReOrderIngredientList();
            recipeControl1.UpdateAllIngredients();

            ignoreIngredientSortOrderEvent = false;
        }

        /// <summary>
        /// Each calculator opens modeless; DisposeOfForm is attached to FormClosed so the window is
        /// disposed when the user closes it. Several copies can be open at once.
        /// </summary>
        private void adjustNicLevelOfJuiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleCalcAdjustNicJuice nicForm = new SimpleCalcAdjustNicJuice();
            nicForm.FormClosed += new FormClosedEventHandler(DisposeOfForm);
            nicForm.Show();
        }

        private void adjustFlavorLevelInJuiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleCalcAdjustFlavorPercentages flavForm = new SimpleCalcAdjustFlavorPercentages();
            flavForm.FormClosed += new FormClosedEventHandler(DisposeOfForm);
            flavForm.Show();
        }

        private void adjustPGVGPercentagesOfAJuiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleCalcAdjustPGVG pgvgForm = new SimpleCalcAdjustPGVG();
            pgvgForm.FormClosed += new FormClosedEventHandler(DisposeOfForm);
            pgvgForm.Show();
        }

        private void deToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleCalcNicLevelAfterMixingTwoLiquids nicMixForm = new SimpleCalcNicLevelAfterMixingTwoLiquids();
            nicMixForm.FormClosed += new FormClosedEventHandler(DisposeOfForm);
            nicMixForm.Show();
        }

        private void determineAmountOfLiquid2ToAddToLiquid1ToObtainDesiredNicotineLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleCalcAmountofLiq2ToReachNicLevel nicMixForm = new SimpleCalcAmountofLiq2ToReachNicLevel();
            nicMixForm.FormClosed += new FormClosedEventHandler(DisposeOfForm);
            nicMixForm.Show();
        }

        private void determineVolumeNeededOfTwoLiquidsToObtainAKnownVolumeAndNicotineLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleCalcAmountOfTwoLiquids nicMixForm = new SimpleCalcAmountOfTwoLiquids();
            nicMixForm.FormClosed += new FormClosedEventHandler(DisposeOfForm);
            nicMixForm.Show();
        }

        private void determinePGVGLevelsAfterMixingTwoLiquidsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SimpleCalcPGVGAfterMixing pgvgMixform = new SimpleCalcPGVGAfterMixing();
            pgvgMixform.FormClosed += new FormClosedEventHandler(DisposeOfForm);
            pgvgMixform.Show();
        }

        /// <summary>
        /// Radio-style handler for how a recipe's ingredients are ordered: entry order, name or
        /// percentage. The chosen mode is saved in the options and the selected recipe is
        /// redisplayed.
        /// </summary>
        private void OrderRecipeIngredientsChange(object sender, EventArgs e)
        {
            if (ignoreOrderChangedEvents == true)
            {
                return;
            }
            ignoreOrderChangedEvents = true;

            // Items and their SortRecipeIngredientTypes Tags are paired here on first call only.
            if (OrderMenuItemsList == null)
            {
                OrderMenuItemsList = new List<ToolStripMenuItem>();
                OrderMenuItemsList.Add(orderEnteredToolStripMenuItem);
                orderEnteredToolStripMenuItem.Tag = DefaultOptions.SortRecipeIngredientTypes.OrderAddedToRecipe;
                OrderMenuItemsList.Add(ingredientNameToolStripMenuItem);
                ingredientNameToolStripMenuItem.Tag = DefaultOptions.SortRecipeIngredientTypes.OrderByName;
                OrderMenuItemsList.Add(ingredientPercentageToolStripMenuItem);
                ingredientPercentageToolStripMenuItem.Tag = DefaultOptions.SortRecipeIngredientTypes.OrderByPercentage;
            }

            ToolStripMenuItem selectedItem = this.ToolStripCheckmarkProcessor((ToolStripMenuItem)sender, OrderMenuItemsList);
            OurDefaultOptions.SortRecipeIngredientsBy = (SelroFen.DefaultOptions.SortRecipeIngredientTypes)selectedItem.Tag;

            // Calling the selection handler with nulls redisplays the current recipe under the new
            // sort setting.
            comboBoxRecipes_SelectedIndexChanged(null, null);

            ignoreOrderChangedEvents = false;
        }

        // https://stackoverflow.com/questions/11366098/how-can-several-menu-entries-be-used-as-radio-buttons-in-a-context-menu
        private ToolStripMenuItem ToolStripCheckmarkProcessor(ToolStripMenuItem clickedItem, IEnumerable<ToolStripMenuItem> associatedItems)
        {
            if (clickedItem.Checked == true)
            {
                foreach (ToolStripMenuItem item in associatedItems)
                {
                    if (item.Checked == true && item != clickedItem)
                    {
                        item.Checked = false;
                    }
                }
                return clickedItem;
            }

            ToolStripMenuItem returnItem = null;

            // The clicked item is skipped here, so its unchecked state is kept.
            foreach (ToolStripMenuItem item in associatedItems)
            {
                if (item == clickedItem)
                {
                    continue;
                }

                // The first non-clicked item becomes the checked one; later items fall through to
                // being cleared.
                if (returnItem == null)
                {
                    if (item.Checked == false)
                    {
                        item.Checked = true;
                    }

                    returnItem = item;
                    continue;
                }

                if (item.Checked == true)
                {
                    item.Checked = false;
                }
            }

            return returnItem;
        }

        private void printLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selected recipe is cast and passed as is, including when nothing is selected.
            PrintRecipeLabelForm label = new PrintRecipeLabelForm((Recipe)comboBoxRecipes.SelectedItem, OurDefaultOptions);
            label.ShowDialog();
            label.Dispose();
        }

        /// <summary>
        /// Opens the multi-label printing window modeless and owned by this form. currentRecipe
        /// stays null when nothing is selected.
        /// </summary>
        private void printLabelAdvancedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Recipe currentRecipe = null;
            if (comboBoxRecipes.SelectedItem != null)
            {
                currentRecipe = (Recipe)comboBoxRecipes.SelectedItem;
            }

            PrintLabelsForm pl = new PrintLabelsForm(juiceData, currentRecipe, OurDefaultOptions);
            // The close handler does cleanup that a modeless Show cannot do inline.
            pl.FormClosed += new FormClosedEventHandler(PrintLabelsForm_Closed);
            pl.Show(this);
        }

        /// <summary>
        /// After label printing closes, the selected recipe's last-made date is pushed into the
        /// recipe control, since printing may have set it. The closed form is then disposed.
        /// </summary>
        private void PrintLabelsForm_Closed(object sender, EventArgs e)
        {
            Recipe currentRecipe = (Recipe)comboBoxRecipes.SelectedItem;

            if (currentRecipe != null)
            {
                // LastMadeDate is nullable; the control is updated only when a date exists.
                if (currentRecipe.LastMadeDate != null)
                {
                    recipeControl1.UpdateRecipeLastMadeDate(currentRecipe.LastMadeDate.Value);
                }
            }

            // The type check lets this handler dispose the sender only when it really is the
            // labels form.
            if (sender is PrintLabelsForm)
            {
                ((PrintLabelsForm)sender).Dispose();
            }
        }

        private void betaPrintDesignerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened modeless with no FormClosed disposal handler attached here.
            PrintPageDesigner.PrintPageDesignerForm p = new PrintPageDesigner.PrintPageDesignerForm(OurDefaultOptions, juiceData);
            p.Show();
        }

        /// <summary>
        /// Duplicates the selected recipe under a name from the new-recipe dialog. The duplicate
        /// gets the current time as its created date. It is added to the store, and the list is
        /// reloaded with the copy selected.
        /// </summary>
        private void copyRecipetoolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (comboBoxRecipes.SelectedItem == null)
            {
                return;
            }

            Recipe ourRecipe = (Recipe)comboBoxRecipes.SelectedItem;

            // The dialog gets the existing recipe list, so it can check the new name against it
            // before returning.
            NewRecipeForm dlg = new NewRecipeForm(OurDefaultOptions, juiceData.AllRecipes, false, ourRecipe);
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                dlg.Dispose();
                return;
            }

            // The name is read before Dispose, since the dialog's text box cannot be relied on
            // after disposal.
            string newName = dlg.textBoxName.Text.Trim();
            dlg.Dispose();

            // Cloning keeps the source recipe unchanged; only the clone gets the new name and
            // date.
            Recipe newRecipe = ourRecipe.CloneEntry();
            newRecipe.RecipeCreatedDate = DateTime.Now;
            newRecipe.Name = newName;

            juiceData.AddNewRecipe(newRecipe);
            ChangesWereMade = true;
            LoadAllRecipes(newRecipe);
        }

        /// <summary>
        /// Adjusts ingredient inventory for the selected recipe through a dialog. It warns first
        /// when the same recipe was the last one adjusted. After a real adjustment it marks
        /// changes, refreshes ingredients and runs the inventory check.
        /// </summary>
        private void buttonAdjustInventory_Click(object sender, EventArgs e)
        {
            if (comboBoxRecipes.SelectedItem == null)
            {
                return;
            }
            Recipe ourRecipe = (Recipe)comboBoxRecipes.SelectedItem;

            // The match is on the recipe's ToString text, so two recipes with identical text would
            // trigger this warning for each other.
            if (AdjustedInventoryRecipe == ourRecipe.ToString())
            {
                if (MessageBox.Show("You have already adjusted the inventory for this recipe. Do you want to continue and adjust it again?",
                    "Already adjusted", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            
            // The dialog reports through Adjusted whether inventory actually changed.
            ReduceIncreaseInventory redInv = new ReduceIncreaseInventory(ourRecipe, OurDefaultOptions);
            redInv.ShowDialog();

            if (redInv.Adjusted)
            {
                ChangesWereMade = true;
                AdjustedInventoryRecipe = ourRecipe.ToString(); // Only assume inventory adjusted if we adjusted it
                recipeControl1.UpdateAllIngredients();
                // Inventory levels are checked only after a real change, against the current
                // options.
                CheckInventory.CheckInventoryValues(OurDefaultOptions, juiceData);
            }
            redInv.Dispose();
        }

        /// <summary>
        /// Builds a donation URL from fixed query values and opens it in the default handler
        /// through Shell.Open.
        /// </summary>
        private void makeADonationViaPayPalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string url = "";
            string businessID = "donations@mixing-tool.example";
            string item = "Juice Calculator Donation";
            string country = "US";
            string currency = "USD";

            // Query values are added without URL encoding, so the spaces in item pass as they are.
            url += "https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business=" + businessID + "&lc=" + country;
            url += "&item_name=" + item + "&currency_code=" + currency + "&bn=PP%2dDonationsBF";

            Shell.Open(url);
        }

        private void printIngredientsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The object is constructed and not kept, so any printing happens inside its
            // constructor.
            PrintIngredients p = new PrintIngredients(OurDefaultOptions, juiceData);
        }

        /// <summary>
        /// Fills the five preset menu items just before the submenu shows. Each item's Tag holds
        /// the preset object and its Text holds that preset's string form.
        /// </summary>
        private void loadPreSetValuesToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            if (OurDefaultOptions == null)
            {
                return;
            }

            // A null or empty preset list is initialized first. The five index reads below need at
            // least five entries once that has run.
            if (OurDefaultOptions.PreSetValues == null || OurDefaultOptions.PreSetValues.Count == 0)
            {
                SelroFen.PreSets.InitializePreSets(OurDefaultOptions);
            }

            preSet1ToolStripMenuItem.Text = OurDefaultOptions.PreSetValues[0].ToString();
            preSet1ToolStripMenuItem.Tag = OurDefaultOptions.PreSetValues[0];
            preSet2ToolStripMenuItem.Text = OurDefaultOptions.PreSetValues[1].ToString();
            preSet2ToolStripMenuItem.Tag = OurDefaultOptions.PreSetValues[1];
            preSet3ToolStripMenuItem.Text = OurDefaultOptions.PreSetValues[2].ToString();
            preSet3ToolStripMenuItem.Tag = OurDefaultOptions.PreSetValues[2];
            preSet4ToolStripMenuItem.Text = OurDefaultOptions.PreSetValues[3].ToString();
            preSet4ToolStripMenuItem.Tag = OurDefaultOptions.PreSetValues[3];
            preSet5ToolStripMenuItem.Text = OurDefaultOptions.PreSetValues[4].ToString();
            preSet5ToolStripMenuItem.Tag = OurDefaultOptions.PreSetValues[4];
        }
        /// <summary>
        /// Loads the preset stored in the clicked item's Tag into the recipe control. The Tags are
        /// only set when the preset submenu opens, so before that p stays null and nothing loads.
        /// </summary>
        private void PreSetMenuItemSelected(object sender, EventArgs e)
        {
            SelroFen.PreSets p = null;
            if (sender is ToolStripMenuItem)
            {
                p = (SelroFen.PreSets)((ToolStripMenuItem)sender).Tag;
            }

            if (p == null)
            {
                return;
            }

            recipeControl1.LoadPreSets(p);
        }

        /// <summary>
        /// Modal export dialog; it gets the data store and options and returns nothing that is used
        /// here.
        /// </summary>
        private void exportToXMLtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportXMLForm xmlForm = new ExportXMLForm(juiceData, OurDefaultOptions);
            xmlForm.ShowDialog();
            xmlForm.Dispose();
        }

        /// <summary>
        /// As with ingredient printing, the object is constructed only, so its work happens in its
        /// constructor.
        /// </summary>
        private void printInventorytoolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintIngredientInventory pInv = new PrintIngredientInventory(OurDefaultOptions, juiceData);
        }

        /// <summary>
        /// The menu item and the toolbar button below run identical code: a modal inventory view
        /// over juiceData.
        /// </summary>
        private void currentInventoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DisplayInventoryForm displayInv = new DisplayInventoryForm(juiceData, OurDefaultOptions);
            displayInv.ShowDialog();
            displayInv.Dispose();
        }

        private void toolStripButtonCurrentInventory_Click(object sender, EventArgs e)
        {
            DisplayInventoryForm displayInv = new DisplayInventoryForm(juiceData, OurDefaultOptions);
            displayInv.ShowDialog();
            displayInv.Dispose();
        }

        /// <summary>
        /// Opens the flavor percentage dialog for the selected recipe. Only an OK result refreshes
        /// the percentages shown in the recipe control.
        /// </summary>
        private void toolStripButtonFlavorPercentage_Click(object sender, EventArgs e)
        {
            if (comboBoxRecipes.SelectedItem == null)
            {
                return;
            }
            AdjustFlavorPercentages adjFlavorsForm = new AdjustFlavorPercentages((Recipe)comboBoxRecipes.SelectedItem);
            // The result is saved before Dispose so it can still be checked afterwards.
            DialogResult dlgRes = adjFlavorsForm.ShowDialog();
            adjFlavorsForm.Dispose();

            if (dlgRes != DialogResult.OK)
            {
                return;
            }

            recipeControl1.RefreshControlPercentages();
        }

        private void createPortableFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelroFen.PortableSupport.CreatePortableInstall();
        }

        /// <summary>
        /// After a successful restore from the portable folder, the options are reloaded from their
        /// stored location. The recipe control is then given the new options object so that it does
        /// not keep the old one.
        /// </summary>
        private void restoreSettingsFromPortableFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelroFen.PortableSupport.RestoreSettingsFromPortableDirectory() == false)
            {
                return;
            }

            OurDefaultOptions = DefaultOptions.LoadDefaults();
            recipeControl1.SetDefaultOptions(OurDefaultOptions);
        }

        /// <summary>
        /// ChangesWereMade is set only when the bulk editor reports that an ingredient was updated.
        /// </summary>
        private void toolStripMenuItem2_Click_1(object sender, EventArgs e)
        {
            BulkEditForm bulkEdit = new BulkEditForm(juiceData, OurDefaultOptions);
            bulkEdit.ShowDialog();
            if (bulkEdit.IngredientUpdated)
            {
                ChangesWereMade = true;
            }
            bulkEdit.Dispose();
        }

        /// <summary>
        /// Modal shopping dialog over the data store; nothing is read back afterwards.
        /// </summary>
        private void shoppingFormToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShoppingForm shop = new ShoppingForm(juiceData);
            shop.ShowDialog();
            shop.Dispose();                        
        }

        /// <summary>
        /// Restores a backup data file and/or options through RestoreForm. It asks for confirmation
        /// first when unsaved changes exist either on the form or in the recipe control.
        /// </summary>
        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ChangesWereMade || recipeControl1.ChangesWereMade)
            {
                if (MessageBox.Show("Changes to recipes and/or ingredients were made and have not been saved.\n" +
                "Do you want to continue and risk loosing your changes?", "Unsaved Changes", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            RestoreForm dlg = new RestoreForm(OurDefaultOptions);
            dlg.ShowDialog();

            // Both results are read before Dispose; either one may be absent.
            string file = dlg.OpenedJuiceFile;
            DefaultOptions restoredOptions = dlg.OpenedOptions;
            dlg.Dispose();

            // A null or blank file name means no data file was chosen, so only the options step
            // below can apply.
            if (file != null && file.Trim() != "")
            {
                // The second argument is passed as true. The last-opened file and the Save button
                // are updated only when opening succeeded.
                if (OpenTheFile(file, true) == true) 
                {
                    OurDefaultOptions.LastOpenedFile = file;
                    toolStripButtonSave.Enabled = true;
                    toolStripButtonSave.Text = "Save";
                }
            }

            // Restored options replace the current object outright, and ResetOptions reapplies
            // them to the form.
            if (restoredOptions != null)
            {
                OurDefaultOptions = restoredOptions;
                ResetOptions();
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
       {

        }



        /// <summary>
        /// Exports the selected recipe, plus the ingredient list, through the Excel export class.
        /// When the Excel check or Excel startup fails, this menu item is disabled for the rest of
        /// the session.
        /// </summary>
        private void currentRecipeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            bool ret = false;

            if (ModifierKeys.HasFlag(Keys.Control))  // Bypass data directory for default Excel template
            {
                ret = ExportToExcel.IsExcelInstalled(true);
            }
            else
            {
                ret = ExportToExcel.IsExcelInstalled();
            }

            if (ret == false)
            {
                currentRecipeToolStripMenuItem1.Enabled = false;
                MessageBox.Show("Excel is not installed on this computer", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ExportToExcel exc = new ExportToExcel();
            if (exc.InitializeExcel() == false)
            {
                MessageBox.Show("Error initializing Excel", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                currentRecipeToolStripMenuItem1.Enabled = false;
                return;
            }

            // Use All Available Ingredients since we have Excel template for these
            // Currently use recipe list only
            exc.ExportIngredients(juiceData);
            exc.ExportRecipe((Recipe)comboBoxRecipes.SelectedItem);

            // ErrorNames collects recipes whose names Excel rejected as sheet names, and the
            // warning explains the naming rules.
            if (exc.ErrorNames.Count > 0)
            {
                MessageBox.Show("Excel doesn't allow sheet names that:\n1. Contain  : \\ / ? * [ or ]\n2. exceed 31 characters\n\nThe Excel sheet was given a different name than your recipe", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }


            // Close runs on the success path only; the early returns above happen before any
            // export work begins.
            exc.Close();
        }

        /// <summary>
        /// Same flow as the single-recipe Excel export, but every recipe is written.
        /// </summary>
        private void allRecipesToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            bool ret = false;

            if (ModifierKeys.HasFlag(Keys.Control))  // Bypass data directory for default Excel template
            {
                ret = ExportToExcel.IsExcelInstalled(true);
            }
            else
            {
                ret = ExportToExcel.IsExcelInstalled();
            }

            if (ret == false)
            {
                allRecipesToolStripMenuItem1.Enabled = false;
                MessageBox.Show("Excel is not installed on this computer", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ExportToExcel exc = new ExportToExcel();
            if (exc.InitializeExcel() == false)
            {
                MessageBox.Show("Error initializing Excel", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                allRecipesToolStripMenuItem1.Enabled = false;
                return;
            }

            // Use All Available Ingredients since we have Excel template for these
            // Currently use recipe list only

            exc.ExportIngredients(juiceData);

            // Recipes are exported from the last index down to the first, so the last recipe in
            // AllRecipes is written first.
            for (int i = juiceData.AllRecipes.Count - 1; i >= 0; i--)
            {
                exc.ExportRecipe((Recipe)juiceData.AllRecipes[i]);
            }

            if (exc.ErrorNames.Count > 0)
            {
                MessageBox.Show("Excel doesn't allow sheet names that:\n1. Contain  : \\ / ? * [ or ]\n2. exceed 31 characters\n\nThe Excel sheet was given a different name for one or more of your your recipes", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            exc.Close();
        }

        /// <summary>
        /// Exports the selected recipe with the OpenXML exporter. Unlike the Excel path above, a
        /// failed start here does not disable the menu item.
        /// </summary>
        private void currentRecipeToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            SelroFen.ExportToOpenXML exc = new ExportToOpenXML(OurDefaultOptions, juiceData);
            string errMsg = "";

            // When InitializeExcel fails with an empty message, the handler returns without
            // showing an error box.
            if (exc.InitializeExcel(out errMsg) == false)
            {
                if (errMsg == "")
                {
                    return;
                }
                MessageBox.Show(errMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Use All Available Ingredients since we have Excel template for these
            // Currently use recipe list only
            exc.ExportIngredients(juiceData);
            exc.ExportRecipe((Recipe)comboBoxRecipes.SelectedItem);

            if (exc.ErrorNames.Count > 0)
            {
                MessageBox.Show("Excel doesn't allow sheet names that:\n1. Contain  : \\ / ? * [ or ]\n2. exceed 31 characters\n\nThe Excel sheet was given a different name than your recipe", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            exc.Close();

        }

        /// <summary>
        /// OpenXML version of the all-recipes export, using the same reverse-order loop and the
        /// same sheet-name warning.
        /// </summary>
        private void allRecipesToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            SelroFen.ExportToOpenXML exc = new ExportToOpenXML(OurDefaultOptions, juiceData);
            string errMsg = "";

            if (exc.InitializeExcel(out errMsg) == false)
            {
                if (errMsg == "")
                {
                    return;
                }
                MessageBox.Show(errMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Use All Available Ingredients since we have Excel template for these
            // Currently use recipe list only
            exc.ExportIngredients(juiceData);

            for (int i = juiceData.AllRecipes.Count - 1; i >= 0; i--)
            {
                exc.ExportRecipe((Recipe)juiceData.AllRecipes[i]);
            }

            if (exc.ErrorNames.Count > 0)
            {
                MessageBox.Show("Excel doesn't allow sheet names that:\n1. Contain  : \\ / ? * [ or ]\n2. exceed 31 characters\n\nThe Excel sheet was given a different name for one or more of your your recipes", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            exc.Close();
        }

        /// <summary>
        /// Each clipboard handler differs only in the CopyHowValues format passed in: HTML,
        /// HTMLText, BBCode, Markdown or Text. Each one copies the selected recipe.
        /// </summary>
        private void copyRecipeToClipboardAsHTMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyToClipboard cpy = new CopyToClipboard(CopyToClipboard.CopyHowValues.HTML, (Recipe)comboBoxRecipes.SelectedItem);
            cpy.PutDataInClipboard();
        }

        private void copyRecipeToClipboardAsHTMLTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyToClipboard cpy = new CopyToClipboard(CopyToClipboard.CopyHowValues.HTMLText, (Recipe)comboBoxRecipes.SelectedItem);
            cpy.PutDataInClipboard();
        }


        private void testToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CopyToClipboard cpy = new CopyToClipboard(CopyToClipboard.CopyHowValues.BBCode, (Recipe)comboBoxRecipes.SelectedItem);
            cpy.PutDataInClipboard();

        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyToClipboard cpy = new CopyToClipboard(CopyToClipboard.CopyHowValues.Markdown, (Recipe)comboBoxRecipes.SelectedItem);
            cpy.PutDataInClipboard();
        }

        private void copyRecipeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CopyToClipboard cpy = new CopyToClipboard(CopyToClipboard.CopyHowValues.Text, (Recipe)comboBoxRecipes.SelectedItem);
            cpy.PutDataInClipboard();
        }

        /// <summary>
        /// Runs the custom report with the argument pattern true, false, false.
        /// </summary>
        private void selectedRecipeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.GenerateCustomReport(true, false, false);
        }
    }
}
