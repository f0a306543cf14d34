/*
 * Lets the user choose a label sheet layout, a label format and a recipe, queue them as print
 * items at a chosen row and column, and print the whole queue on one page. The constructor loads
 * the sheet and label definitions, fills the three combo boxes (restoring the last selected names)
 * and restores the remembered check box states. The selection handlers save the chosen paper and
 * label names at once, limit the row and column spinners to the sheet's size, and drop queued
 * items that no longer fit or whose label is gone. Print copies the sheet and the queue into
 * LabelSheetToPrint and AllPrintItems, which PrintDocument_PrintPageEvent reads. A static entry
 * point builds an instance that is never shown, so that one label can be printed from the option
 * defaults through the same page handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using SelroFen;
using System.Drawing.Printing;

namespace EJuiceCalculator
{
    public partial class PrintLabelsForm : MyFormClass
    {
        /// <summary>
        /// Sheet layouts loaded once at start. The paper handler rewrites and saves
        /// LastSelectedPaperName on every selection. Manage Types hands this same object to the
        /// layout dialog, and the combo box is rebuilt from it afterwards.
        /// </summary>
        LabelSheetDefinitions SheetDefinitions;
        /// <summary>
        /// Label formats. Both the label-name combo box and the check for missing labels in
        /// ValidItemsAlreadyInList read this object.
        /// </summary>
        LabelDefinitions OurLabelDefinitions;
        JuiceData OurJuiceData;
        DefaultOptions OurDefaultOptions;
        /// <summary>
        /// Set just before printing, and read only by PrintDocument_PrintPageEvent. It stays null
        /// until Print or PrintLabelUsingDefaults assigns it.
        /// </summary>
        PrintLabelEntry LabelSheetToPrint;
        /// <summary>
        /// A snapshot of the queue taken at print time. The page handler walks this list rather
        /// than the list box, so the static print path can fill it without any list box items.
        /// </summary>
        List<PrintItem> AllPrintItems;

        /// <summary>
        /// The options are stored before PerformInitializations runs, because it reads them for the
        /// printer and check box states. InitializeComponent must run first so that the controls it
        /// fills already exist.
        /// </summary>
        public PrintLabelsForm(JuiceData ourJuiceData, Recipe selectedRecipe, DefaultOptions ourDefaultOptions)
        {
            OurJuiceData = ourJuiceData;
            OurDefaultOptions = ourDefaultOptions;
            InitializeComponent();
            PerformInitializations(selectedRecipe);
        }

        /// <summary>
        /// Loads the definitions, selects the last used paper, label and recipe (or the first of
        /// each), and sets the check boxes from the remembered options.
        /// </summary>
        private void PerformInitializations(Recipe selectedRecipe)
        {
            // Load the page definitions
            SheetDefinitions = LabelSheetDefinitions.LoadDefaults();
            // Stays null when no sheet name matches the saved name exactly. LoadPaperTypeCombobox
            // then falls back to the first entry.
            PrintLabelEntry selectPaperType = null;
            foreach(PrintLabelEntry ple in SheetDefinitions.AllLabelSheetNames)
            {
                if (ple.LabelName == SheetDefinitions.LastSelectedPaperName)
                {
                    selectPaperType = ple;
                    break;
                }
            }

            // Load the label definitions
            OurLabelDefinitions = LabelDefinitions.LoadDefaults();
            LabelEntry selectLabelType = null;
            foreach (LabelEntry le in OurLabelDefinitions.AllLabelEntries)
            {
                if (le.Name == OurLabelDefinitions.LastSelectedLabelName)
                {
                    selectLabelType = le;
                    break;
                }
            }

            // load the comboboxes
            LoadPaperTypeCombobox(selectPaperType);
            // The paper combo box is filled first, so its handler enables the group box and sets
            // the spinner maximums. When the label combo box is filled next, the recipe combo box
            // is still empty, so the label handler leaves Add disabled and does not save the label
            // name. The recipe selection below then enables Add.
            LoadLabelNameCombobox(selectLabelType);

            comboBoxRecipe.Items.Clear();
            foreach (Recipe rEntry in OurJuiceData.AllRecipes)
            {
                comboBoxRecipe.Items.Add(rEntry);
            }
            if (selectedRecipe != null)
            {
                // A recipe that is not among the items leaves the selection at -1, so the check
                // below picks the first recipe.
                comboBoxRecipe.SelectedItem = selectedRecipe;
            }
            if (comboBoxRecipe.Items.Count > 0 && comboBoxRecipe.SelectedIndex < 0)
            {
                comboBoxRecipe.SelectedIndex = 0;
            }

            // Determine our printer name for printing
            String foundPrinter = null;
            // A default printer counts only when its name exactly matches the name of an installed
            // printer. A blank or missing name leaves foundPrinter null.
            if (OurDefaultOptions.AdvPrintPrinterName != null && OurDefaultOptions.AdvPrintPrinterName.Trim() != "")
            {
                foreach (var printer in PrinterSettings.InstalledPrinters)
                {
                    if (printer.ToString() == OurDefaultOptions.AdvPrintPrinterName)
                    {
                        foundPrinter = OurDefaultOptions.AdvPrintPrinterName;
                        break;
                    }
                }
            }
            checkBoxAddRecipesToSteep.Checked = OurDefaultOptions.RememberPrintAdvAddSteep;
            checkBoxReduceInventory.Checked = OurDefaultOptions.RememberPrintAdvReduceInv;
            checkBoxUpdateLastMade.Checked = OurDefaultOptions.RememberPrintAdvUpdateLastMade;
            // The remembered "use landscape" flag drives the use-defaults check box, and
            // FormClosing writes it back from the same box.
            checkBoxUseDefaults.Checked = OurDefaultOptions.RememberPrintAdvUseLandscape;
            // Without a valid default printer, the box is forced off and disabled, and its text
            // changes. The layout handler is then called so the check box pairs are re-centred
            // around the new text width.
            if (foundPrinter == null)
            {
                checkBoxUseDefaults.Text = "Printer defaults have not been setup";
                checkBoxUseDefaults.Checked = false;
                checkBoxUseDefaults.Enabled = false;
                PrintLabelsForm_SizeChanged(null, null);
            }
        }

        private void LoadLabelNameCombobox(LabelEntry selectEntry)
        {
            // load the comboboxes
            comboBoxLabelName.Items.Clear();
            // The handler is called directly after the list is emptied, so Add and the spinners
            // start out disabled until a label is selected again.
            comboBoxLabelName_SelectedIndexChanged(null, null);
            foreach (LabelEntry le in OurLabelDefinitions.AllLabelEntries)
            {
                comboBoxLabelName.Items.Add(le);
            }
            if (selectEntry != null)
            {
                comboBoxLabelName.SelectedItem = selectEntry;
            }
            // The same fallback as for recipes: if the wanted entry is missing or null, the first
            // label is selected. An empty list leaves nothing selected.
            if (comboBoxLabelName.SelectedIndex < 0 && comboBoxLabelName.Items.Count > 0)
            {
                comboBoxLabelName.SelectedIndex = 0;
            }

        }

        private void LoadPaperTypeCombobox(PrintLabelEntry selectEntry)
        {
            comboBoxPaperType.Items.Clear();
            // With no paper selected, the handler disables the whole label group box until the
            // reload selects an entry.
            comboBoxPaperType_SelectedIndexChanged(null, null);
            foreach (PrintLabelEntry ple in SheetDefinitions.AllLabelSheetNames)
            {
                comboBoxPaperType.Items.Add(ple);
            }
            if (selectEntry != null)
            {
                comboBoxPaperType.SelectedItem = selectEntry;
            }
            if (comboBoxPaperType.Items.Count > 0 && comboBoxPaperType.SelectedIndex < 0)
            {
                comboBoxPaperType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Every paper selection, including the one made at start, is saved right away. The row and
        /// column limits are then reset from the sheet, and the queue is checked against them.
        /// </summary>
        private void comboBoxPaperType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxPaperType.SelectedIndex < 0)
            {
                groupBoxLabelDefinition.Enabled = false;
                return;
            }
            groupBoxLabelDefinition.Enabled = true;
            
            PrintLabelEntry lEntry = (PrintLabelEntry)comboBoxPaperType.SelectedItem;
            SheetDefinitions.LastSelectedPaperName = lEntry.LabelName;
            SheetDefinitions.SaveData();

            // update the top/column maximums
            if (numericUpDownRow.Value > lEntry.TotalRows)
            {
                numericUpDownRow.Value = lEntry.TotalRows;
            }
            numericUpDownRow.Maximum = lEntry.TotalRows;
            if (numericUpDownColumn.Value > lEntry.TotalColumns)
            {
                numericUpDownColumn.Value = lEntry.TotalColumns;
            }
            numericUpDownColumn.Maximum = lEntry.TotalColumns;

            // check all current items selected for print and see if they're still valid
            ValidItemsAlreadyInList();
        }

        /// <summary>
        /// Removes queued items whose row or column is above the current spinner maximums, or whose
        /// label name (compared without regard to case) is no longer defined. Each kind of warning
        /// is shown at most once per call, however many items are removed.
        /// </summary>
        private void ValidItemsAlreadyInList()
        {
            bool rowColError = false;
            bool labelMissingError = false;
            for (int i = 0; i < listBoxPrintLabels.Items.Count; i++)
            {
                PrintItem tEntry = (PrintItem)listBoxPrintLabels.Items[i];
                if ((long)tEntry.Row > numericUpDownRow.Maximum ||
                    (long)tEntry.Column > numericUpDownColumn.Maximum)
                {
                    if (!rowColError)
                    {
                        MessageBox.Show("There are items to print with row/column that will not fit on " +
                            "the currently selected 'paper type'. They are being removed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        rowColError = true;
                    }
                    listBoxPrintLabels.Items.RemoveAt(i);
                    // RemoveAt shifts the later items down, so the index steps back. For example,
                    // when index 1 is removed, the old index 2 becomes 1, and i goes to 0 and then
                    // back to 1, so that item is still checked.
                    i--;
                }
                else if (OurLabelDefinitions.AllLabelEntries.Where(theRecord => (tEntry.TheLabel.Name.ToUpper() == theRecord.Name.ToUpper())).FirstOrDefault()==null)
                {
                    if (!labelMissingError)
                    {
                        MessageBox.Show("There are items to print that require a label that no longer exists. They are being removed",
                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        labelMissingError = true;
                    }
                    listBoxPrintLabels.Items.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Add and the spinners are enabled only when both a recipe and a label are selected. The
        /// label name is saved only in that case.
        /// </summary>
        private void comboBoxLabelName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRecipe.SelectedIndex < 0 || comboBoxLabelName.SelectedIndex < 0)
            {
                buttonAddToList.Enabled = false;
                numericUpDownColumn.Enabled = false;
                numericUpDownRow.Enabled = false;
                return;
            }
            buttonAddToList.Enabled = true;
            numericUpDownRow.Enabled = true;
            numericUpDownColumn.Enabled = true;
            OurLabelDefinitions.LastSelectedLabelName = ((LabelEntry)comboBoxLabelName.SelectedItem).Name;
            OurLabelDefinitions.SaveData();
        }

        /// <summary>
        /// The same enabling rule as for the label handler, but nothing is saved.
        /// </summary>
        private void comboBoxRecipe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRecipe.SelectedIndex < 0 || comboBoxLabelName.SelectedIndex < 0)
            {
                buttonAddToList.Enabled = false;
                numericUpDownColumn.Enabled = false;
                numericUpDownRow.Enabled = false;
                return;
            }
            buttonAddToList.Enabled = true;
            numericUpDownColumn.Enabled = true;
            numericUpDownRow.Enabled = true;
        }

        private void buttonManageTypes_Click(object sender, EventArgs e)
        {
            // Null when no paper is selected. In that case the reload below falls back to the
            // first sheet, if any.
            PrintLabelEntry currentlySelected = (PrintLabelEntry)comboBoxPaperType.SelectedItem;
            LabelLayoutForm tForm = new LabelLayoutForm(currentlySelected, SheetDefinitions, OurDefaultOptions);
            tForm.ShowDialog();
            if (tForm.CurrentlySelected != null)
            {
                currentlySelected = tForm.CurrentlySelected;
            }
            tForm.Dispose();
            // Rebuilding the combo box selects an entry again, which reruns the paper handler.
            // That resets the spinner limits and rechecks the queue against whatever the dialog
            // left in SheetDefinitions.
            LoadPaperTypeCombobox(currentlySelected);
        }

        private void buttonManageLabels_Click(object sender, EventArgs e)
        {
            // Each current selection is passed on when one exists, otherwise null, so the designer
            // can start on the same label, recipe and sheet.
            LabelEntry labelEntry = null;
            if (comboBoxLabelName.SelectedItem != null)
            {
                labelEntry = (LabelEntry)comboBoxLabelName.SelectedItem;
            }
            Recipe recipeEntry = null;
            if (comboBoxRecipe.SelectedItem != null)
            {
                recipeEntry = (Recipe)comboBoxRecipe.SelectedItem;
            }
            PrintLabelEntry pageEntry = null;
            if (comboBoxPaperType.SelectedItem != null)
            {
                pageEntry = (PrintLabelEntry)comboBoxPaperType.SelectedItem;
            }

            LabelDesignerForm tForm = new LabelDesignerForm(OurDefaultOptions, 
                OurJuiceData, recipeEntry, OurLabelDefinitions, SheetDefinitions, labelEntry, pageEntry);
            tForm.ShowDialog();
            if (tForm.SelectedEntry != null)
            {
                labelEntry = tForm.SelectedEntry;
            }
            if (tForm.SelectedPageEntry != null)
            {
                pageEntry = tForm.SelectedPageEntry;
            }
            tForm.Dispose();
            // Both combo boxes are rebuilt because the designer receives both definition sets and
            // returns both a label and a page selection.
            LoadLabelNameCombobox(labelEntry);
            LoadPaperTypeCombobox(pageEntry);
            // Called explicitly because the paper handler returns early without checking the queue
            // when no paper ends up selected. Labels deleted in the designer must still be removed
            // from the queue.
            ValidItemsAlreadyInList();
        }

        /// <summary>
        /// Remove follows whether an item is selected. Remove All and Print follow whether the
        /// queue has any items.
        /// </summary>
        private void listBoxPrintLabels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxPrintLabels.SelectedIndex < 0)
            {
                buttonRemove.Enabled = false;
            }
            else
            {
                buttonRemove.Enabled = true;
            }
            if (listBoxPrintLabels.Items.Count > 0)
            {
                buttonRemoveAll.Enabled = true;
                buttonPrint.Enabled = true;
            }
            else
            {
                buttonRemoveAll.Enabled = false;
                buttonPrint.Enabled = false;
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // Guards the case where no item is selected, which can occur when this handler is
            // reached through its hot key.
            if (listBoxPrintLabels.SelectedIndex < 0)
            {
                return;
            }
            listBoxPrintLabels.Items.RemoveAt(listBoxPrintLabels.SelectedIndex);
            // Once the last item is gone, all three queue buttons are disabled, since no selection
            // change is guaranteed to reset them.
            if (listBoxPrintLabels.Items.Count == 0)
            {
                buttonRemove.Enabled = false;
                buttonRemoveAll.Enabled = false;
                buttonPrint.Enabled = false;
            }
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            listBoxPrintLabels.Items.Clear();
            buttonRemoveAll.Enabled = false;
            buttonRemove.Enabled = false;
            buttonPrint.Enabled = false;
        }

        private void buttonAddToList_Click(object sender, EventArgs e)
        {
            LabelEntry labelEntry = (LabelEntry)comboBoxLabelName.SelectedItem;
            Recipe recipeEntry = (Recipe)comboBoxRecipe.SelectedItem;
            // The decimal spinner values become the 1-based row and column. No check is made for
            // an item already at the same position, so both are queued and drawn in the same
            // rectangle.
            PrintItem pItem = new PrintItem((int)numericUpDownRow.Value, 
                (int)numericUpDownColumn.Value, recipeEntry, labelEntry);
            listBoxPrintLabels.Items.Add(pItem);
            buttonRemoveAll.Enabled = true;
            buttonPrint.Enabled = true;
        }

        /// <summary>
        /// Centres the Print/Exit pair and both check box pairs across the client width, and
        /// centres Remove/Remove All against the list box, keeping each pair's original gap.
        /// </summary>
        private void PrintLabelsForm_SizeChanged(object sender, EventArgs e)
        {
            int widthSpacing = buttonExit.Location.X - buttonPrint.Location.X;
            // With the designer values, the gap is 321 - 230 = 91 and Exit is 75 wide. At width
            // 627, (627 - 166) / 2 = 230, so Print stays at 230 and Exit at 321.
            int tWidth = (this.ClientSize.Width - (widthSpacing + buttonExit.Width)) / 2;
            buttonPrint.Location = new Point(tWidth, buttonPrint.Location.Y);
            buttonExit.Location = new Point(buttonPrint.Location.X + widthSpacing, buttonExit.Location.Y);

            int heightSpacing = buttonRemoveAll.Location.Y - buttonRemove.Location.Y;
            // tWidth is reused here as a vertical offset: half of the list box height left over
            // after the two buttons and their gap.
            tWidth = (listBoxPrintLabels.Height - (heightSpacing + buttonRemoveAll.Height)) / 2;
            buttonRemove.Location = new Point(buttonRemove.Location.X, listBoxPrintLabels.Location.Y + tWidth);
            buttonRemoveAll.Location = new Point(buttonRemoveAll.Location.X, buttonRemove.Location.Y + heightSpacing);

            widthSpacing = checkBoxAddRecipesToSteep.Location.X - checkBoxUseDefaults.Location.X;
            // With the designer values, the gap is 352 - 123 = 229 and the right box is 152 wide.
            // At width 627, (627 - 381) / 2 = 123.
            tWidth = (this.ClientSize.Width - (widthSpacing + checkBoxAddRecipesToSteep.Width) ) / 2;
            checkBoxUseDefaults.Location = new Point(tWidth, checkBoxUseDefaults.Location.Y);
            checkBoxAddRecipesToSteep.Location = new Point(tWidth + widthSpacing, checkBoxAddRecipesToSteep.Location.Y);

            // The second row reuses the first row's offset and gap, so the two pairs stay lined up
            // in columns.
            checkBoxReduceInventory.Location = new Point(tWidth, checkBoxReduceInventory.Location.Y);
            checkBoxUpdateLastMade.Location = new Point(tWidth + widthSpacing, checkBoxUpdateLastMade.Location.Y);
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the check box states.
            this.Close();
        }

        /// <summary>
        /// This can be called to print out a label immediately using the 'last used' settings
        /// if the printer is valid.
        /// </summary>
        /// <param name="ourJuiceData"></param>
        /// <param name="theRecipe"></param>
        /// <param name="ourDefaultOptions"></param>
        static public void PrintLabelUsingDefaults(JuiceData ourJuiceData, Recipe theRecipe, DefaultOptions ourDefaultOptions)
        {
            // Do some error checking first to make sure we have valid values.
            if (ourDefaultOptions.AdvPrintPaperType == null || ourDefaultOptions.AdvPrintPaperType.Trim() == "")
            {
                MessageBox.Show("Advanced print defaults (paper type) has not been setup.\n" +
                    "Go to 'Tools->Options', Print defaults tab, and setup 'Advanced label printing defaults'.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The sheet definitions are loaded again here, and the name match is exact and
            // case-sensitive.
            PrintLabelEntry selectPaperType = LabelSheetDefinitions.LoadDefaults().AllLabelSheetNames.Where(theEntry => theEntry.LabelName == ourDefaultOptions.AdvPrintPaperType).FirstOrDefault();
            if (selectPaperType == null)
            {
                MessageBox.Show("The paper type defined in 'Tools->Options', Print defaults tab, could not be located.", 
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return; 
            }

            if (ourDefaultOptions.AdvPrintLabelName == null || ourDefaultOptions.AdvPrintLabelName.Trim() == "")
            {
                MessageBox.Show("Advanced print defaults (label name) has not been setup.\n" +
                    "Go to 'Tools->Options', Print defaults tab, and setup 'Advanced label printing defaults'.", 
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The label lookup is also exact. This differs from the case-insensitive label check
            // in ValidItemsAlreadyInList.
            LabelEntry selectEntry = LabelDefinitions.LoadDefaults().AllLabelEntries.Where(theEntry => theEntry.Name == ourDefaultOptions.AdvPrintLabelName).FirstOrDefault();
            if (selectEntry == null)
            {
                MessageBox.Show("The label name defined in 'Tools->Options', Print defaults tab, could not be located.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ourDefaultOptions.AdvPrintPrinterName == null || ourDefaultOptions.AdvPrintPrinterName.Trim() == "")
            {
                MessageBox.Show("Advanced print defaults (printer name) has not been setup.\n" +
                    "Go to 'Tools->Options', Print defaults tab, and setup 'Advanced label printing defaults'.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            String foundPrinter = null;
            // The same installed-printer match as in PerformInitializations, but a missing printer
            // stops printing here instead of disabling a check box.
            foreach (var printer in PrinterSettings.InstalledPrinters)
            {
                if (printer.ToString() == ourDefaultOptions.AdvPrintPrinterName)
                {
                    foundPrinter = ourDefaultOptions.AdvPrintPrinterName;
                    break;
                }
            }
            if (foundPrinter == null)
            {
                MessageBox.Show("The printer defined in 'Tools->Options', Print defaults tab, could not be located.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // setup the printer for printing
            PrintDocument ourPrintDoc = new PrintDocument();
            // The printer name is set before IsValid is checked, so the check tests the configured
            // printer and not the system default.
            ourPrintDoc.PrinterSettings.PrinterName = foundPrinter;
            ourPrintDoc.DefaultPageSettings.Landscape = ourDefaultOptions.AdvPrintLandscape;
            if (!ourPrintDoc.PrinterSettings.IsValid)
            {
                MessageBox.Show("The printer settings for '" + foundPrinter + "' are invalid.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Row and column come directly from the options and are not checked against the
            // sheet's size.
            PrintItem theItem = new PrintItem(ourDefaultOptions.AdvPrintRowNumber,
                ourDefaultOptions.AdvPrintColNumber, theRecipe, selectEntry);

            // Create a fake print window
            PrintLabelsForm tForm = new PrintLabelsForm(ourJuiceData, theRecipe, ourDefaultOptions);
            // The page handler reads instance fields, so a form is constructed only to carry the
            // sheet, the one-item list and the options. Its constructor still runs the full
            // initialization.
            tForm.LabelSheetToPrint = selectPaperType;
            tForm.AllPrintItems = new List<PrintItem>();
            tForm.AllPrintItems.Add(theItem);

            // setup to print
            ourPrintDoc.PrintPage += new PrintPageEventHandler(tForm.PrintDocument_PrintPageEvent);
            // Print runs the page handler before returning, so the form and the document can be
            // disposed immediately afterwards.
            ourPrintDoc.Print();

            tForm.Dispose();
            ourPrintDoc.Dispose();
        }

        /// <summary>
        /// The printer is chosen first. A cancelled dialog returns before any recipe data is
        /// changed, saved or printed.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPageEvent);
            bool validPrintWithDefaults = true;
            if (checkBoxUseDefaults.Checked)
            {
                pd.DefaultPageSettings.Landscape = OurDefaultOptions.AdvPrintLandscape;
                pd.PrinterSettings.PrinterName = OurDefaultOptions.AdvPrintPrinterName;
                // An invalid default printer does not fail. It falls through to the normal print
                // dialog below.
                if (!pd.PrinterSettings.IsValid)
                {
                    // invalid printer specified, default to the regular print dialog
                    validPrintWithDefaults = false;
                }
            }
            if(!checkBoxUseDefaults.Checked || !validPrintWithDefaults)
            {
                PrintDialog pda = new PrintDialog();
                DialogResult result = pda.ShowDialog();
                // The dialog's settings replace the document's settings before the result is
                // checked. On Cancel the method returns, so the copied settings are not used.
                pd.PrinterSettings = pda.PrinterSettings;
                pda.Dispose();
                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }
            // Snapshot for the page handler. Later edits to the list box do not affect a print
            // that has already started.
            LabelSheetToPrint = (PrintLabelEntry)comboBoxPaperType.SelectedItem;
            AllPrintItems = new List<PrintItem>();
            foreach (Object oItem in listBoxPrintLabels.Items)
            {
                AllPrintItems.Add((PrintItem)oItem);
            }
            // All three updates are applied and saved before pd.Print, once per queued item. So
            // the same recipe queued three times reduces inventory three times.
            bool dataChanged = false;
            // Adjust the inventory for this recipe if checked
            if (checkBoxReduceInventory.Checked)
            {
                dataChanged = true;
                foreach (Object oItem in listBoxPrintLabels.Items)
                {
                    Recipe theRecipe = ((PrintItem)oItem).TheRecipe;
                    foreach (RecipeEntry re in theRecipe.AllIngredients)
                    {
                        re.ReduceInventory();
                    }
                    theRecipe.AdjustBaseIngredientInventory(true);
                }
            }
            // Adjust the steeping date for this recipe if checked
            if (checkBoxAddRecipesToSteep.Checked)
            {
                dataChanged = true;
                SteepingRecipes theSteep = SteepingRecipes.LoadDefaults();
                foreach (Object oItem in listBoxPrintLabels.Items)
                {
                    Recipe theRecipe = ((PrintItem)oItem).TheRecipe;
                    // Recipes with zero or negative steep days are skipped. A recipe queued twice
                    // is added to the steeping list twice.
                    if (theRecipe.DaysToSteep > 0)
                    {
                        theSteep.AddNewRecipe(theRecipe, theRecipe.DaysToSteep);
                    }
                }
                theSteep.SaveData();
            }
            // Update the last made date of our recipes
            if (checkBoxUpdateLastMade.Checked)
            {
                dataChanged = true;
                foreach (Object oItem in listBoxPrintLabels.Items)
                {
                    ((PrintItem)oItem).TheRecipe.LastMadeDate = DateTime.Now;
                }
            }
            // Save the recipe inventory if we've changed anything in here
            if (dataChanged)
            {
                // The juice data is saved once, only when at least one of the three options was
                // checked.
                OurJuiceData.SaveData(OurJuiceData.SaveFileAndPathName, null);
            }

            pd.Print();
        }

        /// <summary>
        /// Draws every queued item on a single page. The rectangle origin is the sheet margin plus
        /// (index - 1) label sizes and spacings. For example, left margin 0.2, label width 2.6 and
        /// column spacing 0.1 put column 3 at 0.2 + 2 × 2.7 = 5.6.
        /// </summary>
        private void PrintDocument_PrintPageEvent(object sender, PrintPageEventArgs e)
        {
            PrinterPage.Prepare(sender, e.Graphics);
            float leftMarg = e.PageSettings.HardMarginX;
            float topMarg = e.PageSettings.HardMarginY;
            if (topMarg > (float)LabelSheetToPrint.SheetTopMargin)
            {
                topMarg = (float)LabelSheetToPrint.SheetTopMargin;
            }
            float LWidth = (float)LabelSheetToPrint.LabelWidth;
            float LHeight = (float)LabelSheetToPrint.LabelHeight;
            foreach (PrintItem pItem in AllPrintItems)
            {
                float tWidth = (float)LabelSheetToPrint.SheetLeftMargin;
                float tHeight = (float)LabelSheetToPrint.SheetTopMargin;

                tWidth += (pItem.Column - 1) * (LWidth + (float)LabelSheetToPrint.ColumnSpacing);
                tHeight += (pItem.Row - 1) * (LHeight + (float)LabelSheetToPrint.RowSpacing);

                RectangleF tLoc = new RectangleF(tWidth, tHeight, LWidth, LHeight);

                // How far the printer's non-printable edge reaches past the sheet's left margin,
                // floored at 0. For example, a hard margin of 25 against a sheet margin of 20
                // gives 5 for column 1, and 0 for every later column.
                float hardMarginLeft = e.PageSettings.HardMarginX - (float)LabelSheetToPrint.SheetLeftMargin;
                if (hardMarginLeft < 0)
                {
                    hardMarginLeft = 0;
                }
                if (pItem.Column > 1)
                {
                    // not needed for 1st label, but added for other labels to prevent an overflow of the rectangle
                    hardMarginLeft = 0;
                }
                // The same rule applies to the top margin, with the offset used only for labels in
                // row 1.
                float hardMarginTop = e.PageSettings.HardMarginY - (float)LabelSheetToPrint.SheetTopMargin;
                if (hardMarginTop < 0)
                {
                    hardMarginTop = 0;
                }
                if (pItem.Row > 1)
                {
                    // not needed for 1st label, but added for other labels to prevent an overflow of the rectangle
                    hardMarginTop = 0;
                }

                // The label does its own drawing inside the rectangle, using the two edge offsets
                // and its own auto-fit font setting.
                pItem.TheLabel.PrintLabel(pItem.TheRecipe, e.Graphics, tLoc, OurDefaultOptions, hardMarginLeft, hardMarginTop,
                    pItem.TheLabel.AutoFitFont);
            }
            // A single page is always enough, because every item has a fixed row and column on the
            // one sheet.
            e.HasMorePages = false;
        }

        private void PrintLabelsForm_Load(object sender, EventArgs e)
        {
            // Centres the buttons and check boxes for the form's size when loaded.
            this.PrintLabelsForm_SizeChanged(sender, e);
            HotKeyFunctionEntry[] theEntries = new HotKeyFunctionEntry[]{
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintAdvAddToPrintList, buttonAddToList_Click),
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintAdvExit,buttonExit_Click),
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintAdvManageLabels,buttonManageLabels_Click),
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintAdvManageTypes,buttonManageTypes_Click),
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintAdvPrint,buttonPrint_Click),
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintAdvRemoveAll,buttonRemoveAll_Click),
                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintAdvRemoveLabel,buttonRemove_Click) 
            };
            // The hot keys map to the same click handlers as the buttons. The monitor is built
            // from the static current options rather than OurDefaultOptions.
            new HotKeyMonitor(this, DefaultOptions.CurrentOptions,
                HotKeyDefinitions.WindowTypes.PrintLabelAdvanced, theEntries);
        }

        private void PrintLabelsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The check box states are saved on every close. A use-defaults box that was forced
            // off for lack of a printer is remembered as off.
            OurDefaultOptions.RememberPrintAdvAddSteep = checkBoxAddRecipesToSteep.Checked;
            OurDefaultOptions.RememberPrintAdvReduceInv = checkBoxReduceInventory.Checked;
            OurDefaultOptions.RememberPrintAdvUpdateLastMade = checkBoxUpdateLastMade.Checked;
            OurDefaultOptions.RememberPrintAdvUseLandscape = checkBoxUseDefaults.Checked;
            OurDefaultOptions.SaveData();
        }
    }
}
