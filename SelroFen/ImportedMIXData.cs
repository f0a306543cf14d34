/*
 * Turns EzMix .mix text files into Recipe objects. LoadTheFile asks for one file, and LoadAllFiles
 * loads every *.mix file in the top level of a chosen folder into TheRecipeList, reusing one
 * instance for all of them. LoadTheRecipe reads the lines, builds a fixed set of placeholder
 * ingredients and entries, and finds the five bracketed section headers. It then passes every line
 * between them to KeyWordDef.ProcessRow, which fills those placeholders and the recipe. Afterwards
 * nicotine entries, and flavor entries with a positive percentage, are added to the recipe. The
 * folder and file dialogs share a static last-folder name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;


using System.Collections;        // to sort
using System.IO;           // to handle file
using System.Reflection;   // to access software version


using System.Deployment;




namespace SelroFen
{
    public class ImportedMIXData
    {
        /// <summary>
        /// Shared by every dialog in this class. It is set only when a dialog was opened without a
        /// caller-supplied folder.
        /// </summary>
        private static string LastSelectedFolderName = "";

        /// <summary>
        /// Slot layout of TheIngredientList and TheRecipeEntries: 0 nicotine, 1 PG, 2 VG, 3 the
        /// other ingredient, then 8 flavors at 4 through 11, giving 12 slots in all.
        /// </summary>
        public const int NicIndex = 0;
        public const int PGIndex = 1;
        public const int VGIndex = 2;
        public const int OtherIndex = 3;
        public const int FirstFlavorIndex = 4;
        public const int TotalFlavorEntries = 8;

        //fields that are accessed from outside
        public Recipe TheRecipe;
        /// <summary>
        /// Filled only by LoadAllFiles; it stays null for an instance from LoadTheFile.
        /// </summary>
        public List<Recipe> TheRecipeList;

    
        //private fields

        List<Ingredient> TheIngredientList;
        /// <summary>
        /// Built in step with TheIngredientList, one entry per ingredient slot. LoadTheRecipe then
        /// replaces slots 1 and 2 with the recipe's own PG and VG entries.
        /// </summary>
        List<RecipeEntry> TheRecipeEntries;
                
        String[] theLines;

        /// <summary>
        /// Each section runs from the line after its header to the line before the next section's
        /// header, and Notes runs to the last line. This derivation expects the sections in the
        /// order Title, Ingredients, Spec, Extras, Notes.
        /// </summary>
        int titleRowIndex = -1;     //[Title]            
        int titleRowLastIndex = -1;
        int ingredientsRowIndex = -1;     //[Ingredients]
        int ingredientsRowLastIndex = -1;
        int specRowIndex = -1;     //[Spec]
        int specRowLastIndex = -1;
        int extrasRowIndex = -1;     //[Extras]
        int extrasRowLastIndex = -1;
        int notesRowIndex = -1;     //[Notes]
        int notesRowLastIndex = -1;

        public List<string> LoggingData = new List<string>();

        public ImportedMIXData()
        {         

        }


        /// <summary>
        /// Returns null when the folder dialog is cancelled or finds no .mix files. A file that
        /// fails to load shows its own message and is left out, so the returned list can be empty.
        /// </summary>
        public static ImportedMIXData LoadAllFiles()
        {
            FileInfo[] files = GetFilesToImport("EzMix", "Directory of EzMix files", "*.mix", "No .MIX files found in the directory");
            if (files == null)
                return null;

            ImportedMIXData theRecipeCollection = new ImportedMIXData();
            theRecipeCollection.TheRecipeList = new List<Recipe>();
            
            foreach (FileInfo aFile in files)
            {
                // The file's full name: the text form of a FileInfo is only its name on .NET
                // Framework but the whole path on Mono.
                string outFileName = aFile.FullName;
                
                if (LoadTheRecipe(theRecipeCollection,outFileName) != null)
                {
                    // The shared instance is reused for each file. TheRecipe is moved to the list
                    // and cleared so the next file starts without it. Lines are overwritten and
                    // row indexes found afresh by the next load.
                    theRecipeCollection.TheRecipeList.Add(theRecipeCollection.TheRecipe);
                    theRecipeCollection.TheRecipe = null;
                }
            }

            return theRecipeCollection;

        }


        /// <summary>
        /// Starts in Program Files (x86)\EzMix, or in Program Files\EzMix when GetFolderPath
        /// returns empty for the x86 folder. If that folder does not exist, the start folder is
        /// left blank, and GetOpenFileName falls back to the last folder used.
        /// </summary>
        public static ImportedMIXData LoadTheFile()
        {
            string initialFolderName = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);

            if (initialFolderName == string.Empty)
            {
                initialFolderName = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            };

            initialFolderName += "\\EzMix";

            if (Directory.Exists(initialFolderName) == false) initialFolderName = "";

            string outFileName = ImportedMIXData.GetOpenFileName(initialFolderName, "EzMix files (*.mix)|*.mix|All files (*.*)|*.*");
            
            if (outFileName == "")
                return null;

            // Each call gets a fresh instance, unlike LoadAllFiles.
            return LoadTheRecipe(new ImportedMIXData(), outFileName);
        }



        /// <summary>
        /// Returns impData filled in, or null after showing a message that names the file.
        /// Exceptions from ReadAllLines are not caught here.
        /// </summary>
        public static ImportedMIXData LoadTheRecipe(ImportedMIXData impData,string fileName)
        {
            string theFileName = Path.GetFileName(fileName);
            impData.theLines = System.IO.File.ReadAllLines(fileName);

            //is this a valid file?
            if (impData.theLines.Length < 64)
            {
                MessageBox.Show(theFileName + " - File not in expected format", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            //------------------------ Standard stuff for all mix entries            

            // Setup the recipe and all of the ingredients
            impData.InitializeIngredientList();

            // Slots 1 and 2 are swapped for the recipe's own PGEntry and VGEntry. Anything
            // ProcessRow writes through TheRecipeEntries at PGIndex and VGIndex therefore changes
            // the recipe's PG and VG entries directly.
            impData.TheRecipe = new Recipe(impData.TheIngredientList);
            impData.TheRecipeEntries[1] = impData.TheRecipe.PGEntry;
            impData.TheRecipeEntries[2] = impData.TheRecipe.VGEntry;
            
            //------------------------ Done what is always needed
            

            //indentify the various sections of the file
            if (!impData.GetIndexesOfRows())
            {
                // The sections are then processed in file order, and the first section that fails
                // stops the load.
                MessageBox.Show(theFileName + " - File not in expected format, could not locate all sections of file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            //Process the title values
            if (!impData.ProcessTitleValues())
            {
                MessageBox.Show(theFileName + " - File not in expected format, error processing 'Title' section", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }


            
            //Process the ingredients values
            if (!impData.ProcessIngredientValues())
            {
                MessageBox.Show(theFileName + " - File not in expected format, error processing 'Ingredients' section", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }


            //Process the spec values
            if (!impData.ProcessSpecValues())
            {
                MessageBox.Show(theFileName + " - File not in expected format, error processing 'Spec' section", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }


            
            //Process the extras (timestamps) values
            if (!impData.ProcessExtraValues())
            {
                MessageBox.Show(theFileName + " - File not in expected format, error processing 'Extras' section", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            
            
            //Process any notes to an open text area
            if (!impData.ProcessNotesValues())
            {
                MessageBox.Show(theFileName + " - File not in expected format, error processing 'Notes' section", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            

            

            //add the ingredient entries to the recipe
            foreach (RecipeEntry ingEntry in impData.TheRecipeEntries)
            {
                // PG and VG are left out here because the recipe already owns those entries.
                // Nicotine is added whatever its percentage. Slot 3 and the eight flavor slots are
                // Flavor type and are added only above zero, so a file using three of the eight
                // flavor slots adds three flavors.
                if (ingEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine)
                {
                    impData.TheRecipe.AddNewIngredient(ingEntry);
                }
                else if (ingEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Flavor && ingEntry.RecipePercentage > 0)
                {
                    impData.TheRecipe.AddNewIngredient(ingEntry);
                }
            };
         
            //done
            return impData;

        }

        /// <summary>
        /// Builds the 12 placeholder ingredients and their 12 entries, with entry i wrapping
        /// ingredient i at creation. Only PG, VG and the other slot get names here; the nicotine
        /// and flavor names are left for ProcessRow to fill.
        /// </summary>
        void InitializeIngredientList()
        {
            TheIngredientList = new List<Ingredient>();
            TheRecipeEntries = new List<RecipeEntry>();

            TheIngredientList.Add(new Ingredient(Ingredient.IngredientTypeValues.Nicotine, null));
            TheIngredientList.Add(new Ingredient(Ingredient.IngredientTypeValues.PGEntry, null));
            TheIngredientList.Add(new Ingredient(Ingredient.IngredientTypeValues.VGEntry, null));
            TheIngredientList.Add(new Ingredient(Ingredient.IngredientTypeValues.Flavor, null));
            
            TheRecipeEntries.Add(new RecipeEntry(TheIngredientList[NicIndex]));
            TheRecipeEntries.Add(new RecipeEntry(TheIngredientList[PGIndex]));
            TheRecipeEntries.Add(new RecipeEntry(TheIngredientList[VGIndex]));
            TheRecipeEntries.Add(new RecipeEntry(TheIngredientList[OtherIndex]));
            
            // Creates the TotalFlavorEntries flavor slots, which follow OtherIndex at indexes 4
            // through 11.
            for (int theEntry = 0; theEntry < TotalFlavorEntries; theEntry++)
            {
                Ingredient theNewFlavor = new Ingredient(Ingredient.IngredientTypeValues.Flavor, null);
                TheIngredientList.Add(theNewFlavor);
                TheRecipeEntries.Add(new RecipeEntry(theNewFlavor));
            }

            //special stuff for the other flavor (water-vodka)
            TheIngredientList[OtherIndex].DefaultOtherIngredientType = true;
            TheIngredientList[OtherIndex].DefaultPGPercentage = 0.0M;
            TheIngredientList[OtherIndex].DefaultVGPercentage = 0.0M;

            //set the names
            TheIngredientList[PGIndex].Name = "PG";
            TheIngredientList[VGIndex].Name = "VG";
            TheIngredientList[OtherIndex].Name = "Vodka-Water";

        }


        bool GetIndexesOfRows()
        {
            // Reset first because LoadAllFiles reuses the instance, and stale indexes from the
            // previous file would otherwise hide a missing header.
            titleRowIndex = ingredientsRowIndex = specRowIndex = extrasRowIndex = notesRowIndex = -1;
            for (int theIndex = 0; theIndex < theLines.Length; theIndex++)
            {
                // Lines are trimmed and matched by prefix. If a header appears more than once, the
                // last occurrence wins.
                string theLine = theLines[theIndex].Trim();

                if (theLine.StartsWith("[Title]"))             //[Title]
                {                    
                    titleRowIndex = theIndex;
                    
                }
                else if (theLine.StartsWith("[Ingredients]")) //[Ingredients]
                {
                    ingredientsRowIndex = theIndex;
                }
                else if (theLine.StartsWith("[Spec]"))        //[Spec]
                {
                    specRowIndex = theIndex;
                }
                else if (theLine.StartsWith("[Extras]"))      //[Extras]
                {
                    extrasRowIndex = theIndex;
                }
                else if (theLine.StartsWith("[Notes]"))       //[Notes]
                {
                    notesRowIndex = theIndex;
                }
            }

            //check for failure to find a line in the file
            if (titleRowIndex < 0 ||
                ingredientsRowIndex < 0 ||
                specRowIndex < 0 ||
                extrasRowIndex < 0 ||
                notesRowIndex < 0)
            {
                return false;
            }


            titleRowLastIndex = ingredientsRowIndex - 1;
            ingredientsRowLastIndex = specRowIndex - 1;
            specRowLastIndex = extrasRowIndex - 1;
            extrasRowLastIndex = notesRowIndex - 1;
            notesRowLastIndex = theLines.Length - 1;

            return true;
        }


        bool ProcessTitleValues()
        {
            for (int theIndex = titleRowIndex + 1; theIndex <= titleRowLastIndex; theIndex++)
            {
            
                // ProcessRow also gets the line index and all the lines, so a row's handling can
                // look at other lines. The first row it rejects fails the section.
                bool theResult = KeyWordDef.ProcessRow(theLines[theIndex].Trim(), TheIngredientList, TheRecipe, TheRecipeEntries, theIndex, theLines);
                if (!theResult) return theResult;
            };

            return true;
        }



        bool ProcessIngredientValues()
        {
            // Works the same way as the title section. Adjacent headers give an empty range, and
            // the section then passes without processing any row.
            for (int theIndex = ingredientsRowIndex + 1; theIndex <= ingredientsRowLastIndex; theIndex++)
            {
                bool theResult = KeyWordDef.ProcessRow(theLines[theIndex].Trim(), TheIngredientList, TheRecipe, TheRecipeEntries, theIndex, theLines);
                if (!theResult) return theResult;
            };

            return true;
        }

        bool ProcessSpecValues()
        {
            for (int theIndex = specRowIndex + 1; theIndex <= specRowLastIndex; theIndex++)
            {
                bool theResult = KeyWordDef.ProcessRow(theLines[theIndex].Trim(), TheIngredientList, TheRecipe, TheRecipeEntries, theIndex, theLines);
                if (!theResult) return theResult;
            };

            return true;
        }

        bool ProcessExtraValues()
        {
            for (int theIndex = extrasRowIndex + 1; theIndex <= extrasRowLastIndex; theIndex++)
            {
                bool theResult = KeyWordDef.ProcessRow(theLines[theIndex].Trim(), TheIngredientList, TheRecipe, TheRecipeEntries, theIndex, theLines);
                if (!theResult) return theResult;

            };

            return true;
        }

        bool ProcessNotesValues()
        {
            for (int theIndex = notesRowIndex + 1; theIndex <= notesRowLastIndex; theIndex++)
            {
                bool theResult = KeyWordDef.ProcessRow(theLines[theIndex].Trim(), TheIngredientList, TheRecipe, TheRecipeEntries, theIndex, theLines);
                if (!theResult) return theResult;

            };

            return true;
        }

        // common supporting routines
        private static string GetOpenFileName(string initialDirectory, string filterCriteria)
        {
            // The start folder is the given folder first, then the last folder remembered, with a
            // default filter when none is passed.
            OpenFileDialog theDialog = new System.Windows.Forms.OpenFileDialog();

            //make sure there is a valid filter
            if (filterCriteria == "")
            {
                filterCriteria = "All files (*.*)|*.*";
            }


            //figure out the starting folder to use
            if (initialDirectory.Trim() != "")
            {
                theDialog.InitialDirectory = initialDirectory;
            }
            else if (LastSelectedFolderName.Trim() != "")
            {
                theDialog.InitialDirectory = LastSelectedFolderName;
            }
            else
            {
                initialDirectory = System.Environment.SpecialFolder.Personal.ToString();
            }


            theDialog.Filter = filterCriteria;
            theDialog.CheckFileExists = true;
            theDialog.CheckPathExists = true;
            theDialog.RestoreDirectory = true;
            theDialog.DereferenceLinks = true;
        
            // Pre-fills the name box with the last part of initialDirectory; for example, a folder
            // ending in \EzMix gives "EzMix".
            theDialog.FileName = Path.GetFileName(initialDirectory);

            // The dialog is disposed on both paths; a cancel returns "".
            DialogResult theResult = theDialog.ShowDialog();
            if (theResult != System.Windows.Forms.DialogResult.OK)
            {
                theDialog.Dispose();
                return "";
            }

            string theFileName = theDialog.FileName;

            theDialog.Dispose();

            // LastSelectedFolderName is updated only while initialDirectory is blank at this
            // point, so a caller-supplied folder never replaces it.
            if (initialDirectory.Trim() == "")
            {
                LastSelectedFolderName = Path.GetDirectoryName(theFileName);
            }

            return theFileName;
        }

        /// <summary>
        /// Asks for a folder, starting in the subFolder of the user's documents when it exists, and
        /// returns the files in its top level that match the pattern. Returns null on cancel, and
        /// when there are none after showing noFilesMessage.
        /// </summary>
        public static FileInfo[] GetFilesToImport(string subFolder, string helptext, string pattern, string noFilesMessage)
        {
            // Example: subFolder "EzMix" gives Documents\EzMix. If that folder is missing, the
            // start folder is blank, and GetFolderName falls back to the last folder used or to
            // Documents.
            string theFolderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + subFolder;
            if (Directory.Exists(theFolderName) == false) theFolderName = "";

            string initialFolderName = GetFolderName(theFolderName, helptext);

            if (initialFolderName == "")
                return null;

            DirectoryInfo directory = new DirectoryInfo(initialFolderName);
            // Subfolders are not searched.
            FileInfo[] files = directory.GetFiles(pattern, SearchOption.TopDirectoryOnly);

            if (files.Length == 0)
            {
                MessageBox.Show(noFilesMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return files;
        }

        /// <summary>
        /// Returns the chosen folder, or "" when the dialog is cancelled. The start folder is
        /// initialDirectory, then LastSelectedFolderName, then the user's Documents folder.
        /// </summary>
        public static string GetFolderName(string initialDirectory, string helptext)
        {
            FolderBrowserDialog theDialog = new System.Windows.Forms.FolderBrowserDialog();

            theDialog.Description = helptext;
            theDialog.ShowNewFolderButton = true;

            //figure out the starting folder to use
            if (initialDirectory.Trim() != "")
            {
                theDialog.SelectedPath = initialDirectory;
            }
            else if (LastSelectedFolderName.Trim() != "")
            {
                theDialog.SelectedPath = LastSelectedFolderName;
            }
            else
            {
                theDialog.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            }


            DialogResult theResult = theDialog.ShowDialog();
            if (theResult != System.Windows.Forms.DialogResult.OK)
            {
                theDialog.Dispose();
                return "";
            }

            string theFolderName = theDialog.SelectedPath;
            
            theDialog.Dispose();

            // Remembered only when the caller gave no start folder. So a call from
            // GetFilesToImport that starts in an existing subfolder leaves the remembered folder
            // unchanged.
            if (initialDirectory.Trim() == "")
            {
                LastSelectedFolderName = theFolderName;
            }

            return theFolderName;
        }


    }
}
