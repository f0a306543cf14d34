/*
 * Keeps one juice file's ingredients, recipes and manufacturers in memory and moves them to and
 * from disk as XML, which is AES-encrypted when the path ends in the encrypted extension. LoadData
 * deserializes a file and then points each recipe entry and associated ingredient at the matching
 * object in AllAvailableIngredients. It also merges manufacturers with the passed DefaultOptions,
 * reorders the ingredients and calculates every recipe. SaveData first folds changed last-made
 * dates into recipe history, then serializes and writes the file and moves the path to the front
 * of the options' recent-file list. The import helpers match incoming ingredients against existing
 * ones, add "(n)" suffixes to clashing names and log each decision in LoggingData. Static paths
 * report failure through a shared LastError string instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace SelroFen
{
    /// <summary>
    /// Public fields and properties that are not marked XmlIgnore make up the file format. The
    /// parameterless constructor exists for XmlSerializer, so a loaded instance starts without the
    /// seeded PG and VG ingredients and without options.
    /// </summary>
    public class JuiceData
    {
        /// <summary>
        /// Shared by every instance and by the static methods. LoadData clears it on entry.
        /// SaveData, SaveRecipe and IsJuiceDataValid only overwrite it on failure, so a stale
        /// message can remain after a later success.
        /// </summary>
        private static string LastError = "";
        /// <summary>
        /// Remembered by the file dialogs only when a caller passes a blank initial directory, and
        /// reused as the starting folder the next time.
        /// </summary>
        private static string LastSelectedFolderName = "";
        /// <summary>
        /// The extension is compared upper-cased, so ".XMLENC" or ".xmlenc" also selects encryption
        /// on load and save.
        /// </summary>
        public const string EncryptExtension = ".xmlEnc";
        [XmlIgnore]
        public string FilePassword;
        [XmlIgnore]
        public List<string> LoggingData;
        /// <summary>
        /// Set by each import entry point. When it is false, imported recipes and ingredients get
        /// "Added ... import" notes; when it is true, their notes are kept unchanged.
        /// </summary>
        private bool ImportedFromXML;
        /// <summary>
        /// Not serialized, so LoadData leaves it null. ReOrderIngredientList later fills it from
        /// DefaultOptions.CurrentOptions, and UpdateRecentList does nothing while it is still null.
        /// </summary>
        private DefaultOptions OurOptions;

        /// <summary>
        /// This default is what a new data set writes. On deserialization, any value in the file
        /// replaces it through the Version setter.
        /// </summary>
        private string version = "2.1.0.20";

        /// <summary>
        /// Gets or sets the version of the juice base
        /// </summary>
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Create a new instance of a JuiceData entry.
        /// </summary>
        public JuiceData() { }

        /// <summary>
        /// Create a new instance of a JuiceData entry.
        /// </summary>
        /// <param name="whenCreatingFromAnythingExceptXMLSerializer">Used to assist the XMLSerializer with loading.</param>
        /// <param name="ourOptions">i.e. DefaultOptions.CurrentOptions - the passed in manufacturer is merged in the JuiceData manufacturer list.</param>
        public JuiceData(bool whenCreatingFromAnythingExceptXMLSerializer, DefaultOptions ourOptions)
        {
            // The options and both lists must be in place before the AddNewIngredient calls,
            // because each call appends and then sorts using OurOptions.
            OurOptions = ourOptions;
            SaveFileAndPathName = "";
            AllAvailableIngredients = new List<Ingredient>();
            AllRecipes = new List<Recipe>();

            // Every newly constructed data set starts with exactly one PG and one VG base
            // ingredient.
            AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.PGEntry, null));
            AddNewIngredient(new Ingredient(Ingredient.IngredientTypeValues.VGEntry, null));

            // ManufacturerList is usually still null here, so the merge just copies the options'
            // manufacturer objects into it.
            MergeOptionsManufacturerList(ourOptions);
        }

        /// <summary>
        /// The order of this list is set by ReOrderIngredientList after every add. LoadData matches
        /// recipe entries against it by name and manufacturer.
        /// </summary>
        public List<Ingredient> AllAvailableIngredients { get; set; }
        public List<Recipe> AllRecipes { get; set; }
        [XmlIgnore]
        public string SaveFileAndPathName { get; set; }

        /// <summary>
        /// Raised synchronously by AddNewIngredient after the list has been re-sorted, including
        /// for ingredients that LoadData adds while rebinding recipes.
        /// </summary>
        public delegate void NewIngredientAddedEventHandler(object sender, Ingredient e);
        public event NewIngredientAddedEventHandler NewIngredientEvent;

        /// <summary>
        /// Raised by AddNewRecipe after the recipe list has been re-sorted. For imports, this
        /// happens before the recipe's ingredients are attached.
        /// </summary>
        public delegate void NewRecipeAddedEventHandler(object sender, Recipe e);
        public event NewRecipeAddedEventHandler NewRecipeEvent;
        /// <summary>
        /// Holds the same Manufacturer instances as the options after a merge. Ingredient lookups
        /// elsewhere compare manufacturers by reference, so sharing instances matters.
        /// </summary>
        public List<Manufacturer> ManufacturerList { get; set; }

        /// <summary>
        /// Returns the list of active ingredients (which will not include the inactive ingredients that are not
        /// in the passed in recipe.
        /// </summary>
        /// <param name="plusRecipeNameIngredients">Pass in the recipe name to include any ingredients in the 
        /// recipe that are inactive - can be null if you don't want inactive ingredients returned</param>
        /// <returns>List of Active ingredients</returns>
        public List<Ingredient> GetActiveIngredients(string plusRecipeNameIngredients)
        {
            // Matches the name exactly and case-sensitively, and the first match wins. An unknown
            // name yields null, which behaves the same as passing no recipe.
            Recipe recipeMatchEntry = null;
            
            if (plusRecipeNameIngredients != null)
            {
                recipeMatchEntry = AllRecipes.Where(rEntry => rEntry.Name == plusRecipeNameIngredients).FirstOrDefault();
            }
            
            return GetActiveIngredients(recipeMatchEntry);
        }

        /// <summary>
        /// Returns the list of active ingredients (which will not include the inactive ingredients that are not
        /// in the passed in recipe.
        /// </summary>
        /// <param name="plusRecipeIngredients">Pass in the recipe to include any ingredients in the 
        /// recipe that are inactive - can be null if you don't want inactive ingredients returned</param>
        /// <returns>List of Active ingredients</returns>
        public List<Ingredient> GetActiveIngredients(Recipe plusRecipeIngredients)
        {
            // Defaults to an empty list so that the GroupJoin below always has an inner sequence,
            // even when no recipe is given.
            List<RecipeEntry> ingredientList = new List<RecipeEntry>();

            if (plusRecipeIngredients != null)
            {
                ingredientList = plusRecipeIngredients.AllIngredients; 
            }
            
            // Joins on display strings (ToString). An ingredient is kept if it is active, or if at
            // least one recipe entry's ingredient shows the same text. For example, a deactivated
            // ingredient is returned only when the recipe contains an entry displaying
            // identically. The result keeps the order of AllAvailableIngredients.
            return AllAvailableIngredients.GroupJoin(ingredientList, theIng => theIng.ToString(), rIng => rIng.RecipeIngredient.ToString(),
                (theIng, rIngs) => new { theIng, rIngs }).Where(c => !c.theIng.Deactivated || c.rIngs.Count() > 0).Select(c => c.theIng).ToList();
        }

        /// <summary>
        /// Loops through the ingredients in each available recipe, determines if we have enough ingredients
        /// to be able to make the recipe (if/when we make the recipe only) and stores the true/false value
        /// into "DoWeHaveEnoughIngredients" so that we can easily find out which recipes we can make based
        /// on the current ingredients.
        /// </summary>
        /// <returns>List of recipes with "DoWeHaveEnoughIngredients" set appropriately.</returns>
        public List<Recipe> FindRecipesBasedOnAvailableIngredients()
        {
            // Builds a new list containing only the recipes for which AreWeOutOfInventory returns
            // false. The recipes themselves are not changed here.
            List<Recipe> atRecipes = new List<Recipe>();

            foreach (Recipe rEntry in AllRecipes)
            {
                if (!rEntry.AreWeOutOfInventory())
                {
                    atRecipes.Add(rEntry);
                }
            }

            return atRecipes;
        }

        /// <summary>
        /// Takes the manufacturer list within the ourOptions and merges it with the one contained
        /// with the JootData so that we are synchronized.
        /// </summary>
        /// <param name="ourOptions">Pass in the options that are being used</param>
        public void MergeOptionsManufacturerList(DefaultOptions ourOptions)
        {
            // With no options given, a freshly loaded default set is merged and may be saved
            // instead.
            if (ourOptions == null) ourOptions = DefaultOptions.LoadDefaults();
            // Ensures the options list exists, so the count checks below never see null.
            if (ourOptions.ManufacturerList == null) ourOptions.ManufacturerList = new List<Manufacturer>();

            // No local list, for example on first construction: the local list takes the options'
            // objects by reference, and the options are not saved.
            if (ManufacturerList == null)
            {
                ManufacturerList = new List<Manufacturer>();
                ManufacturerList.AddRange(ourOptions.ManufacturerList);
                return;
            }

            // An empty local list is filled the same way, again without saving the options.
            if (ManufacturerList.Count == 0)
            {
                ManufacturerList.AddRange(ourOptions.ManufacturerList);
                return;
            }

            // Empty options are seeded from this data's manufacturers and then persisted. The
            // local list is non-empty at this point, so something is always copied.
            if (ourOptions.ManufacturerList.Count == 0)
            {
                ourOptions.ManufacturerList.AddRange(ManufacturerList);
                if (ourOptions.ManufacturerList.Count > 0)
                {
                    ourOptions.SaveData();
                }
                return;
            }

            // For every manufacturer in the options, look for a local one whose trimmed,
            // upper-cased name matches ("  acme " matches "ACME"). On a match, the local slot and
            // every ingredient's ManEntry are repointed at the options' object, so each name has
            // one shared instance.
            foreach(Manufacturer mEntry in ourOptions.ManufacturerList)
            {
                int i;
                for (i = 0; i < ManufacturerList.Count; i++ )
                {
                    if (ManufacturerList[i].Name.Trim().ToUpper() == mEntry.Name.Trim().ToUpper())
                    {
                        ManufacturerList[i] = mEntry;
                        foreach(Ingredient iEntry in AllAvailableIngredients)
                        {
                            if (iEntry.ManEntry != null)
                            {
                                if (iEntry.ManEntry.Name.Trim().ToUpper() == mEntry.Name.Trim().ToUpper())
                                {
                                    iEntry.ManEntry = mEntry;
                                }
                            }
                        }
                        break;
                    }
                }

                // i reaches Count only when the loop finished without a break, meaning no name
                // matched. The options' manufacturer is then added to the local list in
                // alphabetical position.
                if (i == ManufacturerList.Count)
                {
                    Manufacturer.InsertInAlphaOrder(mEntry, ManufacturerList);
                }
            }

            // Second direction: local manufacturers that the options lack are added to the
            // options, which are saved only if at least one was added.
            bool addedNew = false;
            foreach(Manufacturer mEntry in ManufacturerList)
            {
                var opEntry = ourOptions.ManufacturerList.Where(theEntry => theEntry.Name.Trim().ToUpper() == mEntry.Name.Trim().ToUpper()).FirstOrDefault();

                if (opEntry == null)
                {
                    Manufacturer.InsertInAlphaOrder(mEntry, ourOptions.ManufacturerList);
                    addedNew = true;
                }
            }

            if (addedNew)
            {
                ourOptions.SaveData();
            }
        }

        /// <summary>
        /// Adds a new ingredient into the all available ingredients list and re-orders
        /// according to the IngredientSOrtOption of the options.
        /// </summary>
        /// <param name="newIngredient">Ingredient to add</param>
        public void AddNewIngredient(Ingredient newIngredient)
        {
            // Reuses an existing manufacturer with the same trimmed, case-insensitive name, so
            // every ingredient of that maker references one instance. An unknown maker is added
            // alphabetically to the local list and to the options' list; the options are not saved
            // here.
            if (newIngredient.ManEntry != null)
            {
                if (ManufacturerList == null)
                {
                    ManufacturerList = new List<Manufacturer>();
                }
                var mEntry = ManufacturerList.Where(theEntry => theEntry.Name.Trim().ToUpper() == newIngredient.ManEntry.Name.Trim().ToUpper()).FirstOrDefault();

                if (mEntry != null)
                {
                    newIngredient.ManEntry = mEntry;
                }
                else
                {
                    Manufacturer.InsertInAlphaOrder(newIngredient.ManEntry, ManufacturerList);

                    if (OurOptions != null)
                    {
                        if (OurOptions.ManufacturerList == null)
                        {
                            OurOptions.ManufacturerList = new List<Manufacturer>();
                        }

                        Manufacturer.InsertInAlphaOrder(newIngredient.ManEntry, OurOptions.ManufacturerList);
                    }
                }
            }

            // Sorting after every add keeps the list in the configured order. The event fires only
            // after sorting, so handlers see the final position.
            AllAvailableIngredients.Add(newIngredient);
            ReOrderIngredientList();
            if (NewIngredientEvent != null)
            {
                NewIngredientEvent(this, newIngredient);
            }
        }

        /// <summary>
        /// Reorders the AllAvailableIngredients per the preferences in the options (i.e. Ingredient Sort Options
        /// which is by Manufacturer, Display value, or Ingredient name.
        /// </summary>
        public void ReOrderIngredientList()
        {
            var orderedValues1 = new List<Ingredient>();
            var orderedValues2 = new List<Ingredient>();
            var orderedValues3 = new List<Ingredient>();
            var orderedValues4 = new List<Ingredient>();

            // This sort is used only when neither this instance nor DefaultOptions.CurrentOptions
            // provides options.
            var iSortOption = DefaultOptions.IngredientSortOptions.IngredientManufacturer;
            // Fills OurOptions lazily. After LoadData, this is the step that lets UpdateRecentList
            // and AddNewIngredient reach the options.
            if (OurOptions == null)
            {
                OurOptions = DefaultOptions.CurrentOptions;
            }

            if (OurOptions != null)
            {
                iSortOption = OurOptions.IngredientSortOption;
            }
            
            // Builds four groups in a fixed order: nicotine, then PG together with VG, then
            // flavors whose DefaultOtherIngredientType is true, then the other flavors. The sort
            // option only changes the ordering inside each group.
            switch (iSortOption)
            {
                case DefaultOptions.IngredientSortOptions.ManufacturerIngredient:
                    orderedValues1 = OrderIngredientsByManufacturerName(Ingredient.IngredientTypeValues.Nicotine, Ingredient.IngredientTypeValues.Nicotine);
                    orderedValues2 = OrderIngredientsByManufacturerName(Ingredient.IngredientTypeValues.PGEntry, Ingredient.IngredientTypeValues.VGEntry);
                    orderedValues3 = OrderIngredientsByManufacturerName(Ingredient.IngredientTypeValues.Flavor, Ingredient.IngredientTypeValues.Flavor, true);
                    orderedValues4 = OrderIngredientsByManufacturerName(Ingredient.IngredientTypeValues.Flavor, Ingredient.IngredientTypeValues.Flavor);
                    break;
                case DefaultOptions.IngredientSortOptions.IngredientDisplayValue:
                    orderedValues1 = OrderIngredientsByDisplayValue(Ingredient.IngredientTypeValues.Nicotine, Ingredient.IngredientTypeValues.Nicotine);
                    orderedValues2 = OrderIngredientsByDisplayValue(Ingredient.IngredientTypeValues.PGEntry, Ingredient.IngredientTypeValues.VGEntry);
                    orderedValues3 = OrderIngredientsByDisplayValue(Ingredient.IngredientTypeValues.Flavor, Ingredient.IngredientTypeValues.Flavor, true);
                    orderedValues4 = OrderIngredientsByDisplayValue(Ingredient.IngredientTypeValues.Flavor, Ingredient.IngredientTypeValues.Flavor);
                    break;
                default:
                    orderedValues1 = OrderIngredientsByIngredientName(Ingredient.IngredientTypeValues.Nicotine, Ingredient.IngredientTypeValues.Nicotine);
                    orderedValues2 = OrderIngredientsByIngredientName(Ingredient.IngredientTypeValues.PGEntry, Ingredient.IngredientTypeValues.VGEntry);
                    orderedValues3 = OrderIngredientsByIngredientName(Ingredient.IngredientTypeValues.Flavor, Ingredient.IngredientTypeValues.Flavor, true);
                    orderedValues4 = OrderIngredientsByIngredientName(Ingredient.IngredientTypeValues.Flavor, Ingredient.IngredientTypeValues.Flavor);
                    break;
            }

            // The list is cleared and refilled rather than replaced, so anything holding this same
            // List object sees the new order.
            AllAvailableIngredients.Clear();
            AllAvailableIngredients.AddRange(orderedValues1);
            AllAvailableIngredients.AddRange(orderedValues2);
            AllAvailableIngredients.AddRange(orderedValues3);
            AllAvailableIngredients.AddRange(orderedValues4);
        }

        /// <summary>
        /// Only flavor calls filter on otherType; the nicotine and PG/VG calls ignore it. Items are
        /// ordered by display string, then Name, then manufacturer name. OrderBy is stable, so
        /// exact ties keep their earlier relative order.
        /// </summary>
        private List<Ingredient> OrderIngredientsByDisplayValue(Ingredient.IngredientTypeValues ingredientType1, Ingredient.IngredientTypeValues ingredientType2, bool otherType = false)
        {
            if (ingredientType1 == Ingredient.IngredientTypeValues.Flavor)
            {
                return AllAvailableIngredients.Where(theRecord => (theRecord.IngredientType == ingredientType1 ||
                        theRecord.IngredientType == ingredientType2) && theRecord.DefaultOtherIngredientType == otherType).OrderBy
                        (theRecord => theRecord.ToString()).ThenBy(theRecord => theRecord.Name).ThenBy(theRecord => theRecord.
                        GetManufacturerName()).ToList();
            }
            else
            {
                return AllAvailableIngredients.Where(theRecord => theRecord.IngredientType == ingredientType1 ||
                        theRecord.IngredientType == ingredientType2).OrderBy(theRecord => theRecord.ToString()).ThenBy
                        (theRecord => theRecord.Name).ThenBy(theRecord => theRecord.GetManufacturerName()).ToList();
            }
        }

        /// <summary>
        /// Orders by Name, then manufacturer name, then display string. Flavor calls additionally
        /// split the items by the otherType flag.
        /// </summary>
        private List<Ingredient> OrderIngredientsByIngredientName(Ingredient.IngredientTypeValues ingredientType1, Ingredient.IngredientTypeValues ingredientType2,
            bool otherType = false)
        {
            if (ingredientType1 == Ingredient.IngredientTypeValues.Flavor)
            {
                return AllAvailableIngredients.Where(theRecord => (theRecord.IngredientType == ingredientType1 ||
                    theRecord.IngredientType == ingredientType2) && theRecord.DefaultOtherIngredientType == otherType).OrderBy
                    (theRecord => theRecord.Name).ThenBy(theRecord => theRecord.GetManufacturerName()).ThenBy(theRecord => theRecord.ToString()).ToList();
            }
            else
            {
                return AllAvailableIngredients.Where(theRecord => theRecord.IngredientType == ingredientType1 ||
                    theRecord.IngredientType == ingredientType2).OrderBy(theRecord => theRecord.Name).ThenBy(theRecord =>
                    theRecord.GetManufacturerName()).ThenBy(theRecord => theRecord.ToString()).ToList();
            }
        }

        /// <summary>
        /// Orders by manufacturer name, then Name, then display string. Only flavor calls split the
        /// items by the otherType flag.
        /// </summary>
        private List<Ingredient> OrderIngredientsByManufacturerName(Ingredient.IngredientTypeValues ingredientType1, Ingredient.IngredientTypeValues ingredientType2, bool otherType = false)
        {
            if (ingredientType1 == Ingredient.IngredientTypeValues.Flavor)
            {
                return AllAvailableIngredients.Where(theRecord => (theRecord.IngredientType == ingredientType1 || 
                    theRecord.IngredientType == ingredientType2) && theRecord.DefaultOtherIngredientType == otherType).OrderBy(theRecord =>
                    theRecord.GetManufacturerName()).ThenBy(theRecord => theRecord.Name).ThenBy(theRecord => theRecord.ToString()).ToList();
            }
            else
            {
                return AllAvailableIngredients.Where(theRecord => theRecord.IngredientType == ingredientType1 || theRecord.IngredientType == ingredientType2).
                    OrderBy(theRecord => theRecord.GetManufacturerName()).ThenBy(theRecord => theRecord.Name).ThenBy(theRecord => theRecord.ToString()).ToList();
            }
        }

        /// <summary>
        /// Removes the ingredient on the recipe unless the ingredient is used within an exisititing recipe.
        /// </summary>
        /// <param name="rIngredient">Ingredient to remove</param>
        /// <returns>"" if ingredient removed or an error message if not</returns>
        public string RemoveIngredient(Ingredient rIngredient)
        {
            // Checks every entry of every recipe, by reference, before anything is removed from
            // the ingredient list. Any non-nicotine use blocks deletion and returns a message
            // naming that recipe.
            for (int j = 0; j < AllRecipes.Count; j++)
            {
                Recipe rEntry = AllRecipes[j];
                for (int k = 0; k < rEntry.AllIngredients.Count; k++)
                {
                    RecipeEntry iEntry = rEntry.AllIngredients[k];
                    if ((object)rIngredient == (object)iEntry.RecipeIngredient)
                    {
                        // A nicotine use blocks deletion only when the recipe's NicotineEntry
                        // shows the same text. Otherwise the entry is dropped from the recipe, and
                        // k-- makes the loop revisit the slot that the next entry shifted into.
                        // For example, removing index 3 sets k to 2, and the increment brings it
                        // back to 3.
                        if (iEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.Nicotine)
                        {
                            if (rEntry.NicotineEntry != null)
                            {
                                if (rEntry.NicotineEntry.RecipeIngredient.ToString() == iEntry.RecipeIngredient.ToString())
                                {
                                    return "Ingredient cannot be deleted. It is being used in a recipe: " + rEntry.Name;
                                }

                                rEntry.RemoveIngredient(iEntry);
                                k--;
                                continue;
                            }

                            rEntry.RemoveIngredient(iEntry);
                            k--;
                            continue;
                        }

                        return "Ingredient cannot be deleted. It is being used in a recipe: " + rEntry.Name;
                    }
                }
            }

            // Reached only when no recipe still uses the ingredient. An empty return string means
            // it was removed; any other string is a message for the user.
            int indexOf = AllAvailableIngredients.IndexOf(rIngredient);
            if (indexOf < 0)
            {
                return "Ingredient could not be removed, not found";
            }

            AllAvailableIngredients.RemoveAt(indexOf);
            return "";
        }

        /// <summary>
        /// Adds a new recipe to the active recipe list.  Does not save.
        /// </summary>
        /// <param name="newRecipe">Recipe to add</param>
        public void AddNewRecipe(Recipe newRecipe)
        {
            // AllRecipes is replaced by a new sorted list, so a reference a caller took earlier no
            // longer sees later additions.
            AllRecipes.Add(newRecipe);
            AllRecipes = AllRecipes.OrderBy(theRecord => theRecord.Name).ToList();
            if (NewRecipeEvent != null)
            {
                NewRecipeEvent(this, newRecipe);
            }
        }

        /// <summary>
        /// Renames the recipe name of the recipe with the old name in the all active recipes
        /// </summary>
        /// <param name="oldNmae">Name of the recipe to rename.</param>
        /// <param name="newName">New name.</param>
        public void RenameRecipe(string oldNmae, string newName)
        {
            // Matches the old name exactly and case-sensitively. An unknown name does nothing, and
            // the new name is not checked against other recipes.
            Recipe recipeEntry = AllRecipes.Where(theRecord => theRecord.Name == oldNmae).FirstOrDefault();
            if (recipeEntry == null)
            {
                return;
            }

            recipeEntry.Name = newName;

            // Re-sorting keeps AllRecipes in name order after the rename; like AddNewRecipe, this
            // creates a new list object.
            AllRecipes = AllRecipes.OrderBy(theRecord => theRecord.Name).ToList();
        }

        /// <summary>
        /// Deletes the recipe from the available recipe list. Does not save.
        /// </summary>
        /// <param name="theRecipe">Recipe to remove</param>
        public void DeleteRecipe(Recipe theRecipe)
        {
            // Only the recipe goes; its ingredients stay in AllAvailableIngredients.
            AllRecipes.Remove(theRecipe);
        }

        /// <summary>
        /// Returns the last de/serializer error seen
        /// </summary>
        /// <returns></returns>
        public static string GetLastError()
        {
            // Returns the message from the most recent failing load, save or validity check,
            // shared by all instances.
            return LastError;
        }

        /// <summary>
        /// Saves the active list of recipes to a file and updates the file name for the XMLSerializer.
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool SaveData(string pathName, string password = null)
        {
            // A non-blank password replaces the stored one. A null or blank password keeps the
            // previous one, so an encrypted file loaded earlier is re-saved with its own password.
            if ((password != null) && (password.Trim() != ""))
            {
                FilePassword = password;
            }

            // Whether to encrypt is decided only by the target extension, not by how the data was
            // loaded.
            bool encrypt = false;
            if (Path.GetExtension(pathName).ToUpper().Trim() == EncryptExtension.ToUpper())
            {
                encrypt = true;
            }

            if (encrypt)
            {
                // The user is asked for a password only when none is stored. Cancelling returns
                // false before anything is written or any state changes.
                if ((FilePassword == null) || (FilePassword.Trim() == ""))
                {
                    SetPasswordForm spw = new SetPasswordForm();
                    var spwResult = spw.ShowDialog();
                    string PW = spw.ThePassword;
                    spw.Dispose();

                    if (spwResult == DialogResult.Cancel)
                    {
                        LastError = "File not saved, canceled by user";
                        return false;
                    }

                    FilePassword = PW;
                }
            }

            // The previous path is kept so that any failure below can restore it, leaving
            // SaveFileAndPathName pointing at the last good file.
            string oldSave = SaveFileAndPathName;

            SaveFileAndPathName = pathName;
            // Runs before serialization so that the new history entries are written. Its changes
            // to the recipes remain even if the write below fails.
            UpdateRecipeHistory();

            try
            {
                //create the serializer for the class
                XmlSerializer encoder = new XmlSerializer(typeof(JuiceData));

                XmlWriterSettings settings = new XmlWriterSettings();
                // When XmlWriter writes to a TextWriter, the encoding in the declaration comes
                // from the writer's Encoding property rather than from settings.Encoding.
                settings.Encoding = new UnicodeEncoding(false, false);
                settings.Indent = false;
                settings.OmitXmlDeclaration = false;

                EncodingStringWriter utfWriter = new EncodingStringWriter(new StringBuilder(), Encoding.UTF8);
                XmlWriter xmlWriter = XmlWriter.Create(utfWriter, settings);
                encoder.Serialize(xmlWriter, this);
                string saveThis = utfWriter.ToString();
                xmlWriter.Close();
                utfWriter.Close();
                utfWriter.Dispose();

                //write the file to disk
                if (encrypt)
                {
                    try
                    {
                        // Encrypts the whole XML text. On failure, the old path is restored and
                        // the full exception text is kept in LastError.
                        saveThis = Crypto.EncryptStringAES(saveThis, FilePassword);
                    }
                    catch (Exception e)
                    {
                        SaveFileAndPathName = oldSave;
                        LastError = "Error encrypting file: " + e.ToString();
                        return false;
                    }
                }

                // The file is opened only now, once the text is ready, so a failed serialization
                // or encryption leaves it as it was. An existing file is truncated so that
                // leftover bytes from a longer previous version do not remain.
                Stream outStream = null;
                // The file is truncated if it exists and created otherwise. A StreamWriter built
                // on a Stream writes UTF-8 without a byte order mark.
                if (File.Exists(pathName))
                {
                    outStream = File.Open(pathName, FileMode.Truncate);
                }
                else
                {
                    outStream = File.Open(pathName, FileMode.OpenOrCreate);
                }
                //open a writer on the XML file
                StreamWriter textWriter = new StreamWriter(outStream);

                textWriter.Write(saveThis);
                textWriter.Close();
                outStream.Close();

                textWriter.Dispose();
                outStream.Dispose();
            }
            catch (Exception e)
            {
                SaveFileAndPathName = oldSave;
                //return the error message
                LastError = "Error saving Juice file:" + e.Message;
                return false;
            }

            // Reached only after a successful write. The recent list is changed in memory only;
            // the options are not saved here.
            UpdateRecentList(pathName);

            //tell the caller that we didn't encounter a problem
            return true;
        }

        /// <summary>
        /// For each recipe, a history entry is added when LastMadeDate is set and its calendar day
        /// differs from the snapshot taken at load, or when there was no snapshot. For example, a
        /// recipe loaded as made on day 3 and now made on day 5 gets an entry; making it again on
        /// day 5 does not add another.
        /// </summary>
        private void UpdateRecipeHistory()
        {
            bool updateIt = false;
            foreach (Recipe rEntry in AllRecipes)
            {
                if (! rEntry.LastMadeDate.HasValue)
                {
                    updateIt = false;
                }
                else if (! rEntry.LastMadeWhenLoaded.HasValue)
                {
                    updateIt = true;
                }
                else if (rEntry.LastMadeWhenLoaded.Value.Date != rEntry.LastMadeDate.Value.Date)
                {
                    updateIt = true;
                }
                else
                {
                    updateIt = false;
                }

                if (updateIt)
                {
                    if (rEntry.TheHistory == null)
                    {
                        rEntry.TheHistory = new RecipeHistory();
                    }
                    rEntry.TheHistory.UpdateLastMadeHistory(rEntry.LastMadeDate.Value);
                }

                // The snapshot is reset after each check, so saving repeatedly without a new make
                // date never adds duplicate history entries.
                rEntry.LastMadeWhenLoaded = rEntry.LastMadeDate;
            }
        }

        /// <summary>
        /// Writes a single recipe as plain XML, with no encryption and no password prompt.
        /// </summary>
        public bool SaveRecipe(string pathName, Recipe theRecipe)
        {
            try
            {
                //create the serializer for the class
                XmlSerializer encoder = new XmlSerializer(typeof(Recipe));

                //open a writer on the XML file
                Stream outStream = File.Open(pathName, FileMode.OpenOrCreate);
                outStream.Close();
                outStream.Dispose();

                // The earlier OpenOrCreate guarantees the file exists, because FileMode.Truncate
                // fails on a missing file.
                outStream = File.Open(pathName, FileMode.Truncate);

                //write the file to disk
                encoder.Serialize(outStream, theRecipe);
                outStream.Close();
                outStream.Dispose();
            }
            catch (Exception e)
            {
                //return the error message
                LastError = "Error saving XML Document:" + e.Message;
                return false;
            }

            //tell the caller that we didn't encounter a problem
            return true;
        }

        private void UpdateRecentList(string pathName)
        {
            // Does nothing until OurOptions is known, which after LoadData depends on
            // ReOrderIngredientList having run.
            if (OurOptions == null) return;
            if (OurOptions.RecentFileList == null) OurOptions.RecentFileList = new List<string>();

            // The path is compared case-insensitively, so an existing entry is moved rather than
            // duplicated.
            var recEntry = OurOptions.RecentFileList.Where(theEntry => theEntry.ToUpper() == pathName.ToUpper()).FirstOrDefault();
            if (recEntry != null)
            {
                OurOptions.RecentFileList.Remove(recEntry);
            }
            OurOptions.RecentFileList.Insert(0, pathName);
            // Keeps at most 20 paths, newest first. With 21 entries after the insert, the one at
            // index 20 is dropped.
            while (OurOptions.RecentFileList.Count > 20)
            {
                OurOptions.RecentFileList.RemoveAt(20);
            }
        }

        /// <summary>
        /// Runs the same password prompt, decryption and deserialization as LoadData but keeps
        /// nothing. It returns true only if the whole file parses.
        /// </summary>
        public static bool IsJuiceDataValid(string pathName, string password = null)
        {
            bool encrypt = false;
            GetPasswordForm gpw;

            if (Path.GetExtension(pathName).ToUpper().Trim() == EncryptExtension.ToUpper())
            {
                encrypt = true;
            }


            if (encrypt)
            {
                if ((password == null) || (password.Trim() == ""))
                {
                    gpw = new GetPasswordForm(pathName);
                    var gpwResult = gpw.ShowDialog();
                    password = gpw.ThePassword;
                    gpw.Dispose();
                    if (gpwResult == DialogResult.Cancel)
                    {
                        LastError = "File not opened, canceled by user";
                        return false;
                    }
                }
            }

            try
            {
                //create a new serializer for our class
                XmlSerializer decoder = new XmlSerializer(typeof(JuiceData));

                string fileContents = File.ReadAllText(pathName);

                if (encrypt)
                {
                    try
                    {
                        fileContents = Crypto.DecryptStringAES(fileContents, password);
                    }
                    catch (Exception e)
                    {
                        LastError = "Error decrypting file: " + e.ToString();
                        return false;
                    }
                }

                TextReader textReader = new StringReader(fileContents);
                // With DTD processing prohibited and no resolver, any document containing a
                // DOCTYPE throws and is reported as invalid.
                XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });

                JuiceData newDataset = (JuiceData)decoder.Deserialize(xmlReader);
                newDataset.FilePassword = password;

                xmlReader.Close();
                textReader.Close();
                textReader.Dispose();

                return true;
            }
            catch
            {
                // Parse and read errors return false without setting LastError; only a cancel or a
                // decryption failure records a message.
                return false;
            }
        }

        /// <summary>
        /// Returns null on cancel or on any read, decrypt or parse error, with the reason in
        /// LastError. A successful load goes on to repair references and defaults before returning.
        /// </summary>
        public static JuiceData LoadData(string pathName, DefaultOptions ourOptions, bool dontUpdateRecents = false, string password = null)
        {
            JuiceData theRecipe = null;
            bool encrypt = false;

            LastError = "";
            if (Path.GetExtension(pathName).ToUpper().Trim() == EncryptExtension.ToUpper())
            {
                encrypt = true;
            }

            if (encrypt)
            {
                if ((password == null) || (password.Trim() == ""))
                {
                    var gpw = new GetPasswordForm(pathName);
                    var gpwResult = gpw.ShowDialog();
                    password = gpw.ThePassword;
                    gpw.Dispose();
                    if (gpwResult == DialogResult.Cancel)
                    {
                        LastError = "File not opened, canceled by user";
                        return null;
                    }
                }
            }

            try
            {
                //create a new serializer for our class
                XmlSerializer decoder = new XmlSerializer(typeof(JuiceData));

                string fileContents = File.ReadAllText(pathName);
                if (encrypt)
                {
                    try
                    {
                        fileContents = Crypto.DecryptStringAES(fileContents, password);
                    }
                    catch (Exception e)
                    {
                        LastError = "Error decrypting file: " + e.ToString();
                        return null;
                    }
                }

                TextReader textReader = new StringReader(fileContents);
                XmlReader xmlReader = XmlReader.Create(textReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });

                // XmlSerializer uses the parameterless constructor, so the lists and manufacturers
                // come only from the file, and each recipe entry holds its own separate copy of an
                // ingredient.
                theRecipe = (JuiceData)decoder.Deserialize(xmlReader);
                theRecipe.FilePassword = password;

                xmlReader.Close();
                textReader.Close();
                textReader.Dispose();
            }
            catch (Exception e)
            {
                LastError = "Error loading XML Document:" + e.Message;
                return null;
            }

            theRecipe.SaveFileAndPathName = pathName;
            // Merging before rebinding means ingredients already point at the options'
            // manufacturer instances when recipes are matched below.
            theRecipe.MergeOptionsManufacturerList(ourOptions);

            foreach (Recipe rEntry in theRecipe.AllRecipes)
            {
                rEntry.SetPGVGNicotineEntries();

                // Each entry's copied ingredient is matched to a shared one by exact Name plus
                // manufacturer: both manufacturers absent, or both present with equal names,
                // compared case-sensitively. A match rebinds the entry; no match adds the entry's
                // own ingredient to the shared list, which sorts it and raises NewIngredientEvent.
                foreach (RecipeEntry iEntry in rEntry.AllIngredients)
                {
                    var ingEntry = theRecipe.AllAvailableIngredients.Where(theRecord => theRecord.Name == iEntry.RecipeIngredient.Name
                        && ((theRecord.ManEntry == null && iEntry.RecipeIngredient.ManEntry == null) || (theRecord.ManEntry != null && iEntry.RecipeIngredient.ManEntry != null
                        && theRecord.ManEntry.Name == iEntry.RecipeIngredient.ManEntry.Name))).FirstOrDefault();

                    if (ingEntry == null)
                    {
                        theRecipe.AddNewIngredient(iEntry.RecipeIngredient);
                        continue;
                    }

                    iEntry.UpdateRecipeEntry(ingEntry);

                    continue;
                }
            }

            // Recipes saved without a creation date get one fixed placeholder date, so later code
            // can rely on RecipeCreatedDate having a value.
            foreach (Recipe rEntry in theRecipe.AllRecipes)
            {
                if (! rEntry.RecipeCreatedDate.HasValue)
                {
                    rEntry.RecipeCreatedDate = new DateTime(1970, 12, 31);
                }
            }

            // This snapshot is what UpdateRecipeHistory compares against on the next save.
            foreach (Recipe rEntry in theRecipe.AllRecipes)
            {
                rEntry.LastMadeWhenLoaded = rEntry.LastMadeDate;
            }

            // Skipping the sort also leaves OurOptions null, unless an ingredient was added above,
            // which makes the following UpdateRecentList call do nothing.
            if (!dontUpdateRecents)
            {
                //the xml serialize does not call the constructor so just have to order them here.
                theRecipe.ReOrderIngredientList();
            }

            theRecipe.UpdateRecentList(pathName);

            // Base PG and VG ingredients are always forced to be pure, 1/0 and 0/1, whatever the
            // file stored. ToList takes a snapshot before the loop.
            foreach (Ingredient iEntry in theRecipe.AllAvailableIngredients.Where(theIngredient => theIngredient.IngredientType == Ingredient.IngredientTypeValues.PGEntry ||
                theIngredient.IngredientType == Ingredient.IngredientTypeValues.VGEntry).ToList())
            {
                if (iEntry.IngredientType == Ingredient.IngredientTypeValues.PGEntry)
                {
                    iEntry.DefaultPGPercentage = 1;
                    iEntry.DefaultVGPercentage = 0;
                }
                else
                {
                    iEntry.DefaultPGPercentage = 0;
                    iEntry.DefaultVGPercentage = 1;
                }
            }

            // Runs after all ingredients have been added, so associated ingredients can match ones
            // that were introduced while rebinding recipe entries.
            theRecipe.ResolveAssociatedIngredients();

            // Each recipe's amounts are worked out once its entries use the file's ingredients, so
            // a recipe that is never shown gives its real amounts to reports, prints and labels.
            foreach (Recipe rEntry in theRecipe.AllRecipes)
                rEntry.CalculateRecipe();

            return theRecipe;
        }

        private void ResolveAssociatedIngredients()
        {
            // Left outer join on an anonymous key of ingredient name and manufacturer name, with
            // "" standing for no manufacturer; anonymous keys compare by value. Take(1) picks the
            // first match. DefaultIfEmpty makes a recipe with no match receive null, which clears
            // its associated ingredient. ToList finishes the query before any assignment.
            foreach(var rEntry in AllRecipes.Where(theRecipe => theRecipe.AssociatedIngredient != null).
                        Select(theRecipe => new { theRecipe, manName = (theRecipe.AssociatedIngredient.ManEntry == null ? "" : theRecipe.AssociatedIngredient.ManEntry.Name)}).
                        GroupJoin(AllAvailableIngredients, c => new { ingName = c.theRecipe.AssociatedIngredient.Name, manName = c.manName },
                            theIngredient => new { ingName = theIngredient.Name, manName = theIngredient.ManEntry == null ? "" : theIngredient.ManEntry.Name },
                            (c, ingEntries) => new { c, ingEntries }).SelectMany(c => c.ingEntries.Take(1).DefaultIfEmpty(), (c, theIngredient) => new { c.c.theRecipe, theIngredient }).ToList())
            {
                rEntry.theRecipe.AssociatedIngredient = rEntry.theIngredient;
            }
        }

        public static string GetOpenFileName(string initialDirectory, string filterCriteria)
        {
            OpenFileDialog fileOpenDlg = new OpenFileDialog();

            // An empty filter gets the default list: plain XML, encrypted XML and all files.
            if (filterCriteria == "")
            {
                filterCriteria = "xml files (*.xml)|*.xml|Encrypted xml files (*.xmlEnc)|*.xmlEnc|AllFiles (*.*)|*.*";
            }

            // A caller-supplied folder takes priority, then the last folder picked through a
            // blank-directory call.
            if (initialDirectory.Trim() != "")
            {
                fileOpenDlg.InitialDirectory = initialDirectory;
            }
            else if (LastSelectedFolderName.Trim() != "")
            {
                fileOpenDlg.InitialDirectory = LastSelectedFolderName;
            }
            else
            {
                initialDirectory = Environment.SpecialFolder.Personal.ToString();
            }

            fileOpenDlg.Filter = filterCriteria;
            fileOpenDlg.CheckFileExists = true;
            fileOpenDlg.CheckPathExists = true;
            fileOpenDlg.RestoreDirectory = true;
            fileOpenDlg.DereferenceLinks = true;
            // GetFileName takes the last path segment, so passing a full file path preselects that
            // file's name.
            fileOpenDlg.FileName = Path.GetFileName(initialDirectory);

            if (fileOpenDlg.ShowDialog() != DialogResult.OK)
            {
                fileOpenDlg.Dispose();
                return "";
            }

            string returnName = fileOpenDlg.FileName;

            fileOpenDlg.Dispose();

            // The chosen folder is remembered only when the caller did not supply one.
            if (initialDirectory.Trim() == "")
            {
                LastSelectedFolderName = Path.GetDirectoryName(returnName);
            }

            return returnName;
        }

        public static string GetSaveFileName(string initialDirectory, string filterCriteria, string initialFileName)
        {
            SaveFileDialog fileSaveDlg = new SaveFileDialog();

            if (filterCriteria == "")
            {
                filterCriteria = "All files (*.*)|*.*";
            }

            if (initialDirectory.Trim() != "")
            {
                fileSaveDlg.InitialDirectory = initialDirectory;
            }
            else if (LastSelectedFolderName.Trim() != "")
            {
                fileSaveDlg.InitialDirectory = LastSelectedFolderName;
            }
            else
            {
                initialDirectory = Environment.SpecialFolder.Personal.ToString();
            }

            fileSaveDlg.Filter = filterCriteria;
            fileSaveDlg.FileName = initialFileName;

            // Filter strings alternate description and pattern, so segment i belongs to the
            // 1-based pair i/2+1. For "XML (*.xml)|*.xml|Enc (*.xmlEnc)|*.xmlEnc" and "a.xmlEnc",
            // the first segment containing ".XMLENC" is i=2, which gives FilterIndex 2. The first
            // hit wins, so a ".xml" name stops at i=0.
            if (initialFileName != null)
            {
                string[] filterParts = filterCriteria.Split('|');
                string ourExtension = Path.GetExtension(initialFileName);

                if ((ourExtension != null) && (ourExtension != "") && (ourExtension != "."))
                {
                    ourExtension = ourExtension.ToUpper();

                    for (int i = 0; i < filterParts.Length; i++)
                    {
                        if (filterParts[i].ToUpper().Contains(ourExtension))
                        {
                            fileSaveDlg.FilterIndex = (i / 2) + 1;
                            break;
                        }
                    }
                }
            }

            if (fileSaveDlg.ShowDialog() != DialogResult.OK)
            {
                fileSaveDlg.Dispose();
                return "";
            }

            string returnName = fileSaveDlg.FileName;

            fileSaveDlg.Dispose();

            if (initialDirectory.Trim() == "")
            {
                LastSelectedFolderName = Path.GetDirectoryName(returnName);
            }

            return returnName;
        }

        /// <summary>
        /// The order of steps matters. Manufacturers are split off the imported names first so that
        /// the lookups see clean names. The log is reset, then the recipe is created, returning
        /// null for a skipped duplicate. Ingredients are attached last, and amounts are calculated
        /// once everything is in place.
        /// </summary>
        public Recipe CreateRecipeFromImportedData(Recipe importedRecipe, bool importedFromXML, bool processDuplicates = true)
        {
            ResolveManufacturers(importedRecipe);
            ImportedFromXML = importedFromXML;
            LoggingData = new List<string>();
            Recipe newRecipe = ProcessRecipeEntry(importedRecipe, processDuplicates);
            if (newRecipe == null)
            {
                return null;
            }

            ProcessIngredients(newRecipe, importedRecipe);
            // As for a loaded file: a recipe that is never shown gives its real amounts to
            // reports, prints and labels.
            newRecipe.CalculateRecipe();

            return newRecipe;
        }

        private void ResolveManufacturers(Recipe sRecipe)
        {
            // Without known manufacturers there is nothing to match against, so the names are left
            // unchanged.
            if (ManufacturerList == null || ManufacturerList.Count == 0)
            {
                return;
            }

            List<SearchManufacturerItem> searchList = new List<SearchManufacturerItem>();

            foreach (Manufacturer man in ManufacturerList)
            {
                searchList.Add(new SearchManufacturerItem(man));
            }

            char[] delimiterChars = { ' ', ',' };

            foreach (RecipeEntry rEntry in sRecipe.AllIngredients)
            {
                // Only ingredients without a manufacturer are examined, and the base PG and VG
                // ingredients are always skipped.
                if (rEntry.RecipeIngredient.ManEntry == null && rEntry.RecipeIngredient.IngredientType != Ingredient.IngredientTypeValues.PGEntry && rEntry.RecipeIngredient.IngredientType != Ingredient.IngredientTypeValues.VGEntry)
                {
                    var allWords = rEntry.RecipeIngredient.Name.Trim().ToUpper().Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                    // A name needs at least two words, so removing the manufacturer word still
                    // leaves a name.
                    if (allWords.Length >= 2)
                    {
                        // The first manufacturer whose upper-cased aliases contain the first or
                        // the last word is used.
                        var matchedEntry = searchList.Where(sItem => sItem.UpperCaseAliases.Contains(allWords[0]) || sItem.UpperCaseAliases.Contains(allWords[allWords.Length - 1])).FirstOrDefault();
                        if (matchedEntry != null)
                        {
                            rEntry.RecipeIngredient.ManEntry = matchedEntry.ManEntry;

                            // The leading word is checked first. "Acme Vanilla" with alias ACME
                            // becomes Substring(5), "Vanilla". "Vanilla Acme" keeps its first 12
                            // minus 5 characters, which is again "Vanilla". The Trim then removes
                            // any leftover spacing.
                            if (matchedEntry.UpperCaseAliases.Contains(allWords[0]))
                            {
                                rEntry.RecipeIngredient.Name = rEntry.RecipeIngredient.Name.Substring(allWords[0].Length + 1);
                            }
                            else if (matchedEntry.UpperCaseAliases.Contains(allWords[allWords.Length - 1]))
                            {
                                rEntry.RecipeIngredient.Name = rEntry.RecipeIngredient.Name.Substring(0, rEntry.RecipeIngredient.Name.Length - (allWords[allWords.Length - 1].Length + 1));
                            }

                            rEntry.RecipeIngredient.Name = rEntry.RecipeIngredient.Name.Trim();
                        }
                    }
                }
            }
        }

        private Recipe ProcessRecipeEntry(Recipe importedRecipe, bool processDuplicates = true)
        {
            string recipeName = importedRecipe.Name;

            // Duplicate names are detected case-insensitively. A duplicate is either logged and
            // skipped or given a numbered name.
            Recipe matchedRecord = AllRecipes.Where(theRecord => theRecord.Name.ToUpper() == recipeName.ToUpper()).FirstOrDefault();
            if (matchedRecord != null && ! processDuplicates)
            {
                LoggingData.Add("Recipe '" + recipeName + "' not added, duplicate recipe name");
                return null;
            }
            else if (matchedRecord != null)
            {
                recipeName = GetNewRecipeName(importedRecipe.Name);
            }

            // The new recipe's own PG and VG entries take the imported percentages. The imported
            // PG and VG lines are skipped later in ProcessIngredients.
            Recipe newRecipe = new Recipe(AllAvailableIngredients);
            LoggingData.Add("Created new recipe entry: " + recipeName);

            // The imported recipe is renamed too, because ProcessIngredients later uses its name
            // as the import source in notes.
            importedRecipe.Name = recipeName;

            newRecipe.Name = recipeName;
            newRecipe.DefaultAmountToMake = importedRecipe.DefaultAmountToMake;
            newRecipe.DefaultNicotineLevel = importedRecipe.DefaultNicotineLevel;
            newRecipe.DefaultPGVGPrecedence = importedRecipe.DefaultPGVGPrecedence;
            newRecipe.PGEntry.RecipeTotalPercentageInRecipe = importedRecipe.PGEntry.RecipeTotalPercentageInRecipe;
            newRecipe.VGEntry.RecipeTotalPercentageInRecipe = importedRecipe.VGEntry.RecipeTotalPercentageInRecipe;
            newRecipe.RecipeRating = importedRecipe.RecipeRating;

            string tempNote = importedRecipe.Notes;
            if (tempNote != null && tempNote.Trim() != "")
            {
                tempNote = "\n" + tempNote;
            }
            else
            {
                tempNote = "";
            }

            // Non-XML imports get a fixed note, followed by a newline and the original notes when
            // these are not blank. XML imports keep their notes exactly as they were.
            if (! ImportedFromXML)
            {
                newRecipe.Notes = "Added as a result of an import" + tempNote;
            }
            else
            {
                newRecipe.Notes = importedRecipe.Notes;
            }

            // Adding the recipe here raises NewRecipeEvent before ProcessIngredients attaches any
            // ingredients.
            AddNewRecipe(newRecipe);

            return newRecipe;
        }

        private string GetNewRecipeName(string importedName)
        {
            string newName = importedName;
            // Numbering starts at 2 and is checked case-insensitively. If "Custard" and
            // "Custard(2)" exist, the result is "Custard(3)".
            int tryCount = 2;

            while (true)
            {
                string tryName = newName + "(" + tryCount.ToString() + ")";
                if (AllRecipes.Where(theRecord => theRecord.Name.ToUpper() == tryName.ToUpper()).FirstOrDefault() == null)
                {
                    return tryName;
                }

                tryCount++;
            }
        }

        public Ingredient AddIngredientRenameIfDuplicate(Ingredient theIngredient, string sourceOfImport, bool importedFromXML)
        {
            ImportedFromXML = importedFromXML;

            // Starts a fresh log, so LoggingData afterwards describes only this one ingredient.
            LoggingData = new List<string>();

            return GetIngredientEntry(theIngredient, sourceOfImport);
        }

        public Ingredient FindAvailableIngredientName(Ingredient proposed, string sourceOfImport)
        {
            if (LoggingData == null)
            {
                LoggingData = new List<string>();
            }

            int tryIngredientNumber = 1;
            Ingredient theEntry;

            // Each attempt resets Name from this trimmed original and then adds a suffix from (2)
            // on. The passed ingredient's Name is therefore changed in place to the last name
            // tried.
            string origName = proposed.Name.Trim();

            while (true)
            {
                proposed.Name = origName;
                if (tryIngredientNumber != 1)
                {
                    proposed.Name = proposed.Name + "(" + tryIngredientNumber.ToString() + ")";
                }

                // An existing ingredient, other than the proposed object itself, clashes when any
                // of these holds: same Name ignoring case and the same Manufacturer instance; its
                // display text equals the proposed Name while the proposal has no manufacturer; or
                // the two display texts are equal ignoring case.
                theEntry = AllAvailableIngredients.Where(theRecord => (theRecord.Name.ToUpper() == proposed.Name.ToUpper() && ((object)theRecord.ManEntry == (object)proposed.ManEntry)
                        || (theRecord.ToString().ToUpper() == proposed.Name.ToUpper() && proposed.ManEntry == null)
                        || theRecord.ToString().ToUpper() == proposed.ToString().ToUpper()) && !((object)proposed == (object)theRecord)).FirstOrDefault();

                if (theEntry != null)
                {
                    // A clash with a base PG or VG ingredient always resolves to that existing
                    // ingredient, whatever the other values are.
                    if (theEntry.IngredientType == Ingredient.IngredientTypeValues.PGEntry || theEntry.IngredientType == Ingredient.IngredientTypeValues.VGEntry)
                    {
                        return theEntry;
                    }
                }

                // A clash whose nicotine level, other-type flag, PG and VG shares and type are all
                // equal reuses the existing ingredient; a clash that differs in any of these tries
                // the next numbered name.
                if (theEntry != null && theEntry.DefaultMGNicotineLevel == proposed.DefaultMGNicotineLevel
                        && theEntry.DefaultOtherIngredientType == proposed.DefaultOtherIngredientType
                        && theEntry.DefaultPGPercentage == proposed.DefaultPGPercentage
                        && theEntry.DefaultVGPercentage == proposed.DefaultVGPercentage
                        && theEntry.IngredientType == proposed.IngredientType)
                {
                    LoggingData.Add("Ingredient contained in the recipe, " + proposed.Name + ", matches an existing ingredient. Using existing ingredient.");
                    return theEntry;
                }
                else if (theEntry == null)
                {
                    LoggingData.Add("Ingredient contained in the recipe did not exist. Added a new ingredient: " +
                        proposed.Name + ".");
                    return proposed;
                }
                else
                {

                    LoggingData.Add("Ingredient contained in the recipe, " + proposed.Name + 
                        ", matches an existing ingredient but values were different, building a new name.");
                    tryIngredientNumber++;
                }
            }
        }

        public Ingredient GetIngredientEntry(Ingredient currentEntry, string sourceOfImport)
        {
            Ingredient importedRecipeIngredient = FindAvailableIngredientName(currentEntry, sourceOfImport);

            // A different object coming back means an existing ingredient is reused, so nothing is
            // added.
            if ((object)importedRecipeIngredient != (object)currentEntry)
            {
                return importedRecipeIngredient;
            }

            // Only a proposal that is kept is annotated and added. By this point it may carry a
            // numbered name.
            if (! ImportedFromXML)
            {
                currentEntry.DefaultNotes = "Added during import of " + sourceOfImport + ".";
            }

            AddNewIngredient(currentEntry);

            return currentEntry;
        }

        private bool ProcessIngredients(Recipe newRecipe, Recipe importedRecipe)
        {
            foreach (RecipeEntry ieTemp in importedRecipe.AllIngredients)
            {
                RecipeEntry theRecipeEntry = ieTemp;

                // Imported PG and VG lines are skipped, because the new recipe already carries
                // those percentages.
                if (theRecipeEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.PGEntry || theRecipeEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.VGEntry)
                {
                    continue;
                }

                // Matching is by reference first. An entry that already points at an object in the
                // shared list is used as it is, without checking for duplicates.
                var ingredEntry = AllAvailableIngredients.Where(theRecord => (object)theRecipeEntry.RecipeIngredient == (object)theRecord).FirstOrDefault();
                if (ingredEntry == null)
                {
                    ingredEntry = GetIngredientEntry(theRecipeEntry.RecipeIngredient, importedRecipe.Name);
                }

                // The imported RecipeEntry object itself is rebound and moved into the new recipe,
                // not copied.
                theRecipeEntry.RecipeIngredient = ingredEntry;

                // This second check catches resolutions that returned an existing PG or VG
                // ingredient, which FindAvailableIngredientName hands back directly. These are not
                // added as ordinary lines.
                if (! (theRecipeEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.PGEntry ||
                        theRecipeEntry.RecipeIngredient.IngredientType == Ingredient.IngredientTypeValues.VGEntry))
                {
                    newRecipe.AddNewIngredient(theRecipeEntry);
                }
            }

            return true;
        }

        public List<string> CombineDuplicateIngredients()
        {
            List<string> messages = new List<string>();
            // The self-join pairs ingredients whose display texts are equal ignoring case.
            // CompareTo > 0 drops self-pairs and exact matches, and keeps one direction of each
            // pair. Ing1 is the later-sorting text, and it survives.
            var myDups = AllAvailableIngredients.Join(AllAvailableIngredients, theRecord => theRecord.ToString().ToUpper(),
                    j1Record => j1Record.ToString().ToUpper(), (theRecord, j1Record) => new { theRecord, j1Record }).Where(c => c.theRecord.ToString().
                    CompareTo(c.j1Record.ToString()) > 0).OrderBy(c => c.theRecord.ToString()).ThenByDescending(c => c.theRecord.DefaultNotes).
                    Select(c => new { Ing1 = c.theRecord, Ing2 = c.j1Record }).ToList();


            List<Ingredient> removeList = new List<Ingredient>();
            foreach (var dupEntry in myDups)
            {
                // A pair that differs in nicotine level is only reported; both ingredients are
                // kept.
                if (dupEntry.Ing1.DefaultMGNicotineLevel != dupEntry.Ing2.DefaultMGNicotineLevel)
                {
                    messages.Add(dupEntry.Ing1.ToString() + " has the same name as " + dupEntry.Ing2.ToString() +
                            " but the nicotine levels are different and " + dupEntry.Ing2.ToString() + " can't be removed.");
                    continue;
                }

                removeList.Add(dupEntry.Ing2);
                foreach (Recipe rEntry in AllRecipes)
                {
                    // Recipe entries are matched by exact display text, and ToList copies them
                    // before they are reassigned. Each replacement is reported.
                    foreach (RecipeEntry iEntry in rEntry.AllIngredients.Where(iEntry => iEntry.RecipeIngredient.ToString() == dupEntry.Ing2.ToString()).ToList())
                    {
                        messages.Add(rEntry.Name + " ingredient " + iEntry.RecipeIngredient.ToString() + " being replaced with " + dupEntry.Ing1.ToString() + ".");
                        iEntry.RecipeIngredient = dupEntry.Ing1;
                    }
                }
            }


            if (myDups.Count == 0)
            {
                messages.Add("No duplicate ingredient entries found.");
            }

            // Removal comes after every recipe has been repointed at the survivor, so
            // RemoveIngredient finds no remaining uses of the duplicate.
            foreach (Ingredient iEntry in removeList)
            {
                RemoveIngredient(iEntry);
            }

            return messages;
        }

    }
}
