using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Builder class for creating an instance of <see cref="IAsyncObservableOperationWithResult{T}"/> for
    /// downloading powershell script
    /// </summary>
    public class DownloadPowerShellScriptFactory : AsyncObservableOperationBuilderBase<ExecutePowerShellScriptDataWithParameters, IDistributedOperationResult>
    {
        /// <summary>
        /// Null when built through the parameterless constructor.
        /// </summary>
        private DistributedActionJob _job;
        /// <summary>
        /// Public constructor for DownloadPowerShellScriptFactory
        /// </summary>
        /// <param name="job">The distributed action job that is needed to download powershell script</param>
        public DownloadPowerShellScriptFactory (DistributedActionJob job)
        {
            _job = job;
        }

        /// <summary>
        /// Public constructor for DownloadPowerShellScriptFactory
        /// </summary>
        public DownloadPowerShellScriptFactory () : this(null)
        {
        }

        /// <summary>
        /// Builds the PowerShell download operation
        /// </summary>
        /// <param name="configuration">Data containing the name, file hash, and hash algorithm of the script to download</param>
        /// <returns>The PowerShell download operation to be executed</returns>
        public override IAsyncObservableOperationWithResult<IDistributedOperationResult> Build (ExecutePowerShellScriptDataWithParameters configuration)
        {
            // With no job, the operation gets a null job id.
            return new DownloadPowerShellScript (configuration, _job?.Id);
        }
    }
}
