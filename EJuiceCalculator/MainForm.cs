/*
 * Sets up the program's main window: the constructor builds the designer controls, then
 * MainFormLoaded reads the saved default options and pushes them into class-wide settings on
 * several control and recipe types and into the recipe control. It then creates the shared
 * JuiceData, loads the recipes and reopens the last file if it still exists. Finally it brings the
 * menu check marks in line with the stored options. The fields hold that shared state: the options
 * object, the data store, flags, menu item lists, the window-title strings and a layout gap
 * measured once at construction. A mouse-wheel hook on the category combo box can suppress
 * scrolling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JuiceCalculator;
using SelroFen;
using SimpleCalculators;
using System.Xml.Serialization;
using System.IO;

namespace EJuiceCalculator {
    public partial class MainForm : MyFormClass {
        /// <summary>
        /// Created once in MainFormLoaded and handed to recipeControl1 before any recipes are
        /// loaded, so the form and the recipe control work on the same instance.
        /// </summary>
        private SelroFen.JuiceData juiceData;
        private bool ChangesWereMade;
        /// <summary>
        /// Loaded from saved defaults at startup and read again on every mouse-wheel event, so a
        /// changed option takes effect without re-attaching handlers.
        /// </summary>
        private DefaultOptions OurDefaultOptions;
        /// <summary>
        /// Set true only for the duration of one Checked assignment in MainFormLoaded, then cleared
        /// before the view handler is called directly.
        /// </summary>
        private bool DontDisplayDupErrorMessage;
        private AutoUpdater PendingInstallation;
        private bool FormShown;
        /// <summary>
        /// Created and registered with the application at most once, guarded by the null check in
        /// MainFormLoaded.
        /// </summary>
        private MyMessageFilter MsgFliter;
        private List<string> Categories = new List<string>();

        private bool forceClose;
        private bool ignoreRecipeSortOrderEvents;
        private List<ToolStripMenuItem> RecipeSortOrderItems;
        private bool ignoreChangeIngredientManufacturerCheckChanged;
        private List<ToolStripMenuItem> ChangeIngredientManufacturerChecks;
        private bool ignoreIngredientSortOrderEvent;
        private List<ToolStripMenuItem> IngredientSortOrderItems;
        private List<bool> ignoreSelectedIndexChanged = new List<bool>();
        private List<bool> IgnoreCategoryChange = new List<bool>();
        private bool ignoreOrderChangedEvents;
        private List<ToolStripMenuItem> OrderMenuItemsList;
        private List<bool> DontShowSteepingMessage = new List<bool>();

        private System.ComponentModel.IContainer components;
        private RecipeControl recipeControl1;
        private Label label1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem printRecipeToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem renameRecipeToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem viewReadMeToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem1;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem importFromRecipeCalculatorXMLFileToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem modifyExistingRecipeToolStripMenuItem;
        private ToolStripMenuItem displayHelpToolStripMenuItem;
        private HelpProvider helpProvider1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem searchForRecipesToolStripMenuItem;
        private ToolStripMenuItem diluteNicotineToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem buildRecipeFromIngredientAmountsToolStripMenuItem;
        private ToolStripMenuItem importFromEJuiceMeUpToolStripMenuItem;
        private ToolStripMenuItem singleRECFileToolStripMenuItem;
        private ToolStripMenuItem allRECFilesInDirectoryToolStripMenuItem;
        private ToolStripMenuItem importFromEZMixToolStripMenuItem;
        private ToolStripMenuItem singleMIXFileToolStripMenuItem;
        private ToolStripMenuItem allMIXFilesInDirectoryToolStripMenuItem;
        private ToolStripMenuItem exportToExcelToolStripMenuItem;
        private ToolStripMenuItem startWithBlankRecipeToolStripMenuItem;
        private ToolStripMenuItem startWithSelectedRecipeToolStripMenuItem;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem1;
        private ToolStripMenuItem googleDriveToolStripMenuItem;
        private ToolStripMenuItem dropBoxToolStripMenuItem;
        private ToolStripMenuItem newRecipeToolStripMenuItem;
        private ToolStripMenuItem deleteRecipeToolStripMenuItem;
        private ToolStripMenuItem adjustTotalFlavorPercentageToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private RecipeComboBox comboBoxRecipes;
        private ToolStripMenuItem minMaxToolStripMenuItem;
        private ToolStripMenuItem mergeCombineSameNameIngredientsToolStripMenuItem;
        private ToolStripMenuItem autoUpdateToolStripMenuItem;
        private ToolStripMenuItem backupOptionsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem MergeRecipesToolStripMenuItem;
        private ToolStripMenuItem findAndReplaceIngredientsToolStripMenuItem;
        private ToolStripMenuItem maintainManufacturerListToolStripMenuItem;
        private ToolStripMenuItem sortRecipesToolStripMenuItem;
        private ToolStripMenuItem recipesInNameOrderToolStripMenuItem;
        private ToolStripMenuItem recipesInOrderOfRatingToolStripMenuItem;
        private ToolStripMenuItem recipesInCreateDateOrderToolStripMenuItem;
        private ToolStripMenuItem displayManufacturerAsToolStripMenuItem;
        private ToolStripMenuItem ingredientNameManufacturerNameToolStripMenuItem;
        private ToolStripMenuItem manufacturerNameIngredientNameToolStripMenuItem;
        private ToolStripMenuItem ingredientNameManufacturerNameToolStripMenuItem1;
        private ToolStripMenuItem manufacturerNameIngredientNameToolStripMenuItem1;
        private ToolStripMenuItem dontDisplayManufacturerNameToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem sortIngredientsToolStripMenuItem;
        private ToolStripMenuItem ingredientManufacturerToolStripMenuItem;
        private ToolStripMenuItem manufacturerIngredientToolStripMenuItem;
        private ToolStripMenuItem displayValueToolStripMenuItem;
        private ToolStripMenuItem simpleCalculatorsToolStripMenuItem;
        private ToolStripMenuItem adjustFlavorLevelInJuiceToolStripMenuItem;
        private ToolStripMenuItem adjustPGVGPercentagesOfAJuiceToolStripMenuItem;
        private ToolStripMenuItem deToolStripMenuItem;
        private ToolStripMenuItem adjustNicotineLevelInJuiceToolStripMenuItem;
        private ToolStripMenuItem determineAmountOfLiquid2ToAddToLiquid1ToObtainDesiredNicotineLevelToolStripMenuItem;
        private ToolStripMenuItem determineVolumeNeededOfTwoLiquidsToObtainAKnownVolumeAndNicotineLevelToolStripMenuItem;
        private ToolStripMenuItem determinePGVGLevelsAfterMixingTwoLiquidsToolStripMenuItem;
        private ToolStripMenuItem sortRecipeIngredientsToolStripMenuItem;
        private ToolStripMenuItem orderEnteredToolStripMenuItem;
        private ToolStripMenuItem ingredientNameToolStripMenuItem;
        private ToolStripMenuItem ingredientPercentageToolStripMenuItem;
        private ToolStripMenuItem printLabelToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorDebug;
        private ToolStripMenuItem betaPrintDesignerToolStripMenuItem;
        private ToolStripMenuItem printRecipePreviewtoolStripMenuItem;
        private ToolStripMenuItem copyRecipetoolStripMenuItem;
        private ToolStripMenuItem printLabelAdvancedtoolStripMenuItem;
        private ToolStripMenuItem makeADonationViaPayPalToolStripMenuItem;
        private ToolStripMenuItem printIngredientsToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemOpenRecent;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonNewRecipe;
        private ToolStripButton toolStripButtonRename;
        private ToolStripButton toolStripButtonDeleteRecipe;
        private ToolStripButton toolStripButtonManageIngredients;
        private ToolStripButton toolStripButtonInventory;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripButton toolStripButtonSave;
        private ToolStripButton toolStripButtonExit;
        private ToolTip toolTip1;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem loadPreSetValuesToolStripMenuItem;
        private ToolStripMenuItem preSet1ToolStripMenuItem;
        private ToolStripMenuItem preSet2ToolStripMenuItem;
        private ToolStripMenuItem preSet3ToolStripMenuItem;
        private ToolStripMenuItem preSet4ToolStripMenuItem;
        private ToolStripMenuItem preSet5ToolStripMenuItem;
        private ToolStripMenuItem exportToXMLtoolStripMenuItem;
        private ToolStripMenuItem printInventorytoolStripMenuItem;
        private ToolStripMenuItem currentInventoryToolStripMenuItem;
        private ToolStripButton toolStripButtonFlavorPercentage;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem createPortableFolderToolStripMenuItem;
        private ToolStripMenuItem restoreSettingsFromPortableFolderToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem toolStripMenuItem2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem copyRecipeToolStripMenuItem1;
        private ToolStripMenuItem shoppingListToolStripMenuItem;
        private ToolStripMenuItem restoreToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem usingExcelToolStripMenuItem;
        private ToolStripMenuItem currentRecipeToolStripMenuItem1;
        private ToolStripMenuItem allRecipesToolStripMenuItem1;
        private ToolStripMenuItem usingOpenXMLToolStripMenuItem;
        private ToolStripMenuItem currentRecipeToolStripMenuItem2;
        private ToolStripMenuItem allRecipesToolStripMenuItem2;
        private ToolStripMenuItem copyRecipeToClipboardAsHTMLToolStripMenuItem;
        private ToolStripMenuItem copyRecipeToClipboardAsHTMLTextToolStripMenuItem;
        private ToolStripMenuItem testToolStripMenuItem1;
        private ToolStripMenuItem testToolStripMenuItem;
        private ToolStripMenuItem importFromJuiceGrinderToolStripMenuItem;
        private ToolStripMenuItem singleGrindxFileToolStripMenuItem;
        private ToolStripMenuItem allGINDXFilesInDirectoryToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem generateCustomReportToolStripMenuItem;
        private ToolStripMenuItem selectedRecipeToolStripMenuItem;
        private ToolStripMenuItem allRecipesToolStripMenuItem;
        private ToolStripMenuItem allIngredientsToolStripMenuItem;
        private Label label2;
        private ComboBox comboBoxCategories;
        private ToolStripMenuItem copyRecipeText2toolStripMenuItem;
        private ToolStripButton toolStripButtonAddToShopList;
        private ToolStripMenuItem recipeHistoryToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem createFlavorBaseFromRecipeToolStripMenuItem;
        private ToolStripMenuItem currentRecipeToolStripMenuItem;
        private ToolStripMenuItem allRecipesToolStripMenuItem3;
        private CheckBox checkBoxAvailableInventory;
        private Label label3;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem checkOnlineForUpdatesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem adjustRecipeToUseAllAvailableInventoryToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripSeparator toolStripSeparator21;
        private JuiceCalculator.CollapsiblePanelControl collapsiblePanelControl1;
        private ToolStripMenuItem printAllRecipeToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemMaxPGVG;
        private ToolStripMenuItem maxPGToolStripMenuItem;
        private ToolStripMenuItem maxVGToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemImportExcel;
        private ToolStripMenuItem openTemplateSpreadsheetToolStripMenuItem;
        private ToolStripMenuItem doTheImportToolStripMenuItem;
        private ToolStripMenuItem editVendorListToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem importFromTextToolStripMenuItem5;
        private ToolStripMenuItem readThisFirstToolStripMenuItem;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem importPastedToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripMenuItem displayIngredientLocationWithNameToolStripMenuItem;
        private ToolStripMenuItem determineNicotineAndPGVGLevelsAfterMixingSeveralLiquidsToolStripMenuItem;
        private ToolStripButton toolStripButtonCurrentInventory;
        private ToolStripButton toolStripButtonMakeRecipe;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem steepingRecipesToolStripMenuItem;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem printLabelToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripMenuItem howMuchNicotineDoINeedToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator26;
        private ToolTip toolTip2;
        private ToolStripMenuItem recipesInLastMadeDateOrderToolStripMenuItem;

        // Same as Text, minus filename and asterisks
        private string OriginalWindowTitle = "";
        // Same as Text, minus asterisks
        private string CurrentWindowTitle = "";
        // Contains the recipe name if the current file has been adjusted on inventory
        private string AdjustedInventoryRecipe = "";
        /// <summary>
        /// Holds -1 until the constructor measures the real gap, so a value of -1 means the layout
        /// has not been measured yet.
        /// </summary>
        private int SpacingAfterExpandableControl = -1;

        /// <summary>
        /// InitializeComponent has to run first because MainFormLoaded reads and changes
        /// designer-created controls.
        /// </summary>
        public MainForm() {
            InitializeComponent();
            // The gap is measured after loading, using positions as they stand once the options
            // have been applied.
            MainFormLoaded();
            // Find the spacing between the two controls
            SpacingAfterExpandableControl = recipeControl1.Location.Y - (collapsiblePanelControl1.Location.Y + collapsiblePanelControl1.Height);
        }

        /// <summary>
        /// Runs the startup sequence in a fixed order: apply options to the controls, create and
        /// attach the data store, load recipes, reopen the last file, then set menu check marks and
        /// apply the ingredient display style.
        /// </summary>
        private void MainFormLoaded() {
            recipeControl1.AdjustNicPGandVGControls();
            // The auto-update menu item is only ever made visible here; when not
            // ClickOnce-installed it keeps whatever visibility the designer gave it.
            if (SelroFen.ClickOnceInstaller.AreWeClickOnceInstalled()) {
                autoUpdateToolStripMenuItem.Visible = true;
            }
            OurDefaultOptions = DefaultOptions.LoadDefaults();
            comboBoxRecipes.ShowInventoryAmounts = OurDefaultOptions.ShowInventoryAmounts;

            // Turn on "Message Filter" so our mouse wheel on the FlavorPercentage
            // button doesn't do weird things.
            if (OurDefaultOptions != null && MsgFliter == null) {
                // The filter is given the options object so it can consult current settings while
                // filtering messages for the whole application.
                MsgFliter = new MyMessageFilter(OurDefaultOptions);
                Application.AddMessageFilter(MsgFliter);
            }
            // These are assignments to static members of the control types, so the increment and
            // mixing method apply to every instance of those controls, not just ones on this form.
            SetMinMaxButtons(OurDefaultOptions.ShowMinMaxButton);
            IngredientControl.IngredientPercentageIncrement = OurDefaultOptions.IngredientPercentageIncrement;
            ModifyRecipeEntryControl.IngredientPercentageIncrement = OurDefaultOptions.IngredientPercentageIncrement;
            IngredientControl.PreferredMixingMethod = OurDefaultOptions.PreferredMixingMethod;
            ModifyRecipeEntryControl.PreferredMixingMethod = OurDefaultOptions.PreferredMixingMethod;
            IngredientControl.RecipeLockUnlockEnabled = OurDefaultOptions.RecipeLockUnlockEnabled;
            PrintModifyRecipe.PreferredMixingMethod = OurDefaultOptions.PreferredMixingMethod;

            recipeControl1.SetDefaultOptions(OurDefaultOptions);
            // Recipe and RecipeEntry each get the same PG/VG calculation basis, so both compute
            // percentages the same way.
            SelroFen.Recipe.SetPGVGCalculationMethod(OurDefaultOptions.PercentagesBasedOnTotalVolume);
            SelroFen.RecipeEntry.SetPGVGCalculationMethod(OurDefaultOptions.PercentagesBasedOnTotalVolume);

            // Maps the stored recipe order to one check mark; any value other than Name, Ratings
            // or RecipeLastMadeDate falls through to the create-date item.
            if (OurDefaultOptions.OrderBy == DefaultOptions.OrderByValues.Name) {
                recipesInNameOrderToolStripMenuItem.Checked = true;
            } else if (OurDefaultOptions.OrderBy == DefaultOptions.OrderByValues.Ratings) {
                recipesInOrderOfRatingToolStripMenuItem.Checked = true;
            } else if (OurDefaultOptions.OrderBy == DefaultOptions.OrderByValues.RecipeLastMadeDate) {
                recipesInLastMadeDateOrderToolStripMenuItem.Checked = true;
            } else {
                recipesInCreateDateOrderToolStripMenuItem.Checked = true;
            }

            // Only when the options have no last file is the older application-settings storage
            // consulted, and the selected recipe is copied along with it so the two stay paired.
            if (OurDefaultOptions.LastOpenedFile == null || OurDefaultOptions.LastOpenedFile == "") {
                // Check for any old values
                OurDefaultOptions.LastOpenedFile = Properties.Settings.Default.LastOpenedFile;
                OurDefaultOptions.LastSelectedRecipeInFile = Properties.Settings.Default.LastSelectedRecipeInFile;
            }

            // Captured before any file is opened, so both titles start as the plain designer text
            // with no file name or asterisks added.
            OriginalWindowTitle = this.Text;
            CurrentWindowTitle = this.Text;

            // The data store must exist and be attached to the recipe control before
            // LoadAllRecipes runs.
            juiceData = new JuiceData(true, OurDefaultOptions);
            recipeControl1.AssociatedJuiceData(juiceData);
            LoadAllRecipes(null);

            // A blank or whitespace-only name skips reopening; the name is trimmed before the
            // existence check, so stray spaces in the saved value do not stop the file from being
            // found.
            if (OurDefaultOptions.LastOpenedFile != null && OurDefaultOptions.LastOpenedFile.Trim() != "") {
                string FileNameToLoad = OurDefaultOptions.LastOpenedFile;
                FileNameToLoad = FileNameToLoad.Trim();
                // A file that no longer exists is skipped without a message, leaving the form with
                // only the recipes already loaded.
                if (File.Exists(FileNameToLoad)) {
                    // The save button is enabled and labelled only when OpenTheFile reports
                    // success; a failed open leaves it as it was.
                    if (OpenTheFile(FileNameToLoad, false)) {
                        toolStripButtonSave.Enabled = true;
                        toolStripButtonSave.Text = "Save";
                    }
                }
            }

            // Which order to display Ingredient Manufacturer
            switch (OurDefaultOptions.IngredientDisplayStyle) {
                // Each stored style checks one menu item and then calls
                // changeIngredientManufacturerNameView_Click with that item as sender and null
                // event args. Mapping: LeadingParens to manufacturerNameIngredientName,
                // TrailingParens to ingredientNameManufacturerName, and the two dash styles to the
                // items with the 1 suffix.
                case DefaultOptions.IngredientDisplayStyles.LeadingParens:
                    manufacturerNameIngredientNameToolStripMenuItem.Checked = true;
                    changeIngredientManufacturerNameView_Click(manufacturerNameIngredientNameToolStripMenuItem, null);
                    break;
                case DefaultOptions.IngredientDisplayStyles.TrailingParens:
                    ingredientNameManufacturerNameToolStripMenuItem.Checked = true;
                    changeIngredientManufacturerNameView_Click(ingredientNameManufacturerNameToolStripMenuItem, null);
                    break;
                case DefaultOptions.IngredientDisplayStyles.LeadingDash:
                    manufacturerNameIngredientNameToolStripMenuItem1.Checked = true;
                    changeIngredientManufacturerNameView_Click(manufacturerNameIngredientNameToolStripMenuItem1, null);
                    break;
                case DefaultOptions.IngredientDisplayStyles.TrailingDash:
                    ingredientNameManufacturerNameToolStripMenuItem1.Checked = true;
                    changeIngredientManufacturerNameView_Click(ingredientNameManufacturerNameToolStripMenuItem1, null);
                    break;
                // Any unrecognised style is treated as not displaying the manufacturer name at
                // all.
                default:
                    // Setting Checked can raise the item's CheckedChanged event; the flag is true
                    // only while that assignment runs, and it is back to false before the handler
                    // is called directly.
                    DontDisplayDupErrorMessage = true;
                    dontDisplayManufacturerNameToolStripMenuItem.Checked = true;
                    DontDisplayDupErrorMessage = false;
                    changeIngredientManufacturerNameView_Click(dontDisplayManufacturerNameToolStripMenuItem, null);
                    break;
            }

            // The menu check mark simply mirrors the stored boolean in both directions.
            if (OurDefaultOptions.DisplayLocationInName) {
                displayIngredientLocationWithNameToolStripMenuItem.Checked = true;
            } else {
                displayIngredientLocationWithNameToolStripMenuItem.Checked = false;
            }

            // An unrecognised sort option falls back to ingredient-then-manufacturer, the same
            // item as the explicit IngredientManufacturer case.
            if (OurDefaultOptions.IngredientSortOption == DefaultOptions.IngredientSortOptions.IngredientManufacturer) {
                ingredientManufacturerToolStripMenuItem.Checked = true;
            } else if (OurDefaultOptions.IngredientSortOption == DefaultOptions.IngredientSortOptions.ManufacturerIngredient) {
                manufacturerIngredientToolStripMenuItem.Checked = true;
            } else if (OurDefaultOptions.IngredientSortOption == DefaultOptions.IngredientSortOptions.IngredientDisplayValue) {
                displayValueToolStripMenuItem.Checked = true;
            } else {
                ingredientManufacturerToolStripMenuItem.Checked = true;
            }

            // Unlike the other option blocks, an unrecognised value here checks none of the three
            // sort items.
            switch (OurDefaultOptions.SortRecipeIngredientsBy) {
                case DefaultOptions.SortRecipeIngredientTypes.OrderAddedToRecipe:
                    orderEnteredToolStripMenuItem.Checked = true;
                    break;
                case DefaultOptions.SortRecipeIngredientTypes.OrderByName:
                    ingredientNameToolStripMenuItem.Checked = true;
                    break;
                case DefaultOptions.SortRecipeIngredientTypes.OrderByPercentage:
                    ingredientPercentageToolStripMenuItem.Checked = true;
                    break;
                default:
                    break;
            }
            // Only the category combo box gets this wheel hook here.
            comboBoxCategories.MouseWheel += new MouseEventHandler(MouseWheelEvent);
        } // end MainFormLoaded

        /// <summary>
        /// Setting Handled stops the combo box from acting on the wheel, so scrolling over it does
        /// not change the selected category. The cast relies on WinForms supplying
        /// HandledMouseEventArgs for MouseWheel events. The option is read on every event, so
        /// turning it off later lets the wheel work again at once.
        /// </summary>
        private void MouseWheelEvent(object sender, MouseEventArgs e) {
            if (OurDefaultOptions.DisableAllComboBoxesMouseWheel) {
                ((HandledMouseEventArgs)e).Handled = true;
            }
        }

        /// <summary>
        /// Normalises a category name: null becomes an empty string and anything else is trimmed,
        /// so "  Fruit " becomes "Fruit" and null and "" are treated alike.
        /// </summary>
        private string GetCatagory(string catagory) {
            if (catagory == null) {
                return "";
            }
            return catagory.Trim();
        }
    } // End public partial class MainForm : SelroFen.MyFormClass
} // End namespace EJuiceCalculator
