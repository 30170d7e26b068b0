using System.Management.Automation;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using static Epic.EnterpriseServices.DeploymentUtilities.InterconnectInstances;
using Epic.Release.Automation;

namespace Epic.EnterpriseServices.Deployment.Commands
{
    /// <summary>
    /// Cmdlet for getting details for an Interconnect deployment instance
    /// </summary>
    [Cmdlet(VerbsCommon.Get, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    public class GetInterconnectInstanceCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        private const string CmdletNoun = "InterconnectInstance";
        private const string CmdletVerb = VerbsCommon.Get;
        private const string Alias = "gticinst";

        /// <summary>
        /// Gets the command name.
        /// </summary>
        public static string CommandName
        {
            get
            {
                // Evaluates to "Get-InterconnectInstance". The alias registration below uses this
                // value, so changing CmdletNoun also moves the alias target.
                return $"{CmdletVerb}-{CmdletNoun}";
            }
        }

        #region Parameters...
        /// <summary>
        /// Gets or sets the instance name.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true)]
        public string InstanceName { get; set; }

        /// <summary>
        /// Gets or sets the instance version.
        /// </summary>
        [Parameter(Position = 1)]
        public System.Version InstanceVersion { get; set; }
        #endregion

        #region Methods...
        /// <summary>
        /// Processes an input record
        /// </summary>
        protected sealed override void ProcessRecord()
        {
            string instanceName = InstanceName;
            // With a version, the lookup uses the versioned name built from both values. The bare
            // InstanceName alone is not tried.
            if (InstanceVersion != null)
            {
                instanceName = DeploymentConstants.GetVersionedInstanceName(InstanceName, InstanceVersion);
            }

            Instance instance;
            if (!TryGetInstance(instanceName, out instance))
            {
                // Resets the out value so a failed lookup always writes null to the pipeline,
                // whatever the locator left in it.
                instance = null;
            }

            WriteObject(instance);
        }

        /// <summary>
        /// Called when the module is imported.
        /// </summary>
        public void OnImport()
        {
            // Registers "gticinst" for this command when the module is imported. Per the base
            // class, aliasing works only when the module is imported explicitly.
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }
        #endregion
    }
}
