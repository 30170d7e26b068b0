using System.Management.Automation;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Interface for powershell parameters helper
    /// </summary>
    public interface IPowerShellParameterHelper
    {
        /// <summary>
        /// Method to add parameters to the powershell scripts based on what user has given in the input
        /// </summary>
        /// <param name="psObject">Instance of powershell</param>
        /// <param name="commandParameters">Extension parameters that will be passed to the powershell command</param>
        void AddParameters(PowerShell psObject, DistributedDeploymentExtensionParametersForExecution commandParameters);
    }
}
