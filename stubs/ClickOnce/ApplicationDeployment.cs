// Stand-in for System.Deployment.Application (ClickOnce), which Mono lacks: the application is never network-deployed.
using System.ComponentModel;

namespace System.Deployment.Application
{
    /// <summary>The running application's ClickOnce deployment.</summary>
    public class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        /// <summary>Raised while an update downloads.</summary>
        public event DeploymentProgressChangedEventHandler UpdateProgressChanged;

        /// <summary>Raised when an update finishes.</summary>
        public event AsyncCompletedEventHandler UpdateCompleted;

        /// <summary>Always false: the application is not deployed through ClickOnce.</summary>
        public static bool IsNetworkDeployed => false;

        /// <summary>Throws InvalidDeploymentException: there is no deployment.</summary>
        public static ApplicationDeployment CurrentDeployment =>
            throw new InvalidDeploymentException("Application identity is not set.");

        /// <summary>The full name of the updated application.</summary>
        public string UpdatedApplicationFullName { get; }

        /// <summary>The deployed version.</summary>
        public Version CurrentVersion { get; }

        /// <summary>Where updates come from.</summary>
        public Uri UpdateLocation { get; }

        /// <summary>Checks for an update.</summary>
        public UpdateCheckInfo CheckForDetailedUpdate()
        {
            return new UpdateCheckInfo();
        }

        /// <summary>Starts downloading an update.</summary>
        public void UpdateAsync()
        {
        }

        /// <summary>Cancels the download.</summary>
        public void UpdateAsyncCancel()
        {
        }
    }

    /// <summary>The result of an update check.</summary>
    public class UpdateCheckInfo
    {
        /// <summary>True when an update is available.</summary>
        public bool UpdateAvailable { get; }

        /// <summary>The available version.</summary>
        public Version AvailableVersion { get; }
    }

    /// <summary>Handles update progress.</summary>
    public delegate void DeploymentProgressChangedEventHandler(object sender, DeploymentProgressChangedEventArgs e);

    /// <summary>Update download progress.</summary>
    public class DeploymentProgressChangedEventArgs : ProgressChangedEventArgs
    {
        private DeploymentProgressChangedEventArgs() : base(0, null)
        {
        }

        /// <summary>Bytes to download.</summary>
        public long BytesTotal { get; }

        /// <summary>Bytes downloaded.</summary>
        public long BytesCompleted { get; }
    }

    /// <summary>An update could not be downloaded.</summary>
    public class DeploymentDownloadException : Exception
    {
    }

    /// <summary>The deployment is missing or corrupt.</summary>
    public class InvalidDeploymentException : Exception
    {
        /// <summary>An exception with a message.</summary>
        public InvalidDeploymentException(string message) : base(message)
        {
        }
    }

    /// <summary>The user did not grant the update's trust.</summary>
    public class TrustNotGrantedException : Exception
    {
    }
}
