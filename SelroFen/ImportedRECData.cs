using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace SelroFen
{
    /// <summary>
    /// Reads recipes from EJuiceMeUp .rec files. A .rec file holds one value per line:
    ///   0  recipe name
    ///   1  amount to make, ml
    ///   2  target nicotine strength, mg/ml
    ///   3  nicotine base strength, mg/ml (0 for no nicotine base)
    ///   4  PG percent of the nicotine base (the rest is VG)
    ///   5  target PG percent of the mix (the rest is VG)
    ///   6  number of flavors, n
    ///   then three lines for each flavor: name, percent of the mix, PG percent of the flavor
    ///   (the rest is VG); any lines after the flavors are notes.
    /// One instance holds one recipe in TheRecipe. For a folder load, it also holds TheRecipeList.
    /// </summary>
    public class ImportedRECData
    {
        private static string LastSelectedFolderName = "";

        public const int NameLine = 0;
        public const int AmountLine = 1;
        public const int TargetNicLine = 2;
        public const int BaseNicLine = 3;
        public const int BaseNicPGLine = 4;
        public const int TargetPGLine = 5;
        public const int FlavorCountLine = 6;
        public const int FirstFlavorLine = 7;
        public const int LinesPerFlavor = 3;

        //fields that are accessed from outside
        public Recipe TheRecipe;
        public List<Recipe> TheRecipeList;

        String[] theLines;

        public ImportedRECData()
        {

        }

        /// <summary>
        /// Loads every .rec file in the top level of a chosen folder. Files that fail to parse are
        /// reported and skipped. Returns null only on cancel or when the folder has no .rec files.
        /// </summary>
        public static ImportedRECData LoadAllFiles()
        {
            FileInfo[] files = ImportedMIXData.GetFilesToImport("EJuiceMeUp", "Directory of EJuiceMeUp files", "*.rec", "No .REC files found in the directory");
            if (files == null)
                return null;

            ImportedRECData theRecipeCollection = new ImportedRECData();
            theRecipeCollection.TheRecipeList = new List<Recipe>();

            foreach (FileInfo aFile in files)
            {
                if (LoadTheRecipe(aFile.FullName, theRecipeCollection) != null)
                {
                    theRecipeCollection.TheRecipeList.Add(theRecipeCollection.TheRecipe);
                    theRecipeCollection.TheRecipe = null;
                }
            }

            return theRecipeCollection;
        }

        /// <summary>
        /// Picks one .rec file. Returns null on cancel or on a parse failure.
        /// </summary>
        public static ImportedRECData LoadTheFile()
        {
            string outFileName;
            using (OpenFileDialog theDialog = new OpenFileDialog())
            {
                theDialog.Filter = "EJuiceMeUp files (*.rec)|*.rec|All files (*.*)|*.*";
                theDialog.CheckFileExists = true;
                if (LastSelectedFolderName != "")
                    theDialog.InitialDirectory = LastSelectedFolderName;
                if (theDialog.ShowDialog() != DialogResult.OK)
                    return null;
                outFileName = theDialog.FileName;
            }

            LastSelectedFolderName = Path.GetDirectoryName(outFileName);
            return LoadTheRecipe(outFileName, new ImportedRECData());
        }

        /// <summary>
        /// Fills impData from one file and returns it, or returns null after showing an error.
        /// </summary>
        public static ImportedRECData LoadTheRecipe(string fileName, ImportedRECData impData)
        {
            string theFileName = Path.GetFileName(fileName);
            impData.theLines = File.ReadAllLines(fileName);

            string errorMessage = impData.ProcessLines();
            if (errorMessage != "")
            {
                MessageBox.Show(theFileName + " - File not in expected format, " + errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            return impData;
        }

        /// <summary>
        /// Builds TheRecipe from the lines. Returns "" or what is wrong.
        /// </summary>
        string ProcessLines()
        {
            if (theLines.Length < FirstFlavorLine)
                return "file is too short";

            string recipeName = theLines[NameLine].Trim();
            if (recipeName == "")
                return "recipe name missing";

            decimal amountToMake, targetNic, baseNic, baseNicPG, targetPG, flavorCount;
            if (!GetNumber(AmountLine, out amountToMake) || !GetNumber(TargetNicLine, out targetNic) || !GetNumber(BaseNicLine, out baseNic) ||
                !GetNumber(BaseNicPGLine, out baseNicPG) || !GetNumber(TargetPGLine, out targetPG) || !GetNumber(FlavorCountLine, out flavorCount))
                return "a value in the first " + FirstFlavorLine + " lines is not a number";

            if (flavorCount < 0 || theLines.Length < FirstFlavorLine + (int)flavorCount * LinesPerFlavor)
                return "flavor lines missing";

            List<Ingredient> theIngredients = new List<Ingredient>();
            theIngredients.Add(new Ingredient(Ingredient.IngredientTypeValues.PGEntry, null));
            theIngredients.Add(new Ingredient(Ingredient.IngredientTypeValues.VGEntry, null));

            TheRecipe = new Recipe(theIngredients);
            TheRecipe.Name = recipeName;
            TheRecipe.DefaultAmountToMake = amountToMake;
            TheRecipe.DefaultNicotineLevel = targetNic;
            TheRecipe.PGEntry.RecipeTotalPercentageInRecipe = targetPG / 100;
            TheRecipe.VGEntry.RecipeTotalPercentageInRecipe = 1 - (targetPG / 100);

            if (baseNic > 0)
            {
                Ingredient theNic = new Ingredient(Ingredient.IngredientTypeValues.Nicotine, null);
                theNic.Name = "Nicotine " + baseNic.ToString("0.##") + " mg";
                theNic.DefaultMGNicotineLevel = baseNic;
                theNic.DefaultPGPercentage = baseNicPG / 100;
                theNic.DefaultVGPercentage = 1 - (baseNicPG / 100);
                TheRecipe.AddNewIngredient(new RecipeEntry(theNic));
            }

            for (int i = 0; i < (int)flavorCount; i++)
            {
                int theLine = FirstFlavorLine + i * LinesPerFlavor;
                decimal thePercentage, thePG;
                if (!GetNumber(theLine + 1, out thePercentage) || !GetNumber(theLine + 2, out thePG))
                    return "flavor " + (i + 1) + " values are not numbers";

                Ingredient theFlavor = new Ingredient(Ingredient.IngredientTypeValues.Flavor, null);
                theFlavor.Name = theLines[theLine].Trim();
                theFlavor.DefaultPGPercentage = thePG / 100;
                theFlavor.DefaultVGPercentage = 1 - (thePG / 100);
                RecipeEntry theEntry = new RecipeEntry(theFlavor);
                theEntry.RecipePercentage = thePercentage / 100;

                // Unused flavor slots are left out, as in the other imports.
                if (theEntry.RecipePercentage > 0)
                    TheRecipe.AddNewIngredient(theEntry);
            }

            for (int i = FirstFlavorLine + (int)flavorCount * LinesPerFlavor; i < theLines.Length; i++)
            {
                if (TheRecipe.Notes == "")
                    TheRecipe.Notes = theLines[i];
                else
                    TheRecipe.Notes = TheRecipe.Notes + "\n" + theLines[i];
            }

            return "";
        }

        bool GetNumber(int lineIndex, out decimal theValue)
        {
            return decimal.TryParse(theLines[lineIndex].Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out theValue);
        }
    }
}
