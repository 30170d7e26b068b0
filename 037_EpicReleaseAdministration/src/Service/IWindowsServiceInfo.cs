using System.Management.Automation;

namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// Defines the basic information about a windows service as necessary
    /// for ECSM to handle the service.
    /// </summary>
    public interface IWindowsServiceInfo : IWindowsServiceBasicInfo
    {
        #region Properties *****************************************************

        /// <summary>
        /// Gets the internal name of the service in the SCM and registry.
        /// </summary>
        string ServiceId { get; }

        /// <summary>
        /// Gets the service credential that will be used to start the service.  If the
        /// ServiceAccount is set to Other this credential will need to contain the user
        /// and password that will be used for the service.  If the ServiceAccount is set
        /// to Local Service or Local System then this credential can be left null.
        /// </summary>
        PSCredential ServiceCredential { get; }

        /// <summary>
        /// Gets whether to suppress the setting of the given service settings if
        /// the service is running.
        /// </summary>
        bool SuppressNonCriticalSettingsIfRunning { get; }

        #endregion
    }
}
