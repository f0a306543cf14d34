/*
 * Lets the user pick two saved recipes and an amount of each, in ml or in grams when a weight per
 * ml is known, and builds a blended recipe shown in the embedded recipe control. Any change runs
 * EnableDisableControls, which refreshes recipe1 and recipe2 from the comboboxes and sets which
 * inputs and Save are enabled. A new selection then rebuilds the blend from scratch through
 * BuildNewRecipe, which gathers nicotine and flavor entries and calls AdjustNewRecipeValues; an
 * amount or name change only reruns AdjustNewRecipeValues. The ml and gram boxes in each row
 * convert into each other through gramsPerML1 and gramsPerML2, with ignoreEvent stopping the echo.
 * Save checks the name against existing recipes, adds NewRecipe to the shared juice data and
 * closes with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using SelroFen;

namespace EJuiceCalculator
{
	public partial class CombineRecipesForm : MyFormClass
	{
		#region Constructors
		/// <summary>
		/// The Constructor
		/// </summary>
		/// <param name="juiceData"></param>
		/// <param name="ourDefaultOptions"></param>
		public CombineRecipesForm(JuiceData juiceData, DefaultOptions ourDefaultOptions)
		{
			//
			// Required for Windows Form Designer support
			//
			ourJuiceData = juiceData;
			// Both fields are set before InitializeComponent and LoadCombobox, because selecting a
			// combobox item fires handlers that read ourJuiceData while building a preview.
			OurDefaultOptions = ourDefaultOptions;
			InitializeComponent();

			// The recipe control is prepared before the comboboxes are loaded, since each
			// selection made by LoadCombobox ends in AssociateRecipeToControl on it.
			recipeControl1.AdjustNicPGandVGControls();
			recipeControl1.SetDefaultOptions(ourDefaultOptions);
			recipeControl1.SetPreviewMode();

			// Recipe #1 starts on the first saved recipe and Recipe #2 on the second. While the
			// first box is filled the second is still empty, so recipe2 is null and
			// AdjustNewRecipeValues returns early until the second box selects an item.
			LoadCombobox(this.recipeComboBoxRecipe1, 0);
			LoadCombobox(this.recipeComboBoxRecipe2, 1);

			CombineRecipesForm_SizeChanged(null, null);
		}
		#endregion

		#region Private variables
		/// <summary>
		/// Mirror the combobox selections; EnableDisableControls refreshes them and sets each to
		/// null when its box has no selection.
		/// </summary>
		private Recipe recipe1;
		private Recipe recipe2;
		/// <summary>
		/// Grams per ml of the selected recipe, or -1 when it cannot be worked out; -1 keeps the
		/// matching grams box disabled and blocks the ml/grams conversion.
		/// </summary>
		private decimal gramsPerML1 = -1;
		private decimal gramsPerML2 = -1;
		private JuiceData ourJuiceData;
		private DefaultOptions OurDefaultOptions;
		/// <summary>
		/// The blend being edited: replaced by BuildNewRecipe, given percentages by
		/// AdjustNewRecipeValues and added to the juice data on Save.
		/// </summary>
		public Recipe NewRecipe;
		/// <summary>
		/// Set while one box of an ml/grams pair writes the other, so the second box's ValueChanged
		/// handler returns at once instead of converting back.
		/// </summary>
		private bool ignoreEvent = false;
		#endregion

		#region Private Methods
		/// <summary>
		/// Load the recipe comboboxes
		/// </summary>
		/// <param name="theCombobox"></param>
		/// <param name="index"></param>
		private void LoadCombobox(RecipeComboBox theCombobox, int index)
		{
			// The box is emptied first so reloading never duplicates entries.
			theCombobox.Items.Clear();

			foreach (Recipe entry in ourJuiceData.AllRecipes)
				theCombobox.Items.Add(entry);

			// The requested index keeps the two boxes on different recipes when possible; with one
			// recipe both select index 0, and with none SelectedIndex stays -1.
			if (theCombobox.Items.Count > index)
				theCombobox.SelectedIndex = index;
			else
			{
				if (theCombobox.Items.Count > 0)
					theCombobox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Calculate the new recipe values
		/// </summary>
		private void AdjustNewRecipeValues()
		{
			// Both sources are needed for the weighted averages; until then the percentages set by
			// BuildNewRecipe stay as they are and the preview labels are not refreshed.
			if ((recipe1 == null) || (recipe2 == null))
				return;

			//Recal
			decimal amountToMake1 = recipe1.DefaultAmountToMake;
			// The sources' own amounts to make are saved so they can be restored once the blend is
			// computed.
			decimal amountToMake2 = recipe2.DefaultAmountToMake;
			recipe1.DefaultAmountToMake = numericUpDownmls1.Value;
			// The source recipes are recalculated at the amounts entered here, so their
			// CalculatedPGLevel, CalculatedVGLevel and per-ingredient CalculatedAmountToAdd
			// describe exactly the portion being blended. Their own amounts to make are put back
			// once the blend is worked out.
			recipe1.CalculateRecipe();
			recipe2.DefaultAmountToMake = numericUpDownmls2.Value;
			recipe2.CalculateRecipe();

			//Now Common Calcs
			NewRecipe.DefaultAmountToMake = numericUpDownmls1.Value + numericUpDownmls2.Value;

			// Nicotine is a volume-weighted average: 10 ml at 6 and 20 ml at 3 give (60 + 60) / 30
			// = 4.
			decimal totalNicotineInNewRecipe = (recipe1.DefaultNicotineLevel * numericUpDownmls1.Value) + (recipe2.DefaultNicotineLevel * numericUpDownmls2.Value);
			// A zero total happens while both ml boxes read 0; the guard avoids a decimal
			// DivideByZeroException.
			if (NewRecipe.DefaultAmountToMake == 0)
				NewRecipe.DefaultNicotineLevel = 0;
			else
				NewRecipe.DefaultNicotineLevel = totalNicotineInNewRecipe / NewRecipe.DefaultAmountToMake;

			decimal totalPGInNewRecipe = 0;
			// PG uses the same weighting: 10 ml at 50 and 30 ml at 70 give (500 + 2100) / 40 = 65.
			totalPGInNewRecipe = recipe1.CalculatedPGLevel * numericUpDownmls1.Value + recipe2.CalculatedPGLevel * numericUpDownmls2.Value;
			if (NewRecipe.DefaultAmountToMake == 0)
				NewRecipe.PGEntry.RecipeTotalPercentageInRecipe = 0;
			else
				NewRecipe.PGEntry.RecipeTotalPercentageInRecipe = totalPGInNewRecipe / NewRecipe.DefaultAmountToMake;

			decimal totalVGInNewRecipe = 0;
			totalVGInNewRecipe = recipe1.CalculatedVGLevel * numericUpDownmls1.Value + recipe2.CalculatedVGLevel * numericUpDownmls2.Value;
			if (NewRecipe.DefaultAmountToMake == 0)
				NewRecipe.VGEntry.RecipeTotalPercentageInRecipe = 0;
			else
				NewRecipe.VGEntry.RecipeTotalPercentageInRecipe = totalVGInNewRecipe / NewRecipe.DefaultAmountToMake;

			// The base with the larger weighted total gets precedence; a tie goes to PG.
			if (totalPGInNewRecipe >= totalVGInNewRecipe)
				NewRecipe.DefaultPGVGPrecedence = SelroFen.Recipe.PGVGPrecedenceValues.PGFirst;
			else
				NewRecipe.DefaultPGVGPrecedence = SelroFen.Recipe.PGVGPrecedenceValues.VGFirst;

			// Each entry BuildNewRecipe put in the blend, nicotine included, gets the summed
			// CalculatedAmountToAdd of matching entries in both sources over the total ml. Entries
			// match when their ToString values are equal. Example: 1.5 from recipe1 plus 0.5 from
			// recipe2 over 40 ml gives 0.05.
			foreach (RecipeEntry rEntry in NewRecipe.AllIngredients)
			{
				if (NewRecipe.DefaultAmountToMake == 0)
					rEntry.RecipePercentage = 0;
				else
				{
					decimal entTotalinRecipe1 = (from r1Entry in recipe1.AllIngredients
												 where r1Entry.ToString() == rEntry.ToString()
												 select r1Entry.CalculatedAmountToAdd).Sum();

					decimal entTotalinRecipe2 = (from r1Entry in recipe2.AllIngredients
												 where r1Entry.ToString() == rEntry.ToString()
												 select r1Entry.CalculatedAmountToAdd).Sum();

					entTotalinRecipe1 += entTotalinRecipe2;

					rEntry.RecipePercentage = entTotalinRecipe1 / NewRecipe.DefaultAmountToMake;
				}
			}
			// Restoring and recalculating puts the source recipes back to their own amounts, so
			// their calculated values again describe the recipes as saved.
			recipe1.DefaultAmountToMake = amountToMake1;
			recipe1.CalculateRecipe();
			recipe2.DefaultAmountToMake = amountToMake2;
			recipe2.CalculateRecipe();

			// NewRecipe is recalculated after its percentages change, and only then are the
			// preview labels refreshed.
			NewRecipe.CalculateRecipe();
			recipeControl1.UpdateAllLabels();
		}

		/// <summary>
		/// Builds the blend in one pass, scaling each source flavor's RecipePercentage by that
		/// source's share of the total volume. Example: 10 in 10 ml plus 20 in 30 ml gives 10 × 10
		/// / 40 + 20 × 30 / 40 = 17.5. Expects both recipe1 and recipe2 to be set.
		/// </summary>
		private Recipe BuildNewRecipeOLD()
		{
			NewRecipe = new Recipe(ourJuiceData.AllAvailableIngredients);
			NewRecipe.Name = textBoxNewRecipe.Text.Trim();

			// Only the first nicotine entry of each source is considered.
			RecipeEntry firstNICEntry = (from nicEntry in recipe1.AllIngredients
										 where nicEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine
										 select nicEntry).FirstOrDefault();

			RecipeEntry secondNICEntry = (from nicEntry in recipe2.AllIngredients
										  where nicEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine
										  select nicEntry).FirstOrDefault();

			// A new RecipeEntry is built from the same ingredient so that NewRecipe holds its own
			// entry objects rather than the source recipes' entries.
			if (firstNICEntry != null)
				firstNICEntry = new RecipeEntry(firstNICEntry.RecipeIngredient);
			if (secondNICEntry != null)
				secondNICEntry = new RecipeEntry(secondNICEntry.RecipeIngredient);

			if ((firstNICEntry != null) && (secondNICEntry == null))
				NewRecipe.AddNewIngredient(firstNICEntry);
			else if ((secondNICEntry != null) && (firstNICEntry == null))
				NewRecipe.AddNewIngredient(secondNICEntry);
			else if ((firstNICEntry != null) && (secondNICEntry != null))
			{
				// When both sources have nicotine, the one with the higher DefaultMGNicotineLevel
				// is kept; a tie keeps recipe1's.
				if (firstNICEntry.RecipeIngredient.DefaultMGNicotineLevel >= secondNICEntry.RecipeIngredient.DefaultMGNicotineLevel)
					NewRecipe.AddNewIngredient(firstNICEntry);
				else
					NewRecipe.AddNewIngredient(secondNICEntry);
			}

			NewRecipe.DefaultAmountToMake = numericUpDownmls1.Value + numericUpDownmls2.Value;

			decimal nicotineTotal = (recipe1.DefaultNicotineLevel * numericUpDownmls1.Value) + (recipe2.DefaultNicotineLevel * numericUpDownmls2.Value);
			if (NewRecipe.DefaultAmountToMake == 0)
				NewRecipe.DefaultNicotineLevel = 0;
			else
				NewRecipe.DefaultNicotineLevel = nicotineTotal / NewRecipe.DefaultAmountToMake;

			decimal pgTotal = 0;
			pgTotal = recipe1.CalculatedPGLevel * numericUpDownmls1.Value + recipe2.CalculatedPGLevel * numericUpDownmls2.Value;
			if (NewRecipe.DefaultAmountToMake == 0)
				NewRecipe.PGEntry.RecipeTotalPercentageInRecipe = 0;
			else
				NewRecipe.PGEntry.RecipeTotalPercentageInRecipe = pgTotal / NewRecipe.DefaultAmountToMake;

			decimal vgTotal = 0;
			vgTotal = recipe1.CalculatedVGLevel * numericUpDownmls1.Value + recipe2.CalculatedVGLevel * numericUpDownmls2.Value;
			if (NewRecipe.DefaultAmountToMake == 0)
				NewRecipe.VGEntry.RecipeTotalPercentageInRecipe = 0;
			else
				NewRecipe.VGEntry.RecipeTotalPercentageInRecipe = vgTotal / NewRecipe.DefaultAmountToMake;

			if (pgTotal >= vgTotal)
				NewRecipe.DefaultPGVGPrecedence = SelroFen.Recipe.PGVGPrecedenceValues.PGFirst;
			else
				NewRecipe.DefaultPGVGPrecedence = SelroFen.Recipe.PGVGPrecedenceValues.VGFirst;

			//Add first levels to New Recipe
			foreach (RecipeEntry rEntry in recipe1.AllIngredients)
			{
				// Only flavors with a non-zero calculated amount are carried over.
				if (rEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor &&
					(rEntry.CalculatedAmountToAdd != 0))
				{
					// Lookup by ingredient text lets a flavor present in both recipes add up in a
					// single entry.
					RecipeEntry nEntry = (from xEntry in NewRecipe.AllIngredients
										  where xEntry.RecipeIngredient.ToString() == rEntry.RecipeIngredient.ToString()
										  select xEntry).FirstOrDefault();

					if (nEntry == null)
					{
						nEntry = new RecipeEntry(rEntry.RecipeIngredient);
						nEntry.RecipePercentage = 0;
						NewRecipe.AddNewIngredient(nEntry);
					}
					//If amount = 0, then we are creating a NEW recipe from an existing one all existing entries
					//will come across with 0 entries.  We need to keep what's applicable for adding new recipes,
					//so we will ignore these and not include them in the new totals
					if (NewRecipe.DefaultAmountToMake == 0)
						nEntry.RecipePercentage = 0;
					else
						nEntry.RecipePercentage += rEntry.RecipePercentage *
						numericUpDownmls1.Value / NewRecipe.DefaultAmountToMake;
				}
			}

			//Add second levels to New Recipe
			foreach (RecipeEntry rEntry in recipe2.AllIngredients)
			{
				if (rEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor &&
					(rEntry.CalculatedAmountToAdd != 0))
				{
					RecipeEntry nEntry = (from xEntry in NewRecipe.AllIngredients
										  where xEntry.RecipeIngredient.ToString() == rEntry.RecipeIngredient.ToString()
										  select xEntry).FirstOrDefault();

					if (nEntry == null)
					{
						nEntry = new RecipeEntry(rEntry.RecipeIngredient);
						nEntry.RecipePercentage = 0;

						NewRecipe.AddNewIngredient(nEntry);
					}

					//If amount = 0, then we are creating a NEW recipe from an existing one all existing entries
					//will come across with 0 entries.  We need to keep what's applicable for adding new recipes,
					//so we will ignore these and not include them in the new totals
					if (NewRecipe.DefaultAmountToMake == 0)
						nEntry.RecipePercentage = 0;
					else
						nEntry.RecipePercentage += rEntry.RecipePercentage * numericUpDownmls2.Value / NewRecipe.DefaultAmountToMake;
				}
			}

			return NewRecipe;
		}

		/// <summary>
		/// Creates a new Recipe each call, so ingredients from a previously selected source do not
		/// carry over. Either source may be null; only the entries available are added, and
		/// percentages are filled only when AdjustNewRecipeValues sees both sources.
		/// </summary>
		private Recipe BuildNewRecipe()
		{
			NewRecipe = new Recipe(ourJuiceData.AllAvailableIngredients);
			NewRecipe.Name = textBoxNewRecipe.Text.Trim();

			RecipeEntry firstNICEntry = null;

			RecipeEntry secondNICEntry = null;

			if (recipe1 != null)
				firstNICEntry = (from nicEntry in recipe1.AllIngredients
								 where nicEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine
								 select nicEntry).FirstOrDefault();
			if (recipe2 != null)
				secondNICEntry = (from nicEntry in recipe2.AllIngredients
								  where nicEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine
								  select nicEntry).FirstOrDefault();

			if (firstNICEntry != null)
				firstNICEntry = new RecipeEntry(firstNICEntry.RecipeIngredient);
			if (secondNICEntry != null)
				secondNICEntry = new RecipeEntry(secondNICEntry.RecipeIngredient);

			// Nicotine is chosen as in BuildNewRecipeOLD: the single entry found, or the stronger
			// one, with a tie kept from recipe1.
			if ((firstNICEntry != null) && (secondNICEntry == null))
				NewRecipe.AddNewIngredient(firstNICEntry);
			else if ((secondNICEntry != null) && (firstNICEntry == null))
				NewRecipe.AddNewIngredient(secondNICEntry);
			else if ((firstNICEntry != null) && (secondNICEntry != null))
			{
				if (firstNICEntry.RecipeIngredient.DefaultMGNicotineLevel >= secondNICEntry.RecipeIngredient.DefaultMGNicotineLevel)
					NewRecipe.AddNewIngredient(firstNICEntry);
				else
					NewRecipe.AddNewIngredient(secondNICEntry);
			}

			//Add first levels to New Recipe
			if (recipe1 != null)
			{
				foreach (RecipeEntry rEntry in recipe1.AllIngredients)
				{
					// Flavors with a non-zero RecipePercentage are added at 0 here;
					// AdjustNewRecipeValues fills in their blended values.
					if (rEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor &&
						(rEntry.RecipePercentage != 0))
					{
						RecipeEntry nEntry = (from xEntry in NewRecipe.AllIngredients
											  where xEntry.RecipeIngredient.ToString() == rEntry.RecipeIngredient.ToString()
											  select xEntry).FirstOrDefault();

						if (nEntry == null)
						{
							nEntry = new RecipeEntry(rEntry.RecipeIngredient);
							nEntry.RecipePercentage = 0;
							NewRecipe.AddNewIngredient(nEntry);
						}
					}
				}
			}

			//Add second levels to New Recipe
			if (recipe2 != null)
			{
				foreach (RecipeEntry rEntry in recipe2.AllIngredients)
				{
					if (rEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor &&
						(rEntry.RecipePercentage != 0))
					{
						// A flavor already added from recipe1 is found by ingredient text and is
						// not added twice.
						RecipeEntry nEntry = (from xEntry in NewRecipe.AllIngredients
											  where xEntry.RecipeIngredient.ToString() == rEntry.RecipeIngredient.ToString()
											  select xEntry).FirstOrDefault();

						if (nEntry == null)
						{
							nEntry = new RecipeEntry(rEntry.RecipeIngredient);
							nEntry.RecipePercentage = 0;

							NewRecipe.AddNewIngredient(nEntry);
						}
					}
				}
			}

			// Leaves every percentage at 0 when either source is null, because
			// AdjustNewRecipeValues returns early.
			AdjustNewRecipeValues();

			return NewRecipe;
		}

		private void recipeComboBoxRecipe1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A cleared selection leaves gramsPerML1 unchanged.
			if (recipeComboBoxRecipe1.SelectedIndex > -1)
			{
				Recipe theRecipe = (Recipe)recipeComboBoxRecipe1.SelectedItem;
				// A recipe with no amount to make has no per-ml weight, so grams entry is
				// disabled.
				if (theRecipe.DefaultAmountToMake == 0)
					gramsPerML1 = -1;
				else
				{
					bool ok = false;
					// When the total weight is available, the weight per ml follows from it: 30 ml
					// weighing 33.6 g gives 1.12 g per ml.
					decimal totalWeightInGrams = theRecipe.GetTotalWeight(out ok);
					if (ok)
						gramsPerML1 = totalWeightInGrams / theRecipe.DefaultAmountToMake;
					else
						gramsPerML1 = -1;
				}
			}

			// Passing true rebuilds the blend so it takes in the newly selected recipe's
			// ingredients.
			EnableDisableControls(true);
		}

		private void recipeComboBoxRecipe2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (recipeComboBoxRecipe2.SelectedIndex > -1)
			{
				Recipe theRecipe = (Recipe)recipeComboBoxRecipe2.SelectedItem;
				if (theRecipe.DefaultAmountToMake == 0)
					gramsPerML2 = -1;
				else
				{
					bool ok = false;
					decimal totalWeightInGrams = theRecipe.GetTotalWeight(out ok);
					if (ok)
						gramsPerML2 = totalWeightInGrams / theRecipe.DefaultAmountToMake;
					else
						gramsPerML2 = -1;
				}
			}

			EnableDisableControls(true);
		}

		private void textBoxNewRecipe_TextChanged(object sender, EventArgs e)
		{
			// A name change only recomputes values; the typed name is written into NewRecipe at
			// save time.
			EnableDisableControls();
		}

		/// <summary>
		/// Rebuilds the blend on every call when both recipes are selected, and otherwise
		/// associates the control with no recipe.
		/// </summary>
		private void EnableDisableControlsOLD(bool updateSelectedRecipe = false)
		{
			if (recipeComboBoxRecipe1.SelectedIndex < 0)
			{
				recipe1 = null;
				this.numericUpDownGrams1.Enabled = false;
				this.numericUpDownmls1.Enabled = false;
			}
			else
			{
				recipe1 = (Recipe)recipeComboBoxRecipe1.SelectedItem;
				this.numericUpDownmls1.Enabled = true;
				if (gramsPerML1 == -1)
					this.numericUpDownGrams1.Enabled = false;
				else
					this.numericUpDownGrams1.Enabled = true;
			}

			if (recipeComboBoxRecipe2.SelectedIndex < 0)
			{
				recipe2 = null;
				this.numericUpDownmls2.Enabled = false;
				this.numericUpDownGrams2.Enabled = false;
			}
			else
			{
				recipe2 = (Recipe)recipeComboBoxRecipe2.SelectedItem;
				this.numericUpDownmls2.Enabled = true;
				if (gramsPerML2 == -1)
					this.numericUpDownGrams2.Enabled = false;
				else
					this.numericUpDownGrams2.Enabled = true;
			}

			//Test if a new name is specified.  If not then disable the save button.
			if (this.textBoxNewRecipe.Text.Trim() == "")
				toolStripButtonSave.Enabled = false;
			else
				toolStripButtonSave.Enabled = true;

			if (toolStripButtonSave.Enabled)
			{
				//If either amount is 0 then disable it
				if ((this.numericUpDownmls1.Value == 0) || (this.numericUpDownmls2.Value == 0))
					toolStripButtonSave.Enabled = false;
			}

			Recipe theRecipe = null;
			if (recipe1 != null && recipe2 != null)
				theRecipe = BuildNewRecipe();

			recipeControl1.AssociateRecipeToControl(ourJuiceData, theRecipe);
		}

		private void EnableDisableControls(bool updateSelectedRecipe = false)
		{
			if (recipeComboBoxRecipe1.SelectedIndex < 0)
			{
				recipe1 = null;
				this.numericUpDownGrams1.Enabled = false;
				this.numericUpDownmls1.Enabled = false;
			}
			else
			{
				// recipe1 is refreshed here, so AdjustNewRecipeValues and BuildNewRecipe always
				// see the current selection.
				recipe1 = (Recipe)recipeComboBoxRecipe1.SelectedItem;
				this.numericUpDownmls1.Enabled = true;
				// The grams box is enabled only when a weight per ml is known.
				if (gramsPerML1 == -1)
					this.numericUpDownGrams1.Enabled = false;
				else
					this.numericUpDownGrams1.Enabled = true;
			}

			if (recipeComboBoxRecipe2.SelectedIndex < 0)
			{
				recipe2 = null;
				this.numericUpDownmls2.Enabled = false;
				this.numericUpDownGrams2.Enabled = false;
			}
			else
			{
				recipe2 = (Recipe)recipeComboBoxRecipe2.SelectedItem;
				this.numericUpDownmls2.Enabled = true;
				if (gramsPerML2 == -1)
					this.numericUpDownGrams2.Enabled = false;
				else
					this.numericUpDownGrams2.Enabled = true;
			}

			//Test if a new name is specified.  If not then disable the save button.
			if (this.textBoxNewRecipe.Text.Trim() == "")
				toolStripButtonSave.Enabled = false;
			else
				toolStripButtonSave.Enabled = true;

			// Save needs a name and a non-zero amount for both recipes; name uniqueness is checked
			// only when Save runs.
			if (toolStripButtonSave.Enabled)
			{
				//If either amount is 0 then disable it
				if ((this.numericUpDownmls1.Value == 0) || (this.numericUpDownmls2.Value == 0))
					toolStripButtonSave.Enabled = false;
			}

			// True replaces NewRecipe and points the control at the new object; false keeps the
			// current entries and only recomputes their values for the new amounts.
			if (updateSelectedRecipe)
			{
				BuildNewRecipe();
				recipeControl1.AssociateRecipeToControl(ourJuiceData, NewRecipe);
			}
			else
				AdjustNewRecipeValues();
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			// The save hot key reaches here even while Save is disabled.
			if (!toolStripButtonSave.Enabled)
				return;

			// The typed name is trimmed, and both names are upper-cased so the check ignores case.
			var dup = (from theRecipe in ourJuiceData.AllRecipes
					   where textBoxNewRecipe.Text.Trim().ToUpper() == theRecipe.Name.ToUpper()
					   select theRecipe).FirstOrDefault();

			if (dup != null)
			{
				MessageBox.Show("Duplicate new recipe name. Recipe name must be unique.", "Duplicaate Recipe",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The name is set again because typing only reruns AdjustNewRecipeValues, so the name
			// stored at build time can be out of date.
			NewRecipe.Name = textBoxNewRecipe.Text.Trim();
			ourJuiceData.AddNewRecipe(NewRecipe);

			// Setting DialogResult to OK tells the caller that a recipe was added.
			DialogResult = DialogResult.OK;

			Close();
		}

		/// <summary>
		/// Rebuilds the blend just before adding it and closes without setting DialogResult.
		/// </summary>
		private void buttonSave_ClickOLD(object sender, EventArgs e)
		{
			var dup = (from theRecipe in ourJuiceData.AllRecipes
					   where textBoxNewRecipe.Text.Trim().ToUpper() == theRecipe.Name.ToUpper()
					   select theRecipe).FirstOrDefault();

			if (dup != null)
			{
				MessageBox.Show("Duplicate new recipe name. Recipe name must be unique.", "Duplicaate Recipe",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			Recipe newR = BuildNewRecipe();

			ourJuiceData.AddNewRecipe(newR);

			Close();
		}

		/// <summary>
		/// Converts ml to grams: 10 ml at 1.12 g per ml writes 11.2 into the grams box.
		/// </summary>
		private void numericUpDownmls1_ValueChanged(object sender, EventArgs e)
		{
			if (ignoreEvent)
				return;

			// The flag is raised before writing the grams box, so that box's handler does not
			// convert back.
			ignoreEvent = true;

			if (gramsPerML1 > -1)
				this.numericUpDownGrams1.Value = this.numericUpDownmls1.Value * gramsPerML1;
			else
				this.numericUpDownGrams1.Value = 0;

			ignoreEvent = false;

			// False, because only amounts changed and the blend's entries stay the same.
			EnableDisableControls(false);
		}

		private void numericUpDownmls2_ValueChanged(object sender, EventArgs e)
		{
			if (ignoreEvent)
				return;

			ignoreEvent = true;

			if (gramsPerML2 > -1)
				this.numericUpDownGrams2.Value = this.numericUpDownmls2.Value * gramsPerML2;
			else
				this.numericUpDownGrams2.Value = 0;

			ignoreEvent = false;

			EnableDisableControls(false);
		}

		/// <summary>
		/// Converts grams to ml: 11.2 g at 1.12 g per ml writes 10 into the ml box.
		/// </summary>
		private void numericUpDownGrams1_ValueChanged(object sender, EventArgs e)
		{
			if (ignoreEvent)
				return;

			ignoreEvent = true;

			if (gramsPerML1 > -1)
				this.numericUpDownmls1.Value = this.numericUpDownGrams1.Value / gramsPerML1;
			else
				this.numericUpDownmls1.Value = 0;

			ignoreEvent = false;

			EnableDisableControls(false);
		}

		private void numericUpDownGrams2_ValueChanged(object sender, EventArgs e)
		{
			if (ignoreEvent)
				return;

			ignoreEvent = true;

			if (gramsPerML2 > -1)
				this.numericUpDownmls2.Value = this.numericUpDownGrams2.Value / gramsPerML2;
			else
				this.numericUpDownmls2.Value = 0;

			ignoreEvent = false;

			EnableDisableControls(false);
		}

		/// <summary>
		/// Closes without setting DialogResult, so nothing is added.
		/// </summary>
		private void buttonExit_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void CombineRecipesForm_SizeChanged(object sender, EventArgs e)
		{

		}

		private void recipeControl1_EnabledChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Window is loaded
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CombineRecipesForm_Load(object sender, EventArgs e)
		{
			// Maps the combine window's save, exit and add-ingredient hot keys to these handlers;
			// add-ingredient goes straight to the embedded recipe control's handler.
			HotKeyFunctionEntry[] theEntries = {new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.CombineSave, this.buttonSave_Click),
			new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.CombineExit, this.buttonExit_Click),
			new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.CombineAddIngredient, this.recipeControl1.buttonAddIngredient_Click)
			};

			// The monitor reads DefaultOptions.CurrentOptions rather than the options passed to
			// the constructor, and its reference is not kept by the form.
			new HotKeyMonitor(this, DefaultOptions.CurrentOptions, HotKeyDefinitions.WindowTypes.CombineRecipesWindow, theEntries);
		}
		#endregion
	}
}
