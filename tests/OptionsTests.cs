using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using SelroFen;
using Xunit;

namespace EJuiceCalculator.Tests
{
    /// <summary>
    /// Options, backups and restore, and the update check. The data files go to a folder of the
    /// test's own (the portable folder); the update check asks the download-site stand-in.
    /// </summary>
    [Collection("DownloadSite")]
    public class OptionsTests : IDisposable
    {
        private readonly string TempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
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

        private static T Control<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void OptionChangedInOptionsFormIsSavedAndLoadedBack()
        {
            DefaultOptions options = DefaultOptions.LoadDefaults();
            using (OptionsForm form = new OptionsForm(options, new JuiceData()))
            {
                form.Show();
                Control<NumericUpDown>(form, "numericUpDownAmountToMake").Value = 45;
                // shown as percent, kept as a fraction
                Control<NumericUpDown>(form, "numericUpDownRecipePG").Value = 70;
                Control<CheckBox>(form, "checkBoxAutoCheckForUpdates").Checked = false;
                Control<Button>(form, "buttonSaveDefaults").PerformClick();
            }

            DefaultOptions loaded = DefaultOptions.LoadDefaults();
            Assert.Equal(45m, loaded.RecipeDefaultAmountToMake);
            Assert.Equal(0.70m, loaded.RecipeDefaultPGPercentage);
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
                Control<NumericUpDown>(form, "numericUpDownAmountToMake").Value = before + 5;
                Control<Button>(form, "buttonCancel").PerformClick();
            }
            Assert.Equal(before, options.RecipeDefaultAmountToMake);
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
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

                File.WriteAllLines(versionFile, new[] { "99.0.0", "PortableSetup.gz", "Setup.gz" });
                AutoUpdater newer = new AutoUpdater();
                Assert.True(newer.AreUpdatesAvailable(out errorMessage));
                Assert.Equal("", errorMessage);
                Assert.Equal("99.0.0", newer.AvailableVersion);

                File.WriteAllLines(versionFile, new[] { Application.ProductVersion, "PortableSetup.gz", "Setup.gz" });
                AutoUpdater same = new AutoUpdater();
                Assert.False(same.AreUpdatesAvailable(out errorMessage));
                Assert.Equal("", errorMessage);
            }
        }
    }
}
