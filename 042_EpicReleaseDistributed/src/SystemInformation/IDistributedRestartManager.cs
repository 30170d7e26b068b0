using Epic.Release.Diagnostics;
using System.Threading.Tasks;

namespace Epic.Release.Distributed.SystemInformation
{
    /// <summary>
    /// Interface that defines method for a service to have that will be used
    /// to communicate with the backend rest api to get information about the system information report job
    /// </summary>
    internal interface IDistributedRestartManager : IAutomationObservable
    {
        /// <summary>
        /// A method to determine if a restart of the OS is required by the distributed agent or other
        /// installers
        /// </summary>
        /// <returns>A bool indicating if the OS is to be restarted.</returns>
        bool IsRestartRequired();

        /// <summary>
        /// Method checks if the device has recently gone through a restart procedure
        /// after the distributed agent has been installed/upgraded.
        /// </summary>
        /// <returns>Returns true if it has.</returns>
        bool HasDistributedAgentStartedRestart();

        /// <summary>
        /// Method that returns the success status of the system restart.
        /// This will check that the restart strategy has not already been used and that
        /// Distributed is the restart owner.
        /// </summary>
        /// <returns>True if the system is to be restarted successfully. False otherwise.</returns>
        Task<bool> TryRestartMachineAsync();
    }
}
