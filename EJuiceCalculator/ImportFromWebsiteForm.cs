using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    /// <summary>
    /// Fetches the starter kit (a data file of this program) from the program's download site,
    /// lists its recipes and ingredients, and imports the ones checked into the open file.
    /// </summary>
    public class ImportFromWebsiteForm : MyFormClass
    {
        public const string StarterKitFileName = "StarterKit.xml";

        /// <summary>
        /// True once anything was imported.
        /// </summary>
        public bool UpdatesWereMade = false;

        private DefaultOptions OurDefaultOptions;
        private JuiceData OurJuiceData;
        private JuiceData StarterKit;

        private Label labelRecipes;
        private Label labelIngredients;
        private CheckedListBox checkedListBoxRecipes;
        private CheckedListBox checkedListBoxIngredients;
        private Button buttonSelectAllRecipes;
        private Button buttonSelectAllIngredients;
        private Button buttonImport;
        private Button buttonExit;

        public ImportFromWebsiteForm(DefaultOptions ourDefaultOptions, JuiceData ourJuiceData)
        {
            OurDefaultOptions = ourDefaultOptions;
            OurJuiceData = ourJuiceData;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            labelRecipes = new Label();
            labelIngredients = new Label();
            checkedListBoxRecipes = new CheckedListBox();
            checkedListBoxIngredients = new CheckedListBox();
            buttonSelectAllRecipes = new Button();
            buttonSelectAllIngredients = new Button();
            buttonImport = new Button();
            buttonExit = new Button();
            SuspendLayout();

            labelRecipes.AutoSize = true;
            labelRecipes.Location = new Point(12, 12);
            labelRecipes.Text = "Recipes";
            labelIngredients.AutoSize = true;
            labelIngredients.Location = new Point(292, 12);
            labelIngredients.Text = "Ingredients";

            foreach (CheckedListBox theList in new[] { checkedListBoxRecipes, checkedListBoxIngredients })
            {
                theList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                theList.CheckOnClick = true;
                theList.IntegralHeight = false;
                theList.Size = new Size(270, 280);
            }
            checkedListBoxRecipes.Location = new Point(12, 30);
            checkedListBoxRecipes.Name = "checkedListBoxRecipes";
            checkedListBoxIngredients.Location = new Point(292, 30);
            checkedListBoxIngredients.Name = "checkedListBoxIngredients";

            SetButton(buttonSelectAllRecipes, "buttonSelectAllRecipes", "Select all recipes", new Point(12, 320), 130, buttonSelectAllRecipes_Click);
            SetButton(buttonSelectAllIngredients, "buttonSelectAllIngredients", "Select all ingredients", new Point(292, 320), 130, buttonSelectAllIngredients_Click);
            SetButton(buttonImport, "buttonImport", "Import", new Point(196, 356), 75, buttonImport_Click);
            SetButton(buttonExit, "buttonExit", "Exit", new Point(302, 356), 75, buttonExit_Click);

            CancelButton = buttonExit;
            ClientSize = new Size(574, 391);
            Controls.AddRange(new Control[] { labelRecipes, labelIngredients, checkedListBoxRecipes, checkedListBoxIngredients,
                buttonSelectAllRecipes, buttonSelectAllIngredients, buttonImport, buttonExit });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            Name = "ImportFromWebsiteForm";
            SaveRestoreLocation = true;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import recipes and ingredients from the starter kit";
            Load += new EventHandler(ImportFromWebsiteForm_Load);
            Shown += new EventHandler(ImportFromWebsiteForm_Shown);
            ResumeLayout(false);
            PerformLayout();
        }

        private static void SetButton(Button theButton, string name, string text, Point location, int width, EventHandler click)
        {
            theButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            theButton.Location = location;
            theButton.Name = name;
            theButton.Size = new Size(width, 23);
            theButton.Text = text;
            theButton.UseVisualStyleBackColor = true;
            theButton.Click += click;
        }

        /// <summary>
        /// Downloads the starter kit (with a progress window) and lists what it holds.
        /// </summary>
        private void ImportFromWebsiteForm_Shown(object sender, EventArgs e)
        {
            string errorMessage;
            if (!LoadStarterKit(out errorMessage))
            {
                MessageBox.Show(errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        public bool LoadStarterKit(out string errorMessage)
        {
            errorMessage = "";
            string theFileName = Path.Combine(Path.GetTempPath(), StarterKitFileName);
            if (File.Exists(theFileName))
            {
                File.Delete(theFileName);
            }

            string exceptionMessage;
            AutoUpdater.ErrorCodes theResult = new AutoUpdater().DownloadFileFromSiteShowProgress(AutoUpdater.WebSiteURL, StarterKitFileName, theFileName, -1, out exceptionMessage);
            switch (theResult)
            {
                case AutoUpdater.ErrorCodes.ExceptionThrown: errorMessage = exceptionMessage; return false;
                case AutoUpdater.ErrorCodes.DownloadCancelled: errorMessage = "Download cancelled"; return false;
                case AutoUpdater.ErrorCodes.TimeOut:
                case AutoUpdater.ErrorCodes.DownloadedNothing: errorMessage = "Error downloading the starter kit, try again later"; return false;
            }

            StarterKit = JuiceData.LoadData(theFileName, OurDefaultOptions, true);
            if (StarterKit == null)
            {
                errorMessage = "Error reading the starter kit. " + JuiceData.GetLastError();
                return false;
            }

            checkedListBoxRecipes.Items.Clear();
            foreach (Recipe loopRecipe in StarterKit.AllRecipes)
            {
                checkedListBoxRecipes.Items.Add(loopRecipe);
            }
            checkedListBoxIngredients.Items.Clear();
            foreach (Ingredient loopIngredient in StarterKit.AllAvailableIngredients)
            {
                // PG and VG are in every data file already.
                if (loopIngredient.IngredientType != Ingredient.IngredientTypeValues.PGEntry && loopIngredient.IngredientType != Ingredient.IngredientTypeValues.VGEntry)
                {
                    checkedListBoxIngredients.Items.Add(loopIngredient);
                }
            }
            return true;
        }

        private void buttonSelectAllRecipes_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxRecipes.Items.Count; i++)
            {
                checkedListBoxRecipes.SetItemChecked(i, true);
            }
        }

        private void buttonSelectAllIngredients_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxIngredients.Items.Count; i++)
            {
                checkedListBoxIngredients.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Imports the checked ingredients (one with the same name and values is used as it is,
        /// one with other values comes in under a new name) and then the checked recipes (a name
        /// already taken is handled as the user chooses), and shows the results.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            if (checkedListBoxRecipes.CheckedItems.Count == 0 && checkedListBoxIngredients.CheckedItems.Count == 0)
            {
                return;
            }
            List<string> ImportLoggingData = new List<string>();

            foreach (Ingredient imp in checkedListBoxIngredients.CheckedItems)
            {
                // Already brought in by an earlier import from this window.
                if (OurJuiceData.AllAvailableIngredients.Contains(imp))
                {
                    continue;
                }
                int theCount = OurJuiceData.AllAvailableIngredients.Count;
                OurJuiceData.AddIngredientRenameIfDuplicate(imp, "starter kit", true);
                ImportLoggingData.AddRange(OurJuiceData.LoggingData);
                if (OurJuiceData.AllAvailableIngredients.Count != theCount)
                {
                    UpdatesWereMade = true;
                }
            }

            DuplicateImportMessage.ResetApplyToAll();
            foreach (Recipe imp in checkedListBoxRecipes.CheckedItems)
            {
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
                    UpdatesWereMade = true;
                    ImportLoggingData.AddRange(OurJuiceData.LoggingData);
                }
                else
                {
                    ImportLoggingData.Add("Error importing recipe - " + imp.Name);
                }
            }

            // What was imported now belongs to the open file; the lists start over unchecked.
            for (int i = 0; i < checkedListBoxRecipes.Items.Count; i++)
            {
                checkedListBoxRecipes.SetItemChecked(i, false);
            }
            for (int i = 0; i < checkedListBoxIngredients.Items.Count; i++)
            {
                checkedListBoxIngredients.SetItemChecked(i, false);
            }

            ImportResultsForm resultsForm = new ImportResultsForm("Import Results", UpdatesWereMade ? "Successfully Imported" : "Nothing imported", ImportLoggingData);
            resultsForm.ShowDialog();
            resultsForm.Dispose();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ImportFromWebsiteForm_Load(object sender, EventArgs e)
        {
            HotKeyFunctionEntry[] entries = {
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ImportStartSelectAllRecipes, buttonSelectAllRecipes_Click),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ImportStartSelectAllIngredients, buttonSelectAllIngredients_Click),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ImportStartImport, buttonImport_Click),
                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ImportStartExit, buttonExit_Click)
            };
            HotKeyMonitor monitor = new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.ImportStarterWindow, entries);
        }
    }
}
