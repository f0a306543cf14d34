/*
 * Keeps a shopping list of ingredient and hand-entered items, together with a list of vendors, in
 * one XML file written and read with XmlSerializer. LoadList reads the file once and caches the
 * result in a static field, so AddItemToList and later loads work on the same instance until a
 * forced reload. SaveData writes that instance back. GetPathName picks the folder: a data
 * subfolder beside the executable when a portable indicator file is present there, otherwise a
 * folder under the user's application data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SelroFen
{
    /// <summary>
    /// One line of the shopping list, either copied from an ingredient or entered by hand as Other.
    /// </summary>
    public class ShoppingItem
    {
        public enum ShoppingTypes { Ingredient, Other };
        public String Vendor { get; set; }

        public String ItemName { get; set; }

        public ShoppingTypes ItemType { get; set; }

        public Int32 Quantity { get; set; }

        public Decimal CostPerItem { get; set; }

        public Ingredient IngredientItem { get; set; }

        /// <summary>
        /// Needed by XmlSerializer and used for hand-entered items.
        /// </summary>
        public ShoppingItem()
        {
            ItemType = ShoppingTypes.Other;
        }

        public ShoppingItem(Ingredient theIngredient)
        {
            Vendor = theIngredient.Vendor;
            ItemName = theIngredient.ToString();
            ItemType = ShoppingTypes.Ingredient;
            // The decimal-to-int cast drops any fraction toward zero, so a CostMLs of 30.9 gives a
            // quantity of 30; a value outside the Int32 range throws OverflowException.
            Quantity = (Int32)theIngredient.CostMLs;
            CostPerItem = theIngredient.CostPerML;
            IngredientItem = theIngredient;
        }
    }

    public class ShoppingList
    {
        /// <summary>
        /// Each of these names starts with a backslash because it is appended directly to a folder
        /// path.
        /// </summary>
        private const string ShoppingFileName = "\\ShoppingList.xml";
        private const string SubDirName = "\\JuiceCalculator";
        public const string PortableSubdirectory = "\\Data";
        public const string PortableFileName = "\\PortableIndicator.xml";
        /// <summary>
        /// Shared instance returned by LoadList until a forced reload replaces it.
        /// </summary>
        static ShoppingList LastLoadedShoppingList = null;
        /// <summary>
        /// Set when the list file exists but could not be read, so SaveData leaves that file as it is.
        /// </summary>
        bool FileUnreadable = false;

        /// <summary>
        /// These stay at their defaults until GetPathName has found the indicator file.
        /// </summary>
        public static string PortablePathName = "";
        public static bool PortableMode = false;

        #region Properties
        public List<ShoppingItem> AllItems { get; set; }
        public List<String> AllVendors { get; set; }

        #endregion

        #region 'Serializable' Methods

        public static Boolean AddItemToList(ShoppingItem newItem)
        {
            // The cached list is used when there is one, so the new item joins the same instance
            // other callers see.
            ShoppingList shoppingList = ShoppingList.LoadList();

            // Null or blank names skip the duplicate check and are added without asking.
            if(newItem.ItemName != null && newItem.ItemName.Trim() != "")
            {
                 // Duplicates are matched on the exact name, with case and spacing counting.
                 ShoppingItem p = (from v in shoppingList.AllItems
                                where(v.ItemName == newItem.ItemName)
                                select v).FirstOrDefault<ShoppingItem>();

                 if(p != null)
                 {
                     // Answering Yes falls through, and the second copy is added.
                     if (MessageBox.Show("Duplicate item " + newItem.ItemName + " already in shopping list. Do you want to add it anyway?", "Duplicate",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                     {
                         return(false);
                     }
                 }
            }

            shoppingList.AddItemToShoppingList(newItem);
            shoppingList.SaveData();

            return(true);
        }

        /// <summary>
        /// Remove a vendor from the vendor list
        /// </summary>
        public Boolean RemoveVendor(String vendorName, JuiceData ourJuiceData, out String errorMsg)
        {
            // A vendor can be removed only when no shopping item and no ingredient in ourJuiceData
            // names it. Stored names are trimmed and both sides are upper-cased before comparing,
            // so an item vendor of " acme " blocks removing "ACME".
            errorMsg = "";

            //Check to see if it is currently being referenced by any ShoppingItems
            List<ShoppingItem> allItemsMatching = (from v in AllItems
                                   where (v.Vendor != null && v.Vendor.Trim().ToUpper() == vendorName.ToUpper())
                                   select v).ToList();
            if(allItemsMatching.Count > 0)
            {
                errorMsg = "Vendor is being referenced by " + allItemsMatching.Count.ToString("#,##0") + " items in the shopping list and cannot be removed.";
                return(false);
            }

            //Check to see if it is currently being referenced by any ingredients
            List<Ingredient> allIngsMatching = (from v in ourJuiceData.AllAvailableIngredients
                                                   where (v.Vendor != null && v.Vendor.Trim().ToUpper() == vendorName.ToUpper())
                                                   select v).ToList();
            if (allIngsMatching.Count > 0)
            {
                errorMsg = "Vendor is being referenced by " + allIngsMatching.Count.ToString("#,##0") + " ingredients and cannot be removed.";
                return (false);
            }

            // A null vendor list counts as success, and so does a name that is not found in it.
            if (AllVendors == null)
                return (true);

            String entry = (from v in AllVendors
                                     where (v.Trim().ToUpper() == vendorName.ToUpper())
                                     select v).FirstOrDefault<String>();

            if(entry == null)
                return(true);

            // Only the first matching name is removed, and the file is saved only when something
            // was removed.
            AllVendors.Remove(entry);
            SaveData();

            return(true);
        }

        public void AddItemToShoppingList(ShoppingItem newItem)
        {
            AllItems.Add(newItem);
        }

        public void ClearAllItems()
        {
            AllItems.Clear();
        }

        public void DeleteItem(ShoppingItem theItem)
        {
            AllItems.Remove(theItem);
        }

        /// <summary>
        /// If forceReload is false we use the last loaded shopping list if it was loaded
        /// </summary>
        /// <param name="forceReload"></param>
        public static ShoppingList LoadList(Boolean forceReload = false)
        {
            // forceReload skips the cache, rereads the file and replaces the cached instance.
            if (forceReload == false && LastLoadedShoppingList != null)
            {
                return (LastLoadedShoppingList);
            }

            ShoppingList loadClass;
            string sPath = GetPathName();
            System.IO.Stream readerShip = null;

            try
            {
                XmlSerializer ship = new XmlSerializer(typeof(ShoppingList));
                readerShip = System.IO.File.Open(sPath, FileMode.Open);
                // A file that contains a DTD makes the reader throw, which lands in the catch
                // below; with no resolver set, no external resources are fetched.
                System.Xml.XmlReader safeReader = System.Xml.XmlReader.Create(readerShip, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null });
                loadClass = (ShoppingList)ship.Deserialize(safeReader);
                readerShip.Close();
                readerShip.Dispose();
            }
            catch (Exception err)
            {
                // A missing file gives an empty list. A file that exists but cannot be read is
                // reported, and the empty list in its place is never saved over it. AllVendors
                // stays null in both cases.
                if (readerShip != null)
                    readerShip.Close();
                loadClass = new ShoppingList();
                loadClass.AllItems = new List<ShoppingItem>();
                if (File.Exists(sPath))
                {
                    MessageBox.Show("Error loading shopping list:\n" + err.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    loadClass.FileUnreadable = true;
                }
            }

            // Failed loads are cached too, so a FileUnreadable flag stays with every later
            // non-forced load.
            LastLoadedShoppingList = loadClass;
            return (loadClass);
        }

        public bool SaveData()
        {
            string path = GetPathName();
            if (FileUnreadable)
            {
                MessageBox.Show("Error saving shopping list:\nThe file could not be read when the list was loaded, so it is left as it is.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return (false);
            }

            try
            {
                //Need to empty out the file first
                XmlSerializer writer = new XmlSerializer(typeof(ShoppingList));
                // FileMode.Truncate throws when the file does not exist, so this first open only
                // makes sure the file is there before the second open empties it.
                Stream file = System.IO.File.Open(path, FileMode.OpenOrCreate);
                file.Close();
                file.Dispose();

                file = System.IO.File.Open(path, FileMode.Truncate);
                // Writes the public fields and properties, including AllVendors; the private
                // FileUnreadable flag and the static fields are not written.
                writer.Serialize(file, this);
                file.Close();
                file.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error saving shopping list:\n" + err.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return (false);
            }

            return (true);
        }
        #endregion

        /// <summary>
        /// Retrieve path and filename we store our data to
        /// </summary>
        static string GetPathName()
        {
            string sPath = "";
            
            // Only the presence of the indicator file is checked; its contents are not read.
            if(File.Exists(Application.StartupPath + PortableFileName))
            {
                sPath = Application.StartupPath + PortableSubdirectory;

                // Nothing here clears these statics, so once portable mode is detected it stays on
                // for the rest of the process.
                PortablePathName = sPath;
                PortableMode = true;
            }
            else
            {
                sPath = GetAppDataPath();
            }

            if (!Directory.Exists(sPath))
                Directory.CreateDirectory(sPath);

            sPath += ShoppingFileName;

            return(sPath);
        }

        /// <summary>
        /// Get full path where we load/save ourselves from referenced classes
        /// </summary>
        /// <returns></returns>
        public static string GetAppDataPath()
        {
            // Returns the portable folder only after GetPathName has detected portable mode in
            // this process; before that it gives the application data folder even when the
            // indicator file exists.
            if (ShoppingList.PortableMode)
                return (ShoppingList.PortablePathName);

            return (Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + SubDirName);
        }

        /// <summary>
        /// Gets the default juice load directory - and creates it if it does not exist
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultJuiceDirectory()
        {
            // Uses the user's documents folder (SpecialFolder.Personal) and ignores portable mode.
            string defaultDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + SubDirName; 
            
            if (!Directory.Exists(defaultDir))
                Directory.CreateDirectory(defaultDir);

            return (defaultDir);
        }

    }
}
