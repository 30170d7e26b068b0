using System;
using System.Linq;
using System.Threading.Tasks;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Threading.Processes;
using Epic.Reporting.Analytical.Warehouse.Distributed.KnowledgeBase;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    /// <summary>
    /// Helper class to run validation exe
    /// </summary>
    public class RunValidationExeHelper : AutomationObservableBase, IRunValidationExeHelper
    {
        /// <summary>
        /// Parameter to ignore warnings that is passed to the exe
        /// </summary>
        public const string IgnoreWarningsParameter = "/IgnoreWarnings";

        private readonly IProcessRunner _processRunner;

        /// <summary>
        /// Constructor for creating an instance of <see cref="RunValidationExeHelper"/>
        /// </summary>
        /// <param name="impersonationCredential">the impersonation credential to run the process as</param>
        public RunValidationExeHelper(JobCredential impersonationCredential) : this(RunExeActionHelper.GetProcessRunner(impersonationCredential))
        {

        }

        /// <summary>
        /// Constructor for creating an instance of <see cref="RunValidationExeHelper"/>
        /// </summary>
        /// <param name="processRunner">a process runner</param>
        public RunValidationExeHelper(IProcessRunner processRunner)
        {
            _processRunner = processRunner ?? throw new ArgumentNullException(nameof(processRunner));
        }

        /// <summary>
        /// The status code returned after running the Validation exe to indicate a deployment is not deployed
        /// </summary>
        public const int DeploymentNotDeployedStatusCode = 112;

        /// <summary>
        /// The status code returned after running the Validation exe to indicate a deployment does not exist 
        /// </summary>
        public const int DeploymentDoesNotExistStatusCode = 96;

        /// <inheritdoc />
        public async Task<CaboodleExeResult> RunValidationExeAsync(IExeFileInfoProvider fileInfoProvider)
        {
            // Created before the try so the catch can return it; on an exception ActionStatus
            // stays null, which callers treat as a failure.
            var results = new CaboodleExeResult();
            try
            {
                var fileInfo = fileInfoProvider.GetFileInfo();
                OnDebug($"Running {fileInfo.Name}");
                // Parameters are joined with single spaces, so an argument that contains a space
                // is not quoted here.
                var input = new ProcessRunnerInput(fileInfo.FullName)
                {
                    CommandArgs = string.Join(" ", fileInfoProvider.GetAllParameters()),
                    SuccessStatusCodes = fileInfoProvider.SuccessStatusCodes
                };

                IProcessOutput processOutput;
                // The subscription forwards the runner's diagnostics only while the process runs
                // and is disposed once it finishes.
                using (SubscribeTo(_processRunner))
                {
                    processOutput = await _processRunner.RunAsync(input);
                }

                // The raw exit code is kept whether or not it was among the success codes.
                results.SuccessStatusCode = processOutput.ExitCode;

                DistributedActionStatus? statusToReturn = null;
                // A null mapping or an unmapped exit code leaves the status null.
                if (fileInfoProvider.StatusCodeToStatusMapping != null &&
                    fileInfoProvider.StatusCodeToStatusMapping.ContainsKey(processOutput.ExitCode))
                {
                    statusToReturn = fileInfoProvider.StatusCodeToStatusMapping[processOutput.ExitCode];
                }

                // Exit codes 96 (deployment does not exist) and 112 (not deployed) mean there is
                // nothing to remove, so later actions can be skipped. The mapped status is still
                // returned as-is.
                if (processOutput.ExitCode == DeploymentDoesNotExistStatusCode ||
                    processOutput.ExitCode == DeploymentNotDeployedStatusCode)
                {
                    results.ShouldSkipOtherActions = true;
                }

                results.ActionStatus = statusToReturn;
                return results;
            }
            catch (Exception unhandledException)
            {
                OnError(new CaboodleActionError(unhandledException, this));
                OnDebug(unhandledException);
                return results;
            }
        }
    }
}
