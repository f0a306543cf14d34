using System;
using SelroFen;

namespace EJuiceCalculator
{
    /// <summary>
    /// IngredientControl.FlavorChanged: the row's ingredient was changed from CurrentIngredient
    /// (the recipe's entry, null for an empty row) to NewIngredient (a new entry for the chosen
    /// ingredient, null for "None").
    /// </summary>
    public class FlavorChangedEventArgs : EventArgs
    {
        public RecipeEntry CurrentIngredient;
        public RecipeEntry NewIngredient;
    }

    /// <summary>
    /// IngredientControl.FlavorPercentageChanged: the row's entry already holds the new
    /// percentage.
    /// </summary>
    public class FlavorPercentageChangedEventArgs : EventArgs
    {
        public RecipeEntry CurrentIngredient;
    }
}
