/*
 * Imports one recipe from pasted text. The text is split into lines and parsed by ImportTextData,
 * checked for a clashing name through DuplicateImportMessage, then added to the shared JuiceData,
 * and its flavors can optionally be put on the shopping list. The Import button is enabled only
 * while the text box holds non-blank text, and the two buttons are re-centred whenever the form
 * resizes. After the dialog closes, callers can read ChangesWereMade and LastRecipeImported to
 * learn whether a recipe was added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    public partial class ImportTextDataForm : MyFormClass
    {
        /// <summary>
        /// Set to true only when a recipe is actually created. Nothing here sets it back, so it
        /// stays true across later imports in the same dialog.
        /// </summary>
        public bool ChangesWereMade;
        /// <summary>
        /// The most recent recipe that was created successfully; it stays null if no import
        /// succeeds.
        /// </summary>
        public Recipe LastRecipeImported;
        private DefaultOptions OurDefaultOptions;
        private JuiceData OurJuiceData;

        public ImportTextDataForm(DefaultOptions ourDefaultOptions, JuiceData ourJuiceData)
        {
            OurDefaultOptions = ourDefaultOptions;
            OurJuiceData = ourJuiceData;

            InitializeComponent();
            // The handler ignores its arguments, so nulls are passed. This centres the buttons for
            // the starting client size before the form is shown.
            ImportTextDataForm_SizeChanged(null, null);
        }

        private void richTextBoxRecipe_TextChanged(object sender, EventArgs e)
        {
            // Text made only of whitespace counts as empty and keeps the button disabled.
            if (richTextBoxRecipe.Text.Trim() == "") { buttonImport.Enabled = false; return; }
            buttonImport.Enabled = true;
        }

        private void ImportTextDataForm_SizeChanged(object sender, EventArgs e)
        {
            // The gap between the two buttons' left edges is kept, and the pair (gap plus exit
            // width) is centred. With the designer values 276 and 371, a 75-wide exit button and a
            // client width of 722, intWidth is 95 and intNewX is (722 - 170) / 2 = 276.
            int intWidth = buttonExit.Location.X - buttonImport.Location.X;
            int intNewX = (ClientRectangle.Width - (intWidth + buttonExit.Width)) / 2;
            buttonImport.Location = new System.Drawing.Point(intNewX, buttonImport.Location.Y);
            buttonExit.Location = new System.Drawing.Point(intNewX + intWidth, buttonExit.Location.Y);
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            string strMsgBoxText = "";
            
            // add the processing results here (names, issues, etc.)
            List<string> listResults = new List<string>();

            // the recipe processing
            char[] arrSplitChars = {'\n'};
            // Lines are split on '\n' alone, so any '\r' left on a line goes to the parser
            // unchanged.
            string[] arrSplitFile = richTextBoxRecipe.Text.Split(arrSplitChars);
            string strErrorText;
            ImportTextData ourImportTextData = ImportTextData.ImportTheRecipe(OurDefaultOptions, OurJuiceData, arrSplitFile, out strErrorText);
            // A null result means parsing failed; strErrorText gives the reason and nothing is
            // added.
            if (ourImportTextData == null) { MessageBox.Show(strErrorText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            // check that the recipe name is unique
            string strOldRecipeName = ourImportTextData.TheRecipe.Name;
            DuplicateImportMessage.ResetApplyToAll();
            // The original name is saved just above because duplicate processing may rename
            // TheRecipe in place, and the rename message needs both the old and new names.
            DuplicateNameResults ourDuplicateNameResults = DuplicateImportMessage.DuplicateNameProcessing(ourImportTextData.TheRecipe, OurJuiceData, true);

            if (ourDuplicateNameResults.HowToHandle == DuplicateNameResults.HowToHandleValues.DontImport) 
            {
                listResults.Add("Skipped import of " + ourImportTextData.TheRecipe.Name + ". Duplicate recipe name.");
            }
            else
            {
                if (ourDuplicateNameResults.HowToHandle == DuplicateNameResults.HowToHandleValues.Rename)
                {
                    listResults.Add(strOldRecipeName + " was renamed to " + ourImportTextData.TheRecipe.Name + ".");
                }
                Recipe theImportedRecipe = OurJuiceData.CreateRecipeFromImportedData(ourImportTextData.TheRecipe, false, true);
                // If creation returns null, neither ChangesWereMade nor LastRecipeImported is
                // touched, and only the error text is reported.
                if (theImportedRecipe != null)
                {
                    LastRecipeImported = theImportedRecipe;
                    ChangesWereMade = true;

                    strMsgBoxText = "Successfully Imported";
                    // JuiceData's log lines are appended after any rename notice already in the
                    // list.
                    listResults.AddRange(OurJuiceData.LoggingData);
                    
                    if (checkBoxShoppingList.Checked)
                    {
                        AddItemsToShoppingList(theImportedRecipe);
                    }
                }
                else
                {
                    strMsgBoxText = "Error creating recipe";
                }
            }

            // The results dialog is shown in every path except a parse failure; for a skipped
            // duplicate the message text stays empty.
            ImportResultsForm ourImportResultsForm = new ImportResultsForm("Import Results", strMsgBoxText, listResults);
            ourImportResultsForm.ShowDialog();
            ourImportResultsForm.Dispose();
        }

        /// <summary>
        /// Each qualifying entry is passed to ShoppingList.AddItemToList, so an ingredient used by
        /// several entries is passed once per entry.
        /// </summary>
        private void AddItemsToShoppingList(Recipe theRecipe)
        {
            foreach (RecipeEntry thisRecipeEntry in theRecipe.AllIngredients)
            {
                if (thisRecipeEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
                {
                    // Only the imported flavors are considered; each one goes on the list when
                    // stock is zero or below its threshold.
                    if (thisRecipeEntry.RecipeIngredient.AmountInInventory == 0 || (thisRecipeEntry.RecipeIngredient.AmountInInventory < thisRecipeEntry.RecipeIngredient.InventoryThreshhold))
                    {
                        ShoppingList.AddItemToList(new ShoppingItem(thisRecipeEntry.RecipeIngredient));
                    }
                }
            }
        }

        private void ImportTextDataForm_Load(object sender, EventArgs e)
        {
            // The hotkeys for this window type call the same click handlers as the buttons.
            HotKeyFunctionEntry[] arrHKFE = {   new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ImportTextExit, buttonExit_Click),
                                                new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ImportTextImport, buttonImport_Click)
                                            };
            HotKeyMonitor ourHotKeyMonitor = new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.ImportTextWindow, arrHKFE);
        }
    }
}
