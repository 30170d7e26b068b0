/*
 * Runs a Windows Installer install or uninstall on a machine, with the concrete installer supplied
 * by the derived worker. Before running it resolves the install drive property, falling back to
 * the agent's drive when configured, then rewrites string properties through the file locator;
 * both steps change Data.Properties in place. The pre-run and run steps each query the package
 * status, which decides whether the base pre-run work and the running-process check happen.
 * Derived classes build the package and copy the shared settings into it through
 * UpdatePackageProperties.
 */
namespace Epic.Release.Distributed.ActionWorkers.WindowsInstaller
{
    using Epic.Release.Distributed.ActionData;
    using Epic.Release.Distributed.ActionData.WindowsInstaller;
    using Epic.Release.Distributed.ActionJobs;
    using Epic.Release.Distributed.IO;
    using Epic.Release.Deployment;
    using Epic.Release.Deployment.WindowsInstaller;
    using Epic.Release.IO;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Defines action to perform on machines.
    /// </summary>
    public abstract class WindowsInstallerWorkerBase<T> : DistributedActionWorkerBase<T> where T : IWindowsInstallerData
    {
        /// <summary>
        /// Supplies the Windows Installer log modes and the agent's own install path used for drive
        /// fallback.
        /// </summary>
        private readonly IClientContext _clientContext;
        /// <summary>
        /// Rewrites path properties for 32-bit systems; the second constructor lets another locator
        /// be passed in.
        /// </summary>
        private readonly IDistributedFileLocator _distributedFileLocator;

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsInstallerWorkerBase{T}"/> class.
        /// </summary>
        /// <param name="context">Client context.</param>
        internal WindowsInstallerWorkerBase(
            DistributedActionJob job,
            IDistributedActionWorkerContext distributedActionWorkerContext,
            IClientContext context)
            : this(job, distributedActionWorkerContext, context, new DistributedFileLocator())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsInstallerWorkerBase{T}"/> class.
        /// </summary>
        /// <param name="context">Client context.</param>
        internal WindowsInstallerWorkerBase(
            DistributedActionJob job,
            IDistributedActionWorkerContext distributedActionWorkerContext, 
            IClientContext context,
            IDistributedFileLocator distributedFileLocator)
            : base(job, distributedActionWorkerContext, context)
        {
            _clientContext = context ?? throw new ArgumentNullException(nameof(context));
            _distributedFileLocator = distributedFileLocator ?? throw new ArgumentNullException(nameof(distributedFileLocator));
        }

        /// <inheritdoc />
        protected override Task<DistributedResult> RunInternalAsync(CancellationToken token)
        {
            DistributedResult result = null;

            // Only installs resolve the drive; an uninstall leaves the property as given. A
            // resolution failure throws here, before the try block, so no overall result is built.
            if (!Data.Uninstall)
            {
                Data.Properties[Data.InstallDriveProperty] = GetInstallDriveForInstallation();
            }

            // Runs for installs and uninstalls, and after drive resolution, so the resolved drive
            // value is formatted too.
            FormatPropertiesForMachineBitness();

            try
            {
                IInstallable installable = GetInstaller();
                // Installer messages are forwarded to the message observer only while this block
                // is open.
                using (MessageObserver.SubscribeTo(installable))
                {
                    var packageStatus = installable.GetStatus();

                    // The status only gates the running-process check; the install or uninstall
                    // below still runs whatever the status.
                    if (!CanInstallationBeSkipped(packageStatus))
                    {
                        // If packages, such as Spire, need to check if the application is running
                        // before we do the install.
                        if (Data.RunningProcessToCheck != null)
                        {
                            // A null list and an empty list both mean no process check.
                            if (Data.RunningProcessToCheck.Count > 0)
                            {
                                var shutdownInfo = GetProcessShutdownInfo();
                                if (ConflictingProcessIsRunning(shutdownInfo))
                                {
                                    // Returns without installing; the finally block still runs,
                                    // but the value returned is the one computed on this line.
                                    SetStatusWaitingForApplicationClose(shutdownInfo);
                                    return Task.FromResult(GetOverallResult());
                                }
                            }
                        }
                    }

                    if (Data.Uninstall)
                    {
                        installable.Uninstall(Data.WhatIf);
                    }
                    else
                    {
                        installable.Install(Data.WhatIf, IsRepairInstall());
                    }
                }
            }
            finally
            {
                // Runs even when the install throws, but the exception still propagates, so the
                // result is returned only on normal completion.
                result = GetOverallResult();
            }

            return Task.FromResult(result);
        }

        /// <summary>
        /// The status is queried again here, apart from the run step; when the package is already
        /// in the target state the base pre-run work is not done.
        /// </summary>
        protected internal override async Task PreRunInternalAsync(CancellationToken token)
        {
            IInstallable installable = GetInstaller();
            using (MessageObserver.SubscribeTo(installable))
            {
                var packageStatus = installable.GetStatus();
                if (!CanInstallationBeSkipped(packageStatus))
                {
                    await base.PreRunInternalAsync(token);
                }
            }
        }

        /// <summary>
        /// Checks if installation can be skipped when proper <see cref="InstallationStatus"/> is provided.
        /// </summary>
        private bool CanInstallationBeSkipped(InstallationStatus packageStatus)
        {
            // For an uninstall, Absent, InstalledInDifferentConfiguration or NotApplicable all
            // count as already done; for an install only Installed does, so for example
            // InstalledInDifferentConfiguration still leads to an install.
            if (Data.Uninstall)
            {
                return packageStatus == InstallationStatus.Absent
                    || packageStatus == InstallationStatus.InstalledInDifferentConfiguration
                    || packageStatus == InstallationStatus.NotApplicable;
            }
            return packageStatus == InstallationStatus.Installed;
        }

        /// <summary>
        /// Get installer. Each derived concrete class needs to implement this method to return concrete 
        /// installer type.
        /// </summary>
        protected abstract IInstallable GetInstaller();

        /// <summary>
        /// Updates properties on <see cref="WindowsInstallerPackageBase"/>.
        /// </summary>
        protected void UpdatePackageProperties(WindowsInstallerPackageBase package)
        {
            package.Logging = _clientContext.RegistryModule.WindowsInstallLogModes;
            package.LogPath = Data.LogPath;
            package.MaxWaitTimeInMinutes = Data.MaxWaitTime;
            package.AllowAnyRemovedUpdates = Data.AllowAnyRemovedUpdates;
            // Null properties add nothing; keys and values go through ToString, and a null value
            // is passed on as null.
            if (Data.Properties != null)
            {
                foreach (DictionaryEntry p in Data.Properties)
                {
                    package.Properties.Add(p.Key?.ToString(), p.Value?.ToString());
                }
            }
        }

        /// <summary>
        /// By default installs are not repairs; derived workers override this to request one.
        /// </summary>
        protected virtual bool IsRepairInstall()
        {
            return false;
        }

        private ProcessShutdownInfo GetProcessShutdownInfo()
        {
            List<MonitoredProcess> monitoredProcesses = new List<MonitoredProcess>();
            // One monitored process per configured name, all sharing the same application and
            // package version.
            foreach (string processName in Data.RunningProcessToCheck)
            {
                monitoredProcesses.Add(new MonitoredProcess(Data.Application, processName, Data.PackageVersion));
            }
            return new ProcessShutdownInfo(monitoredProcesses);
        }

        /// <summary>
        /// Checks for the correct install drive and performs fail-safe to alternatives if needed.
        /// </summary>
        /// <returns>Drive to be used for install.</returns>
        private string GetInstallDriveForInstallation()
        {
            // A missing property gives null here, and Environment.ExpandEnvironmentVariables
            // throws ArgumentNullException on null, so the property must be set for installs.
            string installPath = Data.Properties[Data.InstallDriveProperty]?.ToString();
            installPath = Environment.ExpandEnvironmentVariables(installPath);
            // For example "D:\Apps\Foo" yields the root "D:\".
            string installDrive = Path.GetPathRoot(installPath);

            // When forced, the original drive is not checked at all; if the agent drive is also
            // unusable, control falls through to the exception.
            if (Data.ForceSameDriveAsAgent)
            {
                if (TryGetAgentReplacedPath(installDrive, installPath, out string path))
                {
                    return path;
                }
            }
            else
            {
                // A usable original drive returns the path with environment variables expanded but
                // otherwise unchanged.
                if (InstallHelper.IsDriveValidForInstall(installDrive))
                {
                    return installPath;
                }

                if (Data.DefaultToSameDriveAsAgent)
                {
                    OnVerbose($"Install drive {installDrive} does not exist on machine. Falling back to Satellite install drive.");

                    if (TryGetAgentReplacedPath(installDrive, installPath, out string path))
                    {
                        return path;
                    }
                }
                else
                {
                    OnVerbose($"Install drive {installDrive} does not exist on machine.");
                }
            }

            // Reached whenever neither the original drive nor the agent drive gives a path.
            throw new InvalidOperationException("Failed to detect valid drive for installation.");
        }

        private bool TryGetAgentReplacedPath(string installDrive, string installPath, out string newPath)
        {
            // The agent drive is the root of the agent's own install location.
            string agentDrive = Path.GetPathRoot(_clientContext.RegistryModule.InstallPath.FullName);
            if (InstallHelper.IsDriveValidForInstall(agentDrive))
            {
                // Keeps the part of the install path below its original drive and places it under
                // the agent drive with a trailing separator.
                newPath = FileSystemOperations.CombinePathWithTrailingSlash(agentDrive, FileSystemOperations.GetRelativePath(installPath, installDrive));
                OnVerbose($"Updating {Data.InstallDriveProperty} property to {newPath}");
                return true;
            }

            OnVerbose($"Satellite install drive {agentDrive} cannot be used for installation.");
            // Null on failure, so callers must act on the return value and not on newPath.
            newPath = null;
            return false;
        }

        private void FormatPropertiesForMachineBitness()
        {
            if (Data.Properties != null)
            {
                // Locator messages are forwarded only while properties are being formatted.
                using (SubscribeTo(_distributedFileLocator))
                {
                    // The keys are copied first so values can be written back to the dictionary
                    // during the loop.
                    List<string> propertiesToFormat = new List<string>(Data.Properties.Keys as IEnumerable<string>);
                    foreach (string property in propertiesToFormat)
                    {
                        try
                        {
                            // Non-string values become null here and are left untouched.
                            string value = Data.Properties[property] as string;
                            if (!string.IsNullOrWhiteSpace(value))
                            {
                                // The formatted value overwrites the original under the same key.
                                value = _distributedFileLocator.FormatPathFor32BitOperatingSystems(value);
                                Data.Properties[property] = value;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure is logged at debug level only; the property keeps its old
                            // value and the remaining properties are still processed.
                            OnDebug($"Failed to format {property} to machine bitness. {Environment.NewLine}{ex}");
                        }
                    }
                }
            }
        }
    }
}
