/*
 * Maps service install settings one-to-one onto a new WindowsServiceInstaller. The only derived
 * value is the credential, which is built from the configured username and password as a
 * PowerShell PSCredential. A new installer is created on each Build call.
 */
using Epic.Release.Administration.Service;
using Epic.Release.Deployment;
using Epic.Release.Distributed.ActionData;
using System.Management.Automation;

namespace Epic.Release.Distributed.Deployment
{
    public class WindowsServiceInstallerBuilder : InstallablePackageBuilderBase<IWindowsServiceInstallInfo>
    {
        public override IInstallable Build(IWindowsServiceInstallInfo configuration)
        {
            return new WindowsServiceInstaller
            {
                Name = configuration.Name,
                DisplayName = configuration.DisplayName,
                Path = configuration.Path,
                ServiceAccount = configuration.ServiceAccount,
                ServiceCredential = new PSCredential(configuration.ServiceAccountUsername, configuration.ServiceAccountPassword),
                StartUpType = configuration.ServiceStartMode,
                Parameters = configuration.ServiceParameters,
                FailureActionSettings = configuration.FailureActionSettings,
                DelayedAutoStart = configuration.DelayedAutoStart,
                RunFailureActionsOnNonCrashFailures = configuration.RunFailureActionsOnNonCrashFailures
            };
        }
    }
}
