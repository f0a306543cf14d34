using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace SelroFen
{
    public class ImportTextData
    {
        private static string LastSelectedFolderName = "";
        public Recipe TheRecipe { get; set; }

        public static ImportTextData LoadTheFile(DefaultOptions ourDefaultOptions, JuiceData ourJuiceData)
        {
            // An empty name means the dialog was cancelled.
            string fileName = GetOpenFileName("", "Text documents (*.txt)|*.txt|All files (*.*)|*.*");
            if (fileName == "")
            {
                return null;
            }
            string errorMessage;
            ImportTextData theFile = LoadTheRecipe(fileName, ourDefaultOptions, ourJuiceData, out errorMessage);
            if (theFile == null)
            {
                MessageBox.Show(errorMessage, "Error processing file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return theFile;
        }

        /// <summary>
        /// Gets the open file name.
        /// </summary>
        /// <param name="initialDirectory">The initial directory.</param>
        /// <param name="filterCriteria">The filter criteria.</param>
        /// <returns></returns>
        private static string GetOpenFileName(string initialDirectory, string filterCriteria)
        {
            OpenFileDialog theDlg = new OpenFileDialog();
            if (filterCriteria == "")
            {
                filterCriteria = "All files (*.*)|*.*";
            }               // if (filterCriteria == "")
            // Directory order: the explicit argument, then the last folder picked, then Documents.
            if (initialDirectory.Trim() != "")
            {
                theDlg.InitialDirectory = initialDirectory;
            }
            else if (LastSelectedFolderName.Trim() != "")
            {
                theDlg.InitialDirectory = LastSelectedFolderName;
            }
            else
            {
                theDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            theDlg.Filter = filterCriteria;
            theDlg.CheckFileExists = true;
            theDlg.CheckPathExists = true;
            theDlg.RestoreDirectory = true;
            theDlg.DereferenceLinks = true;
            theDlg.FileName = Path.GetFileName(initialDirectory);
            if (theDlg.ShowDialog() != DialogResult.OK)
            {
                theDlg.Dispose();
                return ""; ;
            }
            // file was selected, so get the file name and return it
            string theFileName = theDlg.FileName;
            theDlg.Dispose();
            // The chosen folder is remembered only when no directory was passed in, so later
            // dialogs reopen there.
            if (initialDirectory.Trim() == "")
            {
                LastSelectedFolderName = Path.GetDirectoryName(theFileName);
            }
            return theFileName;
        }

        /// <summary>
        /// Loads the recipe.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="ourDefaultOptions">The our default options.</param>
        /// <param name="ourJuiceData">The our juice data.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <returns></returns>
        public static ImportTextData LoadTheRecipe(string fileName, DefaultOptions ourDefaultOptions, JuiceData ourJuiceData, out string errorMessage)
        {
            errorMessage = "";
            string[] theLines = null;
            try
            {
                theLines = System.IO.File.ReadAllLines(fileName);
            }
            catch (Exception e)
            {
                // The full exception text, including the stack trace, is shown to the user.
                errorMessage = "Unable to read file, message = " + e.ToString();
                return null;
            }
            ImportTextData retValue = LoadTheRecipeData(ourDefaultOptions, ourJuiceData, theLines, out errorMessage);
            return retValue;
        }

        /// <summary>
        /// Imports the text of the recipe
        /// </summary>
        /// <param name="ourDefaultOptions">The our default options.</param>
        /// <param name="ourJuiceData">The our juice data.</param>
        /// <param name="theLines">The lines.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <returns></returns>
        public static ImportTextData ImportTheRecipe(DefaultOptions ourDefaultOptions, JuiceData ourJuiceData, string[] theLines, out string errorMessage)
        {
            errorMessage = "";
            return(LoadTheRecipeData( ourDefaultOptions, ourJuiceData, theLines, out errorMessage));
        }

        /// <summary>
        /// Loads the recipe data.
        /// </summary>
        /// <param name="ourDefaultOptions">The our default options.</param>
        /// <param name="ourJuiceData">The our juice data.</param>
        /// <param name="theLines">The lines.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <returns></returns>
        public static ImportTextData LoadTheRecipeData(DefaultOptions ourDefaultOptions, JuiceData ourJuiceData, string[] theLines, out string errorMessage)
        {
            errorMessage = "";
            int currRow = 0;
            ImportTextData theFile = new ImportTextData();
            // first get the recipe name
            string urlValue;
            // The name line can be "Name: link"; the part after the first colon goes into the
            // notes.
            string recipeName = GetRecipeName( theLines, out currRow, out urlValue);
            if (recipeName == null || recipeName == "")
            {
                errorMessage = "Data not in expected format, recipe name not found";
                return null;
            }
            // position to the begining of the ingredient list
            currRow++;
            List<TextIngEntry> theIngredients = GetIngredientLines( theLines, currRow);
            if (theIngredients == null || theIngredients.Count == 0)
            {
                errorMessage = "Data not in expected format, ingredients could not be found";
                return null;
            }
            List<Ingredient> allMyIngredients = new List<Ingredient>();
            List<RecipeEntry> allMyRows = new List<RecipeEntry>();
            // for the nicotine, first the nic, then pg, then vg, then the flavors
            // if we need, and have, a nic, put it first
            Ingredient theNic = null;
            RecipeEntry nicotineRow = null;
            // A nicotine row is added only when a target strength is set and a nicotine ingredient
            // exists. When it is absent, PG sits at index 0 and the fixed slot positions used by
            // the keyword handler shift down by one.
            if (ourDefaultOptions.RecipeDefaultTargetNicotine > 0)
            {
                theNic = (from theEntry in ourJuiceData.AllAvailableIngredients where theEntry.IngredientType == Ingredient.IngredientTypeValues.Nicotine select theEntry).FirstOrDefault();
                if (theNic != null)
                {
                    allMyIngredients.Add(theNic);
                    nicotineRow = new RecipeEntry(theNic);
                    allMyRows.Add(nicotineRow);
                }
            }
            // now put PG, followed by VG
            Ingredient thePGIngredient = new Ingredient(Ingredient.IngredientTypeValues.PGEntry,null);
            thePGIngredient.Name = "PG";
            RecipeEntry thePGEntry = new RecipeEntry(thePGIngredient);
            allMyIngredients.Add(thePGIngredient);
            allMyRows.Add(thePGEntry);
            Ingredient theVGIngredient = new Ingredient(Ingredient.IngredientTypeValues.VGEntry,null);
            theVGIngredient.Name = "VG";
            RecipeEntry theVGEntry = new RecipeEntry(theVGIngredient);
            allMyIngredients.Add(theVGIngredient);
            allMyRows.Add(theVGEntry);
            // now put the flavors from the file into the record
            foreach (TextIngEntry theRec in theIngredients)
            {
                Ingredient theNewFIng = new Ingredient(Ingredient.IngredientTypeValues.Flavor, null);
                // Imported flavors default to all-PG; 1 means 100 percent in this fraction scale.
                theNewFIng.DefaultPGPercentage = 1;
                theNewFIng.DefaultVGPercentage = 0;
                allMyIngredients.Add(theNewFIng);
                RecipeEntry theNewRecEntry = new RecipeEntry(theNewFIng);
                theNewFIng.Name = theRec.IngredientName;
                theNewRecEntry.RecipePercentage = theRec.FlavorPercentage;

                // This can strip a "(maker)" suffix from the name, so it must run after the name
                // is set.
                CheckForManufacturer(theNewFIng, ourJuiceData);
                allMyRows.Add(theNewRecEntry);
            }
            theFile.TheRecipe = new Recipe(allMyIngredients);
            theFile.TheRecipe.PGEntry = thePGEntry;
            theFile.TheRecipe.VGEntry = theVGEntry;
            if (nicotineRow != null)
            {
                theFile.TheRecipe.NicotineEntry = nicotineRow;
            }
            theFile.TheRecipe.Name = recipeName;
            theFile.TheRecipe.Notes = urlValue;
            theFile.TheRecipe.RecipeCreatedDate = DateTime.Now;
            theFile.TheRecipe.DefaultAmountToMake = ourDefaultOptions.RecipeDefaultAmountToMake;
            theFile.TheRecipe.DefaultNicotineLevel = ourDefaultOptions.RecipeDefaultTargetNicotine;
            thePGEntry.RecipeTotalPercentageInRecipe = ourDefaultOptions.RecipeDefaultPGPercentage;
            theVGEntry.RecipeTotalPercentageInRecipe = ourDefaultOptions.RecipeDefaultVGPercentage;
            theFile.TheRecipe.AllIngredients = allMyRows;
            return(theFile);
        }

        private static void CheckForManufacturer(Ingredient theIng, JuiceData ourJuiceData)
        {
            // check in the ingredient name to see if there is a manufacturer in parenthesis
            int theIndex = theIng.Name.IndexOf("(");
            if (theIndex < 0)
            {
                return;
            }
            // The index is taken from the substring, so it counts from the '(': for "Lemon
            // (Acme)", "(" is at 6, ")" is 5 further on, and the maker is 4 characters starting at
            // 7.
            int theIndex2 = theIng.Name.Substring(theIndex).IndexOf(")");
            if (theIndex2 < 0)
            {
                return;
            }
            string theManName = theIng.Name.Substring(theIndex + 1, theIndex2 - 1);
            Manufacturer theMan = (from theEntry in ourJuiceData.ManufacturerList where theEntry.Name.ToUpper() == theManName.Trim().ToUpper() select theEntry).FirstOrDefault();
            if (theMan == null)
            {
                // didn't find the manufacturer, so leave it in the name
                return;
            }
            theIng.ManEntry = theMan;
            // found a match, so remove the entry from the name
            theManName = "(" + theManName + ")";
            // Replace removes every copy of "(maker)" but leaves the space before it, so the name
            // can end with a trailing space.
            theIng.Name = theIng.Name.Replace(theManName, System.String.Empty);
            return;
        }

        /// <summary>
        /// Gets the name of the recipe.
        /// </summary>
        /// <param name="theLines">The lines.</param>
        /// <param name="rowIndex">The row index.</param>
        /// <param name="urlValue">The URL value.</param>
        /// <returns></returns>
        public static string GetRecipeName(string[] theLines, out int rowIndex, out string urlValue)
        {
            urlValue = "";
            rowIndex = 0;
            while (rowIndex < theLines.Length)
            {
                if (theLines[rowIndex].Trim() != "")
                {
                    break;
                }
                rowIndex++;
            }
            if (rowIndex == theLines.Length)
            {
                return null;
            }
            string theName = theLines[rowIndex].Trim();
            // The colon is searched in the untrimmed line, so leading spaces shift the index but
            // give the same split.
            int theIndex = theLines[rowIndex].IndexOf(':');
            // if the first part ends with a : then there's more information there like the URL link
            if (theIndex > 0)
            {
                theName = theLines[rowIndex].Substring(0, theIndex).Trim();
                if (theIndex + 1 <= theLines[rowIndex].Length)
                {
                    urlValue = theLines[rowIndex].Substring(theIndex + 1).Trim();
                }
            }
            theName = GetRidOfInvalidCharacters(theName);
            return (theName);
        }

        /// <summary>
        /// Gets the rid of invalid characters.
        /// </summary>
        /// <param name="theString">The string.</param>
        /// <returns></returns>
        public static string GetRidOfInvalidCharacters(string theString)
        {
            //  first convert to asci and back
            string retValue=System.Text.Encoding.ASCII.GetString(
                                  System.Text.Encoding.ASCII.GetBytes(theString));
            return(retValue.Replace("?",string.Empty).Trim());
        }

        /// <summary>
        /// Gets the ingredient lines.
        /// </summary>
        /// <param name="theLines">The lines.</param>
        /// <param name="rowIndex">The row index.</param>
        /// <returns></returns>
        public static List<TextIngEntry> GetIngredientLines(string[] theLines, int rowIndex)
        {
            // first skip over any blank lines
            List<TextIngEntry> retValue = new List<TextIngEntry>();
            while (rowIndex < theLines.Length)
            {
                if (theLines[rowIndex].Trim() != "")
                {
                    break;
                }
                rowIndex++;
            }
            if (rowIndex == theLines.Length)
            {
                return (retValue);
            }
            // The ingredient block ends at the first blank line after it; lines without a usable
            // "n%name" form are skipped.
            while (rowIndex < theLines.Length)
            {
                if (theLines[rowIndex].Trim() == "")
                {
                    break;
                }
                // Lines are trimmed in place, which changes the caller's array.
                theLines[rowIndex] = theLines[rowIndex].Trim();
                int theIndex = theLines[rowIndex].IndexOf('%');
                if (theIndex >= 0)
                {
                    decimal thePerCent = 0;
                    // The text before '%' must be a number and some text must follow the '%';
                    // "5%Vanilla" gives 5 and "Vanilla".
                    if (decimal.TryParse(theLines[rowIndex].Substring(0, theIndex), out thePerCent) && theIndex + 1 !=theLines[rowIndex].Length)
                    {
                        string theName = theLines[rowIndex].Substring(theIndex + 1).Trim();
                        retValue.Add(new TextIngEntry(thePerCent, theName));
                    }
                }
                rowIndex++;
            }
            return (retValue);
        }
}

    public class TextIngEntry
    {
        public decimal FlavorPercentage { get; set; }
        public string IngredientName { get; set; }

        public TextIngEntry(decimal percentage,string name)
        {
            // Stored as a fraction: 5 becomes 0.05.
            FlavorPercentage = percentage/100;
            IngredientName = ImportTextData.GetRidOfInvalidCharacters(name);
        }
    }
}
