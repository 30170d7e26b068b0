/*
 * Runs one real install (not what-if, not repair) on a package and relays its messages. It logs
 * the expected and actual status, and raises an error when the result is not Installed.
 */
using System;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment
{
    /// <summary>
    /// The package installer that will trigger the embedded installers from <see cref="IInstallable" /> instances.
    /// </summary>
    public class PackageInstaller : ObservableOperationBase
    {
        private readonly IInstallable _installer;

        public PackageInstaller(IInstallable installer)
        {
            if (installer == null)
            {
                throw new ArgumentNullException(nameof(installer));
            }

            _installer = installer;
        }

        public override void Execute()
        {
            // The subscription lasts only for the install, so the package's messages are forwarded
            // just during this call.
            using (SubscribeTo((IAutomationObservable)_installer))
            {
                var status = _installer.Install(whatIf: false, isRepair: false);
                OnVerbose($"Expected status: {nameof(InstallationStatus.Installed)}. Actual status: {status}");
                if (!DeploymentHelper.IsInstalled(status))
                {
                    OnError(new PackageInstallerNotInstalledErrorData(status, this));
                }
            }
        }
    }
}
