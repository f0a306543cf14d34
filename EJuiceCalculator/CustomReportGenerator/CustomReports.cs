/*
 * Custom report definitions, kept as XML through XmlSerializer and turned into tab-separated text
 * for a list of recipes. CustomReports is the root of the report file: LoadDefaults reads it from
 * GetPathName, falling back to an empty set, and SaveData writes the whole set back over it.
 * CustomReport holds one report's name and columns; it can be cloned, exported to or imported from
 * a file of its own, and written out as text. For that text, CreateTextFile decides whether rows
 * are per recipe or per ingredient and asks each CustomReportColumn's GetValue for the formatted
 * cell of a recipe and an ingredient index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using SelroFen;
using PrintPageDesigner;

namespace CustomReportGenerator
{
    /// <summary>
    /// The user's custom reports, kept in the report file between runs. A report is a named list
    /// of columns, each a recipe or ingredient value.
    /// </summary>
    public class CustomReports
    {
        /// <summary>
        /// Starts with a backslash because GetPathName joins it to the folder by plain
        /// concatenation.
        /// </summary>
        private const string OptionsFileName = @"\CustomReports.xml";

        /// <summary>
        /// A public field, so XmlSerializer writes and reads it as the list of reports.
        /// </summary>
        public List<CustomReport> AllReports;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; the list starts empty.
        /// </summary>
        public CustomReports()
        {
            AllReports = new List<CustomReport>();
        }

        public CustomReport FindReport(string theName)
        {
            // Ordinal comparison ignoring case; gives the first match, or null when none matches.
            return AllReports.FirstOrDefault(theReport => string.Equals(theReport.Name, theName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns true only when the file opens and reads as a custom reports file.
        /// </summary>
        public static bool IsReportFileValid(string pathName)
        {
            // Any failure, whether a missing or locked file, bad XML or a different root element,
            // gives false; the object read is discarded.
            try
            {
                using (Stream mystream = File.Open(pathName, FileMode.Open))
                {
                    new XmlSerializer(typeof(CustomReports)).Deserialize(mystream);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the report file; a missing or unreadable file gives an empty set.
        /// </summary>
        public static CustomReports LoadDefaults()
        {
            CustomReports loadedReports;
            try
            {
                // FileMode.Open throws when the file is missing, which lands in the catch below.
                using (Stream mystream = File.Open(GetPathName(), FileMode.Open))
                {
                    loadedReports = (CustomReports)new XmlSerializer(typeof(CustomReports)).Deserialize(mystream);
                }
            }
            catch (Exception)
            {
                // Errors are silent here; a later SaveData writes whatever this set then holds
                // over the file.
                loadedReports = new CustomReports();
            }

            // Ensures callers always get a non-null list, whatever the file held.
            if (loadedReports.AllReports == null)
            {
                loadedReports.AllReports = new List<CustomReport>();
            }
            return loadedReports;
        }

        /// <summary>
        /// Writes the whole set; on failure the error is shown in a message box and false is
        /// returned, and nothing is thrown.
        /// </summary>
        public bool SaveData()
        {
            try
            {
                // FileMode.Create replaces any existing file, so the file holds only this set.
                using (Stream mystream = File.Open(GetPathName(), FileMode.Create))
                {
                    new XmlSerializer(typeof(CustomReports)).Serialize(mystream, this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error saving custom reports:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The report file in the program's data folder (the portable folder in portable mode);
        /// the folder is created if missing.
        /// </summary>
        public static string GetPathName()
        {
            string pathName = DefaultOptions.GetAppDataPath();

            // Creating the folder first keeps SaveData's File.Open from failing on a missing
            // folder.
            if (!Directory.Exists(pathName))
            {
                Directory.CreateDirectory(pathName);
            }

            return pathName + OptionsFileName;
        }
    }

    /// <summary>
    /// A named list of columns.
    /// </summary>
    public class CustomReport
    {
        /// <summary>
        /// FindReport compares it ignoring case; ToString returns it, so lists of reports show
        /// their names.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// A public field, so XmlSerializer writes it; it holds the columns in display order.
        /// </summary>
        public List<CustomReportColumn> Columns;

        /// <summary>
        /// For XmlSerializer.
        /// </summary>
        public CustomReport()
        {
            Columns = new List<CustomReportColumn>();
        }

        public CustomReport(string theName)
        {
            Columns = new List<CustomReportColumn>();
            Name = theName;
        }

        /// <summary>
        /// The clone gets new column objects with the same header and value, so editing one
        /// report's columns does not change the other; the new name is the caller's.
        /// </summary>
        public CustomReport CloneEntry(string newName)
        {
            CustomReport returnValue = new CustomReport(newName);
            foreach (CustomReportColumn theColumn in Columns)
            {
                returnValue.Columns.Add(new CustomReportColumn(theColumn.Header, theColumn.Field));
            }
            return returnValue;
        }

        /// <summary>
        /// Writes the report as tab separated text: a line of column headers, then one line per
        /// recipe, or, when the report has ingredient columns, one line per ingredient of each
        /// recipe with the recipe's values repeated.
        /// </summary>
        public void CreateTextFile(string pathName, IEnumerable<Recipe> theRecipes)
        {
            // A single ingredient column switches the whole file to per-ingredient rows.
            bool byIngredient = Columns.Any(theColumn => theColumn.IsIngredientValue);
            StringBuilder theText = new StringBuilder();

            theText.AppendLine(string.Join("\t", Columns.Select(theColumn => theColumn.Header)));

            foreach (Recipe theRecipe in theRecipes)
            {
                // Per-ingredient rows: a recipe with 3 ingredients gives 3 lines and one with none
                // still gives 1, whose ingredient cells are blank because GetValue returns "" past
                // the last ingredient.
                int lineCount = byIngredient ? Math.Max(1, theRecipe.AllIngredients.Count) : 1;
                for (int ingredientIndex = 0; ingredientIndex < lineCount; ingredientIndex++)
                {
                    // string.Join runs the Select at once, so each cell sees the current
                    // ingredientIndex.
                    theText.AppendLine(string.Join("\t", Columns.Select(theColumn => theColumn.GetValue(theRecipe, ingredientIndex))));
                }
            }

            // Overwrites any file at pathName.
            File.WriteAllText(pathName, theText.ToString());
        }

        /// <summary>
        /// Writes this report alone to a file that ImportReport reads back.
        /// </summary>
        public void ExportReport(string pathName)
        {
            // The root element is a single CustomReport, not the CustomReports of the report file,
            // so each file reads back only with its own serializer type.
            using (Stream mystream = File.Open(pathName, FileMode.Create))
            {
                new XmlSerializer(typeof(CustomReport)).Serialize(mystream, this);
            }
        }

        /// <summary>
        /// Nothing is caught, so a missing or unreadable file throws to the caller.
        /// </summary>
        public static CustomReport ImportReport(string pathName)
        {
            using (Stream mystream = File.Open(pathName, FileMode.Open))
            {
                return (CustomReport)new XmlSerializer(typeof(CustomReport)).Deserialize(mystream);
            }
        }

        /// <summary>
        /// Lists of reports show the report's name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// One column of a report: its header and the recipe or ingredient value it shows. Levels and
    /// percentages are written as percent (70.00 for 70%).
    /// </summary>
    public class CustomReportColumn
    {
        public string Header { get; set; }
        public PictureObject.FieldTypes Field { get; set; }

        /// <summary>
        /// For XmlSerializer.
        /// </summary>
        public CustomReportColumn()
        {
        }

        public CustomReportColumn(string theHeader, PictureObject.FieldTypes theField)
        {
            Header = theHeader;
            Field = theField;
        }

        /// <summary>
        /// The values a column can show: the recipe values, then the ingredient values.
        /// </summary>
        public static PictureObject.FieldTypes[] AllFields
        {
            // Built anew on each call, recipe values first and then ingredient values; the
            // define-column form's drop-down relies on this order being the same when it is filled
            // and when Apply reads it.
            get { return PictureObject.RecipeFields.Concat(PictureObject.IngredientFields).ToArray(); }
        }

        /// <summary>
        /// Worked out from Field, so it is not written to the file.
        /// </summary>
        [XmlIgnore]
        public bool IsIngredientValue
        {
            get { return PictureObject.IngredientFields.Contains(Field); }
        }

        /// <summary>
        /// The column's value for the recipe; ingredient values are taken from the ingredient at
        /// ingredientIndex and are blank past the last one.
        /// </summary>
        public string GetValue(Recipe theRecipe, int ingredientIndex)
        {
            if (IsIngredientValue)
            {
                // Past the last ingredient the cell is blank; CreateTextFile asks for index 0 of a
                // recipe with no ingredients.
                if (ingredientIndex >= theRecipe.AllIngredients.Count)
                {
                    return "";
                }

                RecipeEntry theEntry = theRecipe.AllIngredients[ingredientIndex];
                Ingredient theIngredient = theEntry.RecipeIngredient;
                switch (Field)
                {
                    case PictureObject.FieldTypes.RecipeIngredientPercentage:
                        // Stored fractions are shown as percent: 0.7 gives "70.00".
                        return (theEntry.CalculatedTotalPercentage * 100).ToString("#0.00");
                    case PictureObject.FieldTypes.IngredientAmountToAdd:
                        return theEntry.CalculatedAmountToAdd.ToString("###0.000");
                    case PictureObject.FieldTypes.IngredientDropsToAdd:
                        return theEntry.CalculatedDrops.ToString("###0.0");
                    case PictureObject.FieldTypes.IngredientGramsToAdd:
                        return theEntry.CalculatedGrams.ToString("###0.000");
                    case PictureObject.FieldTypes.IngredientName:
                        return theIngredient.Name;
                    case PictureObject.FieldTypes.IngredientManufacturer:
                        // A blank when the ingredient has no manufacturer entry.
                        return theIngredient.ManEntry == null ? "" : theIngredient.ManEntry.Name;
                    case PictureObject.FieldTypes.IngredientType:
                        return theIngredient.IngredientType.ToString();
                    case PictureObject.FieldTypes.IngredientPGLevel:
                        return (theIngredient.DefaultPGPercentage * 100).ToString("#0.00");
                    case PictureObject.FieldTypes.IngredientVGLevel:
                        return (theIngredient.DefaultVGPercentage * 100).ToString("#0.00");
                    case PictureObject.FieldTypes.IngredientTotalCost:
                        return theIngredient.Cost.ToString("0.00");
                    case PictureObject.FieldTypes.IngredientTotalCostML:
                        // Cost per ml, or 0 when CostMLs is not above 0: a cost of 12 over 30 ml
                        // gives "0.4000".
                        return (theIngredient.CostMLs > 0 ? theIngredient.Cost / theIngredient.CostMLs : 0).ToString("0.0000");
                    case PictureObject.FieldTypes.IngredientNicotineLevel:
                        return theIngredient.DefaultMGNicotineLevel.ToString("#0.00");
                    case PictureObject.FieldTypes.IngredientDropsPerML:
                        return theIngredient.DefaultDropsPerML.ToString("0");
                    case PictureObject.FieldTypes.IngredientDefaultPercentage:
                        return (theIngredient.DefaultPercentage * 100).ToString("#0.00");
                    case PictureObject.FieldTypes.IngredientGramsPerML:
                        return theIngredient.DefaultGramsPerML.ToString("###0.000");
                    case PictureObject.FieldTypes.IngredientNotes:
                        return theIngredient.DefaultNotes;
                }
            }

            // An ingredient value with no case above drops through to here and ends as "", since
            // this switch has only recipe values.
            switch (Field)
            {
                case PictureObject.FieldTypes.RecipeName:
                    return theRecipe.Name;
                case PictureObject.FieldTypes.RecipeRating:
                    return theRecipe.RecipeRating.ToString("0");
                case PictureObject.FieldTypes.RecipeNicotineLevel:
                    return theRecipe.CalculatedNicLevel.ToString("#0.00");
                case PictureObject.FieldTypes.RecipeNotes:
                    return theRecipe.Notes;
                case PictureObject.FieldTypes.RecipePGLevel:
                    return (theRecipe.CalculatedPGLevel * 100).ToString("#0.00");
                case PictureObject.FieldTypes.RecipeVGLevel:
                    return (theRecipe.CalculatedVGLevel * 100).ToString("#0.00");
                case PictureObject.FieldTypes.RecipeFlavorPercentage:
                    return (theRecipe.CalculatedFlavorLevel * 100).ToString("#0.00");
                case PictureObject.FieldTypes.RecipeVolume:
                    return theRecipe.CalculatedAmountToMake.ToString("###0.000");
                case PictureObject.FieldTypes.RecipeCost:
                    return theRecipe.CalculatedCost.ToString("0.00");
                case PictureObject.FieldTypes.RecipeGrams:
                    bool tmpFlag;
                    // The flag that GetTotalWeight returns is not used.
                    return theRecipe.GetTotalWeight(out tmpFlag).ToString("###0.000");
                case PictureObject.FieldTypes.RecipeGramsPerML:
                    bool temp;
                    decimal totalWeight = theRecipe.GetTotalWeight(out temp);
                    // Grams per ml, or 0 for a volume of 0: 62.5 g over 50 ml gives "1.250".
                    return (theRecipe.CalculatedAmountToMake > 0 ? totalWeight / theRecipe.CalculatedAmountToMake : 0).ToString("###0.000");
            }

            // Any value without a case gives an empty cell.
            return "";
        }

        /// <summary>
        /// The value's label with its kind, since recipe and ingredient values share some labels
        /// ("Name").
        /// </summary>
        public static string GetFieldName(PictureObject.FieldTypes theField)
        {
            // Decides recipe or ingredient with the same list as IsIngredientValue.
            return (PictureObject.IngredientFields.Contains(theField) ? "Ingredient - " : "Recipe - ") + PictureObject.GetFieldLabel(theField);
        }

        public override string ToString()
        {
            // Shown in lists as the header followed by the kind and label, such as "Strength
            // (Recipe - ...)".
            return Header + " (" + GetFieldName(Field) + ")";
        }
    }
}
