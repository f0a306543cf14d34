/*
 * Presents one recipe as a flat row for a list view. The summary columns read straight through to
 * the recipe on each access. Up to thirty pairs of ingredient name and percentage columns are
 * drawn from a list built once in the constructor. That list leaves out the PG, VG and nicotine
 * entries, so the numbered columns show only the remaining ingredients in the recipe's order, and
 * columns past the last of them come back blank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SelroFen
{
    /// <summary>
    /// Classes and functions for our spreadsheet list view
    /// </summary>
    public class RecipeListEntry
    {
        #region Member Variables
        private Recipe TheRecipe;
        /// <summary>
        /// Filled only by the constructor, so entries added to or removed from the recipe later do
        /// not appear here; edits to the entries themselves do show, because the list holds the
        /// same RecipeEntry objects.
        /// </summary>
        public List<RecipeEntry> TheIngredients;
        #endregion
        #region Properties

        public string RecipeName { get { return (TheRecipe.Name); } }
        public int Rating { get { return (TheRecipe.RecipeRating); } }
        public decimal TotalML { get { return (TheRecipe.DefaultAmountToMake); } }
        public decimal NicMG { get { return (TheRecipe.DefaultNicotineLevel); } }
        public string Category { get { return (TheRecipe.RecipeCategory); } }
        /// <summary>
        /// The PG entry's share of the whole recipe as a fraction, not scaled to 100; a new PG
        /// entry starts at 0.5 for half.
        /// </summary>
        public decimal PGPercentage { get { return (TheRecipe.PGEntry.RecipeTotalPercentageInRecipe); } }
        public decimal VGPercentage { get { return (TheRecipe.VGEntry.RecipeTotalPercentageInRecipe); } }
        public DateTime? LastMade { get { return (TheRecipe.LastMadeDate); } }
        /// <summary>
        /// Each IngN property reads index N-1 in TheIngredients, so column one reads index 0 and
        /// column thirty reads index 29; ingredients beyond the thirtieth have no column.
        /// </summary>
        public string Ing1Name { get { return (GetIngName(0)); } }
        public string Ing1Per { get { return (GetIngPercentage(0)); } }
        public string Ing2Name { get { return (GetIngName(1)); } }
        public string Ing2Per { get { return (GetIngPercentage(1)); } }
        public string Ing3Name { get { return (GetIngName(2)); } }
        public string Ing3Per { get { return (GetIngPercentage(2)); } }
        public string Ing4Name { get { return (GetIngName(3)); } }
        public string Ing4Per { get { return (GetIngPercentage(3)); } }
        public string Ing5Name { get { return (GetIngName(4)); } }
        public string Ing5Per { get { return (GetIngPercentage(4)); } }
        public string Ing6Name { get { return (GetIngName(5)); } }
        public string Ing6Per { get { return (GetIngPercentage(5)); } }
        public string Ing7Name { get { return (GetIngName(6)); } }
        public string Ing7Per { get { return (GetIngPercentage(6)); } }
        public string Ing8Name { get { return (GetIngName(7)); } }
        public string Ing8Per { get { return (GetIngPercentage(7)); } }
        public string Ing9Name { get { return (GetIngName(8)); } }
        public string Ing9Per { get { return (GetIngPercentage(8)); } }
        public string Ing10Name { get { return (GetIngName(9)); } }
        public string Ing10Per { get { return (GetIngPercentage(9)); } }
        public string Ing11Name { get { return (GetIngName(10)); } }
        public string Ing11Per { get { return (GetIngPercentage(10)); } }
        public string Ing12Name { get { return (GetIngName(11)); } }
        public string Ing12Per { get { return (GetIngPercentage(11)); } }
        public string Ing13Name { get { return (GetIngName(12)); } }
        /// <summary>
        /// Ing133Per reads index 12, the same entry as Ing13Name.
        /// </summary>
        public string Ing133Per { get { return (GetIngPercentage(12)); } }
        public string Ing14Name { get { return (GetIngName(13)); } }
        public string Ing14Per { get { return (GetIngPercentage(13)); } }
        public string Ing15Name { get { return (GetIngName(14)); } }
        public string Ing15Per { get { return (GetIngPercentage(14)); } }
        public string Ing16Name { get { return (GetIngName(15)); } }
        public string Ing16Per { get { return (GetIngPercentage(15)); } }
        public string Ing17Name { get { return (GetIngName(16)); } }
        public string Ing17Per { get { return (GetIngPercentage(16)); } }
        public string Ing18Name { get { return (GetIngName(17)); } }
        public string Ing18Per { get { return (GetIngPercentage(17)); } }
        public string Ing19Name { get { return (GetIngName(18)); } }
        public string Ing19Per { get { return (GetIngPercentage(18)); } }
        public string Ing20Name { get { return (GetIngName(19)); } }
        public string Ing20Per { get { return (GetIngPercentage(19)); } }
        public string Ing21Name { get { return (GetIngName(20)); } }
        public string Ing21Per { get { return (GetIngPercentage(20)); } }
        public string Ing22Name { get { return (GetIngName(21)); } }
        public string Ing22Per { get { return (GetIngPercentage(21)); } }
        public string Ing23Name { get { return (GetIngName(22)); } }
        public string Ing23Per { get { return (GetIngPercentage(22)); } }
        public string Ing24Name { get { return (GetIngName(23)); } }
        public string Ing24Per { get { return (GetIngPercentage(23)); } }
        public string Ing25Name { get { return (GetIngName(24)); } }
        public string Ing25Per { get { return (GetIngPercentage(24)); } }
        public string Ing26Name { get { return (GetIngName(25)); } }
        public string Ing26Per { get { return (GetIngPercentage(25)); } }
        public string Ing27Name { get { return (GetIngName(26)); } }
        public string Ing27Per { get { return (GetIngPercentage(26)); } }
        public string Ing28Name { get { return (GetIngName(27)); } }
        public string Ing28Per { get { return (GetIngPercentage(27)); } }
        public string Ing29Name { get { return (GetIngName(28)); } }
        public string Ing29Per { get { return (GetIngPercentage(28)); } }
        public string Ing30Name { get { return (GetIngName(29)); } }
        public string Ing30Per { get { return (GetIngPercentage(29)); } }
        #endregion

        #region Methods
        public RecipeListEntry(Recipe theRecipe)
        {
            TheRecipe = theRecipe;
            TheIngredients = new List<RecipeEntry>();

            foreach(RecipeEntry ourEntry in TheRecipe.AllIngredients)
            {
                // PG, VG and nicotine already have their own columns (PGPercentage, VGPercentage,
                // NicMG), so they are kept out of the numbered ones; every entry needs a non-null
                // RecipeIngredient or this check throws.
                if ((ourEntry.RecipeIngredient.IngredientType != Ingredient.IngredientTypeValues.PGEntry) &&
                   (ourEntry.RecipeIngredient.IngredientType != Ingredient.IngredientTypeValues.VGEntry) && 
                   (ourEntry.RecipeIngredient.IngredientType != Ingredient.IngredientTypeValues.Nicotine))
                   TheIngredients.Add(ourEntry);
            }
        }

        /// <summary>
        /// Only the upper bound is checked, which covers every index the properties pass (0 to 29);
        /// a negative index would throw.
        /// </summary>
        public string GetIngName(int theIndex)
        {
            if (theIndex >= TheIngredients.Count)
                return ("");

            // RecipeEntry.ToString returns the ingredient's own ToString.
            return(TheIngredients[theIndex].ToString());
        }

        public string GetIngPercentage(int theIndex)
        {
            if(theIndex >= TheIngredients.Count)
                return("");

            // A zero percentage shows as a blank cell rather than as "0.00%".
            if(TheIngredients[theIndex].RecipePercentage == 0)
                return ("");

            // The "%" format multiplies by 100, so a stored 0.025 displays as "2.50%".
            return(TheIngredients[theIndex].RecipePercentage.ToString("0.00%"));
        }
        #endregion
    }
}
