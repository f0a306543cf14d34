/*
 * Checks that a print-page layout built by dropping two recipe fields onto the designer survives a
 * save and reload, and then prints the recipe's name and notes where the fields stand. It also
 * checks that a custom report saved and reloaded writes tab-separated lines of its column values,
 * and that a file of another kind is not taken for a report file. Tests that save data run inside
 * InDataFolder, which points the portable data path at a new temporary folder and restores the old
 * settings afterwards. Printing goes to BitmapPrintController's bitmap, which is then compared
 * pixel by pixel with a page drawn by hand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CustomReportGenerator;
using PrintPageDesigner;
using SelroFen;
using Xunit;
using static EJuiceCalculator.Tests.TestSupport;

namespace EJuiceCalculator.Tests
{
    /// <summary>
    /// Prints and keeps its files in the portable folder, so it runs with the printing tests.
    /// </summary>
    [Collection("Printing")]
    public class DesignerTests
    {
        /// <summary>
        /// A design surface whose drop handler the test calls as a drag would.
        /// </summary>
        private class DropSurface : PictureBoxDesigner
        {
            public void Drop(IPictureBoxObject paletteItem, Point where)
            {
                // DragEventArgs carries X and Y in screen coordinates, so the client point is
                // converted first. The item goes inside a DragObject within a DataObject, with the
                // left button, and with Copy as both the allowed and the chosen effect.
                Point screen = PointToScreen(where);
                OnDragDrop(new DragEventArgs(new DataObject(new DragObject(paletteItem, MouseButtons.Left)), 0,
                    screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            }
        }

        /// <summary>
        /// Hands the printed page to the test as a bitmap instead of a printer.
        /// </summary>
        private class BitmapPrintController : PrintController
        {
            /// <summary>
            /// 850 by 1100 pixels, the same size as the expected page drawn in the first test;
            /// SamePixels needs this because it reads both bitmaps at the same coordinates.
            /// </summary>
            public Bitmap Page = new Bitmap(850, 1100);
            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                // Every page is drawn onto this one bitmap, so a second page would be painted over
                // the first.
                return Graphics.FromImage(Page);
            }
        }

        /// <summary>
        /// Runs the data files in a folder of their own (the portable folder).
        /// </summary>
        private static void InDataFolder(Action test)
        {
            // The "N" format gives 32 hex digits with no dashes, so each run gets a folder of its
            // own.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The old portable settings are kept so that the finally block can restore them even
            // when the test throws.
            bool oldMode = DefaultOptions.PortableMode;
            string oldPath = DefaultOptions.PortablePathName;
            DefaultOptions.PortableMode = true;
            DefaultOptions.PortablePathName = folder;
            try
            {
                test();
            }
            finally
            {
                DefaultOptions.PortableMode = oldMode;
                DefaultOptions.PortablePathName = oldPath;
                // The data file names start with a backslash, which is part of the name off Windows.
                foreach (string file in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(folder) + "*"))
                    File.Delete(file);
                // The recursive delete also removes whatever the test wrote inside the folder,
                // such as names.txt.
                Directory.Delete(folder, true);
            }
        }

        private static Recipe MakeRecipe(string name, string notes)
        {
            Recipe recipe = new Recipe();
            recipe.Name = name;
            recipe.Notes = notes;
            return recipe;
        }

        [Fact]
        public void PageWithTwoFieldsSavesLoadsAndPrintsTheRecipeValues()
        {
            Recipe recipe = MakeRecipe("Cherry Cola", "Steep a week");

            InDataFolder(() =>
            {
                PageDefinitions pages = PageDefinitions.LoadDefaults();
                PageLayout layout = new PageLayout("Recipe page");
                pages.AddPageLayoutEntry(layout);

                DropSurface surface = new DropSurface();
                surface.OurPageDefintions = pages;
                surface.SampleRecipe = recipe;
                surface.CreateControl();
                // The layout is created before the drops, so the two fields are dropped onto it.
                surface.CreatePageLayout(layout, typeof(LabelObject), recipe);
                surface.Drop(new LabelObject(PictureObject.FieldTypes.RecipeName, false), new Point(50, 40));
                surface.Drop(new LabelObject(PictureObject.FieldTypes.RecipeNotes, false), new Point(50, 100));
                // Called before SaveData, because the reloaded layout is expected to hold the two
                // dropped fields.
                surface.GetPageLayoutEntry();
                Assert.True(pages.SaveData());

                // A fresh load reads the saved file, and Single fails unless it holds exactly one
                // layout.
                PageLayout loaded = PageDefinitions.LoadDefaults().PageEntries.Single();
                // Fields are expected in drop order: the name first, then the notes.
                Assert.Equal(new[] { PictureObject.FieldTypes.RecipeName, PictureObject.FieldTypes.RecipeNotes },
                    loaded.FieldEntries.Select(f => f.FieldType).ToArray());

                PagePrinter printer = new PagePrinter();
                // The printer choice is accepted.
                AnswerWindows(() => Assert.True(printer.PrintSetup(loaded, recipe)));
                // The controller is set after PrintSetup and before Print, so the page is drawn
                // onto its bitmap.
                BitmapPrintController controller = new BitmapPrintController();
                printer.PrintController = controller;
                printer.Print();

                // The same two values drawn by hand where the fields stand must give the same page.
                Bitmap expected = new Bitmap(850, 1100);
                // The page definitions' default font is used at the drop points (50,40) and
                // (50,100); any offset or font difference fails the exact comparison below.
                using (Graphics g = Graphics.FromImage(expected))
                using (Font font = new Font(pages.DefaultFontName, pages.DefaultFontSize))
                {
                    g.DrawString("Cherry Cola", font, Brushes.Black, 50, 40);
                    g.DrawString("Steep a week", font, Brushes.Black, 50, 100);
                }
                Assert.True(SamePixels(expected, controller.Page));
            });
        }

        private static bool SamePixels(Bitmap a, Bitmap b)
        {
            // Returns false at the first pixel that differs. b must be at least as large as a,
            // since GetPixel throws for points outside the bitmap.
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }

        [Fact]
        public void ReportOfTwoColumnsWritesTheValuesOfEachRecipe()
        {
            InDataFolder(() =>
            {
                CustomReports reports = CustomReports.LoadDefaults();
                CustomReport report = new CustomReport("Names");
                report.Columns.Add(new CustomReportColumn("Recipe", PictureObject.FieldTypes.RecipeName));
                report.Columns.Add(new CustomReportColumn("Notes", PictureObject.FieldTypes.RecipeNotes));
                reports.AllReports.Add(report);
                Assert.True(reports.SaveData());
                // Checks the file that SaveData has just written at the report path.
                Assert.True(CustomReports.IsReportFileValid(CustomReports.GetPathName()));

                // Reloading gives a report whose columns come from the saved file rather than from
                // the object built above.
                CustomReport loaded = CustomReports.LoadDefaults().FindReport("Names");
                string textFile = Path.Combine(DefaultOptions.PortablePathName, "names.txt");
                loaded.CreateTextFile(textFile, new[] { MakeRecipe("Cherry Cola", "Steep a week"), MakeRecipe("Lemon", "Shake well") });

                // The column titles form the header line, followed by one line per recipe in the
                // order given.
                Assert.Equal(new[] { "Recipe\tNotes", "Cherry Cola\tSteep a week", "Lemon\tShake well" }, File.ReadAllLines(textFile));
            });
        }

        [Fact]
        public void ReportWithAnIngredientColumnWritesALinePerIngredient()
        {
            // The recipe gets no ingredients of its own, yet the test expects exactly two
            // ingredient lines, named after its first two entries.
            Recipe recipe = new Recipe(new Ingredient[0]);
            recipe.Name = "Base";
            CustomReport report = new CustomReport("Ingredients");
            report.Columns.Add(new CustomReportColumn("Recipe", PictureObject.FieldTypes.RecipeName));
            report.Columns.Add(new CustomReportColumn("Ingredient", PictureObject.FieldTypes.IngredientName));
            // GetTempFileName creates an empty file, which CreateTextFile then writes over.
            string textFile = Path.GetTempFileName();

            report.CreateTextFile(textFile, new[] { recipe });

            Assert.Equal(new[] { "Recipe\tIngredient", "Base\t" + recipe.AllIngredients[0].RecipeIngredient.Name,
                "Base\t" + recipe.AllIngredients[1].RecipeIngredient.Name }, File.ReadAllLines(textFile));
            File.Delete(textFile);
        }

        [Fact]
        public void FileThatIsNotAReportFileIsNotValid()
        {
            string otherFile = Path.GetTempFileName();
            // Well-formed XML of another kind, so the check has to reject more than files that
            // fail to parse.
            File.WriteAllText(otherFile, "<PageDefinitions />");

            Assert.False(CustomReports.IsReportFileValid(otherFile));
            File.Delete(otherFile);
        }
    }
}
