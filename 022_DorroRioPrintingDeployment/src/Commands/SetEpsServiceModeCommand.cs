using System;
using System.Management.Automation;

using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.Service;

namespace DorroRio.Printing.Deployment.Commands
{
    /// <summary>
    /// Set Epic Printing Service Maintenance Mode
    /// </summary>
    [Cmdlet(VerbsCommon.Set, "EpsServiceMode", RemotingCapability = RemotingCapability.OwnedByCommand)]
    public class SetEpsServiceModeCommand : Cmdlet, IModuleAssemblyInitializer
    {
        // Cmdlet and Alias
        private const string CmdletAlias = "sepsservicemode";
        private const string CmdletNoun = "EpsServiceMode";

        /// <summary>
        /// Cmdlet name
        /// </summary>
        public const string Cmdlet = VerbsCommon.Set + "-" + CmdletNoun;

        /// <summary>
        /// Mandatory Epic Printing Service Name
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string ServiceName { get; set; }

        /// <summary>
        /// Mandatory Epic Printing Service Action
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        public string Action { get; set; }

        /// <summary>
        /// Starts Setting Epic Printing Service Mode
        /// </summary>
        protected override void ProcessRecord()
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for an unknown name before
            // the setter runs. Numeric text also parses, including numbers that are not named
            // MaintModeAction values.
            EpsServiceModeSetter toSet = new EpsServiceModeSetter(ServiceName,
                new ExtendedServiceControllerFactory())
            {
                Action = (MaintModeAction) Enum.Parse(typeof(MaintModeAction), Action)
            };
            // The observer is attached only while Execute runs. An exception from Execute escapes
            // as a terminating error.
            using (new CmdletObserver(this, toSet))
            {
                toSet.Execute();
            }
        }
        
        /// <summary>
        /// Creates alias for this cmdlet.
        /// </summary>
        public void OnImport()
        {
            PowerShellHelper.CreateAlias(CmdletAlias, Cmdlet);
        }
    }
}
