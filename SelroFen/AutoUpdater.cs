using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace SelroFen
{
	public class AutoUpdater
	{
		// EJUICE_DOWNLOAD_SITE points the download site elsewhere (e.g. the stand-in in stubs/StarterKitSite)
		internal static string WebSiteURL { get { return Environment.GetEnvironmentVariable("EJUICE_DOWNLOAD_SITE") ?? "https://downloads.example/app/"; } }
		private const string TempSubDir = @"JuiceCalculator\";
		private const string VersionFileName = "Version.txt";
		private const int VersionFileTimeout = 60;

		private AutoResetEvent WaitEvent;
		private WebClient MyClient;
		private ProgressForm PForm;
		
		public enum ErrorCodes
        { 
			TimeOut,
			ExceptionThrown,
			NoError,
			DownloadCancelled,
			DownloadedNothing
        }

		public delegate void AutoUpdateCheckComplete(object sender, AutoUpdateEventArgs e);

		public static void CheckForUpdatesInTheBackground(AutoUpdateCheckComplete eventCompleteDelegate)
		{
			BackgroundWorker bw = new BackgroundWorker();
			bw.DoWork += DoChecksInBackground;
			bw.RunWorkerAsync(eventCompleteDelegate);
		}
		public static void DoChecksInBackground(object sender, DoWorkEventArgs e)
		{
			AutoUpdateEventArgs PassedEventArgs = new AutoUpdateEventArgs();
			PassedEventArgs.TheUpdater = new AutoUpdater();
			PassedEventArgs.UpdatesAvailable = PassedEventArgs.TheUpdater.AreUpdatesAvailable(out PassedEventArgs.ErrorMessage);
            PassedEventArgs.AvailableVersion = PassedEventArgs.TheUpdater.AvailableVersion;

            if (PassedEventArgs.UpdatesAvailable == false && PassedEventArgs.ErrorMessage != "")
            {
                PassedEventArgs.ErrorOccurred = true;
            }

			AutoUpdateCheckComplete EventDelegate = (AutoUpdateCheckComplete)e.Argument;
			if (EventDelegate != null)
			{
				EventDelegate(PassedEventArgs.TheUpdater, PassedEventArgs);
			}
		}

        public bool DownloadAndApplyUpdates(bool portableInstallation, out string errorMessage)
        {
            errorMessage = "";

            // Get the directory to save the file
            string directory = Path.GetTempPath() + TempSubDir;
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            string sourceFileName = SetupFileName;
            if (portableInstallation) sourceFileName = PortableFileName;

            // Add the filename to the end of the directory
            directory += sourceFileName;

            PForm = new ProgressForm("Downloading updates");

            // Started the version check code to download the check
            string exceptionMessage;
            ErrorCodes ErrorCode = DownloadFileFromSite(WebSiteURL, sourceFileName, directory, -1, out exceptionMessage);

            // Check for any errors or cancellations
            switch (ErrorCode)
            {
                case ErrorCodes.ExceptionThrown: errorMessage = exceptionMessage; return false;
                case ErrorCodes.TimeOut: errorMessage = "Timeout occurred while checking on the current version, try again later"; return false;
                case ErrorCodes.DownloadCancelled: errorMessage = "Download cancelled"; return false;
                case ErrorCodes.DownloadedNothing: errorMessage = "Error downloading updated, try again later"; return false;
            }

            // Decompress the setup file and save it in the Temp folder
            string zipFileName = "Setup.exe";
            if (portableInstallation) zipFileName = "PortableSetup.exe";
            string zipDirectory = Path.GetTempPath() + TempSubDir;
            if (!Directory.Exists(zipDirectory))
            {
                Directory.CreateDirectory(zipDirectory);
            }
            zipFileName = zipDirectory + zipFileName;

            // Create a file stream for input.
            FileStream inFile = System.IO.File.Open(directory, FileMode.Open, FileAccess.Read, FileShare.Read);

            // Create the stream.
            GZipStream compressionStream = new GZipStream(inFile, CompressionMode.Decompress);

            // Create an output file stream
            FileStream outFile = System.IO.File.Open(zipFileName, FileMode.Create, FileAccess.Write, FileShare.Write);

            // Copy the contents of the compressed stream into the 
            // destination file
            compressionStream.CopyTo(outFile);

            // Close the files.
            outFile.Close();
            outFile.Dispose();
            compressionStream.Close();
            compressionStream.Dispose();
            inFile.Close();
            inFile.Dispose();

            this.ProcessFileName = zipFileName;

            // Return that we are done with no errors
            return true;
        }

        /// <summary>
        /// Creates a simple checksum for a file that is already written to disk. This isn't a solid checksum algorithm, just a quick
        /// way to compare against a server file that has been written
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private int CreateCheckSumValue(string fileName)
        {
            FileStream inFile = System.IO.File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            Byte[] fileBytes = new Byte[8192];

            decimal TotalValue;
            TotalValue = 0;

            while (true)
            {
                int numBytesRead = inFile.Read(fileBytes, 0, fileBytes.Length);
                if (numBytesRead < 1) { break; }

                for (int t=0; t<numBytesRead; t++)
                {
                    TotalValue += fileBytes[t];
                    if(TotalValue > 1000)
                    {
                        TotalValue /= 250;
                    }
                }
            }

            inFile.Close();
            inFile.Dispose();
            return Decimal.ToInt32(TotalValue);
        }

        /// <summary>
        /// Starts the downloaded installer. Call after you shut down the program
        /// </summary>
        public void StartTheInstallation()
        {
            string InstallationFolder = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            if (InstallationFolder.EndsWith(@"\")) { InstallationFolder = InstallationFolder.Substring(0, InstallationFolder.Length-1); }
            string Parms = "/v\"INSTALLDIR=\\\"" + InstallationFolder + "\\\"\"";

            Process.Start(new ProcessStartInfo(ProcessFileName, Parms));

            Console.WriteLine("PARMS->" + Parms + "<--");
        }

        private string PortableFileName = "";
        private string SetupFileName = "";
        public string AvailableVersion = "";
        private string ProcessFileName = "";

        /// <summary>
        /// Checks to see if there are updates available on the server
        /// </summary>
        /// <returns></returns>
        public bool AreUpdatesAvailable(out string errorMessage)
        {
            errorMessage = "";

            // Get the directory to save the file
            string directory = Path.GetTempPath();
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // Add the filename to the end of the directory
            directory += VersionFileName;

            // Started the version check code to download the check
            string exceptionMessage;
            ErrorCodes ErrorCode = DownloadFileFromSite(WebSiteURL, VersionFileName, directory, VersionFileTimeout, out exceptionMessage);

            // Check for any errors 
            switch (ErrorCode)
            {
                case ErrorCodes.ExceptionThrown: errorMessage = exceptionMessage; return false;
                case ErrorCodes.TimeOut: errorMessage = "Timeout occurred while checking on the current version, try again later"; return false;
            }

            // The new file is our buffer, read it to see if there is an update
            try
            {
                string[] allLines = System.IO.File.ReadAllLines(directory);
                if (allLines.Length < 3)
                {
                    errorMessage = "Error getting current version information, try again later";
                    return false;
                }
                AvailableVersion = allLines[0].Trim();
                this.PortableFileName = allLines[1].Trim();
                this.SetupFileName = allLines[2].Trim();
                if (AvailableVersion != Application.ProductVersion)
                {
                    return true;
                }

                // Nothing needs to be updated
                return false;
            }
            catch
            {
                errorMessage = "Error getting current version information, try again later";
                return false;
            }
        }

        /// <summary>
        /// Wrapper that downloads a file and shows a progress bar as well
        /// </summary>
        /// <param name="theUrl"></param>
        /// <param name="sourceFileName"></param>
        /// <param name="destFileName"></param>
        /// <param name="timeout"></param>
        /// <param name="exceptionMessage"></param>
        /// <returns></returns>
        public ErrorCodes DownloadFileFromSiteShowProgress(string theUrl, string sourceFileName, string destFileName, int timeout, out string exceptionMessage)
        {
            PForm = new ProgressForm("Downloading recipes/ingredients");
            return DownloadFileFromSite(theUrl, sourceFileName, destFileName, timeout, out exceptionMessage);
        }

        /// <summary>
        /// Downloads a file from a website, puts up a progress bar if a progress window 
        /// exists. This will block until either the transfer is done or cancelled, so it 
        /// is best run in a separate thread
        /// </summary>
        /// <param name="theUrl"></param>
        /// <param name="sourceFileName"></param>
        /// <param name="destFileName"></param>
        /// <param name="exceptionMessage">If an exception occurs, this will contain it if the function returns ExceptionThrown</param>
        /// <returns></returns>
        private ErrorCodes DownloadFileFromSite(string theUrl, string sourcefileName, string destFileName, int timeout, out string exceptionMessage)
        {
            WaitEvent = new AutoResetEvent(false);
            exceptionMessage = "";

            try
            {
                MyClient = new WebClient();
                MyClient.DownloadProgressChanged += GetVersion_DownloadProgressChanged;
                MyClient.DownloadFileCompleted += GetVersion_DownloadFileCompleted;

                WaitEvent = new AutoResetEvent(false);

                // Start the download in a separate thread so that we don't block
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += BackgroundWorker_DoWork;
                string[] parms = { theUrl, sourcefileName, destFileName };
                bw.RunWorkerAsync(parms);

                // If a progress window exists, then put that up, otherwise, just block for the wait time
                if (PForm != null)
                {
                    DialogResult result = PForm.ShowDialog();
                    PForm.Dispose();
                    if (result == DialogResult.Cancel)
                    {
                        MyClient.CancelAsync();
                        WaitEvent.WaitOne();
                        MyClient.Dispose();
                        return ErrorCodes.DownloadCancelled;
                    }
                }
                else
                {
                    if (WaitEvent.WaitOne(timeout * 1000) == false)
                    {
                        MyClient.CancelAsync();
                        WaitEvent.WaitOne();
                        MyClient.Dispose();
                        return ErrorCodes.TimeOut;
                    }
                }
            }
            catch (Exception eX)
            {
                exceptionMessage = eX.ToString();
                return ErrorCodes.ExceptionThrown;
            }

            FileInfo TempFile = new FileInfo(destFileName);
            if (!TempFile.Exists || TempFile.Length < 100)
            {
                return ErrorCodes.DownloadedNothing;
            }
            return ErrorCodes.NoError;
        }

        /// <summary>
        /// Called when a download file job has started, which just kicks off the download file action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] parms = (string[])e.Argument;
            try
            {
                System.Uri uri = new System.Uri(parms[0] + parms[1]);
                MyClient.DownloadFileAsync(uri, parms[2]);
            }
            catch (Exception eX)
            {
                GetVersion_DownloadFileCompleted(MyClient, new AsyncCompletedEventArgs(eX, false, null));
            }
        }

        /// <summary>
        /// Used for updating the graphical progess bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetVersion_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (PForm != null)
            {
                PForm.UpdatePercentage(e.ProgressPercentage);
            }
        }

        /// <summary>
        /// Called when the download file action has completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetVersion_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            WaitEvent.Set();
            if (PForm != null)
            {
                PForm.CloseWindow();
            }
        }
    }
}
