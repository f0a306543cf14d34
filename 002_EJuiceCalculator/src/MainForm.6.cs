using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using SelroFen;
using CustomReportGenerator;
using EJuiceCalculator.Properties;
using OpenXMLHelper;
using PrintPageDesigner;

namespace EJuiceCalculator
{
    public partial class MainForm : MyFormClass
    {
        /// <summary>
        /// Builds the table that links each hotkey function to the handler it runs. The key
        /// combinations themselves are not set here; the comments above each entry only label the
        /// function, and the actual keys are bound elsewhere through
        /// HotKeyDefinitions.KeyFunctions. Every handler is passed as a method group, so it must
        /// match the delegate signature HotKeyFunctionEntry expects, or the file will not compile.
        /// The Detach_Recipe and Add_Ingredient entries bind to methods on recipeControl1. Creating
        /// a delegate from an instance method on a null reference throws, so this method must only
        /// be called after the designer has created recipeControl1.
        /// </summary>
        private HotKeyFunctionEntry[] GetHotKeyEntries()
        {
            // A new array is built on every call, so each caller gets its own copy of the entries.
            // The handlers are bound to this form instance and to its current recipeControl1. A
            // KeyFunctions value with no entry here has no handler on this form. Adding a new
            // function means adding both the enum value and an entry in this list.
            return new[]
                       {
                           //&New Recipe	Ctrl+F
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.New_Recipe, buttonNewRecipe_Click),
                           //	&Flavor Percentage	Ctrl+E
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Flavor_Percentage, toolStripButtonFlavorPercentage_Click),
                           //&Adjust Inventory	Ctrl+K
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Adjust_Inventory, buttonAdjustInventory_Click),
                           //Copy Recipe	Ctrl+H
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Copy_Recipe, copyRecipetoolStripMenuItem_Click),
                           //Create &Flavor	Ctrl+X
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.Create_Flavor,  CreateFlavorBase_Click),
                           //&Delete Recipe	Ctrl+I
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.Delete_Recipe, buttonDelete_Click),
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.Edit_Ingredient_List, toolStripMenuItem3_Click_1),
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.Current_Inventory, toolStripButtonCurrentInventory_Click),
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.Exit, buttonExit_Click),
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.Maintain_Manufacturer_List, maintainManufacturerListToolStripMenuItem_Click),
                           //Detach Recipe	Ctrl+]
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.Detach_Recipe, recipeControl1.buttonDetach_Click),
                           //Exit &Form
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.Exit_Form,  toolStripMenuItem5_Click),
                           //Add Ingredient
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.Add_Ingredient,  recipeControl1.buttonAddIngredient_Click),
                           //Print Flavor Label Ctrl + D
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.Print_Flavor_Label, toolStripButtonPrintLabel_Click),
                           //Start Steeping
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.StartSteeping,  StartSteeping),
                           //Steeping Recipes
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.SteepingRecipes, steepingRecipesToolStripMenuItem_Click),
                           //&Add Recipes to Shop List
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Add_Recipies_to_Shop_List, toolStripButtonAddToShopList_Click),
                           //  Edit Vendor List Ctrl+S
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Edit_Vendor_List, editVendorListToolStripMenuItem_Click), 
                           //    Find and Replace &Ingredients
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Find_and_Replace_Ingredients, findAndReplaceIngredientsToolStripMenuItem_Click),
                           //	&Make
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Make, toolStripButtonMakeRecipe_Click),
                           //Manage	Ctrl+J
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Manage, buttonManage_Click),
                           //Max %&PG	Ctrl+T
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Max_Percentage_PG, maxPGToolStripMenuItem_Click),
                           //Max %&VG	Ctrl+U
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Max_Percentage_VG, maxVGToolStripMenuItem_Click),
                           //&Open Recipe	Ctrl+O
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Open_Recipe, openToolStripMenuItem_Click),
                           //&Options	Ctrl+[
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Options, optionsToolStripMenuItem_Click),
                           //Print &All	Ctrl+A
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Print_All_Recipes, printAllRecipesToolStripMenuItem_Click),
                           //Print Ingredients	Ctrl+B
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Print_Ingredients_List, printIngredientsToolStripMenuItem_Click),
                           //Print Inventor&y	Ctrl+C
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Print_Inventory, printInventorytoolStripMenuItem_Click),
//    Print Label	Ctrl+P

                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Print_Label, printLabelToolStripMenuItem_Click),
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Print_Label_Advanced, printLabelAdvancedToolStripMenuItem_Click),
                           
                           //Print Recipe	Ctrl+@
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Print_Recipe, printRecipeToolStripMenuItem_Click),
                           //&Rename Recipe	Ctrl+G
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Rename_Recipe, renameRecipeToolStripMenuItem_Click),
                           //Save &As	Ctrl+>
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Save_As, saveAsToolStripMenuItem_Click),
                           //&Save Recipe	Ctrl+=
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Save_Recipe, saveToolStripMenuItem_Click),
                           //Search For Recipes	Ctrl+R
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Search_For_Recipes, searchForRecipesToolStripMenuItem_Click),
                           //Show Current S&tock	Ctrl+Y
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Show_Current_Stock, currentInventoryToolStripMenuItem_Click),
                           //Show Shopping List
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Show_Shopping_List, shoppingFormToolStripMenuItem_Click),
                       };
        }

        /// <summary>
        /// Declares the (sender, AutoUpdateEventArgs) signature that any method bound through
        /// AutoCheckDelegate must match. Changing these parameter types breaks every method bound
        /// to it.
        /// </summary>
        private delegate void AutoCheckDelegate(object sender, AutoUpdateEventArgs e);
    }
}
