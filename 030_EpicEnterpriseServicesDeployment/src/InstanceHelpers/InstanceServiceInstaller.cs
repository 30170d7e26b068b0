using System;
using System.ServiceProcess;
using Epic.Release.Administration.Service;
using Epic.Release.Deployment;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    /// <summary>
    /// Wrapper class on top of WindowsServiceInstaller that handles the installation and uninstallation
    /// of an interconnect service and other interconnect services related functions.
    /// </summary>
    internal class InstanceServiceInstaller : AutomationObservableBase
    {
        private readonly ExtendedServiceControllerFactory _serviceControllerFactory;
        private readonly bool _whatIf;
        private readonly bool _isRepair;

        /// <summary>Initializes a new instance of the InstanceServiceInstaller class.</summary>
        /// <param name="factory">ExtendedServiceControllerFactory instance</param>
        /// <param name="whatIf">a flag indicating whether this is a whatIf operation or not</param>
        /// <param name="isRepair">A flag indicating whether this instance is being repaired</param>
        public InstanceServiceInstaller(ExtendedServiceControllerFactory factory, bool whatIf, bool isRepair)
        {
            if (null == factory)
                throw new ArgumentNullException(nameof(factory));

            _serviceControllerFactory = factory;
            _whatIf = whatIf;
            _isRepair = isRepair;
        }

        /// <summary>Installs an interconnect service or updates its configuration.</summary>
        /// <param name="instanceName">The name of the instance to configure.</param>
        /// <param name="binaryPath">The path to the interconnect service executable file.</param>
        /// <param name="startMode">The start mode for the instance.</param>
        /// <returns>
        /// a value indicating whether the installation or update to service configuration was
        /// successful
        /// </returns>
        internal virtual bool InstallOrUpdateInterconnectService(
            string instanceName,
            string binaryPath,
            ServiceStartMode startMode)
        {
            // Runs under LocalSystem and is not started after install, so the caller decides when
            // it runs. It depends on the Eventlog and RPC services.
            var service = new WindowsServiceInstaller();

            using (SubscribeTo(service))
            {
                service.Name = instanceName;
                service.DisplayName = "Epic " + instanceName;
                service.Description = "Provides an enterprise messaging platform that supports communications to and from OLTP servers.";
                service.StartUpType = startMode;
                service.Path = binaryPath;
                service.ServiceAccount = ServiceAccount.LocalSystem;
                service.StartAfterInstalled = false;
                service.Dependencies.Add("Eventlog");
                service.Dependencies.Add("RpcSs");
                ServiceFailureAction restartAction = new ServiceFailureAction(ServiceFailureActionType.Restart);
                service.FailureActionSettings = new ServiceFailureActionSettings
                {
                    FirstFailureAction = restartAction,
                    SecondFailureAction = restartAction,
                    SubsequentFailureAction = restartAction
                };

                // The failure actions are applied a second time through the service controller
                // after install. If that fails, the service just installed is uninstalled and
                // false is returned.
                service.AsInstallable().Install(_whatIf, _isRepair);

                if (!UpdateFailureActions(instanceName)) //Have to leave it as LocalSystem in order to be able to do this from the Custom Action
                {
                    service.AsInstallable().Uninstall(_whatIf);
                    return false;
                }
            }
            return true;
        }

        /// <summary>Uninstalls an interconnect service for a given interconnect server instance.</summary>
        /// <param name="instanceName">The name of the instance to uninstall the service for.</param>
        /// <param name="path">The path to the interconnect service executable file.</param>
        /// <returns>True if the uninstallation was successful, otherwise false</returns>
        internal virtual bool UninstallInterconnectService(string instanceName, string path)
        {
            // Always returns true; failures come from the Uninstall call itself.
            var service = new WindowsServiceInstaller();

            using (SubscribeTo(service))
            {
                service.Name = instanceName;
                service.Path = path;

                service.AsInstallable().Uninstall(_whatIf);
            }
            return true;
        }

        /// <summary>
        /// A reset period of zero with a restart on first failure. Any exception is reported as an
        /// installation error and turns into false instead of being thrown.
        /// </summary>
        private bool UpdateFailureActions(string instanceName)
        {
            try
            {
                using (var controller = _serviceControllerFactory.GetServiceController(instanceName))
                {
                    controller.UpdateFailureActions(new ServiceFailureActionSettings
                        {
                            Command = string.Empty,
                            RebootMessage = string.Empty,
                            ResetPeriod = TimeSpan.Zero,
                            FirstFailureAction = new ServiceFailureAction(ServiceFailureActionType.Restart)
                        });
                }
                return true;
            }
            catch (Exception e)
            {
                OnError(
                    new ErrorData(
                        new ApplicationException(
                            "Unable to set failure actions for service " + instanceName + ": " + e.Message, e),
                        "ICFailedToSetSvcFailureActions",
                        ErrorDataType.InstallationError,
                        this));
                OnDebug(e);

                return false;
            }
        }
    }
}
