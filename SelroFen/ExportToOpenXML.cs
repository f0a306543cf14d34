using System;
using System.Collections.Generic;
using System.Linq;

namespace SelroFen
{
    /// <summary>
    /// Exports ingredients and recipes into an .xlsx file without Excel: the export template
    /// (the one ExportToExcel uses) is copied to the file the user picks and filled with Open XML,
    /// its Ingredients sheet with one row per ingredient and a copy of its Recipe sheet per recipe.
    /// </summary>
    public class ExportToOpenXML
    {
        /// <summary>
        /// Recipe names that are no valid sheet names; those sheets were given another name.
        /// </summary>
        public List<string> ErrorNames = new List<string>();

        private DefaultOptions OurDefaultOptions;
        private JuiceData OurJuiceData;
        private ExcelDocumentItem OurDocument;
        private List<string> SheetNames = new List<string> { ExportToExcel.IngredientSheetName, ExportToExcel.RecipeSheetName };

        public ExportToOpenXML(DefaultOptions ourDefaultOptions, JuiceData ourJuiceData)
        {
            OurDefaultOptions = ourDefaultOptions;
            OurJuiceData = ourJuiceData;
        }

        /// <summary>
        /// Asks for the file to write and starts it from the template. False with an empty message
        /// when the user cancelled.
        /// </summary>
        public bool InitializeExcel(out string errorMessage)
        {
            errorMessage = "";
            string theTemplate = ExportToExcel.GetTemplateFileName(false);
            if (theTemplate == null)
            {
                errorMessage = "The Excel template " + ExportToExcel.TemplateFileName + " could not be found";
                return false;
            }

            string theFileName = JuiceData.GetSaveFileName(OurDefaultOptions.DefaultDirectoryName ?? "", "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*", "Recipes.xlsx");
            if (theFileName == "")
            {
                return false;
            }

            OurDocument = new ExcelDocumentItem();
            try
            {
                return OurDocument.OpenExcelDocument(theTemplate, theFileName, out errorMessage);
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return false;
            }
        }

        public void ExportIngredients(JuiceData juiceData)
        {
            ExcelSheetItem theSheet = OurDocument.SelectSheet(ExportToExcel.IngredientSheetName);
            int theRow = 1;
            foreach (Ingredient theIngredient in juiceData.AllAvailableIngredients)
            {
                SetRow(theSheet, theRow, ExportToExcel.GetIngredientValues(theIngredient));
                theRow++;
            }
        }

        public void ExportRecipe(Recipe theRecipe)
        {
            if (theRecipe == null)
            {
                return;
            }
            string theName = theRecipe.Name;
            if (!ExportToExcel.IsValidSheetName(theName) || SheetNames.Any(n => string.Equals(n, theName, StringComparison.OrdinalIgnoreCase)))
            {
                ErrorNames.Add(theRecipe.Name);
                theName = ExportToExcel.GetValidSheetName(theName, SheetNames);
            }
            SheetNames.Add(theName);

            ExcelSheetItem theSheet = OurDocument.CopySheet(ExportToExcel.RecipeSheetName, theName);
            object[][] theRows = ExportToExcel.GetRecipeValues(theRecipe);
            for (int theRow = 0; theRow < theRows.Length; theRow++)
            {
                SetRow(theSheet, theRow, theRows[theRow]);
            }
        }

        /// <summary>
        /// Removes the model recipe sheet and writes the file.
        /// </summary>
        public void Close()
        {
            OurDocument.DeleteAWorkSheet(ExportToExcel.RecipeSheetName);
            OurDocument.OpenedDocument.WorkbookPart.Workbook.Save();
            OurDocument.CloseDocument();
        }

        private static void SetRow(ExcelSheetItem theSheet, int theRow, object[] theValues)
        {
            for (int theCol = 0; theCol < theValues.Length; theCol++)
            {
                object theValue = theValues[theCol];
                if (theValue is decimal)
                {
                    theSheet.SetCellValue(theRow, theCol, (decimal)theValue);
                }
                else if (theValue is DateTime)
                {
                    theSheet.SetCellValue(theRow, theCol, (decimal)((DateTime)theValue).ToOADate());
                }
                else if (theValue != null)
                {
                    theSheet.SetCellValue(theRow, theCol, theValue.ToString());
                }
            }
        }
    }
}
