using Epic.Release.Automation;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Communication.OperationalDatabase.Commands;
using System;
using System.Management.Automation;

namespace DorroRio.Shell.Deployment.OperationalDatabase.Commands
{
    /// <summary>
    /// Defines the PowerShell CmdLet that removes the registration of an application version.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "ECSMHSWebRegistration", DefaultParameterSetName="Properties")]
    public sealed class RemoveRegistrationCommand : OdbCmdletBase, IModuleAssemblyInitializer
    {
        /// <summary>
        /// Gets or sets the version of  the web application.
        /// </summary>
        [Parameter(Mandatory = true)]
        public Version Version { get; set; }

        /// <summary>
        /// Gets or sets the unregistration mode, which configures how items are removed when unregistering an application.
        /// </summary>
        [Parameter]
        public UnregistrationMode Mode { get; set; }

        /// <summary>
        /// Processes the request to remove an application registration.
        /// </summary>
        protected override void ProcessRecord()
        {
            // Make the request
            UnregisterRequest request = new UnregisterRequest
            {
                Version = this.Version.ToString(),
                Mode = this.Mode
            };

            // Submit the request
            SiteMaintenanceResponse response = Command.Unregister(_connection, request);
            // Mode is optional, so when it is omitted the request above carries the enum's default
            // value. A failed unregister stops with a terminating error.
            if (!response.Success)
            {
                throw Knowledgebase.HSWUnregisterAppResponseError(response.Error);
            }
        }

        #region IModuleAssemblyInitializer Members
        void IModuleAssemblyInitializer.OnImport()
        {
            // The short alias is registered when the module is imported.
            PowerShellHelper.CreateAlias("rehswreg", "Remove-ECSMHSWebRegistration");
        }
        #endregion
    }
}
