/*
 * Drives the calculator's forms as a user would: it finds controls by name with TestSupport's
 * Find, presses buttons with PerformClick, then checks both the form's text and the data it
 * changed. AddIngredient and AddRecipe build an in-memory JuiceData, and the tests that use them
 * first replace the static DefaultOptions.CurrentOptions. The steeping test points the static
 * steeping file at a temporary path and puts the old settings back afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EJuiceCalculator;
using SelroFen;
using Xunit;
using static EJuiceCalculator.Tests.TestSupport;

namespace EJuiceCalculator.Tests
{
    public class BrowsingTests
    {

        /// <summary>
        /// The ingredient is registered through AddNewIngredient and returned, so a test can later
        /// check its AmountInInventory.
        /// </summary>
        private static Ingredient AddIngredient(JuiceData juiceData, Ingredient.IngredientTypeValues theType, string name, decimal stock)
        {
            Ingredient theIngredient = new Ingredient(theType, null) { Name = name, AmountInInventory = stock };
            juiceData.AddNewIngredient(theIngredient);
            return (theIngredient);
        }

        /// <summary>
        /// Percentages are fractions: 0.3m and 0.7m split the base 30/70 between PG and VG, and
        /// each flavor gets 0.1m, which is 3 ml of the 30 ml default batch.
        /// </summary>
        private static Recipe AddRecipe(JuiceData juiceData, string name, params Ingredient[] flavors)
        {
            Recipe theRecipe = new Recipe(juiceData.AllAvailableIngredients) { Name = name, DefaultAmountToMake = 30 };
            theRecipe.PGEntry.RecipeTotalPercentageInRecipe = 0.3m;
            theRecipe.VGEntry.RecipeTotalPercentageInRecipe = 0.7m;
            foreach (Ingredient aFlavor in flavors)
                theRecipe.AddNewIngredient(new RecipeEntry(aFlavor) { RecipePercentage = 0.1m });
            juiceData.AllRecipes.Add(theRecipe);
            return (theRecipe);
        }

        [Fact]
        public void SearchFindsExactlyTheRecipesHoldingTheCheckedIngredientAndShowsTheOneChosen()
        {
            DefaultOptions.CurrentOptions = new DefaultOptions();
            JuiceData juiceData = new JuiceData(true, DefaultOptions.CurrentOptions);
            Ingredient strawberry = AddIngredient(juiceData, Ingredient.IngredientTypeValues.Flavor, "Strawberry", 0);
            Ingredient cream = AddIngredient(juiceData, Ingredient.IngredientTypeValues.Flavor, "Cream", 0);
            Recipe strawberryCream = AddRecipe(juiceData, "Strawberry cream", strawberry, cream);
            Recipe justCream = AddRecipe(juiceData, "Just cream", cream);
            Recipe strawberryOnly = AddRecipe(juiceData, "Berry", strawberry);

            using (SearchIngredients theForm = new SearchIngredients(juiceData))
            {
                Recipe shown = null;
                theForm.RecipeSelected += (sender, theRecipe) => shown = theRecipe;
                theForm.Show();
                CheckedListBox ingredients = Find<CheckedListBox>(theForm, "checkedListBoxIngredients");
                ListBox found = Find<ListBox>(theForm, "listBoxRecipes");

                ingredients.SetItemChecked(ingredients.Items.IndexOf(strawberry), true);
                Find<Button>(theForm, "buttonSearch").PerformClick();
                // Checking Strawberry alone finds the two recipes that hold it and leaves out
                // 'Just cream'. 'Berry' is expected ahead of 'Strawberry cream', though it was
                // added later.
                Assert.Equal(new[] { strawberryOnly, strawberryCream }, found.Items.Cast<Recipe>());

                // Strawberry is still checked, so the name filter narrows the result. 'CREAM' must
                // match 'Strawberry cream' regardless of case, and 'Just cream' stays out because
                // it lacks strawberry.
                Find<TextBox>(theForm, "textBoxName").Text = "CREAM";
                Find<Button>(theForm, "buttonSearch").PerformClick();
                Assert.Equal(new[] { strawberryCream }, found.Items.Cast<Recipe>());

                found.SelectedIndex = 0;
                // Show raises RecipeSelected with the selected list item, which the handler above
                // keeps in shown.
                Find<Button>(theForm, "buttonShow").PerformClick();
                Assert.Same(strawberryCream, shown);
                theForm.Close();
            }
        }

        [Fact]
        public void MakingA30mlRecipeLowersEachStockByItsAmountAndAddsAHistoryEntry()
        {
            DefaultOptions.CurrentOptions = new DefaultOptions();
            JuiceData juiceData = new JuiceData(true, DefaultOptions.CurrentOptions);
            juiceData.AllAvailableIngredients.ForEach(theBase => theBase.AmountInInventory = 500);     // the PG and VG a new file starts with
            Ingredient nicotine = AddIngredient(juiceData, Ingredient.IngredientTypeValues.Nicotine, "Nic 100", 100);
            nicotine.DefaultMGNicotineLevel = 100;
            Ingredient strawberry = AddIngredient(juiceData, Ingredient.IngredientTypeValues.Flavor, "Strawberry", 50);
            Recipe theRecipe = AddRecipe(juiceData, "Strawberry", strawberry);
            theRecipe.DefaultNicotineLevel = 3;
            // The nicotine entry gets no percentage. Its amount follows from the 3 mg target and
            // the 100 mg strength: 3 × 30 ÷ 100 = 0.9 ml.
            theRecipe.AddNewIngredient(new RecipeEntry(nicotine));
            theRecipe.CalculateRecipe();
            // Stock is captured after CalculateRecipe, so the final loop can compare each
            // ingredient's drop with its CalculatedAmountToAdd.
            decimal[] stockBefore = theRecipe.AllIngredients.Select(theEntry => theEntry.RecipeIngredient.AmountInInventory).ToArray();

            using (ReduceIncreaseInventory theForm = new ReduceIncreaseInventory(theRecipe, DefaultOptions.CurrentOptions))
            {
                theForm.Show();
                // A flavor unchecked while the list was open counts again once All ingredients is ticked again
                CheckBox allIngredients = Find<CheckBox>(theForm, "checkBoxAllIngredients");
                allIngredients.Checked = false;
                Find<CheckedListBox>(theForm, "checkedListBoxIng").SetItemChecked(0, false);
                allIngredients.Checked = true;
                Find<Button>(theForm, "buttonOk").PerformClick();
                Assert.True(theForm.Adjusted);
                theForm.Close();
            }

            Assert.Equal(30m, theRecipe.CalculatedAmountToMake);
            // Strawberry at 10 percent of 30 ml is 3 ml, so 50 drops to 47. Nicotine drops by the
            // 0.9 ml worked out above, from 100 to 99.1.
            Assert.Equal(47m, strawberry.AmountInInventory);
            Assert.Equal(99.1m, nicotine.AmountInInventory);
            // Every entry, PG and VG included, must fall by exactly its calculated amount, so no
            // ingredient is skipped or counted twice.
            for (int i = 0; i < stockBefore.Length; i++)
                Assert.Equal(stockBefore[i] - theRecipe.AllIngredients[i].CalculatedAmountToAdd, theRecipe.AllIngredients[i].RecipeIngredient.AmountInInventory);

            // Made: the date is recorded, and saving the file writes it into the recipe's history
            theRecipe.LastMadeDate = DateTime.Now;
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            // On failure the assertion message carries JuiceData.GetLastError. The file is needed
            // only for the save itself and is deleted straight after.
            Assert.True(juiceData.SaveData(path), JuiceData.GetLastError());
            File.Delete(path);

            using (RecipeHistoryForm theForm = new RecipeHistoryForm(theRecipe))
            {
                theForm.Show();
                ListBox history = Find<ListBox>(theForm, "listBoxHistory");
                // Exactly one history entry must be listed. Its text must equal today's date in
                // MM/dd/yyyy followed by 'Last made'.
                Assert.Equal(DateTime.Now.ToString("MM/dd/yyyy") + " Last made", history.Items.Cast<object>().Single().ToString());
                theForm.Close();
            }
        }

        [Fact]
        public void ARecipeThatHasSteepedItsDaysIsReportedReady()
        {
            string oldPath = SteepingRecipes.PortablePathName;
            bool oldMode = SteepingRecipes.PortableMode;
            // PortablePathName and PortableMode are static, so the steeping file goes to a fresh
            // temporary path. The finally block puts both settings back for the other tests.
            SteepingRecipes.PortablePathName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            SteepingRecipes.PortableMode = true;
            try
            {
                SteepingRecipes steeping = new SteepingRecipes();
                // Custard has 14 days to steep and started 14 days ago, so it is due now. Tobacco
                // started 4 days ago and has 14 − 4 = 10 days left, the figure expected in its
                // fifth column.
                steeping.AddNewRecipe(new SteepingRecipeEntry("Custard", 14) { SteepStarted = DateTime.Now.AddDays(-14) });
                steeping.AddNewRecipe(new SteepingRecipeEntry("Tobacco", 14) { SteepStarted = DateTime.Now.AddDays(-4) });
                Assert.True(steeping.SaveData());

                using (SteepingRecipesForm theForm = new SteepingRecipesForm())
                {
                    theForm.Show();
                    ListView theList = Find<ListView>(theForm, "listViewSteeping");
                    Assert.Equal(new[] { "Custard Ready", "Tobacco 10" },
                        theList.Items.Cast<ListViewItem>().Select(theItem => theItem.SubItems[0].Text + " " + theItem.SubItems[4].Text));

                    // Stop tracking the ready one: it is gone from the saved list
                    theList.Items[0].Selected = true;
                    Find<Button>(theForm, "buttonRemove").PerformClick();
                    // LoadDefaults reads the saved file again, so this shows that Remove also
                    // saved the shortened list.
                    Assert.Equal(new[] { "Tobacco" }, SteepingRecipes.LoadDefaults().AllSteepingRecipes.Select(theEntry => theEntry.RecipeName));
                    theForm.Close();
                }
            }
            finally
            {
                SteepingRecipes.PortablePathName = oldPath;
                SteepingRecipes.PortableMode = oldMode;
            }
        }

        [Fact]
        public void NicotineNeededFollowsTheDailyUseOfBaseNicotine()
        {
            using (NeedNicForm theForm = new NeedNicForm())
            {
                theForm.Show();
                Find<NumericUpDown>(theForm, "customNumericUpDownRate").Value = 35;     // ml a week
                Find<NumericUpDown>(theForm, "customNumericUpDownMG").Value = 6;
                Find<NumericUpDown>(theForm, "customNumericUpDownNicLvl").Value = 100;
                Find<NumericUpDown>(theForm, "customNumericUpDownInv").Value = 1;       // liter
                Find<NumericUpDown>(theForm, "customNumericUpDownToLast").Value = 1;    // year
                Find<Button>(theForm, "buttonCalculate").PerformClick();

                // The expected figure matches 1 liter of 100 mg/ml stock, which is 100000 mg. That
                // is divided by the daily use: 35 ÷ 7 = 5 ml at 6 mg, so 30 mg a day, giving
                // 3333.33 days.
                Assert.Equal((3333.33).ToString("#,##0.00"), Find<Label>(theForm, "labelDays").Text);
                Assert.Equal((109.57).ToString("#,##0.00"), Find<Label>(theForm, "labelMLs").Text);
                theForm.Close();
            }
        }

        [Fact]
        public void HistoryShowsARecipeMadeTwiceOnOneDayOnce()
        {
            // Uses the parameterless Recipe with a fresh RecipeHistory, so no JuiceData or options
            // are needed.
            Recipe theRecipe = new Recipe { Name = "Custard", TheHistory = new RecipeHistory() };
            DateTime madeOn = new DateTime(2024, 5, 10, 9, 0, 0);
            theRecipe.TheHistory.UpdateLastMadeHistory(madeOn);
            theRecipe.TheHistory.UpdatePrintedHistory(madeOn);
            // Eight hours later is still the same calendar day, so this second make must not add
            // an entry.
            theRecipe.TheHistory.UpdateLastMadeHistory(madeOn.AddHours(8));

            using (RecipeHistoryForm theForm = new RecipeHistoryForm(theRecipe))
            {
                // Two entries remain, numbered 1 and 2: the first make and the print. The form is
                // only constructed here, never shown.
                Assert.Equal(new[] { 1, 2 }, theRecipe.TheHistory.HistoryEntries.Select(theEntry => theEntry.SeqNumber));
                theForm.Close();
            }
        }
    }
}
