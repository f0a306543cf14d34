/*
 * Lets the user enter how much of a flavor they added to a batch of known volume, in ML's, drops
 * or grams, and works out what percentage of the new total that addition makes up. Each change to
 * the unit, ingredient, volume or amount reruns CalculatePercentage, which writes the read-only
 * percentage box; that box's change handler then enables or disables Apply. Apply hands the
 * selected entry and the percentage, as a fraction, to the callback given to the constructor.
 */
using System;
using System.Windows.Forms;
using SelroFen;

namespace EJuiceCalculator
{
    public partial class ModifyIncreaseAmountForm : MyFormClass
    {
        /// <summary>
        /// percentageValue arrives as a fraction, so 2.5% is passed as 0.025.
        /// </summary>
        public delegate void UpdatedPercentageEventHandler(RecipeEntry updatedRecipeEntry, decimal percentageValue);
        public event UpdatedPercentageEventHandler RecipeChangedEvent;

        Recipe TheRecipe;
        RecipeEntry SelectedIngredient;

        public ModifyIncreaseAmountForm(Recipe theRecipe, UpdatedPercentageEventHandler recipeChangedEvent)
        {
            this.TheRecipe = theRecipe;
            this.RecipeChangedEvent = recipeChangedEvent; 
            // The controls exist only after this call, so the list can't be filled before it.
            InitializeComponent();

            foreach (RecipeEntry recipeEntry in theRecipe.AllIngredients)
            {
                if (recipeEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor)
                {
                    comboBoxIngredient.Items.Add(recipeEntry);
                }
            }
            if (comboBoxIngredient.Items.Count > 0)
            {
                // Selecting the first flavor fires comboBoxIngredient_SelectedIndexChanged, which
                // sets SelectedIngredient and which units are enabled.
                comboBoxIngredient.SelectedIndex = 0;
            }
            // A value outside the box's 0 to 10000 range throws; a change from the initial 0 fires
            // the first calculation.
            numericUpDownVolume.Value = theRecipe.DefaultAmountToMake;
        }

        /// <summary>
        /// Example: 100 ML base and 40 drops at 20 drops per ML gives 2 ML, total 102, so 2 / 102 *
        /// 100 ≈ 1.961%.
        /// </summary>
        void CalculatePercentage()
        {
            decimal amountToIncreaseInMls = 0;
            if (radioButtonMLs.Checked == true)
            {
                amountToIncreaseInMls = numericUpDownAmoundAdded.Value;
            }
            else if (SelectedIngredient == null)
            {
                // With no ingredient there is no conversion factor, so drops or grams count as
                // nothing added.
                amountToIncreaseInMls = 0;
            }
            else if (radioButtonGrams.Checked == true)
            {
                // Grams are converted by dividing by DefaultGramsPerML.
                amountToIncreaseInMls = numericUpDownAmoundAdded.Value / SelectedIngredient.RecipeIngredient.DefaultGramsPerML;
            }
            else
            {
                // A zero factor would divide by zero, so the amount stays 0.
                if (SelectedIngredient.RecipeIngredient.DefaultDropsPerML != 0)
                {
                    amountToIncreaseInMls = numericUpDownAmoundAdded.Value / SelectedIngredient.RecipeIngredient.DefaultDropsPerML;
                }
            }

            decimal total = numericUpDownVolume.Value + amountToIncreaseInMls;
            // The total is zero only when both volume and addition are zero.
            if (total == 0)
            {
                numericUpDownPercentage.Value = 0;
            }
            else
            {
                // Since neither input is negative the share is at most 100, inside the box's
                // range.
                numericUpDownPercentage.Value = (amountToIncreaseInMls / total) * 100;
            }
        }
        private void ValueToIncrease_checkedChanged(object sender, EventArgs e)
        {
            if (radioButtonDrops.Checked == true)
            {
                labelIncreaseLabel.Text = "Drops added";
            }
            else if (radioButtonGrams.Checked == true)
            {
                labelIncreaseLabel.Text = "Grams added";
            }
            else
            {
                labelIncreaseLabel.Text = "ML's added";
            }
            // The same number now means a different unit, so the percentage must be recomputed.
            CalculatePercentage();
        }

        private void comboBoxIngredient_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedIngredient = (RecipeEntry)comboBoxIngredient.SelectedItem;
            
            radioButtonGrams.Enabled = true;
            radioButtonDrops.Enabled = true;
            // Disabling a unit whose factor is 0 and falling back to ML's keeps the grams division
            // in CalculatePercentage from dividing by zero.
            if (SelectedIngredient.RecipeIngredient.DefaultGramsPerML == 0)
            {
                radioButtonGrams.Enabled = false;
                if (radioButtonGrams.Checked == true)
                {
                    // Checking ML's fires ValueToIncrease_checkedChanged, which relabels and
                    // recalculates.
                    radioButtonMLs.Checked = true;
                }
            }
            if (SelectedIngredient.RecipeIngredient.DefaultDropsPerML == 0)
            {
                radioButtonDrops.Enabled = false;
                if (radioButtonDrops.Checked == true)
                {
                    radioButtonMLs.Checked = true;
                }
            }
            // Clears an amount entered for the previous ingredient; it recalculates only if the
            // value was not already 0.
            this.numericUpDownAmoundAdded.Value = 0;
        }

        private void numericUpDownVolume_ValueChanged(object sender, EventArgs e)
        {
            CalculatePercentage();
        }

        private void numericUpDownAmoundAdded_ValueChanged(object sender, EventArgs e)
        {
            CalculatePercentage();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (RecipeChangedEvent != null)
            {
                // The box holds a percentage, so dividing by 100 gives the fraction the callback
                // takes.
                RecipeChangedEvent(SelectedIngredient, numericUpDownPercentage.Value / 100);
            }
        }

        private void numericUpDownPercentage_ValueChanged(object sender, EventArgs e)
        {
            //Need to at least change the value by 0.001%, and have a flavour to apply it to
            if (numericUpDownPercentage.Value != 0 && SelectedIngredient != null)
            {
                this.buttonApply.Enabled = true;
            }
            else
            {
                this.buttonApply.Enabled = false;
            }
        }
    }
}
