/*
 * Starts the real main window on a data file the constructor writes, then drives its menus, combo
 * boxes and check box, checking the recipe list, the selected recipe, what is saved and which
 * prompts appear. The constructor puts DefaultOptions in portable mode on a fresh temp folder and
 * saves three recipes there. It also saves options that name that file and "Cherry Bomb" as last
 * opened, so MainForm opens on them. Dispose puts the static options state back and deletes the
 * folder and its sibling files. Answering wraps TestSupport.AnswerWindows to click a chosen button
 * on each modal window and collect their titles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelroFen;
using Xunit;
using static EJuiceCalculator.Tests.TestSupport;

namespace EJuiceCalculator.Tests
{
    /// <summary>
    /// The main window started on a data file the test writes: its options are kept in a portable
    /// folder of the test's own, whose options name that file as the last one opened.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// A GUID gives each test its own folder; Dispose also deletes temp files whose names start
        /// with this folder's name.
        /// </summary>
        private readonly string TempFolder = Path.Combine(Path.GetTempPath(), "MainFormTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the options current
        /// before the test; Dispose restores them.
        /// </summary>
        private readonly DefaultOptions SavedCurrentOptions = DefaultOptions.CurrentOptions;
        private readonly string DataFile;
        /// <summary>
        /// Null until StartMainWindow runs; Dispose only disposes it when set.
        /// </summary>
        private MainForm Form;

        public MainFormTests()
        {
            Directory.CreateDirectory(TempFolder);
            DefaultOptions.PortablePathName = TempFolder;
            DefaultOptions.PortableMode = true;
            DataFile = Path.Combine(TempFolder, "juice.xml");

            // Loaded after the portable settings above, so the SaveData at the end of the
            // constructor uses the test's portable path.
            DefaultOptions options = DefaultOptions.LoadDefaults();
            options.AutoCheckForUpdates = false;
            // Both are switched off in the saved options that the main window reads when it
            // starts.
            options.SteepingWarningsEnabled = false;
            options.LastOpenedFile = DataFile;
            options.LastSelectedRecipeInFile = "Cherry Bomb";

            // Strawberry is in stock, Vanilla is not; Cherry Bomb has no category.
            JuiceData data = new JuiceData(true, options);
            // Base ingredients get 1000 in stock, so only the flavors decide availability: Apple
            // Pie uses Vanilla, which has 0, and drops out of the in-stock list.
            foreach (Ingredient baseIng in data.AllAvailableIngredients)
                baseIng.AmountInInventory = 1000;
            data.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Flavor, new Manufacturer("TPA")) { Name = "Strawberry", AmountInInventory = 100 });
            data.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Flavor) { Name = "Vanilla", AmountInInventory = 0 });
            // Ratings 2, 5 and 3 give Berry Cream, Cherry Bomb, Apple Pie by rating. Apple Pie is
            // the newest and Berry Cream the oldest, which gives the order expected by create
            // date.
            AddRecipe(data, "Apple Pie", "Bakery", 2, new DateTime(2024, 3, 1), "Vanilla");
            AddRecipe(data, "Berry Cream", "Fruit", 5, new DateTime(2024, 1, 1), "Strawberry");
            AddRecipe(data, "Cherry Bomb", "", 3, new DateTime(2024, 2, 1), "Strawberry");
            // On failure the message shows JuiceData's last error.
            Assert.True(data.SaveData(DataFile), JuiceData.GetLastError());
            // Emptied before saving, so the open-recent test sets its own list.
            options.RecentFileList = null;
            Assert.True(options.SaveData());
        }

        public void Dispose()
        {
            Form?.Dispose();
            DefaultOptions.PortableMode = false;
            DefaultOptions.PortablePathName = "";
            DefaultOptions.CurrentOptions = SavedCurrentOptions;
            // The options file name starts with a backslash, which is part of the name off Windows.
            foreach (string file in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(TempFolder) + "*"))
                File.Delete(file);
            Directory.Delete(TempFolder, true);
        }

        private static void AddRecipe(JuiceData data, string name, string category, int rating, DateTime created, string flavor)
        {
            Recipe recipe = new Recipe(data.AllAvailableIngredients);
            recipe.Name = name;
            recipe.RecipeCategory = category;
            recipe.RecipeRating = rating;
            recipe.RecipeCreatedDate = created;
            recipe.DefaultAmountToMake = 30;
            // 30% PG, 70% VG, and a single flavor at 10% of 30 mL.
            recipe.PGEntry.RecipeTotalPercentageInRecipe = 0.3m;
            recipe.VGEntry.RecipeTotalPercentageInRecipe = 0.7m;
            recipe.AddNewIngredient(new RecipeEntry(data.AllAvailableIngredients.Single(i => i.Name == flavor)) { RecipePercentage = 0.10m });
            data.AddNewRecipe(recipe);
        }

        private MainForm StartMainWindow()
        {
            // DoEvents handles the messages queued by showing the window before any control is
            // read.
            Form = new MainForm() { SaveRestoreLocation = false };
            Form.Show();
            Application.DoEvents();
            return Form;
        }

        private T Find<T>(string name) where T : Control
        {
            return TestSupport.Find<T>(Form, name);
        }

        private ToolStripItem Item(string name)
        {
            // Looks through every tool strip on the form, drop-downs included; Single throws if
            // the name matches no item or more than one.
            return Form.Controls.OfType<ToolStrip>().SelectMany(strip => AllItems(strip.Items)).Single(item => item.Name == name);
        }

        // Mono's ToolStripItemCollection.Find does not look into drop-down items.
        private static IEnumerable<ToolStripItem> AllItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                // Recurses into each drop-down so menu items nested at any depth are returned.
                if (item is ToolStripDropDownItem dropDown)
                    foreach (ToolStripItem inner in AllItems(dropDown.DropDownItems))
                        yield return inner;
            }
        }

        private string[] RecipeList()
        {
            // Every combo item is cast to Recipe; the cast throws if any item is of another type.
            return Find<ComboBox>("comboBoxRecipes").Items.Cast<Recipe>().Select(recipe => recipe.Name).ToArray();
        }

        private Recipe SelectedRecipe()
        {
            return (Recipe)Find<ComboBox>("comboBoxRecipes").SelectedItem;
        }

        /// <summary>
        /// Runs the job while a timer answers each modal window it opens (a message box by the
        /// button of that text, the password window with the password); after a minute any
        /// modal window left is closed so no test hangs.
        /// </summary>
        private static List<string> Answering(Action job, string button, string password = null)
        {
            // Titles are collected in the order the windows appear; Distinct at the end lists a
            // window that is answered more than once only once.
            List<string> asked = new List<string>();
            AnswerWindows(job, form =>
            {
                asked.Add(form.Text);
                // The password window gets the password and its accept button. Any other window
                // gets a click on the button whose text, with the & mnemonic removed, equals the
                // given text. Single throws if no button matches.
                if (form is GetPasswordForm passwordForm)
                {
                    passwordForm.textBoxPassword.Text = password;
                    passwordForm.AcceptButton.PerformClick();
                }
                else
                    form.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == button).PerformClick();
                return true;
            });
            return asked.Distinct().ToList();
        }

        [Fact]
        public void StartsOnTheLastFileWithItsLastRecipeSelected()
        {
            StartMainWindow();

            Assert.Equal(new[] { "Apple Pie", "Berry Cream", "Cherry Bomb" }, RecipeList());
            Assert.Equal("Cherry Bomb", SelectedRecipe().Name);
            Assert.True(Item("saveToolStripMenuItem").Enabled);
            // Recipes with an empty category are grouped under Unassigned.
            Assert.Equal(new[] { "All", "Unassigned", "Bakery", "Fruit" }, Find<ComboBox>("comboBoxCategories").Items.Cast<string>());
        }

        [Fact]
        public void SortMenuOrdersTheRecipesByRatingOrCreateDate()
        {
            StartMainWindow();

            Item("recipesInOrderOfRatingToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "Berry Cream", "Cherry Bomb", "Apple Pie" }, RecipeList());
            // The sort choice is stored in the current options, not only on the menu.
            Assert.Equal(DefaultOptions.OrderByValues.Ratings, DefaultOptions.CurrentOptions.OrderBy);

            Item("recipesInCreateDateOrderToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "Apple Pie", "Cherry Bomb", "Berry Cream" }, RecipeList());
            // Choosing one sort item unchecks the other, as in a radio group.
            Assert.False(((ToolStripMenuItem)Item("recipesInOrderOfRatingToolStripMenuItem")).Checked);
        }

        [Fact]
        public void CategoryBoxNarrowsTheRecipeList()
        {
            StartMainWindow();
            ComboBox categories = Find<ComboBox>("comboBoxCategories");

            categories.SelectedItem = "Fruit";
            Assert.Equal(new[] { "Berry Cream" }, RecipeList());

            categories.SelectedItem = "Unassigned";
            Assert.Equal(new[] { "Cherry Bomb" }, RecipeList());
            // The one remaining recipe is selected.
            Assert.Equal("Cherry Bomb", SelectedRecipe().Name);
        }

        [Fact]
        public void AvailableInventoryListsOnlyRecipesInStock()
        {
            StartMainWindow();
            CheckBox available = Find<CheckBox>("checkBoxAvailableInventory");
            // Bakery is chosen first so the next step shows that the check box resets the category
            // to All and disables the box.
            Find<ComboBox>("comboBoxCategories").SelectedItem = "Bakery";

            available.Checked = true;
            Assert.Equal(new[] { "Berry Cream", "Cherry Bomb" }, RecipeList());
            Assert.Equal("All", Find<ComboBox>("comboBoxCategories").Text);
            Assert.False(Find<ComboBox>("comboBoxCategories").Enabled);

            available.Checked = false;
            // Unchecking brings back all three recipes.
            Assert.Equal(3, RecipeList().Length);
        }

        [Fact]
        public void ViewMenuSetsHowIngredientsShowAndSort()
        {
            StartMainWindow();

            Item("manufacturerNameIngredientNameToolStripMenuItem").PerformClick();
            Ingredient strawberry = SelectedRecipe().AllIngredients.Single(e => e.RecipeIngredient.Name == "Strawberry").RecipeIngredient;
            // The display choice changes the ingredient's ToString, putting the manufacturer
            // first.
            Assert.Equal("(TPA) Strawberry", strawberry.ToString());
            Assert.False(((ToolStripMenuItem)Item("ingredientNameManufacturerNameToolStripMenuItem")).Checked);

            Item("manufacturerIngredientToolStripMenuItem").PerformClick();
            // The sort choice is kept in the current options, and the other sort item is
            // unchecked.
            Assert.Equal(DefaultOptions.IngredientSortOptions.ManufacturerIngredient, DefaultOptions.CurrentOptions.IngredientSortOption);
            Assert.False(((ToolStripMenuItem)Item("ingredientManufacturerToolStripMenuItem")).Checked);
        }

        [Fact]
        public void PreSetSetsTheLevelsAndSaveWritesThemToTheFile()
        {
            StartMainWindow();
            ToolStripMenuItem preSets = (ToolStripMenuItem)Item("loadPreSetValuesToolStripMenuItem");
            preSets.ShowDropDown();

            // The fifth preset of PreSets.cs: all VG, 24 mg/ml, 5 ml
            Assert.Equal("0/100 24mg 5ml", preSets.DropDownItems[4].Text);
            preSets.DropDownItems[4].PerformClick();
            Assert.Equal(1m, SelectedRecipe().VGEntry.RecipeTotalPercentageInRecipe);
            Assert.Equal(5m, SelectedRecipe().DefaultAmountToMake);

            Item("saveToolStripMenuItem").PerformClick();
            Recipe saved = JuiceData.LoadData(DataFile, DefaultOptions.CurrentOptions, false).AllRecipes.Single(r => r.Name == "Cherry Bomb");
            Assert.Equal(1m, saved.VGEntry.RecipeTotalPercentageInRecipe);
            // The preset is all VG, so the saved PG share is 0.
            Assert.Equal(0m, saved.PGEntry.RecipeTotalPercentageInRecipe);
            // The preset's 24 mg/ml is saved as the recipe's nicotine level.
            Assert.Equal(24m, saved.DefaultNicotineLevel);
            Assert.Equal(5m, saved.DefaultAmountToMake);
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksFirst()
        {
            StartMainWindow();
            ToolStripMenuItem preSets = (ToolStripMenuItem)Item("loadPreSetValuesToolStripMenuItem");
            preSets.ShowDropDown();
            // Applying any preset leaves unsaved changes, so closing asks first.
            preSets.DropDownItems[0].PerformClick();

            // Answering No cancels the close, so the window stays visible.
            List<string> asked = Answering(() => Form.Close(), "No");
            Assert.Equal(new[] { "Unsaved Changes" }, asked);
            Assert.True(Form.Visible);

            // Yes to the prompt from Close clears the data: no recipes, the save button reads Save
            // As, and Save is disabled.
            Answering(() => Item("closeToolStripMenuItem").PerformClick(), "Yes");
            Assert.Empty(RecipeList());
            Assert.Equal("Save As", Item("toolStripButtonSave").Text);
            Assert.False(Item("saveToolStripMenuItem").Enabled);

            // Nothing left to save: the window closes without asking and saves its options.
            File.Delete(DefaultOptions.GetPathName());
            Assert.Empty(Answering(() => Form.Close(), "No"));
            Assert.False(Form.Visible);
            Assert.True(File.Exists(DefaultOptions.GetPathName()));
        }

        [Fact]
        public void OpenRecentOpensAPasswordProtectedFile()
        {
            DefaultOptions options = DefaultOptions.LoadDefaults();
            JuiceData secret = new JuiceData(true, options);
            // The flavor named here is the PG base ingredient, since this data holds no flavors.
            AddRecipe(secret, "Secret Mix", "", 1, DateTime.Now, "PG");
            string secretFile = Path.Combine(TempFolder, "secret" + JuiceData.EncryptExtension);
            // Saved with a password under the encrypted extension; the prompt title below shows
            // the file name.
            Assert.True(secret.SaveData(secretFile, "open sesame"), JuiceData.GetLastError());
            StartMainWindow();
            // Set after the window starts, and listed in the Open Recent menu in this order.
            DefaultOptions.CurrentOptions.RecentFileList = new List<string> { secretFile, DataFile };

            ToolStripMenuItem file = (ToolStripMenuItem)Item("fileToolStripMenuItem");
            file.ShowDropDown();
            ToolStripMenuItem recent = (ToolStripMenuItem)Item("toolStripMenuItemOpenRecent");
            // Each recent entry's text is the file's full path.
            Assert.Equal(new[] { secretFile, DataFile }, recent.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            List<string> asked = Answering(() => recent.DropDownItems[0].PerformClick(), null, "open sesame");
            file.HideDropDown();

            Assert.Equal(new[] { "Password for secret.xmlEnc" }, asked);
            Assert.Equal(new[] { "Secret Mix" }, RecipeList());
            // Opening from the recent list makes that file the last opened one.
            Assert.Equal(secretFile, DefaultOptions.CurrentOptions.LastOpenedFile);
        }
    }
}
