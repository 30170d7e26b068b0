/*
 * Removes the installed product. It may first confirm with the user, then tries to stop the
 * service, then runs the uninstall steps through the base class's error-handling wrappers while
 * holding the AlterInstallSemaphore lock. The first steps are gates: killing other processes when
 * Force is set, checking that no instance is running, checking for the registry key and reading
 * the install path. A failed gate ends the run. The later steps delete the service, scheduled
 * task, files and registry entries, each attempted whatever the others' outcome. A final message
 * box reports failures when DisplayMessageBox is set.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.RunContext;
using Epic.Release.IO;
using Epic.Release.Threading.Global;
using Epic.Release.Threading.Processes;
using Epic.Release.Windows;

namespace Epic.Release.Distributed.Install
{
    internal class UninstallExecuter : AlterInstallExecuterBase
    {
        /// <summary>
        /// Passed as the wait limit when the service is stopped before uninstalling.
        /// </summary>
        private static readonly TimeSpan StopServiceTimeout = TimeSpan.FromMinutes(5);

        /// <summary>
        /// Carries Force, DisplayMessageBox and the service and scheduled task controllers; it is
        /// never null after construction.
        /// </summary>
        private readonly IUninstallExecuterInput _input;
        public override string ActionDescription => "uninstalling Epic Satellite";

        private const string CommandLineUtilityName = "cmd.exe";

        /// <summary>
        /// Uses the process-wide client context from ClientContextFactory. The internal overload
        /// accepts any context, and that context's RegistryModule serves every registry read and
        /// delete below.
        /// </summary>
        public UninstallExecuter(IUninstallExecuterInput input) : this(input, ClientContextFactory.GetClientContext())
        {
        }

        internal UninstallExecuter(IUninstallExecuterInput input, IClientContext clientContext) 
            : base(clientContext)
        {
            _input = input ?? throw new ArgumentNullException(nameof(input));
        }

        protected internal override async Task RunInternalAsync()
        {
            // This generic text is shown when the run fails without an exception reaching this
            // method, for example when a step wrapper recorded an error status. An exception that
            // escapes replaces it with its own message.
            string displayMsg = "Errors occurred during uninstall. See the event log for more details.";
            try
            {
                if (DidUserCancel())
                {
                    return;
                }

                // Runs before the lock is taken and before any gate. Even an uninstall that later
                // finds nothing to remove still tries to stop the service.
                TryToStopService();

                await PerformUninstallAsync();
            }
            catch (Exception e)
            {
                displayMsg = "Uninstall could not be completed: " + e.Message + Utils.NewLines(2) +
                            "See the event log for more details.";
                OnDebug(e);
                OnError(new ErrorData(e));
            }
            finally
            {
                // The box appears only when prompts are enabled and the final StatusCode is
                // neither Success nor Cancelled, so a declined confirmation shows nothing more.
                var installWasSuccessful = StatusCode == DistributedStatusCode.Success;
                var userCancelled = StatusCode == DistributedStatusCode.Cancelled;

                if ((!installWasSuccessful && !userCancelled) && _input.DisplayMessageBox)
                {
                    MessageBox.Show(displayMsg, "Epic Satellite", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Prompts only when DisplayMessageBox is set; without prompts the uninstall never counts
        /// as cancelled. Choosing No sets Cancelled, which suppresses the error box and makes
        /// LogRunCompleted log a cancellation warning.
        /// </summary>
        internal virtual bool DidUserCancel()
        {
            if (_input.DisplayMessageBox)
            {
                var result = MessageBox.Show("Are you sure you want to uninstall Satellite?", "Epic Satellite", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    StatusCode = DistributedStatusCode.Cancelled;
                    OnVerbose("User canceled uninstall.");
                    return true;
                }
            }

            return false;
        }

        internal virtual void TryToStopService()
        {
            // Don't allow this to block the uninstall if we can't stop the service
            try
            {
                RunContextHelper.StopServiceAndWaitForStatus(_input.RunContextControllers.ServiceController, StopServiceTimeout);
            }
            catch (Exception e)
            {
                OnWarning("Could not stop the service during uninstall: " + e.Message);
                OnDebug(e);
            }
        }

        /// <summary>
        /// The lock is held for the whole sequence and released when the using block ends,
        /// including on every early return.
        /// </summary>
        private async Task PerformUninstallAsync()
        {
            using (await AlterInstallSemaphore.GetLockAsync())
            {
                // With Force, other processes are terminated before the running-instance check. A
                // failure to kill them ends the run with TerminateProcessesError.
                if (this._input.Force)
                {
                    var killed = RunInstallStepWithErrorHandling(DistributedStatusCode.TerminateProcessesError,
                            "Failed to terminate the other Satellite processes.",
                            KillOtherProcesses
                    );
                    if (!killed)
                    {
                        return;
                    }
                }

                // runningInstance is the wrapper's success flag, true when
                // CheckInstanceNotRunningAsync did not throw. False means the run semaphore was
                // unavailable or the check failed, and the run stops.
                var runningInstance = await RunInstallStepWithErrorHandlingAsync(DistributedStatusCode.InstanceRunningError,
                    "Could not perform Satellite uninstall.",
                    async () => { await CheckInstanceNotRunningAsync(); }
                );
                if (!runningInstance)
                {
                    return;
                }

                // Checking and reading are kept apart. A failure to check stops the run with
                // CheckInstallPresentError, while a key that is simply absent stops it quietly
                // with only a verbose message.
                bool agentRegistryExists = false;
                var gotRegistryExists = RunInstallStepWithErrorHandling(
                  DistributedStatusCode.CheckInstallPresentError,
                  "Failed to check if a Satellite install may be present.", 
                  () => { agentRegistryExists = DoesAgentRegistryExist(); });
               if (!gotRegistryExists)
               {
                    return;
               }

                if (!agentRegistryExists)
                {
                    OnVerbose("No installation found to uninstall.");
                    return;
                }

                // The registered Path value is needed by the file step below. If it cannot be
                // read, the run stops before anything is deleted.
                string registeredPath = null;
                var gotPath = RunInstallStepWithErrorHandling(DistributedStatusCode.GetCurrentInstallLocationError,
                        "Could not determine current install location of Satellite.",
                        () => { registeredPath = GetRegisteredPath(); }
               );
                if (!gotPath)
                {
                    return;
                }

                // From here on each step's boolean result is ignored. A failed deletion is
                // recorded under its own status code and the later steps still run.
                RunInstallStepWithErrorHandling(
                        DistributedStatusCode.DeleteServiceError,
                        "Failed to delete the Satellite scheduled task.",
                        DeleteService
                );

                await RunInstallStepWithErrorHandlingAsync(DistributedStatusCode.DeleteScheduledTaskError,
                    "Failed to delete the Satellite scheduled task.",
                    DeleteScheduledTaskAsync
                );

                // If registeredPath is null, the FileInfo constructor throws ArgumentNullException
                // inside the step, and the step reports DeleteInstallFilesError.
                RunInstallStepWithErrorHandling(DistributedStatusCode.DeleteInstallFilesError,
                        "Failed to delete all installed files.",
                        () => { DeleteInstallFiles(registeredPath); }
                );

                // Registry cleanup runs after the file step, because that step reads
                // ProgramDataPath through the registry module.
                RunInstallStepWithErrorHandling(DistributedStatusCode.CleanUpRegistryError,
                        "Failed to delete all installed files.",
                        CleanUpRegistry
                );
            }
        }

        /// <summary>
        /// A cancelled run is logged as a warning naming ActionDescription instead of the base
        /// completion message.
        /// </summary>
        protected internal override void LogRunCompleted()
        {
            if (StatusCode == DistributedStatusCode.Cancelled)
            {
                OnWarning(new ErrorData(new Exception("Cancelled " + ActionDescription)));
            }
            else
            {
                base.LogRunCompleted();
            }
        }

        /// <summary>
        /// Matches by the current process's name and skips the current process by Id, so other
        /// running copies of this executable are terminated. An exception from Kill propagates and
        /// fails the step, leaving the remaining processes running.
        /// </summary>
        internal virtual void KillOtherProcesses()
        {
            Process currentProcess = Process.GetCurrentProcess();
            // find all the processes with same name as the current instance (but is not the current instance)
            var processes = Process.GetProcessesByName(currentProcess.ProcessName);

            foreach (Process otherProcess in processes)
            {
                if (otherProcess.Id != currentProcess.Id)
                {
                    otherProcess.Kill();
                }
            }
        }

        /// <summary>
        /// Only probes whether the RunSemaphore is available and then disposes it. An unavailable
        /// semaphore throws ObtainSynchronizerException, which the step wrapper reports under
        /// InstanceRunningError.
        /// </summary>
        internal virtual async Task CheckInstanceNotRunningAsync()
        {
            using (IGlobalSynchronizer sync = new RunSemaphore())
            {
                if (await sync.IsAvailableAsync() == false)
                {
                    throw new ObtainSynchronizerException("Satellite is currently running.");
                }
            }
        }

        internal virtual bool DoesAgentRegistryExist()
        {
            return ClientContext.RegistryModule.DoesDistributedKeyExist();
        }

        /// <summary>
        /// The Path value is treated as the executable's file path, and DeleteInstallFiles works
        /// from its directory.
        /// </summary>
        internal virtual string GetRegisteredPath()
        {
            return ClientContext.RegistryModule.ReadValue<string>("Path");
        }

        internal virtual async Task DeleteScheduledTaskAsync()
        {
            await _input.RunContextControllers.ScheduledTaskController.DeleteAsync();
        }

        internal virtual void DeleteService()
        {
            _input.RunContextControllers.ServiceController.Delete();
        }

        /// <summary>
        /// Deletes the ProgramDataPath directory recursively and synchronously when it is
        /// registered and present. It then leaves deletion of the install tree to a separate
        /// cmd.exe process.
        /// </summary>
        private void RemoveInstallFiles(DirectoryInfo topInstallDir)
        {
            string dataDir = null;
            try
            {
                // A failed read leaves dataDir null, so the data directory is skipped.
                dataDir = ClientContext.RegistryModule.ReadValue<string>("ProgramDataPath");
            }
            catch
            {
                // ignored as this was not previously registered.
            }

            if (!string.IsNullOrWhiteSpace(dataDir))
            {
                var topDataDir = new DirectoryInfo(dataDir);
                if (topDataDir.Exists)
                {
                    topDataDir.Delete(true);
                }
            }

            // We should not block the uninstaller on deleting the install files.  Instead we spawn a separate delayed process
            // that should be able to safely delete the directory after we have released our hold on the install operation
            var processRunner = new ProcessRunner();
            // The command waits InstallConstants.SecondsForCleanup seconds, then runs rmdir
            // quietly and recursively on the quoted path, so paths with spaces stay intact. The
            // working directory is the tree's parent because a process whose current directory
            // lies inside a directory prevents its removal.
            var processInput = new ProcessRunnerInput(CommandLineUtilityName)
            {
                CommandArgs = "/C TIMEOUT "
                              + InstallConstants.SecondsForCleanup
                              + @" && rmdir """
                              + topInstallDir
                              + @""" /s /q",
                WorkingDirectoryPath = topInstallDir.Parent.FullName,
                Timeout = TimeSpan.FromSeconds(10)
            };
            // The returned task is not awaited, so the uninstall goes on while the delayed
            // deletion is pending.
            processRunner.RunAsync(processInput);
        }

        /// <summary>
        /// Example: a registered path of C:\Apps\Sat\bin\app.exe gives installDir C:\Apps\Sat\bin
        /// and topInstallDir C:\Apps\Sat. C:\Apps\Sat is what gets removed, and C:\Apps is the
        /// cleanup process's working directory.
        /// </summary>
        internal virtual void DeleteInstallFiles(string registeredPath)
        { 
            FileInfo exeInfo = new FileInfo(registeredPath);

            // Make sure the install dir exists before trying to delete stuff
            if (!exeInfo.Directory.Exists)
            {
                OnWarning($"The install location did not exist at: \"{exeInfo.DirectoryName}\", so no files were deleted.");
                return;
            }

            var installDir = exeInfo.Directory;
            var topInstallDir = installDir.Parent;
            //Remove the install Files
            RemoveInstallFiles(topInstallDir);
        }

        /// <summary>
        /// First removes the uninstall entry under the machine-bitness view. Then, under the other
        /// base key, it removes the Api subkey of the distributed key and finally the product's
        /// SOFTWARE key. A null base key or a missing uninstall key skips that part without error.
        /// </summary>
        internal virtual void CleanUpRegistry()
        {
            using (var baseKey = ClientContext.RegistryModule.OpenBaseKeyWithMachineBitness())
            {
                if (baseKey != null)
                {
                    using (var uninstallKey = baseKey.OpenSubKeyWritable(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
                    {
                        uninstallKey?.DeleteSubKeyIfExists("Satellite");
                    }
                }
            }

            using (var baseKey = ClientContext.RegistryModule.OpenBaseKey())
            {
                if (baseKey != null)
                {
                    // A key is handed back only when the open succeeds, and the using disposes it
                    // before the parent key is deleted.
                    if (ClientContext.RegistryModule.TryOpenDistributedKeyWritable(baseKey, out var readKey))
                    {
                        using (readKey)
                        {
                            readKey.DeleteSubKeyIfExists("Api");
                        }
                    }

                    baseKey.DeleteSubKeyIfExists(@"SOFTWARE\Epic Systems Corporation\Satellite");
                }
            }
        }
    }
}
