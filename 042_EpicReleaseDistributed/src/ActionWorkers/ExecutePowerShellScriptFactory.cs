using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Factory class that creates the class for downloading and/or executing the powershell script in EcsmExecuteScript action
    /// </summary>
    public class ExecutePowerShellScriptFactory : AsyncObservableOperationBuilderBase<ExecutePowerShellScriptDataWithParameters, IDistributedOperationResult>
    {
        /// <summary>
        /// Null when built through the parameterless constructor.
        /// </summary>
        private readonly DistributedActionJob _job;

        /// <summary>
        /// Public constructor for ExecutePowerShellScriptFactory class
        /// </summary>
        /// <param name="job"></param>
        public ExecutePowerShellScriptFactory (DistributedActionJob job)
        {
            _job = job;
        }

        /// <summary>
        /// Public constructor for ExecutePowerShellScriptFactory class
        /// </summary>
        public ExecutePowerShellScriptFactory () : this (null)
        {
        }

        /// <summary>
        /// Builder method for creating the Execute PowerShell script operation
        /// </summary>
        /// <param name="configuration">The PowerShell Script data</param>
        /// <returns>The execute PowerShell operation to be built</returns>
        public override IAsyncObservableOperationWithResult<IDistributedOperationResult> Build (ExecutePowerShellScriptDataWithParameters configuration)
        {
            // With no job, the operation gets a null job id.
            return new ExecutePowerShellScript (configuration, _job?.Id);
        }
    }
}
