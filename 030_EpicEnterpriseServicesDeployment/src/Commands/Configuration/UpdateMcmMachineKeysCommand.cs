using System;
using System.Management.Automation;
using System.Xml;
using Epic.EnterpriseServices.DeploymentUtilities;
using Epic.Release;
using Epic.Release.Automation;
using Epic.Release.IO;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    /// <summary>
    /// Modifies the specified machine keys (decryption and validation methods)
    /// in the Interconnect instance's web.config.
    /// </summary>
    [Cmdlet(CmdletVerb, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    public class UpdateMcmMachineKeysCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = "Update";
        private const string CmdletNoun = "McmMachineKeys";
        private const string Alias = "umcmcfg";
        public static string CommandName => String.Join("-", CmdletVerb, CmdletNoun);

        [Parameter(Position = 0, Mandatory = true)]
        [Alias("Instance")]
        public string InstanceName { get; set; }

        [Parameter(Position = 1, Mandatory = true)]
        [Alias("Version")]
        public Version InstanceVersion { get; set; }

        [Parameter(Position = 2, Mandatory = true)]
        public string ValidationKey { get; set; }

        [Parameter(Position = 3, Mandatory = true)]
        public string DecryptionKey { get; set; }

        [Parameter(Position = 4, Mandatory = true)]
        public string ValidationMethod { get; set; }

        [Parameter(Position = 5, Mandatory = true)]
        public string DecryptionMethod { get; set; }

        protected sealed override void ProcessRecord()
        {
            if (InstanceName == null)
            {
                throw new ArgumentException("InstanceNames is null.");
            }

            // Both keys must be non-empty; otherwise the command throws before touching any file.
            if (string.IsNullOrEmpty(ValidationKey) || string.IsNullOrEmpty(DecryptionKey))
            {
                throw new ArgumentException("One or more machine keys are null. Cannot update web.config");
            }

            string newValidationKey = ValidationKey;
            string newDecryptionKey = DecryptionKey;

            string instanceName = DeploymentConstants.GetVersionedInstanceName(InstanceName, InstanceVersion);

            // Fail the command if the Interconnect instance does not exist
            if (!this.TryGetInstance(instanceName, out InterconnectInstances.Instance instance))
            {
                this.WriteDebug("InstanceName: " + instanceName);
                // ThrowTerminatingError throws, so instance is non-null below.
                ThrowTerminatingError(Knowledgebase.InstanceDoesNotExistError(new System.IO.DirectoryNotFoundException("Instance " + instanceName + " does not exist."), instanceName)
                    .Translate());
            }

            // Fail the command if the Interconnect instance's directory does not exist
            if (!System.IO.Directory.Exists(instance.RootFolderPath))
            {
                // Unlike a missing instance, a missing folder is a non-terminating error and the
                // command just stops.
                this.WriteError(Knowledgebase.GetUnexpectedInterconnectConfigurationError(
                    new System.IO.DirectoryNotFoundException(
                        "\"" + instance.RootFolderPath + "\" does not exist."), instanceName, instance.RootFolderPath).Translate());
                return;
            }

            // Interconnect webs each have a web.config within the "Web" subfolder.
            string interconnectWebConfig =
                FileSystemOperations.CombinePath(new[] { instance.RootFolderPath, @"Web\web.config" });

            // Load the web.config and get a reference to its system.web element.
            var webConfig = new XmlDocument();
            // Load throws if web.config is missing or is not well-formed XML; neither case is
            // caught here.
            webConfig.Load(interconnectWebConfig);
            var systemWebElement = webConfig.SelectSingleNode("configuration/system.web");

            // Track whether or not the web.config was updated (as opposed to a no-op)
            var configFileUpdated = false;

            // Without a system.web element nothing is changed and the file is not saved.
            if (systemWebElement != null)
            {
                // Use the system\web XML path to find the machine keys element
                var machinekeyElement = systemWebElement.SelectSingleNode("machineKey");

                // If both the desired validation and decryption keys are empty remove the existing machine key element
                if (string.IsNullOrEmpty(newValidationKey) &&
                    string.IsNullOrEmpty(newDecryptionKey))
                {
                    if (machinekeyElement != null)
                    {
                        systemWebElement.RemoveChild(machinekeyElement);
                        webConfig.Save(interconnectWebConfig);
                    }

                    // Return after saving; there are no other changes that need to be make to the configuration.
                    return;
                }

                // Create a machine key node if it doesn't exist (assume that is case where web.config has no predefined keys)
                if (machinekeyElement == null)
                {
                    // A new machineKey element is appended as the last child of system.web.
                    machinekeyElement = systemWebElement.AppendChild(webConfig.CreateElement("machineKey"));
                }

                // Set the machine key's validation and decryption methods/keys to the values supplied as parameters.

                // Validation Key
                var machineKeyAttribute = machinekeyElement.Attributes["validationKey"];
                if (machineKeyAttribute == null)
                {
                    machineKeyAttribute = machinekeyElement.Attributes.Append(webConfig.CreateAttribute("validationKey"));
                }
      
                // The comparison is ordinal and case-sensitive, so a change of case alone counts
                // as an update.
                if (machineKeyAttribute.InnerText != newValidationKey)
                {
                    machineKeyAttribute.InnerText = newValidationKey;
                    configFileUpdated = true;
                }

                // Decryption Key
                machineKeyAttribute = machinekeyElement.Attributes["decryptionKey"];
                if (machineKeyAttribute == null)
                {
                    machineKeyAttribute = machinekeyElement.Attributes.Append(webConfig.CreateAttribute("decryptionKey"));
                }

                if (machineKeyAttribute.InnerText != newDecryptionKey)
                {
                    machineKeyAttribute.InnerText = newDecryptionKey;
                    configFileUpdated = true;
                }

                // Validation Method
                if (!string.IsNullOrWhiteSpace(ValidationMethod))
                {
                    // Reached only for a non-blank ValidationMethod; a blank one leaves any
                    // existing validation attribute untouched.
                    machineKeyAttribute = machinekeyElement.Attributes["validation"];
                    if (machineKeyAttribute == null)
                    {
                        machineKeyAttribute =
                            machinekeyElement.Attributes.Append(webConfig.CreateAttribute("validation"));
                    }

                    if (machineKeyAttribute.InnerText != ValidationMethod)
                    {
                        machineKeyAttribute.InnerText = ValidationMethod;
                        configFileUpdated = true;
                    }
                }

                // Decryption Method
                if (!string.IsNullOrWhiteSpace(DecryptionMethod))
                {
                    // Reached only for a non-blank DecryptionMethod; a blank one leaves any
                    // existing decryption attribute untouched.
                    machineKeyAttribute = machinekeyElement.Attributes["decryption"];
                    if (machineKeyAttribute == null)
                    {
                        machineKeyAttribute =
                            machinekeyElement.Attributes.Append(webConfig.CreateAttribute("decryption"));
                    }

                    if (machineKeyAttribute.InnerText != DecryptionMethod)
                    {
                        machineKeyAttribute.InnerText = DecryptionMethod;
                        configFileUpdated = true;
                    }
                }
            }

            // web.config is rewritten only when some value differs, so a file that already matches
            // is left as it is.
            if (configFileUpdated)
            {
                this.WriteDebug("Saving web.config.");
                webConfig.Save(interconnectWebConfig);
                return;
            }

            this.WriteDebug("web.config is already up to date. Skipping save.");
        }

        /// <summary>
        /// Required to create alias when module is imported
        /// </summary>
        public void OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }
    }
}
