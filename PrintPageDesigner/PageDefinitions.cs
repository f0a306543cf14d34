/*
 * Holds every saved page layout plus the default font settings, and reads and writes them as XML
 * with XmlSerializer. LoadDefaults tries the user's PageDefinitions.xml first, then the program's
 * DefaultPageDefinitions.xml, and last an empty set. The folder is the portable path in portable
 * mode and a JuiceCalculator folder under the user's application data otherwise, and GetPathName
 * creates it when missing. SaveData writes the whole object back to the user file, showing a
 * message box and returning false on any error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Drawing;
using SelroFen;
using System.Windows.Forms;

namespace PrintPageDesigner
{
    public class PageDefinitions
    {
        /// <summary>
        /// Both constants start with a backslash because they are appended straight onto a folder
        /// path.
        /// </summary>
        private const string OptionsFileName = "\\PageDefinitions.xml";
        private const string SubDirName = "\\JuiceCalculator";

        public List<PageLayout> PageEntries;
        public string DefaultFontName = "Arial";
        public float DefaultFontSize = 12;
        /// <summary>
        /// Left unset, this holds the enum's zero value, FontStyle.Regular.
        /// </summary>
        public FontStyle DefaultFontStyle;
        public XmlColor DefaultFontColor = Color.Black;

        public PageDefinitions()
        {
            PageEntries = new List<PageLayout>();
        }

        /// <summary>
        /// PageLayout does not override Equals, so Remove matches this same instance; an entry that
        /// is not in the list is ignored.
        /// </summary>
        public void DeletePageLayoutEntry(PageLayout deleteLayout)
        {
            // Remove this from the collection
            PageEntries.Remove(deleteLayout);
        }

        public void AddPageLayoutEntry(PageLayout newLayout)
        {
            // PageEntries is a public field and may have been set to null, so a new list is made
            // before adding.
            if (PageEntries == null)
            {
                PageEntries = new List<PageLayout>();
            }

            PageEntries.Add(newLayout);
        }

        public static PageDefinitions LoadDefaults()
        {
            PageDefinitions returnValue;

            // Always get user specified defaults rather than program's
            string defaults = GetPathName();

            try
            {
                XmlSerializer xmlsz = new XmlSerializer(typeof(PageDefinitions));
                Stream s = File.Open(defaults, FileMode.Open);
                returnValue = (PageDefinitions)xmlsz.Deserialize(s);
                s.Close();
                s.Dispose();
            }
            catch
            {
                // Any failure opening or reading the user file, such as a missing file or bad XML,
                // falls back to the program's default file.
                returnValue = LoadProgramDefaults();
            }

            return returnValue;
        }

        private static PageDefinitions LoadProgramDefaults()
        {
            string defaults = "";

            if (DefaultOptions.PortableMode)
            {
                defaults = DefaultOptions.PortablePathName;
                defaults += "\\DefaultPageDefinitions.xml";
            }
            else
            {
                defaults = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                defaults += "\\JuiceCalculator\\DefaultPageDefinitions.xml";
            }

            PageDefinitions returnValue;

            try
            {
                XmlSerializer xmlsz = new XmlSerializer(typeof(PageDefinitions));
                Stream s = File.Open(defaults, FileMode.Open);
                returnValue = (PageDefinitions)xmlsz.Deserialize(s);
                s.Close();
                s.Dispose();
            }
            catch
            {
                // If the program defaults also fail, an empty set with no layouts and the built-in
                // font defaults is used.
                returnValue = new PageDefinitions();
            }

            return returnValue;
        }

        private static string GetPathName()
        {
            string returnValue = "";

            if (DefaultOptions.PortableMode)
            {
                returnValue = DefaultOptions.PortablePathName;
            }
            else
            {
                returnValue = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                returnValue += SubDirName;
            }

            // Creating the folder here means the following open or save targets a directory that
            // exists.
            if (!Directory.Exists(returnValue))
            {
                Directory.CreateDirectory(returnValue);
            }

            returnValue += OptionsFileName;

            return returnValue;
        }

        public bool SaveData()
        {
            string pathName = GetPathName();

            try
            {
                XmlSerializer xmlsz = new XmlSerializer(typeof(PageDefinitions));
                // FileMode.Truncate needs an existing file, so the file is first opened with
                // OpenOrCreate only to make sure it exists, then reopened with Truncate to clear
                // the old content before writing.
                Stream s = File.Open(pathName, FileMode.OpenOrCreate);
                s.Close();
                s.Dispose();

                s = File.Open(pathName, FileMode.Truncate);
                xmlsz.Serialize(s, this);
                s.Close();
                s.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error saving print layouts:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
    }
}
