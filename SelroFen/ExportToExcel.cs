using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace SelroFen
{
    /// <summary>
    /// Exports ingredients and recipes into a new workbook made in Excel from the export template:
    /// the template's Ingredients sheet gets one row per ingredient (the columns ImportFromExcel
    /// reads back), and each recipe gets a copy of the template's Recipe sheet named after it.
    /// Close asks where to save the .xlsx file and quits Excel.
    /// </summary>
    public class ExportToExcel
    {
        public const string TemplateFileName = "EjuiceTemplate.xlsx";
        public const string IngredientSheetName = "Ingredients";
        public const string RecipeSheetName = "Recipe";
        /// <summary>
        /// The first row of a recipe's entries on its sheet, counted from 1 (rows 1-4 hold the name,
        /// amount, nicotine level and notes; row 6 the entry headings).
        /// </summary>
        public const int FirstRecipeEntryRow = 7;

        /// <summary>
        /// Recipe names Excel refused as sheet names; those sheets were given another name.
        /// </summary>
        public List<string> ErrorNames = new List<string>();

        /// <summary>
        /// Set by IsExcelInstalled: the template next to the program is used even when the data
        /// folder holds one.
        /// </summary>
        private static bool BypassDataDirectory = false;

        private Excel.Application OurExcel;
        private Excel.Workbook OurWorkbook;

        public static bool IsExcelInstalled(bool bypassDataDirectory = false)
        {
            BypassDataDirectory = bypassDataDirectory;
            try
            {
                Excel.Application theExcel = new Excel.Application();
                theExcel.Quit();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The export template: the one in the data folder unless bypassed, else the one next to
        /// the program; null when neither exists.
        /// </summary>
        public static string GetTemplateFileName(bool bypassDataDirectory)
        {
            string theDataFile = DefaultOptions.GetAppDataPath() + TemplateFileName;
            if (!bypassDataDirectory && File.Exists(theDataFile))
            {
                return theDataFile;
            }
            string theProgramFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, TemplateFileName);
            if (File.Exists(theProgramFile))
            {
                return theProgramFile;
            }
            return null;
        }

        public bool InitializeExcel()
        {
            string theTemplate = GetTemplateFileName(BypassDataDirectory);
            if (theTemplate == null)
            {
                return false;
            }
            try
            {
                OurExcel = new Excel.Application();
                OurWorkbook = OurExcel.Workbooks.Add(theTemplate);
            }
            catch
            {
                if (OurExcel != null)
                {
                    OurExcel.Quit();
                }
                return false;
            }
            return true;
        }

        public void ExportIngredients(JuiceData juiceData)
        {
            Excel.Worksheet theSheet = (Excel.Worksheet)OurWorkbook.Worksheets[IngredientSheetName];
            int theRow = 2;
            foreach (Ingredient theIngredient in juiceData.AllAvailableIngredients)
            {
                object[] theValues = GetIngredientValues(theIngredient);
                for (int theCol = 0; theCol < theValues.Length; theCol++)
                {
                    theSheet.Cells[theRow, theCol + 1].Value2 = theValues[theCol];
                }
                theRow++;
            }
        }

        public void ExportRecipe(Recipe theRecipe)
        {
            if (theRecipe == null)
            {
                return;
            }
            Excel.Worksheet theModel = (Excel.Worksheet)OurWorkbook.Worksheets[RecipeSheetName];
            Excel.Worksheet theLast = (Excel.Worksheet)OurWorkbook.Worksheets[OurWorkbook.Worksheets.Count];
            theModel.Copy(After: theLast);
            Excel.Worksheet theSheet = (Excel.Worksheet)OurWorkbook.Worksheets[OurWorkbook.Worksheets.Count];
            try
            {
                theSheet.Name = theRecipe.Name;
            }
            catch
            {
                ErrorNames.Add(theRecipe.Name);
                List<string> theNames = new List<string>();
                for (int i = 1; i <= OurWorkbook.Worksheets.Count; i++)
                {
                    theNames.Add(((Excel.Worksheet)OurWorkbook.Worksheets[i]).Name);
                }
                theSheet.Name = GetValidSheetName(theRecipe.Name, theNames);
            }

            object[][] theRows = GetRecipeValues(theRecipe);
            for (int theRow = 0; theRow < theRows.Length; theRow++)
            {
                for (int theCol = 0; theCol < theRows[theRow].Length; theCol++)
                {
                    if (theRows[theRow][theCol] != null)
                    {
                        theSheet.Cells[theRow + 1, theCol + 1].Value2 = theRows[theRow][theCol];
                    }
                }
            }
        }

        /// <summary>
        /// Removes the model recipe sheet, asks where to save the workbook and quits Excel.
        /// </summary>
        public void Close()
        {
            ((Excel.Worksheet)OurWorkbook.Worksheets[RecipeSheetName]).Delete();

            string theFileName = JuiceData.GetSaveFileName("", "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*", "Recipes.xlsx");
            if (theFileName != "")
            {
                OurWorkbook.SaveAs(theFileName);
            }
            OurWorkbook.Close(false);
            OurExcel.Quit();
        }

        /// <summary>
        /// A sheet name Excel takes: the characters : \ / ? * [ ] become _, it is cut to 31
        /// characters and made unique among the names given.
        /// </summary>
        public static string GetValidSheetName(string theName, IEnumerable<string> takenNames)
        {
            string theValid = new string((theName ?? "").Select(c => ":\\/?*[]".IndexOf(c) >= 0 ? '_' : c).ToArray()).Trim();
            if (theValid == "")
            {
                theValid = RecipeSheetName;
            }
            if (theValid.Length > 31)
            {
                theValid = theValid.Substring(0, 31);
            }
            string theTry = theValid;
            for (int i = 2; takenNames.Any(n => string.Equals(n, theTry, StringComparison.OrdinalIgnoreCase)); i++)
            {
                string theSuffix = "(" + i + ")";
                theTry = theValid.Substring(0, Math.Min(theValid.Length, 31 - theSuffix.Length)) + theSuffix;
            }
            return theTry;
        }

        public static bool IsValidSheetName(string theName)
        {
            return !string.IsNullOrEmpty(theName) && theName.Length <= 31 && theName.IndexOfAny(":\\/?*[]".ToCharArray()) < 0;
        }

        /// <summary>
        /// One ingredient in the column order of ColumnInfo.ColumnTypes, percentages as 0-100, as
        /// ImportFromExcel reads them.
        /// </summary>
        public static object[] GetIngredientValues(Ingredient theIngredient)
        {
            return new object[]
            {
                theIngredient.Name,
                theIngredient.ManEntry == null ? "" : theIngredient.ManEntry.Name,
                theIngredient.FolderName,
                theIngredient.PurchaseDate,
                theIngredient.Vendor,
                theIngredient.IngredientType.ToString(),
                theIngredient.DefaultPGPercentage * 100M,
                theIngredient.DefaultVGPercentage * 100M,
                theIngredient.DefaultMGNicotineLevel,
                theIngredient.DefaultDropsPerML,
                theIngredient.DefaultGramsPerML,
                theIngredient.Cost,
                theIngredient.CostMLs,
                theIngredient.DefaultPercentage * 100M,
                theIngredient.AmountInInventory,
                theIngredient.InventoryThreshhold,
                theIngredient.DefaultNotes
            };
        }

        /// <summary>
        /// The values of a recipe sheet by row and column (null leaves the template's cell): the
        /// name, amount, nicotine level and notes beside their labels, then one row per entry
        /// from FirstRecipeEntryRow: ingredient, type, percentage (0-100), ml, grams, drops.
        /// </summary>
        public static object[][] GetRecipeValues(Recipe theRecipe)
        {
            theRecipe.CalculateRecipe();
            List<object[]> theRows = new List<object[]>
            {
                new object[] { null, theRecipe.Name },
                new object[] { null, theRecipe.DefaultAmountToMake },
                new object[] { null, theRecipe.DefaultNicotineLevel },
                new object[] { null, theRecipe.Notes },
                new object[0],
                new object[0]
            };
            foreach (RecipeEntry theEntry in theRecipe.AllIngredients)
            {
                theRows.Add(new object[]
                {
                    theEntry.RecipeIngredient.ToString(),
                    theEntry.RecipeIngredient.IngredientType.ToString(),
                    Math.Round(theEntry.CalculatedTotalPercentage * 100M, 4),
                    Math.Round(theEntry.CalculatedAmountToAdd, 4),
                    Math.Round(theEntry.CalculatedGrams, 4),
                    Math.Round(theEntry.CalculatedDrops, 2)
                });
            }
            return theRows.ToArray();
        }
    }
}
