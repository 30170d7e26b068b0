/*
 * Sets the Chronicles listener configuration ID for one versioned instance by passing the
 * versioned name and the InstanceId integer to ChroniclesListenerUpdater. The updater is
 * subscribed through the base class's SubscribeTo for the duration of the call. A failure becomes
 * a non-terminating error, so later pipeline records still run.
 */
using System;
using System.Management.Automation;
using Epic.Release.Automation;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    /// <summary>
    /// This cmdlet updates the Chronicles Listener configuration ID.
    /// </summary>
    [Cmdlet(
        CmdletVerb,
        CmdletNoun,
        RemotingCapability = RemotingCapability.PowerShell)]
    public class UpdateInterconnectChroniclesListenerCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = VerbsData.Update;
        private const string CmdletNoun = "InterconnectChroniclesListener";

        public static string CommandName => $"{CmdletVerb}-{CmdletNoun}";

        private const string Alias = "udicchron";

        [Parameter(Position = 0, Mandatory = true)]
        [Alias("Instance")]
        [ValidateNotNullOrEmpty]
        public string InstanceName { get; set; } = null!;

        [Parameter(Position = 1, Mandatory = true)]
        [Alias("Version")]
        [ValidateNotNull]
        public Version InstanceVersion { get; set; } = null!;

        /// <summary>
        /// This is a plain int with no validation attribute, so 0 or a negative value reaches the
        /// updater unchanged.
        /// </summary>
        [Parameter(Position = 2, Mandatory = true)]
        [Alias("Configuration")]
        public int InstanceId { get; set; }
        
        protected sealed override void ProcessRecord()
        {
            // The updater receives the combined name built from InstanceName and InstanceVersion,
            // not the bare InstanceName.
            string fullInstanceName = DeploymentConstants.GetVersionedInstanceName(InstanceName, InstanceVersion);
            var chroniclesListenerUpdater = new ChroniclesListenerUpdater();
            using (SubscribeTo(chroniclesListenerUpdater))
            {
                try
                {
                    chroniclesListenerUpdater.Update(fullInstanceName, InstanceId);
                }
                catch (Exception e)
                {
                    // The error record carries the versioned instance name, which shows which
                    // instance's update failed.
                    WriteError(PowerShellHelper.Translate(Knowledgebase.SetChronConfigIdError(e, fullInstanceName)));
                }
            }
        }

        void IModuleAssemblyInitializer.OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }
    }
}
