using Epic.Release.Distributed.ActionData;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// Interface for exe steps when uninstalling the ETL
    /// </summary>
    public interface IEtlUninstallPreStepActionInput : ICommonUninstallPreStepActionInput
    {
        /// <summary>
        /// Information about running the DMCS
        /// </summary>
        ILocalExeInfo DmcsExeInfo { get; }

        /// <summary>
        /// Information about running the EndInstall
        /// </summary>
        ILocalExeInfo EndInstallExeInfo { get; }

        /// <summary>
        /// Information about running the installer
        /// </summary>
        ILocalExeInfo InstallerExeInfo { get; }

        /// <summary>
        /// Information about running the service
        /// </summary>
        ILocalExeInfo ServiceExeInfo { get; }

        /// <summary>
        /// Information about uninstalling the service
        /// </summary>
        IWindowsServiceInstallInfo ServiceUninstallInfo { get; }

        /// <summary>
        /// Information about running the start install
        /// </summary>
        ILocalExeInfo StartInstallExeInfo { get; }
    }
}
