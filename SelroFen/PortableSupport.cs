using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace SelroFen
{
    /// <summary>
    /// this copies the files and directories required to share the application
    /// on a portable device the the PortableSupport directory is copied to the directory
    /// specified by the user.
    /// </summary>
    /// 
    public static class PortableSupport
    {
        // this list has to be updated every time a new file is added or removed from the EXE's directory
        private static string[]
            EXEFolderFiles = new string[] 
            {
                "EJuiceCalculator.exe",
                "EjuiceTemplate.xlsx",
                "ImportTemplate.xltx",
                "Juice Calculator.chm",
                "ReadMe.txt",
                "DocumentFormat.OpenXml.dll",
                "Microsoft.Office.Interop.Excel.dll",
                "Microsoft.Office.Interop.Word.dll",
                "System.Deployment.dll",
                "System.Resources.Extensions.dll",
                "System.Buffers.dll",
                "System.Memory.dll",
                "System.Numerics.Vectors.dll",
                "System.Runtime.CompilerServices.Unsafe.dll"
            };

        // this list has to be updated every time a new file is added or removed from the Data Directory
        private static string[]
           DataFolderFiles = new string[] 
            {
                "DefaultOptions.xml",
                "DefaultPageDefinitions.xml",
                "LabelDefinitions.xml",
                "LabelSheetDefinitions.xml",
                "PageDefinitions.xml",
                "PageLayout.xml",
                "PrintLayouts.xml",
                "CustomReports.xml",
                "ShoppingList.xml",
                "SteepingRecipes.xml"
            };

        /// <summary>
        /// this will take the contents of the PortableFolder directory and copy them to a
        /// non-portable folder as their own top level directory.
        /// This is intended for USB sticks, etc.
        /// </summary>
        public static void CreatePortableInstall()
        {
            // An empty string means the dialog was cancelled, so every later step depends on the
            // check below to stop before anything is written.
            string theFolder = GetDirectoryName(true,
                "Select the folder that will be the root folder to install the JuiceCalculator into.");
            if (theFolder == "")
            {
                return;
            }
            string currentFolder = Application.StartupPath;
            // The comparison ignores case because Windows paths are case-insensitive. Copying onto
            // the running folder would overwrite the program's own files while they are in use.
            if (currentFolder.ToUpper() == theFolder.ToUpper())
            {
                MessageBox.Show("The installation folder cannot be the same folder that this " +
                    "application is currently running from. Choose another folder.", "Can't overwrite folder",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string dataFolder = DefaultOptions.GetAppDataPath();
            // so we can determine if we should overwrite the data defaults
            try
            {
                // The indicator file marks the folder as a portable install.
                // RestoreSettingsFromPortableDirectory refuses any folder without it, so it has to
                // exist before the copy runs.
                if (!File.Exists(theFolder + @"\PortableIndicator.xml"))
                {
                    // File.Create returns an open stream that is not closed here, so the empty
                    // indicator file stays locked until that stream is finalized.
                    File.Create(theFolder + @"\PortableIndicator.xml");
                }
            }
            catch(Exception exception)
            {
                MessageBox.Show("Error creating needed files, system error:\n" + exception.Message,
                    "Error creating file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Every name in EXEFolderFiles must be present beside the running exe. The first
                // missing or locked file aborts the rest of the install, which can leave a partial
                // copy behind.
                foreach (string fileName in EXEFolderFiles)
                {
                    string sourceFileName = currentFolder + @"\" + fileName;
                    string destinationFilename = theFolder + @"\" + fileName;
                    // The true argument overwrites files that are already there, so running this
                    // again over an older portable folder refreshes its executables.
                    File.Copy(sourceFileName, destinationFilename, true);
                }
            }
            catch(Exception exception)
            {
                MessageBox.Show("Error copying needed executable files, system error:\n" + exception.Message, 
                    "Error copying file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // create the directory
            try
            {
                // The Data folder has to exist before the data files are copied into it.
                if (!Directory.Exists(theFolder + @"\Data"))
                {
                    Directory.CreateDirectory(theFolder + @"\Data");
                }
            }
            catch(Exception exception)
            {
                MessageBox.Show("Error creating the 'Data' folder, system error:\n" + exception.Message,
                    "Error creating directory", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The default is No, meaning "copy the defaults". This way a folder with no existing
            // options always receives the data files, and the user is asked only when there is
            // something to keep.
            DialogResult copyDefaults = DialogResult.No;
            // DataFolderFiles[0] is the options file. Reordering that list changes which file
            // decides whether the user gets asked.
            if (File.Exists(theFolder + @"\Data\" + DataFolderFiles[0]))
            {
                copyDefaults = MessageBox.Show("I have detected an existing 'Default options' file. " +
                    "Would you like to keep the existing options (Yes) or replace them with a" + 
                    " copy from the non-portable installation (No)?", "Replace options", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            // A Yes answer keeps every existing data file, not only the options file.
            if(copyDefaults == DialogResult.No)
            {
                foreach(string fileName in DataFolderFiles)
                {
                    string sourceFileName = dataFolder + @"\" + fileName;
                    string destinationFilename = theFolder + @"\Data\" + fileName;
                    try
                    {
                        // Each data file is copied on its own, so one failure skips only that
                        // file. The success message is still shown afterwards.
                        File.Copy(sourceFileName, destinationFilename, true);
                    }
                    catch
                    {
                        // no-op this can happen if the default file is read only for example
                    }
                }
            }
            MessageBox.Show("Portable directory created", "Directory created", MessageBoxButtons.OK, MessageBoxIcon.None);
        }
        /// <summary>
        /// this prompts the user to locate the portable copy of the jucie calculator
        /// and copies the options from the directory into the default settings folder
        /// </summary>
        /// <returns>true if successful, false otherwise</returns>
        public static bool RestoreSettingsFromPortableDirectory()
        {
            string theFolder = GetDirectoryName(true,
                "Select the root folder of the portable installation to restore your settings from.");
            if (theFolder == "")
            {
                return false;
            }
            // This checks for the marker written by CreatePortableInstall, so it rejects folders
            // that were never set up as a portable install.
            if(!File.Exists(theFolder + @"\PortableIndicator.xml"))
            {
                MessageBox.Show("The 'restore from' folder is not a portable installation of the calculator",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Restoring from the running folder would copy its Data files onto the app-data
            // copies. The check has the same case-insensitive form as the one in
            // CreatePortableInstall.
            if (Application.StartupPath.ToUpper() == theFolder.ToUpper())
            {
                MessageBox.Show("The 'restore from' folder cannot be the same folder that this " +
                    "application is currently running from. Choose another folder.", "Can't overwrite folder",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string dataFolder = DefaultOptions.GetAppDataPath();
            foreach(string fileName in DataFolderFiles)
            {
                string sourceFileName = theFolder + @"\Data\" + fileName;
                string destinationFilename = dataFolder + @"\" + fileName;
                try
                {
                    // This overwrites the live settings in the app-data folder without asking. If
                    // a file is missing from the portable copy, the current one is left as it is.
                    File.Copy(sourceFileName, destinationFilename, true);
                }
                catch
                {
                    // a missing or locked file should not stop the rest of the restore
                }
            }
            MessageBox.Show("Settings were restored", "Directory restored", MessageBoxButtons.OK, MessageBoxIcon.None);
            // The method returns true even when every individual copy failed, because those
            // failures are swallowed above.
            return true;
        }
        /// <summary>
        /// finds the required directory
        /// </summary>
        /// <param name="allowNewFolder">whether or not to allow the user to create a new folder</param>
        /// <param name="instructions">the text to display on the dialog</param>
        /// <returns>directory selected</returns>
        private static string GetDirectoryName(bool allowNewFolder, string instructions)
        {
            FolderBrowserDialog findFolder = new FolderBrowserDialog();
            findFolder.Description = instructions;
            findFolder.ShowNewFolderButton = allowNewFolder;
            DialogResult dr = findFolder.ShowDialog();
            // SelectedPath is read before Dispose. An empty string is the cancel sentinel that
            // callers test for.
            string tReturnValue = findFolder.SelectedPath;
            findFolder.Dispose();
            if (dr != DialogResult.OK)
            {
                return "";
            }
            return tReturnValue;
        }

    }
}
