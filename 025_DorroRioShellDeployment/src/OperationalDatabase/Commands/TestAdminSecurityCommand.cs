using Epic.Release.Automation;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Communication.OperationalDatabase.Commands;
using System.Management.Automation;

namespace DorroRio.Shell.Deployment.OperationalDatabase.Commands
{
    /// <summary>
    /// Defines the PowerShell CmdLet that tests the credentials to determine if the user had the security for administering applications.
    /// </summary>
    [Cmdlet(VerbsDiagnostic.Test, "ECSMHSWebAdminSecurity", DefaultParameterSetName="Properties", ConfirmImpact = ConfirmImpact.None)]
    [OutputType(typeof(bool))]
    public class TestAdminSecurityCommand : OdbCmdletBase, IModuleAssemblyInitializer
    {
        /// <summary>
        /// Processes the request to test the user credentials.
        /// </summary>        
        protected override void ProcessRecord()
        {
            SiteMaintenanceResponse response = Command.TestSecurity(_connection);
            // An error here is only written to the verbose stream. The cmdlet does not throw, so
            // callers see false rather than an exception.
            if (!string.IsNullOrWhiteSpace(response.Error))
            {
                this.WriteVerbose(string.Format("Security validation failed with error: {0}", response.Error));
            }
            // Exactly one bool is written per record.
            this.WriteObject(response.Success);
        }

        #region IModuleAssemblyInitializer Members
        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias("tehswsec", "Test-ECSMHSWebAdminSecurity");
        }
        #endregion
    }
}
