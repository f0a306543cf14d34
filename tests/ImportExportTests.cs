/*
 * Drives the Tools menu's import and export paths on small data files built in memory and saved
 * into one shared temp folder, then reads what each path wrote or added. Any step that opens a
 * modal window blocks until that window closes, so each test calls Answer before that step. Answer
 * queues one reply per window, and a timer running inside the modal message loop applies them.
 * Instances share static state: the temp folder, DefaultOptions.CurrentOptions and the PG/VG
 * calculation method, which every constructor sets to the same value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using SelroFen;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;
using S = DocumentFormat.OpenXml.Spreadsheet;
using static EJuiceCalculator.Tests.TestSupport;

namespace EJuiceCalculator.Tests
{
    /// <summary>
    /// The Tools menu's imports and exports, each through the calls the menu makes. The windows
    /// they open (file pickers, the duplicate question, results, messages) are answered as a user
    /// would, from a timer, so nothing waits on a person.
    /// </summary>
    public class ImportExportTests
    {
        /// <summary>
        /// One folder for all these tests, emptied when a run starts: the file pickers remember the
        /// last folder, and a folder that is gone would stand in the way of the next test.
        /// </summary>
        private static readonly string TempFolder = Path.Combine(Path.GetTempPath(), "ImportExportTests");
        /// <summary>
        /// Each test instance gets fresh options, which the constructor points at the shared
        /// folder.
        /// </summary>
        private readonly DefaultOptions Options = new DefaultOptions();

        /// <summary>
        /// Runs once, before the first instance is made. The recursive delete and re-create leave
        /// the folder empty, so a file left by an earlier run can't satisfy an assert.
        /// </summary>
        static ImportExportTests()
        {
            if (Directory.Exists(TempFolder))
                Directory.Delete(TempFolder, true);
            Directory.CreateDirectory(TempFolder);
        }

        public ImportExportTests()
        {
            // This is set before the next line may install these options as current, so if they
            // are installed they carry the shared folder too.
            Options.DefaultDirectoryName = TempFolder;
            // CurrentOptions is static. Only the first test instance to run in the process
            // installs its options; every later instance keeps those, whichever test class set
            // them.
            if (DefaultOptions.CurrentOptions == null)
                DefaultOptions.CurrentOptions = Options;
            // Both calls fix the same static setting on every construction, so no test depends on
            // what an earlier test left behind.
            RecipeEntry.SetPGVGCalculationMethod(false);
            Recipe.SetPGVGCalculationMethod(false);
        }

        /// <summary>
        /// A data file with PG, VG, nicotine and one recipe per name: Strawberry 10%, Vanilla 5%.
        /// </summary>
        private JuiceData NewJuiceData(params string[] recipeNames)
        {
            JuiceData juiceData = new JuiceData(true, Options);
            // Nicotine and both flavors are all PG. Strawberry costs 5 per 10 ml, a cost the
            // juice-file export must drop and the Excel round trip must keep.
            juiceData.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Nicotine) { Name = "Nic 100", DefaultMGNicotineLevel = 100, DefaultPGPercentage = 1 });
            juiceData.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Flavor) { Name = "Strawberry", DefaultPGPercentage = 1, Cost = 5, CostMLs = 10 });
            juiceData.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Flavor) { Name = "Vanilla", DefaultPGPercentage = 1 });
            foreach (string name in recipeNames)
            {
                // Every recipe is 30 ml at 3 mg/ml with a 30/70 PG/VG base. It is built from this
                // file's own ingredient objects and is left uncalculated.
                Recipe recipe = new Recipe(juiceData.AllAvailableIngredients) { Name = name, DefaultAmountToMake = 30, DefaultNicotineLevel = 3 };
                recipe.PGEntry.RecipeTotalPercentageInRecipe = 0.3m;
                recipe.VGEntry.RecipeTotalPercentageInRecipe = 0.7m;
                recipe.AddNewIngredient(new RecipeEntry(Find(juiceData, "Nic 100")));
                recipe.AddNewIngredient(new RecipeEntry(Find(juiceData, "Strawberry")) { RecipePercentage = 0.10m });
                recipe.AddNewIngredient(new RecipeEntry(Find(juiceData, "Vanilla")) { RecipePercentage = 0.05m });
                juiceData.AddNewRecipe(recipe);
            }
            return juiceData;
        }

        private string SaveJuiceData(string fileName, params string[] recipeNames)
        {
            string path = Path.Combine(TempFolder, fileName);
            // A failed write fails the test here rather than later, in the importer that reads the
            // returned path.
            Assert.True(NewJuiceData(recipeNames).SaveData(path));
            return path;
        }

        /// <summary>
        /// The recipe holds Strawberry at 10% and Vanilla at 5% of the ingredients of the open file.
        /// </summary>
        private static void AssertStrawberryVanilla(JuiceData juiceData, string recipeName)
        {
            // Single also proves there is exactly one recipe with the name, so an import that
            // duplicated a name would fail here.
            Recipe recipe = juiceData.AllRecipes.Single(r => r.Name == recipeName);
            Assert.Equal(0.10m, recipe.AllIngredients.Single(e => e.RecipeIngredient.Name == "Strawberry").RecipePercentage);
            Assert.Equal(0.05m, recipe.AllIngredients.Single(e => e.RecipeIngredient.Name == "Vanilla").RecipePercentage);
            // Each entry must point at an ingredient object of the open file, not at one carried
            // in from the imported source.
            Assert.All(recipe.AllIngredients, e => Assert.Contains(e.RecipeIngredient, juiceData.AllAvailableIngredients));
        }

        /// <summary>
        /// Answers the modal windows opened from here on, one answer per window, in order.
        /// </summary>
        private static void Answer(params Action<Form>[] answers)
        {
            // Answers are used in the order given. The answered set stops a form that is still
            // closing from taking a second answer on the next tick.
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> answered = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread. A modal window's message loop keeps
            // dispatching its ticks while the call that opened the window is blocked.
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += (sender, e) =>
            {
                // The last matching entry in OpenForms is the most recently opened modal window.
                // Forms the test opened itself with Show are not modal, so they are never
                // answered.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (top == null)
                    return;
                // The form is recorded before its answer runs, because the answer can close it or
                // open another modal window.
                answered.Add(top);
                // Once the last answer is used the timer is disposed, so any further modal window
                // gets no answer.
                queue.Dequeue()(top);
                if (queue.Count == 0)
                    timer.Dispose();
            };
            // The timer starts now but only ticks once a message loop runs, which here is the
            // modal loop of the window to be answered.
            timer.Start();
        }

        /// <summary>A file picker: type the path and press Open or Save.</summary>
        private static Action<Form> PickFile(string path)
        {
            return form =>
            {
                // The file-name box is nested inside other controls, so every descendant is
                // gathered recursively before searching.
                List<Control> all = new List<Control>();
                Action<Control> collect = null;
                collect = c => { foreach (Control child in c.Controls) { all.Add(child); collect(child); } };
                collect(form);
                // The exact-type check skips ComboBox subclasses, and the editable DropDown style
                // picks the box the path can be typed into. First throws if no such box exists.
                all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        /// <summary>A message or results window: press OK or Exit.</summary>
        private static readonly Action<Form> Dismiss = form => { form.DialogResult = DialogResult.OK; form.Close(); };

        /// <summary>
        /// Answers the duplicate-name window: it checks the named choice and presses its OK button.
        /// </summary>
        private static Action<Form> DuplicateChoice(string radioButtonName)
        {
            return form =>
            {
                Find<RadioButton>(form, radioButtonName).Checked = true;
                Find<Button>(form, "buttonOK").PerformClick();
            };
        }

        /// <summary>
        /// The source file holds "From Other" and "Taken", and the open file already holds "Taken".
        /// Declining the duplicate must leave a single "Taken" beside the new recipe.
        /// </summary>
        [Fact]
        public void RecipeFileImportTakesTheCheckedRecipesAndSkipsATakenNameWhenAsked()
        {
            string source = SaveJuiceData("other.xml", "From Other", "Taken");
            JuiceData juiceData = NewJuiceData("Taken");

            using (ImportRecipeXMLForm form = new ImportRecipeXMLForm(juiceData, Options))
            {
                form.Show();
                Find<TextBox>(form, "textBoxFileName").Text = source;
                Find<Button>(form, "buttonOpen").PerformClick();
                Find<Button>(form, "buttonSelectAll").PerformClick();
                // The first reply goes to the duplicate question and the second to the window
                // shown after the import.
                Answer(DuplicateChoice("radioButtonDontImport"), Dismiss);
                Find<Button>(form, "buttonImport").PerformClick();
            }

            Assert.Equal(new[] { "From Other", "Taken" }, juiceData.AllRecipes.Select(r => r.Name).OrderBy(n => n));
            AssertStrawberryVanilla(juiceData, "From Other");
            // The imported recipe's Strawberry was matched to the existing ingredient rather than
            // added as a second one.
            Assert.Single(juiceData.AllAvailableIngredients, i => i.Name == "Strawberry");
        }

        [Fact]
        public void RecFileFromTheMenuBecomesANewRecipeRenamedByTheImporterWhenTaken()
        {
            string path = Path.Combine(TempFolder, "one.rec");
            // The first line is the name already taken, and the last line is the note text
            // asserted below.
            File.WriteAllLines(path, new[] { "Taken", "30", "3", "100", "100", "30", "2", "Strawberry", "10", "100", "Vanilla", "5", "100", "Steep a week" });
            JuiceData juiceData = NewJuiceData("Taken");

            // The calls MainForm's "Import from EJuiceMeUp" item makes
            Answer(PickFile(path), DuplicateChoice("radioButtonImporterChoose"));
            // This opens the file picker, which the first queued reply fills in with the path.
            ImportedRECData imported = ImportedRECData.LoadTheFile();
            DuplicateImportMessage.ResetApplyToAll();
            DuplicateNameResults results = DuplicateImportMessage.DuplicateNameProcessing(imported.TheRecipe, juiceData, true);
            // Choosing the importer option comes back as LetImporterDecide. The importer then
            // names the recipe "Taken(2)".
            Assert.Equal(DuplicateNameResults.HowToHandleValues.LetImporterDecide, results.HowToHandle);
            Assert.NotNull(juiceData.CreateRecipeFromImportedData(imported.TheRecipe, false, true));

            Assert.Equal(new[] { "Taken", "Taken(2)" }, juiceData.AllRecipes.Select(r => r.Name).OrderBy(n => n));
            AssertStrawberryVanilla(juiceData, "Taken(2)");
            Recipe recipe = juiceData.AllRecipes.Single(r => r.Name == "Taken(2)");
            Assert.Equal(0.7m, recipe.CalculatedVGLevel);
            Assert.Contains("Steep a week", recipe.Notes);
        }

        [Fact]
        public void PastedTextImportAddsTheRecipe()
        {
            JuiceData juiceData = NewJuiceData();
            // The shopping list is emptied first, so the assert further down sees only the items
            // this import added.
            ShoppingList.LoadList(true).ClearAllItems();
            using (ImportTextDataForm form = new ImportTextDataForm(Options, juiceData))
            {
                form.Show();
                Find<CheckBox>(form, "checkBoxShoppingList").Checked = true;
                // The pasted text is a name line, a blank line, then one "percent name" line for
                // each flavor.
                Find<RichTextBox>(form, "richTextBoxRecipe").Text = "Pasted Recipe\n\n10% Strawberry\n5% Vanilla\n";
                Answer(Dismiss);
                Find<Button>(form, "buttonImport").PerformClick();
                Assert.True(form.ChangesWereMade);
                Assert.Same(form.LastRecipeImported, juiceData.AllRecipes.Single());
            }
            AssertStrawberryVanilla(juiceData, "Pasted Recipe");
            // The flavors named like existing ones were matched to them, not added again.
            Assert.Single(juiceData.AllAvailableIngredients, theIng => theIng.Name == "Strawberry");
            // Both are out of stock, so they went on the shopping list.
            Assert.Equal(new[] { "Strawberry", "Vanilla" }, ShoppingList.LoadList(true).AllItems.Select(theItem => theItem.ItemName));
            // The list is emptied and saved, so items from this test don't reach later tests or
            // runs.
            ShoppingList.LoadList().ClearAllItems();
            ShoppingList.LoadList().SaveData();
        }

        [Fact]
        public void ExcelImportReadsTheTemplateAsFilledIn()
        {
            // Filled in Excel from the template "Create template spreadsheet" opens
            string path = Path.Combine(TempFolder, "filled.xlsx");
            // This needs Excel installed. The template is opened from the test output folder.
            Excel.Application excel = new Excel.Application();
            Excel.Workbook book = excel.Workbooks.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImportTemplate.xltx"));
            Excel.Worksheet sheet = (Excel.Worksheet)book.Worksheets[1];
            // Row 2 fills columns 1 to 17 in order. By the asserts, 100 in column 7 becomes PG 1,
            // 6 in column 14 becomes 0.06, and 30 in column 15 becomes the 30 ml in stock.
            object[] row = { "Lemon", "Acme", "Fruit", null, "Shop", "Flavor", 100, 0, 0, 20, 1, 4.5, 10, 6, 30, 5, "Tart" };
            for (int col = 0; col < row.Length; col++)
                sheet.Cells[2, col + 1].Value2 = row[col];
            // Row 3 names an existing ingredient and sets only columns 7 and 15. Its 42 must
            // update Strawberry's stock instead of adding a new ingredient.
            sheet.Cells[3, 1].Value2 = "Strawberry";
            sheet.Cells[3, 7].Value2 = 100;
            sheet.Cells[3, 15].Value2 = 42;
            book.SaveAs(path);
            book.Close(false);
            excel.Quit();
            JuiceData juiceData = NewJuiceData();

            Answer(PickFile(path), Dismiss);
            // The constructor alone runs the import: a file picker, then the results window.
            new ImportFromExcel(juiceData, Options);

            Ingredient lemon = Find(juiceData, "Lemon");
            Assert.Equal("Acme", lemon.ManEntry.Name);
            Assert.Equal(1m, lemon.DefaultPGPercentage);
            Assert.Equal(0.06m, lemon.DefaultPercentage);
            Assert.Equal(30m, lemon.AmountInInventory);
            Assert.Equal(42m, Find(juiceData, "Strawberry").AmountInInventory);
        }

        /// <summary>
        /// What either export wrote reads back: the Ingredients sheet through the Excel import, the
        /// recipe's sheet (under a sheet name Excel takes) with its percentages.
        /// </summary>
        private void AssertExportedWorkbook(string path, JuiceData exported, List<string> errorNames)
        {
            // "A/B" can't be an Excel sheet name because the slash is not allowed there. It is
            // reported in ErrorNames, and its sheet is written as "A_B" while cell (0, 1) keeps
            // the real name.
            Assert.Equal(new[] { "A/B" }, errorNames);
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(path, false))
            {
                Assert.Equal(new[] { "Ingredients", "A_B" }, doc.WorkbookPart.Workbook.Descendants<S.Sheet>().Select(s => s.Name.Value));
                ExcelSheetItem recipeSheet = new ExcelDocumentItem { OpenedDocument = doc }.SelectSheet("A_B");
                Assert.Equal("A/B", recipeSheet.GetCurrentCellValue(0, 1));
                // Entries are laid out one per row, starting at FirstRecipeEntryRow and counted
                // from 1. The row for Strawberry is that start plus its index in the recipe's
                // entries.
                int row = ExportToExcel.FirstRecipeEntryRow - 1 + exported.AllRecipes[0].AllIngredients.FindIndex(e => e.RecipeIngredient.Name == "Strawberry");
                Assert.Equal("Strawberry", recipeSheet.GetCurrentCellValue(row, 0));
                // The 0.10 share is written as the percentage 10 and is parsed with the invariant
                // culture, so the test doesn't depend on the machine's decimal separator.
                Assert.Equal(10m, decimal.Parse(recipeSheet.GetCurrentCellValue(row, 2), System.Globalization.CultureInfo.InvariantCulture));
            }

            // The exported workbook is imported into an empty file. PG, cost and the nicotine type
            // must survive the round trip.
            JuiceData readBack = new JuiceData(true, Options);
            Answer(PickFile(path), Dismiss);
            new ImportFromExcel(readBack, Options);
            Ingredient strawberry = Find(readBack, "Strawberry");
            Assert.Equal(1m, strawberry.DefaultPGPercentage);
            Assert.Equal(5m, strawberry.Cost);
            Assert.Equal(Ingredient.IngredientTypeValues.Nicotine, Find(readBack, "Nic 100").IngredientType);
        }

        [Fact]
        public void ExportUsingExcelWritesTheIngredientsAndARecipeSheet()
        {
            JuiceData juiceData = NewJuiceData("A/B");
            string path = Path.Combine(TempFolder, "excel.xlsx");

            // With Excel interop the save picker opens during Close, so Answer is queued just
            // before Close.
            Assert.True(ExportToExcel.IsExcelInstalled());
            ExportToExcel exc = new ExportToExcel();
            Assert.True(exc.InitializeExcel());
            exc.ExportIngredients(juiceData);
            exc.ExportRecipe(juiceData.AllRecipes[0]);
            Answer(PickFile(path));
            exc.Close();

            AssertExportedWorkbook(path, juiceData, exc.ErrorNames);
        }

        [Fact]
        public void ExportUsingOpenXmlWritesTheIngredientsAndARecipeSheet()
        {
            JuiceData juiceData = NewJuiceData("A/B");
            string path = Path.Combine(TempFolder, "openxml.xlsx");

            ExportToOpenXML exc = new ExportToOpenXML(Options, juiceData);
            string errorMessage;
            // With OpenXML the save picker opens during InitializeExcel, so Answer has to be
            // queued before that call.
            Answer(PickFile(path));
            Assert.True(exc.InitializeExcel(out errorMessage), errorMessage);
            exc.ExportIngredients(juiceData);
            exc.ExportRecipe(juiceData.AllRecipes[0]);
            exc.Close();

            AssertExportedWorkbook(path, juiceData, exc.ErrorNames);
        }

        [Fact]
        public void StarterKitFromTheDownloadSiteImportsTheChosenRecipes()
        {
            string siteFolder = Path.Combine(TempFolder, "site");
            Directory.CreateDirectory(siteFolder);
            // The kit is saved under the name the form downloads, inside the folder the local site
            // serves on a free port.
            Assert.True(NewJuiceData("Kit Recipe").SaveData(Path.Combine(siteFolder, ImportFromWebsiteForm.StarterKitFileName)));
            int port = FreePort();
            JuiceData juiceData = new JuiceData(true, Options);

            using (StarterKitSite.Site site = new StarterKitSite.Site(siteFolder, port))
            using (ImportFromWebsiteForm form = new ImportFromWebsiteForm(Options, juiceData))
            {
                // The download happens when the form is shown, so the site address must be set
                // before Show.
                Environment.SetEnvironmentVariable("EJUICE_DOWNLOAD_SITE", site.Address);
                form.Show();   // downloads and lists the kit
                Find<Button>(form, "buttonSelectAllRecipes").PerformClick();
                Answer(Dismiss);
                Find<Button>(form, "buttonImport").PerformClick();
                Assert.True(form.UpdatesWereMade);
            }

            AssertStrawberryVanilla(juiceData, "Kit Recipe");
        }

        [Fact]
        public void ExportToJuiceFileWritesTheCheckedRecipeWithoutCosts()
        {
            JuiceData juiceData = NewJuiceData("First", "Second");
            juiceData.SaveFileAndPathName = Path.Combine(TempFolder, "open.xml");
            string path = Path.Combine(TempFolder, "exported.xml");

            using (ExportXMLForm form = new ExportXMLForm(juiceData, Options))
            {
                form.Show();
                CheckedListBox list = Find<CheckedListBox>(form, "checkedListBoxRecipes");
                // Only the second recipe is checked, so "Second" alone must appear in the exported
                // file.
                list.SetItemChecked(1, true);
                list.SelectedIndex = 1;
                Answer(PickFile(path), Dismiss);
                Find<Button>(form, "buttonSaveAs").PerformClick();
            }

            JuiceData exported = JuiceData.LoadData(path, Options, true);
            Assert.Equal("Second", exported.AllRecipes.Single().Name);
            AssertStrawberryVanilla(exported, "Second");
            // Strawberry cost 5 in the open file and must be written as 0.
            Assert.Equal(0m, Find(exported, "Strawberry").Cost);
        }

        [Fact]
        public void RecipeCopiedAsHtmlAndAsTextReachesTheClipboard()
        {
            // The accented name makes UTF-8 byte counts differ from character counts, which the
            // offset check below relies on.
            Recipe recipe = NewJuiceData("Crème Brûlée").AllRecipes[0];
            recipe.CalculateRecipe();

            new CopyToClipboard(CopyToClipboard.CopyHowValues.HTML, recipe).PutDataInClipboard();
            string html = (string)Clipboard.GetDataObject().GetData(DataFormats.Html);
            // "Version:0.9" is how the Windows HTML clipboard format's header begins.
            Assert.StartsWith("Version:0.9", html);
            Assert.Contains("Strawberry", html);
            // The header's offsets count UTF-8 bytes, so with accents in the name the fragment still ends at its closing comment
            int endFragment = int.Parse(html.Substring(html.IndexOf("EndFragment:") + 12, 10));
            // The expected offset is the UTF-8 byte length of everything up to and including
            // "<!--EndFragment-->\n", which is 19 characters.
            Assert.Equal(Encoding.UTF8.GetByteCount(html.Substring(0, html.IndexOf("<!--EndFragment-->\n") + 19)), endFragment);

            // The plain-text variant must reach the clipboard as text, without the HTML header.
            new CopyToClipboard(CopyToClipboard.CopyHowValues.HTMLText, recipe).PutDataInClipboard();
            Assert.Contains("Strawberry", Clipboard.GetText());
            Assert.DoesNotContain("Version:0.9", Clipboard.GetText());
        }
    }
}
