using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.IO;

namespace Epic.Release.Distributed.ActionWorkers
{
    /// <summary>
    /// Runs the agent installer and, when the wait is cancelled before the installer exits, reports
    /// the step as awaiting action instead of failed.
    /// </summary>
    public class InstallAgentWorker : InstallExeWorkerBase<InstallAgentData>
    {
        /// <summary>
        /// Set only by WaitForProcessReturnAsync and never reset; EvaluateSuccess,
        /// CleanUpInstallFile and GetOverallResult read it, so they rely on the wait running first.
        /// </summary>
        private bool _installerProcessIsTerminatingAgent;

        /// <summary>
        ///     Creates a new instance of the <see cref="InstallAgentWorker" /> class.
        /// </summary>
        /// <param name="job">Action job containing data and status information for the task.</param>
        /// <param name="distributedActionWorkerContext">The context for the worker.</param>
        public InstallAgentWorker(
            DistributedActionJob job,
            IDistributedActionWorkerContext distributedActionWorkerContext)
            : this(job, distributedActionWorkerContext, ClientContextFactory.GetClientContext()) { }

        /// <summary>
        ///     Creates a new instance of the <see cref="InstallAgentWorker" /> class.
        /// </summary>
        /// <param name="job">Action job containing data and status information for the task.</param>
        /// <param name="distributedActionWorkerContext">The context for the worker.</param>
        /// <param name="context">The client context.</param>
        internal InstallAgentWorker(
            DistributedActionJob job,
            IDistributedActionWorkerContext distributedActionWorkerContext,
            IClientContext context)
            : base(job, distributedActionWorkerContext, context) { }

        /// <summary>
        ///     Gets the command line arguments for the installation.
        /// </summary>
        /// <returns>The command line arguments for the installation.</returns>
        protected internal override string GetCommandLineArgs()
        {
            return Data.CommandArgs;
        }

        /// <summary>
        ///     Updates the Installed.ActiveVersion key with a new value to reflect the installed version.
        /// </summary>
        protected internal override void UpdateActiveVersionKey()
        {
            // Do nothing for Agent
        }

        /// <summary>
        ///     Updates the Installed.Versions key with a new value to reflect the installed version.
        /// </summary>
        protected internal override void UpdateInstalledVersionsList()
        {
            // Do nothing for Agent
        }

        protected internal override async Task<bool> WaitForProcessReturnAsync(Process installProcess, CancellationToken token)
        {
            var timeoutMilliseconds = ExeInstallTimeoutMillisecs;

            // Polls once a second and adds 1000 ms per pass whatever time really passed, so a
            // 60000 ms timeout gives at most 60 checks. A timeout of zero or less skips the loop.
            for (var waitTime = 0; waitTime < timeoutMilliseconds; waitTime += 1000)
            {
                installProcess.Refresh();
                if (installProcess.HasExited)
                {
                    return true;
                }

                try
                {
                    await Task.Delay(1000, token);
                }
                catch (OperationCanceledException)
                {
                    // Cancellation while the installer still runs is taken as the installer
                    // shutting down the agent; returning true lets the step go on to the success
                    // and result checks.
                    _installerProcessIsTerminatingAgent = true;
                    return true;
                }
            }

            installProcess.Refresh();

            // Covers a cancellation that arrives after the last delay finished.
            if (token.IsCancellationRequested && !installProcess.HasExited)
            {
                _installerProcessIsTerminatingAgent = true;
                return true;
            }

            // False means the timeout passed with the installer still running.
            return installProcess.HasExited;
        }

        /// <summary>
        ///     Evaluates the success of the installation.
        /// </summary>
        /// <param name="installProcess">The handle to the installation process.</param>
        /// <returns><c>true</c> if the install succeeds; otherwise, <c>false</c>.</returns>
        protected internal override bool EvaluateSuccess(Process installProcess)
        {
            // The installer has not exited, so there is no exit code to check.
            if (_installerProcessIsTerminatingAgent)
            {
                OnVerbose("The agent installer process has requested the process shut down to complete installation.");
                return true;
            }

            return base.EvaluateSuccess(installProcess);
        }

        protected internal override void CleanUpInstallFile(IFileInfo file)
        {
            // The installer has not exited and may still need its file.
            if (_installerProcessIsTerminatingAgent)
            {
                OnVerbose("Skipping agent installer cleanup because installation is incomplete and waiting on the agent to shut down.");
                return;
            }
            base.CleanUpInstallFile(file);
        }

        protected internal override DistributedResult GetOverallResult()
        {
            var result = base.GetOverallResult();
            if (_installerProcessIsTerminatingAgent)
            {
                // Only the status changes; the rest of the base result is kept.
                result.Status = DistributedActionStatus.AwaitingAction;
            }
            return result;
        }
    }
}
