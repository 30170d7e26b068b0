/*
 * Refreshes the role-specific configuration of one installed version of an Interconnect instance.
 * ProcessRecord combines the instance name and version into a versioned instance name and resolves
 * it through the base class. It then hands the instance root folder to an
 * InterconnectCommandProxy, whose output is relayed through a CmdletObserver while the work runs.
 * A missing instance produces a non-terminating error, so later pipeline input is still processed.
 */
using Epic.Release.Automation;
using System;
using System.Management.Automation;
using Epic.Release.Diagnostics;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Epic.Release.Versioning;
using Epic.Release.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.IO;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    /// <summary>
    /// Updates the RoleSpecificConfig_Enumeration file using the appropriate PluginData files.
    /// </summary>
    [Cmdlet(VerbsData.Update, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    public class UpdateInterconnectRoleSpecificConfigsCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = VerbsData.Update;
        private const string CmdletNoun = "InterconnectRoleSpecificConfigs";
        private const string Alias = "udirscfg";
        /// <summary>
        /// Set by the constructors: the public one, used when PowerShell creates the cmdlet, makes
        /// a default factory, and the internal one accepts a given factory.
        /// </summary>
        private InstanceLocatorFactory _instanceLocatorFactory;

        public UpdateInterconnectRoleSpecificConfigsCommand() : this(new InstanceLocatorFactory())
        {

        }
        internal UpdateInterconnectRoleSpecificConfigsCommand(InstanceLocatorFactory locatorFactory)
        {
            _instanceLocatorFactory = locatorFactory;
        }

        /// <summary>
        /// Gets the name of the command.
        /// </summary>
        /// <value>The name of the command.</value>
        public static string CommandName => CmdletVerb + "-" + CmdletNoun;

        /// <summary>
        /// The name for the Interconnect instance to update configuration.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true)]
        [Alias("Instance")]
        public string InstanceName { get; set; }

        /// <summary>
        /// A specific version number to target for configuration updates.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true)]
        [Alias("Version")]
        public Version InstanceVersion { get; set; }

        /// <summary>
        /// See <see cref="Cmdlet.ProcessRecord" />.
        /// </summary>
        protected sealed override void ProcessRecord()
        {
            // InstanceName has no validation attribute, so a null or empty name is rejected here
            // with an exception rather than a parameter-binding error.
            if (string.IsNullOrEmpty(InstanceName))
            {
                throw new ArgumentNullException("InstanceName");
            }

            var task = new InterconnectCommandProxy();
            // The observer is disposed when this block ends, including on the early return below.
            using (new CmdletObserver(this, task))
            {
                // The lookup uses this versioned name, so the same base name with another
                // InstanceVersion resolves to a different instance.
                var instanceNameWithVersion = DeploymentConstants.GetVersionedInstanceName(InstanceName, InstanceVersion);
                WriteDebug($"Updating role specific configuration for {instanceNameWithVersion}");
                if (!TryGetInstance(instanceNameWithVersion, out Epic.EnterpriseServices.DeploymentUtilities.InterconnectInstances.Instance instance))
                {
                    WriteDebug($"InstanceName: {instanceNameWithVersion}");
                    // A non-terminating error with a return, unlike the terminating errors in the
                    // sibling commands, so the cmdlet can go on to further input.
                    WriteError(Knowledgebase.InstanceDoesNotExistError(new DirectoryNotFoundException($"Instance {instanceNameWithVersion} does not exist."), instanceNameWithVersion).Translate());
                    return;
                }
                var instanceRootPath = instance.RootFolderPath;
                WriteDebug($"Located instance at {instanceRootPath}");

                WriteVerbose("Running ConfigEditor with RoleSpecificConfig parameter");
                task.UpdateInterconnectRoleSpecificConfig(instanceRootPath);
            }
        }
        /// <summary>
        /// See <see cref="IModuleAssemblyInitializer.OnImport" />.
        /// </summary>
        public void OnImport()
        {
            // Runs when PowerShell imports the module, so the short alias exists as soon as the
            // command does.
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }
    }
}
