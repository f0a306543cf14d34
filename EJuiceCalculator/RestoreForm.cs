/*
 * Lets the user pick a backup folder, lists the backup files found there in five drop-downs, and
 * restores or opens the chosen file; a static routine also prunes old backups. Changing the folder
 * text rebuilds every list, and each list's selection handler enables its button only when a real
 * file is selected. Sheet, label and report restores copy the chosen file over the current one,
 * while juice data and options are only validated and kept in public fields for the code that
 * shows this form. File names are sorted into kinds by their upper-cased prefix, and whatever
 * matches no prefix counts as juice data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using SelroFen;

namespace EJuiceCalculator
{
    //
    //  This class maintains the file restore functions. 
    //  

    public partial class RestoreForm : MyFormClass
    {
        /// <summary>
        /// Full path of a backup juice data file that passed validation; it stays empty until Open
        /// succeeds, and a later failed Open leaves the earlier value in place because the handler
        /// returns before assigning.
        /// </summary>
        public string OpenedJuiceFile = "";

        /// <summary>
        /// Starts with a backslash because it is appended directly to the documents folder path
        /// when the typed backup folder does not exist.
        /// </summary>
        const string DefaultSubDir = "\\JuiceCalculator";

        /// <summary>
        /// Placeholder shown when no juice data backup is found; the juice selection handler
        /// compares the combo text with this constant to keep Open disabled.
        /// </summary>
        const string NoJuiceDataFiles = "No juice data files available";
        /// <summary>
        /// Placeholder for the other four lists; the loading code and the selection handlers use
        /// the same text as a literal, so every copy must stay equal or a placeholder would enable
        /// its Restore button.
        /// </summary>
        const string NoLabelFiles = "No backups exist";
        const string NoSheetFiles = "No backups exist";
        const string NoOptionFiles = "No backups exist";
        const string NoReportFiles = "No backups exist";

        /// <summary>
        /// Options handed in by the creator; the Load handler reads the starting backup folder from
        /// them.
        /// </summary>
        DefaultOptions OurDefaultOptions;
        /// <summary>
        /// Result of the last options restore attempt: the validated options object, or null when
        /// the last chosen file failed, since the assignment happens before the null check and so
        /// clears an earlier success.
        /// </summary>
        public DefaultOptions OpenedOptions;

        /// <summary>
        /// Stores the options before InitializeComponent so they are in place when the Load handler
        /// runs.
        /// </summary>
        public RestoreForm(DefaultOptions ourDefaultOptions)
        {
            OurDefaultOptions = ourDefaultOptions;
            InitializeComponent();
        }

        /// <summary>
        /// Deletes backups older than BackupAutoDeleteDays days and returns null when done or when
        /// there is nothing to do, or the exception text if listing or deleting fails. For each
        /// kind it spares the newest dated file whatever its age, and it also spares the file whose
        /// name matches the last opened file. Names without a readable timestamp are never deleted.
        /// Only the juice, label, sheet and option lists are scanned below; the report list is
        /// filled but not examined.
        /// </summary>
        public static string AutoDeleteOldBackups(DefaultOptions ourDefaultOptions)
        {
            // deletes old backup files

            if (ourDefaultOptions.BackupAutoDeleteDays == 0)
            {
                // our auto delete feature has been disabled, return now
                return null;
            }

            // A missing setting or a folder that does not exist is handled like the disabled case:
            // null is returned and nothing is deleted.
            string pathName = ourDefaultOptions.BackupDirectoryName;
            if (pathName == null)
            {
                return null;
            }
            if (Directory.Exists(pathName) == false)
            {
                return null;
            }


            // get a list of all the available backups
            List<string> juiceFiles, labelFiles, labelSheetFiles, optionFiles, reportFiles;

            try
            {
                // The folder name is trimmed for listing; any exception from reading the folder
                // comes back as text instead of being thrown to the caller.
                GetAllBackups(pathName.Trim(), out juiceFiles, out labelFiles, out labelSheetFiles, out optionFiles, out reportFiles);

            }
            catch (Exception ex)
            {
                return ex.ToString();
            }


            // get the most current file for each date type
            string recentJuice = "";
            string recentLabel = "";
            string recentSheet = "";
            string recentOption = "";


            // Gathers bare file names from all four kinds; nothing is deleted until every list has
            // been scanned and both exclusions applied.
            List<string> filesToDelete = new List<string>();

            // One reference time for every comparison, so all files are aged against the same
            // moment.
            DateTime currentTime = DateTime.Now;

            // look for the most recent date
            DateTime lastWritten = DateTime.MinValue;

            string tempString;
            foreach(string fileName in juiceFiles)
            {
                // Age comes from the timestamp in the name, not from the file system; a null
                // result leaves the file out of both the newest search and the deletion list.
                DateTime? extractedDate = GetFileTimeStamp(fileName);
                if (extractedDate.HasValue)
                {
                    // Strictly greater means the first of two equal timestamps stays the newest.
                    if (extractedDate.Value > lastWritten)
                    {
                        lastWritten = extractedDate.Value;
                        recentJuice = fileName;
                    }

                    // see if this file is old
                    TimeSpan difference = currentTime - extractedDate.Value;
                    // TimeSpan.Days counts whole days only. With a limit of 30, a file 30 days and
                    // 23 hours old has Days 30 and is kept, while one 31 days old is marked for
                    // deletion.
                    if (difference.Days > ourDefaultOptions.BackupAutoDeleteDays)
                    {
                        // this one needs to be deleted
                        filesToDelete.Add(fileName);
                    }
                }
            }
            // just to makes sure
            filesToDelete.Remove(recentJuice);


            // Reset so label files are compared among themselves rather than against the newest
            // juice file; the same reset precedes each later list.
            lastWritten = DateTime.MinValue;
            foreach (string fileName in labelFiles)
            {
                DateTime? extractedDate = GetFileTimeStamp(fileName);
                if (extractedDate.HasValue)
                {
                    if (extractedDate.Value > lastWritten)
                    {
                        lastWritten = extractedDate.Value;
                        recentLabel = fileName;
                    }

                    // see if this file is old
                    TimeSpan difference = currentTime - extractedDate.Value;
                    if (difference.Days > ourDefaultOptions.BackupAutoDeleteDays)
                    {
                        // this one needs to be deleted
                        filesToDelete.Add(fileName);
                    }
                }
            }
            // just to make sure
            filesToDelete.Remove(recentLabel);



            lastWritten = DateTime.MinValue;
            // Same scan for label sheet backups, with the newest remembered in recentSheet.
            foreach (string fileName in labelSheetFiles)
            {
                DateTime? extractedDate = GetFileTimeStamp(fileName);
                if (extractedDate.HasValue)
                {
                    if (extractedDate.Value > lastWritten)
                    {
                        lastWritten = extractedDate.Value;
                        recentSheet = fileName;
                    }

                    // see if this file is old
                    TimeSpan difference = currentTime - extractedDate.Value;
                    if (difference.Days > ourDefaultOptions.BackupAutoDeleteDays)
                    {
                        // this one needs to be deleted
                        filesToDelete.Add(fileName);
                    }
                }
            }
            // just to make sure
            filesToDelete.Remove(recentSheet);


            lastWritten = DateTime.MinValue;
            // Same scan for option backups, with the newest remembered in recentOption.
            foreach (string fileName in optionFiles)
            {
                DateTime? extractedDate = GetFileTimeStamp(fileName);
                if (extractedDate.HasValue)
                {
                    if (extractedDate.Value > lastWritten)
                    {
                        lastWritten = extractedDate.Value;
                        recentOption = fileName;
                    }

                    // see if this file is old
                    TimeSpan difference = currentTime - extractedDate.Value;
                    if (difference.Days > ourDefaultOptions.BackupAutoDeleteDays)
                    {
                        // this one needs to be deleted
                        filesToDelete.Add(fileName);
                    }
                }
            }
            // just to make sure
            filesToDelete.Remove(recentOption);


            // Only the name part is compared, because filesToDelete holds bare names; with no last
            // opened file this stays null and no entry can match.
            string fileToFind = null;
            if (ourDefaultOptions.LastOpenedFile != null)
            {
                fileToFind = Path.GetFileName(ourDefaultOptions.LastOpenedFile);
            }

            // if the last opened file was one that we are deleting, then
            // we don't want to delete it
            tempString = filesToDelete.Where(theFile => (theFile == fileToFind)).FirstOrDefault();
            // FirstOrDefault yields one matching entry, so one occurrence of the last opened file
            // is taken out of the list.
            if (tempString != null)
            {
                // this one is our last opened file, don't delete it
                filesToDelete.Remove(tempString);
            }

            // The list holds bare names, so a separator is added once before each name is
            // appended.
            if (pathName.EndsWith("\\") == false)
            {
                pathName += "\\";
            }
            foreach (string fileName in filesToDelete)
            {
                string fullPathName = pathName + fileName;
                // Deletion stops at the first failure and returns its text; files deleted before
                // it stay deleted and the rest are left in place.
                try
                {
                    File.Delete(fullPathName);

                }
                catch (Exception ex)
                {
                    return ex.ToString();
                }

            }



            return null;
        }

        /// <summary>
        /// Reads the date and time embedded in a backup name. The fifteen characters before the
        /// first dot must be eight digits, an underscore and six digits; for the example name the
        /// dot is at index 30, so the digits start at 15 and the time part starts nine later at 24.
        /// </summary>
        static DateTime? GetFileTimeStamp(string fileName)
        {
            // VB6Calc_Backup_20130924_191438.xmlEnc

            // look for a number with 8 digits followed by an underscore and 6 more digits
            int dateIndex = fileName.IndexOf('.') - 15;
            // No dot (IndexOf gives -1) or fewer than fifteen characters before it returns null;
            // otherwise both Substring calls stay in range because the dot lies exactly fifteen
            // characters on.
            if (dateIndex < 0)
            {
                return null;
            }
            string mdyString = fileName.Substring(dateIndex, 8);
            dateIndex += 9;
            string hmsString = fileName.Substring(dateIndex, 6);
            // The eight digits are split two, two and four and joined with slashes, and the six
            // digits become hours, minutes and seconds joined with colons.
            string DateString = mdyString.Substring(0, 2) + "/" + mdyString.Substring(2, 2) + "/" + mdyString.Substring(4, 4)
                + " " + hmsString.Substring(0, 2) + ":" + hmsString.Substring(2, 2) + ":" + hmsString.Substring(4, 2);

            DateTime extractedDate;
            // TryParse reads the string in the current culture's date order, so whether the
            // two-two-four split parses depends on that culture; any failure returns null rather
            // than throwing.
            if (DateTime.TryParse(DateString,out extractedDate) == false)
            {
                return null;
            }
            return extractedDate;
        }

        /// <summary>
        /// Sorts the bare names of every backup in dirName into five lists by case-insensitive
        /// prefix, each ordered by name. Each prefixed list is taken out of the working list in
        /// turn and the rest becomes juiceFiles. Exceptions from Directory.GetFiles are not caught
        /// here; AutoDeleteOldBackups catches them.
        /// </summary>
        static void GetAllBackups(string dirName, out List<string> juiceFiles, out List<string> labelFiles, out List<string> labelSheetFiles,
            out List<string> optionFiles, out List<string> reportFiles)
        {
            // create a list of the names of all the available backup files

            List<string> interim1 = Directory.GetFiles(dirName, "*_Backup_*.xml").ToList();
            // Both patterns feed one combined list, so the kinds are split from a single set of
            // names.
            List<string> interim2 = Directory.GetFiles(dirName, "*_Backup_*.xmlEnc").ToList();
            interim1.AddRange(interim2);

            // Paths are reduced to file names, so every output list holds names relative to
            // dirName.
            List<string> temp1 = interim1.Select(theFile => Path.GetFileName(theFile)).ToList();

            // the file names that start with label definitions
            labelFiles = temp1.Where(theFile => theFile.ToUpper().StartsWith("LABELDEFINITIONS_BACKUP_"))
                .OrderBy(theFile => theFile).ToList();
            // Taking matched names out means only names claimed by no prefix reach juiceFiles at
            // the end.
            RemoveFilesFromList(temp1, labelFiles);

            // the files that start with sheet definitions
            labelSheetFiles = temp1.Where(theFile => theFile.ToUpper().StartsWith("LABELSHEETDEFINITIONS_BACKUP_"))
                .OrderBy(theFile => theFile).ToList();
            RemoveFilesFromList(temp1, labelSheetFiles);

            // the files that start with options
            optionFiles = temp1.Where(theFile => theFile.ToUpper().StartsWith("DEFAULTOPTIONS_BACKUP_"))
                .OrderBy(theFile => theFile).ToList();
            RemoveFilesFromList(temp1, optionFiles);

            // the files that start with reports
            reportFiles = temp1.Where(theFile => theFile.ToUpper().StartsWith("CUSTOMREPORTS_BACKUP_"))
                .OrderBy(theFile => theFile).ToList();
            RemoveFilesFromList(temp1, reportFiles);

            // anything remaining must be a juice data file
            juiceFiles = temp1;
        }

        /// <summary>
        /// Fills the five lists from the typed folder, ordered by name and showing bare file names;
        /// the text change handler calls LoadAvailableFilesV2 instead.
        /// </summary>
        private void LoadAvailableFiles()
        {
            // loads all the available backup files for restore

            comboBoxSheetFiles.Items.Clear();
            comboBoxLabelFiles.Items.Clear();
            comboBoxJuiceData.Items.Clear();
            comboBoxOptions.Items.Clear();
            comboBoxReportFiles.Items.Clear();

            // A folder that does not exist leaves all five lists empty, so each one gets its
            // placeholder below.
            if (Directory.Exists(textBoxBackupDirectory.Text.Trim()) == true)
            {
                // get a list of the backup files
                List<string> interim1 = Directory.GetFiles(textBoxBackupDirectory.Text.Trim(), "*_Backup_*.xml").ToList();
                List<string> interim2 = Directory.GetFiles(textBoxBackupDirectory.Text.Trim(), "*_Backup_*.xmlEnc").ToList();
                interim1.AddRange(interim2);

                List<string> temp1 = interim1.Select(theFile => Path.GetFileName(theFile)).ToList();

                // the file names that start with label definitions
                List<string> oneBoxList = temp1.Where(theFile => theFile.ToUpper().StartsWith("LABELDEFINITIONS_BACKUP_"))
                    .OrderBy(theFile => theFile).ToList();
                AddFilesToList(comboBoxLabelFiles, oneBoxList);
                RemoveFilesFromList(temp1, oneBoxList);

                // the files that start with sheet definitions
                oneBoxList = temp1.Where(theFile => theFile.ToUpper().StartsWith("LABELSHEETDEFINITIONS_BACKUP_"))
                    .OrderBy(theFile => theFile).ToList();
                AddFilesToList(comboBoxSheetFiles, oneBoxList);
                RemoveFilesFromList(temp1, oneBoxList);

                // the files that start with options
                oneBoxList = temp1.Where(theFile => theFile.ToUpper().StartsWith("DEFAULTOPTIONS_BACKUP_"))
                    .OrderBy(theFile => theFile).ToList();
                AddFilesToList(comboBoxOptions, oneBoxList);


                RemoveFilesFromList(temp1, oneBoxList);


                // the files that start with reports
                oneBoxList = temp1.Where(theFile => theFile.ToUpper().StartsWith("CUSTOMREPORTS_BACKUP_"))
                    .OrderBy(theFile => theFile).ToList();
                AddFilesToList(comboBoxReportFiles, oneBoxList);
                RemoveFilesFromList(temp1, oneBoxList);


                // anything remaining must be a juice data file
                AddFilesToList(comboBoxJuiceData, temp1);

            }

            // An empty list gets a placeholder so index 0 can always be selected below.
            if (comboBoxJuiceData.Items.Count == 0)
            {
                comboBoxJuiceData.Items.Add(NoJuiceDataFiles);
            }
            if (comboBoxSheetFiles.Items.Count == 0)
            {
                comboBoxSheetFiles.Items.Add("No backups exist");
            }
            if (comboBoxLabelFiles.Items.Count == 0)
            {
                comboBoxLabelFiles.Items.Add("No backups exist");
            }
            if (comboBoxOptions.Items.Count == 0)
            {
                comboBoxOptions.Items.Add("No backups exist");
            }
            if (comboBoxReportFiles.Items.Count == 0)
            {
                comboBoxReportFiles.Items.Add("No backups exist");
            }


            // Clearing the items reset each selection to -1, so setting 0 raises
            // SelectedIndexChanged and each button is enabled or disabled by the first entry.
            comboBoxJuiceData.SelectedIndex = 0;
            comboBoxLabelFiles.SelectedIndex = 0;
            comboBoxSheetFiles.SelectedIndex = 0;
            comboBoxOptions.SelectedIndex = 0;
            comboBoxReportFiles.SelectedIndex = 0;

        }

        /// <summary>
        /// Same as LoadAvailableFiles, but each list is ordered by the file's last write time,
        /// newest first, so index 0, selected at the end, is the most recent backup. It runs on
        /// every change of the folder text, including each typed character.
        /// </summary>
        private void LoadAvailableFilesV2()
        {
            // sort by date the most recent first
            // loads all the available backup files for restore

            comboBoxSheetFiles.Items.Clear();
            comboBoxLabelFiles.Items.Clear();
            comboBoxJuiceData.Items.Clear();
            comboBoxOptions.Items.Clear();
            comboBoxReportFiles.Items.Clear();

            if (Directory.Exists(textBoxBackupDirectory.Text.Trim()) == true)
            {
                // get a list of the backup files
                List<string> interim1 = Directory.GetFiles(textBoxBackupDirectory.Text.Trim(), "*_Backup_*.xml").ToList();
                List<string> interim2 = Directory.GetFiles(textBoxBackupDirectory.Text.Trim(), "*_Backup_*.xmlEnc").ToList();
                interim1.AddRange(interim2);

                // Full paths are kept because AddFilesToListV2 needs them to read write times; it
                // puts only the names into the boxes.
                List<string> temp1 = interim1.Select(theFile => (theFile)).ToList();

                // the file names that start with label definitions
                temp1 = AddFilesToListV2(comboBoxLabelFiles, temp1, "LABELDEFINITIONS_BACKUP_");


                // Each call takes its matches out of temp1 and returns that list, so later
                // prefixes, and finally the juice list with a null filter, see only unclaimed
                // files. Prefixes are upper case because names are upper-cased before comparing.
                temp1 = AddFilesToListV2(comboBoxSheetFiles, temp1, "LABELSHEETDEFINITIONS_BACKUP_");


                temp1 = AddFilesToListV2(comboBoxOptions, temp1, "DEFAULTOPTIONS_BACKUP_");


                temp1 = AddFilesToListV2(comboBoxReportFiles, temp1, "CUSTOMREPORTS_BACKUP_");



                // anything remaining must be a juice data file
                AddFilesToListV2(comboBoxJuiceData, temp1, null);

            }

            // Placeholders and the final selection work as in LoadAvailableFiles: an empty list
            // gets its placeholder, which then disables its button.
            if (comboBoxJuiceData.Items.Count == 0)
            {
                comboBoxJuiceData.Items.Add(NoJuiceDataFiles);
            }
            if (comboBoxSheetFiles.Items.Count == 0)
            {
                comboBoxSheetFiles.Items.Add("No backups exist");
            }
            if (comboBoxLabelFiles.Items.Count == 0)
            {
                comboBoxLabelFiles.Items.Add("No backups exist");
            }
            if (comboBoxOptions.Items.Count == 0)
            {
                comboBoxOptions.Items.Add("No backups exist");
            }
            if (comboBoxReportFiles.Items.Count == 0)
            {
                comboBoxReportFiles.Items.Add("No backups exist");
            }


            comboBoxJuiceData.SelectedIndex = 0;
            comboBoxLabelFiles.SelectedIndex = 0;
            comboBoxSheetFiles.SelectedIndex = 0;
            comboBoxOptions.SelectedIndex = 0;
            comboBoxReportFiles.SelectedIndex = 0;

        }


        /// <summary>
        /// Appends in list order, so the box shows entries in whatever order the caller sorted
        /// them.
        /// </summary>
        private void AddFilesToList(ComboBox theBox, List<string> sourceList)
        {
            foreach (string theString in sourceList)
            {
                theBox.Items.Add(theString);
            }
        }

        /// <summary>
        /// Adds to theBox the names of sourceList entries whose upper-cased name starts with
        /// filterBy, or of every entry when filterBy is null, newest last write time first. It then
        /// removes those entries from sourceList and returns that same list object. filterBy must
        /// be upper case to match anything.
        /// </summary>
        private List<string> AddFilesToListV2(ComboBox theBox, List<string> sourceList, string filterBy)
        {
            var qryObject = from theFile in sourceList.Select(theFile => new { theFile, fileName = Path.GetFileName(theFile)})
                            where (((filterBy == null) || theFile.fileName.ToUpper().StartsWith(filterBy)))
                            select new { theFile, lastWrite = File.GetLastWriteTime(theFile.theFile) } into s
                            select new { s, theIndex = sourceList.IndexOf(s.theFile.theFile) } into t
                            orderby t.s.lastWrite descending
                            select new { t.theIndex, OriginalEntry = t.s.theFile.theFile, TheFile = t.s.theFile.fileName };

            // ToList runs the query to the end before the loop removes entries, so sourceList is
            // not changed while the query reads it.
            foreach (var x in qryObject.ToList())
            {
                theBox.Items.Add(x.TheFile);
                // List.Remove takes out the first entry equal to this path.
                sourceList.Remove(x.OriginalEntry);
            }
            return sourceList;


        }



        /// <summary>
        /// Removes one occurrence per source entry; entries not found in destList are ignored by
        /// Remove.
        /// </summary>
        private static void RemoveFilesFromList(List<string> destList, List<string> sourceList)
        {
            foreach (string theString in sourceList)
            {
                destList.Remove(theString);
            }
        }



        /// <summary>
        /// Disposes the dialog on both paths; a cancel returns an empty string, which the browse
        /// handler treats as no change. A blank initialDirectory leaves the dialog's own starting
        /// folder.
        /// </summary>
        private string GetFolderName(string initialDirectory, string helptext)
        {
            // this will prompt the user to select a folder. The selected folder will be
            // returned.  The string returned will be empty if the user cancels the dialog box.
            // helpText - is the text you want shown the user when they are asked to select a folder

            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

            folderBrowserDialog1.Description = helptext;

            folderBrowserDialog1.ShowNewFolderButton = true;

            if (initialDirectory.Trim() != "") folderBrowserDialog1.SelectedPath = initialDirectory;
            // now show the dialog box and see what kind of results
            // the user is returning
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
            {
                folderBrowserDialog1.Dispose();
                return "";
            }
            

            string folderName = folderBrowserDialog1.SelectedPath;
            folderBrowserDialog1.Dispose();
            return folderName;
        }

        /// <summary>
        /// Setting the text raises TextChanged, which loads all five lists. If the stored name is
        /// null or empty the text stays empty, no event fires, and the lists stay empty with every
        /// restore button still disabled from the designer.
        /// </summary>
        private void RestoreForm_Load(object sender, EventArgs e)
        {
            textBoxBackupDirectory.Text = OurDefaultOptions.BackupDirectoryName;

            // Ties each restore hot key function to the same handler its button uses.
            HotKeyFunctionEntry[] ourHotKeys = 
                    {   new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.RestoreBrowse,new HotKeyFunctionEntry.HotKeyEventHandler(buttonBrowse_Click)),
                        new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.RestoreExit,new HotKeyFunctionEntry.HotKeyEventHandler(buttonClose_Click)),
                        new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.RestoreOptions,new HotKeyFunctionEntry.HotKeyEventHandler(buttonRestoreOptions_Click)),
                        new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.RestoreLabelDefinitions,new HotKeyFunctionEntry.HotKeyEventHandler(buttonRestoreLabel_Click)),
                        new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.RestoreOpen,new HotKeyFunctionEntry.HotKeyEventHandler(buttonOpenJuiceData_Click)),
                        new HotKeyFunctionEntry (HotKeyDefinitions.KeyFunctions.RestoreSheetDefinitions,new HotKeyFunctionEntry.HotKeyEventHandler(buttonRestoreSheet_Click)),
                        new HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions.RestoreCustomReports,new HotKeyFunctionEntry.HotKeyEventHandler(buttonRestoreReports_Click)),
                    };

            // The monitor receives this form, the current options, the restore window type and the
            // table above.
            var ourMonitor = new SelroFen.HotKeyMonitor(this, DefaultOptions.CurrentOptions,HotKeyDefinitions.WindowTypes.RestoreWindow, ourHotKeys);


        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            string initialPath = textBoxBackupDirectory.Text.Trim();
            // When the typed folder does not exist, browsing starts from the documents folder plus
            // DefaultSubDir.
            if (Directory.Exists(initialPath) == false)
            {
                initialPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                initialPath += DefaultSubDir;
            }

            string pathName = GetFolderName(initialPath, "Directory for backup files");

            // Only a confirmed choice changes the text, and that change reloads the lists;
            // choosing the folder already shown raises no event.
            if (pathName != "")
            {
                textBoxBackupDirectory.Text = pathName;

            }


        }

        /// <summary>
        /// Builds the path from the folder text and the selected name; the juice file is not loaded
        /// here, only validated and remembered in OpenedJuiceFile.
        /// </summary>
        private void buttonOpenJuiceData_Click(object sender, EventArgs e)
        {
            string pathName = textBoxBackupDirectory.Text.Trim() + "\\" + comboBoxJuiceData.Text.Trim();
            if (JuiceData.IsJuiceDataValid(pathName, null) == false)
            {
                MessageBox.Show("The file is either corrupt or is not a valid juice data file.", "Invalid file",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
            OpenedJuiceFile = pathName;
            MessageBox.Show("File will be opened when you return to the calculator.", "File opened", MessageBoxButtons.OK, MessageBoxIcon.Information);


        }

        /// <summary>
        /// Validates the chosen backup, asks for confirmation, then overwrites the current sheet
        /// definitions file with it. Nothing is copied when validation fails or the user answers
        /// No; an exception from File.Copy is not caught here.
        /// </summary>
        private void buttonRestoreSheet_Click(object sender, EventArgs e)
        {
            string pathName = textBoxBackupDirectory.Text.Trim() + "\\" + comboBoxSheetFiles.Text.Trim();
            if (LabelSheetDefinitions.IsSheetFileValid(pathName) == false)
            {
                MessageBox.Show("The file is either corrupt or is not a valid Label Sheet Definition file.", "Invalid file",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            if (MessageBox.Show("Are you sure you want to overwrite your current sheet definitions with the restored file?", "Are you sure",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // get the path name for the current sheet definitions
            string currPathName = LabelSheetDefinitions.GetPathName();
            // The third argument lets File.Copy replace the existing file at the current path.
            File.Copy(pathName, currPathName, true);

            MessageBox.Show("File restored.", "Restored", MessageBoxButtons.OK, MessageBoxIcon.Information);
       }

        /// <summary>
        /// Same validate, confirm and copy sequence as the sheet restore, targeting the current
        /// label definitions file.
        /// </summary>
        private void buttonRestoreLabel_Click(object sender, EventArgs e)
        {
            string pathName = textBoxBackupDirectory.Text.Trim() + "\\" + comboBoxLabelFiles.Text.Trim();
            if (LabelDefinitions.IsLabelFileValid(pathName) == false)
            {
                MessageBox.Show("The file is either corrupt or is not a valid Label Definition file.", "Invalid file",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            if (MessageBox.Show("Are you sure you want to overwrite your current label definitions with the restored file?", "Are you sure",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            string currPathName = LabelDefinitions.GetPathName();
            File.Copy(pathName, currPathName, true);

            MessageBox.Show("File restored.", "Restored", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Same validate, confirm and copy sequence, targeting the current custom reports file.
        /// </summary>
        private void buttonRestoreReports_Click(object sender, EventArgs e)
        {
            string pathName = textBoxBackupDirectory.Text.Trim() + "\\" + comboBoxReportFiles.Text.Trim();
            if (CustomReportGenerator.CustomReports.IsReportFileValid(pathName) == false)
            {
                MessageBox.Show("The file is either corrupt or is not a valid custom reports file.", "Invalid file",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            if (MessageBox.Show("Are you sure you want to overwrite your current custom report definitions with the restored file?", "Are you sure",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            string currPathName = CustomReportGenerator.CustomReports.GetPathName();
            File.Copy(pathName, currPathName, true);

            MessageBox.Show("File restored.", "Restored", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        /// <summary>
        /// Unlike the other restores, no file is copied and no confirmation is asked; the parsed
        /// options are only stored in OpenedOptions.
        /// </summary>
        private void buttonRestoreOptions_Click(object sender, EventArgs e)
        {
            string pathName = textBoxBackupDirectory.Text.Trim() + "\\" + comboBoxOptions.Text.Trim();

            OpenedOptions = DefaultOptions.IsOptionsFileValid(pathName);
            if (OpenedOptions == null)
            {
                MessageBox.Show("The file is either corrupt or is not a valid 'Options' file.", "Invalid file",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }

            MessageBox.Show("Options will be restored when you return to the calculator.", "File opened", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Open is enabled only for a real selection: an index below zero or the placeholder text
        /// disables it.
        /// </summary>
        private void comboBoxJuiceData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((comboBoxJuiceData.SelectedIndex < 0) || (comboBoxJuiceData.Text == RestoreForm.NoJuiceDataFiles))
            {
                buttonOpenJuiceData.Enabled = false;
            }
            else
            {
                buttonOpenJuiceData.Enabled = true;
            }
        }

        private void comboBoxSheetFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares with the same literal the loading code adds, which matches the constant
            // placeholders.
            if ((comboBoxSheetFiles.SelectedIndex < 0) || (comboBoxSheetFiles.Text == "No backups exist"))
            {
                buttonRestoreSheet.Enabled = false;
            }
            else
            {
                buttonRestoreSheet.Enabled = true;
            }
        }

        private void comboBoxLabelFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((comboBoxLabelFiles.SelectedIndex < 0) || (comboBoxLabelFiles.Text == "No backups exist"))
            {
                buttonRestoreLabel.Enabled = false;
            }
            else
            {
                buttonRestoreLabel.Enabled = true;
            }
        }

        private void comboBoxReportFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((comboBoxReportFiles.SelectedIndex < 0) || (comboBoxReportFiles.Text == "No backups exist"))
            {
                buttonRestoreReports.Enabled = false;
            }
            else
            {
                buttonRestoreReports.Enabled = true;
            }
        }

        /// <summary>
        /// Every edit of the folder text rebuilds all five lists from scratch.
        /// </summary>
        private void textBoxBackupDirectory_TextChanged(object sender, EventArgs e)
        {
            LoadAvailableFilesV2();
        }

        private void comboBoxOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Restore for options is enabled only when a real backup name is selected, as in the
            // other lists.
            if ((comboBoxOptions.SelectedIndex < 0) || (comboBoxOptions.Text == "No backups exist"))
            {
                buttonRestoreOptions.Enabled = false;
            }
            else
            {
                buttonRestoreOptions.Enabled = true;
            }
        }

    }
}
