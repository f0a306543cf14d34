/*
 * Builds the table that links each hot key function of the main form to the method it should run,
 * and declares a delegate type for handlers of auto update events. Each entry pairs one value of
 * HotKeyDefinitions.KeyFunctions with a method group, and most of these are click handlers of the
 * form's menu items and tool strip buttons. Two entries point at handlers on recipeControl1, the
 * embedded recipe control, instead of the form itself. So a hot key can run the same code as the
 * matching button or menu click, and the click handlers stay the single place where each action is
 * carried out.
 */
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
        /// Returns a new array on every call, and each delegate in it is bound to this form
        /// instance and to the current recipeControl1 object. Because recipeControl1 is read while
        /// the array is built, the method must run after that control has been created. Creating a
        /// delegate from an instance method on a null reference fails, so calling this earlier
        /// would throw rather than return a partial table. If recipeControl1 is later replaced,
        /// entries built before that still call the old control, so the table has to be built again
        /// to follow the new one. The array holds one entry per listed function, in the order
        /// written, and nothing here checks that a KeyFunctions value appears only once.
        /// </summary>
        private HotKeyFunctionEntry[] GetHotKeyEntries()
        {
            // The comment above each entry gives a menu caption and a shortcut label, but the
            // binding made here is only between the KeyFunctions value and the handler. Each
            // method group must match the delegate type that the HotKeyFunctionEntry constructor
            // takes, including StartSteeping, which is not named as a click handler. Adding a
            // function means adding an entry here with a handler of that shape. An entry for a
            // function that is left out has no handler in this table. Some names are written with
            // the SelroFen namespace and some without it, but the using directive for SelroFen
            // makes both forms refer to the same type.
            return new[]
                       {
                           //&New Recipe	Ctrl+F
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.NewRecipe, buttonNewRecipe_Click),
                           //	&Flavor Percentage	Ctrl+E
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdjustFlavorPercentage, toolStripButtonFlavorPercentage_Click),
                           //&Adjust Inventory	Ctrl+K
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AdjustInventory, buttonAdjustInventory_Click),
                           //Copy Recipe	Ctrl+H
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.CopyRecipe, copyRecipetoolStripMenuItem_Click),
                           //Create &Flavor	Ctrl+X
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.CreateFlavorBaseFromRecipe,  CreateFlavorBase_Click),
                           //&Delete Recipe	Ctrl+I
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.DeleteRecipe, buttonDelete_Click),
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.DisplayAllRecipes, toolStripMenuItem3_Click_1),
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.DisplayCurrentInventory, toolStripButtonCurrentInventory_Click),
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.ExitRecipe, buttonExit_Click),
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.MaintainManufacturerList, maintainManufacturerListToolStripMenuItem_Click),
                           //Detach Recipe	Ctrl+]
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.OpenNotesWindow, recipeControl1.buttonDetach_Click),
                           //Exit &Form
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.HotKeyOptions,  toolStripMenuItem5_Click),
                           //Add Ingredient
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.AddIngredient,  recipeControl1.buttonAddIngredient_Click),
                           //Print Flavor Label Ctrl + D
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.PrintLabelFromMainForm, toolStripButtonPrintLabel_Click),
                           //Start Steeping
                           new HotKeyFunctionEntry(SelroFen.HotKeyDefinitions.KeyFunctions.SteepRecipe,  StartSteeping),
                           //Steeping Recipes
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ViewSteepingRecipes, steepingRecipesToolStripMenuItem_Click),
                           //&Add Recipes to Shop List
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.AddToShoppingList, toolStripButtonAddToShopList_Click),
                           //  Edit Vendor List Ctrl+S
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.EditVendors, editVendorListToolStripMenuItem_Click), 
                           //    Find and Replace &Ingredients
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.FindReplaceIngredients, findAndReplaceIngredientsToolStripMenuItem_Click),
                           //	&Make
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.MakeRecipe, toolStripButtonMakeRecipe_Click),
                           //Manage	Ctrl+J
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.OpenIngredients, buttonManage_Click),
                           //Max %&PG	Ctrl+T
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.MaxPG, maxPGToolStripMenuItem_Click),
                           //Max %&VG	Ctrl+U
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.MaxVG, maxVGToolStripMenuItem_Click),
                           //&Open Recipe	Ctrl+O
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.OpenJuiceFile, openToolStripMenuItem_Click),
                           //&Options	Ctrl+[
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.Options, optionsToolStripMenuItem_Click),
                           //Print &All	Ctrl+A
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintAllRecipes, printAllRecipesToolStripMenuItem_Click),
                           //Print Ingredients	Ctrl+B
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintIngredients, printIngredientsToolStripMenuItem_Click),
                           //Print Inventor&y	Ctrl+C
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintInventory, printInventorytoolStripMenuItem_Click),
//    Print Label	Ctrl+P

                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintLabel, printLabelToolStripMenuItem_Click),
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintLabelAdvanced, printLabelAdvancedToolStripMenuItem_Click),
                           
                           //Print Recipe	Ctrl+@
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.PrintRecipe, printRecipeToolStripMenuItem_Click),
                           //&Rename Recipe	Ctrl+G
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.RenameRecipe, renameRecipeToolStripMenuItem_Click),
                           //Save &As	Ctrl+>
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.SaveAsRecipe, saveAsToolStripMenuItem_Click),
                           //&Save Recipe	Ctrl+=
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.SaveRecipe, saveToolStripMenuItem_Click),
                           //Search For Recipes	Ctrl+R
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.SearchForRecipes, searchForRecipesToolStripMenuItem_Click),
                           //Show Current S&tock	Ctrl+Y
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ViewCurrentInventory, currentInventoryToolStripMenuItem_Click),
                           //Show Shopping List
                           new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.ViewShoppingList, shoppingFormToolStripMenuItem_Click),
                       };
        }

        /// <summary>
        /// A delegate type whose signature takes a sender object and an AutoUpdateEventArgs value.
        /// It is declared inside MainForm as a private type, so only code in this class can use it.
        /// It can wrap any method of this form that has that same parameter list.
        /// </summary>
        private delegate void AutoCheckDelegate(object sender, AutoUpdateEventArgs e);
    }
}
