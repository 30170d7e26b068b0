/*
 * Runs uninstall pre-steps as chains of local exe actions and package uninstalls, stopping at the
 * first step whose result has no Status and returning that result. Exe steps are built by the
 * injected factory and run by RunExeAsync. Each action and package builder is subscribed while it
 * runs so its messages pass through this helper. The ETL chain is start install, service exe plus
 * Windows service removal, installer, then DMCS. The combined chain removes the IIS web
 * application first, then runs the ETL chain and ends with the console exe.
 */
using System;
using System.Threading.Tasks;
using Epic.Release.Administration.Web;
using Epic.Release.Data;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionJobs;
using Epic.Release.Distributed.ActionWorkers;
using Epic.Release.Distributed.Deployment;
using Epic.Release.Deployment;
using Epic.Reporting.Analytical.Warehouse.Distributed.KnowledgeBase;

namespace Epic.Reporting.Analytical.Warehouse.Distributed
{
    internal class UninstallPreStepActionHelper : AutomationObservableBase, IUninstallPreStepActionHelper
    {
        /// <summary>
        /// Turns each ILocalExeInfo into a runnable action; every exe step in this class goes
        /// through it.
        /// </summary>
        private readonly AsyncObservableOperationBuilderBase<ILocalExeInfo, IDistributedOperationResult> _localExeActionFactory;
        /// <summary>
        /// Builds actions with a RunLocalExeFactory for the given job; the other constructor
        /// accepts any factory.
        /// </summary>
        public UninstallPreStepActionHelper(DistributedActionJob job)
            : this(new RunLocalExeFactory(job))
        {
        }

        public UninstallPreStepActionHelper(AsyncObservableOperationBuilderBase<ILocalExeInfo, IDistributedOperationResult> localExeActionFactory)
        {
            _localExeActionFactory = localExeActionFactory ?? throw new ArgumentNullException(nameof(localExeActionFactory));
        }

        #region Methods

        /// <inheritdoc />
        public async Task<IDistributedOperationResult> RunEtlActionsAsync(IEtlUninstallPreStepActionInput input)
        {
            OnDebug($"Running {input.StartInstallExeInfo.FileName}");
            var result = await RunExeAsync(input.StartInstallExeInfo);

            // A result without a Status ends the chain here, so no later uninstall step runs after
            // it.
            if (!result.Status.HasValue)
                return result;

            // Runs the service exe and then removes the Windows service itself.
            result = await RunServiceActionsAsync(input.ServiceExeInfo, input.ServiceUninstallInfo);

            if (!result.Status.HasValue)
                return result;

            OnDebug($"Running {input.InstallerExeInfo.FileName}");
            result = await RunExeAsync(input.InstallerExeInfo);
            if (!result.Status.HasValue)
                return result;

            OnDebug($"Running {input.DmcsExeInfo.FileName}");
            // The DMCS result is returned directly, so its Status is the outcome of the whole
            // chain.
            return await RunExeAsync(input.DmcsExeInfo);
        }

        /// <inheritdoc />
        public async Task<IDistributedOperationResult> RunEtlConsoleActionsAsync(IEtlConsoleUninstallPreStepActionInput input)
        {
            // The web application is removed synchronously before any ETL exe runs; a failed
            // removal returns an empty result and nothing else runs.
            var result = RunUninstallIisApplicationAsync(input);
            if (!result.Status.HasValue)
                return result;

            OnDebug($"Running {input.StartInstallExeInfo.FileName}");
            result = await RunExeAsync(input.StartInstallExeInfo);

            if (!result.Status.HasValue)
                return result;

            result = await RunServiceActionsAsync(input.ServiceExeInfo, input.ServiceUninstallInfo);

            if (!result.Status.HasValue)
                return result;

            OnDebug($"Running {input.InstallerExeInfo.FileName}");
            result = await RunExeAsync(input.InstallerExeInfo);
            if (!result.Status.HasValue)
                return result;

            OnDebug($"Running {input.DmcsExeInfo.FileName}");
            result = await RunExeAsync(input.DmcsExeInfo);
            if (!result.Status.HasValue)
                return result;

            // The console exe runs last, only after DMCS has a Status.
            return await RunConsoleExeActionsAsync(input);
        }

        /// <inheritdoc />
        public async Task<IDistributedOperationResult> RunEndInstallActionsAsync(IEtlUninstallPreStepActionInput input)
        {
            // End install runs alone, apart from the other chains.
            OnDebug($"Running {input.EndInstallExeInfo.FileName}");
            return await RunExeAsync(input.EndInstallExeInfo);
        }

        /// <inheritdoc />
        public async Task<IDistributedOperationResult> RunConsoleActionsAsync(IConsoleUninstallPreStepActionInput input)
        {
            var result = await RunConsoleExeActionsAsync(input);
            if (!result.Status.HasValue)
                return result;

            // Here the web application is removed only after the console exe has a Status, the
            // reverse of the order in RunEtlConsoleActionsAsync.
            return RunUninstallIisApplicationAsync(input);
        }

        private async Task<IDistributedOperationResult> RunConsoleExeActionsAsync(IConsoleUninstallPreStepActionInput input)
        {
            OnDebug($"Running {input.ConsoleExeInfo.FileName}");
            return await RunExeAsync(input.ConsoleExeInfo);
        }

        /// <summary>
        /// Runs synchronously despite its name: builds an IIS package from the settings and
        /// uninstalls it while subscribed.
        /// </summary>
        private IDistributedOperationResult RunUninstallIisApplicationAsync(IConsoleUninstallPreStepActionInput input)
        {
            OnDebug("Uninstalling the web application");

            var builder = new IisApplicationInstallerPackageBuilder();
            var packageBuilder = builder.Build(input.IisApplicationInstallerSettings);
            InstallationStatus status;

            using (SubscribeTo(packageBuilder))
            {
                status = packageBuilder.Uninstall(false);
            }

            // Any status that DeploymentHelper does not count as not installed is logged as a
            // CaboodleActionError. An empty result is returned so the callers' Status check stops
            // the chain.
            if (!DeploymentHelper.IsNotInstalled(status))
            {
                OnError(new CaboodleActionError("The console web application was not successfully uninstalled", this));
                return new DistributedOperationResult();
            }

            return new DistributedOperationResult
            {
                Status = DistributedActionStatus.Success
            };
        }

        private async Task<IDistributedOperationResult> RunExeAsync(ILocalExeInfo fileInfoProvider)
        {
            // The subscription lasts until the awaited action finishes, so its messages are
            // relayed while it runs.
            var action = _localExeActionFactory.Build(fileInfoProvider);
            using (SubscribeTo(action))
            {
                return await action.ExecuteAsync();
            }
        }

        /// <summary>
        /// Removes the Windows service only if the service exe's result has a Status.
        /// </summary>
        private async Task<IDistributedOperationResult> RunServiceActionsAsync(ILocalExeInfo fileInfoProvider,
            IWindowsServiceInstallInfo serviceInfo)
        {
            OnDebug($"Running {fileInfoProvider.FileName}");
            var result = await RunExeAsync(fileInfoProvider);

            if (!result.Status.HasValue)
                return result;

            OnDebug($"Uninstalling the {serviceInfo.Name} service");
            var builder = new WindowsServiceInstallerBuilder();
            var packageBuilder = builder.Build(serviceInfo);
            InstallationStatus status;
            using (SubscribeTo(packageBuilder))
            {
                status = packageBuilder.Uninstall(false);
            }

            if (!DeploymentHelper.IsNotInstalled(status))
            {
                OnError(new CaboodleActionError("The service was not successfully uninstalled", this));
                return new DistributedOperationResult();
            }

            // On success the exe's own result is returned, so the caller sees the exe's Status
            // rather than a new one.
            return result;
        }

        #endregion Methods
    }
}
