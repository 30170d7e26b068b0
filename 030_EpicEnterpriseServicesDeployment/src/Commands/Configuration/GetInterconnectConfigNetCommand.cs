/*
 * Reads the net.config settings of one Interconnect instance and writes them to the pipeline as a
 * single object. The folder comes either straight from the Folder parameter or, in the
 * instance-name parameter set, from the root folder that TryGetInstance reports for that instance.
 * A missing instance or a missing folder ends the command with a terminating error. Loading is
 * handed to ConfigurationHelper with the folder and the file name "net.config", and nothing is
 * written when it returns null.
 */
using System;
using System.Management.Automation;
using System.IO;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.EnterpriseServices.ManagedDeployment.Configuration;
using Epic.Release;
using Environment = System.Environment;
using Epic.Release.Automation;
using Epic.EnterpriseServices.ManagedDeployment;
using System.Security.Permissions;
using System.Security.Principal;
using Epic.Release.Diagnostics;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    [Cmdlet("Get", CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(EpicNetConfiguration))]
    public class GetInterconnectConfigNetCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = "Get";
        private const string CmdletNoun = "InterconnectConfigNet";
        private const string Alias = "gicnet";

        /// <summary>
        /// Joins verb and noun into the full cmdlet name, Get-InterconnectConfigNet, which OnImport
        /// maps to the short alias.
        /// </summary>
        public static string CommandName
        {
            get
            {
                return CmdletVerb + "-" + CmdletNoun;
            }
        }

        [Parameter(ParameterSetName = "InstanceName", Position = 0, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, Mandatory = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Name", "Instance")]
        public string InstanceName { get; set; }

        [Parameter(ParameterSetName = "DestinationFolder", Position = 0, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, Mandatory = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Destination", "TargetFolder", "DestinationFolder", "RootFolder")]
        public string Folder { get; set; }

        protected sealed override void ProcessRecord()
        {
            // Works on a local copy so the bound Folder property is left as passed; an empty value
            // means the InstanceName parameter set was used.
            string folder = Folder;
            if (string.IsNullOrEmpty(folder))
            {
                // The trimmed name is written back to the property, so the debug text and error
                // records below show it without surrounding spaces.
                InstanceName = InstanceName.Trim();

                InterconnectInstances.Instance instanceData;
                if (false == TryGetInstance(InstanceName, out instanceData))
                {
                    WriteDebug("InstanceName: " + InstanceName);

                    // ThrowTerminatingError stops the command here, so instanceData is read only
                    // after a successful lookup.
                    ThrowTerminatingError(Knowledgebase.InstanceDoesNotExistError(
                        new DirectoryNotFoundException("Instance " + InstanceName + " does not exist."),
                        InstanceName).Translate());
                }

                folder = instanceData.RootFolderPath;
            }

            // Both routes end in this check, so a folder passed directly and an instance's
            // recorded root folder are tested the same way.
            if (false == Directory.Exists(folder))
            {
                ThrowTerminatingError(Knowledgebase.GetUnexpectedInterconnectConfigurationError(
                    new DirectoryNotFoundException("\"" + folder + "\" does not exist."),
                    InstanceName, folder).Translate());
            }

            TryWriteClassObject(folder);
        }

        private void TryWriteClassObject(string filePath)
        {
            var item = new ConfigurationHelper<EpicNetConfiguration>(filePath, "net.config").Load();

            // A null result writes nothing, so the pipeline stays empty rather than carrying a
            // null.
            if (item != null)
                WriteObject(item);
        }

        #region IModuleAssemblyInitializer Members

        /// <summary>
        /// Runs when the module is imported and registers the short alias for the cmdlet.
        /// </summary>
        public void OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }

        #endregion
    }
}
