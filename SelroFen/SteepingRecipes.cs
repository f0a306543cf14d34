using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace SelroFen
  {
  /// <summary>
  /// Class to track steeping recipes, since recipe or ingredient DB cannot have attributes of steeping, since 
  ///   we use them over and over.  This class and its Serialization instructions will handle persisting 
  ///   multiple steeping instructions for completing JuiceBlender Entries.
  /// </summary>
  public class SteepingRecipeEntry
    {
    /// <summary>
    /// Name of the recipe being steeped
    /// </summary>
    public string RecipeName { get; set; }
    /// <summary>
    /// when was the recipe created
    /// </summary>
    public DateTime SteepStarted { get; set; }
    /// <summary>
    /// How many days to allow for steeping sgtep before playing or declaring the brew done.
    /// </summary>
    public int DaysToSteep { get; set; }
    
    /// <summary>
    /// this calculated property does the final work in adding the no of days steep to no of steep days
    /// or date when the juice recipe blender entry was created.
    /// </summary>
    public DateTime SteepCompleted { get { return GetSteepCompleteTime(); } }

    /// <summary>
    /// For my future Display needs, this calcuates if noy done, steep left in days
    /// </summary>
    public int DaysRemaining { get { return GetDaysRemaining(); } }

    //used if the serializzation needs to create  a null entry for a new recipe
    public SteepingRecipeEntry() { }
    /// <summary>
    /// The working constructor when the STeepStarted Date is not yet set.
    /// </summary>
    /// <param name="recipeName"></param>
    /// <param name="daysToSteep"></param>
    public SteepingRecipeEntry(string recipeName, int daysToSteep)
      {
      // Sets SteepStarted to the current local time, so the completion date counts from the moment
      // this entry is built.
      this.RecipeName = recipeName;
      this.SteepStarted = DateTime.Now;
      this.DaysToSteep = daysToSteep;
      }

    private DateTime GetSteepCompleteTime()
      {
      return SteepStarted.AddDays(DaysToSteep);
      }

    /// <summary>
    /// Compares calendar dates only, so the time of day is ignored: started 10 May with 14 days
    /// gives 24 May, and on 20 May that is 4. Past the completion date it stays at 0, never
    /// negative.
    /// </summary>
    private int GetDaysRemaining()
      {
      TimeSpan steepTime = this.SteepCompleted.Date - DateTime.Now.Date;
      return steepTime.Days > 0 ? steepTime.Days : 0; // if days left is negative , just return zero
      }
    }

  /// <summary>
  /// this class is used to serialize SteepingRecipes and is the "Container" that can be serialized
  /// </summary>
  public class SteepingRecipes
    {
    public const string SteepingFileName = "\\SteepingRecipes.xml";
    private const string SubDirName = "\\JuiceCalculator";

    public static string PortablePathName = "" ;
    public static bool PortableMode = false;

    public const string PortableSubdirectory = "\\Data";
    public const string PortableFileName = "\\PortableIndicator.xml";

    // the collection of entries, either loaded or created new
    public List<SteepingRecipeEntry> AllSteepingRecipes { get; set; }

    // Set when the file exists but could not be read, so SaveData leaves that file as it is.
    bool FileUnreadable = false;

    public SteepingRecipes()
      {
      AllSteepingRecipes = new List<SteepingRecipeEntry>();
      }

    public void AddNewRecipe(SteepingRecipeEntry steepingRecipe)
      {
      AllSteepingRecipes.Add(steepingRecipe);
      // Keeps the list sorted by days left, then by name. Because it depends on today's date, the
      // order can drift over time until the next add.
      AllSteepingRecipes = AllSteepingRecipes.OrderBy(theEntry => (theEntry.DaysRemaining)).ThenBy(theEntry => (theEntry.RecipeName)).ToList();
      }

    public void AddNewRecipe(Recipe recipeEntry, int daysToSteep) 
      {
      AllSteepingRecipes.Add(new SteepingRecipeEntry(recipeEntry.ToString(),daysToSteep));
      AllSteepingRecipes = AllSteepingRecipes.OrderBy(theEntry => (theEntry.DaysRemaining)).ThenBy(theEntry => (theEntry.RecipeName)).ToList();
      }

    public void DeleteSteepingRecipe(SteepingRecipeEntry theEntry)
      {
      // Removes by reference, because the entry type does not override Equals. Deleting an entry
      // that is not in the list does nothing.
      AllSteepingRecipes.Remove(theEntry);
      }

    /// <summary>
    /// Load the relevant steeping recipes (list)
    /// </summary>
    /// <returns></returns>
    static public SteepingRecipes LoadDefaults()
      {
      SteepingRecipes resultSteepingRecipes;
      string pathName = GetPathName();
      Stream loadStream = null;

      // A missing file gives an empty list and no message, so a first run simply starts empty.
      // If the file exists but cannot be read, the error is shown and the empty list in its place
      // is never saved over it.
      try
        {
        XmlSerializer serializer = new XmlSerializer(typeof(SteepingRecipes));
        loadStream = File.Open(pathName, FileMode.Open);
        resultSteepingRecipes = (SteepingRecipes)serializer.Deserialize(loadStream);
        loadStream.Close();
        loadStream.Dispose();
        } 
      catch (Exception reason)
        {
        if (loadStream != null)
          loadStream.Close();
        resultSteepingRecipes = new SteepingRecipes();
        if (File.Exists(pathName))
          {
          MessageBox.Show("Error loading steeping recipes:\n" + reason.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          resultSteepingRecipes.FileUnreadable = true;
          }
        }      
      
      return resultSteepingRecipes;
      }

    public bool SaveData()
      {
      string pathName = GetPathName();
      if (FileUnreadable)
        {
        MessageBox.Show("Error saving steeping recipes:\nThe file could not be read when the list was loaded, so it is left as it is.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
        }

      try
        {
        XmlSerializer serializer = new XmlSerializer(typeof(SteepingRecipes));
        // Opens the file once so it exists, because FileMode.Truncate throws on a missing file.
        // The second open then clears the old contents before writing.
        Stream steepingStream = File.Open(pathName, FileMode.OpenOrCreate);
        steepingStream.Close();
        steepingStream.Dispose();
        steepingStream = File.Open(pathName, FileMode.Truncate);
        serializer.Serialize(steepingStream, this);
        steepingStream.Close();
        steepingStream.Dispose();
        }
      catch (Exception reason)
        {
        MessageBox.Show("Error saving steeping recipes:\n" + reason.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
        }

      return true;
      }

    /// <summary>
    /// Besides returning the path, this sets PortableMode and PortablePathName and creates the
    /// folder. Once portable mode is set, nothing in this code turns it off again.
    /// </summary>
    public static string GetPathName()
      {
      string resultString = "";
      // check the exe startup directory for file PortableIndicator.XML
      if (File.Exists(Application.StartupPath + PortableFileName))
        {
        // In portable mode, data goes in a Data folder next to the program, not in the user's
        // profile.
        resultString = Application.StartupPath + PortableSubdirectory;
        PortablePathName = resultString;
        PortableMode = true;
        }
      else
        resultString = GetAppDataPath();
        
      // make the dir if needed.
      if (! Directory.Exists(resultString))
        {
        Directory.CreateDirectory(resultString);
        }
      // SteepingFileName starts with a backslash, so plain string joining gives a valid path.
      resultString += SteepingFileName;
      return resultString;
      }

    // Added in version 5.1, I will use appData for full and data for portable to simplyfy
    public static string GetAppDataPath()
      {
      // Returns PortablePathName only after GetPathName has found the indicator file. Before that,
      // the profile folder is used.
      if (PortableMode)
        return PortablePathName;
      return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + SubDirName;
      }
    }
  }
