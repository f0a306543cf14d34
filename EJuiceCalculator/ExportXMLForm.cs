/*
 * Lists every recipe from the loaded JuiceData as a checkable item and exports the checked ones to
 * a file the user picks. Save as is enabled only while something is checked, and both list events
 * recount to keep it that way. Export builds a separate JuiceData, adds the checked recipes, saves
 * it, reloads it with its own password, zeroes cost and stock on its ingredients and saves again.
 * Load wires hot keys to the same Save as and Exit handlers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    public partial class ExportXMLForm : EJuiceCalculator.MyFormClass
    {
        // Our object so we can read the files out of it and so we can call methods
        private JuiceData OurJuiceData;
        private DefaultOptions OurDefaultOptions;
        /// <summary>
        /// Set from each save dialog result; when non-empty, its folder seeds the next dialog,
        /// otherwise the data file's folder is used.
        /// </summary>
        private string previousSaveFile = "";

        public ExportXMLForm(JuiceData juiceData, DefaultOptions defaultOptions)
        {
            OurJuiceData = juiceData;
            OurDefaultOptions = defaultOptions;
            InitializeComponent();
            LoadRecipes();
        }

        /// <summary>
        /// Items are the Recipe objects themselves, so CheckedItems can be passed straight to the
        /// export loop.
        /// </summary>
        void LoadRecipes()
        {
            checkedListBoxRecipes.Items.Clear();
            foreach(Recipe loopRecipe in OurJuiceData.AllRecipes)
            {
                checkedListBoxRecipes.Items.Add(loopRecipe);
            }
        }

        private void ExportXMLForm_SizeChanged(object sender, EventArgs e)
        {
            // Move the buttons to maintain them front and center:
            int distanceBetween = (buttonExit.Location.X - buttonSaveAs.Location.X);
            // Centres the two-button group: with width 291, Save as at 60 and Exit at 156 (width
            // 75), the span is 156+75-60 = 171, so Save as goes to (291-171)/2 = 60 and Exit to
            // 60+96 = 156.
            int SaveAsButtonLocX = (this.ClientRectangle.Width - (buttonExit.Location.X + buttonExit.Width - buttonSaveAs.Location.X)) / 2;
            buttonSaveAs.Location = new Point(SaveAsButtonLocX, buttonSaveAs.Location.Y);
            buttonExit.Location = new Point(SaveAsButtonLocX + distanceBetween, buttonExit.Location.Y);
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void checkedListBoxRecipes_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if(checkedListBoxRecipes.CheckedItems.Count == 0)
            {
                buttonSaveAs.Enabled = false;
                return;
            }
            buttonSaveAs.Enabled = true;
        }

        private void checkedListBoxRecipes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // The new state is not in CheckedItems yet while this event runs.
            int checkedCount = checkedListBoxRecipes.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : -1);
            // Example: one item checked and it is being unchecked gives 1 - 1 = 0, so Save as
            // turns off before CheckedItems shows the change.
            buttonSaveAs.Enabled = checkedCount > 0;
        }

        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            string initialDirectory = "";

            if (previousSaveFile != "")
            {
                initialDirectory = Path.GetDirectoryName(previousSaveFile);
            }
            else
            {
                initialDirectory = Path.GetDirectoryName(OurJuiceData.SaveFileAndPathName);
            }
            // An empty result is treated as a cancelled dialog and ends the export without
            // writing.
            previousSaveFile = JuiceData.GetSaveFileName(initialDirectory,
                @"xml files (*.xml)|*.xml|Encrypted xml files (*.xmlEnc)|*.xmlEnc|AllFiles (*.*)|*.*",
                "ExportedJuice");

            if (previousSaveFile == "")
            {
                return;
            }
            // Create a new JuiceData with what they selected
            JuiceData newJuiceData = new JuiceData(true, OurDefaultOptions);
            // The new JuiceData starts empty, so the file holds only the checked recipes and
            // whatever they bring in.
            foreach (Recipe loopRecipe in checkedListBoxRecipes.CheckedItems)
            {
                newJuiceData.CreateRecipeFromImportedData(loopRecipe, true, true);
            }

            // Write it out
            newJuiceData.SaveData(previousSaveFile);
            // Load it back up again so we can have access to everything inside
            newJuiceData = JuiceData.LoadData(previousSaveFile, OurDefaultOptions, true, newJuiceData.FilePassword);

            

            // Clear out the price information 
            foreach (Ingredient loopIngredient in newJuiceData.AllAvailableIngredients)
            {
                // Done on the reloaded data, whose ingredients are those of the exported recipes,
                // so price and inventory from this library stay out of the exported file.
                loopIngredient.Cost = 0;
                loopIngredient.CostMLs = 0;
                loopIngredient.AmountInInventory = 0;
            }

            // Save it back again
            newJuiceData.SaveData(previousSaveFile);

            MessageBox.Show("Recipes exported", "Exported", MessageBoxButtons.OK, MessageBoxIcon.None);
            
        }

        private void ExportXMLForm_Load(object sender, EventArgs e)
        {
            HotKeyFunctionEntry[] entries = { 
                                                      new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ExportSave,
                                                                buttonSaveAs_Click),
                                                    new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ExportExit,
                                                            buttonExit_Click)
                                                     };

            HotKeyMonitor monitor = new HotKeyMonitor(this, SelroFen.DefaultOptions.CurrentOptions,
                HotKeyDefinitions.WindowTypes.ExportRecipes, entries);
        }

    }
}
