/*
 * Wraps ClickOnce deployment in two flows that report outcomes as ClickOnceResults values plus a
 * message string. CheckForUpdates queries the running deployment and sets ReadyForUpdate when a
 * newer version exists. InstallTheUpdates then consumes that flag and runs the update
 * synchronously. InstallApplication instead builds an InPlaceHostingManager from a manifest URI,
 * starts an asynchronous manifest fetch and returns at once. The completion handlers then chain
 * requirement checks and the application download, reporting each stage only through
 * InstallationProgressEvent.
 */
namespace SelroFen
{
    using System;
    using Deploy = System.Deployment.Application;
    using Uri = System.Uri;

    public class ClickOnceInstaller
    {
        /// <summary>
        /// InstallApplication refuses to start without a subscriber, because every stage after its
        /// return value is delivered only through this event.
        /// </summary>
        public event InstallationProgressDelegate InstallationProgressEvent;

        public enum ClickOnceResults
        {
            NewVersionCantBeDownloadedAtThisTime,
            UpdateAvailable,
            UpdateRequired,
            UpToDate,
            CorruptInstallation_Reinstall,
            UpdateComplete,
            CantInstallUpdateNetworkError,
            PreviousStepsNotCompleted,
            NotOnNetwork,
            URLNotValid,
            WindowsVersionNotValid,
            RetrievingManifest,
            InstallationProgressEventNotProvided,
            ManifestCompleteEventNotProvided,
            ErrorRetrievingManifest,
            ManifestRetrieved,
            UpdatesCantBeInstalled,
            ApplicationDownloadCompleteEventNotProvided,
            ApplicationDownloadStarted,
            CantDownloadTheApplication,
            CouldNotDownloadTheApplication,
            UpdatesInstalled,
            UnknownError,
        }

        /// <summary>
        /// Created by InstallApplication and shared with the asynchronous completion handlers that
        /// continue the install after it returns.
        /// </summary>
        private System.Deployment.Application.InPlaceHostingManager iphm;
        private System.Deployment.Application.ApplicationDeployment ad;
        private System.Deployment.Application.UpdateCheckInfo info;
        /// <summary>
        /// Set to true only by CheckForUpdates when an update exists, and reset by
        /// InstallTheUpdates before it updates, so each install needs a fresh successful check.
        /// </summary>
        private bool ReadyForUpdate;

        public delegate void InstallationProgressDelegate(object sender, SelroFen.ClickOnceInstallerEventArgs e);

        /// <summary>
        /// Any exception while reading IsNetworkDeployed is treated as not being ClickOnce
        /// installed, so this never throws.
        /// </summary>
        public static bool AreWeClickOnceInstalled()
        {
            try
            {
                if (Deploy.ApplicationDeployment.IsNetworkDeployed)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Maps each known deployment exception to a distinct result and copies its message out;
        /// other exception types propagate to the caller.
        /// </summary>
        public ClickOnceResults CheckForUpdates(out string supplementalMessage)
        {
            supplementalMessage = "";

            try
            {
                ad = Deploy.ApplicationDeployment.CurrentDeployment;
                info = ad.CheckForDetailedUpdate();
            }
            catch(Deploy.DeploymentDownloadException dde)
            {
                supplementalMessage = dde.Message;
                return ClickOnceResults.NewVersionCantBeDownloadedAtThisTime;
            }
            catch(Deploy.InvalidDeploymentException ide)
            {
                supplementalMessage = ide.Message;
                return ClickOnceResults.CorruptInstallation_Reinstall;
            }
            catch(InvalidOperationException ioe)
            {
                supplementalMessage = ioe.Message;
                return ClickOnceResults.UnknownError;
            }

            // An up-to-date result leaves ReadyForUpdate as it was, so a flag set by an earlier
            // check stays set.
            if (!info.UpdateAvailable)
            {
                return ClickOnceResults.UpToDate;
            }
            else
            {
                // Set before the required/optional split, so both UpdateRequired and
                // UpdateAvailable allow InstallTheUpdates to proceed.
                ReadyForUpdate = true;

                if (info.IsUpdateRequired)
                {
                    return ClickOnceResults.UpdateRequired;
                }
                else
                {
                    return ClickOnceResults.UpdateAvailable;
                }
            }
        }

        public ClickOnceResults InstallTheUpdates(out string supplementalMessage)
        {
            supplementalMessage = "";
            if (!ReadyForUpdate)
            {
                return ClickOnceResults.PreviousStepsNotCompleted;
            }
            // Cleared before Update runs, so a failed update also requires another CheckForUpdates
            // before retrying.
            ReadyForUpdate = false;

            try
            {
                // Blocks until the update finishes, and uses the deployment object captured by the
                // preceding CheckForUpdates call.
                ad.Update();
                return ClickOnceResults.UpdateComplete;
            }
            catch (Deploy.DeploymentDownloadException dde)
            {
                supplementalMessage = dde.Message;
                return ClickOnceResults.CantInstallUpdateNetworkError;
            }
            catch(Exception e)
            {
                supplementalMessage = e.Message;
                return ClickOnceResults.UnknownError;
            }
        }

        public ClickOnceResults InstallApplication(string deployManifestUriStr, out string supplementalMessage)
        {
            supplementalMessage = "";

            // A null event means there are no subscribers.
            if (InstallationProgressEvent == null)
            {
                // No one cares?!
                return ClickOnceResults.InstallationProgressEventNotProvided;
            }

            try
            {
                System.Uri deploymentUri = new Uri(deployManifestUriStr);
                // The false argument asks for the application not to be launched in the host
                // process.
                iphm = new System.Deployment.Application.InPlaceHostingManager(deploymentUri, false);
            }
            catch (UriFormatException uriEx)
            {
                supplementalMessage = uriEx.Message;
                return ClickOnceResults.URLNotValid;
            }
            catch (PlatformNotSupportedException platformEx)
            {
                supplementalMessage = platformEx.Message;
                return ClickOnceResults.WindowsVersionNotValid;
            }
            catch (ArgumentException argumentEx)
            {
                supplementalMessage = argumentEx.Message;
                return ClickOnceResults.URLNotValid;
            }
            catch(Exception e)
            {
                supplementalMessage = e.Message;
                return ClickOnceResults.UnknownError;
            }

            // Stuff updated, lets get the manifest for security reasons and then request the install
            iphm.GetManifestCompleted += new EventHandler<System.Deployment.Application.GetManifestCompletedEventArgs>(iphm_GetManifestCompleted);
            // The completion handler is attached before the asynchronous call starts, so a fast
            // completion is not missed.
            iphm.GetManifestAsync();

            // This only means the fetch has begun; success or failure arrives later through
            // InstallationProgressEvent.
            return ClickOnceResults.RetrievingManifest;
        }

        /// <summary>
        /// Runs when the manifest fetch ends. It checks the application requirements and starts the
        /// download, raising one event per outcome and returning early on failure.
        /// </summary>
        void iphm_GetManifestCompleted(object sender, System.Deployment.Application.GetManifestCompletedEventArgs e)
        {
            if (InstallationProgressEvent != null)
            {
                if (e.Error != null)
                {
                    InstallationProgressEvent(this, new ClickOnceInstallerEventArgs(ClickOnceResults.ErrorRetrievingManifest, e.Error.Message));
                    return;
                }
            }

            // Have manifest, let's look at the security permissions:
            try
            {
                // Passing true grants trust to the application while its requirements are checked;
                // a failure here stops the install before any download.
                iphm.AssertApplicationRequirements(true);
            }
            catch (Exception ex)
            {
                if (InstallationProgressEvent != null)
                {
                    InstallationProgressEvent(this, new ClickOnceInstallerEventArgs(ClickOnceResults.UpdatesCantBeInstalled, ex.Message));
                }
                return;
            }

            if (InstallationProgressEvent != null)
            {
                // Reported only after the requirement check has passed.
                InstallationProgressEvent(this, new ClickOnceInstallerEventArgs(ClickOnceResults.ManifestRetrieved, ""));
            }

            // Both download handlers are attached before DownloadApplicationAsync is called, for
            // the same reason as the manifest handler.
            iphm.DownloadProgressChanged += new EventHandler<System.Deployment.Application.DownloadProgressChangedEventArgs>(iphm_DownloadProgressChanged);
            iphm.DownloadApplicationCompleted += new EventHandler<System.Deployment.Application.DownloadApplicationCompletedEventArgs>(iphm_DownloadApplicationCompleted);
            try
            {
                iphm.DownloadApplicationAsync();
            }
            catch (Exception ex)
            {
                if (InstallationProgressEvent != null)
                {
                    InstallationProgressEvent(this, new ClickOnceInstallerEventArgs(ClickOnceResults.CantDownloadTheApplication, ex.Message));
                }
                return;
            }

            if (this.InstallationProgressEvent != null)
            {
                // This marks only the start of the download; the final outcome comes from
                // iphm_DownloadApplicationCompleted.
                InstallationProgressEvent(this, new ClickOnceInstallerEventArgs(ClickOnceResults.ApplicationDownloadStarted, ""));
            }
        }

        /// <summary>
        /// Final stage of InstallApplication: a download error reports
        /// CouldNotDownloadTheApplication with its message, otherwise UpdatesInstalled is reported
        /// with an empty message.
        /// </summary>
        void iphm_DownloadApplicationCompleted(object sender, System.Deployment.Application.DownloadApplicationCompletedEventArgs e)
        {
            if (InstallationProgressEvent != null)
            {
                if (e.Error != null)
                {
                    InstallationProgressEvent(this, new ClickOnceInstallerEventArgs(ClickOnceResults.CouldNotDownloadTheApplication, e.Error.Message));
                    return;
                }

                InstallationProgressEvent(this, new ClickOnceInstallerEventArgs(ClickOnceResults.UpdatesInstalled, ""));
            }
        }

        void iphm_DownloadProgressChanged(object sender, System.Deployment.Application.DownloadProgressChangedEventArgs e)
        {
        }
    }

    /// <summary>
    /// Carries one stage result from InstallApplication's chain; SupplementalErrorMessage holds an
    /// exception message on failure and is empty for progress and success stages.
    /// </summary>
    public class ClickOnceInstallerEventArgs : System.EventArgs
    {
        public ClickOnceInstaller.ClickOnceResults TheResults;
        public string SupplementalErrorMessage;

        public ClickOnceInstallerEventArgs(SelroFen.ClickOnceInstaller.ClickOnceResults theResults, string errorMessage)
        {
            TheResults = theResults;
            SupplementalErrorMessage = errorMessage;
        }
    }
}
