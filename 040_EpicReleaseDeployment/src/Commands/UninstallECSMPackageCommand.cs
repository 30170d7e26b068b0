/*
 * Uninstall-ECSMPackage cmdlet, shaped like the install command. It gives the base class a
 * confirmation prompt that names the package and an action that uninstalls it with the what-if
 * flag. It also sets up a short alias on module import.
 */
using System;
using System.Management.Automation;

using Epic.Release.Automation;
using Epic.Release.Diagnostics;

namespace Epic.Release.Deployment.Commands
{
    [Cmdlet(VerbsLifecycle.Uninstall, "ECSMPackage", SupportsShouldProcess = true,
        RemotingCapability = RemotingCapability.OwnedByCommand)]
    public class UninstallECSMPackageCommand : ECSMPackageCommandBase, IModuleAssemblyInitializer
    {
        protected override bool ShouldProcess(out ShouldProcessReason reason)
        {
            // Uses the same caption as the install command's prompt.
            return base.ShouldProcess(
                String.Format(System.Globalization.CultureInfo.CurrentCulture, "Uninstalling package: {0}", InputObject),
                String.Format(System.Globalization.CultureInfo.CurrentCulture, "Uninstall package {0}?", InputObject),
                "Epic Package Installation",
                out reason);
        }

        protected override InstallablePackageStatus RunPackageAction(bool whatIf)
        {
            // Unlike install, no repair option is passed.
            return new InstallablePackageStatus(InputObject, InputObject.Uninstall(whatIf));
        }

        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias("usepkg", "Uninstall-ECSMPackage");
        }
    }
}
