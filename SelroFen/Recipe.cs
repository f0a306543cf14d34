using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SelroFen
{
    /// <summary>
    /// A recipe: its PG, VG and nicotine base entries and its flavor entries (all held in
    /// AllIngredients), the amount to make, the target nicotine level and the recipe's own data.
    /// JuiceData saves it with XmlSerializer, so the public read/write properties are the data
    /// file's format; PGEntry, VGEntry and NicotineEntry are found again in AllIngredients after a
    /// load (SetPGVGNicotineEntries). Levels are fractions (0.7 means 70%), nicotine in mg/ml.
    /// </summary>
    public class Recipe
    {
        public enum PGVGPrecedenceValues { PGFirst, VGFirst };

        //Set this based on preferences (see RecipeEntry.SetPGVGCalculationMethod)
        static bool PercentagesBasedOnTotalVolume = false;

        public string Name { get; set; }
        public string RecipeCategory { get; set; }
        public int RecipeRating { get; set; }
        public string Notes { get; set; } = "";
        public DateTime? RecipeCreatedDate { get; set; }
        public DateTime? LastMadeDate { get; set; }
        public int DaysToSteep { get; set; }
        public decimal DefaultAmountToMake { get; set; }                 //ML to make
        public decimal DefaultNicotineLevel { get; set; }                //Target mg/ml of the whole recipe
        public PGVGPrecedenceValues DefaultPGVGPrecedence { get; set; }
        public List<RecipeEntry> AllIngredients { get; set; }
        public RecipeHistory TheHistory { get; set; }

        /// <summary>
        /// The ingredient (a flavor base) this recipe makes, if any.
        /// </summary>
        public Ingredient AssociatedIngredient { get; set; }

        /// <summary>
        /// LastMadeDate as it was when the file was loaded or last saved.
        /// </summary>
        [XmlIgnore]
        public DateTime? LastMadeWhenLoaded { get; set; }

        [XmlIgnore]
        public RecipeEntry PGEntry { get; set; }
        [XmlIgnore]
        public RecipeEntry VGEntry { get; set; }
        [XmlIgnore]
        public RecipeEntry NicotineEntry { get; set; }

        [XmlIgnore]
        public decimal CalculatedAmountToMake { get { return (AllIngredients.Sum(theEntry => theEntry.CalculatedAmountToAdd)); } }
        [XmlIgnore]
        public decimal CalculatedTotalNicMGs { get { return (AllIngredients.Sum(theEntry => theEntry.CalculatedMGofNicotine)); } }
        [XmlIgnore]
        public decimal CalculatedNicLevel { get { return (PerMLOfRecipe(CalculatedTotalNicMGs)); } }
        [XmlIgnore]
        public decimal CalculatedPGLevel { get { return (PerMLOfRecipe(AllIngredients.Sum(theEntry => theEntry.CalculatedMLofPG))); } }
        [XmlIgnore]
        public decimal CalculatedVGLevel { get { return (PerMLOfRecipe(AllIngredients.Sum(theEntry => theEntry.CalculatedMLofVG))); } }
        [XmlIgnore]
        public decimal CalculatedFlavorLevel
        {
            get
            {
                return (PerMLOfRecipe(AllIngredients.Where(theEntry => theEntry.RecipeIngredient != null && theEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
                    .Sum(theEntry => theEntry.CalculatedAmountToAdd)));
            }
        }
        [XmlIgnore]
        public decimal CalculatedCost { get { return (AllIngredients.Where(theEntry => theEntry.RecipeIngredient != null).Sum(theEntry => theEntry.CalculatedCost)); } }

        /// <summary>
        /// False when an ingredient that is used has no cost per ml.
        /// </summary>
        [XmlIgnore]
        public bool CalculatedCostIsValid
        {
            get
            {
                return (!AllIngredients.Any(theEntry => theEntry.CalculatedAmountToAdd > 0 && (theEntry.RecipeIngredient == null || theEntry.RecipeIngredient.CostPerML == 0)));
            }
        }

        public Recipe()
        {
            //Parameterless ctor for serialization
            AllIngredients = new List<RecipeEntry>();
        }

        /// <summary>
        /// New recipe with PG and VG entries for the first PG and VG ingredients of the list.
        /// </summary>
        public Recipe(IEnumerable<Ingredient> availableIngredients)
        {
            AllIngredients = new List<RecipeEntry>();
            RecipeCreatedDate = DateTime.Now;

            Ingredient pgIngredient = availableIngredients.FirstOrDefault(theIng => theIng.IngredientType == Ingredient.IngredientTypeValues.PGEntry);
            Ingredient vgIngredient = availableIngredients.FirstOrDefault(theIng => theIng.IngredientType == Ingredient.IngredientTypeValues.VGEntry);
            if (pgIngredient == null)
                pgIngredient = new Ingredient(Ingredient.IngredientTypeValues.PGEntry, null);
            if (vgIngredient == null)
                vgIngredient = new Ingredient(Ingredient.IngredientTypeValues.VGEntry, null);

            PGEntry = new RecipeEntry(pgIngredient);
            VGEntry = new RecipeEntry(vgIngredient);
            AllIngredients.Add(PGEntry);
            AllIngredients.Add(VGEntry);
        }

        /// <summary>
        /// Set the method of calculation
        /// </summary>
        public static void SetPGVGCalculationMethod(bool percentageBaseOnTotalValue)
        {
            PercentagesBasedOnTotalVolume = percentageBaseOnTotalValue;
        }

        public override string ToString()
        {
            return (Name);
        }

        private decimal PerMLOfRecipe(decimal theValue)
        {
            decimal totalML = CalculatedAmountToMake;
            if (totalML == 0)
                return (0);
            return (theValue / totalML);
        }

        /// <summary>
        /// Finds the PG, VG and nicotine entries in AllIngredients (after loading from XML).
        /// </summary>
        public void SetPGVGNicotineEntries()
        {
            if (AllIngredients == null)
                AllIngredients = new List<RecipeEntry>();

            PGEntry = AllIngredients.FirstOrDefault(theEntry => theEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.PGEntry);
            VGEntry = AllIngredients.FirstOrDefault(theEntry => theEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.VGEntry);
            NicotineEntry = AllIngredients.FirstOrDefault(theEntry => theEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine);
        }

        /// <summary>
        /// Adds an entry to the recipe. The first nicotine entry becomes the recipe's nicotine base.
        /// </summary>
        public void AddNewIngredient(RecipeEntry newEntry)
        {
            AllIngredients.Add(newEntry);

            if (NicotineEntry == null && newEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine)
                NicotineEntry = newEntry;
        }

        public void RemoveIngredient(RecipeEntry theEntry)
        {
            AllIngredients.Remove(theEntry);

            if (NicotineEntry == theEntry)
                NicotineEntry = null;
        }

        /// <summary>
        /// Moves a flavor entry one place up or down among the other flavor entries.
        /// </summary>
        public void RepositionIngredient(RecipeEntry theEntry, bool moveUp)
        {
            int fromIndex = AllIngredients.IndexOf(theEntry);
            if (fromIndex < 0)
                return;

            int step = moveUp ? -1 : 1;
            for (int toIndex = fromIndex + step; toIndex >= 0 && toIndex < AllIngredients.Count; toIndex += step)
            {
                if (AllIngredients[toIndex].RecipeIngredient.IngredientType != Ingredient.IngredientTypeValues.Flavor)
                    continue;

                AllIngredients[fromIndex] = AllIngredients[toIndex];
                AllIngredients[toIndex] = theEntry;
                return;
            }
        }

        /// <summary>
        /// Works out every entry's amount: flavors by their percentage, then the nicotine base so
        /// the whole batch reaches DefaultNicotineLevel, then PG and VG to fill the rest.
        /// </summary>
        public void CalculateRecipe()
        {
            foreach (RecipeEntry theEntry in AllIngredients)
            {
                theEntry.RecipeAmountToMakeML = DefaultAmountToMake;
                // The setters skip the recalculation when the value is unchanged, and the solving
                // methods below overwrite earlier results, so every entry starts again here.
                theEntry.CalculateValues();
            }

            if (NicotineEntry != null)
                NicotineEntry.CalculateNicotineToAdd(DefaultNicotineLevel, AllIngredients);

            RecipeEntry.CalculatePGandVGtoAdd(AllIngredients, DefaultPGVGPrecedence == PGVGPrecedenceValues.PGFirst);
        }

        /// <summary>
        /// Copy of the recipe with copies of its entries and history (the ingredients are shared).
        /// </summary>
        public Recipe CloneEntry()
        {
            Recipe theClone = new Recipe();
            theClone.Name = Name;
            theClone.RecipeCategory = RecipeCategory;
            theClone.RecipeRating = RecipeRating;
            theClone.Notes = Notes;
            theClone.RecipeCreatedDate = RecipeCreatedDate;
            theClone.LastMadeDate = LastMadeDate;
            theClone.LastMadeWhenLoaded = LastMadeWhenLoaded;
            theClone.DaysToSteep = DaysToSteep;
            theClone.DefaultAmountToMake = DefaultAmountToMake;
            theClone.DefaultNicotineLevel = DefaultNicotineLevel;
            theClone.DefaultPGVGPrecedence = DefaultPGVGPrecedence;
            theClone.AssociatedIngredient = AssociatedIngredient;
            if (TheHistory != null)
                theClone.TheHistory = new RecipeHistory { LastSeqNumber = TheHistory.LastSeqNumber,
                    HistoryEntries = TheHistory.HistoryEntries?.Select(theEntry => new RecipeHistoryEntry(theEntry.HistoryEvent, theEntry.TheDate, theEntry.SeqNumber)).ToList() };

            foreach (RecipeEntry theEntry in AllIngredients)
            {
                RecipeEntry newEntry = theEntry.CloneEntry();
                theClone.AllIngredients.Add(newEntry);
                if (theEntry == PGEntry)
                    theClone.PGEntry = newEntry;
                if (theEntry == VGEntry)
                    theClone.VGEntry = newEntry;
                if (theEntry == NicotineEntry)
                    theClone.NicotineEntry = newEntry;
            }

            return (theClone);
        }

        /// <summary>
        /// Copy of the recipe saved as a new one under newName: created now, never made, no history.
        /// </summary>
        public Recipe CloneAsNewRecipe(string newName)
        {
            Recipe theClone = CloneEntry();
            theClone.Name = newName;
            theClone.RecipeCreatedDate = DateTime.Now;
            theClone.LastMadeDate = null;
            theClone.LastMadeWhenLoaded = null;
            theClone.TheHistory = null;
            return (theClone);
        }

        /// <summary>
        /// Weight in grams of the recipe's amount to make. ok is false when an ingredient in use
        /// has no grams per ml.
        /// </summary>
        public decimal GetTotalWeight(out bool ok)
        {
            ok = true;
            decimal totalWeight = 0;

            foreach (RecipeEntry theEntry in AllIngredients)
            {
                if (theEntry.CalculatedAmountToAdd == 0)
                    continue;
                if (theEntry.RecipeIngredient == null || theEntry.RecipeIngredient.DefaultGramsPerML == 0)
                    ok = false;
                totalWeight += theEntry.CalculatedGrams;
            }

            return (totalWeight);
        }

        /// <summary>
        /// True when an ingredient does not have enough in inventory to make the recipe, after
        /// the amounts are recalculated from the current quantities.
        /// </summary>
        public bool AreWeOutOfInventory()
        {
            CalculateRecipe();
            return (AllIngredients.Any(theEntry => !theEntry.IsThereEnoughInInventory()));
        }

        /// <summary>
        /// Checks the inventory for making the recipe. Returns false, with one warning for each
        /// ingredient, when there is not enough of something.
        /// </summary>
        public bool CheckInventory(out List<string> warnings)
        {
            warnings = new List<string>();
            CalculateRecipe();

            foreach (RecipeEntry theEntry in AllIngredients)
            {
                if (theEntry.RecipeIngredient == null || theEntry.IsThereEnoughInInventory())
                    continue;

                warnings.Add("Not enough " + theEntry.ToString() + " in inventory: " + theEntry.CalculatedAmountToAdd.ToString("###0.00") +
                    " ml needed, " + theEntry.RecipeIngredient.AmountInInventory.ToString("###0.00") + " ml available");
            }

            return (warnings.Count == 0);
        }

        /// <summary>
        /// Sets the amount to make to what uses all the inventory of the scarcest ingredient
        /// (lower or higher). Returns the message to show; changed tells whether the amount was
        /// changed.
        /// </summary>
        public string AdjustRecipeBasedOnInventory(out bool changed)
        {
            changed = false;
            CalculateRecipe();

            // Every amount grows in step with the amount to make, so the scarcest ingredient gives
            // the share of the recipe that can be made.
            decimal lowestRatio = decimal.MaxValue;
            RecipeEntry limitingEntry = null;
            foreach (RecipeEntry theEntry in AllIngredients)
            {
                if (theEntry.RecipeIngredient == null || theEntry.CalculatedAmountToAdd <= 0)
                    continue;

                decimal ratio = theEntry.RecipeIngredient.AmountInInventory / theEntry.CalculatedAmountToAdd;
                if (ratio < lowestRatio)
                {
                    lowestRatio = ratio;
                    limitingEntry = theEntry;
                }
            }

            if (limitingEntry == null)
                return ("There is enough inventory to make " + DefaultAmountToMake.ToString("###0.00") + " ml of " + Name + ".");

            decimal newAmount = Math.Floor(DefaultAmountToMake * lowestRatio * 100) / 100;
            if (newAmount <= 0)
                return ("Not enough " + limitingEntry.ToString() + " in inventory to make any of " + Name + ".");

            decimal oldAmount = DefaultAmountToMake;
            DefaultAmountToMake = newAmount;
            CalculateRecipe();
            changed = true;

            return ("Amount to make changed from " + oldAmount.ToString("###0.00") + " ml to " + newAmount.ToString("###0.00") +
                " ml, limited by the inventory of " + limitingEntry.ToString() + ".");
        }

        /// <summary>
        /// The recipe was made (reduce true) or unmade: the flavor base this recipe makes
        /// (AssociatedIngredient) gains or loses the amount made.
        /// </summary>
        public void AdjustBaseIngredientInventory(bool reduce)
        {
            if (AssociatedIngredient == null)
                return;

            if (reduce)
                AssociatedIngredient.IncreaseInventory(CalculatedAmountToMake);
            else
                AssociatedIngredient.ReduceInventory(CalculatedAmountToMake);
        }

        /// <summary>
        /// Sets the PG and VG targets so the recipe holds as much VG (maxVG) or PG as the other
        /// ingredients leave room for.
        /// </summary>
        public void SetRecipeToMaxPGVG(bool maxVG)
        {
            CalculateRecipe();

            decimal maxLevel = 1;
            if (PercentagesBasedOnTotalVolume && DefaultAmountToMake != 0)
            {
                // The other ingredients' own PG (or VG) is part of the batch and can't be replaced.
                decimal otherML = AllIngredients.Where(theEntry => theEntry != PGEntry && theEntry != VGEntry)
                    .Sum(theEntry => maxVG ? theEntry.CalculatedMLofPG : theEntry.CalculatedMLofVG);
                maxLevel = 1 - (otherML / DefaultAmountToMake);
            }

            if (maxVG)
            {
                VGEntry.RecipeTotalPercentageInRecipe = maxLevel;
                PGEntry.RecipeTotalPercentageInRecipe = 1 - maxLevel;
            }
            else
            {
                PGEntry.RecipeTotalPercentageInRecipe = maxLevel;
                VGEntry.RecipeTotalPercentageInRecipe = 1 - maxLevel;
            }

            CalculateRecipe();
        }
    }
}
