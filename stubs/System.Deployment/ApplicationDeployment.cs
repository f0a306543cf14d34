// Stand-in for ClickOnce (System.Deployment.Application), which Mono lacks. The program is never
// network-deployed here, so it behaves as ClickOnce does for a program started from a plain folder.
using System;
using System.ComponentModel;

namespace System.Deployment.Application
{
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment() { }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        /// <summary>Like ClickOnce outside a deployment: there is no current deployment.</summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application identity is not set: the application is not network-deployed."); }
        }

        public UpdateCheckInfo CheckForDetailedUpdate()
        {
            // Always reports no update, unlike ClickOnce, which asks the deployment server. No
            // instance can be made here anyway.
            return new UpdateCheckInfo(false, false);
        }

        public bool Update()
        {
            return false;
        }
    }

    public class UpdateCheckInfo
    {
        internal UpdateCheckInfo(bool updateAvailable, bool isUpdateRequired)
        {
            UpdateAvailable = updateAvailable;
            IsUpdateRequired = isUpdateRequired;
        }

        public bool UpdateAvailable { get; private set; }
        public bool IsUpdateRequired { get; private set; }
    }

    public class DeploymentException : SystemException
    {
        public DeploymentException(string message) : base(message) { }
    }

    public class DeploymentDownloadException : DeploymentException
    {
        public DeploymentDownloadException(string message) : base(message) { }
    }

    public class InvalidDeploymentException : DeploymentException
    {
        public InvalidDeploymentException(string message) : base(message) { }
    }

    /// <summary>Installing a ClickOnce application is not possible on this platform, so no instance is made and no event is raised.</summary>
    public class InPlaceHostingManager
    {
        public event EventHandler<GetManifestCompletedEventArgs> GetManifestCompleted { add { } remove { } }
        public event EventHandler<DownloadProgressChangedEventArgs> DownloadProgressChanged { add { } remove { } }
        public event EventHandler<DownloadApplicationCompletedEventArgs> DownloadApplicationCompleted { add { } remove { } }

        public InPlaceHostingManager(Uri deploymentManifest, bool launchInHostProcess)
        {
            if (deploymentManifest == null)
                throw new ArgumentNullException("deploymentManifest");
            // Every call that gets past the null check throws, unlike the real class, which builds
            // a manager for the manifest. So the empty methods, and the events that drop their
            // handlers, are never reached.
            throw new PlatformNotSupportedException("ClickOnce installation is not available on this platform.");
        }

        public void GetManifestAsync() { }
        public void AssertApplicationRequirements(bool grantApplicationTrust) { }
        public void DownloadApplicationAsync() { }
    }

    public class GetManifestCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal GetManifestCompletedEventArgs(Exception error) : base(error, false, null) { }
    }

    public class DownloadApplicationCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal DownloadApplicationCompletedEventArgs(Exception error) : base(error, false, null) { }
    }

    public class DownloadProgressChangedEventArgs : ProgressChangedEventArgs
    {
        internal DownloadProgressChangedEventArgs(int progressPercentage) : base(progressPercentage, null) { }
    }
}
