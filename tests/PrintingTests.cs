/*
 * Drives the application's print jobs from their forms and checks what reaches paper by reading
 * back the PDF files the CUPS PDF queue writes. The constructor builds a fresh JuiceData with
 * three ingredients and points the portable folder at a unique temporary folder, and Dispose turns
 * portable mode off and removes that folder. Most tests run a job through PrintedText, which lets
 * AnswerWindows accept the print dialogs, waits for new PDF files and an empty queue, and returns
 * their text from pdftotext. The label design and Word report tests instead reload the saved
 * definitions or open the written .docx.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using SelroFen;
using Xunit;
using static EJuiceCalculator.Tests.TestSupport;

namespace EJuiceCalculator.Tests
{
    /// <summary>
    /// The printing windows are modal and every job lands as a PDF in the user's ~/PDF through the
    /// CUPS PDF queue, so these tests run on their own, never beside other tests' windows.
    /// </summary>
    [CollectionDefinition("Printing", DisableParallelization = true)]
    public class PrintingCollection { }

    /// <summary>
    /// The print jobs: recipes (printed and previewed), ingredients, inventory, shopping list,
    /// labels, the label designs kept between runs, and the custom Word report.
    /// </summary>
    [Collection("Printing")]
    public class PrintingTests : IDisposable
    {
        // cups-pdf writes into the user's own home (from the passwd entry), not the tests' HOME.
        private static readonly string PdfFolder = Path.Combine(File.ReadLines("/etc/passwd").Select(line => line.Split(':')).First(fields => fields[0] == Environment.UserName)[5], "PDF");
        private readonly DefaultOptions Options = new DefaultOptions { DefaultPrintFont = "Arial", DefaultPrintSize = "10", PrintSingleSpace = true };
        private readonly JuiceData Data;
        /// <summary>
        /// A new Guid per test instance keeps label designs and sheets saved by one test out of
        /// every other test's folder.
        /// </summary>
        private readonly string TempFolder = Path.Combine(Path.GetTempPath(), "PrintingTests_" + Guid.NewGuid().ToString("N"));

        public PrintingTests()
        {
            // CurrentOptions is static and shared by all tests, so it is only filled in when
            // nothing has set it yet.
            if (DefaultOptions.CurrentOptions == null)
                DefaultOptions.CurrentOptions = Options;
            // Both classes get the same setting before any recipe is built, and the expected
            // millilitre amounts in these tests depend on it.
            RecipeEntry.SetPGVGCalculationMethod(false);
            Recipe.SetPGVGCalculationMethod(false);
            Data = new JuiceData(true, Options);
            Data.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Nicotine) { Name = "Nic 100" });
            // The inventory test relies on Strawberry holding more stock (125) than Vanilla (40).
            Data.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Flavor) { Name = "Strawberry", AmountInInventory = 125 });
            Data.AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.Flavor) { Name = "Vanilla", AmountInInventory = 40 });
            // The label designs, sheets and options are kept in the portable folder.
            Directory.CreateDirectory(TempFolder);
            DefaultOptions.PortablePathName = TempFolder;
            DefaultOptions.PortableMode = true;
        }

        public void Dispose()
        {
            // The portable settings are static, so they are reset here or the next test class
            // would save into a deleted folder.
            DefaultOptions.PortableMode = false;
            DefaultOptions.PortablePathName = "";
            // The file names start with a backslash, which is part of the name off Windows.
            foreach (string file in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(TempFolder) + "*"))
                File.Delete(file);
            // The recursive delete removes the portable folder along with the designs and sheets
            // saved inside it.
            Directory.Delete(TempFolder, true);
        }

        private static int Count(string text, string part)
        {
            // Every removed occurrence shortens the text by part.Length, so "a#b#" with "#" gives
            // (4 - 2) / 1 = 2. Only non-overlapping matches are counted, and part must not be
            // empty.
            return (text.Length - text.Replace(part, "").Length) / part.Length;
        }

        /// <summary>
        /// 30 ml at 3 mg/ml, 30/70 PG/VG, Strawberry 10% (3 ml) and Vanilla 5% (1.5 ml).
        /// </summary>
        private Recipe NewRecipe(string name)
        {
            Recipe recipe = new Recipe(Data.AllAvailableIngredients);
            recipe.Name = name;
            recipe.DefaultAmountToMake = 30;
            recipe.DefaultNicotineLevel = 3;
            recipe.PGEntry.RecipeTotalPercentageInRecipe = 0.3m;
            recipe.VGEntry.RecipeTotalPercentageInRecipe = 0.7m;
            recipe.AddNewIngredient(new RecipeEntry(Data.AllAvailableIngredients.Single(i => i.Name == "Nic 100")));
            recipe.AddNewIngredient(new RecipeEntry(Data.AllAvailableIngredients.Single(i => i.Name == "Strawberry")) { RecipePercentage = 0.10m });
            recipe.AddNewIngredient(new RecipeEntry(Data.AllAvailableIngredients.Single(i => i.Name == "Vanilla")) { RecipePercentage = 0.05m });
            Data.AddNewRecipe(recipe);
            // Amounts are only calculated here, after every entry has been added. They sum to 30
            // ml: 0.9 nicotine, 3 Strawberry, 1.5 Vanilla, 21 VG, and PG's 9 ml less the 5.4 ml of
            // nicotine and flavour, which is 3.6.
            recipe.CalculateRecipe();
            return recipe;
        }

        /// <summary>
        /// Runs the job and returns the text of the PDF files it printed. The queue names its
        /// files after the job's title, so a new job may overwrite an older file of that name.
        /// </summary>
        private static string PrintedText(Action job, Func<Form, bool> answer = null, string pdftotextOptions = "")
        {
            Directory.CreateDirectory(PdfFolder);
            // A second of slack lets a file written in the same second the job began still pass
            // the last-write-time check below.
            DateTime started = DateTime.Now.AddSeconds(-1);
            AnswerWindows(job, answer);

            List<string> printed = new List<string>();
            // Polls every 500 ms for up to 60 s and stops once at least one new PDF exists and
            // lpstat -o lists no pending jobs. If time runs out, whatever files were found are
            // read, possibly none, so the test fails on its asserts instead of hanging.
            for (DateTime giveUp = DateTime.Now.AddSeconds(60); DateTime.Now < giveUp; Thread.Sleep(500))
            {
                printed = Directory.GetFiles(PdfFolder, "*.pdf").Where(f => File.GetLastWriteTime(f) >= started).ToList();
                if (printed.Count > 0 && Run("lpstat", "-o").Trim() == "")
                    break;
            }
            Thread.Sleep(500);
            // The trailing "-" sends pdftotext's output to standard output. The text of all the
            // files is joined, with pages separated by form feeds; "-bbox" yields word boxes
            // instead of plain text.
            return string.Concat(printed.Select(f => Run("pdftotext", pdftotextOptions + " \"" + f + "\" -")));
        }

        private static string Run(string program, string arguments)
        {
            // Redirecting standard output requires UseShellExecute to be false.
            ProcessStartInfo info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                // Output is read to the end before waiting for exit, so a full pipe buffer cannot
                // block the child while this thread waits on it.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void PrintRecipeGivesAPageWithTheNameAndEachAmount()
        {
            Recipe recipe = NewRecipe("Berry Cream");

            string text = PrintedText(() => new PrintRecipe(recipe, Options));

            Assert.Contains("Berry Cream", text);
            foreach (string amount in new[] { "0.900 ml", "3.000 ml", "1.500 ml", "3.600 ml", "21.000 ml" })
                Assert.Contains(amount, text);
        }

        [Fact]
        public void PrintRecipePreviewPrintsFromThePreviewWindow()
        {
            Recipe recipe = NewRecipe("Preview Cream");
            bool previewed = false;

            // Returning false leaves each window to the default handling, so the preview still
            // prints and closes; the flag only records that a preview appeared.
            string text = PrintedText(() => new PrintRecipe(recipe, Options, true), form => { previewed |= form is CoolPrintPreviewDialog; return false; });

            Assert.True(previewed);
            Assert.Contains("Preview Cream", text);
            Assert.Contains("Strawberry", text);
        }

        [Fact]
        public void PrintAllRecipesPrintsEachRecipeOnItsOwnPage()
        {
            List<Recipe> recipes = new List<Recipe> { NewRecipe("First Mix"), NewRecipe("Second Mix") };

            string text = PrintedText(() => new PrintRecipe(recipes, Options));

            // pdftotext ends each page with a form feed, so splitting on it gives one string per
            // page.
            string[] pages = text.Split('\f');
            Assert.Contains(pages, page => page.Contains("First Mix") && !page.Contains("Second Mix"));
            Assert.Contains(pages, page => page.Contains("Second Mix") && !page.Contains("First Mix") && page.Contains("3.000 ml"));
        }

        [Fact]
        public void ModifyRecipePrintsTheDesiredRecipe()
        {
            Recipe recipe = NewRecipe("Mod Mix");
            string text = "";

            AnswerWindows(() =>
            {
                ModifyRecipeForm form = new ModifyRecipeForm(Data, recipe, Options);
                form.Show();
                // Rows without an entry are skipped, and Single fails if Strawberry appears in no
                // row or in more than one.
                ModifyRecipeEntryControl strawberryRow = Find<FlowLayoutPanel>(form, "flowLayoutPanelRows").Controls.OfType<ModifyRecipeEntryControl>()
                    .Single(theRow => theRow.CurrentRecipeEntry != null && theRow.CurrentRecipeEntry.RecipeIngredient.Name == "Strawberry");
                strawberryRow.UpdateDesiredPercentageValue(0.25m, false);
                // PrintedText runs its own AnswerWindows inside the outer one, so the print dialog
                // opened by the button is answered while the form stays open.
                text = PrintedText(() => Find<Button>(form, "buttonPrint").PerformClick());
                form.Close();
            });

            // 25% of the 36.716 ml made is 9.179 ml of Strawberry, 3 ml of which is in the bottle.
            Assert.Contains("Mod Mix (modified)", text.Replace("\ufb01", "fi"));
            Assert.Contains("6.179 ml", text);
        }

        [Fact]
        public void PrintIngredientsListsEveryIngredientFromThePageMargin()
        {
            // With -bbox each word comes back as a <word> element carrying its xMin, yMin, xMax
            // and yMax in points.
            string words = PrintedText(() => new PrintIngredients(Options, Data), null, "-bbox");

            foreach (string word in new[] { "Ingredient", "Nic", "100", "Strawberry", "Vanilla" })
                Assert.Contains(">" + word + "</word>", words);
            // The margins are 1 inch, 72 points. Text placed in points instead of 1/100 inch
            // would start at 100 points, and the right-hand columns would run off the page.
            Match heading = Regex.Match(words, "<word xMin=\"([0-9.]+)\" yMin=\"([0-9.]+)\"[^>]*>Ingredient</word>");
            Assert.True(heading.Success, words);
            Assert.InRange(double.Parse(heading.Groups[1].Value, CultureInfo.InvariantCulture), 71, 73);
            Assert.InRange(double.Parse(heading.Groups[2].Value, CultureInfo.InvariantCulture), 68, 76);
        }

        [Fact]
        public void PrintInventoryListsTheLargestStockFirst()
        {
            string text = PrintedText(() => new PrintIngredientInventory(Options, Data));

            Assert.Contains("125.0", text);
            // The inventory is expected in order of stock, so Strawberry's 125 ml comes before
            // Vanilla's 40 ml.
            Assert.True(text.IndexOf("Strawberry") < text.IndexOf("Vanilla"));
        }

        [Fact]
        public void PrintShoppingListGivesEachItemAndTheGrandTotal()
        {
            ShoppingList list = new ShoppingList { AllItems = new List<ShoppingItem>(), AllVendors = new List<string>() };
            list.AllItems.Add(new ShoppingItem { Vendor = "Flavor Shop", ItemName = "Bottles", Quantity = 3, CostPerItem = 1.25m });
            list.AllItems.Add(new ShoppingItem { Vendor = "Flavor Shop", ItemName = "Gloves", Quantity = 2, CostPerItem = 4.00m });

            string text = PrintedText(() => new PrintShoppingList(list, Options));

            Assert.Contains("Bottles", text);
            Assert.Contains("Gloves", text);
            // The grand total is 3 × 1.25 + 2 × 4.00 = 3.75 + 8.00 = 11.75.
            Assert.Contains("11.75", text);
        }
    
        [Fact]
        public void PrintLabelPrintsOneLabelForTheRecipe()
        {
            Recipe recipe = NewRecipe("Label Mix");
            string text = "";

            AnswerWindows(() =>
            {
                PrintRecipeLabelForm form = new PrintRecipeLabelForm(recipe, Options);
                form.Show();
                // Choosing row 2 must still print a single label, not one for every row down to
                // it.
                Find<NumericUpDown>(form, "numericUpDownRow").Value = 2;
                text = PrintedText(() => Find<Button>(form, "buttonPrint").PerformClick());
                form.Close();
            });

            Assert.Equal(1, Count(text, "Label Mix"));
        }

        [Fact]
        public void LabelSampleShowsTheRecipeInAVisibleColour()
        {
            // A label colour that was never chosen is saved and loaded back as Color.Empty.
            PrintRecipeLabelForm form = new PrintRecipeLabelForm(NewRecipe("Sample Mix"), Options);
            form.Show();
            PictureBox sample = Find<PictureBox>(form, "pictureBoxDemo");
            using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(sample.Width, sample.Height))
            {
                sample.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, shot.Width, shot.Height));
                form.Close();
                // Walks every pixel as an index, x = i % width and y = i / width, and passes if
                // any is darker than 0.3 brightness, meaning the recipe text was drawn in a
                // visible colour.
                Assert.Contains(Enumerable.Range(0, shot.Width * shot.Height), i => shot.GetPixel(i % shot.Width, i / shot.Width).GetBrightness() < 0.3f);
            }
        }

        [Fact]
        public void LabelSheetPlacesEveryLabelAndStartsANewSheetWhenOneIsFull()
        {
            // This sheet holds four labels, so five labels should fill one sheet and put the fifth
            // on a second.
            PrintLabelEntry fourPerSheet = PrintLabelEntry.GetDefaultDefinitions().Single(entry => entry.LabelName == "Avery5168");
            LabelSet labels = new LabelSet(fourPerSheet, new System.Drawing.Font("Arial", 10));
            for (int i = 1; i <= 5; i++)
            {
                LabelDraw label = new LabelDraw();
                label.AddTextLine("Label" + i + "#");
                labels.AddLabel(label);
            }

            // The form feed after the last page leaves an empty trailing string, which is dropped
            // with any other blank page.
            string[] pages = PrintedText(() => labels.Print()).Split('\f').Where(page => page.Trim() != "").ToArray();

            Assert.Equal(2, pages.Length);
            // Each label's text ends in "#", so counting "#" on a page counts the labels on it.
            Assert.Equal(4, Count(pages[0], "#"));
            Assert.Equal(1, Count(pages[1], "#"));
            for (int i = 1; i <= 5; i++)
                Assert.Equal(1, Count(string.Concat(pages), "Label" + i + "#"));
        }

        [Fact]
        public void PrintLabelAdvancedPrintsEachQueuedLabel()
        {
            Recipe recipe = NewRecipe("Queued Mix");
            // Options belongs to this test instance, so these printer settings do not carry over
            // to other tests.
            Options.AdvPrintPrinterName = "PDF";
            Options.RememberPrintAdvUseLandscape = true;
            string text = "";

            AnswerWindows(() =>
            {
                PrintLabelsForm form = new PrintLabelsForm(Data, recipe, Options);
                form.Show();
                Assert.True(Find<CheckBox>(form, "checkBoxUseDefaults").Checked);
                // Adding the label once for each of rows 1 to 3 queues three labels, which must
                // all print.
                for (int row = 1; row <= 3; row++)
                {
                    Find<NumericUpDown>(form, "numericUpDownRow").Value = row;
                    Find<Button>(form, "buttonAddToList").PerformClick();
                }
                text = PrintedText(() => Find<Button>(form, "buttonPrint").PerformClick());
                form.Close();
            });

            Assert.Equal(3, Count(text, "Queued Mix"));
            // The parts of one line are kept apart by a space: "Pg/Vg = 30/70" then "3.0mg".
            Assert.Contains("30/70 3.0mg", text);
        }

        [Fact]
        public void NewLabelDesignAndSheetTypeAreKeptBetweenRuns()
        {
            // Only the name prompt is handled. Its title chooses the name, "Label name" giving
            // "Shelf label" and any other title giving "Tiny sheet". Returning true keeps
            // AnswerWindows from pressing the accept button a second time.
            Func<Form, bool> giveName = form =>
            {
                if (!(form is GetNewLabelNameForm))
                    return false;
                Find<TextBox>(form, "textBoxName").Text = form.Text == "Label name" ? "Shelf label" : "Tiny sheet";
                form.AcceptButton.PerformClick();
                return true;
            };

            AnswerWindows(() =>
            {
                LabelDesignerForm designer = new LabelDesignerForm(Options, Data, NewRecipe("Design Mix"), null, null, null, null);
                designer.Show();
                Find<Button>(designer, "buttonCreateNew").PerformClick();
                designer.Close();

                LabelLayoutForm layout = new LabelLayoutForm(LabelSheetDefinitions.LoadDefaults(), Options);
                layout.Show();
                Find<Button>(layout, "buttonCreate").PerformClick();
                // The row count is changed after the sheet is created, and the asserts reload the
                // definitions from the portable folder, so the change must already be saved when
                // the form closes.
                Find<NumericUpDown>(layout, "numericUpDownRows").Value = 4;
                layout.Close();
            }, giveName);

            // LoadDefaults reads back what the forms saved into TempFolder, not the objects the
            // forms held.
            Assert.Contains(LabelDefinitions.LoadDefaults().AllLabelEntries, entry => entry.Name == "Shelf label");
            Assert.Equal(4, LabelSheetDefinitions.LoadDefaults().AllLabelSheetNames.Single(entry => entry.LabelName == "Tiny sheet").TotalRows);
        }
    
        private static W.SimpleField MergeField(string name)
        {
            // The field shows "<name>" as placeholder text, and its instruction names the merge
            // field the report fills in.
            return new W.SimpleField(new W.Run(new W.Text("<" + name + ">"))) { Instruction = " MERGEFIELD " + name + " " };
        }

        [Fact]
        public void CustomReportFillsTheTemplateMergeFieldsWithTheRecipe()
        {
            Recipe recipe = NewRecipe("Report Mix");
            string template = Path.Combine(TempFolder, "Template.docx");
            using (WordprocessingDocument document = WordprocessingDocument.Create(template, WordprocessingDocumentType.Document))
            {
                // The template holds one paragraph for the recipe name and a table with a single
                // row of ingredient fields, which the report is expected to repeat once per
                // ingredient.
                document.AddMainDocumentPart().Document = new W.Document(new W.Body(
                    new W.Paragraph(MergeField("RecipeName")),
                    new W.Table(new W.TableRow(new W.TableCell(new W.Paragraph(MergeField("IngName"))), new W.TableCell(new W.Paragraph(MergeField("IngVolume")))))));
            }
            DateTime started = DateTime.Now.AddSeconds(-1);

            // No program here opens .docx files, so the report's "no viewer" message is answered.
            AnswerWindows(() => new OpenXMLPrinter(template).PrintRecipe(recipe));

            // Takes the newest .docx in the temp folder written since the job started; Last throws
            // if the report wrote none.
            string report = new DirectoryInfo(Path.GetTempPath()).GetFiles("*.docx").Where(f => f.LastWriteTime >= started).OrderBy(f => f.LastWriteTime).Last().FullName;
            using (WordprocessingDocument document = WordprocessingDocument.Open(report, false))
            {
                W.Body body = document.MainDocumentPart.Document.Body;
                Assert.Equal("Report Mix", body.Elements<W.Paragraph>().First().InnerText);
                List<string> rows = body.Descendants<W.TableRow>().Select(row => string.Join("|", row.Elements<W.TableCell>().Select(cell => cell.InnerText))).ToList();
                // Rows follow the recipe's ingredient order, nicotine, PG and VG, then the
                // flavours, with the same amounts as the printed recipe.
                Assert.Equal(new[] { "Nic 100|0.900 ml", "PG|3.600 ml", "VG|21.000 ml", "Strawberry|3.000 ml", "Vanilla|1.500 ml" }, rows);
            }
            // The report is written outside TempFolder, so Dispose would not remove it.
            File.Delete(report);
        }
    }
}
