/*
 * Writes a net configuration object to the net.config file of an Interconnect instance or of a
 * given folder. The folder is resolved as in the Get command: an instance name is looked up with
 * TryGetInstance and replaced by its root folder path. A missing instance or a missing folder ends
 * the command with a terminating error. Saving is handed to ConfigurationHelper with the folder
 * and the file name "net.config", and nothing is written to the pipeline.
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
using Epic.Release.Diagnostics;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    [Cmdlet("Set", CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    [OutputType(typeof(void))]
    public class SetInterconnectConfigNetCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = "Set";
        private const string CmdletNoun = "InterconnectConfigNet";
        private const string Alias = "sicnet";

        public static string CommandName
        {
            get
            {
                return CmdletVerb + "-" + CmdletNoun;
            }
        }

        [Parameter(ParameterSetName = "InstanceName", Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Name", "Instance")]
        public string InstanceName { get; set; }

        [Parameter(ParameterSetName = "DestinationFolder", Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNullOrEmpty]
        [Alias("Destination", "TargetFolder", "DestinationFolder", "RootFolder")]
        public string Folder { get; set; }

        /// <summary>
        /// Mandatory in both parameter sets and checked for null, so Save is never handed a null
        /// configuration.
        /// </summary>
        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateNotNull]
        public EpicNetConfiguration Value { get; set; }

        protected sealed override void ProcessRecord()
        {
            // A non-empty InstanceName means the instance set was used, so the folder becomes the
            // instance's root folder.
            if (false == string.IsNullOrEmpty(InstanceName))
            {
                // Trimmed before the lookup, so " PRD " and "PRD" find the same instance.
                InstanceName = InstanceName.Trim();

                InterconnectInstances.Instance instanceData;
                if (false == TryGetInstance(InstanceName, out instanceData))
                {
                    WriteDebug("InstanceName: " + InstanceName);

                    ThrowTerminatingError(Knowledgebase.InstanceDoesNotExistError(
                        new DirectoryNotFoundException("Instance " + InstanceName + " does not exist."),
                        InstanceName).Translate());
                }

                // Unlike the Get command, this overwrites the Folder property itself, so the check
                // and the save below both use the instance's root folder.
                Folder = instanceData.RootFolderPath;
            }

            // Covers both parameter sets: a folder passed directly and an instance root that no
            // longer exists on disk both stop here.
            if (false == Directory.Exists(Folder))
            {
                ThrowTerminatingError(Knowledgebase.GetUnexpectedInterconnectConfigurationError(
                    new DirectoryNotFoundException("\"" + Folder + "\" does not exist."),
                    InstanceName, Folder).Translate());
            }

            TryWriteClassObject(Folder, Value);
        }


        private void TryWriteClassObject(string configFilePath, EpicNetConfiguration value)
        {
            // Only the folder is checked before this; the file name inside it is fixed to
            // net.config.
            new ConfigurationHelper<EpicNetConfiguration>(configFilePath, "net.config").Save(value);
        }      

        #region IModuleAssemblyInitializer Members

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }

        #endregion
    }
}
