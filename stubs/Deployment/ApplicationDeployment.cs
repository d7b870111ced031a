// Stand-in for ClickOnce's System.Deployment.Application (Mono's System.Deployment lacks it): the program is never network-deployed.
using System;
using System.ComponentModel;

namespace System.Deployment.Application
{
    /// <summary>
    /// A copy started from a folder is not a ClickOnce deployment: IsNetworkDeployed is false and
    /// CurrentDeployment throws, as ClickOnce does for such a copy.
    /// </summary>
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application identity is not set."); }
        }

        public Version CurrentVersion { get; private set; }

        public Uri UpdateLocation { get; private set; }

        public string UpdatedApplicationFullName { get; private set; }

        public event DeploymentProgressChangedEventHandler UpdateProgressChanged;

        public event AsyncCompletedEventHandler UpdateCompleted;

        /// <summary>
        /// This always returns false in the stub, while ClickOnce asks the deployment server
        /// whether a newer version exists.
        /// </summary>
        public bool CheckForUpdate()
        {
            return false;
        }

        public UpdateCheckInfo CheckForDetailedUpdate()
        {
            return new UpdateCheckInfo();
        }

        /// <summary>
        /// This does nothing in the stub, so UpdateProgressChanged and UpdateCompleted are never
        /// raised. ClickOnce instead downloads the update and raises both events.
        /// </summary>
        public void UpdateAsync()
        {
        }

        public void UpdateAsyncCancel()
        {
        }
    }

    public class UpdateCheckInfo
    {
        public bool UpdateAvailable { get; internal set; }

        public Version AvailableVersion { get; internal set; }

        public bool IsUpdateRequired { get; internal set; }
    }

    public delegate void DeploymentProgressChangedEventHandler(object sender, DeploymentProgressChangedEventArgs e);

    public class DeploymentProgressChangedEventArgs : ProgressChangedEventArgs
    {
        public DeploymentProgressChangedEventArgs(int progressPercentage, long bytesCompleted, long bytesTotal)
            : base(progressPercentage, null)
        {
            BytesCompleted = bytesCompleted;
            BytesTotal = bytesTotal;
        }

        public long BytesCompleted { get; private set; }

        public long BytesTotal { get; private set; }
    }

    public class DeploymentException : SystemException
    {
        public DeploymentException(string message) : base(message)
        {
        }
    }

    public class InvalidDeploymentException : DeploymentException
    {
        public InvalidDeploymentException(string message) : base(message)
        {
        }
    }

    public class DeploymentDownloadException : DeploymentException
    {
        public DeploymentDownloadException(string message) : base(message)
        {
        }
    }

    public class TrustNotGrantedException : DeploymentException
    {
        public TrustNotGrantedException(string message) : base(message)
        {
        }
    }
}
