/*
 * Dialog that applies a recipe's ingredient amounts to inventory, either taking them away or
 * adding them back. The constructor fills a checked list with the recipe's ingredients, all of
 * them checked. The all-ingredients checkbox locks the list and re-checks every item. OK acts on
 * the checked entries only, then adjusts base-ingredient inventory and sets Adjusted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator {
  public partial class ReduceIncreaseInventory : MyFormClass {
    private Recipe TheRecipe;
    /// <summary>
    /// Set to true by the OK handler after the inventory has been changed, so the caller can read
    /// it once the dialog closes.
    /// </summary>
    public bool Adjusted;
    /// <summary>
    /// While this list holds any entry, the all-ingredients checkbox handler returns without doing
    /// anything.
    /// </summary>
    private List<bool> IgnoreCheckChanged = new List<bool>();
    private DefaultOptions OurDefaultOptions;

    public ReduceIncreaseInventory(Recipe theRecipe, DefaultOptions ourDefaultOptions) {
      OurDefaultOptions = ourDefaultOptions;
      TheRecipe = theRecipe;
      InitializeComponent();
      // Groups flavors first, then nicotine, then PG entries, then everything else. OrderBy is
      // stable, so each group keeps the recipe's order: [PG, Flavor A, Nicotine, Flavor B] becomes
      // [Flavor A, Flavor B, Nicotine, PG].
      var allIngredients = theRecipe.AllIngredients.Select(theIng => new { theIng, ingType = theIng.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor ? 1 : theIng.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine ? 2 : theIng.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.PGEntry ? 3 : 4 }).OrderBy(e => e.ingType).Select(e => e.theIng).ToList();
      checkBoxAllIngredients.Checked = true;
      foreach (var theIng in allIngredients) {
        // Each item starts checked to match the checked all-ingredients box, which keeps the list
        // disabled.
        checkedListBoxIng.Items.Add(theIng, true);
      }
    }

    private void buttonOk_Click(object sender, EventArgs e) {
      if (radioButtonReduce.Checked) {
        foreach (RecipeEntry theEntry in checkedListBoxIng.CheckedItems) {
          theEntry.ReduceInventory();
        }
      }
      else {
        foreach (RecipeEntry theEntry in checkedListBoxIng.CheckedItems) {
          theEntry.IncreaseInventory();
        }
      }
      // Runs for both directions, whichever entries are checked, and passes true for reduce and
      // false for add.
      TheRecipe.AdjustBaseIngredientInventory(radioButtonReduce.Checked);
      Adjusted = true;
      this.DialogResult = DialogResult.OK;
    }

    private void buttonCancel_Click(object sender, EventArgs e) {
      this.Close();
    }

    private void ReduceIncreaseInventory_Load(object sender, EventArgs e) {
      // Binds this window's exit and OK hot keys to the same handlers as the Cancel and OK
      // buttons.
      HotKeyFunctionEntry[] theHotKeyFunctionEntry = new HotKeyFunctionEntry[] { new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.RedInvExit, buttonCancel_Click), new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.RedInvOK, buttonOk_Click) };
      HotKeyMonitor theMonitor = new HotKeyMonitor(this, OurDefaultOptions, HotKeyDefinitions.WindowTypes.ReduceIncreaseInventory, theHotKeyFunctionEntry);
    }

    private void checkBoxAllIngredients_CheckedChanged(object sender, EventArgs e) {
      if (IgnoreCheckChanged.Count > 0) {
        return;
      }
      // Checking the box disables the list and re-checks every item, so any earlier selection is
      // lost. Unchecking it only enables the list and keeps the current checks.
      checkedListBoxIng.Enabled = !checkBoxAllIngredients.Checked;
      if (checkBoxAllIngredients.Checked) {
        for (int i = 0; i < checkedListBoxIng.Items.Count; i++) {
          checkedListBoxIng.SetItemChecked(i, true);
        }
      }
    }

  }
}
