using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// Helper class to uninstall pre-step actions
    /// </summary>
    public interface IUninstallPreStepActionHelper : IAutomationObservable
    {
        /// <summary>
        /// Runs the end install.
        /// </summary>
        /// <param name="input">information needs to run the steps in the installer</param>
        /// <returns>a result of the actions</returns>
        Task<IDistributedOperationResult> RunEndInstallActionsAsync(IEtlUninstallPreStepActionInput input);

        /// <summary>
        /// Runs the ETL non-console related actions.
        /// </summary>
        /// <param name="input">information needs to run the steps of the ETL only</param>
        /// <returns>a result of the actions</returns>
        Task<IDistributedOperationResult> RunEtlActionsAsync(IEtlUninstallPreStepActionInput input);

        /// <summary>
        /// Runs the ETL console only actions.
        /// </summary>
        /// <param name="input">information needs to run the steps of the console only</param>
        /// <returns>a result of the actions</returns>
        Task<IDistributedOperationResult> RunConsoleActionsAsync(IConsoleUninstallPreStepActionInput input);

        /// <summary>
        /// Runs the ETL console and ETL actions.
        /// </summary>
        /// <param name="input">information needs to run the steps of both the console and the ETL at the same time</param>
        /// <returns>a result of the actions</returns>
        Task<IDistributedOperationResult> RunEtlConsoleActionsAsync(IEtlConsoleUninstallPreStepActionInput input);
    }
}
