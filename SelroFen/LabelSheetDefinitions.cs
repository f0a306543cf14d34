/*
 * Holds the label printing preferences and the list of label sheet layouts, and stores them as XML
 * in a file under the application data folder or the portable path. LoadDefaults reads that file,
 * or starts from a blank instance when reading fails, then passes the sheet list to
 * PrintLabelEntry.MergeWithDefaultEntries. SaveData writes the whole object back.
 * OneTimeConversion moves the same settings out of DefaultOptions into this file and marks
 * DefaultOptions so the move does not repeat. XmlSerializer writes the public read/write
 * properties and the public fields, so adding one changes the file format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace SelroFen
{
    public class LabelSheetDefinitions
    {
        /// <summary>
        /// Which printed line an item goes on; None leaves the item off the label.
        /// </summary>
        public enum LabelPrintLineNumber
        {
            Line1,
            Line2,
            Line3,
            None
        }
        #region Variables
        /// <summary>
        /// Both constants begin with a backslash because GetPathName appends them directly to a
        /// folder path.
        /// </summary>
        private const string OptionsFileName = "\\LabelSheetDefinitions.xml";
        private const string SubDirName = "\\JuiceCalculator";
        public string LastSelectedPaperName { get; set; }
        public string LabelPrintLastLabelType { get; set; }
        public string LabelPrintLastFontName { get; set; }
        public float LabelPrintLastFontSize { get; set; }
        public Color LabelPrintLastColor { get; set; }
        /// <summary>
        /// XmlSerializer writes these public fields too, and a file that lacks them leaves these
        /// initial values in place.
        /// </summary>
        public LabelPrintLineNumber LabelPrintRecipeName = LabelPrintLineNumber.Line1;
        public LabelPrintLineNumber LabelPrintPGVGNic = LabelPrintLineNumber.Line2;
        public LabelPrintLineNumber LabelPrintDate = LabelPrintLineNumber.Line3;
        public LabelPrintLineNumber LabelPrintLDate = LabelPrintLineNumber.None;
        public bool LabelPrintCenterText { get; set; }
        /// <summary>
        /// OneTimeConversion sorts this list by LabelName before saving it.
        /// </summary>
        public List<PrintLabelEntry> AllLabelSheetNames { get; set; }        
        #endregion
        public static bool IsSheetFileValid(string pathName)
        {
            // OurTry records that the stream was opened, so the catch block only closes a stream
            // that exists.
            bool OurTry = false;
            Stream AutosaveFile = null;
            LabelSheetDefinitions OurLoadedRecords;
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(LabelSheetDefinitions));
                AutosaveFile = File.Open(pathName, FileMode.Open, FileAccess.Read);
                OurTry = true;
                // The result only proves that the file parses and is then discarded.
                OurLoadedRecords = (LabelSheetDefinitions)s.Deserialize(AutosaveFile);
                AutosaveFile.Close();
                AutosaveFile.Dispose();

                return true;
            }
            catch
            {
                if (OurTry == true)
                {
                    AutosaveFile.Close();
                    AutosaveFile.Dispose();
                }

                // Any failure, whether in opening or in parsing, reports the file as invalid.
                return false;
            }
        }
        /// <summary>
        /// Never returns null: a missing, locked or unparseable file yields a new instance with
        /// default values.
        /// </summary>
        public static LabelSheetDefinitions LoadDefaults()
        {
            LabelSheetDefinitions rEntry;
            string theFilename = LabelSheetDefinitions.GetPathName();
            bool OurTry = false;
            Stream AutosaveFile = null;

            try
            {
                XmlSerializer s = new XmlSerializer(typeof(LabelSheetDefinitions));
                AutosaveFile = File.Open(theFilename, FileMode.Open);
                OurTry = true;
                rEntry = (LabelSheetDefinitions)s.Deserialize(AutosaveFile);
                AutosaveFile.Close();
                // Cleared right after Close so that a failure in Dispose does not make the catch
                // block close the stream again.
                OurTry = false;
                AutosaveFile.Dispose();
            }
            catch
            {
                if (OurTry == true)
                {
                    AutosaveFile.Close();
                    AutosaveFile.Dispose();
                }
                rEntry = new LabelSheetDefinitions();
            }
            // A file without a sheet list, or a fresh instance, gives a null list, and the merge
            // call and later loops need a real list.
            if (rEntry.AllLabelSheetNames == null)
            {
                rEntry.AllLabelSheetNames = new List<PrintLabelEntry>();
            }
            PrintLabelEntry.MergeWithDefaultEntries(rEntry.AllLabelSheetNames);
            return rEntry;
        }
        public bool SaveData()
        {
            string theFilename = LabelSheetDefinitions.GetPathName();
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(LabelSheetDefinitions));
                // Opening with OpenOrCreate first makes sure the file exists, because
                // FileMode.Truncate throws when the file is missing.
                Stream AutosaveFile = File.Open(theFilename, FileMode.OpenOrCreate);
                AutosaveFile.Close();
                AutosaveFile.Dispose();
                // Truncating empties the old contents, so a shorter document leaves no trailing
                // XML from the previous save.
                AutosaveFile = File.Open(theFilename, FileMode.Truncate);
                s.Serialize(AutosaveFile, this);
                AutosaveFile.Close();
                AutosaveFile.Dispose();
            }
            catch (Exception ex)
            {
                // Failures are shown to the user and reported to the caller through the false
                // return.
                MessageBox.Show("Error saving label sheet definitions:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Creates the folder when it is missing, so callers can open the returned path at once;
        /// outside portable mode the path is the application data folder, then SubDirName, then
        /// OptionsFileName.
        /// </summary>
        public static string GetPathName()
        {
            string theFilePath = "";
            if (DefaultOptions.PortableMode)
            {
                theFilePath = DefaultOptions.PortablePathName;
                }
            else
            {
                theFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                theFilePath += SubDirName;
                }

            if (Directory.Exists(theFilePath) == false)
            {
                Directory.CreateDirectory(theFilePath);
            }
            theFilePath += OptionsFileName;
            return theFilePath;
        }
        /// <summary>
        /// Copies label settings from DefaultOptions into this file once. The flag stops it from
        /// running again, and the old sheet list is dropped from DefaultOptions in memory on every
        /// call unless saving the new file fails.
        /// </summary>
        public static void OneTimeConversion(DefaultOptions ourDefaultOptions)
        {
            // Already converted: the old list is cleared in memory only, and nothing is saved.
            if (ourDefaultOptions.LabelSettingsConverted == true)
            {
                ourDefaultOptions.AllLabelSheetNames = null;
                return;
            }
            LabelSheetDefinitions ourSheetDefinitions = LabelSheetDefinitions.LoadDefaults();
            if ((ourSheetDefinitions.LabelPrintLastFontName == null) || (ourSheetDefinitions.LabelPrintLastFontName == ""))  // Haven't been saved yet
            {
                ourSheetDefinitions.LabelPrintLastFontName = ourDefaultOptions.LabelPrintLastFontName;
                ourSheetDefinitions.LabelPrintLastLabelType = ourDefaultOptions.LabelPrintLastLabelType;
                ourSheetDefinitions.LabelPrintLastFontSize = ourDefaultOptions.LabelPrintLastFontSize;
                ourSheetDefinitions.LabelPrintLastColor = ourDefaultOptions.LabelPrintLastColor;
                ourSheetDefinitions.LabelPrintRecipeName = LabelSheetDefinitions.TranslateLineNumber(ourDefaultOptions.LabelPrintRecipeName);
                ourSheetDefinitions.LabelPrintPGVGNic = LabelSheetDefinitions.TranslateLineNumber(ourDefaultOptions.LabelPrintPGVGNic);
                ourSheetDefinitions.LabelPrintDate = LabelSheetDefinitions.TranslateLineNumber(ourDefaultOptions.LabelPrintDate);
                ourSheetDefinitions.LabelPrintCenterText = ourDefaultOptions.LabelPrintCenterText;
            }
            // Old sheets are added only when no sheet with the same LabelName exists yet, so
            // entries already in this file win over the DefaultOptions copies.
            foreach (PrintLabelEntry anEntry in ourDefaultOptions.AllLabelSheetNames)
            {
                PrintLabelEntry theEntry = ourSheetDefinitions.AllLabelSheetNames.Where(theRecord => theRecord.LabelName == anEntry.LabelName).FirstOrDefault();
                if (theEntry == null)
                {
                    ourSheetDefinitions.AllLabelSheetNames.Add(anEntry); //If we didn't find a record to match, add it
                }
            }
            // Sorted by name before saving, so the appended entries do not stay at the end.
            ourSheetDefinitions.AllLabelSheetNames = ourSheetDefinitions.AllLabelSheetNames.OrderBy(sEntry => sEntry.LabelName).ToList();
            if (!ourSheetDefinitions.SaveData())
            {
                // After a failed save the flag stays unset, so the next call tries the conversion
                // again.
                return;
            }

            // The flag is set only after this file has been saved, and DefaultOptions is then
            // saved with it.
            ourDefaultOptions.LabelSettingsConverted = true;
            ourDefaultOptions.AllLabelSheetNames = null;
            ourDefaultOptions.SaveData();
        }
        /// <summary>
        /// Maps the DefaultOptions line values onto this class's enum by name; any value other than
        /// Line1, Line2 or Line3 becomes None.
        /// </summary>
        private static LabelPrintLineNumber TranslateLineNumber(DefaultOptions.LabelPrintLineNumber line)
        {
            switch (line)
            {
                case DefaultOptions.LabelPrintLineNumber.Line1:
                    return (LabelSheetDefinitions.LabelPrintLineNumber.Line1 );
                case DefaultOptions.LabelPrintLineNumber.Line2:
                    return (LabelSheetDefinitions.LabelPrintLineNumber.Line2 );
                case DefaultOptions.LabelPrintLineNumber.Line3:
                    return (LabelSheetDefinitions.LabelPrintLineNumber.Line3 );
            }
            return LabelPrintLineNumber.None;
        }
    }
}
