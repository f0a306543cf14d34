using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    /// <summary>
    /// Imports recipes, with their ingredients, from another data file of this program: browse for
    /// the file, open it, check the recipes wanted and import them into the open file.
    /// </summary>
    public class ImportRecipeXMLForm : MyFormClass
    {
        /// <summary>
        /// The open file that imported recipes are added to. SourceJuiceData is the file being
        /// read; it stays null until an open succeeds and becomes null again after a failed open.
        /// </summary>
        private JuiceData OurJuiceData;
        private DefaultOptions OurDefaultOptions;
        private JuiceData SourceJuiceData;

        private Label labelFile;
        private TextBox textBoxFileName;
        private Button buttonBrowse;
        private Button buttonOpen;
        private CheckedListBox checkedListBoxRecipes;
        private Button buttonSelectAll;
        private Button buttonUnselectAll;
        private Button buttonImport;
        private Button buttonExit;

        public ImportRecipeXMLForm(JuiceData juiceData, DefaultOptions defaultOptions)
        {
            OurJuiceData = juiceData;
            OurDefaultOptions = defaultOptions;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            labelFile = new Label();
            textBoxFileName = new TextBox();
            buttonBrowse = new Button();
            buttonOpen = new Button();
            checkedListBoxRecipes = new CheckedListBox();
            buttonSelectAll = new Button();
            buttonUnselectAll = new Button();
            buttonImport = new Button();
            buttonExit = new Button();
            SuspendLayout();

            labelFile.AutoSize = true;
            labelFile.Location = new Point(12, 15);
            labelFile.Text = "Recipe file";

            textBoxFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxFileName.Location = new Point(80, 12);
            textBoxFileName.Name = "textBoxFileName";
            textBoxFileName.Size = new Size(230, 20);
            textBoxFileName.TextChanged += new EventHandler(textBoxFileName_TextChanged);

            SetButton(buttonBrowse, "buttonBrowse", "Browse", new Point(316, 10), AnchorStyles.Top | AnchorStyles.Right, buttonBrowse_Click);
            SetButton(buttonOpen, "buttonOpen", "Open", new Point(397, 10), AnchorStyles.Top | AnchorStyles.Right, buttonOpen_Click);
            buttonOpen.Enabled = false;

            checkedListBoxRecipes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            checkedListBoxRecipes.CheckOnClick = true;
            checkedListBoxRecipes.IntegralHeight = false;
            checkedListBoxRecipes.Location = new Point(12, 42);
            checkedListBoxRecipes.Name = "checkedListBoxRecipes";
            checkedListBoxRecipes.Size = new Size(460, 240);
            checkedListBoxRecipes.ItemCheck += new ItemCheckEventHandler(checkedListBoxRecipes_ItemCheck);

            SetButton(buttonSelectAll, "buttonSelectAll", "Select all", new Point(12, 292), AnchorStyles.Bottom | AnchorStyles.Left, buttonSelectAll_Click);
            SetButton(buttonUnselectAll, "buttonUnselectAll", "Unselect all", new Point(93, 292), AnchorStyles.Bottom | AnchorStyles.Left, buttonUnselectAll_Click);
            SetButton(buttonImport, "buttonImport", "Import", new Point(316, 292), AnchorStyles.Bottom | AnchorStyles.Right, buttonImport_Click);
            SetButton(buttonExit, "buttonExit", "Exit", new Point(397, 292), AnchorStyles.Bottom | AnchorStyles.Right, buttonExit_Click);
            buttonImport.Enabled = false;

            CancelButton = buttonExit;
            ClientSize = new Size(484, 327);
            Controls.AddRange(new Control[] { labelFile, textBoxFileName, buttonBrowse, buttonOpen, checkedListBoxRecipes,
                buttonSelectAll, buttonUnselectAll, buttonImport, buttonExit });
            MinimizeBox = false;
            MaximizeBox = false;
            Name = "ImportRecipeXMLForm";
            SaveRestoreLocation = true;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import recipes from a recipe file";
            Load += new EventHandler(ImportRecipeXMLForm_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Every button gets the same 75 x 23 size. The click handler is added rather than
        /// replaced, so calling this twice for one button would run the handler twice per click.
        /// </summary>
        private static void SetButton(Button theButton, string name, string text, Point location, AnchorStyles anchor, EventHandler click)
        {
            theButton.Anchor = anchor;
            theButton.Location = location;
            theButton.Name = name;
            theButton.Size = new Size(75, 23);
            theButton.Text = text;
            theButton.UseVisualStyleBackColor = true;
            theButton.Click += click;
        }

        private void textBoxFileName_TextChanged(object sender, EventArgs e)
        {
            // The Open hot key also goes through buttonOpen_Click, which checks this flag, so a
            // blank or whitespace-only name is never opened.
            buttonOpen.Enabled = textBoxFileName.Text.Trim() != "";
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // An empty result returns without touching the file name already typed.
            string theFileName = JuiceData.GetOpenFileName("", "");
            if (theFileName == "")
            {
                return;
            }
            // Setting Text raises TextChanged, which enables Open before buttonOpen_Click checks
            // the flag, so the chosen file opens straight away.
            textBoxFileName.Text = theFileName;
            buttonOpen_Click(sender, e);
        }

        /// <summary>
        /// Reads the file named and lists its recipes, none checked.
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (!buttonOpen.Enabled)
            {
                return;
            }
            // Opening from here passes a null password. Only the reload after an import passes the
            // source file's own password.
            LoadSourceFile(null);
        }

        private void LoadSourceFile(string password)
        {
            // The list is emptied and Import disabled first, so a failed open leaves nothing from
            // the previous file that could still be imported.
            checkedListBoxRecipes.Items.Clear();
            buttonImport.Enabled = false;
            // The name is trimmed here as well, matching the check that enabled Open.
            SourceJuiceData = JuiceData.LoadData(textBoxFileName.Text.Trim(), OurDefaultOptions, true, password);
            if (SourceJuiceData == null)
            {
                MessageBox.Show("The recipe file could not be opened.\n" + JuiceData.GetLastError(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (Recipe loopRecipe in SourceJuiceData.AllRecipes)
            {
                // The Recipe objects themselves are listed, so the import works on the source
                // file's recipe instances, and the list shows each one's ToString text.
                checkedListBoxRecipes.Items.Add(loopRecipe);
            }
        }

        private void checkedListBoxRecipes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The new state is not in CheckedItems yet while this event runs.
            int checkedCount = checkedListBoxRecipes.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : -1);
            // Example: with one item checked, unchecking it gives 1 + (-1) = 0 and Import is
            // disabled. Checking a first item gives 0 + 1 = 1.
            buttonImport.Enabled = checkedCount > 0;
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxRecipes.Items.Count; i++)
            {
                checkedListBoxRecipes.SetItemChecked(i, true);
            }
        }

        private void buttonUnselectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxRecipes.Items.Count; i++)
            {
                checkedListBoxRecipes.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Imports the checked recipes; a name already in the open file is handled as the user
        /// chooses in DuplicateImportMessage. The results are shown at the end.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            // The hot key can reach this while the button is disabled, so an empty selection is
            // checked here.
            if (checkedListBoxRecipes.CheckedItems.Count == 0)
            {
                return;
            }
            List<string> ImportLoggingData = new List<string>();
            int RecipesImported = 0;
            // Cleared once before the loop, not per recipe, so an apply-to-all choice made for one
            // recipe can carry to the rest of this run but not to a later run.
            DuplicateImportMessage.ResetApplyToAll();

            // The list is only reloaded after the loop, so CheckedItems does not change while it
            // is being enumerated.
            foreach (Recipe imp in checkedListBoxRecipes.CheckedItems)
            {
                // Captured before the duplicate check because a rename changes imp.Name in place,
                // and the log line needs both names.
                string SavedOrigName = imp.Name;
                DuplicateNameResults DupResults = DuplicateImportMessage.DuplicateNameProcessing(imp, OurJuiceData, false);
                if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.DontImport)
                {
                    ImportLoggingData.Add("Skipped import of " + imp.Name + ". Duplicate recipe name.");
                    continue;
                }
                if (DupResults.HowToHandle == DuplicateNameResults.HowToHandleValues.Rename && SavedOrigName != imp.Name)
                {
                    ImportLoggingData.Add(SavedOrigName + " was renamed to " + imp.Name + ".");
                }

                Recipe NewRecipe = OurJuiceData.CreateRecipeFromImportedData(imp, true, true);
                if (NewRecipe != null)
                {
                    RecipesImported++;
                    ImportLoggingData.AddRange(OurJuiceData.LoggingData);
                }
                else
                {
                    // A failed create does not stop the loop. The next recipe is still tried, and
                    // RecipesImported is not raised.
                    ImportLoggingData.Add("Error importing recipe - " + imp.Name);
                }
            }

            // The imported recipes and ingredients now belong to the open file, so the list is read
            // from the file again for a further import.
            LoadSourceFile(SourceJuiceData.FilePassword);

            // The count is shown even when it is 0, for example when every checked recipe was
            // skipped as a duplicate.
            ImportResultsForm resultsForm = new ImportResultsForm("Import Results", RecipesImported + " Recipes successfully Imported", ImportLoggingData);
            resultsForm.ShowDialog();
            // ShowDialog does not dispose the form, so it is disposed here once it closes.
            resultsForm.Dispose();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ImportRecipeXMLForm_Load(object sender, EventArgs e)
        {
            HotKeyFunctionEntry[] entries = {
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ImportXMLBrowse, buttonBrowse_Click),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ImportXMLOpen, buttonOpen_Click),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ImportXMLSelectAll, buttonSelectAll_Click),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ImportXMLUnselectAll, buttonUnselectAll_Click),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ImportXMLImport, buttonImport_Click),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ImportXMLExit, buttonExit_Click)
            };
            // The monitor is not kept in a field. The hot keys are tied to this form through the
            // constructor.
            HotKeyMonitor monitor = new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.ImportXMLWindow, entries);
        }
    }
}
