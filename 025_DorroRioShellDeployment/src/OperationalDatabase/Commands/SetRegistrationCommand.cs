using Epic.Release.Automation;
using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Communication.OperationalDatabase.Commands;
using System;
using System.Management.Automation;

namespace DorroRio.Shell.Deployment.OperationalDatabase.Commands
{
    /// <summary>
    /// Defines the PowerShell CmdLet that sets the internal and external status of the application.
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "ECSMHSWebRegistration", DefaultParameterSetName = "Properties")]
    public sealed class SetRegistrationCommand : OdbCmdletBase, IModuleAssemblyInitializer
    {
        /// <summary>
        /// Gets or sets the status to represent staff facing pages.
        /// </summary>
        [Parameter]
        [Alias("Status")]
        [ValidateNotNull]
        public ApplicationStatus? InternalStatus { get; set; }

        /// <summary>
        /// Gets or sets the status to represent patient facing pages.
        /// </summary>
        [Parameter]
        [ValidateNotNull]
        public ApplicationStatus? ExternalStatus { get; set; }

        /// <summary>
        /// Gets or sets the version of the web application.
        /// </summary>
        [Parameter(Mandatory = true)]
        public Version Version { get; set; }

        /// <summary>
        /// Processes the request to set the status of the web application.
        /// </summary>
        protected override void ProcessRecord()
        {
            // The statuses are nullable so that "not given" is distinct from every status value.
            // At least one must be given, and one left out is sent as null. ValidateNotNull
            // rejects an explicit $null.
            if (!InternalStatus.HasValue
                && !ExternalStatus.HasValue)
            {
                throw Knowledgebase.HSWSetStatusNoStatusSpecified();
            }

            // Make the request
            SetStatusRequest request = new SetStatusRequest
            {
                Status = this.InternalStatus,
                ExternalStatus = this.ExternalStatus,
                Version = this.Version.ToString()
            };

            // Submit the request
            SiteMaintenanceResponse response = Command.UpdateStatus(_connection, request);
            if (!response.Success)
            {
                // A failure maps to KB 23264, whose message reports a failed status set.
                throw Knowledgebase.HSWGetStatusResponseError(response.Error);
            }
        }

        #region IModuleAssemblyInitializer Members
        void IModuleAssemblyInitializer.OnImport()
        {
            // The short alias is registered when the module is imported.
            PowerShellHelper.CreateAlias("sehswreg", "Set-ECSMHSWebRegistration");
        }
        #endregion
    }
}
