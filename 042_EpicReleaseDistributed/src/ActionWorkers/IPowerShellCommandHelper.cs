using System.Threading.Tasks;
using Epic.Release.Diagnostics;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Interface for PowerShell Command helper
    /// </summary>
    internal interface IPowerShellCommandHelper: IAutomationObservable
    {
        /// <summary>
        /// Set up and invoke new powershell instance
        /// </summary>
        /// <param name="filePath">Path of the PowerShell script</param>
        /// <param name="command">PowerShell Script command</param>
        /// <param name="commandParameters">Extension parameters that will be passed to the powershell command</param>
        Task SetupAndInvokePSObject(string filePath, string command, DistributedDeploymentExtensionParametersForExecution commandParameters);

        /// <summary>
        /// Gets a hex string that represents the hash of the file
        /// </summary>
        /// <param name="destinationPath">File path of the file</param>
        /// <param name="fileHashCalculator">File hash calculator for you to use</param>
        string GetHexHash(string destinationPath, Data.Hashing.IFileHashCalculator fileHashCalculator);
    }
}
