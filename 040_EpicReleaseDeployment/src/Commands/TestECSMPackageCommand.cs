/*
 * Test-ECSMPackage cmdlet. Its package action pairs the package with its current status. On import
 * it registers two aliases, one of them Get-ECSMPackageStatus, whose verb is not an approved one.
 */
using System.Management.Automation;

using Epic.Release.Automation;

namespace Epic.Release.Deployment.Commands
{
    [Cmdlet(VerbsDiagnostic.Test, "ECSMPackage",
        RemotingCapability = RemotingCapability.OwnedByCommand)]
    public sealed class TestECSMPackageCommand : ECSMPackageCommandBase, IModuleAssemblyInitializer
    {
        /// <summary>
        /// whatIf goes unused, since GetStatus takes no flag.
        /// </summary>
        protected override InstallablePackageStatus RunPackageAction(bool whatIf)
        {
            return new InstallablePackageStatus(this.InputObject, this.InputObject.GetStatus());
        }

        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias("tepkg", "Test-ECSMPackage");
#pragma warning disable PC001 // CmdLet name must use approved verbs
            PowerShellHelper.CreateAlias("Get-ECSMPackageStatus", "Test-ECSMPackage");
#pragma warning restore PC001 // CmdLet name must use approved verbs
        }
    }
}
