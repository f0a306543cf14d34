using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace SelroFen
{
    /// <summary>
    /// Reads Juice Grinder recipe files. They are XML whose root element names the version
    /// (GRND300, GRND400 or GRND500); each version's class loads the file and builds the recipe.
    /// </summary>
    public class ImportGrindData
    {
        private const string FileFilter = "Juice Grinder files (*.xml)|*.xml|All files (*.*)|*.*";

        /// <summary>
        /// Why the last LoadTheRecipe returned null.
        /// </summary>
        public static string ErrorMessage = "";

        /// <summary>
        /// Picks one file. Returns null on cancel or when the file can't be read (after saying
        /// why).
        /// </summary>
        public static Recipe LoadTheFile()
        {
            using (OpenFileDialog theDialog = new OpenFileDialog())
            {
                theDialog.Filter = FileFilter;
                theDialog.CheckFileExists = true;
                if (theDialog.ShowDialog() != DialogResult.OK)
                    return null;

                Recipe theRecipe = LoadTheRecipe(theDialog.FileName);
                if (theRecipe == null)
                    MessageBox.Show(Path.GetFileName(theDialog.FileName) + " - " + ErrorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return theRecipe;
            }
        }

        /// <summary>
        /// Picks any number of files and returns the recipes of those that could be read; an
        /// empty list on cancel.
        /// </summary>
        public static List<Recipe> LoadAllFiles()
        {
            List<Recipe> theRecipes = new List<Recipe>();

            using (OpenFileDialog theDialog = new OpenFileDialog())
            {
                theDialog.Filter = FileFilter;
                theDialog.CheckFileExists = true;
                theDialog.Multiselect = true;
                if (theDialog.ShowDialog() != DialogResult.OK)
                    return theRecipes;

                foreach (string fileName in theDialog.FileNames)
                {
                    Recipe theRecipe = LoadTheRecipe(fileName);
                    if (theRecipe != null)
                        theRecipes.Add(theRecipe);
                    else
                        MessageBox.Show(Path.GetFileName(fileName) + " - " + ErrorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return theRecipes;
        }

        /// <summary>
        /// Reads one file into a recipe, or returns null and sets ErrorMessage.
        /// </summary>
        public static Recipe LoadTheRecipe(string fileName)
        {
            ErrorMessage = "";
            string rootName;

            try
            {
                using (XmlReader theReader = XmlReader.Create(fileName, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    theReader.MoveToContent();
                    rootName = theReader.LocalName;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = "File not in expected format: " + ex.Message;
                return null;
            }

            try
            {
                switch (rootName)
                {
                    case "GRND300":
                        GRND300 grnd300 = GRND300.LoadGrindFile(fileName);
                        if (grnd300 == null)
                        {
                            ErrorMessage = GRND300.ErrorMessage;
                            return null;
                        }
                        return grnd300.GetRecipe();

                    case "GRND400":
                        GRND400 grnd400 = GRND400.LoadGrindFile(fileName);
                        if (grnd400 == null)
                        {
                            ErrorMessage = GRND400.ErrorMessage;
                            return null;
                        }
                        return grnd400.GetRecipe();

                    case "GRND500":
                        GRND500 grnd500 = GRND500.LoadGrindFile(fileName);
                        if (grnd500 == null)
                        {
                            ErrorMessage = GRND500.ErrorMessage;
                            return null;
                        }
                        return grnd500.GetRecipe();

                    default:
                        ErrorMessage = "Not a Juice Grinder file (" + rootName + ")";
                        return null;
                }
            }
            catch (Exception ex)
            {
                // A file without its Base, Misc or Results part can't make a recipe.
                ErrorMessage = "File not in expected format: " + ex.Message;
                return null;
            }
        }
    }
}
