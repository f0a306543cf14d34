/*
 * Wraps one recipe entry for display in an ingredient list. It produces a formatted amount string
 * and a flavor percentage, with an optional override that swaps the stored percentage for the
 * entry's share of all flavors until it is reset.
 */
using SelroFen;

namespace EJuiceCalculator
{
	public class IngredientListEntry
	{
		public string IngredientName
		{
			get
			{
				return TheRecipeEntry.RecipeIngredient.Name;
			}
		}

		public string IngredientPercentage
		{
			get
			{
				//if the ingredient is nicotine
				//we want to display the nicotine as its MG per ML amount
				if (TheRecipeEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine)
				{
					string nicotineLevel = TheRecipeEntry.RecipeTotalNicotineMGperML.ToString("#0.00");
					return nicotineLevel + " mg";
				}

				// -1 means no override is set. Nicotine is checked first, so an override never
				// changes its text.
				if (OverridePercentage != -1)
				{
					return (OverridePercentage*100).ToString("#0.00") + "%";
				}

				if (TheRecipeEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
				{
					return (TheRecipeEntry.RecipeTotalPercentageInRecipe * 100).ToString("#0.00") + "%";
				}

				return (TheRecipeEntry.RecipePercentage * 100).ToString("#0.00")+ "%";
			}
		}

        public decimal OverridePercentage = -1;

		public RecipeEntry TheRecipeEntry;

		//these are used to create the "all flavors percentage" button calculations
		public decimal RecipesTotalFlavorPercentage;
		public decimal PercentageOfAllFlavors;

		public IngredientListEntry (RecipeEntry theRecipeEntry, decimal recipesTotalFlavorPercentage)
		{
			RecipesTotalFlavorPercentage = recipesTotalFlavorPercentage;
		    TheRecipeEntry = theRecipeEntry;

			// A zero total skips the division, which would otherwise throw DivideByZeroException
			// for decimal.
			if (RecipesTotalFlavorPercentage == 0)
			{
				PercentageOfAllFlavors = 0;
				return;
			}

			// Example: a 0.05 entry in a 0.20 flavor total gives 0.25, shown as "25.00%" once it
			// is set as the override.
			PercentageOfAllFlavors = TheRecipeEntry.RecipePercentage/RecipesTotalFlavorPercentage;
		}

		public decimal GetFlavorPercentage ()
		{
			if (TheRecipeEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine)
			{
				return 0;
			}

			// Only PGEntry ingredients consult the override. Every other non-nicotine type returns
			// its total share of the recipe.
			if (TheRecipeEntry.RecipeIngredient.IngredientType != Ingredient.IngredientTypeValues.PGEntry)
			{
				return TheRecipeEntry.RecipeTotalPercentageInRecipe;
			}

			if (OverridePercentage != -1)
			{
				return OverridePercentage;
			}

			return TheRecipeEntry.RecipePercentage;
		}

        public void ResetPercentageToOriginalValue()
        {
            OverridePercentage = -1;
        }

		public void SetPercentBasedOn100Percent ()
		{
			OverridePercentage = PercentageOfAllFlavors;
		}
	}
}
