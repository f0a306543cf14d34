/*
 * Event handlers for the main window's report, shopping, steeping, import, update and layout
 * commands. Most handlers take the recipe selected in comboBoxRecipes, or juiceData and
 * OurDefaultOptions, open a modal dialog on it, read the dialog's results and then dispose it.
 * When a dialog or action reports changes, the handler sets ChangesWereMade and refreshes the view
 * through LoadAllRecipes or comboBoxRecipes_SelectedIndexChanged. IgnoreCategoryChange and
 * DontShowSteepingMessage act as suppression counters: while either holds an entry, category
 * reloads or the steeping confirmation are skipped. Making a recipe stamps its date, reduces
 * inventory and, when it needs steeping, calls StartSteeping with its message suppressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using SelroFen;
using JuiceCalculator;
using SimpleCalculators;
using CustomReportGenerator;

namespace EJuiceCalculator
{
    public partial class MainForm : MyFormClass
    {
        /// <summary>
        /// Passes allRecipes as the only true flag, so GenerateCustomReport takes its all-recipes
        /// branch.
        /// </summary>
        private void allRecipesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenerateCustomReport(false, true, false);
        }

        /// <summary>
        /// With both recipe and allRecipes false, GenerateCustomReport falls through to its
        /// ingredient branch.
        /// </summary>
        private void allIngredientsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GenerateCustomReport(false, false, true);
        }

        /// <summary>
        /// Picks one report by testing the flags in order: recipe first, then allRecipes. Any other
        /// combination prints all ingredients, so the ingredients argument itself is never read.
        /// </summary>
        private void GenerateCustomReport(bool recipe, bool allRecipes, bool ingredients)
        {
            // Only the single-recipe report needs a selection, so only that case is checked here.
            if (recipe == true && comboBoxRecipes.SelectedItem == null)
            {
                System.Windows.Forms.MessageBox.Show("No recipe is selected", "Nothing to print",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                return;
            }

            String StartingDirectory = OurDefaultOptions.DefaultDirectoryName;
            // The file dialog starts in the last opened file's folder when that folder still
            // exists. Otherwise it starts in the default directory, for example when no file has
            // been opened yet.
            if (OurDefaultOptions.LastOpenedFile != "" && Directory.Exists(Path.GetDirectoryName(OurDefaultOptions.LastOpenedFile)))
                StartingDirectory = Path.GetDirectoryName(OurDefaultOptions.LastOpenedFile);

            // An empty name returned from the dialog ends the report without creating a printer.
            String OutputName = JuiceData.GetOpenFileName(StartingDirectory, "Word documents (*.docx, .dotx)|*.docx;*.dotx");
            if(OutputName == "")
                return;

            // The printer is bound to the chosen output file, and exactly one of the three print
            // calls below writes into it.
            OpenXMLPrinter Printer = new OpenXMLPrinter(OutputName);

            if (recipe == true)
            {
                // The selection was checked as non-null above for this branch.
                Recipe Rec = (Recipe)comboBoxRecipes.SelectedItem;
                Printer.PrintRecipe(Rec, false);
            }
            else if(allRecipes == true)
            {
                Printer.PrintAllRecipes(juiceData.AllRecipes);
            }
            else
            {
                Printer.PrintAllIngredients(juiceData.AllAvailableIngredients);
            }
        }

        /// <summary>
        /// While IgnoreCategoryChange holds any entry, the reload is skipped. Otherwise the list is
        /// rebuilt, and the current selection is passed to LoadAllRecipes.
        /// </summary>
        private void comboBoxCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IgnoreCategoryChange.Count > 0)
                return;

            LoadAllRecipes((Recipe)comboBoxRecipes.SelectedItem);
        }

        /// <summary>
        /// Filtering by available inventory disables the category filter. Either way the recipe
        /// list is rebuilt with the current selection passed along.
        /// </summary>
        private void checkBoxFilterByInventory_CheckChanged(object sender, EventArgs e)
        {
            if (checkBoxAvailableInventory.Checked == true)
                comboBoxCategories.Enabled = false;
            else
                comboBoxCategories.Enabled = true;

            LoadAllRecipes((Recipe)comboBoxRecipes.SelectedItem);
        }


        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Copies the selected recipe to the clipboard in the simple text format.
            CopyToClipboard Copy = new CopyToClipboard(CopyToClipboard.CopyHowValues.TextSimple, (Recipe)comboBoxRecipes.SelectedItem);
            Copy.PutDataInClipboard();
        }

        private void toolStripButtonAddToShopList_Click(object sender, EventArgs e)
        {
            if (comboBoxRecipes.SelectedItem == null)
                return;

            // The shopping dialog receives the selected recipe's ingredient list. Forms shown with
            // ShowDialog are not disposed on close, so each dialog here is disposed explicitly
            // afterwards.
            ShoppingAddIngredientsForm ShoppingForm = new ShoppingAddIngredientsForm(((Recipe)comboBoxRecipes.SelectedItem).AllIngredients);
            ShoppingForm.ShowDialog();
            ShoppingForm.Dispose();
        }

        private void recipeHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (comboBoxRecipes.SelectedItem == null)
                return;

            // Shows the history of the selected recipe only; the all-recipes variant passes
            // juiceData instead.
            RecipeHistoryForm History = new RecipeHistoryForm((Recipe)comboBoxRecipes.SelectedItem);
            History.ShowDialog();
            History.Dispose();
        }

        private void testToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (comboBoxRecipes.SelectedItem == null)
                return;

            // Opens the flavor base dialog on the selected recipe with the options and data it may
            // change.
            FlavorBaseForm CreateFlavorForm = new FlavorBaseForm((Recipe)comboBoxRecipes.SelectedItem,OurDefaultOptions,juiceData);
            CreateFlavorForm.ShowDialog();

            // TheRecipe and UpdatesMade are read before Dispose, because the form's state is no
            // longer used after that.
            Recipe SavedRecipe = CreateFlavorForm.TheRecipe;      // the pointer to the recipe may change if its name is changed

            bool UpdatesWereMade = CreateFlavorForm.UpdatesMade;

            CreateFlavorForm.Dispose();

            if(UpdatesWereMade == true)
                ChangesWereMade = true;

            if (UpdatesWereMade == true)
            {
                // Rebuilds the list without a preferred selection, then selects the object the
                // dialog handed back, which may not be the object that was originally selected.
                LoadAllRecipes(null);
                comboBoxRecipes.SelectedItem = SavedRecipe;
            }
        }

        /// <summary>
        /// Follows the same dialog, refresh and reselect steps as testToolStripMenuItem2_Click.
        /// </summary>
        private void CreateFlavorBase_Click(object sender, EventArgs e)
        {
            if (comboBoxRecipes.SelectedItem == null)
                return;

            FlavorBaseForm CreateFlavorForm = new FlavorBaseForm((Recipe)comboBoxRecipes.SelectedItem,OurDefaultOptions,juiceData);

            CreateFlavorForm.ShowDialog();

            Recipe SavedRecipe = CreateFlavorForm.TheRecipe;      // the pointer to the recipe may change if its name is changed

            bool UpdatesWereMade = CreateFlavorForm.UpdatesMade;

            CreateFlavorForm.Dispose();

            if (UpdatesWereMade == true)
                ChangesWereMade = true;

            if (UpdatesWereMade == true)
            {
                LoadAllRecipes(null);
                comboBoxRecipes.SelectedItem = SavedRecipe;
            }
        }

        private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {

        }

        private void allRecipesToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            if (juiceData == null)
                return;

            // The history dialog is built from the whole juiceData, so it covers every recipe
            // rather than one.
            RecipeHistoryForm History = new RecipeHistoryForm(juiceData);
            History.ShowDialog();
            History.Dispose();
        }

        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            // Opens the recipe display dialog over all of juiceData.
            DisplayRecipesForm DisplayForm = new DisplayRecipesForm(juiceData);

            DisplayForm.ShowDialog();
            DisplayForm.Dispose();
        }

        /// <summary>
        /// Hands every key to the base class unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void checkForLiveUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutoUpdater TheUpdater = new AutoUpdater();
            String ErrorString;

            // A false result together with a non-empty ErrorString means the check itself failed.
            // A false result with an empty string means no newer version exists.
            bool UpdatesAvailable = TheUpdater.AreUpdatesAvailable(out ErrorString);
            if(UpdatesAvailable == false && ErrorString != "")
            {
                MessageBox.Show(ErrorString, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if(UpdatesAvailable == false)
            {
                MessageBox.Show("You are running the latest version", "No updates available", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The user is asked before anything is downloaded; answering No leaves the program
            // untouched.
            DialogResult res = MessageBox.Show("Version " + TheUpdater.AvailableVersion + " of the calculator is available. Would you like to download and install?", "Updates available", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.No)
                return;

            // The portable-mode setting is passed to the updater, and any failure comes back in
            // ErrorString.
            TheUpdater.DownloadAndApplyUpdates(DefaultOptions.PortableMode, out ErrorString);

            if (ErrorString != "")
            {
                MessageBox.Show(ErrorString, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The updater is kept in PendingInstallation, and the message tells the user that
            // installation waits until the calculator closes.
            PendingInstallation = TheUpdater;

            MessageBox.Show("Installation will start when you close the calculator", "Waiting for close", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }

        private void testDownloadImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the website import dialog. The recipe list is reloaded, keeping the selection,
            // only when the dialog reports updates.
            ImportFromWebsiteForm Importer = new ImportFromWebsiteForm(OurDefaultOptions, juiceData);

            Importer.ShowDialog();
            bool UpdatesMade = false;
            // The result is copied before Dispose so it can still be tested afterwards.
            UpdatesMade = Importer.UpdatesWereMade;
            Importer.Dispose();

            if (UpdatesMade == false)
                return;

            LoadAllRecipes((Recipe)comboBoxRecipes.SelectedItem);
            ChangesWereMade = true;
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // Runs the same website import flow as testDownloadImportToolStripMenuItem_Click.
            ImportFromWebsiteForm Importer = new ImportFromWebsiteForm(OurDefaultOptions, juiceData);

            Importer.ShowDialog();
            bool UpdatesMade = false;
            UpdatesMade = Importer.UpdatesWereMade;
            Importer.Dispose();

            if (UpdatesMade == false)
                return;

            LoadAllRecipes((Recipe)comboBoxRecipes.SelectedItem);
            ChangesWereMade = true;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Setting FormShown lets CollapsablePanel_CollapseExpand reposition controls from now
            // on; before this point it returns without moving anything.
            FormShown = true;
            recipeControl1.RecipeControlShown();
            // Restores the saved collapsed state of the filter panel.
            if (OurDefaultOptions != null && OurDefaultOptions.FilterPanelCollapsed == true)
                collapsiblePanelControl1.PanelExpanded = false;

            // The inventory check at startup runs only when the option asks for it, whereas the
            // steeping check below always runs.
            if (OurDefaultOptions.InventoryAlarmAtStartup == true)
                CheckInventory.CheckInventoryValues(OurDefaultOptions, juiceData);

            CheckSteepingTimes.CheckSteepingEntries(OurDefaultOptions);
        }

        private void CollapsablePanel_CollapseExpand(object sender, EventArgs e)
        {
            // No layout is done until the form has been shown and SpacingAfterExpandableControl
            // holds a value other than -1.
            if (SpacingAfterExpandableControl == -1 || FormShown == false)
                return;

            //position the recipe control based on whether the top panel is expanded or collapsed
            int NewTop = SpacingAfterExpandableControl + collapsiblePanelControl1.Location.Y + collapsiblePanelControl1.Height;
            // Difference is how far the recipe control moves up. For example, with the panel at Y
            // 50 and height 100, spacing 10 and the control at Y 300, NewTop is 160 and Difference
            // is 140. The control then moves up 140 and grows 140 taller, and label1 and
            // comboBoxRecipes rise by 140. When the panel expands, Difference is negative, so the
            // control moves down and shrinks by the same amount.
            int Difference = recipeControl1.Location.Y - NewTop;
            recipeControl1.Location = new Point(recipeControl1.Location.X, NewTop);
            recipeControl1.Size = new Size(recipeControl1.Width, Difference + recipeControl1.Height);

            label1.Location = new Point(label1.Location.X, label1.Location.Y - Difference);
            comboBoxRecipes.Location = new Point(comboBoxRecipes.Location.X, comboBoxRecipes.Location.Y - Difference);

            // Stores the panel state in the options so MainForm_Shown can restore it next time.
            OurDefaultOptions.FilterPanelCollapsed = !(collapsiblePanelControl1.PanelExpanded);
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void testToolStripMenuItem2_Click_1(object sender, EventArgs e)
        {

        }

        private void maxPGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A recipe must be selected before its proportions are changed.
            if (comboBoxRecipes.SelectedItem == null)
                return;

            ((Recipe)comboBoxRecipes.SelectedItem).SetRecipeToMaxPGVG(false);
            // Re-runs the selection handler so the display reflects the recipe after
            // SetRecipeToMaxPGVG(false).
            comboBoxRecipes_SelectedIndexChanged(sender, e);
            ChangesWereMade = true;
        }

        private void maxVGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (comboBoxRecipes.SelectedItem == null)
                return;

            ((Recipe)comboBoxRecipes.SelectedItem).SetRecipeToMaxPGVG(true);
            // Same refresh as the max PG action, but after SetRecipeToMaxPGVG(true).
            comboBoxRecipes_SelectedIndexChanged(sender, e);
            ChangesWereMade = true;
        }

        private void doTheImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportFromExcel Import = new ImportFromExcel(juiceData,OurDefaultOptions);
        }

        private void openTemplateSpreadsheetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportFromExcel.OpenTemplate();
        }

        private void editVendorListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The vendor dialog edits the shopping list returned by ShoppingList.LoadList(false),
            // alongside juiceData.
            ShoppingVendorForm VendorForm = new ShoppingVendorForm(ShoppingList.LoadList(false), juiceData);
            VendorForm.ShowDialog();
            VendorForm.Dispose();           
        }

        private void readThisFirstToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help text describes the expected file: the recipe name on the first non-blank
            // line, then lines of a percentage followed by an ingredient name.
            MessageBox.Show("This import was created to allow the importing of recipes from e-liquid recipes.com.\nThis website allows you to copy a recipe as 'Copy simple text' and places the recipe into your clipboard. After copying to the clipboard you should paste it into a text file (such as notepad) and save the file.\nYou can then import the recipe into the calculator.\n\nThe format that is expected is:\n     The first non-blank line must start with the name of the recipe.\n     The next several lines are assumed to be the ingredients in a format of 'percentage' followed by 'ingredient name'.");
        }

        private void determineNicotineAndPGVGLevelsAfterMixingSeveralLiquidsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This calculator is shown modeless with Show, so its FormClosed event is routed to
            // DisposeOfForm instead of disposing it after a dialog returns.
            SimpleCalcMixMultipleItems Calculator = new SimpleCalcMixMultipleItems();
            Calculator.FormClosed += new FormClosedEventHandler(DisposeOfForm);
            Calculator.Show();
        }

        /// <summary>
        /// Disposes whichever form raised the event; any exception from Dispose is caught and
        /// ignored.
        /// </summary>
        private void DisposeOfForm(object sender, EventArgs e)
        {
            try
            {
                ((Form)sender).Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the ingredient form for the clicked ingredient, finding it by its ToString name
        /// with the Flavor type passed in.
        /// </summary>
        private void recipeControl1_ViewIngredientEvent(object sender, Ingredient e)
        {
            //show a single ingredient form, but only to edit
            AddIngredientForm IngredientForm = new AddIngredientForm(juiceData, OurDefaultOptions, e.ToString(), Ingredient.IngredientTypeValues.Flavor);
            // Changes from the dialog are folded into ChangesWereMade before the form is disposed.
            IngredientForm.ShowDialog();
            if (IngredientForm.ChangesWereMade == true)
                ChangesWereMade = true;

            IngredientForm.Dispose();

            // Refreshes the recipe control's ingredients, since the dialog may have altered the
            // one just shown.
            recipeControl1.UpdateAllIngredients();

            if (checkBoxAvailableInventory.Checked == true)       //only need to recalculate available recipes if only looking at the recipes that can be made
                LoadAllRecipes((Recipe)comboBoxRecipes.SelectedItem);
        }

        private void recipeControl1_FindIngredientEvent(object sender, Ingredient e)
        {
            // After a search and replace that changed data, the selection handler is called with
            // null arguments to redraw the current recipe.
            SearchAndReplaceForm SearchForm = new SearchAndReplaceForm(juiceData,e);
            SearchForm.ShowDialog();
            if (SearchForm.UpdatesMade == true)
            {
                ChangesWereMade = true;
                comboBoxRecipes_SelectedIndexChanged(null, null);
            }
            SearchForm.Dispose();
        }

        private void toolStripButtonMakeRecipe_Click(object sender, EventArgs e)
        {
            if (comboBoxRecipes.SelectedItem == null)
                return;

            Recipe BeingMade = (Recipe)comboBoxRecipes.SelectedItem;

            // Moves focus to the recipe list before the updates below.
            comboBoxRecipes.Focus();

            // The date is assigned before it is read back, so the cast to DateTime below always
            // has a value.
            BeingMade.LastMadeDate = DateTime.Now;
            recipeControl1.UpdateRecipeLastMadeDate((DateTime)BeingMade.LastMadeDate);

            //the following adjusts the inventory values of the ingredients used in this recipe
            foreach (RecipeEntry Ent in BeingMade.AllIngredients)
            {
                // Each recipe entry reduces the inventory of its own ingredient.
                Ent.ReduceInventory();
            }

            //adjust the inventory of the base 'ingredients', which are the PG, VG and Nicotine values
            BeingMade.AdjustBaseIngredientInventory(true);

            // Re-associating the recipe refreshes the control with the new date and inventory
            // values.
            recipeControl1.AssociateRecipeToControl(juiceData, BeingMade);

            ChangesWereMade = true;

            string Message = "'Last made on' updated and inventory reduced for all ingredients.";
            // Only recipes with a nonzero DaysToSteep are added to the steeping list.
            if (BeingMade.DaysToSteep != 0)
            {
                // Pushing onto DontShowSteepingMessage makes StartSteeping skip its own message
                // box, and the entry is removed right after. The user then sees one combined
                // message instead of two.
                DontShowSteepingMessage.Add(true);
                StartSteeping(null, null);      //add this to the steeping list
                DontShowSteepingMessage.RemoveAt(0);
                Message = "'Last made on' updated, steeping time is being tracked and inventory reduced for all ingredients.";
            }

            MessageBox.Show(Message, "Recipe made", MessageBoxButtons.OK, MessageBoxIcon.Information);

            if (OurDefaultOptions.InventoryWarningsEnabled == true)                //only check after we write all of the records
                CheckInventory.CheckInventoryValues(OurDefaultOptions, juiceData);
        }

        /// <summary>
        /// Adds the selected recipe to the saved steeping list with its DaysToSteep, then saves the
        /// list. It does nothing when no recipe is selected.
        /// </summary>
        private void StartSteeping(object sender, EventArgs e)
        {
            Recipe BeingMade = (Recipe)comboBoxRecipes.SelectedItem;
            comboBoxRecipes.Focus();

            if (BeingMade == null)
                return;

            // The list is loaded fresh, extended and saved at once, so each call persists its own
            // addition.
            SteepingRecipes Steeping = SteepingRecipes.LoadDefaults();        //adds this to the currently steeping list
            Steeping.AddNewRecipe(BeingMade, BeingMade.DaysToSteep);
            Steeping.SaveData();

            if (DontShowSteepingMessage.Count > 0)   //used when combining two different actions
                return;

            MessageBox.Show(BeingMade.ToString() + " added to the list of steeping recipes.", "Recipe steeping", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            HotKeyForm HotForm = new HotKeyForm(OurDefaultOptions);
            HotForm.ShowDialog();
            HotForm.Dispose();
        }

        private void toolStripButtonPrintLabel_Click(object sender, EventArgs e)
        {
            if (comboBoxRecipes.SelectedItem == null)
                return;

            Recipe MyRecipe = (Recipe)comboBoxRecipes.SelectedItem;

            // Prints a label for the selected recipe using the default label settings from
            // OurDefaultOptions.
            PrintLabelsForm.PrintLabelUsingDefaults(juiceData, MyRecipe, OurDefaultOptions);
        }

        private void steepingRecipesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the list of steeping recipes in a modal dialog.
            SteepingRecipesForm SteepingForm = new SteepingRecipesForm();
            SteepingForm.ShowDialog();
            SteepingForm.Dispose();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens the custom report designer over the recipe data and options.
            CreateCustomReportDesigner ReportForm = new CreateCustomReportDesigner(juiceData, OurDefaultOptions);
            ReportForm.ShowDialog();
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            // Opens the same report designer as button1_Click.
            CreateCustomReportDesigner ReportForm = new CreateCustomReportDesigner(juiceData, OurDefaultOptions);
            ReportForm.ShowDialog();
        }

        private void howMuchNicotineDoINeedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the nicotine amount calculator as a modal dialog.
            NeedNicForm NeedForm = new NeedNicForm();
            NeedForm.ShowDialog();
            NeedForm.Dispose();
        }

        private void comboBoxRecipes_MouseEnter(object sender, EventArgs e)
        {
            // Old tooltip text is cleared first, so a recipe without an associated ingredient
            // shows no tooltip left over from a previous one.
            toolTip2.RemoveAll();
            if (comboBoxRecipes.SelectedItem == null)
                return;

            Recipe SelectedRecipe = (Recipe)comboBoxRecipes.SelectedItem;
            if (SelectedRecipe.AssociatedIngredient == null)
                return;

            // The tooltip names the ingredient linked to the selected recipe.
            String ToolTip = "Associated ingredient: " + SelectedRecipe.AssociatedIngredient.ToString();

            toolTip2.SetToolTip(comboBoxRecipes, ToolTip);
        }

        private void recipesInLastMadeDateOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, and base.Dispose
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
