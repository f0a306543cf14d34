/*
 * Runs the recipe model against temporary files and checks the results against hand-worked
 * numbers. Each test builds a fresh data file with NewJuiceData and adds a recipe through
 * NewRecipe. It then calculates the recipe, scales it to inventory, saves and reloads it, encrypts
 * it, or imports one from the two outside formats. The constructor makes a folder for each
 * instance and Dispose deletes it, so the tests never share files. The PG/VG calculation method
 * lives in static members of RecipeEntry and Recipe, so the constructor resets it before every
 * test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CustomReportGenerator;
using PrintPageDesigner;
using SelroFen;
using Xunit;
using static EJuiceCalculator.Tests.TestSupport;

namespace EJuiceCalculator.Tests
{
    /// <summary>
    /// The recipe model through JuiceData and Recipe: saving and loading data files (plain and
    /// encrypted), calculating a recipe, and the imports.
    /// </summary>
    public class ModelTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps instances apart, since xUnit creates one instance for
        /// each test and they may overlap.
        /// </summary>
        private readonly string TempFolder = Path.Combine(Path.GetTempPath(), "ModelTests_" + Guid.NewGuid().ToString("N"));
        private readonly DefaultOptions Options = new DefaultOptions();

        /// <summary>
        /// xUnit builds a new instance for every test method, so this setup runs before each one.
        /// </summary>
        public ModelTests()
        {
            Directory.CreateDirectory(TempFolder);
            // Ingredient.ToString reads the current options.
            if (DefaultOptions.CurrentOptions == null)
                DefaultOptions.CurrentOptions = Options;
            // Both static switches are set to false whatever an earlier test left behind, so every
            // test works from the same calculation method.
            RecipeEntry.SetPGVGCalculationMethod(false);
            Recipe.SetPGVGCalculationMethod(false);
        }

        public void Dispose()
        {
            // The delete is recursive, which also removes the data files and report text the tests
            // wrote.
            Directory.Delete(TempFolder, true);
        }

        /// <summary>
        /// A data file with PG, VG, 100 mg/ml nicotine in PG and two all-PG flavors.
        /// </summary>
        private JuiceData NewJuiceData()
        {
            // The loaded file later lists PG and VG, which these lines never add, so this
            // constructor supplies those two ingredients itself.
            JuiceData juiceData = new JuiceData(true, Options);
            Ingredient nic = new Ingredient(Ingredient.IngredientTypeValues.Nicotine) { Name = "Nic 100" };
            juiceData.AddNewIngredient(nic);
            juiceData.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Flavor) { Name = "Strawberry", AmountInInventory = 100 });
            juiceData.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Flavor) { Name = "Vanilla", AmountInInventory = 100 });
            return juiceData;
        }

        /// <summary>
        /// 30 ml at 3 mg/ml, 70/30 VG/PG, Strawberry 10% and Vanilla 5%.
        /// </summary>
        private static Recipe NewRecipe(JuiceData juiceData, string name)
        {
            // The recipe gets the data file's ingredient list. Find returns that file's own
            // Ingredient objects, so each entry wraps the same object the data file holds, and
            // inventory changes reach the recipe.
            Recipe recipe = new Recipe(juiceData.AllAvailableIngredients);
            recipe.Name = name;
            recipe.DefaultAmountToMake = 30;
            recipe.DefaultNicotineLevel = 3;
            // Percentages are fractions, so 0.3 is 30 % and the PG and VG targets sum to 1.
            recipe.PGEntry.RecipeTotalPercentageInRecipe = 0.3m;
            recipe.VGEntry.RecipeTotalPercentageInRecipe = 0.7m;
            // The nicotine entry gets no percentage, and its amount comes from
            // DefaultNicotineLevel: 3 mg/ml in 30 ml is 90 mg, as the calculation test traces.
            recipe.AddNewIngredient(new RecipeEntry(Find(juiceData, "Nic 100")));
            recipe.AddNewIngredient(new RecipeEntry(Find(juiceData, "Strawberry")) { RecipePercentage = 0.10m });
            recipe.AddNewIngredient(new RecipeEntry(Find(juiceData, "Vanilla")) { RecipePercentage = 0.05m });
            // Adding the recipe to the data file is what makes it saved and listed in AllRecipes.
            // Calling this in order gives AllRecipes its order, which the load test compares.
            juiceData.AddNewRecipe(recipe);
            return recipe;
        }

        /// <summary>
        /// Hand-worked: Strawberry 10% of 30 = 3 ml, Vanilla 5% = 1.5 ml, nicotine 30 x 3 = 90 mg
        /// from 100 mg/ml = 0.9 ml; PG so far 5.4 ml, so PG adds 9 - 5.4 = 3.6 ml and VG 21 ml.
        /// </summary>
        [Fact]
        public void CalculateRecipeGivesTheHandWorkedAmountsAndLevels()
        {
            Recipe recipe = NewRecipe(NewJuiceData(), "Calc");

            recipe.CalculateRecipe();

            Assert.Equal(3.0m, AmountOf(recipe, "Strawberry"));
            Assert.Equal(1.5m, AmountOf(recipe, "Vanilla"));
            Assert.Equal(0.9m, AmountOf(recipe, "Nic 100"));
            Assert.Equal(3.6m, recipe.PGEntry.CalculatedAmountToAdd);
            Assert.Equal(21.0m, recipe.VGEntry.CalculatedAmountToAdd);
            Assert.Equal(30m, recipe.CalculatedAmountToMake);
            // The computed levels match the targets: 0.9 ml of nicotine gives 3 mg/ml in 30 ml,
            // and 3 + 1.5 = 4.5 ml of flavor in 30 ml gives 0.15.
            Assert.Equal(3m, recipe.CalculatedNicLevel);
            Assert.Equal(0.3m, recipe.CalculatedPGLevel);
            Assert.Equal(0.7m, recipe.CalculatedVGLevel);
            Assert.Equal(0.15m, recipe.CalculatedFlavorLevel);
        }

        [Fact]
        public void AdjustRecipeBasedOnInventoryScalesDownToTheScarcestIngredient()
        {
            JuiceData juiceData = NewJuiceData();
            // Every ingredient gets far more than the recipe needs, so Strawberry is the only one
            // that can limit the batch.
            foreach (Ingredient theIng in juiceData.AllAvailableIngredients)
                theIng.AmountInInventory = 1000;
            Find(juiceData, "Strawberry").AmountInInventory = 1.5m;     // half of the 3 ml needed
            Recipe recipe = NewRecipe(juiceData, "Short");

            bool changed;
            // Strawberry covers half of its 3 ml, so the batch halves from 30 to 15 ml, and
            // Strawberry then needs exactly the 1.5 ml in stock. The out argument reports that the
            // recipe was altered.
            recipe.AdjustRecipeBasedOnInventory(out changed);

            Assert.True(changed);
            Assert.Equal(15m, recipe.DefaultAmountToMake);
            Assert.Equal(1.5m, AmountOf(recipe, "Strawberry"));
            // At 15 ml, no ingredient needs more than it has in inventory.
            Assert.False(recipe.AreWeOutOfInventory());
        }

        [Fact]
        public void SavedDataFileLoadsBackWithTheSameValues()
        {
            JuiceData juiceData = NewJuiceData();
            Recipe first = NewRecipe(juiceData, "First");
            first.RecipeCategory = "Fruit";
            first.RecipeRating = 4;
            first.Notes = "Steep a week";
            first.DaysToSteep = 7;
            first.LastMadeDate = new DateTime(2024, 5, 1);
            first.DefaultPGVGPrecedence = Recipe.PGVGPrecedenceValues.VGFirst;
            NewRecipe(juiceData, "Second").DefaultAmountToMake = 60;
            string path = Path.Combine(TempFolder, "juice.xml");

            // If SaveData returns false, GetLastError supplies the assertion's failure message.
            Assert.True(juiceData.SaveData(path), JuiceData.GetLastError());
            JuiceData loaded = JuiceData.LoadData(path, Options, false);

            Assert.NotNull(loaded);
            // The names are sorted before comparing because the loaded ingredient order is not
            // under test.
            Assert.Equal(new[] { "Nic 100", "PG", "Strawberry", "Vanilla", "VG" }, loaded.AllAvailableIngredients.Select(theIng => theIng.Name).OrderBy(n => n));
            // Unlike the ingredients, the recipes are compared in their added order, so the file
            // keeps recipe order.
            Assert.Equal(new[] { "First", "Second" }, loaded.AllRecipes.Select(theRecipe => theRecipe.Name));
            Recipe loadedFirst = loaded.AllRecipes[0];
            Assert.Equal("Fruit", loadedFirst.RecipeCategory);
            Assert.Equal(4, loadedFirst.RecipeRating);
            Assert.Equal("Steep a week", loadedFirst.Notes);
            Assert.Equal(7, loadedFirst.DaysToSteep);
            Assert.Equal(new DateTime(2024, 5, 1), loadedFirst.LastMadeDate);
            Assert.Equal(Recipe.PGVGPrecedenceValues.VGFirst, loadedFirst.DefaultPGVGPrecedence);
            Assert.Single(loadedFirst.TheHistory.HistoryEntries);       // made date recorded on save
            Assert.Equal(0.7m, loadedFirst.VGEntry.RecipeTotalPercentageInRecipe);
            Assert.Equal(60m, loaded.AllRecipes[1].DefaultAmountToMake);
            // Entries point at the file's own ingredients again, so inventory changes reach them.
            Assert.Same(loaded.AllAvailableIngredients.Single(theIng => theIng.Name == "Vanilla"),
                loadedFirst.AllIngredients.Single(theEntry => theEntry.RecipeIngredient.Name == "Vanilla").RecipeIngredient);
            Assert.Equal(0.05m, loadedFirst.AllIngredients.Single(theEntry => theEntry.RecipeIngredient.Name == "Vanilla").RecipePercentage);
            // Recalculating after the load shows that the percentages and the nicotine link
            // survived, giving 3 mg/ml again.
            loadedFirst.CalculateRecipe();
            Assert.Equal(3m, loadedFirst.CalculatedNicLevel);

            // A save that fails (a name XML cannot hold) leaves the file as it was.
            string saved = File.ReadAllText(path);
            first.Name = "Bad\u0001Name";
            Assert.False(juiceData.SaveData(path));
            Assert.Equal(saved, File.ReadAllText(path));
        }

        /// <summary>
        /// A recipe not shown since its file was loaded, or since it was imported, gives a custom
        /// report its nicotine level.
        /// </summary>
        [Fact]
        public void LoadedAndImportedRecipesGiveTheirAmountsToACustomReport()
        {
            JuiceData juiceData = NewJuiceData();
            NewRecipe(juiceData, "First");
            NewRecipe(juiceData, "Second").DefaultAmountToMake = 60;
            string path = Path.Combine(TempFolder, "juice.xml");
            Assert.True(juiceData.SaveData(path), JuiceData.GetLastError());
            // The report has a name column and a nicotine column. CreateTextFile writes each
            // recipe as one tab-separated line, as the expected strings show.
            CustomReport report = new CustomReport("Nicotine");
            report.Columns.Add(new CustomReportColumn("Name", PictureObject.FieldTypes.RecipeName));
            report.Columns.Add(new CustomReportColumn("Nicotine", PictureObject.FieldTypes.RecipeNicotineLevel));
            string reportPath = Path.Combine(TempFolder, "report.txt");

            JuiceData loaded = JuiceData.LoadData(path, Options, false);
            // The imported recipe comes from a separate JuiceData, and this test calculates
            // neither it nor Second before the report is written.
            loaded.CreateRecipeFromImportedData(NewRecipe(NewJuiceData(), "Imported"), true);

            report.CreateTextFile(reportPath, loaded.AllRecipes);

            string[] lines = File.ReadAllLines(reportPath);
            // The nicotine level is written with two decimals. Second's 60 ml batch still reports
            // 3.00 because the level, not the amount, is in the column.
            Assert.Contains("Second\t3.00", lines);
            Assert.Contains("Imported\t3.00", lines);
        }

        [Fact]
        public void EncryptedDataFileNeedsItsPassword()
        {
            JuiceData juiceData = NewJuiceData();
            NewRecipe(juiceData, "Secret");
            // The name ends in JuiceData.EncryptExtension and is used with the password overloads
            // of SaveData and LoadData.
            string path = Path.Combine(TempFolder, "juice" + JuiceData.EncryptExtension);

            Assert.True(juiceData.SaveData(path, "open sesame"), JuiceData.GetLastError());
            // The recipe name must not appear in the file's text, so the contents are not stored
            // as readable XML.
            Assert.DoesNotContain("Secret", File.ReadAllText(path));

            JuiceData loaded = JuiceData.LoadData(path, Options, false, "open sesame");
            Assert.NotNull(loaded);
            Assert.Equal("Secret", loaded.AllRecipes.Single().Name);

            // A wrong password gives null rather than an exception, and the reason is left for
            // GetLastError.
            Assert.Null(JuiceData.LoadData(path, Options, false, "wrong"));
            Assert.Contains("Wrong password", JuiceData.GetLastError());
        }

        /// <summary>
        /// Brings an imported recipe into the data file as the program does and checks it
        /// calculates to 3 mg/ml in 30 ml.
        /// </summary>
        private static Recipe AddImported(JuiceData juiceData, Recipe imported)
        {
            Assert.NotNull(imported);
            // The returned recipe is the one added to this data file. The assertions below read
            // its Calculated values, so it comes back already calculated with its entries matched
            // to ingredients by name.
            Recipe recipe = juiceData.CreateRecipeFromImportedData(imported, false, true);
            Assert.Equal(30m, recipe.CalculatedAmountToMake);
            Assert.Equal(3m, recipe.CalculatedNicLevel);
            Assert.Equal(3.0m, AmountOf(recipe, "Strawberry"));
            return recipe;
        }

        [Fact]
        public void MixFileImportsIntoARecipe()
        {
            // Builds the key=value sections the mix reader is given. Each of the eight flavor
            // slots gets cost, quantity, name, PG/VG and percent keys, even when the slot is
            // empty.
            List<string> lines = new List<string> { "[Title]", "Name=Mix Recipe", "[Ingredients]",
                "NicBaseCost=10", "NicBaseQty=100", "NicBaseName=Nic", "PGCost=5", "PGQty=500", "VGCost=5", "VGQty=500" };
            for (int i = 1; i <= 8; i++)
                lines.AddRange(new[] { "Flav" + i + "Cost=0", "Flav" + i + "Qty=0" });
            lines.AddRange(new[] { "Vodka/WaterCost=0", "Vodka/WaterQty=0", "Flav1Name=Strawberry", "Flav2Name=Vanilla" });
            // Slots 3 to 8 get empty names, so only slots 1 and 2 carry flavors.
            for (int i = 3; i <= 8; i++)
                lines.Add("Flav" + i + "Name=");
            lines.AddRange(new[] { "BaseNicPGVG=0", "BaseNicStrength=100", "[Spec]", "MixNicPGVG=7" });   // 0 = 100/0, 7 = 30/70
            for (int i = 1; i <= 8; i++)
                lines.Add("Flav" + i + "NicPGVG=0");
            // MixStrength 3 and MixQty 30, with 10 % and 5 % flavors, describe the same recipe as
            // NewRecipe. That is why AddImported's 30 ml, 3 mg/ml and 3 ml of Strawberry apply.
            lines.AddRange(new[] { "MixStrength=3", "%Flav1=10", "%Flav2=5" });
            for (int i = 3; i <= 8; i++)
                lines.Add("%Flav" + i + "=0");
            lines.AddRange(new[] { "%Vodka/Water=0", "MixQty=30", "[Extras]", "HiPrecision=1", "IgnoreCost=0", "[Notes]", "Lines=1", "Text=Shake well" });
            string path = Path.Combine(TempFolder, "one.mix");
            File.WriteAllLines(path, lines);

            // LoadTheRecipe is static and is handed a fresh instance to fill, and that instance's
            // TheRecipe holds the converted recipe.
            ImportedMIXData imported = ImportedMIXData.LoadTheRecipe(new ImportedMIXData(), path);

            Recipe recipe = AddImported(NewJuiceData(), imported.TheRecipe);
            Assert.Equal("Mix Recipe", recipe.Name);
            Assert.Equal(0.7m, recipe.CalculatedVGLevel);
            // Contains is used because the imported notes may hold other text around the [Notes]
            // line.
            Assert.Contains("Shake well", recipe.Notes);
        }

        /// <summary>
        /// Each Juice Grinder version's reader: the file's 24 mg/ml base gives 90 / 24 = 3.75 ml
        /// of nicotine, and its target PG/VG 30/70 is the recipe's.
        /// </summary>
        [Theory]
        [InlineData("GRND300")]
        [InlineData("GRND400")]
        [InlineData("GRND500")]
        public void JuiceGrinderFileImportsIntoARecipe(string version)
        {
            string path = Path.Combine(TempFolder, "one.xml");
            // The same minimal XML is written under each root element name, so only the root tag
            // differs between the cases.
            File.WriteAllText(path, "<" + version + "><Base><BaseNicPct>24</BaseNicPct><BaseNicPG>100</BaseNicPG><TargetNicMg>3</TargetNicMg>" +
                "<TargetAmount>30</TargetAmount><TargetPctPG>30</TargetPctPG><TargetPctVG>70</TargetPctVG>" +
                "<Flav1Name>Strawberry</Flav1Name><Flav1Pct>10</Flav1Pct><Flav1PGPct>100</Flav1PGPct></Base>" +
                "<Misc><Notes>From the grinder</Notes><RecName>Grind Recipe</RecName><Rating>80</Rating></Misc><Results /></" + version + ">");

            // Here the nicotine ingredient is looked up under the name Nicotine rather than Nic
            // 100, and the 3.75 ml below is found under that name.
            Recipe recipe = AddImported(NewJuiceData(), ImportGrindData.LoadTheRecipe(path));

            Assert.Equal("Grind Recipe", recipe.Name);
            // The file's rating of 80 comes out as 4 on the recipe.
            Assert.Equal(4, recipe.RecipeRating);
            Assert.Equal(3.75m, AmountOf(recipe, "Nicotine"));
            Assert.Equal(0.7m, recipe.CalculatedVGLevel);
        }
    }
}
