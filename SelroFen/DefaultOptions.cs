/*
 * Holds the program's user settings and stores them as XML through XmlSerializer, which writes
 * every public read/write property and public field but leaves out the static members and
 * constants. LoadDefaults is the entry point: it finds the file through GetPathName, deserializes
 * it or builds hard-coded defaults on any failure, fills in missing values, and publishes the
 * result in the static CurrentOptions. GetPathName must run before GetAppDataPath can return a
 * portable path, because only GetPathName sets PortableMode and PortablePathName. SaveData writes
 * the instance back to the same path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace SelroFen
{
    public class DefaultOptions
    {
        public enum IngredientDisplayStyles
        {
            TrailingParens,
            LeadingParens,
            TrailingDash,
            LeadingDash,
            None
        }

        public enum IngredientSortOptions
        {
            IngredientManufacturer,
            ManufacturerIngredient,
            IngredientDisplayValue
        }

        public enum RecipePrecedenceValues
        {
            PG,
            VG
        }

        public enum SortRecipeIngredientTypes
        {
            OrderAddedToRecipe,
            OrderByName,
            OrderByPercentage
        }

        public enum PrintDateFormats
        {
            MMDDYY,
            MMDDYYYY,
            DDMMYY,
            DDMMYYYY,
            YYMMDD,
            YYYYMMDD
        }

        public enum LabelInchesMetricValues
        {
            Inches,
            Metric
        }

        public enum OrderByValues
        {
            None,
            Ratings,
            Name,
            RecipeCreateDate,
            RecipeLastMadeDate
        }

        public enum BackupTypes
        {
            ProgramExit,
            BasedOnDays,
            NoBackups
        }

        public enum PreferredMixingMethods
        {
            MLs,
            Drops,
            Grams,
            None
        }

        public bool InventoryWarningsEnabled { get; set; }
        public bool InventoryAlarmAtStartup { get; set; }
        /// <summary>
        /// The initializer supplies the value when the XML has no element for it, because
        /// XmlSerializer builds the object with the parameterless constructor and only assigns the
        /// elements it finds; the backing-field initializers below work the same way.
        /// </summary>
        public bool SteepingWarningsEnabled { get; set; } = true;
        private bool showInventoryAmounts = false;
        public bool ShowInventoryAmounts
        {
            get { return showInventoryAmounts;  }
            set { showInventoryAmounts = value; }
        }
        public bool AccumateCostPerML { get; set; }
        public decimal IngredientDefaultAmountInInventory { get; set; }
        public decimal IngredientDefaultInventoryThreshold { get; set; }
        public bool ShowMinMaxButton { get; set; }

        public string DefaultDirectoryName { get; set; }

        public string DefaultPrintFont { get; set; }
        public string DefaultPrintSize { get; set; }

        private bool printIngredientNotes = true;
        public enum LabelPrintLineNumber
        {
            Line1,
            Line2,
            Line3,
            None
        }
        /// <summary>
        /// Public fields are serialized like properties. Each of the three label items is assigned
        /// a line, by default recipe name on Line1, LabelPrintPGVGNic on Line2 and date on Line3,
        /// and None is also a valid choice.
        /// </summary>
        public LabelPrintLineNumber LabelPrintRecipeName = LabelPrintLineNumber.Line1;
        public LabelPrintLineNumber LabelPrintPGVGNic = LabelPrintLineNumber.Line2;
        public LabelPrintLineNumber LabelPrintDate = LabelPrintLineNumber.Line3;
        public bool PrintIngredientNotes
        {
            get { return printIngredientNotes; }
            set { printIngredientNotes = value; }
        }

        bool printRecipeNotes = true;
        public bool PrintRecipeNotes
        {
            get { return printRecipeNotes; }
            set { printRecipeNotes = value; }
        }
        public bool PrintSingleSpace { get; set; }

        private bool labelSettingsConverted = false;
        public bool LabelSettingsConverted
        {
            get { return labelSettingsConverted; }
            set { labelSettingsConverted = value; }
        }
        public string LabelPrintLastLabelType { get; set; }
        public string LabelPrintLastFontName { get; set; }
        public float LabelPrintLastFontSize { get; set; }
        public Color LabelPrintLastColor { get; set; }
        public bool LabelPrintCenterText { get; set; }
        public List<PrintLabelEntry> AllLabelSheetNames { get; set; }

        public decimal IngredientDefaultPGPercentage { get; set; }
        public decimal IngredientDefaultVGPercentage { get; set; }
        public decimal IngredientDefaultCost { get; set; }
        public decimal IngredientDefaultCostML { get; set; }
        public decimal IngredientDefaultNicotineLevel { get; set; }
        public decimal IngredientDefaultDropsPerML { get; set; }
        public decimal IngredientDefaultPercentage { get; set; }
        public decimal IngredientDefaultGramsPerML { get; set; }
        public decimal RecipeDefaultTargetNicotine { get; set; }
        public decimal RecipeDefaultAmountToMake { get; set; }
        public decimal RecipeDefaultPGPercentage { get; set; }
        public decimal RecipeDefaultVGPercentage { get; set; }
        public bool IngredientDefaultHideGrams { get; set; }
        public bool IngredientDefaultHideDrops { get; set; }
        public bool PercentagesBasedOnTotalVolume { get; set; }
        public RecipePrecedenceValues RecipeDefaultPrecedence { get; set; }
        public string RecipeDefaultTemplate { get; set; }
        public bool OrderByRatings { get; set; }
        public OrderByValues OrderBy
        {
            get { return orderBy;  }
            set { orderBy = value; }
        }

        /// <summary>
        /// Has no initializer, so it is None, the enum's first member, whenever the XML lacks it;
        /// LoadDefaults then derives a value from OrderByRatings.
        /// </summary>
        private OrderByValues orderBy;

        private PreferredMixingMethods preferredMixingMethod = PreferredMixingMethods.None;
        public PreferredMixingMethods PreferredMixingMethod
        {
            get { return preferredMixingMethod;  }
            set { preferredMixingMethod = value; }
        }
        public string LastOpenedFile { get; set; }
        public string LastSelectedRecipeInFile { get; set; }

#region Backup Info
        /// <summary>
        /// NoBackups by default, so IsItTimeForBackup returns false until a schedule is chosen.
        /// </summary>
        BackupTypes backupType = BackupTypes.NoBackups;
        public BackupTypes BackupType
        {
            get { return backupType;  }
            set { backupType = value; }
        }

        /// <summary>
        /// MinValue makes the elapsed time in IsItTimeForBackup enormous, so a BasedOnDays schedule
        /// asks for a backup on its first check.
        /// </summary>
        DateTime lastBackup = DateTime.MinValue;
        public DateTime LastBackup
        {
            get { return lastBackup; }
            set { lastBackup = value; }
        }

        /// <summary>
        /// Days between backups for BasedOnDays; it is compared with fractional elapsed days, so 0
        /// requests a backup on every check.
        /// </summary>
        public int BackupInterval { get; set; }
        public string BackupDirectoryName { get; set; }
        private bool backupLabelDefinitions = false;
        public bool BackupLabelDefinitions
        {
            get { return backupLabelDefinitions; }
            set { backupLabelDefinitions = value; }
        }
        private bool backupJuiceDataFile = true;
        public bool BackupJuiceDataFile
        {
            get { return backupJuiceDataFile; }
            set { backupJuiceDataFile = value; }
        }
        public bool BackupReportsFile { get; set; } = true;
        public int BackupAutoDeleteDays { get; set; }

        private bool backupOptionsFile = false;
        public bool BackupOptionsFiles
        {
            get { return backupOptionsFile; }
            set { backupOptionsFile = value; }
        }
#endregion Backup Info
        /// <summary>
        /// LoadDefaults makes this list non-null on both its read path and its fallback path.
        /// </summary>
        public List<AutoIncrementEntry> AutoIncrementEntries;
        public List<Manufacturer> ManufacturerList { get; set; }
        private IngredientDisplayStyles ingredientDisplayStyle = IngredientDisplayStyles.TrailingParens;
        public IngredientDisplayStyles IngredientDisplayStyle
        {
            get { return ingredientDisplayStyle;  }
            set { ingredientDisplayStyle = value; }
        }

        private bool displayLocationInName = false;
        public bool DisplayLocationInName
        {
            get { return displayLocationInName;  }
            set { displayLocationInName = value; }
        }

        private IngredientSortOptions ingredientSortOption = IngredientSortOptions.IngredientManufacturer;
        public IngredientSortOptions IngredientSortOption
        {
            get { return ingredientSortOption;  }
            set { ingredientSortOption = value; }
        }

        private bool promptForNewIngredientName = true;
        public bool PromptForNewIngredientName
        {
            get { return promptForNewIngredientName;  }
            set { promptForNewIngredientName = value; }
        }

        private bool promptForNewManufacturerName = true;
        public bool PromptForNewManufacturerName
        {
            get { return promptForNewManufacturerName;  }
            set { promptForNewManufacturerName = value; }
        }

        SortRecipeIngredientTypes sortRecipeIngredientsBy = SortRecipeIngredientTypes.OrderAddedToRecipe;
        public SortRecipeIngredientTypes SortRecipeIngredientsBy
        {
            get { return sortRecipeIngredientsBy;  }
            set { sortRecipeIngredientsBy = value; }
        }

        PrintDateFormats printDateFormat = PrintDateFormats.MMDDYY;
        public PrintDateFormats PrintDateFormat
        {
            get { return printDateFormat;  }
            set { printDateFormat = value; }
        }

        LabelInchesMetricValues measurement = LabelInchesMetricValues.Inches;
        public LabelInchesMetricValues Measurement
        {
            get { return measurement; }
            set { measurement = value; }
        }

        List<String> recentFileList = new List<string>();
        public List<string> RecentFileList { get; set; }

        public bool ShowIngredientsAsSubItems { get; set; }
        public bool DisplayIngredientTooltips { get; set; }
        public List<PreSets> PreSetValues { get; set; }
        public DataGridViewSettings EditIngredientSettings { get; set; }

        /// <summary>
        /// Both constants begin with a backslash so they can be appended directly to a folder path
        /// without adding a separator.
        /// </summary>
        private const string OptionsFileName = "\\DefaultOptions.xml";
        private const string SubDirName = "\\JuiceCalculator";

        /// <summary>
        /// Assigned by LoadDefaults and null until that runs; being static, it is never written to
        /// the options file.
        /// </summary>
        public static DefaultOptions CurrentOptions = null;

       /// <summary>
       /// Filled in by GetPathName when the portable indicator file sits next to the executable;
       /// GetAppDataPath reads them afterwards.
       /// </summary>
       public static string PortablePathName = "";
       public static bool   PortableMode = false;
       public const  string PortableSubdirectory = "\\Data";
       public const string PortableFileName = "\\PortableIndicator.xml";

      
        private bool updateLastMadeWhenPrinted = false;
        public bool UpdateLastMadeWhenPrinted
        {
            get { return updateLastMadeWhenPrinted; }
            set { updateLastMadeWhenPrinted = value; }
        }

        /// <summary>
        /// Step of 0.5 used whenever the XML carries no value for this setting.
        /// </summary>
        private decimal ingredientPercentageIncrement = 0.5m;

        public decimal IngredientPercentageIncrement
        {
            get { return ingredientPercentageIncrement; }
            set { ingredientPercentageIncrement = value; }
        }

        private bool autoCheckForUpdates = true;
        public bool AutoCheckForUpdates
        {
            get { return autoCheckForUpdates; }
            set { autoCheckForUpdates = value; }
        }
        private bool panelCollapsed = false;

        public bool PanelCollapsed
        {
            get { return panelCollapsed; }
            set { panelCollapsed = value; }
        }
        private bool filterPanelCollapsed = false;
        public bool FilterPanelCollapsed
        {
            get { return filterPanelCollapsed; }
            set { filterPanelCollapsed = value; }
        }

        private bool disableCustomNumericUpDownMouseWheel = false;
        public bool DisableCustomNumericUpDownMouseWheel
        {
            get { return disableCustomNumericUpDownMouseWheel; }
            set { disableCustomNumericUpDownMouseWheel = value; }
        }

        private bool disableAllNumericUpDownMouseWheel = false;
        public bool DisableAllNumericUpDownMouseWheel
        {
            get { return disableAllNumericUpDownMouseWheel; }
            set { disableAllNumericUpDownMouseWheel = value; }
        }

        private bool disableRecipeIngredientMouseWheel = false;
        public bool DisableRecipeIngredientMouseWheel
        {
            get { return disableRecipeIngredientMouseWheel; }
            set { disableRecipeIngredientMouseWheel = value; }
        }

        private bool disableAllComboBoxesMouseWheel = false;
        public bool DisableAllComboBoxesMouseWheel
        {
            get { return disableAllComboBoxesMouseWheel; }
            set { disableAllComboBoxesMouseWheel = value; }
        }
        private bool adjustInventoryWhenPrinted = false;
        public bool AdjustInventoryWhenPrinted
        {
            get { return adjustInventoryWhenPrinted; }
            set { adjustInventoryWhenPrinted = value; }
        }

        public bool AddToSteepWhenPrinted { get; set; }

        public bool ShowWeightDifferenceMsg { get; set; } = true;

        private bool ingredientLockUnlockEnabled = false;
        public bool IngredientLockUnlockEnabled
        {
            get { return ingredientLockUnlockEnabled;  }
            set { ingredientLockUnlockEnabled = value; }
        }

        private bool recipeLockUnlockEnabled = false;
        public bool RecipeLockUnlockEnabled
        {
            get { return recipeLockUnlockEnabled;  }
            set { recipeLockUnlockEnabled = value; }
        }

        public HotKeyDefinitions UserKeyDefinitions { get; set; }

        public bool AdvPrintLandscape { get; set; }
        public string AdvPrintLabelName { get; set; } = "";
        public string AdvPrintPrinterName { get; set; } = "";
        public int AdvPrintRowNumber { get; set; } = 1;
        public int AdvPrintColNumber { get; set; } = 1;
        public string AdvPrintPaperType { get; set; } = "";
        public bool RememberPrintAdvUseLandscape { get; set; } = true;
        public bool RememberPrintAdvReduceInv { get; set; } = true;
        public bool RememberPrintAdvAddSteep { get; set; } = true;
        public bool RememberPrintAdvUpdateLastMade { get; set; } = true;


        /// <summary>
        /// Decides in a fixed order: NoBackups never, ProgramExit always, and BasedOnDays only when
        /// the days since LastBackup reach BackupInterval.
        /// </summary>
        public bool IsItTimeForBackup()
        {
            if (BackupType == BackupTypes.NoBackups)
            {
                return false;
            }

            if (BackupType == BackupTypes.ProgramExit)
            {
                return true;
            }

            // TotalDays is fractional; with an interval of 7, a last backup 6.5 days ago gives 6.5
            // >= 7, which is false, and at 7.2 days the method returns true.
            if ((DateTime.Now - lastBackup).TotalDays >= BackupInterval)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deserializes an options file from any given path without touching CurrentOptions or
        /// applying LoadDefaults' fill-ins, returning the object, or null on any exception such as
        /// a missing file, malformed XML or a different root element.
        /// </summary>
        public static DefaultOptions IsOptionsFileValid(string pathName)
        {
            Stream theStream = null;
            bool    closeStream = false;

            try
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(DefaultOptions));

                theStream = File.Open(pathName, FileMode.Open);
                // Set only after File.Open succeeds, so the cleanup below closes a stream only
                // when one was actually opened.
                closeStream = true;
                DefaultOptions readOptions = (DefaultOptions)mySerializer.Deserialize(theStream);
                theStream.Close();
                theStream.Dispose();
                return readOptions;
            }
            catch { }

            if (closeStream)
            {
                theStream.Close();
                theStream.Dispose();
            }
            return null;
        }

        /// <summary>
        /// Always returns a usable object, because any exception while opening or deserializing
        /// falls through to hard-coded defaults. Both paths then get the same fill-ins, after which
        /// the result becomes CurrentOptions and the presets and hot keys are initialized against
        /// it.
        /// </summary>
        public static DefaultOptions LoadDefaults()
        {
            DefaultOptions returnValue;
            string         theFilePath = GetPathName();
            try
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(DefaultOptions));
                // FileMode.Open throws when no options file exists yet, which sends a first run
                // into the fallback defaults.
                Stream        theStream = File.Open(theFilePath, FileMode.Open);
                returnValue = (DefaultOptions)mySerializer.Deserialize(theStream);
                // A file written without this element deserializes the list as null; creating it
                // here lets callers add entries without a null check.
                if (returnValue.AutoIncrementEntries == null)
                {
                    returnValue.AutoIncrementEntries = new List<AutoIncrementEntry>();
                }
                theStream.Close();
                theStream.Dispose();
            }
            catch
            {
                // The PG/VG default pairs each add up to 1.00: 1.00 and 0.00 for ingredients, 0.50
                // and 0.50 for recipes.
                returnValue = new DefaultOptions();
                returnValue.IngredientDefaultCost = 0.00m;
                returnValue.IngredientDefaultCostML = 0.00m;
                returnValue.IngredientDefaultDropsPerML = 20.00m;
                returnValue.IngredientDefaultGramsPerML = 1.00m;
                returnValue.IngredientDefaultNicotineLevel = 00.00m;
                returnValue.IngredientDefaultPercentage = 0.10m;
                returnValue.IngredientDefaultPGPercentage = 1.00m;
                returnValue.IngredientDefaultVGPercentage = 0.00m;
                returnValue.IngredientDefaultInventoryThreshold = 0.00m;
                returnValue.IngredientDefaultAmountInInventory = 0.00m;
                returnValue.RecipeDefaultAmountToMake = 30.00m;
                returnValue.RecipeDefaultPGPercentage = 0.50m;
                returnValue.RecipeDefaultTargetNicotine = 24.00m;
                returnValue.RecipeDefaultVGPercentage = 0.50m;
                returnValue.RecipeDefaultPrecedence = RecipePrecedenceValues.PG;
                returnValue.DefaultDirectoryName = GetDefaultJuiceDirectory();
                returnValue.IngredientDefaultHideGrams = true;
                returnValue.IngredientDefaultHideDrops= false;
                returnValue.PercentagesBasedOnTotalVolume = false;
                returnValue.OrderByRatings = false;
                returnValue.PreferredMixingMethod = PreferredMixingMethods.None;
                returnValue.ManufacturerList = null;
                // Fresh options are marked as converted before OneTimeConversion receives them,
                // while loaded options keep whatever value the file held.
                returnValue.LabelSettingsConverted = true;
                returnValue.AutoIncrementEntries = new List<AutoIncrementEntry>();
                returnValue.ShowMinMaxButton = true;
           }

            // Runs on the loaded object and on the fallback object alike.
            LabelSheetDefinitions.OneTimeConversion(returnValue);

            // Null, empty and whitespace-only values count as missing; the size is stored as a
            // string, so the fallback is "12" rather than a number.
            if (returnValue.DefaultPrintFont == null || returnValue.DefaultPrintFont.Trim() == "")
            {
                returnValue.DefaultPrintFont = "Arial";
            }

            if (returnValue.DefaultPrintSize == null || returnValue.DefaultPrintSize.Trim() == "")
            {
                returnValue.DefaultPrintSize = "12";
            }

            // Maps OrderByRatings onto OrderBy when OrderBy is None: true gives Ratings and false
            // gives Name. Because the check runs on every load, a saved None never comes back out
            // of it.
            if (returnValue.OrderBy == OrderByValues.None)
            {
                if (returnValue.OrderByRatings)
                {
                    returnValue.OrderBy = OrderByValues.Ratings;
                }
                else
                {
                    returnValue.OrderBy = OrderByValues.Name;
                }
            }

            string thePath = GetDefaultJuiceDirectory();
            // CurrentOptions must be assigned before InitializePreSets and
            // GetDefaultUserKeyDefinitions, which both operate on it.
            CurrentOptions = returnValue;
            PreSets.InitializePreSets(CurrentOptions);

            CurrentOptions.GetDefaultUserKeyDefinitions();

            return returnValue;
        }

        /// <summary>
        /// Builds the default hot key set only when none came from the file, so deserialized user
        /// definitions are kept unchanged.
        /// </summary>
        private void GetDefaultUserKeyDefinitions()
        {
            if (UserKeyDefinitions != null)
            {
                return;
            }
            UserKeyDefinitions = new HotKeyDefinitions();
            UserKeyDefinitions.AddDefaultKeyEntries();
        }

        /// <summary>
        /// Writes this instance to the path from GetPathName; shows an error box and returns false
        /// on any exception, and returns true otherwise.
        /// </summary>
        public bool SaveData()
        {
            string        theFilePath = GetPathName();

            try
            {
                XmlSerializer mySerializer = new XmlSerializer(typeof(DefaultOptions));
                // OpenOrCreate makes sure the file exists, because FileMode.Truncate below throws
                // on a missing file; truncating first means a shorter XML text leaves no bytes
                // behind from the previous save.
                Stream        theStream = File.Open(theFilePath, FileMode.OpenOrCreate);
                theStream.Close();
                theStream.Dispose();

                theStream = File.Open(theFilePath, FileMode.Truncate);
                mySerializer.Serialize(theStream, this);
                theStream.Close();
                theStream.Dispose();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error saving default options:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Chooses portable mode when PortableIndicator.xml is in the startup folder, giving
        /// &lt;startup&gt;\Data\DefaultOptions.xml, and otherwise the application-data folder plus
        /// \JuiceCalculator\DefaultOptions.xml, creating the folder when needed. It also sets
        /// PortableMode and PortablePathName, and nothing here sets them back to false.
        /// </summary>
        public static string GetPathName()
        {
            string theFilePath = "";
            if (File.Exists(Application.StartupPath + PortableFileName))
            {
                theFilePath = Application.StartupPath + PortableSubdirectory;
                PortablePathName = theFilePath;
                PortableMode = true;
            }
            else
            {
                theFilePath = GetAppDataPath();
            }

            if (!Directory.Exists(theFilePath))
            {
                Directory.CreateDirectory(theFilePath);
            }

            theFilePath += OptionsFileName;
            return theFilePath;
        }

        /// <summary>
        /// Returns only the folder, without the file name, and does not create it; the portable
        /// answer depends on GetPathName having already run in this process.
        /// </summary>
        public static string GetAppDataPath()
        {
            if (PortableMode)
            {
                return PortablePathName;
            }
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + SubDirName;
        }

        /// <summary>
        /// Uses the user's Personal (Documents) folder plus \JuiceCalculator whatever the portable
        /// mode, creating the folder when absent; LoadDefaults uses it as DefaultDirectoryName for
        /// fresh options.
        /// </summary>
        public static string GetDefaultJuiceDirectory()
        {
            string theFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + SubDirName;
            if (!Directory.Exists(theFilePath))
            {
                Directory.CreateDirectory(theFilePath);
            }
            return theFilePath;
        }

    }
}
