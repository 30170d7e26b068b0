/*
 * Promotes a versioned instance by handing the cmdlet's parameters to InstancePackagePromoter and
 * running it inside a CmdletObserver scope. The cmdlet does no validation or error handling of its
 * own, so exceptions from Run propagate to PowerShell. Several parameter names differ from the
 * input fields they feed, so a rename must be made on both sides.
 */
using System.Management.Automation;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;

namespace Epic.EnterpriseServices.Deployment.Commands
{
    /// <summary>
    /// This cmdlet Switches the Primary Servers to the new instance and brings the secondaries up to the new
    /// instance.
    /// </summary>
    // This is the approved verb for a cmdlet which changes an object to a different state
    [Cmdlet(
        VerbsData.Update,
        CmdletNoun,
        RemotingCapability = RemotingCapability.PowerShell)]
    public class UpdateInterconnectPrimaryPackageCommand : Cmdlet, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = VerbsData.Update;
        private const string CmdletNoun = "InterconnectPrimaryPackage";

        private const string Alias = "udicpp";

        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }

        public static string CommandName => $"{CmdletVerb}-{CmdletNoun}";
        
        /// <summary>
        /// PowerShell rejects null and empty strings for mandatory parameters, and the
        /// null-forgiving use below relies on that.
        /// </summary>
        [Parameter(Mandatory = true)]
        public string? Website { get; set; }

        [Parameter(Mandatory = true)]
        [Alias("Name")]
        public string InstanceName { get; set; } = null!;

        /// <summary>
        /// This is passed separately from InstanceName, and the two are not checked against each
        /// other here.
        /// </summary>
        [Parameter(Mandatory = true)]
        public string VersionedInstanceName { get; set; } = null!;

        [Parameter]
        public SwitchParameter ConfigIsKuiperManaged { get; set; } 

        [Parameter]
        public SwitchParameter ConfigIsChroniclesManaged { get; set; }

        [Parameter]
        public SwitchParameter IsMaintenanceMode { get; set; }

        [Parameter]
        public SwitchParameter IsMcm { get; set; }

        [Parameter]
        public SwitchParameter WarnIfErrorSettingTraceFileDirectory { get; set; }

        protected sealed override void ProcessRecord()
        {
            // ConfigIsChroniclesManaged feeds IsChroniclesConfigured, and IsMaintenanceMode feeds
            // ServerIsInMaintenanceMode. ProcessPriority is not set, so it stays null.
            var instancePackagePromoter = new InstancePackagePromoter(new InstancePackagePromoterInput
            {
                Website = Website!,
                VersionIndependentInstanceName = InstanceName,
                VersionedInstanceName = VersionedInstanceName,
                IsConfigKuiperManaged = ConfigIsKuiperManaged,
                IsChroniclesConfigured = ConfigIsChroniclesManaged,
                ServerIsInMaintenanceMode = IsMaintenanceMode,
                IsMcm = IsMcm,
                TraceFilePermissionMessages = WarnIfErrorSettingTraceFileDirectory
                    ? TraceFileDirectoryPermissionMessages.ErrorsAsWarnings
                    : TraceFileDirectoryPermissionMessages.AllowErrors
            });

            using (new CmdletObserver(this, instancePackagePromoter))
            {
                instancePackagePromoter.Run();
            }
        }
    }
}
