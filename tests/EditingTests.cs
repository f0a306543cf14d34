using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroFen;
using Xunit;
using static EJuiceCalculator.Tests.TestSupport;

namespace EJuiceCalculator.Tests
{
    /// <summary>
    /// The recipe editing windows, created and driven as the main window opens them, on data made
    /// here: 30 ml at 3 mg/ml, 70/30 VG/PG, Strawberry 10% and Vanilla 5%.
    /// </summary>
    public class EditingTests
    {
        private readonly DefaultOptions Options = new DefaultOptions();

        public EditingTests()
        {
            // Ingredient.ToString reads the current options.
            if (DefaultOptions.CurrentOptions == null)
                DefaultOptions.CurrentOptions = Options;
            RecipeEntry.SetPGVGCalculationMethod(false);
            Recipe.SetPGVGCalculationMethod(false);
            MyFormClass.LocationsFileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName(), "WindowLocations.xml");
        }

        private JuiceData NewJuiceData()
        {
            JuiceData juiceData = new JuiceData(true, Options);
            juiceData.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Nicotine) { Name = "Nic 100", AmountInInventory = 50 });
            juiceData.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Flavor) { Name = "Strawberry" });
            juiceData.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Flavor) { Name = "Vanilla" });
            juiceData.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Flavor) { Name = "Cream" });
            return juiceData;
        }

        private static Recipe NewRecipe(JuiceData juiceData, string name, params string[] flavors)
        {
            Recipe recipe = new Recipe(juiceData.AllAvailableIngredients);
            recipe.Name = name;
            recipe.DefaultAmountToMake = 30;
            recipe.DefaultNicotineLevel = 3;
            recipe.PGEntry.RecipeTotalPercentageInRecipe = 0.3m;
            recipe.VGEntry.RecipeTotalPercentageInRecipe = 0.7m;
            recipe.AddNewIngredient(new RecipeEntry(Find(juiceData, "Nic 100")));
            decimal percentage = 0.10m;
            foreach (string flavor in flavors)
            {
                recipe.AddNewIngredient(new RecipeEntry(Find(juiceData, flavor)) { RecipePercentage = percentage });
                percentage -= 0.05m;
            }
            juiceData.AddNewRecipe(recipe);
            recipe.CalculateRecipe();
            return recipe;
        }

        private static void Click(Control parent, string buttonName)
        {
            Find<Button>(parent, buttonName).PerformClick();
        }

        /// <summary>
        /// 15% of flavor set to 30%: Strawberry 20% of 30 ml = 6 ml, Vanilla 10% = 3 ml.
        /// </summary>
        [Fact]
        public void AdjustedTotalFlavorGivesTheNewMlOfEachFlavor()
        {
            JuiceData juiceData = NewJuiceData();
            Recipe recipe = NewRecipe(juiceData, "Berry", "Strawberry", "Vanilla");

            using (AdjustTotalFlavorForm form = new AdjustTotalFlavorForm(recipe))
            {
                form.Show();
                Find<NumericUpDown>(form, "numericUpDownNewTotal").Value = 30;
                Click(form, "buttonSave");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Assert.Equal(6m, AmountOf(recipe, "Strawberry"));
            Assert.Equal(3m, AmountOf(recipe, "Vanilla"));
            Assert.Equal(0.3m, recipe.CalculatedFlavorLevel);
        }

        [Fact]
        public void EditedFlavorPercentagesGoIntoTheRecipe()
        {
            JuiceData juiceData = NewJuiceData();
            Recipe recipe = NewRecipe(juiceData, "Berry", "Strawberry", "Vanilla");

            using (AdjustFlavorPercentages form = new AdjustFlavorPercentages(recipe))
            {
                form.Show();
                Find<NumericUpDown>(form, "numericUpDownFlavor1").Value = 8;
                Click(form, "buttonSave");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Assert.Equal(3m, AmountOf(recipe, "Strawberry"));
            Assert.Equal(2.4m, AmountOf(recipe, "Vanilla"));
        }

        /// <summary>
        /// Vanilla is in two of three recipes; all recipes get Cream in its place at the same
        /// percentage, the third recipe is left as it was.
        /// </summary>
        [Fact]
        public void FindAndReplaceSwapsTheIngredientInEveryRecipeThatUsedItAndNoOther()
        {
            JuiceData juiceData = NewJuiceData();
            Recipe first = NewRecipe(juiceData, "First", "Strawberry", "Vanilla");
            Recipe second = NewRecipe(juiceData, "Second", "Vanilla");
            Recipe third = NewRecipe(juiceData, "Third", "Strawberry");
            Ingredient vanilla = Find(juiceData, "Vanilla");
            Ingredient cream = Find(juiceData, "Cream");

            using (SearchAndReplaceForm form = new SearchAndReplaceForm(juiceData, vanilla))
            {
                form.Show();
                Find<ComboBox>(form, "comboBoxReplace").SelectedItem = cream;
                Click(form, "buttonReplace");
                Assert.True(form.UpdatesMade);
            }

            Assert.DoesNotContain(juiceData.AllRecipes, theRecipe => theRecipe.AllIngredients.Any(theEntry => theEntry.RecipeIngredient == vanilla));
            Assert.Equal(0.05m, first.AllIngredients.Single(theEntry => theEntry.RecipeIngredient == cream).RecipePercentage);
            Assert.Equal(0.10m, second.AllIngredients.Single(theEntry => theEntry.RecipeIngredient == cream).RecipePercentage);
            Assert.DoesNotContain(third.AllIngredients, theEntry => theEntry.RecipeIngredient == cream);
        }

        /// <summary>
        /// 10 ml of 100 mg/ml (all PG) to 20 mg/ml with VG: 40 ml of VG, 50 ml made at 20 mg/ml
        /// and 80% VG; the 10 ml used leave the stock of the nicotine diluted.
        /// </summary>
        [Fact]
        public void DilutedNicotineIngredientHasTheStrengthAskedFor()
        {
            JuiceData juiceData = NewJuiceData();
            Ingredient nic = Find(juiceData, "Nic 100");

            using (DiluteNicForm form = new DiluteNicForm(juiceData))
            {
                form.Show();
                Find<NumericUpDown>(form, "numericUpDownAmount").Value = 10;
                Find<NumericUpDown>(form, "numericUpDownTargetStrength").Value = 20;
                Find<NumericUpDown>(form, "numericUpDownDiluentVG").Value = 100;
                Find<TextBox>(form, "textBoxNewName").Text = "Nic 20";
                Click(form, "buttonSave");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Ingredient diluted = Find(juiceData, "Nic 20");
            Assert.Equal(Ingredient.IngredientTypeValues.Nicotine, diluted.IngredientType);
            Assert.Equal(20m, diluted.DefaultMGNicotineLevel);
            Assert.Equal(50m, diluted.AmountInInventory);
            Assert.Equal(0.8m, diluted.DefaultVGPercentage);
            Assert.Equal(40m, nic.AmountInInventory);
        }

        /// <summary>
        /// The base holds the flavors 2:1 and the new recipe, using it at 15%, makes the same
        /// amounts of PG, VG and nicotine as the original.
        /// </summary>
        [Fact]
        public void FlavorBaseBecomesOneIngredientAndARecipeThatUsesIt()
        {
            JuiceData juiceData = NewJuiceData();
            Find(juiceData, "Vanilla").DefaultVGPercentage = 1;
            Find(juiceData, "Vanilla").DefaultPGPercentage = 0;
            Recipe recipe = NewRecipe(juiceData, "Berry", "Strawberry", "Vanilla");

            using (FlavorBaseForm form = new FlavorBaseForm(recipe, Options, juiceData))
            {
                form.Show();
                Find<TextBox>(form, "textBoxIngredientName").Text = "Berry Base";
                Click(form, "buttonSaveIngredient");
                Find<TextBox>(form, "textBoxRecipeName").Text = "Berry from base";
                Click(form, "buttonSaveRecipe");
                Assert.True(form.UpdatesMade);
                Assert.Equal("Berry from base", form.TheRecipe.Name);
            }

            Ingredient theBase = Find(juiceData, "Berry Base");
            Assert.Equal(1m / 3m, theBase.DefaultVGPercentage, 10);
            Recipe fromBase = juiceData.AllRecipes.Single(theRecipe => theRecipe.Name == "Berry from base");
            Assert.Equal(new[] { "Berry Base" }, fromBase.AllIngredients.Where(theEntry => theEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor).Select(theEntry => theEntry.RecipeIngredient.Name));
            Assert.Equal(4.5m, AmountOf(fromBase, "Berry Base"), 10);
            Assert.Equal(recipe.CalculatedVGLevel, fromBase.CalculatedVGLevel, 10);
            Assert.Equal(recipe.CalculatedNicLevel, fromBase.CalculatedNicLevel, 10);
        }
        /// <summary>
        /// Max VG leaves no room for the PG base: all 24.6 ml not taken by nicotine and flavors
        /// is VG.
        /// </summary>
        [Fact]
        public void MaxVGPutsAllTheBaseIntoVG()
        {
            JuiceData juiceData = NewJuiceData();
            Recipe recipe = NewRecipe(juiceData, "Berry", "Strawberry", "Vanilla");

            recipe.SetRecipeToMaxPGVG(true);

            Assert.Equal(0m, recipe.PGEntry.CalculatedAmountToAdd);
            Assert.Equal(24.6m, recipe.VGEntry.CalculatedAmountToAdd);
        }

        /// <summary>
        /// The weight (the merge window's grams per ml) is that of the amount to make, once the
        /// recipe is calculated for it as the recipe window does.
        /// </summary>
        [Fact]
        public void WeightFollowsTheAmountToMake()
        {
            JuiceData juiceData = NewJuiceData();
            Recipe recipe = NewRecipe(juiceData, "Berry", "Strawberry");
            decimal weight30 = recipe.GetTotalWeight(out bool ok);

            recipe.DefaultAmountToMake = 60;
            recipe.CalculateRecipe();

            Assert.Equal(2 * weight30, recipe.GetTotalWeight(out ok));
        }

        /// <summary>
        /// "vanilla" and "Vanilla" become one ingredient, and the recipe that used the one
        /// removed uses the one kept.
        /// </summary>
        [Fact]
        public void SameNameIngredientsAreMergedIntoOne()
        {
            JuiceData juiceData = NewJuiceData();
            Ingredient lowerCase = new Ingredient(Ingredient.IngredientTypeValues.Flavor) { Name = "vanilla" };
            juiceData.AddNewIngredient(lowerCase);
            Recipe recipe = NewRecipe(juiceData, "Berry", "Strawberry");
            recipe.AddNewIngredient(new RecipeEntry(lowerCase) { RecipePercentage = 0.02m });

            juiceData.CombineDuplicateIngredients();

            Ingredient kept = juiceData.AllAvailableIngredients.Single(theIng => theIng.Name.ToUpper() == "VANILLA");
            Assert.Same(kept, recipe.AllIngredients.Last().RecipeIngredient);
        }
        /// <summary>
        /// Built from Berry's own amounts with 3 ml more VG: 33 ml, the same 90 mg of nicotine
        /// and 9 ml of PG, and the recipe makes those amounts again.
        /// </summary>
        [Fact]
        public void RecipeBuiltFromIngredientAmountsMakesThoseAmounts()
        {
            JuiceData juiceData = NewJuiceData();
            Recipe recipe = NewRecipe(juiceData, "Berry", "Strawberry", "Vanilla");
            Recipe saved;

            using (BuildRecipeForm form = new BuildRecipeForm(juiceData, Options, "Berry"))
            {
                form.Show();
                BuildRecipeControl vgRow = Find<FlowLayoutPanel>(form, "flowLayoutPanelRows").Controls.OfType<BuildRecipeControl>()
                    .Single(theRow => theRow.ControlType == BuildRecipeControl.BuildRecipeControlTypeValues.VGEntry);
                vgRow.SetIngredientVolume(24);
                Find<TextBox>(form, "textBoxName").Text = "Berry built";
                Click(form, "buttonSave");
                Assert.True(form.ChangesWereMade);
                saved = form.SavedRecipe;
            }

            Assert.Contains(saved, juiceData.AllRecipes);
            Assert.Equal(33m, saved.DefaultAmountToMake);
            Assert.Equal(90m / 33m, saved.DefaultNicotineLevel, 10);
            Assert.Equal(3m / 33m, saved.AllIngredients.Single(theEntry => theEntry.RecipeIngredient.Name == "Strawberry").RecipePercentage, 10);
            Assert.Equal(24m, saved.VGEntry.CalculatedAmountToAdd, 10);
            Assert.Equal(3.6m, saved.PGEntry.CalculatedAmountToAdd, 10);
            Assert.Equal(0.9m, saved.NicotineEntry.CalculatedAmountToAdd, 10);
            Assert.Equal(30m, recipe.DefaultAmountToMake);
        }

        /// <summary>
        /// Strawberry raised from 10% to 25% in a bottle already mixed, saved as a new recipe:
        /// flavors and nicotine then hold more than the 30% PG, yet nothing (not the PG base
        /// either) has to come out of the bottle, and the recipe it came from is unchanged.
        /// </summary>
        [Fact]
        public void ModifiedRecipeIsSavedAsANewRecipeNeedingOnlyAdditions()
        {
            JuiceData juiceData = NewJuiceData();
            Recipe recipe = NewRecipe(juiceData, "Berry", "Strawberry", "Vanilla");

            using (ModifyRecipeForm form = new ModifyRecipeForm(juiceData, recipe, Options))
            {
                form.Show();
                ModifyRecipeEntryControl strawberryRow = Find<FlowLayoutPanel>(form, "flowLayoutPanelRows").Controls.OfType<ModifyRecipeEntryControl>()
                    .Single(theRow => theRow.CurrentRecipeEntry != null && theRow.CurrentRecipeEntry.RecipeIngredient.Name == "Strawberry");
                strawberryRow.UpdateDesiredPercentageValue(0.25m, false);
                Find<TextBox>(form, "textBoxNewName").Text = "Berry 25";
                Click(form, "buttonSaveAs");
                Assert.True(form.ChangesWereSaved);
                Assert.Equal("Berry 25", form.LastSavedRecipe.Name);
                form.Close();
            }

            Recipe saved = juiceData.AllRecipes.Single(theRecipe => theRecipe.Name == "Berry 25");
            saved.CalculateRecipe();
            recipe.CalculateRecipe();
            Assert.Equal(0.25m, saved.AllIngredients.Single(theEntry => theEntry.RecipeIngredient.Name == "Strawberry").RecipePercentage);
            Assert.Equal(0.10m, recipe.AllIngredients.Single(theEntry => theEntry.RecipeIngredient.Name == "Strawberry").RecipePercentage);
            foreach (RecipeEntry theEntry in recipe.AllIngredients)
                Assert.True(AmountOf(saved, theEntry.RecipeIngredient.Name) >= theEntry.CalculatedAmountToAdd - 0.0001m, theEntry.ToString());
        }

        /// <summary>
        /// The modify window's Calculate: 3.6 g of Strawberry at 1.2 g/ml is 3 ml, so added to
        /// 30 ml it is 3/33 of the bottle.
        /// </summary>
        [Fact]
        public void IncreaseInGramsIsTurnedIntoMl()
        {
            JuiceData juiceData = NewJuiceData();
            Recipe recipe = NewRecipe(juiceData, "Berry", "Strawberry");
            Find(juiceData, "Strawberry").DefaultGramsPerML = 1.2m;
            decimal share = 0;

            using (ModifyIncreaseAmountForm form = new ModifyIncreaseAmountForm(recipe, (theEntry, theShare) => share = theShare))
            {
                form.Show();
                Find<RadioButton>(form, "radioButtonGrams").Checked = true;
                Find<NumericUpDown>(form, "numericUpDownAmoundAdded").Value = 3.6m;
                Click(form, "buttonApply");
            }

            Assert.Equal(3m / 33m, share, 4);

            // With no flavor to add to there is nothing to apply, even in ml.
            using (ModifyIncreaseAmountForm form = new ModifyIncreaseAmountForm(NewRecipe(juiceData, "Plain"), (theEntry, theShare) => share = theShare))
            {
                form.Show();
                Find<NumericUpDown>(form, "numericUpDownAmoundAdded").Value = 3m;
                Assert.False(Find<Button>(form, "buttonApply").Enabled);
            }
        }

        /// <summary>
        /// Copy: the new name passes the recipe window's check, and the copy is a recipe of its
        /// own (a change to it, or its making, leaves the recipe it came from as it was).
        /// </summary>
        [Fact]
        public void CopiedRecipeIsARecipeOfItsOwn()
        {
            JuiceData juiceData = NewJuiceData();
            Recipe recipe = NewRecipe(juiceData, "Berry", "Strawberry", "Vanilla");
            recipe.LastMadeDate = new DateTime(2026, 12, 1);
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            Assert.True(juiceData.SaveData(path), JuiceData.GetLastError());
            string newName;

            using (NewRecipeForm form = new NewRecipeForm(Options, juiceData.AllRecipes, false, recipe))
            {
                form.Show();
                form.textBoxName.Text = " Berry copy ";
                Click(form, "buttonOK");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                newName = form.textBoxName.Text.Trim();
            }
            Recipe copy = recipe.CloneEntry();
            copy.Name = newName;
            juiceData.AddNewRecipe(copy);
            copy.AllIngredients.Single(theEntry => theEntry.RecipeIngredient.Name == "Strawberry").RecipePercentage = 0.2m;
            copy.LastMadeDate = DateTime.Today;
            Assert.True(juiceData.SaveData(path), JuiceData.GetLastError());
            System.IO.File.Delete(path);

            Assert.Equal(new[] { "Berry", "Berry copy" }, juiceData.AllRecipes.Select(theRecipe => theRecipe.Name));
            Assert.Equal(0.1m, recipe.AllIngredients.Single(theEntry => theEntry.RecipeIngredient.Name == "Strawberry").RecipePercentage);
            Assert.Single(recipe.TheHistory.HistoryEntries);
            Assert.Equal(2, copy.TheHistory.HistoryEntries.Count);
        }

        /// <summary>
        /// Rename: the recipe being renamed doesn't count as a duplicate of its own name.
        /// </summary>
        [Fact]
        public void RecipeCanBeRenamedToItsOwnNameInOtherLetters()
        {
            JuiceData juiceData = NewJuiceData();
            Recipe recipe = NewRecipe(juiceData, "Berry", "Strawberry");
            NewRecipe(juiceData, "Apple", "Vanilla");

            using (NewRecipeForm form = new NewRecipeForm(Options, juiceData.AllRecipes, true, recipe))
            {
                form.Show();
                form.textBoxName.Text = "BERRY";
                Click(form, "buttonOK");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                juiceData.RenameRecipe(recipe.Name, form.textBoxName.Text.Trim());
            }

            Assert.Equal("BERRY", recipe.Name);
        }
        /// <summary>
        /// 10 ml of A (Strawberry 10%) and 20 ml of B (Vanilla 10%), both 3 mg/ml: 30 ml holding
        /// 1 ml of Strawberry and 2 ml of Vanilla, still at 3 mg/ml. A and B still make 30 ml.
        /// </summary>
        [Fact]
        public void MergedRecipeHoldsBothRecipesInTheAmountsAsked()
        {
            JuiceData juiceData = NewJuiceData();
            NewRecipe(juiceData, "A", "Strawberry");
            NewRecipe(juiceData, "B", "Vanilla");
            Recipe merged;
            List<Recipe> sources = juiceData.AllRecipes.ToList();

            using (CombineRecipesForm form = new CombineRecipesForm(juiceData, Options))
            {
                form.Show();
                Find<NumericUpDown>(form, "numericUpDownmls1").Value = 10;
                Find<NumericUpDown>(form, "numericUpDownmls2").Value = 20;
                // The save key does nothing while Save is disabled (no name yet).
                HotKeyDefinitions keys = DefaultOptions.CurrentOptions.UserKeyDefinitions;
                DefaultOptions.CurrentOptions.UserKeyDefinitions = new HotKeyDefinitions();
                DefaultOptions.CurrentOptions.UserKeyDefinitions.UserDefinedHotKeys.Add(new HotKeyEntry(HotKeyDefinitions.WindowTypes.CombineRecipesWindow,
                    HotKeyDefinitions.SpecialKeys.Control, 's', HotKeyDefinitions.KeyFunctions.CombineSave));
                try
                {
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(Keys.Control | Keys.S) });
                }
                finally
                {
                    DefaultOptions.CurrentOptions.UserKeyDefinitions = keys;
                }
                Assert.Equal(2, juiceData.AllRecipes.Count);
                Find<TextBox>(form, "textBoxNewRecipe").Text = "A and B";
                ToolStrip toolStrip = Find<ToolStrip>(form, "toolStrip1");
                toolStrip.Items["toolStripButtonSave"].PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                merged = form.NewRecipe;
            }

            Assert.Contains(merged, juiceData.AllRecipes);
            merged.CalculateRecipe();
            Assert.Equal(30m, merged.CalculatedAmountToMake);
            Assert.Equal(3m, merged.CalculatedNicLevel, 10);
            Assert.Equal(1m, AmountOf(merged, "Strawberry"), 10);
            Assert.Equal(2m, AmountOf(merged, "Vanilla"), 10);
            Assert.All(sources, theRecipe => Assert.Equal(30m, theRecipe.DefaultAmountToMake));
        }
    }
}
