/*
 * Holds the list of label layouts and the last selected label name, stored as XML through
 * XmlSerializer in a file in a per-user application data subfolder, or in the portable-mode
 * folder. LoadDefaults reads that file and falls back to an empty instance on any failure. It then
 * makes sure at least one entry exists and runs the PG/VG conversion on each entry. SaveData
 * writes the instance back to the same path. Both get the path from GetPathName, which creates the
 * folder first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SelroFen
{
	public class LabelDefinitions
	{

		/// <summary>
		/// Both names begin with a backslash because GetPathName joins them to folder paths by
		/// plain string concatenation.
		/// </summary>
		private const string OptionsFileName = @"\LabelDefinitions.xml";
		private const string SubDirName = @"\JuiceCalculator";

		/// <summary>
		/// A public field, so XmlSerializer reads and writes it; LoadDefaults replaces a null list
		/// with an empty one.
		/// </summary>
		public List<LabelEntry> AllLabelEntries;

		public string LastSelectedLabelName { get; set; }

		public void RemoveLabelEntry(LabelEntry theEntry)
		{
			AllLabelEntries.Remove(theEntry);
		}

		public LabelEntry CreateNewLabelEntry(string theName)
		{
			LabelEntry theEntry = new LabelEntry(theName);
			AllLabelEntries.Add(theEntry);
			// Assigns a new sorted list, so any reference to the old list misses the change;
			// OrderBy is stable, so duplicate names keep their insertion order.
			AllLabelEntries = AllLabelEntries.OrderBy(entry => entry.Name).ToList();
			return theEntry;
		}

		/// <summary>
		/// Returns true only when the file opens and deserializes as LabelDefinitions, and the
		/// result is thrown away; a missing file or bad XML gives false.
		/// </summary>
		public static bool IsLabelFileValid(string pathName)
		{

			bool isOpened = false;
			Stream mystream = null;
			try
			{
				XmlSerializer ourSerializer = new XmlSerializer(typeof(LabelDefinitions));
				mystream = File.Open(pathName, FileMode.Open, FileAccess.Read);
				isOpened = true;
				LabelDefinitions theOptions = (LabelDefinitions)ourSerializer.Deserialize(mystream);
				mystream.Close();
				// Cleared right after Close so the catch block does not close the stream a second
				// time.
				isOpened = false;
				mystream.Dispose();
				return true;
			}
			catch (Exception)
			{
				if (isOpened == true)
				{
					mystream.Close();
					mystream.Dispose();
				}
			}

			return false;
		}

		public static LabelDefinitions LoadDefaults()
		{
			LabelDefinitions loadedOptions;
			string pathName = GetPathName();
			bool isOpened = false;
			Stream mystream = null;
			try
			{
				XmlSerializer ourSerializer = new XmlSerializer(typeof(LabelDefinitions));
				mystream = File.Open(pathName, FileMode.Open);
				isOpened = true;
				loadedOptions = (LabelDefinitions)ourSerializer.Deserialize(mystream);
				mystream.Close();
				isOpened = false;
				mystream.Dispose();
			}
			catch (Exception)
			{
				if (isOpened == true)
				{
					mystream.Close();
					mystream.Dispose();
				}
				// Reached on first run when no file exists yet, or when the XML is unreadable.
				loadedOptions = new LabelDefinitions();
			}

			if (loadedOptions.AllLabelEntries == null)
			{
				loadedOptions.AllLabelEntries = new List<LabelEntry>();
			}
			// An empty list gets one "SampleLabel" entry; if Sample.jpg is in the application's
			// base directory, it is attached as a 32 by 32 image on the left.
			if (loadedOptions.AllLabelEntries.Count == 0)
			{
				//Create one 
				LabelEntry newEntry = new LabelEntry("SampleLabel");
				//See if the sample.jpg exists
				string testPath = AppDomain.CurrentDomain.BaseDirectory + @"\Sample.jpg";
				if (File.Exists(testPath) == true)
				{
					newEntry.ImagePathName = testPath;
					newEntry.ImageHeight = 32;
					newEntry.ImageWidth = 32;
					newEntry.ImageLocation = LabelEntry.ImageValues.Left;
					newEntry.ImageShow = true;
				}
				loadedOptions.AllLabelEntries.Add(newEntry);
			}

			foreach (LabelEntry tempEntry in loadedOptions.AllLabelEntries)
			{
				tempEntry.ConvertPGVGValues();
			}
			return loadedOptions;
		}

		public bool SaveData()
		{
			string pathName = GetPathName();
			try
			{
				XmlSerializer ourSerializer = new XmlSerializer(typeof(LabelDefinitions));
				// Truncate needs an existing file, so this first open makes sure the file is
				// there. Truncate then empties it, so a shorter document leaves no old bytes at
				// the end.
				Stream mystream = File.Open(pathName, FileMode.OpenOrCreate);			//Open/create the file
				mystream.Close();
				mystream.Dispose();

				mystream = File.Open(pathName, FileMode.Truncate);							//open and erase the file
				ourSerializer.Serialize(mystream, this);
				mystream.Close();
				mystream.Dispose();
			}
			catch (Exception ex)
			{
				// Failures are shown in a message box and reported as false; nothing is rethrown.
				MessageBox.Show("Error saving label sheet definitions:\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		public static string GetPathName()
		{
			string pathName = "";
			if (DefaultOptions.PortableMode == true)
			{
				pathName = DefaultOptions.PortablePathName;
			}
			else
			{
				// get the path to application data/JuiceCalculator
				pathName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
				pathName += LabelDefinitions.SubDirName;
			}


			// Creates the folder so that both loading and saving can open the file inside it.
			if (!Directory.Exists(pathName))
			{
				Directory.CreateDirectory(pathName);
			}

			// add the filename
			pathName += LabelDefinitions.OptionsFileName;
			return pathName;
		}


	}
}
