/*
 * Holds the program's hot key settings and the fixed tables that describe them. HotKeyDefinitions
 * owns one mutable list, UserDefinedHotKeys, of HotKeyEntry records. Each record ties a window, a
 * modifier combination and a character to an action, and the list is what XmlSerializer writes and
 * reads. The constructor starts the list empty, and AddDefaultKeyEntries swaps in a fresh copy of
 * the built-in set. The static tables WindowList, SpecialLabelList and KeyList pair enum values
 * with display text, and the three label classes return that text from ToString, so their objects
 * show as the text wherever they are converted to a string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SelroFen
{
    /// <summary>
    /// Container for the user's hot keys plus the shared lookup data behind them. Only instance
    /// data is saved. UserDefinedHotKeys is its one public instance field, while WindowList,
    /// SpecialLabelList and KeyList are static, and XmlSerializer skips static fields whether or
    /// not they carry XmlIgnore. The nested enums are types, not data, so they are not saved
    /// either. Any public instance field or property added here becomes part of the saved XML, so
    /// its type must be one XmlSerializer can handle.
    /// </summary>
    public class HotKeyDefinitions
    {
        #region constructor
        /// <summary>
        /// Leaves the list empty rather than filled with defaults, so a new instance has zero hot
        /// keys until AddDefaultKeyEntries is called. XmlSerializer also needs this public
        /// parameterless constructor to create the object when reading saved settings.
        /// </summary>
        public HotKeyDefinitions()
        {
            // Creating the list here means a new instance shows an empty list instead of null.
            // Because the field is public, outside code can still replace it or set it to null.
            UserDefinedHotKeys = new List<HotKeyEntry>();
        }

        #endregion
        
        // public properties
        public List<HotKeyEntry> UserDefinedHotKeys;

        // replace the user defined keys with the default keys
        public void AddDefaultKeyEntries()
        {
            // GetDefaultKeyEntries builds a new array with new entry objects on every call, so the
            // result shares nothing with earlier calls.
            HotKeyEntry[] defaultEntries = GetDefaultKeyEntries();
            // Assigns a new List copied from the array, discarding every entry the user had
            // instead of merging with them. Code that kept a reference to the old list object
            // keeps seeing the old entries, because the field now points at a different list.
            // Example: with three user entries present, after this call the field holds the eleven
            // defaults and Count is 11.
            UserDefinedHotKeys = defaultEntries.ToList();
        }

        // default hot keys
        public HotKeyEntry[] GetDefaultKeyEntries()
        {
            // Eleven entries, all for MainForm: nine under Ctrl and two under Alt, each using a
            // lower-case letter. The character 'a' appears twice, as Ctrl+a for AddToShoppingList
            // and Alt+a for AdjustInventory. So an entry is told apart by window, modifier and key
            // together, not by the key alone. Each action used here also has a MainForm row in
            // KeyList, which supplies its display text.
            return new HotKeyEntry[]
            {
                new HotKeyEntry(WindowTypes.MainForm, SpecialKeys.Control, 'p', KeyFunctions.PrintRecipe),
                new HotKeyEntry(WindowTypes.MainForm, SpecialKeys.Control, 's', KeyFunctions.SaveRecipe),
                new HotKeyEntry(WindowTypes.MainForm, SpecialKeys.Control, 'n', KeyFunctions.NewRecipe),
                new HotKeyEntry(WindowTypes.MainForm, SpecialKeys.Control, 'd', KeyFunctions.DeleteRecipe),
                new HotKeyEntry(WindowTypes.MainForm, SpecialKeys.Control, 'f', KeyFunctions.AdjustFlavorPercentage),
                new HotKeyEntry(WindowTypes.MainForm, SpecialKeys.Control, 'x', KeyFunctions.ExitRecipe),
                new HotKeyEntry(WindowTypes.MainForm, SpecialKeys.Control, 'r', KeyFunctions.RenameRecipe),
                new HotKeyEntry(WindowTypes.MainForm, SpecialKeys.Control, 'i', KeyFunctions.OpenIngredients),
                new HotKeyEntry(WindowTypes.MainForm, SpecialKeys.Control, 'a', KeyFunctions.AddToShoppingList),
                new HotKeyEntry(WindowTypes.MainForm, SpecialKeys.Alt, 'a', KeyFunctions.AdjustInventory),
                new HotKeyEntry(WindowTypes.MainForm, SpecialKeys.Alt, 'c', KeyFunctions.DisplayCurrentInventory)
            };
        }

        // array of the keys and descriptions
        [XmlIgnore]
        public static HotKeyWindowLabels[] WindowList =
        {
            new HotKeyWindowLabels(WindowTypes.MainForm, "Recipe window"),
            new HotKeyWindowLabels(WindowTypes.IngredientWindow, "Ingredient window"),
            new HotKeyWindowLabels(WindowTypes.OptionsWindow, "Options window"),
            new HotKeyWindowLabels(WindowTypes.InventoryWindow, "Inventory window"),
            new HotKeyWindowLabels(WindowTypes.HotKeyOptions, "Hot key options window"),
            new HotKeyWindowLabels(WindowTypes.ReduceIncreaseInventory, "Reduce/Increase inventory"),
            new HotKeyWindowLabels(WindowTypes.NewRecipeWindow, "New recipe window"),
            new HotKeyWindowLabels(WindowTypes.ShoppingListAddIngredientsWindow, "Shopping list add ingredients"),
            new HotKeyWindowLabels(WindowTypes.ShoppingListAddItemWindow, "Shopping list add items"),
            new HotKeyWindowLabels(WindowTypes.ShoppingListWindow, "Shopping list window"),
            new HotKeyWindowLabels(WindowTypes.ShoppingListEditVendors, "Shopping list edit vendors window"),
            new HotKeyWindowLabels(WindowTypes.EditManufacturerWindow, "Edit manufacturers window"),
            new HotKeyWindowLabels(WindowTypes.SearchReplaceWindow, "Find and Replace ingredients window"),
            new HotKeyWindowLabels(WindowTypes.SearchRecipesWindow, "Search for recipes"),
            new HotKeyWindowLabels(WindowTypes.AdjustFlavorPercentages, "Adjust flavor percentages window"),
            new HotKeyWindowLabels(WindowTypes.AdjustTotalFlavorPercentages, "Adjust total flavor percentages"),
            new HotKeyWindowLabels(WindowTypes.BuildRecipeWindow, "Build recipe window"),
            new HotKeyWindowLabels(WindowTypes.CombineRecipesWindow, "Merge two recipes window"),
            new HotKeyWindowLabels(WindowTypes.DiluteNicWindow, "Dilute nicotine window"),
            new HotKeyWindowLabels(WindowTypes.ExportRecipes, "Export to juice file window"),
            new HotKeyWindowLabels(WindowTypes.CreateFlavorBase, "Create flavor base window"),
            new HotKeyWindowLabels(WindowTypes.ImportStarterWindow, "Import from starter kit"),
            new HotKeyWindowLabels(WindowTypes.ImportXMLWindow, "Import EJC recipe file window"),
            new HotKeyWindowLabels(WindowTypes.ImportXMLResultsWindow, "Import results window"),
            new HotKeyWindowLabels(WindowTypes.ImportTextWindow, "Import pasted text window"),
            new HotKeyWindowLabels(WindowTypes.AdvLabelDesignWindow, "Advanced label designer window"),
            new HotKeyWindowLabels(WindowTypes.LabelPaperWindow, "Label paper designer window"),
            new HotKeyWindowLabels(WindowTypes.ModifyRecipeWindow, "Modify recipe window"),
            new HotKeyWindowLabels(WindowTypes.PrintLabelAdvanced, "Print label advanced window"),
            new HotKeyWindowLabels(WindowTypes.PrintLabelWindow, "Print label window"),
            new HotKeyWindowLabels(WindowTypes.RecipeHistoryWindow, "Recipe history window"),
            new HotKeyWindowLabels(WindowTypes.RestoreWindow, "Restore files window"),
            new HotKeyWindowLabels(WindowTypes.CustomReportsDesigner, "Custom reports designer"),
            new HotKeyWindowLabels(WindowTypes.CustomNewReportWindow, "Custom report -Create new report window"),
            new HotKeyWindowLabels(WindowTypes.CustomDefineReportData, "Custom report - Define column data")
        };    

        /// <summary>
        /// Identifies the window a hot key belongs to. Members take implicit values from 0
        /// (MainForm) to 34 (CustomDefineReportData) in declaration order. WindowList has one label
        /// per member in that same order, so WindowList[(int)w] labels w; a new member needs its
        /// WindowList row at the matching position to keep that true. XmlSerializer writes enum
        /// fields by member name, so renaming a member breaks reading settings saved under the old
        /// name. Inserting a member shifts the numeric values of those after it.
        /// </summary>
        public enum WindowTypes
        {
            /// <summary>
            /// Value 0, so it is also the WindowType of a HotKeyEntry made by the parameterless
            /// constructor before any field is set.
            /// </summary>
            MainForm,
            IngredientWindow,
            OptionsWindow,
            InventoryWindow,
            /// <summary>
            /// Same name as KeyFunctions.HotKeyOptions but a different enum. This member names the
            /// hot key options window itself, while the KeyFunctions member is a MainForm action
            /// that KeyList labels Hot key options.
            /// </summary>
            HotKeyOptions,
            ReduceIncreaseInventory,
            NewRecipeWindow,
            /// <summary>
            /// ShoppingListAddIngredientsWindow and ShoppingListAddItemWindow are separate windows.
            /// KeyList gives them their own ShopAdd and ShopItem actions, apart from those of
            /// ShoppingListWindow.
            /// </summary>
            ShoppingListAddIngredientsWindow,
            ShoppingListAddItemWindow,
            ShoppingListWindow,
            ShoppingListEditVendors,
            EditManufacturerWindow,
            SearchReplaceWindow,
            SearchRecipesWindow,
            AdjustFlavorPercentages,
            AdjustTotalFlavorPercentages,
            BuildRecipeWindow,
            CombineRecipesWindow,
            DiluteNicWindow,
            ExportRecipes,
            CreateFlavorBase,
            ImportStarterWindow,
            /// <summary>
            /// Its WindowList label reads Import EJC recipe file window; the text users see comes
            /// from that table, not from the member name.
            /// </summary>
            ImportXMLWindow,
            ImportXMLResultsWindow,
            ImportTextWindow,
            AdvLabelDesignWindow,
            LabelPaperWindow,
            ModifyRecipeWindow,
            /// <summary>
            /// Shares its name with the MainForm action KeyFunctions.PrintLabelAdvanced. The two
            /// enums are unrelated types, so a value of one cannot be compared with the other
            /// without a cast.
            /// </summary>
            PrintLabelAdvanced,
            PrintLabelWindow,
            RecipeHistoryWindow,
            RestoreWindow,
            CustomReportsDesigner,
            CustomNewReportWindow,
            /// <summary>
            /// Value 34, the last of 35 members; WindowList ends with the row for it.
            /// </summary>
            CustomDefineReportData
        };

        /// <summary>
        /// Names the actions a hot key can trigger, grouped by window in the comments. Values are
        /// implicit and sequential from CustomNewCreate = 0, so the parameterless HotKeyEntry
        /// constructor leaves KeyFunction at CustomNewCreate. The enum does not record which window
        /// an action belongs to. That comes from the WindowType of the matching KeyList row, and a
        /// saved entry stores both. Saved settings hold member names, so renaming a member breaks
        /// loading old entries that use it.
        /// </summary>
        public enum KeyFunctions
        {
            // custom reports designer window - new report window
            CustomNewCreate,
            CustomNewCancel,
            // custom reports designer window - define report data
            CustomDataApply,
            CustomDataCancel,
            // custom reports designer window
            CustomExport,
            /// <summary>
            /// Inside each group the member order differs from the order of the matching KeyList
            /// rows; nothing ties the two orders together, so either can be rearranged alone.
            /// </summary>
            CustomImport,
            CustomHowTo,
            CustomDeleteReport,
            CustomCreateNewReport,
            CustomAddColumn,
            CustomDeleteColumn,
            CustomDefineData,
            CustomCreateTxtFile,
            /// <summary>
            /// CustomSave and CustomClose appear in KeyList as Save and Exit for
            /// CustomReportsDesigner. The visible text is set per row, not derived from the member
            /// name.
            /// </summary>
            CustomSave,
            CustomClose,
            CustomCopy,
            CustomRename,
            // restore juice files window
            RestoreBrowse,
            RestoreOpen,
            /// <summary>
            /// KeyList labels the RestoreWindow actions with text such as Browse, Open file and
            /// Restore juice file. The enum name alone does not give what is shown.
            /// </summary>
            RestoreJuiceFile,
            RestoreSheetDefinitions,
            RestoreLabelDefinitions,
            RestoreCustomReports,
            RestoreOptions,
            RestoreExit,
            // recipe history window
            RecipeHistoryExit,
            // print label window
            PrintLblManageTypes,
            /// <summary>
            /// Print label window actions; KeyList labels PrintLblPrintPreview Print preview, a
            /// separate action from PrintLblPrint.
            /// </summary>
            PrintLblChangeFont,
            PrintLblPrint,
            PrintLblPrintPreview,
            PrintLblExit,
            // print label advanced window
            PrintAdvManageTypes,
            /// <summary>
            /// These PrintAdv members belong to WindowTypes.PrintLabelAdvanced in KeyList, not to
            /// PrintLabelWindow, though both windows have Print, Manage types and Exit rows.
            /// </summary>
            PrintAdvManageLabels,
            PrintAdvAddToPrintList,
            PrintAdvRemoveLabel,
            PrintAdvRemoveAll,
            PrintAdvPrint,
            PrintAdvExit,
            // modify recipe window
            ModifyCalculate,
            /// <summary>
            /// KeyList shows ModifyCalculate as Calculate desired percentage and
            /// ModifyAddIngredient as Add ingredient for ModifyRecipeWindow.
            /// </summary>
            ModifyAddIngredient,
            ModifyPrint,
            ModifySaveAs,
            ModifyExit,
            // label paper window
            LabelPaperCreate,
            LabelPaperRename,
            LabelPaperDelete,
            LabelPaperExit,
            // Advanced label designer window
            AdvLabelNewLabel,
            /// <summary>
            /// KeyList labels the AdvLabel...Font members as fonts for parts of a label, such as
            /// Date font or Nic font. AdvLabelBrowseFont, though, is labelled Browse for image, so
            /// look up the KeyList row to see what a member is shown as.
            /// </summary>
            AdvLabelDeleteLabel,
            AdvLabelManageTypes,
            AdvLabelRecipeFont,
            AdvLabelPGVGFont,
            AdvLabelNicFont,
            AdvLabelLiteralFont,
            AdvLabelDateFont,
            AdvLabelLastMadeFont,
            AdvLabelAmountFont,
            AdvLabelBrowseFont,
            AdvLabelExit,
            // import recipe file
            ImportResultExit,
            // import recipe text
            ImportTextImport,
            /// <summary>
            /// ImportTextImport and ImportTextExit belong to ImportTextWindow, which WindowList
            /// labels Import pasted text window. ImportResultExit above belongs to
            /// ImportXMLResultsWindow.
            /// </summary>
            ImportTextExit,
            // main form
            SaveRecipe, SaveAsRecipe, ExitRecipe, PrintRecipe, PrintAllRecipes, PrintIngredients, PrintInventory, PrintLabelFromMainForm,
            /// <summary>
            /// MainForm actions are declared several per line, but each is a separate member with
            /// its own consecutive value. Reordering within a line shifts values just as reordering
            /// across lines would.
            /// </summary>
            AdjustFlavorPercentage, NewRecipe, RenameRecipe, CopyRecipe, DeleteRecipe, OpenIngredients, AdjustInventory, DisplayCurrentInventory,
            /// <summary>
            /// PrintLabel, PrintLabelAdvanced and PrintLabelFromMainForm are three distinct
            /// MainForm actions; KeyList labels the last one Print label button using default
            /// values.
            /// </summary>
            MakeRecipe, AddToShoppingList, OpenJuiceFile, PrintLabel, PrintLabelAdvanced, SearchForRecipes,
            /// <summary>
            /// MaxPG and MaxVG appear in KeyList as Set max PG and Set max VG;
            /// CreateFlavorBaseFromRecipe is the MainForm action, separate from the
            /// CreateFlavorBase window.
            /// </summary>
            EditVendors, MaxPG, MaxVG, FindReplaceIngredients, MaintainManufacturerList, CreateFlavorBaseFromRecipe, ViewCurrentInventory,
            /// <summary>
            /// HotKeyOptions here is the MainForm action. AddIngredient, labelled Add ingredient to
            /// recipe, is separate from the BuildAdd, CombineAddIngredient and ModifyAddIngredient
            /// actions of other windows.
            /// </summary>
            ViewShoppingList, Options, DisplayAllRecipes, OpenNotesWindow, HotKeyOptions,AddIngredient, SteepRecipe, ViewSteepingRecipes,
            // ingredient window
            NewIngredient, RenameIngredient, DeleteIngredient, AddIngredientToShoppingList,
            /// <summary>
            /// MaintainManufacturerListIng and HotKeyOptionsIngredient are ingredient-window
            /// counterparts of MainForm actions. Because they are separate members, each window's
            /// entry can carry its own key for them.
            /// </summary>
            MaintainManufacturerListIng, SaveIngredient, ExitIngredient, HotKeyOptionsIngredient,
            // options window
            OptionsSaveDefaults, OptionsCancel, OptionsBrowseDefaultDirectory, OptionsPrintChangeFont, OptionsBackupLocation,
            /// <summary>
            /// KeyList labels these two Delete auto increment value and Add auto increment value,
            /// both rows of OptionsWindow.
            /// </summary>
            OptionsDeleteAutoIncrement, OptionsAddAutoIncrement,
            // inventory window
            InvAddToShoppingList,InvShowInventoryGreater0, InvPrint, InvExit,
            // hot key options window
            HotAddHotKey, HotDeleteKey, HotExit,
            
            // reduce/increase inventory window
            RedInvOK, RedInvExit,
            // New recipe window
            NewRecipeOK, NewRecipeCancel,
            // shopping list - add ingredients window
            ShopAddSelectAll, ShopAddUnSelectAll, ShopAddAdd, ShopAddClose,
            // shopping list - add item window
            ShopItemAdd, ShopItemClose,
            // shopping list window
            ShopAddItem, ShopAddIngredients, ShopAddBelowThreshold, ShopClearAllItems, ShopExit, ShopPrint, ShopEditVendors,
            // shopping list edit vendors window
            ShopEditDelete, ShopEditClose,
            // manufacturer update window (add manufacturer)
            ManufacturerCreate,ManufacturerRename, ManufacturerDelete, ManufacturerSearchIngredients, ManufacturerExit,
           // find and replace ingredients window
            SearchReplace, SearchExit,
            // search for recipes window
            SearchRecipeSearch, SearchRecipeExit,
            // adjust flavor percentages
            AdjustSave, AdjustExit,
            // adjust total flavor percentages
            AdjustTotalSave, AdjustTotalCancel,
            // build recipe window
            BuildAdd, BuildSave, BuildExit,
            // combine recipes window
            CombineAddIngredient, CombineSave, CombineExit,
            // dilute nic window
            DiluteSave, DiluteExit,
            // export to juice file window
            ExportSave, ExportExit,
            // create flavor base window
            CreateSaveRecipe, CreateSaveIngredient, CreateExit,
            // import from starter kit
            ImportStartSelectAllRecipes, ImportStartSelectAllIngredients, ImportStartImport, ImportStartExit,
            // import formulas - browse window
            ImportXMLBrowse, ImportXMLOpen, ImportXMLSelectAll, ImportXMLUnselectAll, ImportXMLImport, ImportXMLExit,
        };

        // array of the special keys
        [XmlIgnore]
        public static HotKeySpecialLabels[] SpecialLabelList =
        {
            new HotKeySpecialLabels(SpecialKeys.Alt, "Alt"),
            new HotKeySpecialLabels(SpecialKeys.AltShift, "Alt+Shift"),
            new HotKeySpecialLabels(SpecialKeys.Control, "Ctrl"),
            new HotKeySpecialLabels(SpecialKeys.ControlAlt, "Ctrl+Alt"),
            new HotKeySpecialLabels(SpecialKeys.ControlAltShift, "Ctrl+Alt+Shift"),
            new HotKeySpecialLabels(SpecialKeys.ControlShift, "Ctrl+Shift")
        };

        // enumeration of the special keys
        public enum SpecialKeys
        {
            /// <summary>
            /// Modifier combinations a hot key can require. Every member includes Ctrl or Alt, so a
            /// plain key or a Shift-only key cannot be stored. Values run Control = 0, Alt = 1,
            /// ControlAlt = 2, ControlShift = 3, ControlAltShift = 4, AltShift = 5, but
            /// SpecialLabelList lists them as Alt, Alt+Shift, Ctrl and so on. So a label must be
            /// found by its SpecialKey field. For example, SpecialLabelList[(int)Control] is
            /// SpecialLabelList[0], whose label is Alt.
            /// </summary>
            Control, Alt, ControlAlt, ControlShift, ControlAltShift, AltShift
        }

        // list of the keys and corresponding function
        [XmlIgnore]
        public static HotKeyKeyLabels[] KeyList =
         {
            // custom reports designer window - new report window
            new HotKeyKeyLabels(WindowTypes.CustomNewReportWindow, KeyFunctions.CustomNewCancel, "Exit"),
            new HotKeyKeyLabels(WindowTypes.CustomNewReportWindow, KeyFunctions.CustomNewCreate, "Create"),
             // custom reports designer window - define report data
            new HotKeyKeyLabels(WindowTypes.CustomDefineReportData, KeyFunctions.CustomDataApply, "Apply"),
            new HotKeyKeyLabels(WindowTypes.CustomDefineReportData, KeyFunctions.CustomDataCancel, "Cancel"),
            // custom reports designer window
            new HotKeyKeyLabels(WindowTypes.CustomReportsDesigner, KeyFunctions.CustomAddColumn, "Add column"),
            new HotKeyKeyLabels(WindowTypes.CustomReportsDesigner, KeyFunctions.CustomClose, "Exit"),
            new HotKeyKeyLabels(WindowTypes.CustomReportsDesigner, KeyFunctions.CustomCreateNewReport, "Create new report"),
            new HotKeyKeyLabels(WindowTypes.CustomReportsDesigner, KeyFunctions.CustomCreateTxtFile, "Create text file"),
            new HotKeyKeyLabels(WindowTypes.CustomReportsDesigner, KeyFunctions.CustomDefineData, "Define column data"),
            new HotKeyKeyLabels(WindowTypes.CustomReportsDesigner, KeyFunctions.CustomDeleteColumn, "Delete column"),
            new HotKeyKeyLabels(WindowTypes.CustomReportsDesigner, KeyFunctions.CustomDeleteReport, "Delete report"),
            new HotKeyKeyLabels(WindowTypes.CustomReportsDesigner, KeyFunctions.CustomExport, "Export report"),
            new HotKeyKeyLabels(WindowTypes.CustomReportsDesigner, KeyFunctions.CustomHowTo, "How to"),
            new HotKeyKeyLabels(WindowTypes.CustomReportsDesigner, KeyFunctions.CustomImport, "Import report"),
            new HotKeyKeyLabels(WindowTypes.CustomReportsDesigner, KeyFunctions.CustomSave, "Save"),
            new HotKeyKeyLabels(WindowTypes.CustomReportsDesigner, KeyFunctions.CustomCopy, "Copy report"),
            new HotKeyKeyLabels(WindowTypes.CustomReportsDesigner, KeyFunctions.CustomRename, "Rename report"),
            // restore juice files window
            new HotKeyKeyLabels(WindowTypes.RestoreWindow, KeyFunctions.RestoreBrowse, "Browse"),
            new HotKeyKeyLabels(WindowTypes.RestoreWindow, KeyFunctions.RestoreExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.RestoreWindow, KeyFunctions.RestoreJuiceFile, "Restore juice file"),
            new HotKeyKeyLabels(WindowTypes.RestoreWindow, KeyFunctions.RestoreLabelDefinitions, "Restore label definitions"),
            new HotKeyKeyLabels(WindowTypes.RestoreWindow, KeyFunctions.RestoreCustomReports, "Restore custom reports"),
            new HotKeyKeyLabels(WindowTypes.RestoreWindow, KeyFunctions.RestoreOptions, "Restore options"),
            new HotKeyKeyLabels(WindowTypes.RestoreWindow, KeyFunctions.RestoreOpen, "Open file"),
            // recipe history window
            new HotKeyKeyLabels(WindowTypes.RecipeHistoryWindow, KeyFunctions.RecipeHistoryExit, "Exit"),
            // print label window
            new HotKeyKeyLabels(WindowTypes.PrintLabelWindow, KeyFunctions.PrintLblChangeFont, "Change font"),
            new HotKeyKeyLabels(WindowTypes.PrintLabelWindow, KeyFunctions.PrintLblExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.PrintLabelWindow, KeyFunctions.PrintLblManageTypes, "Manage types"),
            new HotKeyKeyLabels(WindowTypes.PrintLabelWindow, KeyFunctions.PrintLblPrint, "Print"),
            new HotKeyKeyLabels(WindowTypes.PrintLabelWindow, KeyFunctions.PrintLblPrintPreview, "Print preview"),
            // print label advanced window
            new HotKeyKeyLabels(WindowTypes.PrintLabelAdvanced, KeyFunctions.PrintAdvAddToPrintList, "Add to print list"),
            new HotKeyKeyLabels(WindowTypes.PrintLabelAdvanced, KeyFunctions.PrintAdvExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.PrintLabelAdvanced, KeyFunctions.PrintAdvManageLabels, "Manage labels"),
            new HotKeyKeyLabels(WindowTypes.PrintLabelAdvanced, KeyFunctions.PrintAdvManageTypes, "Manage types"),
            new HotKeyKeyLabels(WindowTypes.PrintLabelAdvanced, KeyFunctions.PrintAdvPrint, "Print"),
            new HotKeyKeyLabels(WindowTypes.PrintLabelAdvanced, KeyFunctions.PrintAdvRemoveAll, "Remove all"),
            new HotKeyKeyLabels(WindowTypes.PrintLabelAdvanced, KeyFunctions.PrintAdvRemoveLabel, "Remove label"),
            // modify recipe window
            new HotKeyKeyLabels(WindowTypes.ModifyRecipeWindow, KeyFunctions.ModifyAddIngredient, "Add ingredient"),
            new HotKeyKeyLabels(WindowTypes.ModifyRecipeWindow, KeyFunctions.ModifyCalculate, "Calculate desired percentage"),
            new HotKeyKeyLabels(WindowTypes.ModifyRecipeWindow, KeyFunctions.ModifyExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.ModifyRecipeWindow, KeyFunctions.ModifyPrint, "Print"),
            new HotKeyKeyLabels(WindowTypes.ModifyRecipeWindow, KeyFunctions.ModifySaveAs, "Save as"),
            // label paper window
            new HotKeyKeyLabels(WindowTypes.LabelPaperWindow, KeyFunctions.LabelPaperCreate, "Create"),
            new HotKeyKeyLabels(WindowTypes.LabelPaperWindow, KeyFunctions.LabelPaperDelete, "Delete"),
            new HotKeyKeyLabels(WindowTypes.LabelPaperWindow, KeyFunctions.LabelPaperExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.LabelPaperWindow, KeyFunctions.LabelPaperRename, "Rename"),
            // Advanced label designer window
            new HotKeyKeyLabels(WindowTypes.AdvLabelDesignWindow, KeyFunctions.AdvLabelAmountFont, "Amount to make font"),
            new HotKeyKeyLabels(WindowTypes.AdvLabelDesignWindow, KeyFunctions.AdvLabelBrowseFont, "Browse for image"),
            new HotKeyKeyLabels(WindowTypes.AdvLabelDesignWindow, KeyFunctions.AdvLabelDateFont, "Date font"),
            new HotKeyKeyLabels(WindowTypes.AdvLabelDesignWindow, KeyFunctions.AdvLabelDeleteLabel, "Delete label"),
            new HotKeyKeyLabels(WindowTypes.AdvLabelDesignWindow, KeyFunctions.AdvLabelExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.AdvLabelDesignWindow, KeyFunctions.AdvLabelLastMadeFont, "Last made date"),
            new HotKeyKeyLabels(WindowTypes.AdvLabelDesignWindow, KeyFunctions.AdvLabelLiteralFont, "Literal font"),
            new HotKeyKeyLabels(WindowTypes.AdvLabelDesignWindow, KeyFunctions.AdvLabelManageTypes, "Manage types"),
            new HotKeyKeyLabels(WindowTypes.AdvLabelDesignWindow, KeyFunctions.AdvLabelNewLabel, "New label"),
            new HotKeyKeyLabels(WindowTypes.AdvLabelDesignWindow, KeyFunctions.AdvLabelPGVGFont, "PG/VG font"),
            new HotKeyKeyLabels(WindowTypes.AdvLabelDesignWindow, KeyFunctions.AdvLabelNicFont, "Nic font"),
            new HotKeyKeyLabels(WindowTypes.AdvLabelDesignWindow, KeyFunctions.AdvLabelRecipeFont, "Recipe name font"),
             // import recipe text window
            new HotKeyKeyLabels(WindowTypes.ImportTextWindow, KeyFunctions.ImportTextExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.ImportTextWindow, KeyFunctions.ImportTextImport, "Import"),
            // import recipe file results window
            new HotKeyKeyLabels(WindowTypes.ImportXMLResultsWindow, KeyFunctions.ImportResultExit, "Exit"),
            // import recipe file window
            new HotKeyKeyLabels(WindowTypes.ImportXMLWindow, KeyFunctions.ImportXMLBrowse, "Browse"),
            new HotKeyKeyLabels(WindowTypes.ImportXMLWindow, KeyFunctions.ImportXMLExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.ImportXMLWindow, KeyFunctions.ImportXMLImport, "Import"),
            new HotKeyKeyLabels(WindowTypes.ImportXMLWindow, KeyFunctions.ImportXMLOpen, "Open"),
            new HotKeyKeyLabels(WindowTypes.ImportXMLWindow, KeyFunctions.ImportXMLSelectAll, "Select all"),
            new HotKeyKeyLabels(WindowTypes.ImportXMLWindow, KeyFunctions.ImportXMLUnselectAll, "Unselect all"),
            //import from starter kit window
            new HotKeyKeyLabels(WindowTypes.ImportStarterWindow, KeyFunctions.ImportStartExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.ImportStarterWindow, KeyFunctions.ImportStartImport, "Import"),
            new HotKeyKeyLabels(WindowTypes.ImportStarterWindow, KeyFunctions.ImportStartSelectAllIngredients, "Select all ingredients"),
            new HotKeyKeyLabels(WindowTypes.ImportStarterWindow, KeyFunctions.ImportStartSelectAllRecipes, "Select all recipes"),
            // create flavor base window
            new HotKeyKeyLabels(WindowTypes.CreateFlavorBase, KeyFunctions.CreateSaveIngredient, "Save ingredient"),
            new HotKeyKeyLabels(WindowTypes.CreateFlavorBase, KeyFunctions.CreateSaveRecipe, "Save recipe"),
            new HotKeyKeyLabels(WindowTypes.CreateFlavorBase, KeyFunctions.CreateExit, "Exit"),
            // export recipes window
            new HotKeyKeyLabels(WindowTypes.ExportRecipes, KeyFunctions.ExportExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.ExportRecipes, KeyFunctions.ExportSave, "Save"),
            // dilute nic window
            new HotKeyKeyLabels(WindowTypes.DiluteNicWindow, KeyFunctions.DiluteExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.DiluteNicWindow, KeyFunctions.DiluteSave, "Save"),
            // combine existing recipes window
            new HotKeyKeyLabels(WindowTypes.CombineRecipesWindow, KeyFunctions.CombineAddIngredient, "Add ingredient"),
            new HotKeyKeyLabels(WindowTypes.CombineRecipesWindow, KeyFunctions.CombineExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.CombineRecipesWindow, KeyFunctions.CombineSave, "Save"),
            // build recipe window
            new HotKeyKeyLabels(WindowTypes.BuildRecipeWindow, KeyFunctions.BuildAdd, "Add ingredient"),
            new HotKeyKeyLabels(WindowTypes.BuildRecipeWindow, KeyFunctions.BuildExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.BuildRecipeWindow, KeyFunctions.BuildSave, "Save"),
            // adjust total flavor percentages windo
            new HotKeyKeyLabels(WindowTypes.AdjustTotalFlavorPercentages, KeyFunctions.AdjustTotalCancel, "Exit"),
            new HotKeyKeyLabels(WindowTypes.AdjustTotalFlavorPercentages, KeyFunctions.AdjustTotalSave, "Save"),
            // adjust flavor percentages window
            new HotKeyKeyLabels(WindowTypes.AdjustFlavorPercentages, KeyFunctions.AdjustExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.AdjustFlavorPercentages, KeyFunctions.AdjustSave, "Save"),
            // search for recipes window
            new HotKeyKeyLabels(WindowTypes.SearchRecipesWindow, KeyFunctions.SearchRecipeExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.SearchRecipesWindow, KeyFunctions.SearchRecipeSearch, "Search"),
            // find and replace ingredients window
            new HotKeyKeyLabels(WindowTypes.SearchReplaceWindow, KeyFunctions.SearchReplace, "Replace"),
            new HotKeyKeyLabels(WindowTypes.SearchReplaceWindow, KeyFunctions.SearchExit, "Exit"),
            // manufacturer update window (add manufacturer)
            new HotKeyKeyLabels(WindowTypes.EditManufacturerWindow, KeyFunctions.ManufacturerCreate, "Create"),
            new HotKeyKeyLabels(WindowTypes.EditManufacturerWindow,KeyFunctions.ManufacturerDelete, "Delete"),
            new HotKeyKeyLabels(WindowTypes.EditManufacturerWindow,KeyFunctions.ManufacturerExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.EditManufacturerWindow,KeyFunctions.ManufacturerRename, "Rename"),
            new HotKeyKeyLabels(WindowTypes.EditManufacturerWindow,KeyFunctions.ManufacturerSearchIngredients, "Search"),
            // shopping list edit vendors window
            new HotKeyKeyLabels(WindowTypes.ShoppingListEditVendors,KeyFunctions.ShopEditDelete, "Delete"),
            new HotKeyKeyLabels(WindowTypes.ShoppingListEditVendors,KeyFunctions.ShopEditClose, "Close"),
            // shopping list window
            new HotKeyKeyLabels(WindowTypes.ShoppingListWindow, KeyFunctions.ShopAddItem, "Add item"),
            new HotKeyKeyLabels(WindowTypes.ShoppingListWindow, KeyFunctions.ShopAddIngredients, "Add ingredients"),
            new HotKeyKeyLabels(WindowTypes.ShoppingListWindow, KeyFunctions.ShopAddBelowThreshold, "Add below threshold ingredients"),
            new HotKeyKeyLabels(WindowTypes.ShoppingListWindow, KeyFunctions.ShopClearAllItems, "Clear all items"),
            new HotKeyKeyLabels(WindowTypes.ShoppingListWindow, KeyFunctions.ShopExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.ShoppingListWindow, KeyFunctions.ShopPrint, "Print"),
            new HotKeyKeyLabels(WindowTypes.ShoppingListWindow, KeyFunctions.ShopEditVendors, "Edit ventors"),
            // shopping list add item window
            new HotKeyKeyLabels(WindowTypes.ShoppingListAddItemWindow, KeyFunctions.ShopItemAdd, "Add"),
            new HotKeyKeyLabels(WindowTypes.ShoppingListAddItemWindow, KeyFunctions.ShopItemClose, "Close"),
            // shopping list add ingredients window
            new HotKeyKeyLabels(WindowTypes.ShoppingListAddIngredientsWindow, KeyFunctions.ShopAddAdd, "Add"),
            new HotKeyKeyLabels(WindowTypes.ShoppingListAddIngredientsWindow, KeyFunctions.ShopAddClose, "Close"),
            new HotKeyKeyLabels(WindowTypes.ShoppingListAddIngredientsWindow, KeyFunctions.ShopAddSelectAll, "Select all"),
            new HotKeyKeyLabels(WindowTypes.ShoppingListAddIngredientsWindow, KeyFunctions.ShopAddUnSelectAll, "Unselect all"),
            // New recipe window
            new HotKeyKeyLabels(WindowTypes.NewRecipeWindow, KeyFunctions.NewRecipeCancel, "Cancel"),
            new HotKeyKeyLabels(WindowTypes.NewRecipeWindow, KeyFunctions.NewRecipeOK, "OK"),
            // reduce/increase inventory window
            new HotKeyKeyLabels(WindowTypes.ReduceIncreaseInventory, KeyFunctions.RedInvExit, "Exit"),
            new HotKeyKeyLabels(WindowTypes.ReduceIncreaseInventory, KeyFunctions.RedInvOK, "Ok"),
            // hot key options window
            new HotKeyKeyLabels(WindowTypes.HotKeyOptions, KeyFunctions.HotAddHotKey, "Add hot key"),
            new HotKeyKeyLabels(WindowTypes.HotKeyOptions, KeyFunctions.HotDeleteKey, "Delete selected hot key"),
            new HotKeyKeyLabels(WindowTypes.HotKeyOptions, KeyFunctions.HotExit, "Exit"),
            // inventory window
            new HotKeyKeyLabels(WindowTypes.InventoryWindow, KeyFunctions.InvAddToShoppingList, "Add to shopping list"),
            new HotKeyKeyLabels(WindowTypes.InventoryWindow, KeyFunctions.InvShowInventoryGreater0, "Show inventory > 0ml"),
            new HotKeyKeyLabels(WindowTypes.InventoryWindow, KeyFunctions.InvPrint, "Print"),
            new HotKeyKeyLabels(WindowTypes.InventoryWindow, KeyFunctions.InvExit, "Exit"),
            // options window
            new HotKeyKeyLabels(WindowTypes.OptionsWindow, KeyFunctions.OptionsBackupLocation, "Browse backup location"),
            new HotKeyKeyLabels(WindowTypes.OptionsWindow, KeyFunctions.OptionsBrowseDefaultDirectory, "Browse default directory"),
            new HotKeyKeyLabels(WindowTypes.OptionsWindow, KeyFunctions.OptionsCancel, "Cancel"),
            new HotKeyKeyLabels(WindowTypes.OptionsWindow, KeyFunctions.OptionsDeleteAutoIncrement, "Delete auto increment value"),
            new HotKeyKeyLabels(WindowTypes.OptionsWindow, KeyFunctions.OptionsPrintChangeFont, "Change print font"),
            new HotKeyKeyLabels(WindowTypes.OptionsWindow, KeyFunctions.OptionsSaveDefaults, "Save defaults"),
            new HotKeyKeyLabels(WindowTypes.OptionsWindow, KeyFunctions.OptionsAddAutoIncrement, "Add auto increment value"),
            // ingredient window
            new HotKeyKeyLabels(WindowTypes.IngredientWindow, KeyFunctions.NewIngredient, "New ingredient"),
            new HotKeyKeyLabels(WindowTypes.IngredientWindow, KeyFunctions.RenameIngredient, "Rename ingredient"),
            new HotKeyKeyLabels(WindowTypes.IngredientWindow, KeyFunctions.DeleteIngredient, "Delete ingredient"),
            new HotKeyKeyLabels(WindowTypes.IngredientWindow, KeyFunctions.AddIngredientToShoppingList, "Add to shopping list"),
            new HotKeyKeyLabels(WindowTypes.IngredientWindow, KeyFunctions.MaintainManufacturerListIng, "Maintain manufacturer list"),
            new HotKeyKeyLabels(WindowTypes.IngredientWindow, KeyFunctions.SaveIngredient, "Save ingredient"),
            new HotKeyKeyLabels(WindowTypes.IngredientWindow, KeyFunctions.ExitIngredient, "Exit"),
            new HotKeyKeyLabels(WindowTypes.IngredientWindow, KeyFunctions.HotKeyOptionsIngredient, "Hot key options"),
            // main form
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.AddToShoppingList, "Add to shopping list"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.AdjustFlavorPercentage, "Adjust flavor %"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.AdjustInventory, "Adjust inventory"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.CopyRecipe, "Copy recipe"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.CreateFlavorBaseFromRecipe, "Create flavor base from recipe"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.DeleteRecipe, "Delete recipe"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.DisplayAllRecipes, "Display all recipes"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.DisplayCurrentInventory, "Display current inventory"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.EditVendors, "Edit vendors"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.ExitRecipe, "Exit/Close"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.FindReplaceIngredients, "Find and replace ingredients"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.MaintainManufacturerList, "Maintain manufacturer list"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.MakeRecipe, "Make recipe"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.MaxPG, "Set max PG"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.MaxVG, "Set max VG"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.NewRecipe, "New recipe"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.OpenIngredients, "Ingredients"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.OpenJuiceFile, "Open juice file"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.Options, "Options"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.PrintAllRecipes, "Print all recipes"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.PrintIngredients, "Print ingredients"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.PrintInventory, "Print inventory"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.PrintLabel, "Print label"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.PrintLabelAdvanced, "Print label advanced"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.PrintLabelFromMainForm, "Print label button using default values"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.PrintRecipe, "Print recipe"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.RenameRecipe, "Rename recipe"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.SaveAsRecipe, "Save as"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.SaveRecipe, "Save"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.SearchForRecipes, "Search for recipes"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.SteepRecipe, "Start steeping recipe"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.ViewCurrentInventory, "View current inventory"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.OpenNotesWindow, "Open notes window"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.HotKeyOptions, "Hot key options"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.AddIngredient, "Add ingredient to recipe"),
            new HotKeyKeyLabels(WindowTypes.MainForm, KeyFunctions.ViewSteepingRecipes, "View steeping recipes"),
        };
    }

    /// <summary>
    /// One hot key of the user: in this window, this modifier combination with this key runs this
    /// action. It is saved with the options, so it keeps public fields and a parameterless
    /// constructor for XmlSerializer.
    /// </summary>
    public class HotKeyEntry
    {
        /// <summary>
        /// Window in which the binding applies; together with SpecialKey and Key it tells one
        /// binding from another.
        /// </summary>
        public HotKeyDefinitions.WindowTypes WindowType;
        /// <summary>
        /// Modifier combination as one enum value, so Ctrl+Alt is stored as ControlAlt rather than
        /// as Control and Alt separately. Left at Control (value 0) by the parameterless
        /// constructor.
        /// </summary>
        public HotKeyDefinitions.SpecialKeys SpecialKey;
        /// <summary>
        /// Character pressed with the modifiers. The defaults use lower-case letters, and char
        /// equality in C# is case-sensitive, so 'S' is not equal to a stored 's'. Left as '\0' by
        /// the parameterless constructor.
        /// </summary>
        public char Key;
        /// <summary>
        /// Action to run; its display text comes from the KeyList row with the same WindowType and
        /// KeyFunction.
        /// </summary>
        public HotKeyDefinitions.KeyFunctions KeyFunction;

        /// <summary>
        /// Needed by XmlSerializer, which creates the object first and then sets the fields from
        /// XML. Until then every field holds its zero value: WindowType MainForm, SpecialKey
        /// Control, Key '\0' and KeyFunction CustomNewCreate. That looks like a real binding, so
        /// code building entries this way has to set all four fields.
        /// </summary>
        public HotKeyEntry()
        {
        }

        /// <summary>
        /// Used for the built-in defaults. It copies the four values without checks, so any enum
        /// value or character is accepted, including one that repeats an existing binding.
        /// </summary>
        public HotKeyEntry(HotKeyDefinitions.WindowTypes windowType, HotKeyDefinitions.SpecialKeys specialKey, char key,
            HotKeyDefinitions.KeyFunctions keyFunction)
        {
            WindowType = windowType;
            SpecialKey = specialKey;
            // Stored exactly as given, with no case change; 'p' and 'P' would make different
            // entries.
            Key = key;
            KeyFunction = keyFunction;
        }
    }

    // label of one window on the hot key options screen
    public class HotKeyWindowLabels
    {
        /// <summary>
        /// Window described by this row; WindowList holds one row per WindowTypes member in enum
        /// order.
        /// </summary>
        public HotKeyDefinitions.WindowTypes WindowType;
        /// <summary>
        /// Display text, returned by ToString.
        /// </summary>
        public string Label;

        /// <summary>
        /// Has no parameterless constructor, so XmlSerializer could not create this type; rows are
        /// built in code, as in WindowList.
        /// </summary>
        public HotKeyWindowLabels(HotKeyDefinitions.WindowTypes windowType, string label)
        {
            WindowType = windowType;
            Label = label;
        }

        /// <summary>
        /// Returning Label makes a list of these objects show the window text rather than the type
        /// name that object.ToString would give.
        /// </summary>
        public override string ToString()
        {
            return Label;
        }
    }

    // label of one modifier combination on the hot key options screen
    public class HotKeySpecialLabels
    {
        /// <summary>
        /// Modifier combination described; SpecialLabelList rows are not in enum order, so match on
        /// this field rather than on position.
        /// </summary>
        public HotKeyDefinitions.SpecialKeys SpecialKey;
        /// <summary>
        /// Text such as Ctrl+Shift, returned by ToString.
        /// </summary>
        public string Label;

        /// <summary>
        /// Like the window label type, it lacks a parameterless constructor and is built only in
        /// code, as in SpecialLabelList.
        /// </summary>
        public HotKeySpecialLabels(HotKeyDefinitions.SpecialKeys specialKey, string label)
        {
            SpecialKey = specialKey;
            Label = label;
        }

        /// <summary>
        /// Shows the modifier text wherever the object is converted to a string.
        /// </summary>
        public override string ToString()
        {
            return Label;
        }
    }

    // label of one action of one window on the hot key options screen
    public class HotKeyKeyLabels
    {
        /// <summary>
        /// Window that offers the action. Many windows have a row labelled Exit, each with its own
        /// KeyFunction, so filtering KeyList by this field yields the actions available in one
        /// window.
        /// </summary>
        public HotKeyDefinitions.WindowTypes WindowType;
        /// <summary>
        /// Action this row describes; for a given entry, match both this and WindowType to find its
        /// text.
        /// </summary>
        public HotKeyDefinitions.KeyFunctions KeyFunction;
        /// <summary>
        /// Text shown for the action, for example Print label button using default values for
        /// PrintLabelFromMainForm.
        /// </summary>
        public string Label;

        /// <summary>
        /// Copies the three values as given; KeyList rows are built only through this constructor.
        /// </summary>
        public HotKeyKeyLabels(HotKeyDefinitions.WindowTypes windowType, HotKeyDefinitions.KeyFunctions keyFunction, string label)
        {
            WindowType = windowType;
            KeyFunction = keyFunction;
            Label = label;
        }

        /// <summary>
        /// Shows the action text rather than the enum name when the object is converted to a
        /// string.
        /// </summary>
        public override string ToString()
        {
            return Label;
        }
    }
}
