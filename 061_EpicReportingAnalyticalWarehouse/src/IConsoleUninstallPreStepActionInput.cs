using Epic.Release.Administration.Web;
using Epic.Release.Distributed.ActionData;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// Interface for exe steps when uninstalling the console and the ETL
    /// </summary>
    public interface IConsoleUninstallPreStepActionInput : ICommonUninstallPreStepActionInput
    {
        /// <summary>
        /// Contains information about running the console installer
        /// </summary>
        ILocalExeInfo ConsoleExeInfo { get; }

        /// <summary>
        /// Contains information about uninstalling a web application using IIS
        /// </summary>
        IIisApplicationInstallerSettings IisApplicationInstallerSettings { get; }
    }
}
