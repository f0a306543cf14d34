/*
 * Exercises the options window, the backup settings and restore windows, automatic deletion of old
 * backups, and the update check, all with DefaultOptions in portable mode on a new temp folder for
 * each test. The constructor points portable mode and path at that folder, and Dispose puts the
 * earlier values back. Message boxes are dismissed by AnswerMessageBoxes, a timer that sets the
 * DialogResult of each open modal form. The update test writes a version file into a folder served
 * by StarterKitSite.Site on a free port. The updater is pointed at that site through
 * EJUICE_DOWNLOAD_SITE.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using SelroFen;
using Xunit;
using static EJuiceCalculator.Tests.TestSupport;

// Test classes share static state (DefaultOptions.PortableMode/PortablePathName, which several set to
// a data folder of their own, and EJUICE_DOWNLOAD_SITE), so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EJuiceCalculator.Tests
{
    /// <summary>
    /// Options, backups and restore, and the update check. The data files go to a folder of the
    /// test's own (the portable folder); the update check asks the download-site stand-in.
    /// </summary>
    public class OptionsTests : IDisposable
    {
        /// <summary>
        /// A random file name gives each test its own folder.
        /// </summary>
        private readonly string TempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the values from before
        /// the test for Dispose to restore.
        /// </summary>
        private readonly bool OldMode = DefaultOptions.PortableMode;
        private readonly string OldPath = DefaultOptions.PortablePathName;

        public OptionsTests()
        {
            Directory.CreateDirectory(TempFolder);
            DefaultOptions.PortableMode = true;
            DefaultOptions.PortablePathName = TempFolder;
        }

        public void Dispose()
        {
            DefaultOptions.PortableMode = OldMode;
            DefaultOptions.PortablePathName = OldPath;
        }

        /// <summary>
        /// Each PG/VG pair stays within 100%: PG raised to 70 with VG at 50 lowers VG to 30, and
        /// an ingredient's VG raised to 40 with PG at 100 lowers PG to 60.
        /// </summary>
        [Fact]
        public void OptionChangedInOptionsFormIsSavedAndLoadedBack()
        {
            DefaultOptions options = DefaultOptions.LoadDefaults();
            using (OptionsForm form = new OptionsForm(options, new JuiceData()))
            {
                form.Show();
                Find<NumericUpDown>(form, "numericUpDownAmountToMake").Value = 45;
                // shown as percent, kept as a fraction
                Find<NumericUpDown>(form, "numericUpDownRecipeVG").Value = 50;
                Find<NumericUpDown>(form, "numericUpDownRecipePG").Value = 70;
                Find<NumericUpDown>(form, "numericUpDownIngredientPG").Value = 100;
                Find<NumericUpDown>(form, "numericUpDownIngredientVG").Value = 40;
                Find<CheckBox>(form, "checkBoxAutoCheckForUpdates").Checked = false;
                // Saving writes the options to the portable folder, and a separate LoadDefaults
                // below reads them back from there.
                Find<Button>(form, "buttonSaveDefaults").PerformClick();
            }

            DefaultOptions loaded = DefaultOptions.LoadDefaults();
            Assert.Equal(45m, loaded.RecipeDefaultAmountToMake);
            Assert.Equal(0.70m, loaded.RecipeDefaultPGPercentage);
            Assert.Equal(0.30m, loaded.RecipeDefaultVGPercentage);
            // Ingredient PG 100 with VG raised to 40 is stored as PG 0.60.
            Assert.Equal(0.60m, loaded.IngredientDefaultPGPercentage);
            Assert.False(loaded.AutoCheckForUpdates);
        }

        [Fact]
        public void CancelledOptionsFormLeavesTheOptionsAsTheyWere()
        {
            DefaultOptions options = DefaultOptions.LoadDefaults();
            decimal before = options.RecipeDefaultAmountToMake;
            using (OptionsForm form = new OptionsForm(options, new JuiceData()))
            {
                form.Show();
                Find<NumericUpDown>(form, "numericUpDownAmountToMake").Value = before + 5;
                // Cancel leaves the options object that was passed in unchanged.
                Find<Button>(form, "buttonCancel").PerformClick();
            }
            Assert.Equal(before, options.RecipeDefaultAmountToMake);
        }

        /// <summary>
        /// Answers the message boxes the next clicks raise with the given button, so none blocks.
        /// </summary>
        private static Timer AnswerMessageBoxes(DialogResult answer)
        {
            // Every 100 ms each modal form gets the given result, which closes it. The forms are
            // copied with ToList first because closing them changes Application.OpenForms during
            // the loop.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    box.DialogResult = answer;
            };
            timer.Start();
            return timer;
        }

        // a backup's name as the main window gives it when it backs up on closing
        private static string BackupName(string fileName, DateTime when)
        {
            // The name is built from the file name without extension, then _Backup_, the month,
            // day and year, and the 12-hour time, then .xml. Because there is no AM/PM part, two
            // backups twelve hours apart get the same name.
            return Path.GetFileNameWithoutExtension(fileName) + when.ToString("_Backup_MMddyyyy_hhmmss") + ".xml";
        }

        [Fact]
        public void RestoreFormOpensABackedUpJuiceFileAndRestoresBackedUpOptions()
        {
            DefaultOptions options = DefaultOptions.LoadDefaults();
            options.BackupDirectoryName = Path.Combine(TempFolder, "backups");
            Directory.CreateDirectory(options.BackupDirectoryName);
            string juiceBackup = Path.Combine(options.BackupDirectoryName, BackupName("Recipes.xml", DateTime.Now));
            Assert.True(new JuiceData(true, options).SaveData(juiceBackup));
            // The options are saved with 120 and copied as a backup, then set back to 30 in
            // memory. A restored value of 120 can then only come from the backup file.
            options.RecipeDefaultAmountToMake = 120;
            Assert.True(options.SaveData());
            File.Copy(DefaultOptions.GetPathName(), Path.Combine(options.BackupDirectoryName, BackupName("DefaultOptions.xml", DateTime.Now)));
            options.RecipeDefaultAmountToMake = 30;

            using (RestoreForm form = new RestoreForm(options))
            using (Timer timer = AnswerMessageBoxes(DialogResult.OK))
            {
                form.Show();
                // The one juice backup in the folder is already shown in the combo box.
                Assert.Equal(Path.GetFileName(juiceBackup), Find<ComboBox>(form, "comboBoxJuiceData").Text);
                Find<Button>(form, "buttonOpenJuiceData").PerformClick();
                Find<Button>(form, "buttonRestoreOptions").PerformClick();

                Assert.Equal(Path.GetFileName(juiceBackup), Path.GetFileName(form.OpenedJuiceFile));
                Assert.Equal(120m, form.OpenedOptions.RecipeDefaultAmountToMake);
            }
        }

        [Fact]
        public void MainWindowBacksUpTheJuiceFileWhenItClosesAndRestoreFormOpensTheBackup()
        {
            // Window positions are kept in the test folder.
            MyFormClass.LocationsFileName = Path.Combine(TempFolder, "WindowLocations.xml");
            DefaultOptions options = DefaultOptions.LoadDefaults();
            string juiceFile = Path.Combine(TempFolder, "Recipes.xml");
            Assert.True(new JuiceData(true, options).SaveData(juiceFile));
            options.LastOpenedFile = juiceFile;
            options.AutoCheckForUpdates = false;
            using (BackupOptions backupOptions = new BackupOptions(options))
            {
                backupOptions.Show();
                // Backing up on program exit means the main window's Close below makes the backup.
                Find<RadioButton>(backupOptions, "radioButtonProgramExit").Checked = true;
                Find<TextBox>(backupOptions, "textBoxBackupDirectory").Text = Path.Combine(TempFolder, "backups");
                // This save is the only save of these options, including LastOpenedFile and the
                // update setting, before the main window starts.
                Find<Button>(backupOptions, "buttonSave").PerformClick();
            }

            using (Timer timer = AnswerMessageBoxes(DialogResult.OK))
            {
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    main.Close();
                }
                // Single requires that exactly one backup of Recipes.xml was made.
                string backup = Directory.GetFiles(options.BackupDirectoryName, "Recipes_Backup_*.xml").Single();

                using (RestoreForm form = new RestoreForm(DefaultOptions.LoadDefaults()))
                {
                    form.Show();
                    Find<Button>(form, "buttonOpenJuiceData").PerformClick();
                    Assert.Equal(Path.GetFileName(backup), Path.GetFileName(form.OpenedJuiceFile));
                }
            }
        }

        [Fact]
        public void OldBackupsAreDeletedButTheNewestOfEachFileIsKept()
        {
            DefaultOptions options = new DefaultOptions();
            options.BackupDirectoryName = TempFolder;
            options.BackupAutoDeleteDays = 30;
            string[] juice = { BackupName("Recipes.xml", DateTime.Now.AddDays(-60)), BackupName("Recipes.xml", DateTime.Now.AddDays(-40)),
                BackupName("Recipes.xml", DateTime.Now.AddDays(-1)) };
            string oldLabels = BackupName("LabelDefinitions.xml", DateTime.Now.AddDays(-60));
            foreach (string name in juice.Concat(new[] { oldLabels }))
                File.WriteAllText(Path.Combine(TempFolder, name), "<x/>");

            // With a 30-day limit, the Recipes backups 60 and 40 days old are deleted. The 1-day
            // one is kept, and so is the 60-day LabelDefinitions backup, because it is the newest
            // of its file.
            Assert.Null(RestoreForm.AutoDeleteOldBackups(options));

            Assert.Equal(new[] { juice[2], oldLabels }.OrderBy(n => n),
                Directory.GetFiles(TempFolder, "*_Backup_*").Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void UpdateCheckFindsANewerVersionOnTheSiteAndCallsAnEqualOneUpToDate()
        {
            string siteFolder = Path.Combine(TempFolder, "site");
            Directory.CreateDirectory(siteFolder);
            string versionFile = Path.Combine(siteFolder, "Version.txt");

            using (StarterKitSite.Site site = new StarterKitSite.Site(siteFolder, FreePort()))
            {
                Environment.SetEnvironmentVariable("EJUICE_DOWNLOAD_SITE", site.Address);
                string errorMessage;

                // Line one is the version; 99.0.0 is newer than the running one, so an update is
                // reported with an empty error message.
                File.WriteAllLines(versionFile, new[] { "99.0.0", "PortableSetup.gz", "Setup.gz" });
                AutoUpdater newer = new AutoUpdater();
                Assert.True(newer.AreUpdatesAvailable(out errorMessage));
                Assert.Equal("", errorMessage);
                Assert.Equal("99.0.0", newer.AvailableVersion);

                // The version the About window shows is the one running.
                File.WriteAllLines(versionFile, new[] { typeof(About).Assembly.GetName().Version.ToString(), "PortableSetup.gz", "Setup.gz" });
                AutoUpdater same = new AutoUpdater();
                // An equal version is not an update, and no error is reported.
                Assert.False(same.AreUpdatesAvailable(out errorMessage));
                Assert.Equal("", errorMessage);
            }
        }
    }
}
