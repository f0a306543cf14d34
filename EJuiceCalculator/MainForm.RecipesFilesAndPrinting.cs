/*
 * Runs the main window's recipe list, file handling, printing and shutdown. Opening a file loads a
 * JuiceData, gives it to recipeControl1 and calls LoadAllRecipes. LoadAllRecipes rebuilds the
 * categories, filters and sorts recipes into comboBoxRecipes, then calls
 * comboBoxRecipes_SelectedIndexChanged to set menu states and show the chosen recipe.
 * ChangesWereMade and recipeControl1.ChangesWereMade together track unsaved edits: saving clears
 * both, and closing or exiting asks before discarding them. IgnoreCategoryChange and
 * DontShowSteepingMessage get an entry around a programmatic action, and a non-empty
 * ignoreSelectedIndexChanged stops the selection handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Windows.Forms;
using System.IO;

using OpenXMLHelper;
using SelroFen;
using SimpleCalculators;
using CustomReportGenerator;
using PrintPageDesigner;
using EJuiceCalculator.Properties;

namespace EJuiceCalculator
{
    public partial class MainForm : MyFormClass
    {
        /// <summary>
        /// Rebuilds comboBoxRecipes and picks a selection in this order: recipeToSelect if given,
        /// then the recipe selected before the rebuild, then the first item. The categories are
        /// reloaded first, because the category filter below reads comboBoxCategories.Text. A null
        /// recipeToSelect means "keep the current selection if possible".
        /// </summary>
        private void LoadAllRecipes(Recipe recipeToSelect)
        {
            LoadAllCategories();
            // Captured before Items.Clear() so the same recipe can be selected again after the
            // list is refilled.
            Recipe currentRecipe = (Recipe) comboBoxRecipes.SelectedItem;
            comboBoxRecipes.Items.Clear();
            // With no data loaded the recipe list stays empty, and the selection handler and
            // button enabling at the end are skipped.
            if (juiceData == null)
                return;

            List<Recipe> tempRecipe = null;
            // In available-inventory mode the category filter does not apply. The category combo
            // is forced to its first entry ("All") so the screen matches the unfiltered set that
            // FindRecipesBasedOnAvailableIngredients returns.
            if (checkBoxAvailableInventory.Checked == true)
            {
                // The entry in IgnoreCategoryChange marks the index change below as programmatic.
                // RemoveAt(0) then drops one entry, so any entry an outer caller added stays in
                // place.
                IgnoreCategoryChange.Add(true);
                comboBoxCategories.SelectedIndex = 0;
                IgnoreCategoryChange.RemoveAt(0);

                tempRecipe = juiceData.FindRecipesBasedOnAvailableIngredients();
            }
            else
            {
                // A recipe passes if its category equals the selected text, if "All" is selected,
                // or if it has a null or empty category and "Unassigned" is selected. For example,
                // with "Unassigned" selected, a recipe with category "" is kept and one in "Fruit"
                // is dropped. Results are sorted by ToString(), which is the default order when no
                // option below applies.
                tempRecipe = juiceData.AllRecipes
                             .Where(
                                 tRecipe => tRecipe.RecipeCategory == comboBoxCategories.Text
                                             || comboBoxCategories.Text == "All"
                                             || ((tRecipe.RecipeCategory == null || tRecipe.RecipeCategory == "") && comboBoxCategories.Text == "Unassigned")
                                 )
                             .OrderBy(tRecipe => tRecipe.ToString())
                             .ToList();
            }

            // The user's ordering option re-sorts the list. Each case sorts newest or highest
            // first and breaks ties by Name.
            if (OurDefaultOptions.OrderBy == DefaultOptions.OrderByValues.Ratings)
            {
                tempRecipe = tempRecipe.OrderByDescending(theRecipe => theRecipe.RecipeRating)
                    .ThenBy(theRecipe => theRecipe.Name).ToList();
            }
            else if (OurDefaultOptions.OrderBy == DefaultOptions.OrderByValues.RecipeCreateDate)
            {
                tempRecipe = tempRecipe.OrderByDescending(theRecipe => theRecipe.RecipeCreatedDate)
                    .ThenBy(theRecipe => theRecipe.Name).ToList();
            }
            else if (OurDefaultOptions.OrderBy == DefaultOptions.OrderByValues.RecipeLastMadeDate)
            {
                // Last-made dates are cut to the calendar day, so two recipes made on the same day
                // at different times tie and are ordered by name. A null date stays null, and a
                // descending sort places nulls after all real dates.
                tempRecipe = tempRecipe.Select(theRecipe => new { theRecipe, theDate = theRecipe.LastMadeDate == null ? theRecipe.LastMadeDate : theRecipe.LastMadeDate.Value.Date })
                    .OrderByDescending(e => e.theDate)
                    .ThenBy(e => e.theRecipe.Name)
                    .Select(e => e.theRecipe)
                    .ToList();
            }

            foreach (Recipe tRecipe in tempRecipe)
            {
                comboBoxRecipes.Items.Add(tRecipe);
            }
            // Setting SelectedItem to an object that is no longer in the list leaves nothing
            // selected. That case is caught by the check after this chain.
            if (recipeToSelect != null)
            {
                comboBoxRecipes.SelectedItem = recipeToSelect;
            }
            else if (currentRecipe != null)
            {
                comboBoxRecipes.SelectedItem = currentRecipe;
            }
            else if (comboBoxRecipes.Items.Count > 0)
            {
                comboBoxRecipes.SelectedIndex = 0;
            }

            // Covers a recipeToSelect or previous recipe that the new filter excluded. The first
            // item is selected so the screen never shows a stale recipe while others are listed.
            if (comboBoxRecipes.SelectedItem == null && comboBoxRecipes.Items.Count > 0)
                comboBoxRecipes.SelectedIndex = 0;

            // Called directly because the selected index may be unchanged after the rebuild, and
            // then the event would not fire. This call refreshes control states and the recipe
            // shown in recipeControl1.
            comboBoxRecipes_SelectedIndexChanged(null, null);
            toolStripButtonRename.Enabled = true;
            newRecipeToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Rebuilds comboBoxCategories.DataSource from the categories used in the loaded recipes.
        /// "All" is always at index 0, and "Unassigned" is at index 1 only when at least one real
        /// category exists. Example: recipes in "Fruit", "Fruit" and "Dessert" give one entry each
        /// after Distinct, plus "All" and "Unassigned". The previous selection is restored when it
        /// still exists.
        /// </summary>
        private void LoadAllCategories()
        {
            string currentCategory = comboBoxCategories.Text;
            // Assigning a new DataSource and index changes the selection programmatically. The
            // added entry marks that for the whole method, and it is removed at the end.
            IgnoreCategoryChange.Add(true);
            if (juiceData != null)
            {
                // Empty names from GetCatagory are filtered out, so uncategorised recipes only
                // show up under "Unassigned".
                Categories = juiceData.AllRecipes
                                    .Select(theRecipe => new {theRecipe, cat = GetCatagory(theRecipe.RecipeCategory) })
                                    .OrderBy(e => e.cat)
                                    .Where(e => e.cat != "")
                                    .Select(e => e.cat)
                                    .Distinct()
                                    .ToList();
                Categories.Insert(0, "All");
                // The count is checked after "All" has been inserted. A count above 1 means at
                // least one real category exists, so "Unassigned" is only offered when the list
                // holds something to set it apart from.
                if (Categories.Count > 1)
                    Categories.Insert(1, "Unassigned");
            }
            else
            {
                Categories = new List<string>();
                Categories.Add("All");
            }
            comboBoxCategories.DataSource = Categories;

            // An empty text means no category was selected yet, so this is treated the same as
            // "All".
            if (currentCategory == "" || currentCategory == "All")
            {
                comboBoxCategories.SelectedIndex = 0;
            }
            else
            {
                // Looks for the previously selected category in the new list. If it no longer
                // exists (its last recipe was deleted or moved), the selection falls back to
                // "All".
                string prevCategory = Categories.Where(cat => currentCategory == cat).FirstOrDefault();
                if (prevCategory == null)
                    comboBoxCategories.SelectedIndex = 0;
                else
                    comboBoxCategories.SelectedItem = prevCategory;
            }
            IgnoreCategoryChange.RemoveAt(0);
        }

        /// <summary>
        /// Asks the user for a data file and opens it. The dialog starts in the folder of the last
        /// opened file when that folder still exists, and in the default directory otherwise.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string dirName = OurDefaultOptions.DefaultDirectoryName;
            
            if (OurDefaultOptions.LastOpenedFile != "" && Directory.Exists (Path.GetDirectoryName(OurDefaultOptions.LastOpenedFile)) == true)
            {
                dirName = Path.GetDirectoryName(OurDefaultOptions.LastOpenedFile);
            }

            
            string pathName = JuiceData.GetOpenFileName (dirName, "xml files (*.xml)|*.xml| Encrypted xml files (*.xmlEnc)|*.xmlEnc| All files (*.*)|*.*");
            // An empty path from GetOpenFileName means the dialog was cancelled.
            if (pathName == "")
                return;

            // LastOpenedFile is only updated after a successful open. So inside OpenTheFile,
            // LastOpenedFile still holds the previously opened path.
            if (OpenTheFile (pathName, true))
            {
                OurDefaultOptions.LastOpenedFile = pathName;
                toolStripButtonSave.Enabled = true;
                toolStripButtonSave.Text = "Save";
            }
        }
        /// <summary>
        /// Loads pathName into a new JuiceData. The current data is replaced only if loading
        /// succeeds; on failure the shown data is left untouched and false is returned. It then
        /// restores the recipe that was last selected, but only when the same file is being
        /// reopened. checkInventory runs the inventory level check after loading.
        /// </summary>
        private bool OpenTheFile(string pathName, bool checkInventory)
        {
            // Read before LoadAllRecipes runs, because that reaches EnableDisableControls, which
            // overwrites LastSelectedRecipeInFile with whatever recipe gets selected first.
            string lastRecipeName = OurDefaultOptions.LastSelectedRecipeInFile;

            // A null result means the load failed. GetLastError supplies the reason for the
            // message.
            JuiceData tempJuiceData = JuiceData.LoadData(pathName, OurDefaultOptions);
            if (tempJuiceData == null)
            {
                MessageBox.Show(JuiceData.GetLastError(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            CurrentWindowTitle = OriginalWindowTitle + " (File = " + Path.GetFileName(pathName) + ")";
            Text = CurrentWindowTitle;
            juiceData = tempJuiceData;
            recipeControl1.AssociatedJuiceData(juiceData);
            LoadAllRecipes(null);
            saveAsToolStripMenuItem.Enabled = true;
            saveToolStripMenuItem.Enabled = true;
            closeToolStripMenuItem.Enabled = true;
            toolStripButtonNewRecipe.Enabled = true;
            newRecipeToolStripMenuItem.Enabled = true;

            if (checkInventory)
                CheckInventory.CheckInventoryValues(OurDefaultOptions, juiceData);

            // The last recipe name belongs to the last opened file. If a different file is being
            // opened, for example when LastOpenedFile is "a.xml" and pathName is "b.xml", the
            // first recipe is selected instead.
            if (OurDefaultOptions.LastOpenedFile == null
                    || OurDefaultOptions.LastOpenedFile.Trim() != pathName)
            {
                if (comboBoxRecipes.Items.Count > 0)
                    comboBoxRecipes.SelectedIndex = 0;

                return true;
            }

            if (lastRecipeName == null || lastRecipeName.Trim() == "")
            {
                if (comboBoxRecipes.Items.Count > 0)
                    comboBoxRecipes.SelectedIndex = 0;
                return true;
            }
            // Compares names with the stored name trimmed, matching the trimmed form that
            // EnableDisableControls stores. If no recipe matches, the first one is selected.
            for (int i = 0; i < comboBoxRecipes.Items.Count; i++)
            {
                if (((Recipe)comboBoxRecipes.Items[i]).Name == lastRecipeName.Trim())
                {
                    comboBoxRecipes.SelectedIndex = i;
                    return true;
                }
            }
            if (comboBoxRecipes.Items.Count > 0)
                comboBoxRecipes.SelectedIndex = 0;

            return true;
        }
        /// <summary>
        /// Sets menu and toolbar states from the data and the current selection. When a recipe is
        /// selected it also records that recipe's trimmed name as LastSelectedRecipeInFile, which
        /// OpenTheFile uses the next time the same file is opened.
        /// </summary>
        private void EnableDisableControls()
        {
            // "Print all" is available whenever the file holds at least one recipe, even if
            // nothing is selected.
            if (juiceData == null || juiceData.AllRecipes == null || juiceData.AllRecipes.Count == 0)
            {
                printAllRecipeToolStripMenuItem.Enabled = false;
            }
            else
            {
                printAllRecipeToolStripMenuItem.Enabled = true;
            }

            if (comboBoxRecipes.SelectedIndex < 0)
            {
                toolStripButtonDeleteRecipe.Enabled = false;
                toolStripButtonInventory.Enabled = false;
                toolStripButtonAddToShopList.Enabled = false;
                deleteRecipeToolStripMenuItem.Enabled = false;
                adjustTotalFlavorPercentageToolStripMenuItem.Enabled = false;
                recipeControl1.Enabled = false;
                loadPreSetValuesToolStripMenuItem.Enabled = false;
                printRecipeToolStripMenuItem.Enabled = false;
                printRecipePreviewtoolStripMenuItem.Enabled = false;
                printLabelToolStripMenuItem.Enabled = false;
                printLabelAdvancedtoolStripMenuItem.Enabled = false;
                renameRecipeToolStripMenuItem.Enabled = false;
                copyRecipetoolStripMenuItem.Enabled = false;
                toolStripButtonRename.Enabled = false;
            }
            else
            {
                toolStripButtonDeleteRecipe.Enabled = true;
                toolStripButtonInventory.Enabled = true;
                toolStripButtonAddToShopList.Enabled = true;
                deleteRecipeToolStripMenuItem.Enabled = true;
                adjustTotalFlavorPercentageToolStripMenuItem.Enabled = true;
                toolStripMenuItemMaxPGVG.Enabled = true;
                comboBoxRecipes.Enabled = true;
                recipeControl1.Enabled = true;
                loadPreSetValuesToolStripMenuItem.Enabled = true;
                printRecipeToolStripMenuItem.Enabled = true;
                printRecipePreviewtoolStripMenuItem.Enabled = true;
                printLabelToolStripMenuItem.Enabled = true;
                printLabelAdvancedtoolStripMenuItem.Enabled = true;
                OurDefaultOptions.LastSelectedRecipeInFile = ((Recipe)comboBoxRecipes.SelectedItem).Name.Trim();
                renameRecipeToolStripMenuItem.Enabled = true;
                copyRecipetoolStripMenuItem.Enabled = true;
                toolStripButtonRename.Enabled = true;
            }
        }
        /// <summary>
        /// Asks the selected recipe to adjust itself to the current inventory and reports the text
        /// it returns. The message uses an Information icon when something changed and an Error
        /// icon when nothing did.
        /// </summary>
        private void AdjustBasedOnInventorySelected(object sender, EventArgs e)
        {
            if (comboBoxRecipes.SelectedItem == null)
                return;

            bool changed;
            string temp = ((Recipe)comboBoxRecipes.SelectedItem).AdjustRecipeBasedOnInventory(out changed);
            // The recipe display is refreshed only when the recipe was actually modified.
            if (changed)
                comboBoxRecipes_SelectedIndexChanged(sender, e);
            // Uses OR so that an earlier unsaved change is not cleared when this adjustment
            // changed nothing.
            ChangesWereMade |= changed;

            MessageBoxIcon icon = MessageBoxIcon.Error;
            if (changed)
                icon = MessageBoxIcon.Information;

            MessageBox.Show(temp, "Inventory adjustments", MessageBoxButtons.OK, icon);
        }
        /// <summary>
        /// Refreshes control states, shows the selected recipe (which may be null) in
        /// recipeControl1, and reloads categories. It does nothing while ignoreSelectedIndexChanged
        /// holds any entry.
        /// </summary>
        private void comboBoxRecipes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ignoreSelectedIndexChanged.Count > 0)
                return;

            // Showing a recipe in recipeControl1 should not count as an edit. The flag is saved
            // before AssociateRecipeToControl and restored after it.
            bool currentChangesWereMade = ChangesWereMade;
            EnableDisableControls();
            recipeControl1.AssociateRecipeToControl(juiceData, (Recipe)comboBoxRecipes.SelectedItem);
            ChangesWereMade = currentChangesWereMade;
            // Categories are reloaded because edits to the shown recipe can add or remove a
            // category.
            LoadAllCategories();
        }
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveOpenFile();
        }
        /// <summary>
        /// Saves to the current file's path and clears both change flags on success. With no data
        /// or no path it delegates to Save As and returns true whatever that dialog does. Returns
        /// false only when SaveData fails, after showing the error.
        /// </summary>
        private bool SaveOpenFile()
        {
            if (juiceData == null || juiceData.SaveFileAndPathName == null || juiceData.SaveFileAndPathName == "")
            {
                saveAsToolStripMenuItem_Click(null, null);
                return true;
            }
            if (juiceData.SaveData(juiceData.SaveFileAndPathName) == false)
            {
                MessageBox.Show(JuiceData.GetLastError(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            recipeControl1.ChangesWereMade = false;
            ChangesWereMade = false;
            toolStripButtonSave.Enabled = true;
            toolStripButtonSave.Text = "Save";
            return true;
        }
        /// <summary>
        /// Saves the data under a new path. The dialog starts at the current file's name and
        /// folder, or at the default directory when the data has no path. On success the window
        /// title and LastOpenedFile switch to the new file.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string currentFile = "";
            string dirName = OurDefaultOptions.DefaultDirectoryName;
            if (juiceData.SaveFileAndPathName != null && juiceData.SaveFileAndPathName != "")
            {
                currentFile = Path.GetFileName(juiceData.SaveFileAndPathName);
                dirName = Path.GetDirectoryName(juiceData.SaveFileAndPathName);
            }
            string pathName = JuiceData.GetSaveFileName(dirName, "xml files (*.xml)|*.xml|Encrypted xml files (*.xmlEnc)|*.xmlEnc|AllFiles (*.*)|*.*", currentFile);
            // An empty path means the dialog was cancelled, and nothing is saved.
            if (pathName == "")
                return ;

            // The save to the new path runs with FilePassword set to null. If SaveData fails, the
            // old password is put back, so the data stays as it was before the attempt.
            string tempPassword = juiceData.FilePassword;
            juiceData.FilePassword = null;
            if (juiceData.SaveData (pathName) == false)
            {
                juiceData.FilePassword = tempPassword;
                MessageBox.Show(JuiceData.GetLastError(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                recipeControl1.ChangesWereMade = false;
                ChangesWereMade = false;
                toolStripButtonSave.Enabled = true;
                toolStripButtonSave.Text = "Save";
                CurrentWindowTitle = OriginalWindowTitle + " (File = " + Path.GetFileName(pathName) + ")";
                Text = CurrentWindowTitle;
                OurDefaultOptions.LastOpenedFile = pathName;
            }
            saveToolStripMenuItem.Enabled = true;
        }
        /// <summary>
        /// Replaces the open data with a new JuiceData after confirming that unsaved changes may be
        /// discarded. The Save button then reads "Save As", because the new data has no file path
        /// yet.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ChangesWereMade || recipeControl1.ChangesWereMade)
            {
                DialogResult answ = MessageBox.Show("Changes to recipes and/or ingredients were made and have not been saved. Do you want to close without saving?", "Unsaved Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answ == DialogResult.No)
                    return;
            }
            this.juiceData = new JuiceData (true, OurDefaultOptions);
            this.recipeControl1.AssociatedJuiceData(juiceData);
            saveToolStripMenuItem.Enabled = false;
            LoadAllRecipes(null);
            ChangesWereMade = false;
            recipeControl1.ChangesWereMade = false;
            this.Text = OriginalWindowTitle;
            toolStripButtonSave.Enabled = true;
            toolStripButtonSave.Text = "Save As";
            // Called explicitly so the control states match the empty recipe list, even if the
            // selected index did not change.
            comboBoxRecipes_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Asks for a name and creates a recipe with default settings from the options. If a
        /// template recipe is set and found, its notes and non-PG/VG ingredients are copied in. The
        /// new recipe is added, the list is reloaded and the new recipe is selected. The dialog is
        /// disposed on both the cancel path and the success path.
        /// </summary>
        private void buttonNewRecipe_Click(object sender, EventArgs e)
        {
            NewRecipeForm theForm = new NewRecipeForm(OurDefaultOptions, juiceData.AllRecipes, false, null);
            if (theForm.ShowDialog() == DialogResult.Cancel)
            {
                theForm.Dispose();
                return;
            }
            ChangesWereMade = true;
            Recipe newRecipe = new Recipe(juiceData.AllAvailableIngredients);
            newRecipe.Name = theForm.textBoxName.Text;

            // The new recipe joins the category being viewed. "All" and "Unassigned" are filter
            // choices, not real categories, so they give an empty category.
            if (comboBoxCategories.Text == "All" || comboBoxCategories.Text == "Unassigned")
                newRecipe.RecipeCategory = "";
            else
                newRecipe.RecipeCategory = comboBoxCategories.Text;

            newRecipe.DefaultAmountToMake = OurDefaultOptions.RecipeDefaultAmountToMake;
            newRecipe.DefaultNicotineLevel = OurDefaultOptions.RecipeDefaultTargetNicotine;
            newRecipe.PGEntry.RecipeTotalPercentageInRecipe = OurDefaultOptions.RecipeDefaultPGPercentage;
            newRecipe.VGEntry.RecipeTotalPercentageInRecipe = OurDefaultOptions.RecipeDefaultVGPercentage;
            if (OurDefaultOptions.RecipeDefaultPrecedence == DefaultOptions.RecipePrecedenceValues.PG)
                newRecipe.DefaultPGVGPrecedence = Recipe.PGVGPrecedenceValues.PGFirst;
            else
                newRecipe.DefaultPGVGPrecedence = Recipe.PGVGPrecedenceValues.VGFirst;

            // The template is looked up by exact name; the first match wins. If a template name is
            // set but no recipe has it, the user is warned and the recipe keeps only its defaults.
            Recipe bestTemplate = null;
            if (OurDefaultOptions.RecipeDefaultTemplate != null)
            {
                foreach (Recipe tempRecipe in juiceData.AllRecipes)
                {
                    if (tempRecipe.Name == OurDefaultOptions.RecipeDefaultTemplate)
                    {
                        bestTemplate = tempRecipe;
                        break;
                    }
                }
            }
            if (OurDefaultOptions.RecipeDefaultTemplate != null 
                        && bestTemplate == null)
            {
                MessageBox.Show("The recipe template for new recipes could not be located. Empty recipe being created.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (bestTemplate != null)
            {
                newRecipe.Notes = bestTemplate.Notes;
                foreach (RecipeEntry tempRecipeEntry in bestTemplate.AllIngredients)
                {
                    // PG and VG entries are skipped because the new recipe already has its own
                    // PGEntry and VGEntry, set from the option percentages above. Each copied
                    // entry is cloned, so editing the new recipe does not change the template.
                    if (tempRecipeEntry.RecipeIngredient.IngredientType != Ingredient.IngredientTypeValues.PGEntry
                            && tempRecipeEntry.RecipeIngredient.IngredientType != Ingredient.IngredientTypeValues.VGEntry)
                    {
                        RecipeEntry newEntry = tempRecipeEntry.CloneEntry();
                        newRecipe.AddNewIngredient(newEntry);
                    }
                }
            }
            juiceData.AddNewRecipe(newRecipe);
            LoadAllRecipes(null);
            comboBoxRecipes.SelectedItem = newRecipe;
            theForm.Dispose();
        }

        /// <summary>
        /// Opens the ingredient manager and then refreshes ingredient lists in recipeControl1. In
        /// available-inventory mode the recipe list is rebuilt, because inventory changes can
        /// change which recipes qualify. The current recipe stays selected when it still qualifies.
        /// </summary>
        private void buttonManage_Click(object sender, EventArgs e)
        {
            AddIngredientForm theForm = new AddIngredientForm(juiceData, OurDefaultOptions);
            theForm.ShowDialog();
            if (theForm.ChangesWereMade)
                ChangesWereMade = true;
            theForm.Dispose();
            recipeControl1.UpdateAllIngredients();
            if (checkBoxAvailableInventory.Checked == true)
                LoadAllRecipes((Recipe)comboBoxRecipes.SelectedItem);
        }
        /// <summary>
        /// Deletes the selected recipe after confirmation. The recipe used as the new-recipe
        /// template cannot be deleted while the options still name it.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (comboBoxRecipes.SelectedItem != null && ((Recipe)comboBoxRecipes.SelectedItem).Name == OurDefaultOptions.RecipeDefaultTemplate)
            {
                MessageBox.Show("Recipe cannot be deleted. It is being used as the recipe template. Update the options and remove the recipe", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBoxRecipes.Focus();
                return;
            }

            if (comboBoxRecipes.SelectedItem != null)
            {
                DialogResult result = MessageBox.Show("Are you sure you want to delete the current recipe?", "Are you sure", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No)
                {
                    comboBoxRecipes.Focus();
                    return;
                }
                // The index is saved before removal and then stepped back by one. Deleting the
                // item at index 3 selects index 2. Deleting index 0 keeps index 0, which now holds
                // the item that followed the deleted one.
                int index = comboBoxRecipes.SelectedIndex;

                juiceData.DeleteRecipe((Recipe)comboBoxRecipes.SelectedItem);
                comboBoxRecipes.Items.Remove(comboBoxRecipes.SelectedItem);
                if (index > 0)
                    index--;

                // recipeControl1 gets the neighbouring recipe, or null when the list is now empty.
                if (comboBoxRecipes.Items.Count == 0)
                    recipeControl1.AssociateRecipeToControl(juiceData, null);
                else
                    recipeControl1.AssociateRecipeToControl(juiceData, (Recipe)comboBoxRecipes.Items[index]);

                if (comboBoxRecipes.Items.Count > 0)
                    comboBoxRecipes.SelectedIndex = index;
                ChangesWereMade = true;
            }
        }

        /// <summary>
        /// Prints the selected recipe and then applies the print side effects chosen in the
        /// options. These are: a printed-history entry, the last-made date, reducing each
        /// ingredient's inventory, and starting a steep. Any of these marks the data as changed.
        /// </summary>
        private void printRecipeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintRecipe trans = new PrintRecipe((Recipe)comboBoxRecipes.SelectedItem, OurDefaultOptions);
            if (comboBoxRecipes.SelectedItem != null)
            {
                Recipe currentRecipe = (Recipe)comboBoxRecipes.SelectedItem;
                if (currentRecipe.TheHistory == null)
                    currentRecipe.TheHistory = new RecipeHistory();
                currentRecipe.TheHistory.UpdatePrintedHistory(DateTime.Now);
                if (OurDefaultOptions.UpdateLastMadeWhenPrinted)
                {
                    currentRecipe.LastMadeDate = DateTime.Now;
                    recipeControl1.UpdateRecipeLastMadeDate(((DateTime)(currentRecipe.LastMadeDate)));
                }
                ChangesWereMade = true;
                if (OurDefaultOptions.AdjustInventoryWhenPrinted)
                {
                    foreach (RecipeEntry tRecipeEntry in currentRecipe.AllIngredients)
                    {
                        tRecipeEntry.ReduceInventory();
                    }
                    // The recipe is shown again after the inventory reductions so recipeControl1
                    // displays the new amounts. Only then are the base ingredient inventories
                    // adjusted.
                    recipeControl1.AssociateRecipeToControl(juiceData, currentRecipe);
                    currentRecipe.AdjustBaseIngredientInventory(true);
                }
                if (OurDefaultOptions.AddToSteepWhenPrinted)
                {
                    // The entry in DontShowSteepingMessage is present only while StartSteeping
                    // runs here, so that steep start is flagged as coming from printing.
                    DontShowSteepingMessage.Add(true);
                    StartSteeping(null, null);
                    DontShowSteepingMessage.RemoveAt(0);
                }
            }
        }
        /// <summary>
        /// Prints every recipe. Each recipe's printed history, and its last-made date if that
        /// option is set, is updated only when the recipe combo box has a selection. Inventory and
        /// steeping are not changed here.
        /// </summary>
        private void printAllRecipesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintRecipe trans = new PrintRecipe(juiceData.AllRecipes, OurDefaultOptions);
            
            foreach (Recipe tRecipe in juiceData.AllRecipes)
            {
                if (comboBoxRecipes.SelectedItem != null)
                {
                    if (tRecipe.TheHistory == null)
                        tRecipe.TheHistory = new RecipeHistory();
                    tRecipe.TheHistory.UpdatePrintedHistory(DateTime.Now);
                    if (OurDefaultOptions.UpdateLastMadeWhenPrinted)
                    {
                        tRecipe.LastMadeDate = DateTime.Now;
                    }
                    ChangesWereMade = true;
                }
            }
        }
        /// <summary>
        /// The third argument requests a preview of the selected recipe. No history, dates or
        /// inventory are updated here.
        /// </summary>
        private void printRecipePreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintRecipe trans = new PrintRecipe((Recipe)comboBoxRecipes.SelectedItem, OurDefaultOptions, true);
        }

        /// <summary>
        /// Closing continues either when forceClose is set or when CanWeClose allows it. forceClose
        /// lets the Exit button skip a second prompt after it has already asked. If closing is not
        /// allowed, e.Cancel keeps the window open.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (forceClose || CanWeClose())
            {
                // A non-null string from AutoDeleteOldBackups is treated as an error message. A
                // thrown exception is turned into the same kind of message, so cleanup problems
                // are reported without stopping the close.
                string tempRetVal = null;
                try
                {
                    tempRetVal = RestoreForm.AutoDeleteOldBackups(OurDefaultOptions);
                }
                catch (Exception err)
                {
                    tempRetVal = err.ToString();
                }
                if (tempRetVal != null)
                {
                    MessageBox.Show("Error occurred trying to delete old backups. Message =\n" + tempRetVal, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                
                // A backup runs only when one is due and the data has been saved to a file.
                // Exceptions from it are swallowed so that closing still finishes and the options
                // are still saved.
                if (OurDefaultOptions.IsItTimeForBackup() 
                    && juiceData.SaveFileAndPathName != null && juiceData.SaveFileAndPathName.Trim() != "")
                {
                    try
                    {
                        PerformBackup();
                    }
                    catch { }
                }

                OurDefaultOptions.SaveData();

                // Any pending installation is started last, after the options have been saved.
                if (PendingInstallation != null)
                    PendingInstallation.StartTheInstallation();

            }
            else
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Copies the data file and the other enabled settings files into BackupDirectoryName. Each
        /// copy gets a name of the original base name plus "_Backup_" and a
        /// month-day-year_12-hour-time stamp. LastBackup is set before the options file is saved
        /// and backed up, so the backed-up options already hold the new backup time.
        /// </summary>
        private void PerformBackup()
        {
            string toFileName = "";
            if (OurDefaultOptions.BackupJuiceDataFile == true)
            {
                // Extensions are compared in upper case, so ".XMLENC" and ".xmlEnc" both keep the
                // encrypted extension. Any other extension becomes ".xml".
                if (Path.GetExtension(juiceData.SaveFileAndPathName).ToUpper() == (".xmlEnc").ToUpper())
                    toFileName = Path.GetFileNameWithoutExtension(juiceData.SaveFileAndPathName) + DateTime.Now.ToString("_Backup_MMddyyyy_hhmmss") + ".xmlEnc";
                else
                    toFileName = Path.GetFileNameWithoutExtension(juiceData.SaveFileAndPathName) + DateTime.Now.ToString("_Backup_MMddyyyy_hhmmss") + ".xml";
                // File.Copy throws if the target name already exists. The exception reaches the
                // try in MainForm_FormClosing.
                File.Copy(juiceData.SaveFileAndPathName, OurDefaultOptions.BackupDirectoryName + "\\" + toFileName);
            }
            OurDefaultOptions.LastBackup = DateTime.Now;

            string fromFileName = LabelSheetDefinitions.GetPathName();
            // Both the label sheet file and the label definitions file are controlled by the same
            // BackupLabelDefinitions option.
            if (File.Exists(fromFileName) && OurDefaultOptions.BackupLabelDefinitions == true)
            {
                toFileName = Path.GetFileNameWithoutExtension(fromFileName) + DateTime.Now.ToString("_Backup_MMddyyyy_hhmmss") + ".xml";
                File.Copy(fromFileName, OurDefaultOptions.BackupDirectoryName + "\\" + toFileName);
            }
            fromFileName = LabelDefinitions.GetPathName();
            if (File.Exists(fromFileName) && OurDefaultOptions.BackupLabelDefinitions == true)
            {
                toFileName = Path.GetFileNameWithoutExtension(fromFileName) + DateTime.Now.ToString("_Backup_MMddyyyy_hhmmss") + ".xml";
                File.Copy(fromFileName, OurDefaultOptions.BackupDirectoryName + "\\" + toFileName);
            }
            fromFileName = CustomReports.GetPathName();
            if (File.Exists(fromFileName) && OurDefaultOptions.BackupReportsFile == true)
            {
                toFileName = Path.GetFileNameWithoutExtension(fromFileName) + DateTime.Now.ToString("_Backup_MMddyyyy_hhmmss") + ".xml";
                File.Copy(fromFileName, OurDefaultOptions.BackupDirectoryName + "\\" + toFileName);
            }

            // The options are saved before the copy so the backup holds the LastBackup value set
            // above.
            OurDefaultOptions.SaveData();
            fromFileName = DefaultOptions.GetPathName();
            if (File.Exists(fromFileName) && OurDefaultOptions.BackupOptionsFiles == true)
            {
                toFileName = Path.GetFileNameWithoutExtension(fromFileName) + DateTime.Now.ToString("_Backup_MMddyyyy_hhmmss") + ".xml";
                File.Copy(fromFileName, OurDefaultOptions.BackupDirectoryName + "\\" + toFileName);
            }
        }
        /// <summary>
        /// Returns true when there are no unsaved changes, or when the user answers Yes to closing
        /// without saving.
        /// </summary>
        private bool CanWeClose()
        {
            if (ChangesWereMade || recipeControl1.ChangesWereMade)
            {
                DialogResult answ = MessageBox.Show("Changes to recipes and/or ingredients were made and have not been saved. Do you want to close without saving?", "Unsaved Changes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answ == DialogResult.Yes)
                    return true;
                else
                    return false;
            }
            return true;

        }
        /// <summary>
        /// Closes only after a successful save. Close still goes through MainForm_FormClosing,
        /// which prompts if changes remain unsaved.
        /// </summary>
        private void buttonSaveExit_Click(object sender, EventArgs e)
        {
            if (SaveOpenFile())
                this.Close();
        }
        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveOpenFile();
        }
        /// <summary>
        /// Asks once here and then sets forceClose, so MainForm_FormClosing does not ask again.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            if (CanWeClose())
            {
                forceClose = true;
                this.Close();
            }
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
        }

        private void MainForm_Move(object sender, EventArgs e)
        {
        }

    }
}
