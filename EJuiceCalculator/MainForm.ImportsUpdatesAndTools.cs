/*
 * Handles the main form's startup, menu commands and drag-and-drop, most of which bring recipes in
 * from files or other dialogs and then refresh the recipe list. The import handlers share one
 * path: a loader returns a recipe or list of recipes, DuplicateImportMessage settles any clash
 * with an existing name, juiceData.CreateRecipeFromImportedData adds the recipe, LoadAllRecipes
 * rebuilds the combo box around a chosen recipe, and ImportResultsForm shows a result line with
 * the collected log. Shared state includes juiceData, OurDefaultOptions and the ChangesWereMade
 * flag, which every change path sets. The ignoreSelectedIndexChanged list is filled before and
 * emptied after reloads that should not trigger the combo box's selection handler, so those Add
 * and RemoveAt calls must stay paired around the reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroFen;
using System.IO;
using System.Diagnostics;
using System.Drawing.Printing;

namespace EJuiceCalculator
{
    public partial class MainForm : MyFormClass
    {
        /// <summary>
        /// The update check runs only when the option is on; its callback tests InvokeRequired, so
        /// it is written to cope with being called off the UI thread.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (OurDefaultOptions.AutoCheckForUpdates)
                AutoUpdater.CheckForUpdatesInTheBackground(AutoCheckForUpdatesComplete);

            //write down all of the main form HotKeys that we support
            HotKeyFunctionEntry[] entries = GetHotKeyEntries();
            // The new monitor is not kept in any field, so this line depends on its constructor
            // linking itself to the form passed in.
            new HotKeyMonitor(this, OurDefaultOptions, HotKeyDefinitions.WindowTypes.MainForm, entries);
        }

        /// <summary>
        /// When no update is available nothing is shown, so a background check with no result stays
        /// silent.
        /// </summary>
        private void AutoCheckForUpdatesComplete(object sender, AutoUpdateEventArgs e)
        {
            if (e.UpdatesAvailable)
            {
                string ErrorMsg;

                // Re-runs this same method on the form's thread with the original arguments; the
                // return stops the off-thread call from also showing the dialogs, so the user is
                // asked only once.
                if (InvokeRequired)
                {
                    this.Invoke(new AutoCheckDelegate(AutoCheckForUpdatesComplete), new object[] { sender, e });
                    return;
                }

                if (MessageBox.Show("Version " + e.AvailableVersion + " of the calculator is available. Would you like to download and install?",
                                        "Update available", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                // On success the updater is kept in PendingInstallation, because the message tells
                // the user installation starts at close; on failure the out parameter carries the
                // text shown in the error box.
                if (e.TheUpdater.DownloadAndApplyUpdates(DefaultOptions.PortableMode, out ErrorMsg))
                {
                    PendingInstallation = e.TheUpdater;
                    MessageBox.Show("Installation will start when you close the calculator", "Waiting for close", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                    MessageBox.Show(ErrorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Renames the selected recipe, refusing when it is the one named as the recipe template in
        /// the options.
        /// </summary>
        private void renameRecipeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Recipe theRecipe = (Recipe)comboBoxRecipes.SelectedItem;

            // The null test is part of this condition, so an empty selection skips the template
            // message and returns at the next check instead.
            if (theRecipe != null && theRecipe.Name == OurDefaultOptions.RecipeDefaultTemplate)
            {
                //not allowed - this is the recipe template, it can't be changed
                MessageBox.Show("Recipe cannot be renamed. It is being used as the recipe template. Update the options and remove the recipe", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                comboBoxRecipes.Focus();
                return;
            }

            if (theRecipe == null)
                return;

            // The dialog is opened with true and the current recipe; the new name is read from its
            // text box after it closes and before it is disposed, so that read must stay above the
            // Dispose call.
            NewRecipeForm modForm = new NewRecipeForm(OurDefaultOptions, juiceData.AllRecipes, true, (Recipe)comboBoxRecipes.SelectedItem);
            if (modForm.ShowDialog() == DialogResult.Cancel)
            {
                modForm.Dispose();
                return;
            }
            // Surrounding spaces are dropped from the typed name, so " Lemon Tart " is stored as
            // "Lemon Tart".
            juiceData.RenameRecipe(theRecipe.Name, modForm.textBoxName.Text.Trim());

            //we're causing comboBoxRecipes_SelectedIndexChanged to be called, telling it to ignore the event caused by the update
            ignoreSelectedIndexChanged.Add(true);
            // Reloads the list with the renamed recipe selected while the flag entry is present,
            // then removes one entry, leaving the list as it was before this handler ran.
            LoadAllRecipes(theRecipe);
            ignoreSelectedIndexChanged.RemoveAt(0);

            ChangesWereMade = true;
            modForm.Dispose();
        }

        private void viewReadMeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String theFile = System.Windows.Forms.Application.StartupPath + "\\ReadMe.txt";
            Shell.Open(theFile);
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            About aboutForm = new About();
            aboutForm.ShowDialog();
            aboutForm.Dispose();
        }

        /// <summary>
        /// Imports one recipe from a REC file; a cancelled pick returns null and ends with no
        /// dialog at all.
        /// </summary>
        private void importRECFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string ImportResult = "";
            List<string> ImportLoggingData = new List<string>();

            ImportedRECData TheImportedData = ImportedRECData.LoadTheFile();
            if (TheImportedData != null)      //if cancelled it will be null
            {
                // The name is saved first because the duplicate check may rename the recipe in
                // place, and the log line needs both names, such as "Strawberry was renamed to"
                // followed by the new name.
                string SavedOrigName = TheImportedData.TheRecipe.Name;
                // Apply-to-all is cleared before each single import so a choice made in an earlier
                // import does not carry over.
                DuplicateImportMessage.ResetApplyToAll();
                DuplicateNameResults DupResults = DuplicateImportMessage.DuplicateNameProcessing(TheImportedData.TheRecipe, juiceData, true);

                if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.DontImport)
                {
                    ImportLoggingData.Add("Skipped import of " + TheImportedData.TheRecipe.Name + ". Duplicate recipe name.");
                }
                else
                {
                    if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.Rename)
                        ImportLoggingData.Add(SavedOrigName + " was renamed to " + TheImportedData.TheRecipe.Name + ".");

                    // A null result means the recipe could not be created; the log then holds only
                    // any duplicate-name line.
                    Recipe NewRecipe = juiceData.CreateRecipeFromImportedData(TheImportedData.TheRecipe, false, true);
                    if (NewRecipe != null)
                    {
                        LoadAllRecipes(NewRecipe);
                        ChangesWereMade = true;

                        ImportResult = "Successfully Imported";
                        // Messages that juiceData gathered while creating the recipe are added
                        // after the rename line, so the log reads in order.
                        ImportLoggingData.AddRange(juiceData.LoggingData);
                    }
                    else
                        ImportResult = "Error creating recipe";
                }
            }
            else
                ImportResult = "Error processing file";

            if (TheImportedData != null)
            {
                ImportResultsForm resultsForm = new ImportResultsForm("Import Results", ImportResult, ImportLoggingData);
                resultsForm.ShowDialog();
                resultsForm.Dispose();
            }
        }

        /// <summary>
        /// The XML import dialog adds recipes itself; afterwards the list is rebuilt keeping the
        /// recipe that was selected before it opened.
        /// </summary>
        private void importFromRecipeCalculatorXMLFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Recipe currRecipe = (Recipe)comboBoxRecipes.SelectedItem;
            ImportRecipeXMLForm importRecipesForm = new ImportRecipeXMLForm(juiceData, OurDefaultOptions);
            importRecipesForm.ShowDialog();

            //we're causing comboBoxRecipes_SelectedIndexChanged to be called, telling it to ignore the event caused by the update
            ignoreSelectedIndexChanged.Add(true);
            LoadAllRecipes(currRecipe);
            ignoreSelectedIndexChanged.RemoveAt(0);

            // Set whatever the dialog did, since this handler does not ask it whether anything was
            // imported.
            ChangesWereMade = true;
            importRecipesForm.Dispose();
            // The selection handler was suppressed during the reload, so it is called directly
            // here with null arguments to refresh the display; that handler must therefore not
            // rely on its sender or arguments.
            comboBoxRecipes_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Options are reapplied after the dialog closes whatever button closed it.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptionsForm optionsform = new OptionsForm(OurDefaultOptions, juiceData);
            optionsform.ShowDialog();
            optionsform.Dispose();
            ResetOptions();
        }

        /// <summary>
        /// Pushes the current options into the recipe list, the recipe control and static settings
        /// shared by Recipe, RecipeEntry, IngredientControl, ModifyRecipeEntryControl and
        /// PrintModifyRecipe.
        /// </summary>
        private void ResetOptions()
        {
            comboBoxRecipes.ShowInventoryAmounts = OurDefaultOptions.ShowInventoryAmounts;
            comboBoxRecipes.Invalidate();

            recipeControl1.SetDefaultOptions(OurDefaultOptions);

            // The PG/VG method is set on both classes before the recipe is rebound below, so the
            // rebind calculates with the new setting.
            Recipe.SetPGVGCalculationMethod(OurDefaultOptions.PercentagesBasedOnTotalVolume);
            RecipeEntry.SetPGVGCalculationMethod(OurDefaultOptions.PercentagesBasedOnTotalVolume);

            IngredientControl.RecipeLockUnlockEnabled = OurDefaultOptions.RecipeLockUnlockEnabled;

            //apply aNewRecipeSelected affect in case this was changed
            recipeControl1.AssociateRecipeToControl(juiceData, (Recipe)comboBoxRecipes.SelectedItem);

            //changable options after we've loaded and before we display the panel
            IngredientControl.IngredientPercentageIncrement = OurDefaultOptions.IngredientPercentageIncrement;
            ModifyRecipeEntryControl.IngredientPercentageIncrement = OurDefaultOptions.IngredientPercentageIncrement;
            IngredientControl.PreferredMixingMethod = OurDefaultOptions.PreferredMixingMethod;
            ModifyRecipeEntryControl.PreferredMixingMethod  = OurDefaultOptions.PreferredMixingMethod;
            PrintModifyRecipe.PreferredMixingMethod = OurDefaultOptions.PreferredMixingMethod;

            // Ticks the menu item matching the saved order; None shares the name item, and a value
            // not listed here leaves the ticks as they are.
            switch (OurDefaultOptions.OrderBy)
            {
                case DefaultOptions.OrderByValues.Ratings:
                    recipesInOrderOfRatingToolStripMenuItem.Checked = true;
                    break;

                case DefaultOptions.OrderByValues.RecipeCreateDate:
                    recipesInCreateDateOrderToolStripMenuItem.Checked = true;
                    break;

                case DefaultOptions.OrderByValues.RecipeLastMadeDate:
                    recipesInLastMadeDateOrderToolStripMenuItem.Checked = true;
                    break;

                case DefaultOptions.OrderByValues.None:
                case DefaultOptions.OrderByValues.Name:
                    recipesInNameOrderToolStripMenuItem.Checked = true;
                    break;
            }
        }

        private void toolsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The debug separator and print designer item are shown only when Ctrl is held as the menu
        /// opens, and hidden again on the next plain open.
        /// </summary>
        private void toolsToolStripFileMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            if (!Control.ModifierKeys.HasFlag(Keys.Control))
            {
                toolStripSeparatorDebug.Visible = false;
                betaPrintDesignerToolStripMenuItem.Visible = false;
            }
            else
            {
                toolStripSeparatorDebug.Visible = true;
                betaPrintDesignerToolStripMenuItem.Visible = true;
            }

            // The recent-file submenu is cleared and rebuilt on each opening so entries never pile
            // up; with a null or empty list the submenu is just disabled.
            if (OurDefaultOptions.RecentFileList != null && OurDefaultOptions.RecentFileList.Count > 0)
            {
                this.toolStripMenuItemOpenRecent.DropDownItems.Clear();
                foreach (string FileName in OurDefaultOptions.RecentFileList)
                {
                    ToolStripItem newMenuItem = new ToolStripMenuItem(FileName);
                    newMenuItem.Click += RecentFileSelected;
                    this.toolStripMenuItemOpenRecent.DropDownItems.Add(newMenuItem);
                }
                this.toolStripMenuItemOpenRecent.Enabled = true;
            }
            else
                this.toolStripMenuItemOpenRecent.Enabled = false;
        }

        /// <summary>
        /// The menu item's text is the file path itself, as set when the submenu was built.
        /// </summary>
        private void RecentFileSelected(object sender, EventArgs e)
        {
            string theFile = ((ToolStripMenuItem)sender).Text;
            // A file that fails to open is dropped from the recent list, so it is missing the next
            // time the menu is built; a successful open becomes the last opened file and enables
            // Save.
            if (OpenTheFile(theFile, true))
            {
                OurDefaultOptions.LastOpenedFile = theFile;
                this.toolStripButtonSave.Enabled = true;
                this.toolStripButtonSave.Text = "Save";
            }
            else
                OurDefaultOptions.RecentFileList.Remove(theFile);
        }

        /// <summary>
        /// Opens the modify dialog on the current recipe; if nothing is selected the dialog
        /// receives null.
        /// </summary>
        private void modifyExistingRecipeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModifyRecipeForm modifyRecipe = new ModifyRecipeForm(juiceData, (Recipe)comboBoxRecipes.SelectedItem,
                                                        OurDefaultOptions);
            modifyRecipe.ShowDialog();
            if (modifyRecipe.ChangesWereSaved)
            {
                //apply aNewRecipeSelected affect in case changes were made
                recipeControl1.AssociateRecipeToControl(juiceData, (Recipe)comboBoxRecipes.SelectedItem);
                ChangesWereMade = true;
            }
            // This reload is not wrapped in ignoreSelectedIndexChanged, so the selection handler
            // may run, and it happens whether or not changes were saved.
            LoadAllRecipes(modifyRecipe.LastSavedRecipe);
            modifyRecipe.Dispose();
        }

        /// <summary>
        /// The help file is expected beside the executable and is opened through Shell.Open like
        /// the ReadMe.
        /// </summary>
        private void displayHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String theFile = System.Windows.Forms.Application.StartupPath + "\\Juice Calculator.chm";
            Shell.Open(theFile);
        }

        /// <summary>
        /// Same steps as the REC import, reading a MIX file instead.
        /// </summary>
        private void importMixFileStripMenuItem3_Click(object sender, EventArgs e)
        {
            string ImportResult = "";
            List<string> ImportLoggingData = new List<string>();

            ImportedMIXData TheImportedData = ImportedMIXData.LoadTheFile();
            if (TheImportedData != null)      //if cancelled it will be null
            {
                string SavedOrigName = TheImportedData.TheRecipe.Name;
                DuplicateImportMessage.ResetApplyToAll();
                DuplicateNameResults DupResults = DuplicateImportMessage.DuplicateNameProcessing(TheImportedData.TheRecipe, juiceData, true);

                if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.DontImport)
                    ImportLoggingData.Add("Skipped import of " + TheImportedData.TheRecipe.Name + ". Duplicate recipe name.");
                else
                {
                    if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.Rename)
                        ImportLoggingData.Add(SavedOrigName + " was renamed to " + TheImportedData.TheRecipe.Name + ".");

                    Recipe NewRecipe = juiceData.CreateRecipeFromImportedData(TheImportedData.TheRecipe, false, true);
                    if (NewRecipe != null)
                    {
                        LoadAllRecipes(NewRecipe);
                        ChangesWereMade = true;

                        ImportResult = "Successfully Imported";
                        ImportLoggingData.AddRange(juiceData.LoggingData);
                    }
                    else
                        ImportResult = "Error creating recipe";
                }
            }
            else
                ImportResult = "Error processing file";

            if (TheImportedData != null)
            {
                ImportResultsForm resultsForm = new ImportResultsForm("Import Results", ImportResult, ImportLoggingData);
                resultsForm.ShowDialog();
                resultsForm.Dispose();
            }
        }

        /// <summary>
        /// Same steps as the REC import; this loader is also given the options and juiceData.
        /// </summary>
        private void importTextFileStripMenuItem3_Click(object sender, EventArgs e)
        {
            string ImportResult = "";
            List<string> ImportLoggingData = new List<string>();

            ImportTextData TheImportedData = ImportTextData.LoadTheFile(OurDefaultOptions, juiceData);
            if (TheImportedData != null)      //if cancelled it will be null
            {
                string SavedOrigName = TheImportedData.TheRecipe.Name;
                DuplicateImportMessage.ResetApplyToAll();
                DuplicateNameResults DupResults = DuplicateImportMessage.DuplicateNameProcessing(TheImportedData.TheRecipe, juiceData, true);

                if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.DontImport)
                    ImportLoggingData.Add("Skipped import of " + TheImportedData.TheRecipe.Name + ". Duplicate recipe name.");
                else
                {
                    if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.Rename)
                        ImportLoggingData.Add(SavedOrigName + " was renamed to " + TheImportedData.TheRecipe.Name + ".");

                    Recipe NewRecipe = juiceData.CreateRecipeFromImportedData(TheImportedData.TheRecipe, false, true);
                    if (NewRecipe != null)
                    {
                        LoadAllRecipes(NewRecipe);
                        ChangesWereMade = true;

                        ImportResult = "Successfully Imported";
                        ImportLoggingData.AddRange(juiceData.LoggingData);
                    }
                    else
                        ImportResult = "Error creating recipe";
                }
            }
            else
                ImportResult = "Error processing file";

            if (TheImportedData != null)
            {
                ImportResultsForm resultsForm = new ImportResultsForm("Import Results", ImportResult, ImportLoggingData);
                resultsForm.ShowDialog();
                resultsForm.Dispose();
            }
        }

        /// <summary>
        /// Both results are read before the form is disposed; the list is reloaded and marked
        /// changed only when the form reports changes.
        /// </summary>
        private void importPastedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportTextDataForm importTextForm = new ImportTextDataForm(OurDefaultOptions, juiceData);
            importTextForm.ShowDialog();

            Recipe LoadRecipe = importTextForm.LastRecipeImported;
            bool SaveChangesMade = importTextForm.ChangesWereMade;

            importTextForm.Dispose();
            if (SaveChangesMade)
            {
                ChangesWereMade = true;
                LoadAllRecipes(LoadRecipe);
            }
        }

        /// <summary>
        /// This loader returns a Recipe directly rather than a wrapper, and a null result returns
        /// early with no results dialog.
        /// </summary>
        private void importGrindFileStripMenuItem3_Click(object sender, EventArgs e)
        {
            string ImportResult = "";
            List<string> ImportLoggingData = new List<string>();

            Recipe TheImportedData = ImportGrindData.LoadTheFile();
            if (TheImportedData == null)      //if cancelled it will be null
                return;

            string SavedOrigName = TheImportedData.Name;
            DuplicateImportMessage.ResetApplyToAll();
            DuplicateNameResults DupResults = DuplicateImportMessage.DuplicateNameProcessing(TheImportedData, juiceData, true);

            if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.DontImport)
                ImportLoggingData.Add("Skipped import of " + TheImportedData.Name + ". Duplicate recipe name.");
            else
            {
                if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.Rename)
                    ImportLoggingData.Add(SavedOrigName + " was renamed to " + TheImportedData.Name + ".");

                Recipe NewRecipe = juiceData.CreateRecipeFromImportedData(TheImportedData, false, true);
                if (NewRecipe != null)
                {
                    LoadAllRecipes(NewRecipe);
                    ChangesWereMade = true;

                    ImportResult = "Successfully Imported";
                    ImportLoggingData.AddRange(juiceData.LoggingData);
                }
                else
                    ImportResult = "Error creating recipe";
            }
            ImportResultsForm resultsForm = new ImportResultsForm("Import Results", ImportResult, ImportLoggingData);
            resultsForm.ShowDialog();
            resultsForm.Dispose();
        }

        /// <summary>
        /// Unlike the other batch imports, this loop resets apply-to-all and passes true on each
        /// recipe, reloads the list after each success, and overwrites the result line each time.
        /// </summary>
        private void importAllGrindFileStripMenuItem3_Click(object sender, EventArgs e)
        {
            string ImportResult = "";
            List<string> ImportLoggingData = new List<string>();
            List<Recipe> ImportedRecipes = ImportGrindData.LoadAllFiles();           //pick the files
            
            foreach (Recipe OneImportedRecipe in ImportedRecipes)
            {
                string SavedOrigName = OneImportedRecipe.Name;
                DuplicateImportMessage.ResetApplyToAll();
                DuplicateNameResults DupResults = DuplicateImportMessage.DuplicateNameProcessing(OneImportedRecipe, juiceData, true);

                if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.DontImport)
                    ImportLoggingData.Add("Skipped import of " + OneImportedRecipe.Name + ". Duplicate recipe name.");
                else
                {
                    if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.Rename)
                        ImportLoggingData.Add(SavedOrigName + " was renamed to " + OneImportedRecipe.Name + ".");

                    Recipe NewRecipe = juiceData.CreateRecipeFromImportedData(OneImportedRecipe, false, true);
                    if (NewRecipe != null)
                    {
                        LoadAllRecipes(NewRecipe);
                        ChangesWereMade = true;

                        // Only the last recipe decides the line shown: if the first succeeds and
                        // the second fails, the dialog says "Error creating recipe"; an empty list
                        // leaves it empty.
                        ImportResult = "Successfully Imported";
                        ImportLoggingData.AddRange(juiceData.LoggingData);
                    }
                    else
                        ImportResult = "Error creating recipe";
                }

            }
            ImportResultsForm resultsForm = new ImportResultsForm("Import Results", ImportResult, ImportLoggingData);
            resultsForm.ShowDialog();
            resultsForm.Dispose();
        }

        /// <summary>
        /// Imports every REC file picked, resetting apply-to-all once before the loop and passing
        /// false, so state set while handling one duplicate is kept for the recipes after it.
        /// </summary>
        private void importAllEJuiceMeUpFilesInDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportedRECData TheImportedData = ImportedRECData.LoadAllFiles();     //pick the files

            string ImportResult = "";
            List<string> ImportLoggingData = new List<string>();
            DuplicateImportMessage.ResetApplyToAll();
            Recipe LastRecipeImport = null;

            if (TheImportedData != null)               //if cancelled it will be null
            {
                // Stays as written when no recipe is created, for example when every recipe is
                // skipped as a duplicate.
                ImportResult = "No recipes imported";
                int RecipesSuccessfullyImportedSoFar = 0;

                foreach (Recipe imp in TheImportedData.TheRecipeList)
                {
                    string SavedOrigName = imp.Name;
                    DuplicateNameResults DupResults = DuplicateImportMessage.DuplicateNameProcessing(imp, juiceData, false);
                    if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.DontImport)
                        ImportLoggingData.Add("Skipped import of " + imp.Name + ". Duplicate recipe name.");
                    else
                    {
                        if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.Rename)
                            ImportLoggingData.Add(SavedOrigName + " was renamed to " + imp.Name + ".");

                        Recipe NewRecipe = juiceData.CreateRecipeFromImportedData(imp, false, true);
                        if (NewRecipe != null)
                        {
                            LastRecipeImport = NewRecipe;
                            ChangesWereMade = true;
                            RecipesSuccessfullyImportedSoFar++;

                            // The line is rebuilt from the running count, so after three successes
                            // it reads "3 Recipes successfully Imported".
                            ImportResult = RecipesSuccessfullyImportedSoFar + " Recipes successfully Imported";
                            ImportLoggingData.AddRange(juiceData.LoggingData);
                        }
                        else
                            ImportLoggingData.Add("Error importing recipe - " + imp.Name);
                    }
                }
            }
            else
                ImportResult = "Error processing file";

            // The list is rebuilt once after the loop, selecting the last recipe created, rather
            // than once per recipe.
            if (LastRecipeImport != null)
                LoadAllRecipes(LastRecipeImport);

            if (TheImportedData != null)
            {
                // The summary line is also appended to the log so it shows at the end of the
                // details.
                ImportLoggingData.Add(ImportResult);
                ImportResultsForm resultsForm = new ImportResultsForm("Import Results", ImportResult, ImportLoggingData);
                resultsForm.ShowDialog();
                resultsForm.Dispose();
            }
        }

        /// <summary>
        /// Same batch steps as the REC version; here the result line starts as "No recipes
        /// imported" before the load and is not appended to the log.
        /// </summary>
        private void importAllEZMixFilesInDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string ImportResult = "No recipes imported";
            List<string> ImportLoggingData = new List<string>();
            ImportedMIXData TheImportedData = ImportedMIXData.LoadAllFiles();     //pick the files
            int RecipesSuccessfullyImportedSoFar = 0;
            DuplicateImportMessage.ResetApplyToAll();
            Recipe LastRecipeImport = null;

            if (TheImportedData != null)               //if cancelled it will be null
            {
                foreach (Recipe imp in TheImportedData.TheRecipeList)
                {
                    string SavedOrigName = imp.Name;
                    DuplicateNameResults DupResults = DuplicateImportMessage.DuplicateNameProcessing(imp, juiceData, false);
                    if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.DontImport)
                        ImportLoggingData.Add("Skipped import of " + imp.Name + ". Duplicate recipe name.");
                    else
                    {
                        if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.Rename)
                            ImportLoggingData.Add(SavedOrigName + " was renamed to " + imp.Name + ".");

                        Recipe NewRecipe = juiceData.CreateRecipeFromImportedData(imp, false, true);
                        if (NewRecipe != null)
                        {
                            LastRecipeImport = NewRecipe;
                            ChangesWereMade = true;
                            RecipesSuccessfullyImportedSoFar++;

                            ImportResult = RecipesSuccessfullyImportedSoFar + " Recipes successfully Imported";
                            ImportLoggingData.AddRange(juiceData.LoggingData);
                        }
                        else
                            ImportLoggingData.Add("Error creating recipe - " + imp.Name);
                    }
                }
            }
            else
                ImportResult = "Error processing file";

            if (LastRecipeImport != null)
                LoadAllRecipes(LastRecipeImport);

            if (TheImportedData != null)
            {
                ImportResultsForm resultsForm = new ImportResultsForm("Import Results", ImportResult, ImportLoggingData);
                resultsForm.ShowDialog();
                resultsForm.Dispose();
            }
        }

        /// <summary>
        /// Opens a shared web folder through Shell.Open for the user to look for newer versions.
        /// </summary>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Shell.Open("https://drive.google.com/folderview?id=EXAMPLE_FOLDER_ID&usp=sharing");
        }

        /// <summary>
        /// Opens a second shared web location through Shell.Open, as the menu item above does.
        /// </summary>
        private void checkForUpdatesDropBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Shell.Open("https://www.dropbox.com/sh/EXAMPLE_SHARE_ID");
        }

        /// <summary>
        /// The search form is shown modelessly, so the user can keep working; each recipe it
        /// reports arrives through FoundRecipeSelected.
        /// </summary>
        private void searchForRecipesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SearchIngredients aNewForm = new SearchIngredients(juiceData);
            aNewForm.RecipeSelected += FoundRecipeSelected;
            aNewForm.Show();
        }

        /// <summary>
        /// When the available-inventory filter is on, the combo box may not hold the found recipe,
        /// so the filter box is cleared before selecting it.
        /// </summary>
        private void FoundRecipeSelected(Object sender, Recipe theRecipe)
        {
            if (checkBoxAvailableInventory.Checked)
            {
                //make sure the recipe is in the list and is available before selecting, if it isn't available, uncheck the box
                Recipe exists = null;

                foreach (object oneRecipe in comboBoxRecipes.Items)
                {
                    // The comparison is by reference, so a distinct Recipe object with equal
                    // content counts as not in the list.
                    if ((object)theRecipe == oneRecipe)
                    {
                        exists = theRecipe;
                        break;
                    }
                }

                if (exists == null)
                    checkBoxAvailableInventory.Checked = false;
            }

            comboBoxRecipes.SelectedItem = theRecipe;
        }

        /// <summary>
        /// The dilution dialog is only offered when at least one ingredient has the Nicotine type;
        /// otherwise an error is shown and nothing opens.
        /// </summary>
        private void diluteNicotineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool NicotinePresent = false;
            foreach (Ingredient i in juiceData.AllAvailableIngredients)
            {
                if (i.IngredientType == Ingredient.IngredientTypeValues.Nicotine)
                {
                    NicotinePresent = true;
                    break;
                }
            }

            if (!NicotinePresent)
            {
                MessageBox.Show("There are no nicotine ingredients defined, nothing to dilute", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DiluteNicForm aNewForm = new DiluteNicForm(juiceData);
            // The result is kept in a local so the form can be disposed before the display is
            // refreshed.
            DialogResult suc = aNewForm.ShowDialog();
            aNewForm.Dispose();
            if (suc == DialogResult.OK)
            {
                //refresh the display
                recipeControl1.UpdateAllIngredients();
                ChangesWereMade = true;
            }
        }

        private void buildRecipeFromIngredientAmountsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buildRecipeFormIngredientAmounts(null);
        }

        /// <summary>
        /// Preloads the build form with the selected recipe's name, or null when nothing is
        /// selected, which matches the plain menu item.
        /// </summary>
        private void buildRecipeFromIngredientAmountsToolStripMenuItem_Click_Preload(object sender, EventArgs e)
        {
            Recipe theRecipe = (Recipe)comboBoxRecipes.SelectedItem;
            string theName = null;

            if (theRecipe != null)
                theName = theRecipe.Name;

            buildRecipeFormIngredientAmounts(theName);
        }

        /// <summary>
        /// Both the saved recipe and the change flag are read before Dispose; the change flag is
        /// copied even when the dialog is cancelled, while the list is reloaded only on OK with a
        /// saved recipe.
        /// </summary>
        private void buildRecipeFormIngredientAmounts(string theName)
        {
            BuildRecipeForm aNewForm = new BuildRecipeForm(juiceData, OurDefaultOptions, theName);
            DialogResult suc = aNewForm.ShowDialog();
            Recipe TheRecipe = aNewForm.SavedRecipe;

            if (aNewForm.ChangesWereMade)
                ChangesWereMade = true;

            aNewForm.Dispose();
            if (suc == DialogResult.OK)
            {
                if (TheRecipe != null)
                    LoadAllRecipes(TheRecipe);
            }
        }

        /// <summary>
        /// The selected recipe is passed as is, possibly null; on OK the ingredient display is
        /// refreshed and the data marked changed.
        /// </summary>
        private void adjustFlavorPercentagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AdjustTotalFlavorForm aNewForm = new AdjustTotalFlavorForm((Recipe)comboBoxRecipes.SelectedItem);
            DialogResult suc = aNewForm.ShowDialog();
            aNewForm.Dispose();
            if (suc == DialogResult.OK)
            {
                //refresh the display
                recipeControl1.UpdateAllIngredients();
                ChangesWereMade = true;
            }
        }

        /// <summary>
        /// Reloads the list around the same recipe so a new rating is reflected, which moves it
        /// when the list is sorted by rating.
        /// </summary>
        private void recipeControl1_RecipeRatingChanged(object sender, EventArgs e)
        {
            //we're causing comboBoxRecipes_SelectedIndexChanged to be called, telling it to ignore the event caused by the updat
            ignoreSelectedIndexChanged.Add(true);
            LoadAllRecipes((Recipe)comboBoxRecipes.SelectedItem);
            ignoreSelectedIndexChanged.RemoveAt(0);

            ChangesWereMade = true;
        }

        /// <summary>
        /// Each sort menu item uses this handler; the flag stops re-entry because changing ticks on
        /// the other items raises their CheckedChanged events too.
        /// </summary>
        private void RecipeSortOrderEvent_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreRecipeSortOrderEvents)
                return;

            ignoreRecipeSortOrderEvents = true;

            // The list and each item's Tag are filled on first use, so each Tag holds the
            // OrderByValues value that its item selects.
            if (RecipeSortOrderItems == null)
            {
                RecipeSortOrderItems = new List<ToolStripMenuItem>();
                RecipeSortOrderItems.Add(recipesInOrderOfRatingToolStripMenuItem);
                recipesInOrderOfRatingToolStripMenuItem.Tag = DefaultOptions.OrderByValues.Ratings;
                RecipeSortOrderItems.Add(recipesInNameOrderToolStripMenuItem);
                recipesInNameOrderToolStripMenuItem.Tag = DefaultOptions.OrderByValues.Name;
                RecipeSortOrderItems.Add(recipesInCreateDateOrderToolStripMenuItem);
                recipesInCreateDateOrderToolStripMenuItem.Tag = DefaultOptions.OrderByValues.RecipeCreateDate;
                RecipeSortOrderItems.Add(recipesInLastMadeDateOrderToolStripMenuItem);
                recipesInLastMadeDateOrderToolStripMenuItem.Tag = DefaultOptions.OrderByValues.RecipeLastMadeDate;
            }

            // The item returned by ToolStripCheckmarkProcessor is cast from its Tag to the saved
            // sort order, then the list is reloaded in that order keeping the selection.
            ToolStripMenuItem chosen = ToolStripCheckmarkProcessor((ToolStripMenuItem)sender, RecipeSortOrderItems);
            OurDefaultOptions.OrderBy = (DefaultOptions.OrderByValues)chosen.Tag;

            //we're causing comboBoxRecipes_SelectedIndexChanged to be called, telling it to ignore the event caused by the update
            ignoreSelectedIndexChanged.Add(true);
            LoadAllRecipes((Recipe)comboBoxRecipes.SelectedItem);
            ignoreSelectedIndexChanged.RemoveAt(0);

            ignoreRecipeSortOrderEvents = false;
        }

        /// <summary>
        /// Toggles using the current maximize box state, so each click flips between the two
        /// layouts.
        /// </summary>
        private void ShowMinimizeMaximizeClick(object sender, EventArgs e)
        {
            SetMinMaxButtons(!MaximizeBox);
        }

        /// <summary>
        /// Minimize and maximize are turned on or off together; the menu text names the other
        /// state, and the choice is saved in the options.
        /// </summary>
        private void SetMinMaxButtons(bool TurnOnMinMaxButton)
        {
            if (TurnOnMinMaxButton)
            {
                MaximizeBox = true;
                MinimizeBox = true;
                this.minMaxToolStripMenuItem.Text = "Show help button";
            }
            else
            {
                MaximizeBox = false;
                MinimizeBox = false;
                this.minMaxToolStripMenuItem.Text = "Show minimize/maximize buttons";
            }
            OurDefaultOptions.ShowMinMaxButton = TurnOnMinMaxButton;
        }

        /// <summary>
        /// Merges duplicate-named ingredients in juiceData, showing the explanation text at the top
        /// of the result list; it does nothing when no data is loaded.
        /// </summary>
        private void mergeCombineSameNameIngredientsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string TheDescription = "The merge/Combine option is used to assist in the cleanup of duplicate named ingredient " +
                "entries that may have been added prior to V2.1.0.22. You will only need to run merge/combine once for your " +
                "recipe file and only if you had ingredient entries with duplicate names\n\n";

            if (juiceData == null)
                return;

            List<string> CombineResults = juiceData.CombineDuplicateIngredients();

            CombineResults.Insert(0, TheDescription);

            ImportResultsForm resultsForm = new ImportResultsForm("Merge/Combine Results", "Duplicate ingredients combined", 
                                                    CombineResults);
            resultsForm.ShowDialog();
            resultsForm.Dispose();

            // The selection handler is called directly so the display picks up the merged
            // ingredients.
            comboBoxRecipes_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Accepts a string record starting with "DragDropEventRecord", or a file drop in which at
        /// least one file ends in REC or MIX in any case; otherwise the effect is left unset and
        /// the drop is refused.
        /// </summary>
        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(string)) &&
                    ((string)e.Data.GetData(typeof(string))).StartsWith("DragDropEventRecord"))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                foreach (object sourceFile in (Array)e.Data.GetData(DataFormats.FileDrop)) 
                {
                    // Upper-casing makes the check case-insensitive, so "Mix.rec" gives ".REC".
                    string Ext = Path.GetExtension(sourceFile.ToString()).ToUpper();
                    if (Ext == ".REC" || Ext == ".MIX")
                    {
                        e.Effect = DragDropEffects.Copy;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A string record is handled before files, so a drop carrying both is treated as a record.
        /// </summary>
        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            if(e.Data.GetDataPresent(typeof(string)))
            {
                string TheData = (string)e.Data.GetData(typeof(string));

                if(TheData.StartsWith("DragDropEventRecord"))
                {
                    ProcessDragDropEventRecord(TheData);
                    return;
                }
            }

            if(e.Data.GetDataPresent(DataFormats.FileDrop)) 
            {
                Array theFiles = (Array)e.Data.GetData(DataFormats.FileDrop);
                ProcessDragFile(theFiles);
                return;
            }
        }

        /// <summary>
        /// Imports each dropped REC or MIX file and skips other extensions; unlike the menu
        /// imports, there is no duplicate-name step and true is passed as the first flag.
        /// </summary>
        private void ProcessDragFile(Array theFiles)
        {
            string MessageStr = "";
            foreach (object sourceFile in theFiles) 
            {
                string Ext = Path.GetExtension(sourceFile.ToString()).ToUpper();
                Recipe ImportedRecipe = null;
                if (Ext == ".REC")
                {
                    ImportedRECData ImportedDataTake2 = new ImportedRECData();
                    // The REC loader takes the path first and the object second, the MIX loader
                    // the reverse; a null return means that file is skipped.
                    ImportedDataTake2 = ImportedRECData.LoadTheRecipe(sourceFile.ToString(), ImportedDataTake2);
                    if (ImportedDataTake2 != null)
                        ImportedRecipe = ImportedDataTake2.TheRecipe;
                }
                else if (Ext == ".MIX")
                {
                    ImportedMIXData ImportedData = new ImportedMIXData();
                    ImportedData = ImportedMIXData.LoadTheRecipe(ImportedData, sourceFile.ToString());
                    if (ImportedData != null)
                        ImportedRecipe = ImportedData.TheRecipe;
                }

                if (ImportedRecipe != null)
                {
                    Recipe NewRecipe = juiceData.CreateRecipeFromImportedData(ImportedRecipe, true, true);
                    if (NewRecipe != null)
                    {
                        // The list is reloaded after each success, so the last file imported ends
                        // up selected.
                        LoadAllRecipes(NewRecipe);
                        MessageStr = MessageStr + "Successfully imported recipe " + NewRecipe.Name + "\n";
                        ChangesWereMade = true;
                    }
                }
            }
        }
    }
}
