using System;
using System.Drawing;//for Point
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SelroFen;

namespace EJuiceCalculator
{
    public partial class MainForm : MyFormClass
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpenRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printRecipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printAllRecipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printRecipePreviewtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printIngredientsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printInventorytoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printLabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printLabelAdvancedtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.createPortableFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreSettingsFromPortableFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorDebug = new System.Windows.Forms.ToolStripSeparator();
            this.betaPrintDesignerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.generateCustomReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectedRecipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allRecipesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allIngredientsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameRecipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyRecipetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newRecipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRecipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchForRecipesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.editVendorListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.adjustTotalFlavorPercentageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustRecipeToUseAllAvailableInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMaxPGVG = new System.Windows.Forms.ToolStripMenuItem();
            this.maxPGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maxVGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mergeCombineSameNameIngredientsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findAndReplaceIngredientsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.maintainManufacturerListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.loadPreSetValuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preSet1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preSet2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preSet3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preSet4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preSet5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.createFlavorBaseFromRecipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortRecipesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recipesInNameOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recipesInOrderOfRatingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recipesInCreateDateOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recipesInLastMadeDateOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortRecipeIngredientsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orderEnteredToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ingredientNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ingredientPercentageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayManufacturerAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ingredientNameManufacturerNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manufacturerNameIngredientNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ingredientNameManufacturerNameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.manufacturerNameIngredientNameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dontDisplayManufacturerNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.displayIngredientLocationWithNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortIngredientsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ingredientManufacturerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manufacturerIngredientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shoppingListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recipeHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentRecipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allRecipesToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.steepingRecipesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromEJuiceMeUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleRECFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allRECFilesInDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromEZMixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleMIXFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allMIXFilesInDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromRecipeCalculatorXMLFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemImportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.openTemplateSpreadsheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doTheImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromJuiceGrinderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleGrindxFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allGINDXFilesInDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromTextToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.readThisFirstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPastedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usingExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentRecipeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.allRecipesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.usingOpenXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentRecipeToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.allRecipesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToXMLtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buildRecipeFromIngredientAmountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startWithBlankRecipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startWithSelectedRecipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyExistingRecipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.diluteNicotineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleCalculatorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustFlavorLevelInJuiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustPGVGPercentagesOfAJuiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjustNicotineLevelInJuiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.determineAmountOfLiquid2ToAddToLiquid1ToObtainDesiredNicotineLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.determineVolumeNeededOfTwoLiquidsToObtainAKnownVolumeAndNicotineLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.determinePGVGLevelsAfterMixingTwoLiquidsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.determineNicotineAndPGVGLevelsAfterMixingSeveralLiquidsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MergeRecipesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.backupOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.howMuchNicotineDoINeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.minMaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewReadMeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.checkOnlineForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.googleDriveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dropBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeADonationViaPayPalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.comboBoxRecipes = new RecipeComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonFlavorPercentage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNewRecipe = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRename = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteRecipe = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonManageIngredients = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonInventory = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCurrentInventory = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMakeRecipe = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAddToShopList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printLabelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyRecipeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyRecipeText2toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyRecipeToClipboardAsHTMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyRecipeToClipboardAsHTMLTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapsiblePanelControl1 = new JuiceCalculator.CollapsiblePanelControl();
            this.checkBoxAvailableInventory = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxCategories = new System.Windows.Forms.ComboBox();
            this.recipeControl1 = new RecipeControl();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.collapsiblePanelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 147);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Recipes";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1050, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripMenuItemOpenRecent,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripSeparator1,
            this.printRecipeToolStripMenuItem,
            this.printAllRecipeToolStripMenuItem,
            this.printRecipePreviewtoolStripMenuItem,
            this.printIngredientsToolStripMenuItem,
            this.printInventorytoolStripMenuItem,
            this.printLabelToolStripMenuItem,
            this.printLabelAdvancedtoolStripMenuItem,
            this.toolStripSeparator14,
            this.toolStripMenuItem1,
            this.toolStripSeparatorDebug,
            this.betaPrintDesignerToolStripMenuItem,
            this.toolStripSeparator16,
            this.restoreToolStripMenuItem,
            this.toolStripSeparator17,
            this.generateCustomReportToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.toolsToolStripFileMenuItem_DropDownOpening);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripMenuItemOpenRecent
            // 
            this.toolStripMenuItemOpenRecent.Enabled = false;
            this.toolStripMenuItemOpenRecent.Name = "toolStripMenuItemOpenRecent";
            this.toolStripMenuItemOpenRecent.Size = new System.Drawing.Size(199, 22);
            this.toolStripMenuItemOpenRecent.Text = "Open recent";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.closeToolStripMenuItem.Enabled = false;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(196, 6);
            // 
            // printRecipeToolStripMenuItem
            // 
            this.printRecipeToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.printRecipeToolStripMenuItem.Enabled = false;
            this.printRecipeToolStripMenuItem.Name = "printRecipeToolStripMenuItem";
            this.printRecipeToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.printRecipeToolStripMenuItem.Text = "&Print Recipe...";
            this.printRecipeToolStripMenuItem.Click += new System.EventHandler(this.printRecipeToolStripMenuItem_Click);
            // 
            // printAllRecipeToolStripMenuItem
            // 
            this.printAllRecipeToolStripMenuItem.Enabled = false;
            this.printAllRecipeToolStripMenuItem.Name = "printAllRecipeToolStripMenuItem";
            this.printAllRecipeToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.printAllRecipeToolStripMenuItem.Text = "Print &All Recipes...";
            this.printAllRecipeToolStripMenuItem.Click += new System.EventHandler(this.printAllRecipesToolStripMenuItem_Click);
            // 
            // printRecipePreviewtoolStripMenuItem
            // 
            this.printRecipePreviewtoolStripMenuItem.Enabled = false;
            this.printRecipePreviewtoolStripMenuItem.Name = "printRecipePreviewtoolStripMenuItem";
            this.printRecipePreviewtoolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.printRecipePreviewtoolStripMenuItem.Text = "Print Recipe Preview...";
            this.printRecipePreviewtoolStripMenuItem.Click += new System.EventHandler(this.printRecipePreviewToolStripMenuItem_Click);
            // 
            // printIngredientsToolStripMenuItem
            // 
            this.printIngredientsToolStripMenuItem.Name = "printIngredientsToolStripMenuItem";
            this.printIngredientsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.printIngredientsToolStripMenuItem.Text = "Print Ingredients...";
            this.printIngredientsToolStripMenuItem.Click += new System.EventHandler(this.printIngredientsToolStripMenuItem_Click);
            // 
            // printInventorytoolStripMenuItem
            // 
            this.printInventorytoolStripMenuItem.Name = "printInventorytoolStripMenuItem";
            this.printInventorytoolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.printInventorytoolStripMenuItem.Text = "Print Inventory";
            this.printInventorytoolStripMenuItem.Click += new System.EventHandler(this.printInventorytoolStripMenuItem_Click);
            // 
            // printLabelToolStripMenuItem
            // 
            this.printLabelToolStripMenuItem.Enabled = false;
            this.printLabelToolStripMenuItem.Name = "printLabelToolStripMenuItem";
            this.printLabelToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.printLabelToolStripMenuItem.Text = "Print Label...";
            this.printLabelToolStripMenuItem.Click += new System.EventHandler(this.printLabelToolStripMenuItem_Click);
            // 
            // printLabelAdvancedtoolStripMenuItem
            // 
            this.printLabelAdvancedtoolStripMenuItem.Enabled = false;
            this.printLabelAdvancedtoolStripMenuItem.Name = "printLabelAdvancedtoolStripMenuItem";
            this.printLabelAdvancedtoolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.printLabelAdvancedtoolStripMenuItem.Text = "Print Label Advanced...";
            this.printLabelAdvancedtoolStripMenuItem.Click += new System.EventHandler(this.printLabelAdvancedToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(196, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createPortableFolderToolStripMenuItem,
            this.restoreSettingsFromPortableFolderToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
            this.toolStripMenuItem1.Text = "Portable installation";
            // 
            // createPortableFolderToolStripMenuItem
            // 
            this.createPortableFolderToolStripMenuItem.Name = "createPortableFolderToolStripMenuItem";
            this.createPortableFolderToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.createPortableFolderToolStripMenuItem.Text = "Create/Update portable folder";
            this.createPortableFolderToolStripMenuItem.Click += new System.EventHandler(this.createPortableFolderToolStripMenuItem_Click);
            // 
            // restoreSettingsFromPortableFolderToolStripMenuItem
            // 
            this.restoreSettingsFromPortableFolderToolStripMenuItem.Name = "restoreSettingsFromPortableFolderToolStripMenuItem";
            this.restoreSettingsFromPortableFolderToolStripMenuItem.Size = new System.Drawing.Size(267, 22);
            this.restoreSettingsFromPortableFolderToolStripMenuItem.Text = "Restore settings from portable folder";
            this.restoreSettingsFromPortableFolderToolStripMenuItem.Click += new System.EventHandler(this.restoreSettingsFromPortableFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparatorDebug
            // 
            this.toolStripSeparatorDebug.Name = "toolStripSeparatorDebug";
            this.toolStripSeparatorDebug.Size = new System.Drawing.Size(196, 6);
            this.toolStripSeparatorDebug.Visible = false;
            // 
            // betaPrintDesignerToolStripMenuItem
            // 
            this.betaPrintDesignerToolStripMenuItem.Name = "betaPrintDesignerToolStripMenuItem";
            this.betaPrintDesignerToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.betaPrintDesignerToolStripMenuItem.Text = "Beta Print Designer...";
            this.betaPrintDesignerToolStripMenuItem.Click += new System.EventHandler(this.betaPrintDesignerToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(196, 6);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.restoreToolStripMenuItem.Text = "Restore from backups...";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(196, 6);
            // 
            // generateCustomReportToolStripMenuItem
            // 
            this.generateCustomReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectedRecipeToolStripMenuItem,
            this.allRecipesToolStripMenuItem,
            this.allIngredientsToolStripMenuItem});
            this.generateCustomReportToolStripMenuItem.Name = "generateCustomReportToolStripMenuItem";
            this.generateCustomReportToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.generateCustomReportToolStripMenuItem.Text = "Generate custom report";
            // 
            // selectedRecipeToolStripMenuItem
            // 
            this.selectedRecipeToolStripMenuItem.Name = "selectedRecipeToolStripMenuItem";
            this.selectedRecipeToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.selectedRecipeToolStripMenuItem.Text = "Selected recipe";
            this.selectedRecipeToolStripMenuItem.Click += new System.EventHandler(this.selectedRecipeToolStripMenuItem_Click);
            // 
            // allRecipesToolStripMenuItem
            // 
            this.allRecipesToolStripMenuItem.Name = "allRecipesToolStripMenuItem";
            this.allRecipesToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.allRecipesToolStripMenuItem.Text = "All recipes";
            this.allRecipesToolStripMenuItem.Click += new System.EventHandler(this.allRecipesToolStripMenuItem_Click);
            // 
            // allIngredientsToolStripMenuItem
            // 
            this.allIngredientsToolStripMenuItem.Name = "allIngredientsToolStripMenuItem";
            this.allIngredientsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.allIngredientsToolStripMenuItem.Text = "All ingredients";
            this.allIngredientsToolStripMenuItem.Click += new System.EventHandler(this.allIngredientsToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameRecipeToolStripMenuItem,
            this.copyRecipetoolStripMenuItem,
            this.newRecipeToolStripMenuItem,
            this.deleteRecipeToolStripMenuItem,
            this.searchForRecipesToolStripMenuItem,
            this.toolStripSeparator15,
            this.editVendorListToolStripMenuItem,
            this.toolStripSeparator22,
            this.toolStripMenuItem2,
            this.toolStripSeparator7,
            this.adjustTotalFlavorPercentageToolStripMenuItem,
            this.adjustRecipeToUseAllAvailableInventoryToolStripMenuItem,
            this.toolStripMenuItemMaxPGVG,
            this.toolStripSeparator8,
            this.mergeCombineSameNameIngredientsToolStripMenuItem,
            this.findAndReplaceIngredientsToolStripMenuItem,
            this.toolStripSeparator9,
            this.maintainManufacturerListToolStripMenuItem,
            this.toolStripSeparator13,
            this.loadPreSetValuesToolStripMenuItem,
            this.toolStripSeparator18,
            this.createFlavorBaseFromRecipeToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            this.editToolStripMenuItem.DropDownOpening += new System.EventHandler(this.editToolStripMenuItem_DropDownOpening);
            // 
            // renameRecipeToolStripMenuItem
            // 
            this.renameRecipeToolStripMenuItem.Enabled = false;
            this.renameRecipeToolStripMenuItem.Name = "renameRecipeToolStripMenuItem";
            this.renameRecipeToolStripMenuItem.Size = new System.Drawing.Size(429, 22);
            this.renameRecipeToolStripMenuItem.Text = "&Rename Recipe...";
            this.renameRecipeToolStripMenuItem.Click += new System.EventHandler(this.renameRecipeToolStripMenuItem_Click);
            // 
            // copyRecipetoolStripMenuItem
            // 
            this.copyRecipetoolStripMenuItem.Enabled = false;
            this.copyRecipetoolStripMenuItem.Name = "copyRecipetoolStripMenuItem";
            this.copyRecipetoolStripMenuItem.Size = new System.Drawing.Size(429, 22);
            this.copyRecipetoolStripMenuItem.Text = "Copy recipe...";
            this.copyRecipetoolStripMenuItem.Click += new System.EventHandler(this.copyRecipetoolStripMenuItem_Click);
            // 
            // newRecipeToolStripMenuItem
            // 
            this.newRecipeToolStripMenuItem.Name = "newRecipeToolStripMenuItem";
            this.newRecipeToolStripMenuItem.Size = new System.Drawing.Size(429, 22);
            this.newRecipeToolStripMenuItem.Text = "New recipe...";
            this.newRecipeToolStripMenuItem.Click += new System.EventHandler(this.buttonNewRecipe_Click);
            // 
            // deleteRecipeToolStripMenuItem
            // 
            this.deleteRecipeToolStripMenuItem.Name = "deleteRecipeToolStripMenuItem";
            this.deleteRecipeToolStripMenuItem.Size = new System.Drawing.Size(429, 22);
            this.deleteRecipeToolStripMenuItem.Text = "Delete recipe";
            this.deleteRecipeToolStripMenuItem.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // searchForRecipesToolStripMenuItem
            // 
            this.searchForRecipesToolStripMenuItem.Name = "searchForRecipesToolStripMenuItem";
            this.searchForRecipesToolStripMenuItem.Size = new System.Drawing.Size(429, 22);
            this.searchForRecipesToolStripMenuItem.Text = "Search for recipes...";
            this.searchForRecipesToolStripMenuItem.Click += new System.EventHandler(this.searchForRecipesToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(426, 6);
            // 
            // editVendorListToolStripMenuItem
            // 
            this.editVendorListToolStripMenuItem.Name = "editVendorListToolStripMenuItem";
            this.editVendorListToolStripMenuItem.Size = new System.Drawing.Size(429, 22);
            this.editVendorListToolStripMenuItem.Text = "Edit vendors";
            this.editVendorListToolStripMenuItem.Click += new System.EventHandler(this.editVendorListToolStripMenuItem_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(426, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(429, 22);
            this.toolStripMenuItem2.Text = "Ingredient Editor";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click_1);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(426, 6);
            // 
            // adjustTotalFlavorPercentageToolStripMenuItem
            // 
            this.adjustTotalFlavorPercentageToolStripMenuItem.Name = "adjustTotalFlavorPercentageToolStripMenuItem";
            this.adjustTotalFlavorPercentageToolStripMenuItem.Size = new System.Drawing.Size(429, 22);
            this.adjustTotalFlavorPercentageToolStripMenuItem.Text = "Adjust total flavor percentage...";
            this.adjustTotalFlavorPercentageToolStripMenuItem.Click += new System.EventHandler(this.adjustFlavorPercentagesToolStripMenuItem_Click);
            // 
            // adjustRecipeToUseAllAvailableInventoryToolStripMenuItem
            // 
            this.adjustRecipeToUseAllAvailableInventoryToolStripMenuItem.Name = "adjustRecipeToUseAllAvailableInventoryToolStripMenuItem";
            this.adjustRecipeToUseAllAvailableInventoryToolStripMenuItem.Size = new System.Drawing.Size(429, 22);
            this.adjustRecipeToUseAllAvailableInventoryToolStripMenuItem.Text = "Adjust recipe to use all available inventory of at least one ingredient";
            this.adjustRecipeToUseAllAvailableInventoryToolStripMenuItem.Click += new System.EventHandler(this.AdjustBasedOnInventorySelected);
            // 
            // toolStripMenuItemMaxPGVG
            // 
            this.toolStripMenuItemMaxPGVG.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.maxPGToolStripMenuItem,
            this.maxVGToolStripMenuItem});
            this.toolStripMenuItemMaxPGVG.Name = "toolStripMenuItemMaxPGVG";
            this.toolStripMenuItemMaxPGVG.Size = new System.Drawing.Size(429, 22);
            this.toolStripMenuItemMaxPGVG.Text = "Adjust recipe to max PG or VG";
            // 
            // maxPGToolStripMenuItem
            // 
            this.maxPGToolStripMenuItem.Name = "maxPGToolStripMenuItem";
            this.maxPGToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.maxPGToolStripMenuItem.Text = "Max PG";
            this.maxPGToolStripMenuItem.Click += new System.EventHandler(this.maxPGToolStripMenuItem_Click);
            // 
            // maxVGToolStripMenuItem
            // 
            this.maxVGToolStripMenuItem.Name = "maxVGToolStripMenuItem";
            this.maxVGToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.maxVGToolStripMenuItem.Text = "Max VG";
            this.maxVGToolStripMenuItem.Click += new System.EventHandler(this.maxVGToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(426, 6);
            // 
            // mergeCombineSameNameIngredientsToolStripMenuItem
            // 
            this.mergeCombineSameNameIngredientsToolStripMenuItem.Name = "mergeCombineSameNameIngredientsToolStripMenuItem";
            this.mergeCombineSameNameIngredientsToolStripMenuItem.Size = new System.Drawing.Size(429, 22);
            this.mergeCombineSameNameIngredientsToolStripMenuItem.Text = "Merge/Combine same name ingredients...";
            this.mergeCombineSameNameIngredientsToolStripMenuItem.Click += new System.EventHandler(this.mergeCombineSameNameIngredientsToolStripMenuItem_Click);
            // 
            // findAndReplaceIngredientsToolStripMenuItem
            // 
            this.findAndReplaceIngredientsToolStripMenuItem.Name = "findAndReplaceIngredientsToolStripMenuItem";
            this.findAndReplaceIngredientsToolStripMenuItem.Size = new System.Drawing.Size(429, 22);
            this.findAndReplaceIngredientsToolStripMenuItem.Text = "Find and replace ingredients...";
            this.findAndReplaceIngredientsToolStripMenuItem.Click += new System.EventHandler(this.findAndReplaceIngredientsToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(426, 6);
            // 
            // maintainManufacturerListToolStripMenuItem
            // 
            this.maintainManufacturerListToolStripMenuItem.Name = "maintainManufacturerListToolStripMenuItem";
            this.maintainManufacturerListToolStripMenuItem.Size = new System.Drawing.Size(429, 22);
            this.maintainManufacturerListToolStripMenuItem.Text = "Maintain Manufacturer List...";
            this.maintainManufacturerListToolStripMenuItem.Click += new System.EventHandler(this.maintainManufacturerListToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(426, 6);
            // 
            // loadPreSetValuesToolStripMenuItem
            // 
            this.loadPreSetValuesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preSet1ToolStripMenuItem,
            this.preSet2ToolStripMenuItem,
            this.preSet3ToolStripMenuItem,
            this.preSet4ToolStripMenuItem,
            this.preSet5ToolStripMenuItem});
            this.loadPreSetValuesToolStripMenuItem.Enabled = false;
            this.loadPreSetValuesToolStripMenuItem.Name = "loadPreSetValuesToolStripMenuItem";
            this.loadPreSetValuesToolStripMenuItem.Size = new System.Drawing.Size(429, 22);
            this.loadPreSetValuesToolStripMenuItem.Text = "Load PreSet Values";
            this.loadPreSetValuesToolStripMenuItem.DropDownOpening += new System.EventHandler(this.loadPreSetValuesToolStripMenuItem_DropDownOpening);
            // 
            // preSet1ToolStripMenuItem
            // 
            this.preSet1ToolStripMenuItem.Name = "preSet1ToolStripMenuItem";
            this.preSet1ToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.preSet1ToolStripMenuItem.Text = "PreSet1";
            this.preSet1ToolStripMenuItem.Click += new System.EventHandler(this.PreSetMenuItemSelected);
            // 
            // preSet2ToolStripMenuItem
            // 
            this.preSet2ToolStripMenuItem.Name = "preSet2ToolStripMenuItem";
            this.preSet2ToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.preSet2ToolStripMenuItem.Text = "PreSet2";
            this.preSet2ToolStripMenuItem.Click += new System.EventHandler(this.PreSetMenuItemSelected);
            // 
            // preSet3ToolStripMenuItem
            // 
            this.preSet3ToolStripMenuItem.Name = "preSet3ToolStripMenuItem";
            this.preSet3ToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.preSet3ToolStripMenuItem.Text = "PreSet3";
            this.preSet3ToolStripMenuItem.Click += new System.EventHandler(this.PreSetMenuItemSelected);
            // 
            // preSet4ToolStripMenuItem
            // 
            this.preSet4ToolStripMenuItem.Name = "preSet4ToolStripMenuItem";
            this.preSet4ToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.preSet4ToolStripMenuItem.Text = "PreSet4";
            this.preSet4ToolStripMenuItem.Click += new System.EventHandler(this.PreSetMenuItemSelected);
            // 
            // preSet5ToolStripMenuItem
            // 
            this.preSet5ToolStripMenuItem.Name = "preSet5ToolStripMenuItem";
            this.preSet5ToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.preSet5ToolStripMenuItem.Text = "PreSet5";
            this.preSet5ToolStripMenuItem.Click += new System.EventHandler(this.PreSetMenuItemSelected);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(426, 6);
            // 
            // createFlavorBaseFromRecipeToolStripMenuItem
            // 
            this.createFlavorBaseFromRecipeToolStripMenuItem.Name = "createFlavorBaseFromRecipeToolStripMenuItem";
            this.createFlavorBaseFromRecipeToolStripMenuItem.Size = new System.Drawing.Size(429, 22);
            this.createFlavorBaseFromRecipeToolStripMenuItem.Text = "Create flavor base from recipe...";
            this.createFlavorBaseFromRecipeToolStripMenuItem.Click += new System.EventHandler(this.CreateFlavorBase_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sortRecipesToolStripMenuItem,
            this.sortRecipeIngredientsToolStripMenuItem,
            this.displayManufacturerAsToolStripMenuItem,
            this.sortIngredientsToolStripMenuItem,
            this.currentInventoryToolStripMenuItem,
            this.shoppingListToolStripMenuItem,
            this.recipeHistoryToolStripMenuItem,
            this.steepingRecipesToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // sortRecipesToolStripMenuItem
            // 
            this.sortRecipesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recipesInNameOrderToolStripMenuItem,
            this.recipesInOrderOfRatingToolStripMenuItem,
            this.recipesInCreateDateOrderToolStripMenuItem,
            this.recipesInLastMadeDateOrderToolStripMenuItem});
            this.sortRecipesToolStripMenuItem.Name = "sortRecipesToolStripMenuItem";
            this.sortRecipesToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.sortRecipesToolStripMenuItem.Text = "Sort Recipes";
            // 
            // recipesInNameOrderToolStripMenuItem
            // 
            this.recipesInNameOrderToolStripMenuItem.Checked = true;
            this.recipesInNameOrderToolStripMenuItem.CheckOnClick = true;
            this.recipesInNameOrderToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.recipesInNameOrderToolStripMenuItem.Name = "recipesInNameOrderToolStripMenuItem";
            this.recipesInNameOrderToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.recipesInNameOrderToolStripMenuItem.Text = "Recipes in name order";
            this.recipesInNameOrderToolStripMenuItem.CheckedChanged += new System.EventHandler(this.RecipeSortOrderEvent_CheckedChanged);
            // 
            // recipesInOrderOfRatingToolStripMenuItem
            // 
            this.recipesInOrderOfRatingToolStripMenuItem.CheckOnClick = true;
            this.recipesInOrderOfRatingToolStripMenuItem.Name = "recipesInOrderOfRatingToolStripMenuItem";
            this.recipesInOrderOfRatingToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.recipesInOrderOfRatingToolStripMenuItem.Text = "Recipes in order of rating";
            this.recipesInOrderOfRatingToolStripMenuItem.CheckedChanged += new System.EventHandler(this.RecipeSortOrderEvent_CheckedChanged);
            // 
            // recipesInCreateDateOrderToolStripMenuItem
            // 
            this.recipesInCreateDateOrderToolStripMenuItem.CheckOnClick = true;
            this.recipesInCreateDateOrderToolStripMenuItem.Name = "recipesInCreateDateOrderToolStripMenuItem";
            this.recipesInCreateDateOrderToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.recipesInCreateDateOrderToolStripMenuItem.Text = "Recipes in create date order";
            this.recipesInCreateDateOrderToolStripMenuItem.CheckedChanged += new System.EventHandler(this.RecipeSortOrderEvent_CheckedChanged);
            // 
            // recipesInLastMadeDateOrderToolStripMenuItem
            // 
            this.recipesInLastMadeDateOrderToolStripMenuItem.CheckOnClick = true;
            this.recipesInLastMadeDateOrderToolStripMenuItem.Name = "recipesInLastMadeDateOrderToolStripMenuItem";
            this.recipesInLastMadeDateOrderToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.recipesInLastMadeDateOrderToolStripMenuItem.Text = "Recipes in last made date order";
            this.recipesInLastMadeDateOrderToolStripMenuItem.CheckedChanged += new System.EventHandler(this.RecipeSortOrderEvent_CheckedChanged);
            // 
            // sortRecipeIngredientsToolStripMenuItem
            // 
            this.sortRecipeIngredientsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.orderEnteredToolStripMenuItem,
            this.ingredientNameToolStripMenuItem,
            this.ingredientPercentageToolStripMenuItem});
            this.sortRecipeIngredientsToolStripMenuItem.Name = "sortRecipeIngredientsToolStripMenuItem";
            this.sortRecipeIngredientsToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.sortRecipeIngredientsToolStripMenuItem.Text = "Sort Recipe Ingredients";
            // 
            // orderEnteredToolStripMenuItem
            // 
            this.orderEnteredToolStripMenuItem.Checked = true;
            this.orderEnteredToolStripMenuItem.CheckOnClick = true;
            this.orderEnteredToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.orderEnteredToolStripMenuItem.Name = "orderEnteredToolStripMenuItem";
            this.orderEnteredToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.orderEnteredToolStripMenuItem.Text = "Order entered";
            this.orderEnteredToolStripMenuItem.CheckedChanged += new System.EventHandler(this.OrderRecipeIngredientsChange);
            // 
            // ingredientNameToolStripMenuItem
            // 
            this.ingredientNameToolStripMenuItem.CheckOnClick = true;
            this.ingredientNameToolStripMenuItem.Name = "ingredientNameToolStripMenuItem";
            this.ingredientNameToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.ingredientNameToolStripMenuItem.Text = "Ingredient name";
            this.ingredientNameToolStripMenuItem.CheckedChanged += new System.EventHandler(this.OrderRecipeIngredientsChange);
            // 
            // ingredientPercentageToolStripMenuItem
            // 
            this.ingredientPercentageToolStripMenuItem.CheckOnClick = true;
            this.ingredientPercentageToolStripMenuItem.Name = "ingredientPercentageToolStripMenuItem";
            this.ingredientPercentageToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.ingredientPercentageToolStripMenuItem.Text = "Ingredient percentage";
            this.ingredientPercentageToolStripMenuItem.CheckedChanged += new System.EventHandler(this.OrderRecipeIngredientsChange);
            // 
            // displayManufacturerAsToolStripMenuItem
            // 
            this.displayManufacturerAsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ingredientNameManufacturerNameToolStripMenuItem,
            this.manufacturerNameIngredientNameToolStripMenuItem,
            this.ingredientNameManufacturerNameToolStripMenuItem1,
            this.manufacturerNameIngredientNameToolStripMenuItem1,
            this.dontDisplayManufacturerNameToolStripMenuItem,
            this.toolStripSeparator23,
            this.displayIngredientLocationWithNameToolStripMenuItem});
            this.displayManufacturerAsToolStripMenuItem.Name = "displayManufacturerAsToolStripMenuItem";
            this.displayManufacturerAsToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.displayManufacturerAsToolStripMenuItem.Text = "Display Ingredient/Manufacturer as";
            // 
            // ingredientNameManufacturerNameToolStripMenuItem
            // 
            this.ingredientNameManufacturerNameToolStripMenuItem.Checked = true;
            this.ingredientNameManufacturerNameToolStripMenuItem.CheckOnClick = true;
            this.ingredientNameManufacturerNameToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ingredientNameManufacturerNameToolStripMenuItem.Name = "ingredientNameManufacturerNameToolStripMenuItem";
            this.ingredientNameManufacturerNameToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.ingredientNameManufacturerNameToolStripMenuItem.Text = "IngredientName (ManufacturerName)";
            this.ingredientNameManufacturerNameToolStripMenuItem.CheckedChanged += new System.EventHandler(this.changeIngredientManufacturerNameView_Click);
            // 
            // manufacturerNameIngredientNameToolStripMenuItem
            // 
            this.manufacturerNameIngredientNameToolStripMenuItem.CheckOnClick = true;
            this.manufacturerNameIngredientNameToolStripMenuItem.Name = "manufacturerNameIngredientNameToolStripMenuItem";
            this.manufacturerNameIngredientNameToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.manufacturerNameIngredientNameToolStripMenuItem.Text = "(ManufacturerName) IngredientName";
            this.manufacturerNameIngredientNameToolStripMenuItem.CheckedChanged += new System.EventHandler(this.changeIngredientManufacturerNameView_Click);
            // 
            // ingredientNameManufacturerNameToolStripMenuItem1
            // 
            this.ingredientNameManufacturerNameToolStripMenuItem1.CheckOnClick = true;
            this.ingredientNameManufacturerNameToolStripMenuItem1.Name = "ingredientNameManufacturerNameToolStripMenuItem1";
            this.ingredientNameManufacturerNameToolStripMenuItem1.Size = new System.Drawing.Size(275, 22);
            this.ingredientNameManufacturerNameToolStripMenuItem1.Text = "IngredientName - ManufacturerName";
            this.ingredientNameManufacturerNameToolStripMenuItem1.CheckedChanged += new System.EventHandler(this.changeIngredientManufacturerNameView_Click);
            // 
            // manufacturerNameIngredientNameToolStripMenuItem1
            // 
            this.manufacturerNameIngredientNameToolStripMenuItem1.CheckOnClick = true;
            this.manufacturerNameIngredientNameToolStripMenuItem1.Name = "manufacturerNameIngredientNameToolStripMenuItem1";
            this.manufacturerNameIngredientNameToolStripMenuItem1.Size = new System.Drawing.Size(275, 22);
            this.manufacturerNameIngredientNameToolStripMenuItem1.Text = "ManufacturerName - IngredientName";
            this.manufacturerNameIngredientNameToolStripMenuItem1.CheckedChanged += new System.EventHandler(this.changeIngredientManufacturerNameView_Click);
            // 
            // dontDisplayManufacturerNameToolStripMenuItem
            // 
            this.dontDisplayManufacturerNameToolStripMenuItem.CheckOnClick = true;
            this.dontDisplayManufacturerNameToolStripMenuItem.Name = "dontDisplayManufacturerNameToolStripMenuItem";
            this.dontDisplayManufacturerNameToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.dontDisplayManufacturerNameToolStripMenuItem.Text = "Don\'t display ManufacturerName";
            this.dontDisplayManufacturerNameToolStripMenuItem.CheckedChanged += new System.EventHandler(this.changeIngredientManufacturerNameView_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(272, 6);
            // 
            // displayIngredientLocationWithNameToolStripMenuItem
            // 
            this.displayIngredientLocationWithNameToolStripMenuItem.CheckOnClick = true;
            this.displayIngredientLocationWithNameToolStripMenuItem.Name = "displayIngredientLocationWithNameToolStripMenuItem";
            this.displayIngredientLocationWithNameToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.displayIngredientLocationWithNameToolStripMenuItem.Text = "Display ingredient location with name";
            this.displayIngredientLocationWithNameToolStripMenuItem.Click += new System.EventHandler(this.displayIngredientLoction_Click);
            // 
            // sortIngredientsToolStripMenuItem
            // 
            this.sortIngredientsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ingredientManufacturerToolStripMenuItem,
            this.manufacturerIngredientToolStripMenuItem,
            this.displayValueToolStripMenuItem});
            this.sortIngredientsToolStripMenuItem.Name = "sortIngredientsToolStripMenuItem";
            this.sortIngredientsToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.sortIngredientsToolStripMenuItem.Text = "Sort Ingredients";
            // 
            // ingredientManufacturerToolStripMenuItem
            // 
            this.ingredientManufacturerToolStripMenuItem.Checked = true;
            this.ingredientManufacturerToolStripMenuItem.CheckOnClick = true;
            this.ingredientManufacturerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ingredientManufacturerToolStripMenuItem.Name = "ingredientManufacturerToolStripMenuItem";
            this.ingredientManufacturerToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.ingredientManufacturerToolStripMenuItem.Text = "Ingredient/Manufacturer";
            this.ingredientManufacturerToolStripMenuItem.CheckedChanged += new System.EventHandler(this.IngredientSortOrderEventChecked);
            // 
            // manufacturerIngredientToolStripMenuItem
            // 
            this.manufacturerIngredientToolStripMenuItem.CheckOnClick = true;
            this.manufacturerIngredientToolStripMenuItem.Name = "manufacturerIngredientToolStripMenuItem";
            this.manufacturerIngredientToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.manufacturerIngredientToolStripMenuItem.Text = "Manufacturer/Ingredient";
            this.manufacturerIngredientToolStripMenuItem.CheckedChanged += new System.EventHandler(this.IngredientSortOrderEventChecked);
            // 
            // displayValueToolStripMenuItem
            // 
            this.displayValueToolStripMenuItem.CheckOnClick = true;
            this.displayValueToolStripMenuItem.Name = "displayValueToolStripMenuItem";
            this.displayValueToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.displayValueToolStripMenuItem.Text = "Display Value";
            this.displayValueToolStripMenuItem.CheckedChanged += new System.EventHandler(this.IngredientSortOrderEventChecked);
            // 
            // currentInventoryToolStripMenuItem
            // 
            this.currentInventoryToolStripMenuItem.Name = "currentInventoryToolStripMenuItem";
            this.currentInventoryToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.currentInventoryToolStripMenuItem.Text = "Current inventory";
            this.currentInventoryToolStripMenuItem.Click += new System.EventHandler(this.currentInventoryToolStripMenuItem_Click);
            // 
            // shoppingListToolStripMenuItem
            // 
            this.shoppingListToolStripMenuItem.Name = "shoppingListToolStripMenuItem";
            this.shoppingListToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.shoppingListToolStripMenuItem.Text = "Shopping list";
            this.shoppingListToolStripMenuItem.Click += new System.EventHandler(this.shoppingFormToolStripMenuItem_Click);
            // 
            // recipeHistoryToolStripMenuItem
            // 
            this.recipeHistoryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentRecipeToolStripMenuItem,
            this.allRecipesToolStripMenuItem3});
            this.recipeHistoryToolStripMenuItem.Name = "recipeHistoryToolStripMenuItem";
            this.recipeHistoryToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.recipeHistoryToolStripMenuItem.Text = "Recipe history";
            // 
            // currentRecipeToolStripMenuItem
            // 
            this.currentRecipeToolStripMenuItem.Name = "currentRecipeToolStripMenuItem";
            this.currentRecipeToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.currentRecipeToolStripMenuItem.Text = "Current recipe";
            this.currentRecipeToolStripMenuItem.Click += new System.EventHandler(this.recipeHistoryToolStripMenuItem_Click);
            // 
            // allRecipesToolStripMenuItem3
            // 
            this.allRecipesToolStripMenuItem3.Name = "allRecipesToolStripMenuItem3";
            this.allRecipesToolStripMenuItem3.Size = new System.Drawing.Size(149, 22);
            this.allRecipesToolStripMenuItem3.Text = "All recipes";
            this.allRecipesToolStripMenuItem3.Click += new System.EventHandler(this.allRecipesToolStripMenuItem3_Click);
            // 
            // steepingRecipesToolStripMenuItem
            // 
            this.steepingRecipesToolStripMenuItem.Name = "steepingRecipesToolStripMenuItem";
            this.steepingRecipesToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.steepingRecipesToolStripMenuItem.Text = "Steeping recipes";
            this.steepingRecipesToolStripMenuItem.Click += new System.EventHandler(this.steepingRecipesToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importFromEJuiceMeUpToolStripMenuItem,
            this.importFromEZMixToolStripMenuItem,
            this.importFromRecipeCalculatorXMLFileToolStripMenuItem,
            this.toolStripMenuItemImportExcel,
            this.importFromJuiceGrinderToolStripMenuItem,
            this.importFromTextToolStripMenuItem5,
            this.toolStripSeparator4,
            this.toolStripMenuItem4,
            this.toolStripSeparator21,
            this.exportToExcelToolStripMenuItem,
            this.exportToXMLtoolStripMenuItem,
            this.toolStripSeparator2,
            this.buildRecipeFromIngredientAmountsToolStripMenuItem,
            this.modifyExistingRecipeToolStripMenuItem,
            this.toolStripSeparator3,
            this.diluteNicotineToolStripMenuItem,
            this.simpleCalculatorsToolStripMenuItem,
            this.MergeRecipesToolStripMenuItem,
            this.toolStripSeparator5,
            this.toolStripMenuItem3,
            this.toolStripSeparator19,
            this.optionsToolStripMenuItem,
            this.toolStripSeparator24,
            this.toolStripMenuItem6,
            this.toolStripSeparator25,
            this.toolStripMenuItem5,
            this.backupOptionsToolStripMenuItem,
            this.toolStripSeparator6,
            this.howMuchNicotineDoINeedToolStripMenuItem,
            this.toolStripSeparator26,
            this.minMaxToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            this.toolsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.toolsToolStripMenuItem_DropDownOpening);
            // 
            // importFromEJuiceMeUpToolStripMenuItem
            // 
            this.importFromEJuiceMeUpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singleRECFileToolStripMenuItem,
            this.allRECFilesInDirectoryToolStripMenuItem});
            this.importFromEJuiceMeUpToolStripMenuItem.Name = "importFromEJuiceMeUpToolStripMenuItem";
            this.importFromEJuiceMeUpToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.importFromEJuiceMeUpToolStripMenuItem.Text = "Import from EJuiceMeUp";
            // 
            // singleRECFileToolStripMenuItem
            // 
            this.singleRECFileToolStripMenuItem.Name = "singleRECFileToolStripMenuItem";
            this.singleRECFileToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.singleRECFileToolStripMenuItem.Text = "Single .REC file";
            this.singleRECFileToolStripMenuItem.Click += new System.EventHandler(this.importRECFileToolStripMenuItem_Click);
            // 
            // allRECFilesInDirectoryToolStripMenuItem
            // 
            this.allRECFilesInDirectoryToolStripMenuItem.Name = "allRECFilesInDirectoryToolStripMenuItem";
            this.allRECFilesInDirectoryToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.allRECFilesInDirectoryToolStripMenuItem.Text = "All .REC files in directory";
            this.allRECFilesInDirectoryToolStripMenuItem.Click += new System.EventHandler(this.importAllEJuiceMeUpFilesInDirectoryToolStripMenuItem_Click);
            // 
            // importFromEZMixToolStripMenuItem
            // 
            this.importFromEZMixToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singleMIXFileToolStripMenuItem,
            this.allMIXFilesInDirectoryToolStripMenuItem});
            this.importFromEZMixToolStripMenuItem.Name = "importFromEZMixToolStripMenuItem";
            this.importFromEZMixToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.importFromEZMixToolStripMenuItem.Text = "Import from EZMix";
            // 
            // singleMIXFileToolStripMenuItem
            // 
            this.singleMIXFileToolStripMenuItem.Name = "singleMIXFileToolStripMenuItem";
            this.singleMIXFileToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.singleMIXFileToolStripMenuItem.Text = "Single .MIX file";
            this.singleMIXFileToolStripMenuItem.Click += new System.EventHandler(this.importMixFileStripMenuItem3_Click);
            // 
            // allMIXFilesInDirectoryToolStripMenuItem
            // 
            this.allMIXFilesInDirectoryToolStripMenuItem.Name = "allMIXFilesInDirectoryToolStripMenuItem";
            this.allMIXFilesInDirectoryToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.allMIXFilesInDirectoryToolStripMenuItem.Text = "All .MIX files in directory";
            this.allMIXFilesInDirectoryToolStripMenuItem.Click += new System.EventHandler(this.importAllEZMixFilesInDirectoryToolStripMenuItem_Click);
            // 
            // importFromRecipeCalculatorXMLFileToolStripMenuItem
            // 
            this.importFromRecipeCalculatorXMLFileToolStripMenuItem.Name = "importFromRecipeCalculatorXMLFileToolStripMenuItem";
            this.importFromRecipeCalculatorXMLFileToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.importFromRecipeCalculatorXMLFileToolStripMenuItem.Text = "Import EJC Recipe File (.XML file)";
            this.importFromRecipeCalculatorXMLFileToolStripMenuItem.Click += new System.EventHandler(this.importFromRecipeCalculatorXMLFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItemImportExcel
            // 
            this.toolStripMenuItemImportExcel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openTemplateSpreadsheetToolStripMenuItem,
            this.doTheImportToolStripMenuItem});
            this.toolStripMenuItemImportExcel.Name = "toolStripMenuItemImportExcel";
            this.toolStripMenuItemImportExcel.Size = new System.Drawing.Size(316, 22);
            this.toolStripMenuItemImportExcel.Text = "Import from Excel";
            // 
            // openTemplateSpreadsheetToolStripMenuItem
            // 
            this.openTemplateSpreadsheetToolStripMenuItem.Name = "openTemplateSpreadsheetToolStripMenuItem";
            this.openTemplateSpreadsheetToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.openTemplateSpreadsheetToolStripMenuItem.Text = "Create template spreadsheet";
            this.openTemplateSpreadsheetToolStripMenuItem.Click += new System.EventHandler(this.openTemplateSpreadsheetToolStripMenuItem_Click);
            // 
            // doTheImportToolStripMenuItem
            // 
            this.doTheImportToolStripMenuItem.Name = "doTheImportToolStripMenuItem";
            this.doTheImportToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.doTheImportToolStripMenuItem.Text = "Do the import";
            this.doTheImportToolStripMenuItem.Click += new System.EventHandler(this.doTheImportToolStripMenuItem_Click);
            // 
            // importFromJuiceGrinderToolStripMenuItem
            // 
            this.importFromJuiceGrinderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singleGrindxFileToolStripMenuItem,
            this.allGINDXFilesInDirectoryToolStripMenuItem});
            this.importFromJuiceGrinderToolStripMenuItem.Name = "importFromJuiceGrinderToolStripMenuItem";
            this.importFromJuiceGrinderToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.importFromJuiceGrinderToolStripMenuItem.Text = "Import from Juice Grinder";
            // 
            // singleGrindxFileToolStripMenuItem
            // 
            this.singleGrindxFileToolStripMenuItem.Name = "singleGrindxFileToolStripMenuItem";
            this.singleGrindxFileToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.singleGrindxFileToolStripMenuItem.Text = "Single GRINDX file";
            this.singleGrindxFileToolStripMenuItem.Click += new System.EventHandler(this.importGrindFileStripMenuItem3_Click);
            // 
            // allGINDXFilesInDirectoryToolStripMenuItem
            // 
            this.allGINDXFilesInDirectoryToolStripMenuItem.Name = "allGINDXFilesInDirectoryToolStripMenuItem";
            this.allGINDXFilesInDirectoryToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.allGINDXFilesInDirectoryToolStripMenuItem.Text = "All GINDX files in directory";
            this.allGINDXFilesInDirectoryToolStripMenuItem.Click += new System.EventHandler(this.importAllGrindFileStripMenuItem3_Click);
            // 
            // importFromTextToolStripMenuItem5
            // 
            this.importFromTextToolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readThisFirstToolStripMenuItem,
            this.importToolStripMenuItem,
            this.importPastedToolStripMenuItem});
            this.importFromTextToolStripMenuItem5.Name = "importFromTextToolStripMenuItem5";
            this.importFromTextToolStripMenuItem5.Size = new System.Drawing.Size(316, 22);
            this.importFromTextToolStripMenuItem5.Text = "Import from text file";
            // 
            // readThisFirstToolStripMenuItem
            // 
            this.readThisFirstToolStripMenuItem.Name = "readThisFirstToolStripMenuItem";
            this.readThisFirstToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.readThisFirstToolStripMenuItem.Text = "Read this first!";
            this.readThisFirstToolStripMenuItem.Click += new System.EventHandler(this.readThisFirstToolStripMenuItem_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.importToolStripMenuItem.Text = "Import file";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importTextFileStripMenuItem3_Click);
            // 
            // importPastedToolStripMenuItem
            // 
            this.importPastedToolStripMenuItem.Name = "importPastedToolStripMenuItem";
            this.importPastedToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.importPastedToolStripMenuItem.Text = "Import pasted text";
            this.importPastedToolStripMenuItem.Click += new System.EventHandler(this.importPastedToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(313, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(316, 22);
            this.toolStripMenuItem4.Text = "Import recipes and ingredients from starter kit";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(313, 6);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usingExcelToolStripMenuItem,
            this.usingOpenXMLToolStripMenuItem});
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export to Excel";
            // 
            // usingExcelToolStripMenuItem
            // 
            this.usingExcelToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentRecipeToolStripMenuItem1,
            this.allRecipesToolStripMenuItem1});
            this.usingExcelToolStripMenuItem.Name = "usingExcelToolStripMenuItem";
            this.usingExcelToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.usingExcelToolStripMenuItem.Text = "Using Excel";
            // 
            // currentRecipeToolStripMenuItem1
            // 
            this.currentRecipeToolStripMenuItem1.Name = "currentRecipeToolStripMenuItem1";
            this.currentRecipeToolStripMenuItem1.Size = new System.Drawing.Size(149, 22);
            this.currentRecipeToolStripMenuItem1.Text = "Current recipe";
            this.currentRecipeToolStripMenuItem1.Click += new System.EventHandler(this.currentRecipeToolStripMenuItem1_Click);
            // 
            // allRecipesToolStripMenuItem1
            // 
            this.allRecipesToolStripMenuItem1.Name = "allRecipesToolStripMenuItem1";
            this.allRecipesToolStripMenuItem1.Size = new System.Drawing.Size(149, 22);
            this.allRecipesToolStripMenuItem1.Text = "All recipes";
            this.allRecipesToolStripMenuItem1.Click += new System.EventHandler(this.allRecipesToolStripMenuItem1_Click);
            // 
            // usingOpenXMLToolStripMenuItem
            // 
            this.usingOpenXMLToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.currentRecipeToolStripMenuItem2,
            this.allRecipesToolStripMenuItem2});
            this.usingOpenXMLToolStripMenuItem.Name = "usingOpenXMLToolStripMenuItem";
            this.usingOpenXMLToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.usingOpenXMLToolStripMenuItem.Text = "Using Open XML";
            // 
            // currentRecipeToolStripMenuItem2
            // 
            this.currentRecipeToolStripMenuItem2.Name = "currentRecipeToolStripMenuItem2";
            this.currentRecipeToolStripMenuItem2.Size = new System.Drawing.Size(149, 22);
            this.currentRecipeToolStripMenuItem2.Text = "Current recipe";
            this.currentRecipeToolStripMenuItem2.Click += new System.EventHandler(this.currentRecipeToolStripMenuItem2_Click);
            // 
            // allRecipesToolStripMenuItem2
            // 
            this.allRecipesToolStripMenuItem2.Name = "allRecipesToolStripMenuItem2";
            this.allRecipesToolStripMenuItem2.Size = new System.Drawing.Size(149, 22);
            this.allRecipesToolStripMenuItem2.Text = "All recipes";
            this.allRecipesToolStripMenuItem2.Click += new System.EventHandler(this.allRecipesToolStripMenuItem2_Click);
            // 
            // exportToXMLtoolStripMenuItem
            // 
            this.exportToXMLtoolStripMenuItem.Name = "exportToXMLtoolStripMenuItem";
            this.exportToXMLtoolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.exportToXMLtoolStripMenuItem.Text = "Export to Juice file";
            this.exportToXMLtoolStripMenuItem.Click += new System.EventHandler(this.exportToXMLtoolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(313, 6);
            // 
            // buildRecipeFromIngredientAmountsToolStripMenuItem
            // 
            this.buildRecipeFromIngredientAmountsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startWithBlankRecipeToolStripMenuItem,
            this.startWithSelectedRecipeToolStripMenuItem});
            this.buildRecipeFromIngredientAmountsToolStripMenuItem.Name = "buildRecipeFromIngredientAmountsToolStripMenuItem";
            this.buildRecipeFromIngredientAmountsToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.buildRecipeFromIngredientAmountsToolStripMenuItem.Text = "Build recipe from ingredient amounts";
            // 
            // startWithBlankRecipeToolStripMenuItem
            // 
            this.startWithBlankRecipeToolStripMenuItem.Name = "startWithBlankRecipeToolStripMenuItem";
            this.startWithBlankRecipeToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.startWithBlankRecipeToolStripMenuItem.Text = "Start with blank recipe";
            this.startWithBlankRecipeToolStripMenuItem.Click += new System.EventHandler(this.buildRecipeFromIngredientAmountsToolStripMenuItem_Click);
            // 
            // startWithSelectedRecipeToolStripMenuItem
            // 
            this.startWithSelectedRecipeToolStripMenuItem.Name = "startWithSelectedRecipeToolStripMenuItem";
            this.startWithSelectedRecipeToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.startWithSelectedRecipeToolStripMenuItem.Text = "Start with selected recipe";
            this.startWithSelectedRecipeToolStripMenuItem.Click += new System.EventHandler(this.buildRecipeFromIngredientAmountsToolStripMenuItem_Click_Preload);
            // 
            // modifyExistingRecipeToolStripMenuItem
            // 
            this.modifyExistingRecipeToolStripMenuItem.Name = "modifyExistingRecipeToolStripMenuItem";
            this.modifyExistingRecipeToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.modifyExistingRecipeToolStripMenuItem.Text = "Modify existing recipe";
            this.modifyExistingRecipeToolStripMenuItem.Click += new System.EventHandler(this.modifyExistingRecipeToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(313, 6);
            // 
            // diluteNicotineToolStripMenuItem
            // 
            this.diluteNicotineToolStripMenuItem.Name = "diluteNicotineToolStripMenuItem";
            this.diluteNicotineToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.diluteNicotineToolStripMenuItem.Text = "Dilute Nicotine";
            this.diluteNicotineToolStripMenuItem.Click += new System.EventHandler(this.diluteNicotineToolStripMenuItem_Click);
            // 
            // simpleCalculatorsToolStripMenuItem
            // 
            this.simpleCalculatorsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adjustFlavorLevelInJuiceToolStripMenuItem,
            this.adjustPGVGPercentagesOfAJuiceToolStripMenuItem,
            this.adjustNicotineLevelInJuiceToolStripMenuItem,
            this.deToolStripMenuItem,
            this.determineAmountOfLiquid2ToAddToLiquid1ToObtainDesiredNicotineLevelToolStripMenuItem,
            this.determineVolumeNeededOfTwoLiquidsToObtainAKnownVolumeAndNicotineLevelToolStripMenuItem,
            this.determinePGVGLevelsAfterMixingTwoLiquidsToolStripMenuItem,
            this.determineNicotineAndPGVGLevelsAfterMixingSeveralLiquidsToolStripMenuItem});
            this.simpleCalculatorsToolStripMenuItem.Name = "simpleCalculatorsToolStripMenuItem";
            this.simpleCalculatorsToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.simpleCalculatorsToolStripMenuItem.Text = "Simple Calculators";
            // 
            // adjustFlavorLevelInJuiceToolStripMenuItem
            // 
            this.adjustFlavorLevelInJuiceToolStripMenuItem.Name = "adjustFlavorLevelInJuiceToolStripMenuItem";
            this.adjustFlavorLevelInJuiceToolStripMenuItem.Size = new System.Drawing.Size(536, 22);
            this.adjustFlavorLevelInJuiceToolStripMenuItem.Text = "Adjust flavor level in juice...";
            this.adjustFlavorLevelInJuiceToolStripMenuItem.Click += new System.EventHandler(this.adjustFlavorLevelInJuiceToolStripMenuItem_Click);
            // 
            // adjustPGVGPercentagesOfAJuiceToolStripMenuItem
            // 
            this.adjustPGVGPercentagesOfAJuiceToolStripMenuItem.Name = "adjustPGVGPercentagesOfAJuiceToolStripMenuItem";
            this.adjustPGVGPercentagesOfAJuiceToolStripMenuItem.Size = new System.Drawing.Size(536, 22);
            this.adjustPGVGPercentagesOfAJuiceToolStripMenuItem.Text = "Adjust PG-VG percentages of a juice...";
            this.adjustPGVGPercentagesOfAJuiceToolStripMenuItem.Click += new System.EventHandler(this.adjustPGVGPercentagesOfAJuiceToolStripMenuItem_Click);
            // 
            // adjustNicotineLevelInJuiceToolStripMenuItem
            // 
            this.adjustNicotineLevelInJuiceToolStripMenuItem.Name = "adjustNicotineLevelInJuiceToolStripMenuItem";
            this.adjustNicotineLevelInJuiceToolStripMenuItem.Size = new System.Drawing.Size(536, 22);
            this.adjustNicotineLevelInJuiceToolStripMenuItem.Text = "Adjust nicotine level in juice...";
            this.adjustNicotineLevelInJuiceToolStripMenuItem.Click += new System.EventHandler(this.adjustNicLevelOfJuiceToolStripMenuItem_Click);
            // 
            // deToolStripMenuItem
            // 
            this.deToolStripMenuItem.Name = "deToolStripMenuItem";
            this.deToolStripMenuItem.Size = new System.Drawing.Size(536, 22);
            this.deToolStripMenuItem.Text = "Determine nicotine level after mixing two liquids...";
            this.deToolStripMenuItem.Click += new System.EventHandler(this.deToolStripMenuItem_Click);
            // 
            // determineAmountOfLiquid2ToAddToLiquid1ToObtainDesiredNicotineLevelToolStripMenuItem
            // 
            this.determineAmountOfLiquid2ToAddToLiquid1ToObtainDesiredNicotineLevelToolStripMenuItem.Name = "determineAmountOfLiquid2ToAddToLiquid1ToObtainDesiredNicotineLevelToolStripMenuItem";
            this.determineAmountOfLiquid2ToAddToLiquid1ToObtainDesiredNicotineLevelToolStripMenuItem.Size = new System.Drawing.Size(536, 22);
            this.determineAmountOfLiquid2ToAddToLiquid1ToObtainDesiredNicotineLevelToolStripMenuItem.Text = "Determine amount of liquid 2 to add to liquid 1 to obtain desired nicotine level..." +
    ".";
            this.determineAmountOfLiquid2ToAddToLiquid1ToObtainDesiredNicotineLevelToolStripMenuItem.Click += new System.EventHandler(this.determineAmountOfLiquid2ToAddToLiquid1ToObtainDesiredNicotineLevelToolStripMenuItem_Click);
            // 
            // determineVolumeNeededOfTwoLiquidsToObtainAKnownVolumeAndNicotineLevelToolStripMenuItem
            // 
            this.determineVolumeNeededOfTwoLiquidsToObtainAKnownVolumeAndNicotineLevelToolStripMenuItem.Name = "determineVolumeNeededOfTwoLiquidsToObtainAKnownVolumeAndNicotineLevelToolStripMenuItem";
            this.determineVolumeNeededOfTwoLiquidsToObtainAKnownVolumeAndNicotineLevelToolStripMenuItem.Size = new System.Drawing.Size(536, 22);
            this.determineVolumeNeededOfTwoLiquidsToObtainAKnownVolumeAndNicotineLevelToolStripMenuItem.Text = "Determine volume needed of two liquids to obtain a known volume and nicotine level" +
    "...";
            this.determineVolumeNeededOfTwoLiquidsToObtainAKnownVolumeAndNicotineLevelToolStripMenuItem.Click += new System.EventHandler(this.determineVolumeNeededOfTwoLiquidsToObtainAKnownVolumeAndNicotineLevelToolStripMenuItem_Click);
            // 
            // determinePGVGLevelsAfterMixingTwoLiquidsToolStripMenuItem
            // 
            this.determinePGVGLevelsAfterMixingTwoLiquidsToolStripMenuItem.Name = "determinePGVGLevelsAfterMixingTwoLiquidsToolStripMenuItem";
            this.determinePGVGLevelsAfterMixingTwoLiquidsToolStripMenuItem.Size = new System.Drawing.Size(536, 22);
            this.determinePGVGLevelsAfterMixingTwoLiquidsToolStripMenuItem.Text = "Determine PG/VG levels after mixing two liquids...";
            this.determinePGVGLevelsAfterMixingTwoLiquidsToolStripMenuItem.Click += new System.EventHandler(this.determinePGVGLevelsAfterMixingTwoLiquidsToolStripMenuItem_Click);
            // 
            // determineNicotineAndPGVGLevelsAfterMixingSeveralLiquidsToolStripMenuItem
            // 
            this.determineNicotineAndPGVGLevelsAfterMixingSeveralLiquidsToolStripMenuItem.Name = "determineNicotineAndPGVGLevelsAfterMixingSeveralLiquidsToolStripMenuItem";
            this.determineNicotineAndPGVGLevelsAfterMixingSeveralLiquidsToolStripMenuItem.Size = new System.Drawing.Size(536, 22);
            this.determineNicotineAndPGVGLevelsAfterMixingSeveralLiquidsToolStripMenuItem.Text = "Determine nicotine and PG/VG levels after mixing several liquids...";
            this.determineNicotineAndPGVGLevelsAfterMixingSeveralLiquidsToolStripMenuItem.Click += new System.EventHandler(this.determineNicotineAndPGVGLevelsAfterMixingSeveralLiquidsToolStripMenuItem_Click);
            // 
            // MergeRecipesToolStripMenuItem
            // 
            this.MergeRecipesToolStripMenuItem.Name = "MergeRecipesToolStripMenuItem";
            this.MergeRecipesToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.MergeRecipesToolStripMenuItem.Text = "Merge two recipes";
            this.MergeRecipesToolStripMenuItem.Click += new System.EventHandler(this.MergeRecipesToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(313, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(316, 22);
            this.toolStripMenuItem3.Text = "Display all recipes";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click_1);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(313, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.optionsToolStripMenuItem.Text = "Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(313, 6);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(316, 22);
            this.toolStripMenuItem6.Text = "Build/Generate custom report";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(313, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(316, 22);
            this.toolStripMenuItem5.Text = "Hot key options";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // backupOptionsToolStripMenuItem
            // 
            this.backupOptionsToolStripMenuItem.Name = "backupOptionsToolStripMenuItem";
            this.backupOptionsToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.backupOptionsToolStripMenuItem.Text = "Backup Options";
            this.backupOptionsToolStripMenuItem.Visible = false;
            this.backupOptionsToolStripMenuItem.Click += new System.EventHandler(this.backupOptionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(313, 6);
            // 
            // howMuchNicotineDoINeedToolStripMenuItem
            // 
            this.howMuchNicotineDoINeedToolStripMenuItem.Name = "howMuchNicotineDoINeedToolStripMenuItem";
            this.howMuchNicotineDoINeedToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.howMuchNicotineDoINeedToolStripMenuItem.Text = "How much nicotine do I need";
            this.howMuchNicotineDoINeedToolStripMenuItem.Click += new System.EventHandler(this.howMuchNicotineDoINeedToolStripMenuItem_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(313, 6);
            // 
            // minMaxToolStripMenuItem
            // 
            this.minMaxToolStripMenuItem.Name = "minMaxToolStripMenuItem";
            this.minMaxToolStripMenuItem.Size = new System.Drawing.Size(316, 22);
            this.minMaxToolStripMenuItem.Text = "Show minimize/maximize buttons";
            this.minMaxToolStripMenuItem.Click += new System.EventHandler(this.ShowMinimizeMaximizeClick);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayHelpToolStripMenuItem,
            this.viewReadMeToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem1,
            this.makeADonationViaPayPalToolStripMenuItem,
            this.aboutToolStripMenuItem1});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.aboutToolStripMenuItem.Text = "&Help";
            // 
            // displayHelpToolStripMenuItem
            // 
            this.displayHelpToolStripMenuItem.Name = "displayHelpToolStripMenuItem";
            this.displayHelpToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.displayHelpToolStripMenuItem.Text = "Display Help";
            this.displayHelpToolStripMenuItem.Click += new System.EventHandler(this.displayHelpToolStripMenuItem_Click);
            // 
            // viewReadMeToolStripMenuItem
            // 
            this.viewReadMeToolStripMenuItem.Name = "viewReadMeToolStripMenuItem";
            this.viewReadMeToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.viewReadMeToolStripMenuItem.Text = "View ReadMe";
            this.viewReadMeToolStripMenuItem.Click += new System.EventHandler(this.viewReadMeToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem1
            // 
            this.checkForUpdatesToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkOnlineForUpdatesToolStripMenuItem,
            this.toolStripSeparator20,
            this.googleDriveToolStripMenuItem,
            this.dropBoxToolStripMenuItem,
            this.autoUpdateToolStripMenuItem});
            this.checkForUpdatesToolStripMenuItem1.Name = "checkForUpdatesToolStripMenuItem1";
            this.checkForUpdatesToolStripMenuItem1.Size = new System.Drawing.Size(219, 22);
            this.checkForUpdatesToolStripMenuItem1.Text = "Check for Updates";
            // 
            // checkOnlineForUpdatesToolStripMenuItem
            // 
            this.checkOnlineForUpdatesToolStripMenuItem.Name = "checkOnlineForUpdatesToolStripMenuItem";
            this.checkOnlineForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.checkOnlineForUpdatesToolStripMenuItem.Text = "Check online for updates";
            this.checkOnlineForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForLiveUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(203, 6);
            // 
            // googleDriveToolStripMenuItem
            // 
            this.googleDriveToolStripMenuItem.Name = "googleDriveToolStripMenuItem";
            this.googleDriveToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.googleDriveToolStripMenuItem.Text = "Google Drive";
            this.googleDriveToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // dropBoxToolStripMenuItem
            // 
            this.dropBoxToolStripMenuItem.Name = "dropBoxToolStripMenuItem";
            this.dropBoxToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.dropBoxToolStripMenuItem.Text = "DropBox";
            this.dropBoxToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesDropBoxToolStripMenuItem_Click);
            // 
            // autoUpdateToolStripMenuItem
            // 
            this.autoUpdateToolStripMenuItem.Name = "autoUpdateToolStripMenuItem";
            this.autoUpdateToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.autoUpdateToolStripMenuItem.Text = "Auto update";
            this.autoUpdateToolStripMenuItem.Visible = false;
            this.autoUpdateToolStripMenuItem.Click += new System.EventHandler(this.autoUpdateToolStripMenuItem_Click);
            // 
            // makeADonationViaPayPalToolStripMenuItem
            // 
            this.makeADonationViaPayPalToolStripMenuItem.Name = "makeADonationViaPayPalToolStripMenuItem";
            this.makeADonationViaPayPalToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.makeADonationViaPayPalToolStripMenuItem.Text = "Make a donation via PayPal";
            this.makeADonationViaPayPalToolStripMenuItem.Click += new System.EventHandler(this.makeADonationViaPayPalToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(219, 22);
            this.aboutToolStripMenuItem1.Text = "&About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // comboBoxRecipes
            // 
            this.comboBoxRecipes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxRecipes.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxRecipes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxRecipes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecipes.Enabled = false;
            this.comboBoxRecipes.FormattingEnabled = true;
            this.helpProvider1.SetHelpString(this.comboBoxRecipes, "Select a recipe from the list of existing recipes.");
            this.comboBoxRecipes.Location = new System.Drawing.Point(64, 145);
            this.comboBoxRecipes.Name = "comboBoxRecipes";
            this.helpProvider1.SetShowHelp(this.comboBoxRecipes, true);
            this.comboBoxRecipes.Size = new System.Drawing.Size(330, 21);
            this.comboBoxRecipes.TabIndex = 3;
            this.comboBoxRecipes.SelectedIndexChanged += new System.EventHandler(this.comboBoxRecipes_SelectedIndexChanged);
            this.comboBoxRecipes.MouseEnter += new System.EventHandler(this.comboBoxRecipes_MouseEnter);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonFlavorPercentage,
            this.toolStripButtonNewRecipe,
            this.toolStripButtonRename,
            this.toolStripButtonDeleteRecipe,
            this.toolStripSeparator10,
            this.toolStripButtonManageIngredients,
            this.toolStripSeparator11,
            this.toolStripButtonInventory,
            this.toolStripButtonCurrentInventory,
            this.toolStripButtonMakeRecipe,
            this.toolStripButtonAddToShopList,
            this.toolStripSeparator12,
            this.toolStripButtonSave,
            this.toolStripButtonExit,
            this.toolStripDropDownButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1050, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonFlavorPercentage
            // 
            this.toolStripButtonFlavorPercentage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFlavorPercentage.Image")));
            this.toolStripButtonFlavorPercentage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFlavorPercentage.Name = "toolStripButtonFlavorPercentage";
            this.toolStripButtonFlavorPercentage.Size = new System.Drawing.Size(72, 22);
            this.toolStripButtonFlavorPercentage.Text = "Flavor %";
            this.toolStripButtonFlavorPercentage.Click += new System.EventHandler(this.toolStripButtonFlavorPercentage_Click);
            // 
            // toolStripButtonNewRecipe
            // 
            this.toolStripButtonNewRecipe.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNewRecipe.Image")));
            this.toolStripButtonNewRecipe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewRecipe.Name = "toolStripButtonNewRecipe";
            this.toolStripButtonNewRecipe.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonNewRecipe.Text = "New";
            this.toolStripButtonNewRecipe.ToolTipText = "Add new recipe";
            this.toolStripButtonNewRecipe.Click += new System.EventHandler(this.buttonNewRecipe_Click);
            // 
            // toolStripButtonRename
            // 
            this.toolStripButtonRename.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRename.Image")));
            this.toolStripButtonRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRename.Name = "toolStripButtonRename";
            this.toolStripButtonRename.Size = new System.Drawing.Size(70, 22);
            this.toolStripButtonRename.Text = "Rename";
            this.toolStripButtonRename.ToolTipText = "Rename recipe";
            this.toolStripButtonRename.Click += new System.EventHandler(this.renameRecipeToolStripMenuItem_Click);
            // 
            // toolStripButtonDeleteRecipe
            // 
            this.toolStripButtonDeleteRecipe.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDeleteRecipe.Image")));
            this.toolStripButtonDeleteRecipe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeleteRecipe.Name = "toolStripButtonDeleteRecipe";
            this.toolStripButtonDeleteRecipe.Size = new System.Drawing.Size(60, 22);
            this.toolStripButtonDeleteRecipe.Text = "Delete";
            this.toolStripButtonDeleteRecipe.ToolTipText = "Delete recipe";
            this.toolStripButtonDeleteRecipe.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonManageIngredients
            // 
            this.toolStripButtonManageIngredients.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonManageIngredients.Image")));
            this.toolStripButtonManageIngredients.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonManageIngredients.Name = "toolStripButtonManageIngredients";
            this.toolStripButtonManageIngredients.Size = new System.Drawing.Size(86, 22);
            this.toolStripButtonManageIngredients.Text = "Ingredients";
            this.toolStripButtonManageIngredients.ToolTipText = "Manage Ingredients";
            this.toolStripButtonManageIngredients.Click += new System.EventHandler(this.buttonManage_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonInventory
            // 
            this.toolStripButtonInventory.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonInventory.Image")));
            this.toolStripButtonInventory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInventory.Name = "toolStripButtonInventory";
            this.toolStripButtonInventory.Size = new System.Drawing.Size(114, 22);
            this.toolStripButtonInventory.Text = "&Adjust inventory";
            this.toolStripButtonInventory.ToolTipText = "Increase or decrease inventory";
            this.toolStripButtonInventory.Click += new System.EventHandler(this.buttonAdjustInventory_Click);
            // 
            // toolStripButtonCurrentInventory
            // 
            this.toolStripButtonCurrentInventory.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCurrentInventory.Image")));
            this.toolStripButtonCurrentInventory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCurrentInventory.Name = "toolStripButtonCurrentInventory";
            this.toolStripButtonCurrentInventory.Size = new System.Drawing.Size(120, 22);
            this.toolStripButtonCurrentInventory.Text = "&Current inventory";
            this.toolStripButtonCurrentInventory.Click += new System.EventHandler(this.toolStripButtonCurrentInventory_Click);
            // 
            // toolStripButtonMakeRecipe
            // 
            this.toolStripButtonMakeRecipe.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMakeRecipe.Image")));
            this.toolStripButtonMakeRecipe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMakeRecipe.Name = "toolStripButtonMakeRecipe";
            this.toolStripButtonMakeRecipe.Size = new System.Drawing.Size(91, 22);
            this.toolStripButtonMakeRecipe.Text = "Make recipe";
            this.toolStripButtonMakeRecipe.ToolTipText = "Update last made and reduce inventory";
            this.toolStripButtonMakeRecipe.Click += new System.EventHandler(this.toolStripButtonMakeRecipe_Click);
            // 
            // toolStripButtonAddToShopList
            // 
            this.toolStripButtonAddToShopList.Enabled = false;
            this.toolStripButtonAddToShopList.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAddToShopList.Image")));
            this.toolStripButtonAddToShopList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddToShopList.Name = "toolStripButtonAddToShopList";
            this.toolStripButtonAddToShopList.Size = new System.Drawing.Size(134, 22);
            this.toolStripButtonAddToShopList.Text = "Add to shopping list";
            this.toolStripButtonAddToShopList.ToolTipText = "Add to shopping list";
            this.toolStripButtonAddToShopList.Click += new System.EventHandler(this.toolStripButtonAddToShopList_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(51, 22);
            this.toolStripButtonSave.Text = "Save";
            this.toolStripButtonSave.ToolTipText = "Save juice file";
            this.toolStripButtonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // toolStripButtonExit
            // 
            this.toolStripButtonExit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExit.Image")));
            this.toolStripButtonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExit.Name = "toolStripButtonExit";
            this.toolStripButtonExit.Size = new System.Drawing.Size(45, 22);
            this.toolStripButtonExit.Text = "Exit";
            this.toolStripButtonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripMenuItem,
            this.printLabelToolStripMenuItem1});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(61, 22);
            this.toolStripDropDownButton1.Text = "Print";
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printRecipeToolStripMenuItem_Click);
            // 
            // printLabelToolStripMenuItem1
            // 
            this.printLabelToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("printLabelToolStripMenuItem1.Image")));
            this.printLabelToolStripMenuItem1.Name = "printLabelToolStripMenuItem1";
            this.printLabelToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            this.printLabelToolStripMenuItem1.Text = "Print label";
            this.printLabelToolStripMenuItem1.Click += new System.EventHandler(this.toolStripButtonPrintLabel_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyRecipeToolStripMenuItem1,
            this.copyRecipeText2toolStripMenuItem,
            this.copyRecipeToClipboardAsHTMLToolStripMenuItem,
            this.copyRecipeToClipboardAsHTMLTextToolStripMenuItem,
            this.testToolStripMenuItem1,
            this.testToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(276, 136);
            this.contextMenuStrip1.Text = "Copy recipe as BBCode (E-Cig forum)";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // copyRecipeToolStripMenuItem1
            // 
            this.copyRecipeToolStripMenuItem1.Name = "copyRecipeToolStripMenuItem1";
            this.copyRecipeToolStripMenuItem1.Size = new System.Drawing.Size(275, 22);
            this.copyRecipeToolStripMenuItem1.Text = "&Copy recipe as plain text";
            this.copyRecipeToolStripMenuItem1.Click += new System.EventHandler(this.copyRecipeToolStripMenuItem1_Click);
            // 
            // copyRecipeText2toolStripMenuItem
            // 
            this.copyRecipeText2toolStripMenuItem.Name = "copyRecipeText2toolStripMenuItem";
            this.copyRecipeText2toolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.copyRecipeText2toolStripMenuItem.Text = "Copy recipe as plain text (basic recipe)";
            this.copyRecipeText2toolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // copyRecipeToClipboardAsHTMLToolStripMenuItem
            // 
            this.copyRecipeToClipboardAsHTMLToolStripMenuItem.Name = "copyRecipeToClipboardAsHTMLToolStripMenuItem";
            this.copyRecipeToClipboardAsHTMLToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.copyRecipeToClipboardAsHTMLToolStripMenuItem.Text = "Copy recipe as HTML";
            this.copyRecipeToClipboardAsHTMLToolStripMenuItem.Click += new System.EventHandler(this.copyRecipeToClipboardAsHTMLToolStripMenuItem_Click);
            // 
            // copyRecipeToClipboardAsHTMLTextToolStripMenuItem
            // 
            this.copyRecipeToClipboardAsHTMLTextToolStripMenuItem.Name = "copyRecipeToClipboardAsHTMLTextToolStripMenuItem";
            this.copyRecipeToClipboardAsHTMLTextToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.copyRecipeToClipboardAsHTMLTextToolStripMenuItem.Text = "Copy recipe as HTML text";
            this.copyRecipeToClipboardAsHTMLTextToolStripMenuItem.Click += new System.EventHandler(this.copyRecipeToClipboardAsHTMLTextToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem1
            // 
            this.testToolStripMenuItem1.Name = "testToolStripMenuItem1";
            this.testToolStripMenuItem1.Size = new System.Drawing.Size(275, 22);
            this.testToolStripMenuItem1.Text = "Copy recipe as BBCode (ECF)";
            this.testToolStripMenuItem1.Click += new System.EventHandler(this.testToolStripMenuItem1_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.testToolStripMenuItem.Text = "Copy recipe as MarkDown (reddit)";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // collapsiblePanelControl1
            // 
            this.collapsiblePanelControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanelControl1.CaptionBackColor1 = System.Drawing.Color.White;
            this.collapsiblePanelControl1.CaptionBackColor2 = System.Drawing.SystemColors.ActiveCaption;
            this.collapsiblePanelControl1.CaptionBottomBorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collapsiblePanelControl1.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanelControl1.CaptionForeColor = System.Drawing.SystemColors.ControlText;
            this.collapsiblePanelControl1.CaptionHeight = 25;
            this.collapsiblePanelControl1.CaptionText = "  Filter recipes by";
            this.collapsiblePanelControl1.CaptionTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.collapsiblePanelControl1.Controls.Add(this.checkBoxAvailableInventory);
            this.collapsiblePanelControl1.Controls.Add(this.label3);
            this.collapsiblePanelControl1.Controls.Add(this.label2);
            this.collapsiblePanelControl1.Controls.Add(this.comboBoxCategories);
            this.collapsiblePanelControl1.Location = new System.Drawing.Point(12, 54);
            this.collapsiblePanelControl1.Margin = new System.Windows.Forms.Padding(2);
            this.collapsiblePanelControl1.Name = "collapsiblePanelControl1";
            this.collapsiblePanelControl1.PanelAnimation = false;
            this.collapsiblePanelControl1.PanelAnimationSpeed = JuiceCalculator.CollapsiblePanelControl.AnimationSpeed.SpeedNormal;
            this.collapsiblePanelControl1.PanelExpanded = true;
            this.collapsiblePanelControl1.Size = new System.Drawing.Size(472, 65);
            this.collapsiblePanelControl1.TabIndex = 8;
            this.collapsiblePanelControl1.PanelExpandedEvent += new JuiceCalculator.CollapsiblePanelControl.PanelExpanededHandler(this.CollapsablePanel_CollapseExpand);
            this.collapsiblePanelControl1.PanelCollapsedEvent += new JuiceCalculator.CollapsiblePanelControl.PanelExpanededHandler(this.CollapsablePanel_CollapseExpand);
            // 
            // checkBoxAvailableInventory
            // 
            this.checkBoxAvailableInventory.AutoSize = true;
            this.checkBoxAvailableInventory.Location = new System.Drawing.Point(294, 36);
            this.checkBoxAvailableInventory.Name = "checkBoxAvailableInventory";
            this.checkBoxAvailableInventory.Size = new System.Drawing.Size(115, 17);
            this.checkBoxAvailableInventory.TabIndex = 3;
            this.checkBoxAvailableInventory.Text = "Available inventory";
            this.checkBoxAvailableInventory.UseVisualStyleBackColor = true;
            this.checkBoxAvailableInventory.CheckedChanged += new System.EventHandler(this.checkBoxFilterByInventory_CheckChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(256, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "OR";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Recipe category";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // comboBoxCategories
            // 
            this.comboBoxCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategories.FormattingEnabled = true;
            this.comboBoxCategories.Location = new System.Drawing.Point(110, 34);
            this.comboBoxCategories.Name = "comboBoxCategories";
            this.comboBoxCategories.Size = new System.Drawing.Size(121, 21);
            this.comboBoxCategories.TabIndex = 1;
            this.comboBoxCategories.SelectedIndexChanged += new System.EventHandler(this.comboBoxCategories_SelectedIndexChanged);
            // 
            // recipeControl1
            // 
            this.recipeControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recipeControl1.Enabled = false;
            this.recipeControl1.Location = new System.Drawing.Point(12, 125);
            this.recipeControl1.Margin = new System.Windows.Forms.Padding(4);
            this.recipeControl1.Name = "recipeControl1";
            this.recipeControl1.RecipeAssociatedWithControl = null;
            this.recipeControl1.ShowPictureBox = true;
            this.recipeControl1.Size = new System.Drawing.Size(1026, 466);
            this.recipeControl1.TabIndex = 1;
            this.recipeControl1.RecipeRatingChanged += new RecipeControl.RecipeRatingChangedEventHandler(this.recipeControl1_RecipeRatingChanged);
            this.recipeControl1.ViewIngredientEvent += new RecipeControl.ViewUpdateIngredientEventHander(this.recipeControl1_ViewIngredientEvent);
            this.recipeControl1.FindReplaceIngredientEvent += new RecipeControl.FindReplaceIngredientEventHander(this.recipeControl1_FindIngredientEvent);
            // 
            // toolTip2
            // 
            this.toolTip2.AutomaticDelay = 1000;
            this.toolTip2.AutoPopDelay = 32500;
            this.toolTip2.InitialDelay = 10;
            this.toolTip2.ReshowDelay = 1;
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1050, 600);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.collapsiblePanelControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.comboBoxRecipes);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.recipeControl1);
            this.Controls.Add(this.menuStrip1);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(914, 400);
            this.Name = "MainForm";
            this.SaveRestoreLocation = true;
            this.Text = "Recipe Calculator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.collapsiblePanelControl1.ResumeLayout(false);
            this.collapsiblePanelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
