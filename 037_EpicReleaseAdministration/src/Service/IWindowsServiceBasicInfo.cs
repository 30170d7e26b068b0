using System.Management.Automation;
using System.ServiceProcess;
using Epic.Release.Service;

namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// Neutral definition that does not include any lookup information,
    /// as an organization step towards removing IDs where practical.
    /// As a subset, it doesn't include the PSCredential represenation
    /// as seen in <see cref="IWindowsServiceInfo" />
    /// </summary>
    public interface IWindowsServiceBasicInfo
    {
        #region Properties *****************************************************

        /// <summary>
        /// Gets the type of service account that will be used to start the service.
        /// </summary>
        ServiceAccount ServiceAccount { get; }

        /// <summary>
        /// Gets the type of service startup that will be used when setting up 
        /// this service in the Service Control Manager.
        /// </summary>
        ServiceStartMode ServiceStartMode { get; }

        /// <summary>
        /// Gets the service parameters that are string passed into the service.
        /// too the start up. This field maps to the Arugments parameter of the
        /// sc.exe config command.
        /// </summary>
        string ServiceParameters { get; }

        /// <summary>
        /// Gets settings indicating what actions should happen when this service fails
        /// </summary>
        ServiceFailureActionSettings FailureActionSettings { get; }

        /// <summary>
        /// Gets or sets whether the service should execute the delayed auto start parameter.
        /// </summary>
        bool? DelayedAutoStart { get; }

        /// <summary>
        /// Gets or sets whether the service is to run failure actions on non crash failures.
        /// </summary>
        bool? RunFailureActionsOnNonCrashFailures { get; }

        #endregion
    }
}
