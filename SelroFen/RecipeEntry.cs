using System;
using System.Collections.Generic;
using System.Linq;

namespace SelroFen
{
    /// <summary>
    /// One ingredient line of a recipe. Percentages are fractions (0.5 means half). Changing any of
    /// the four input properties to a new value reruns CalculateValues, except on the static PG/VG
    /// and nicotine solving paths.
    /// </summary>
    public class RecipeEntry
    {
        //Set this level based on preferences
        static bool PercentagesBasedOnTotalVolume = false;

        /// <summary>
        /// Fraction of the batch this entry takes up; for example 0.05 of a 30 ml batch gives 1.5
        /// ml.
        /// </summary>
        decimal recipePercentage;
        decimal recipeAmountToMakeML;                                //Default amount in ML this recipe is going to have
        decimal recipeTotalNicotineMGPerML;                         //Default level of nicotine concentration 
        /// <summary>
        /// Used only by PG and VG entries, as the target share of the batch, for example 0.7 for
        /// 70% VG.
        /// </summary>
        decimal recipeTotalPercentageInRecipe;                      //Percentage value from UI

        public decimal RecipePercentage
        { get { return(recipePercentage); } set { SetRecipePercentage(value); } }

        public decimal RecipeAmountToMakeML
        {get { return(recipeAmountToMakeML); }set { SetRecipeAmountToMake(value); } }

        public decimal RecipeTotalNicotineMGperML
        { get { return (recipeTotalNicotineMGPerML); } set { SetRecipeTotalNicotineMGPerML(value); } }

        public decimal RecipeTotalPercentageInRecipe
        { get { return (recipeTotalPercentageInRecipe); } set { SetRecipeTotalPercentageInRecipe(value); } }

        public Ingredient RecipeIngredient { get; set; }
        public decimal CalculatedAmountToAdd { get; set; }             //Amount in ML of this entry ot make
        public decimal CalculatedMGofNicotine { get; set; }            //For Nicotine types, MG amount of Nicotine of this entry
        public decimal CalculatedMLofPG { get; set; }                  //ML of PG this entry contains
        public decimal CalculatedMLofVG { get; set; }                  //ML of VG this entry contains

        public decimal CalculatedPGPercentageTotal { get { return(GetCalculatedPGPercentage()); } }   //Percentage of PG in entire recipe
        public decimal CalculatedVGPercentageTotal { get { return(GetCalculatedVGPercentage()); } }  //Percentage of VG in entire recipe
        public decimal CalculatedDrops { get { return (GetCalulcatedDrops()); } }  //# of drops measure
        public decimal CalculatedGrams { get { return (GetCalculatedGrams()); } }  //# of grams measure
        public decimal CalculatedTotalPercentage { get { return (GetTotalPercentage()); } }  //% of total recipe this makes up
        public decimal CalculatedCost { get { return (GetCost()); } }   //Cost of this entry

        /// <summary>
        /// Leaves RecipeIngredient null, so every null check in this class guards objects built
        /// this way.
        /// </summary>
        public RecipeEntry()
        {
            //Parameterless ctor just for serialization
        }

        public RecipeEntry(Ingredient associatedIngredient)
        {
            // Subscribes to the ingredient's change event, so the ingredient keeps a reference to
            // this entry. Nothing here unsubscribes it.
            RecipeIngredient = associatedIngredient;
            //Set Up Triggers for Updates
            RecipeIngredient.IngredientValueUpdated += IngredientValueChanged;

            // These setters already run CalculateValues, but the amount to make is still zero at
            // this point, so every calculated amount comes out 0.
            RecipePercentage = RecipeIngredient.DefaultPercentage;
            RecipeTotalNicotineMGperML = RecipeIngredient.DefaultMGNicotineLevel;
           
            //PG and VG entries start at half of the recipe each
            if(associatedIngredient.IngredientType == Ingredient.IngredientTypeValues.PGEntry || associatedIngredient.IngredientType == Ingredient.IngredientTypeValues.VGEntry)
            {
                // Writes the field directly, so no recalculation runs for this assignment.
                recipeTotalPercentageInRecipe = .5M;
            }
        }

        /// <summary>
        /// Set the method of calculation
        /// </summary>
        /// <param name="percentageBaseOnTotalValue"></param>
        public static void SetPGVGCalculationMethod(bool percentageBaseOnTotalValue)
        {
            PercentagesBasedOnTotalVolume = percentageBaseOnTotalValue;
        }

        /// <summary>
        /// Clone an entry
        /// </summary>
        /// <returns></returns>
        public RecipeEntry CloneEntry()
        {
            // The new entry subscribes to the same ingredient again. Calculated amounts are not
            // copied; they come only from the setters' recalculation.
            return (new RecipeEntry(RecipeIngredient) { RecipePercentage = this.RecipePercentage, RecipeAmountToMakeML = this.RecipeAmountToMakeML, RecipeTotalNicotineMGperML = this.RecipeTotalNicotineMGperML, RecipeTotalPercentageInRecipe = this.RecipeTotalPercentageInRecipe });
        }

        /// <summary>
        /// Return Ingredient Name
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return (RecipeIngredient.ToString());
        }

        /// <summary>
        /// Return if the ingredient we've represented has enough left in inventory for us
        /// </summary>
        public bool IsThereEnoughInInventory()
        {
            if (RecipeIngredient == null)
                return (false);
            // An amount of zero always counts as enough, even when the stock is zero.
            if (CalculatedAmountToAdd <= RecipeIngredient.AmountInInventory)
                return (true);
            return (false);
        }

        /// <summary>
        /// Update our recipe entry with some new ingredient values the user possibly updated
        /// </summary>
        public void UpdateRecipeEntry(Ingredient updateValuesFrom)
        {
            // The old ingredient's change event stays attached to this entry and the new one gets
            // no handler. Setting RecipeIngredient does not recalculate; only a changed nicotine
            // level triggers it.
            RecipeIngredient = updateValuesFrom;
            RecipeTotalNicotineMGperML = updateValuesFrom.DefaultMGNicotineLevel;
        }

        private void SetRecipePercentage(decimal value)
        {
            // Setting the same value again skips the recalculation, so stale calculated values are
            // not refreshed by reassigning.
            if (value != recipePercentage)
            {
                recipePercentage = value;
                CalculateValues();
            }
        }

        private void SetRecipeAmountToMake(decimal value)
        {
            if (value != recipeAmountToMakeML)
            {
                recipeAmountToMakeML = value;
                CalculateValues();
            }
        }

        private void SetRecipeTotalPercentageInRecipe(decimal value)
        {
            if (RecipeTotalPercentageInRecipe != value)
            {
                recipeTotalPercentageInRecipe = value;
                CalculateValues();
            }
        }

        private void SetRecipeTotalNicotineMGPerML(decimal value)
        {
            if (recipeTotalNicotineMGPerML != value)
            {
                recipeTotalNicotineMGPerML = value;
                CalculateValues();
            }
        }
        /// <summary>
        /// Get total cost of this recipe entry
        /// </summary>
        private decimal GetCost()
        {
            // Throws when RecipeIngredient is null, unlike the drops and grams getters.
            return (CalculatedAmountToAdd * RecipeIngredient.CostPerML);
        }

        /// <summary>
        /// We used this ingredient, reduce it's inventory
        /// </summary>
        public void ReduceInventory()
        {
            if(RecipeIngredient != null)
                RecipeIngredient.ReduceInventory(CalculatedAmountToAdd);
        }

        /// <summary>
        /// Replenish our inventory
        /// </summary>
        public void IncreaseInventory()
        {
            if (RecipeIngredient != null)
                RecipeIngredient.IncreaseInventory(CalculatedAmountToAdd);
        }

        /// <summary>
        /// Drops are the ml to add times the ingredient's drops per ml; for example 1.5 ml at 20
        /// drops/ml gives 30 drops.
        /// </summary>
        private decimal GetCalulcatedDrops()
        {
            if(RecipeIngredient!=null)
            {
                return (CalculatedAmountToAdd * RecipeIngredient.DefaultDropsPerML);
            }
            return (0);
        }

        private decimal GetCalculatedGrams()
        {
            if (RecipeIngredient != null && RecipeIngredient.DefaultGramsPerML != 0)
            {
                return(this.CalculatedAmountToAdd * RecipeIngredient.DefaultGramsPerML);
            }
            else return(0);
        }

        private decimal GetTotalPercentage()
        {
            if (RecipeAmountToMakeML == 0)
                return (0);
            // Result is a fraction of the batch, not a multiple of 100.
            return (CalculatedAmountToAdd / RecipeAmountToMakeML);
        }

        /// <summary>
        /// Get Percentage of the TOTAL recipe taken up by PG (all entries with PG contribute to this)
        /// </summary>
        /// <returns></returns>
        public decimal GetCalculatedPGPercentage()
        {
            if (RecipeAmountToMakeML == 0)
                return (0);
            else
                return (CalculatedMLofPG / RecipeAmountToMakeML);
        }

        /// <summary>
        /// Get Percentage of the TOTAL recipe taken up by VG (all entries with VG contribute to this)
        /// </summary>
        /// <returns></returns>
        public decimal GetCalculatedVGPercentage()
        {
            if (RecipeAmountToMakeML == 0)
                return (0);
            else
                return (CalculatedMLofVG / RecipeAmountToMakeML);
        }

        /// <summary>
        /// Do calculations off of our rules
        /// </summary>
        public void CalculateValues()
        {
            if (RecipeIngredient == null)
                return;

            // Plain percentage scaling. Nicotine, PG and VG entries then have
            // CalculatedAmountToAdd overwritten by their own solving methods, so those must run
            // after this one.
            CalculatedAmountToAdd = (RecipeAmountToMakeML * RecipePercentage);
            CalculatedMLofPG = CalculatedAmountToAdd * RecipeIngredient.DefaultPGPercentage;
            CalculatedMLofVG = CalculatedAmountToAdd * RecipeIngredient.DefaultVGPercentage;
            CalculatedMGofNicotine = CalculatedAmountToAdd * RecipeIngredient.DefaultMGNicotineLevel;

        }

        /// <summary>
        /// Solves how much of the nicotine base to add so the whole batch reaches the desired
        /// mg/ml, after taking away nicotine that other entries already carry. Example: 30 ml at 3
        /// mg/ml is 90 mg; with none elsewhere and a 100 mg/ml base, 0.9 ml is needed.
        /// </summary>
        public void CalculateNicotineToAdd(decimal desiredRecipeNicotineLevelperML, IEnumerable<RecipeEntry> allIngredients)
        {
            if (RecipeIngredient.IngredientType != Ingredient.IngredientTypeValues.Nicotine)
                throw new ArgumentException("CalculateNicotineToAdd can only be invoked for Nicotine type entries");

            //Calculate total MG of non-nicotine entries (as the other values are fixed and can't be adjusted)
            decimal totalRecipMGSoFar = 0;
            decimal totalAmountSoFar = 0;

            foreach (RecipeEntry ourEntry in allIngredients)
            {
                // Entries are compared by reference. Setting the target level on this entry runs
                // CalculateValues once more, which the assignments at the end of this method then
                // overwrite.
                if(ourEntry == this)
                {
                    RecipeTotalNicotineMGperML = desiredRecipeNicotineLevelperML;
                    continue;
                }

                // PG and VG entries are skipped because they are solved later to fill whatever
                // space is left.
                if (ourEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.PGEntry || ourEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.VGEntry)
                    continue;
                
                totalRecipMGSoFar += ourEntry.CalculatedMGofNicotine;
                totalAmountSoFar += ourEntry.CalculatedAmountToAdd;
            }

            //total MG in recipe left in Nicotine ingredient
            decimal totalNicMGLeftInRecipe = (RecipeTotalNicotineMGperML * RecipeAmountToMakeML) - totalRecipMGSoFar;

            //Assuming amount of nicotine bottle we have divide, this is the amount we would need
            decimal totalBottleAmtNeeded;
            
            //Avoid Divison by zero
            if (RecipeIngredient.DefaultMGNicotineLevel == (decimal)0)
                totalBottleAmtNeeded = (decimal)0;
            else
                totalBottleAmtNeeded = totalNicMGLeftInRecipe / RecipeIngredient.DefaultMGNicotineLevel;

            //Is this going to add too much to our recipe? Cannot exceed total recipe amount
            if (totalBottleAmtNeeded + totalAmountSoFar > RecipeAmountToMakeML)
                totalBottleAmtNeeded = RecipeAmountToMakeML - totalAmountSoFar;

            //Do not let us go negative because of errors in this calculation
            if (totalBottleAmtNeeded < (decimal)0)
                totalBottleAmtNeeded = (decimal)0;

            // The result is clamped between 0 and the batch space left by the other entries, so a
            // weak base or a nearly full batch gives less nicotine than asked for.
            CalculatedMGofNicotine = totalBottleAmtNeeded * RecipeIngredient.DefaultMGNicotineLevel;
            CalculatedAmountToAdd = totalBottleAmtNeeded;
            CalculatedMLofPG = this.CalculatedAmountToAdd * RecipeIngredient.DefaultPGPercentage;
            CalculatedMLofVG = this.CalculatedAmountToAdd * RecipeIngredient.DefaultVGPercentage;
            


        }

        /// <summary>
        /// Call to calculate the PG and VG values needed to fill the recipe
        /// </summary>
        /// <param name="allIngredients"></param>
        public static void CalculatePGandVGtoAdd(IEnumerable<RecipeEntry> allIngredients, bool PGHasPrecedence)
        {
            // Solves the PG and VG base entries after all other entries, including nicotine, have
            // their amounts. If there is more than one PG or VG entry, only the last one of each
            // is used.
            RecipeEntry PGIngredient = null;
            RecipeEntry VGIngredient = null;

            //Calculate total values so far in recipe (Minus PG and VG values, since those are elastic)
            decimal totalPGinRecipeSoFar = 0;
            decimal totalVGinRecipeSoFar = 0;
            decimal totalMLinRecipeSoFar = 0;

            foreach (RecipeEntry ourEntry in allIngredients)
            {
                //pick out(but don't count) pg and vg ingredients
                if (ourEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.PGEntry)
                {
                    PGIngredient = ourEntry;
                    continue;
                }

                if (ourEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.VGEntry)
                {
                    VGIngredient = ourEntry;
                    continue;
                }

                // PG and VG already carried by flavours and nicotine count toward the ratio
                // targets.
                totalPGinRecipeSoFar += ourEntry.CalculatedMLofPG;
                totalVGinRecipeSoFar += ourEntry.CalculatedMLofVG;
                totalMLinRecipeSoFar += ourEntry.CalculatedAmountToAdd;

            }

            // Throws when either base entry is missing, so every recipe list must hold exactly one
            // of each to be solved.
            if (PGIngredient == null || VGIngredient == null)
                throw new ArgumentException("PG and/or VG ingredients were not found in the ingredient list");

            //Paranoid check to sure we don't go over
            if (totalPGinRecipeSoFar > PGIngredient.RecipeAmountToMakeML)
                totalPGinRecipeSoFar = PGIngredient.RecipeAmountToMakeML;
            
            //Paranoid check to sure we don't go over
            if (totalVGinRecipeSoFar > PGIngredient.RecipeAmountToMakeML)
                totalVGinRecipeSoFar = PGIngredient.RecipeAmountToMakeML;

            //Order of precedence will be PG first - PG should be PG, not like VG or total volume
            if (PGHasPrecedence)
            {

                // The base with precedence is solved first. The second then sees the first one's
                // ml, and any leftover space goes to the first.
                PGIngredient.CalculateAmountOfPGToAdd(totalMLinRecipeSoFar, totalPGinRecipeSoFar, totalVGinRecipeSoFar);

                totalMLinRecipeSoFar += PGIngredient.CalculatedAmountToAdd;
                totalPGinRecipeSoFar += PGIngredient.CalculatedMLofPG;

                VGIngredient.CalculateAmountOfVGToAdd(totalMLinRecipeSoFar, totalVGinRecipeSoFar, totalPGinRecipeSoFar);

                totalMLinRecipeSoFar += VGIngredient.CalculatedAmountToAdd;
                totalVGinRecipeSoFar += VGIngredient.CalculatedMLofVG;
            }
            else
            {
                //Do VG first
                VGIngredient.CalculateAmountOfVGToAdd(totalMLinRecipeSoFar, totalVGinRecipeSoFar, totalPGinRecipeSoFar);

                totalMLinRecipeSoFar += VGIngredient.CalculatedAmountToAdd;
                totalVGinRecipeSoFar += VGIngredient.CalculatedMLofVG;

                PGIngredient.CalculateAmountOfPGToAdd(totalMLinRecipeSoFar, totalPGinRecipeSoFar, totalVGinRecipeSoFar);

                totalMLinRecipeSoFar += PGIngredient.CalculatedAmountToAdd;
                totalPGinRecipeSoFar += PGIngredient.CalculatedMLofPG;
            }
            //Put any left over (since we aren't putting in enough PG/VG) in the remainder
            decimal theRemainder = PGIngredient.recipeAmountToMakeML - totalMLinRecipeSoFar;

            //Safety in case something is wrong here
            if (theRemainder < 0)
                theRemainder = 0;

            if (PGHasPrecedence)
                PGIngredient.CalculatedAmountToAdd = PGIngredient.CalculatedAmountToAdd + theRemainder;
            else
                VGIngredient.CalculatedAmountToAdd = VGIngredient.CalculatedAmountToAdd + theRemainder;

            // Assumes the bases are pure PG and pure VG, so their whole amount counts as PG or VG,
            // including the remainder added above.
            PGIngredient.CalculatedMLofPG = PGIngredient.CalculatedAmountToAdd;
            VGIngredient.CalculatedMLofVG = VGIngredient.CalculatedAmountToAdd;
        }

        /// <summary>
        /// Derives the amount of PG to add based on current recipe
        /// </summary>
        void CalculateAmountOfPGToAdd(decimal totalMLinRecipeSoFar, decimal totalPGinRecipeSoFar, decimal totalVGinRecipeSoFar)
        {
            //How much space we have to fill 
            decimal RecipeSpaceRemaining = recipeAmountToMakeML - (totalMLinRecipeSoFar - totalPGinRecipeSoFar - totalVGinRecipeSoFar);


            //What percentage of our recipe so far is PG?
            decimal totalPercentInRecipeSoFarPG = 0;

            if(recipeAmountToMakeML != 0)
            {
                // In total-volume mode the target is a share of the whole batch. Otherwise it is a
                // share of the remaining space.
                if (PercentagesBasedOnTotalVolume)
                    totalPercentInRecipeSoFarPG = totalPGinRecipeSoFar / recipeAmountToMakeML;
                else if (RecipeSpaceRemaining != 0)
                    totalPercentInRecipeSoFarPG = totalPGinRecipeSoFar / RecipeSpaceRemaining;
            }

            //How much more do we need in the recipe?
            decimal percentageNeedInRecipePG = recipeTotalPercentageInRecipe - totalPercentInRecipeSoFarPG;
            // When other entries already go past the target share, no base is added. The target is
            // not reduced.
            if (percentageNeedInRecipePG < 0)
                percentageNeedInRecipePG = 0;

            //convert back to ML
            decimal TotalMLNeeded;

            if(PercentagesBasedOnTotalVolume)
                TotalMLNeeded = percentageNeedInRecipePG * recipeAmountToMakeML;
            else
                TotalMLNeeded = percentageNeedInRecipePG * RecipeSpaceRemaining;
            
            //Check for overages (should never happen though)
            if (TotalMLNeeded + totalMLinRecipeSoFar > recipeAmountToMakeML)
                TotalMLNeeded = recipeAmountToMakeML - totalMLinRecipeSoFar;

            if (TotalMLNeeded < (decimal)0)
                TotalMLNeeded = 0;


            //Total ML of PG is a straight conversion of the amount we need to add
            CalculatedAmountToAdd = TotalMLNeeded;
            CalculatedMLofPG = TotalMLNeeded;
        
        }

        /// <summary>
        /// Derives the amount of VG to add based on current recipe
        /// </summary>
        void CalculateAmountOfVGToAdd(decimal totalMLinRecipeSoFar, decimal totalVGinRecipeSoFar, decimal totalPGinRecipeSoFar)
        {
            //How much space we have to fill 
            decimal RecipeSpaceRemaining = recipeAmountToMakeML - (totalMLinRecipeSoFar - totalPGinRecipeSoFar - totalVGinRecipeSoFar);


            //What percentage of our recipe so far is VG?
            decimal totalPercentInRecipeSoFarVG = 0;

            if (recipeAmountToMakeML != 0)
            {
                if (PercentagesBasedOnTotalVolume)
                    totalPercentInRecipeSoFarVG = totalVGinRecipeSoFar / recipeAmountToMakeML;
                else if (RecipeSpaceRemaining != 0)
                    totalPercentInRecipeSoFarVG = totalVGinRecipeSoFar / RecipeSpaceRemaining;
            }

            //How much more do we need in the recipe?
            decimal percentageNeedInRecipeVG = RecipeTotalPercentageInRecipe - totalPercentInRecipeSoFarVG;
            if (percentageNeedInRecipeVG < 0)
                percentageNeedInRecipeVG = (decimal)0;

            //convert back to ML
            decimal TotalMLNeeded;
            
            if (PercentagesBasedOnTotalVolume)
                TotalMLNeeded = percentageNeedInRecipeVG * recipeAmountToMakeML;
            else
                TotalMLNeeded = percentageNeedInRecipeVG * RecipeSpaceRemaining;

            //Check for overages (should never happen though)
            if (TotalMLNeeded + totalMLinRecipeSoFar > recipeAmountToMakeML)
                TotalMLNeeded = recipeAmountToMakeML - totalMLinRecipeSoFar;

            if (TotalMLNeeded < (decimal)0)
                TotalMLNeeded = 0;

            //Total ML of VG is a straight conversion of the amount we need to add
            this.CalculatedAmountToAdd = TotalMLNeeded;
            this.CalculatedMLofVG = TotalMLNeeded;
        }

        /// <summary>
        /// Raised by the ingredient. For nicotine, PG and VG entries this gives the plain
        /// percentage result until the solving methods run again.
        /// </summary>
        void IngredientValueChanged(object sender, EventArgs e)
        {
            CalculateValues();
        }
    }
}
