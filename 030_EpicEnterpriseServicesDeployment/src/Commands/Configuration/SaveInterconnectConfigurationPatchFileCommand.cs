/*
 * Copies a caller-supplied configuration patch file into a versioned instance's
 * Web\App_Data\Config folder as config-patches.yaml. It then asks InterconnectCommandProxy to
 * rerun the role-specific configuration so the patch is applied. The versioned name is built from
 * InstanceName and InstanceVersion and resolved to a root folder through TryGetInstance from the
 * base class. A missing instance or root folder is a terminating error, while copy failures only
 * produce warnings and the role-specific update still runs afterwards.
 */
using System;
using System.Management.Automation;
using Epic.EnterpriseServices.Deployment.InstanceHelpers;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.IO;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    /// <summary>
    /// Saves a new configuration patch file for an Interconnect instance. The contents of the Configuration
    /// Patches file merges with the saved ECF settings to create the effective configuration for the role(s).
    /// </summary>
    [Cmdlet(CmdletVerb, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    public class SaveInterconnectConfigurationPatchFileCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        private const string CmdletVerb = VerbsData.Save;
        private const string CmdletNoun = "InterconnectConfigPatchFile";

        public static string CommandName => $"{CmdletVerb}-{CmdletNoun}";

        private const string Alias = "svicfgpatch";

        [Parameter(Position = 0, Mandatory = true,
            ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Alias("Instance")]
        public string InstanceName { get; set; } = null!;

        [Parameter(Position = 1, Mandatory = true,
            ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Alias("Version")]
        public Version InstanceVersion { get; set; } = null!;

        [Parameter(Position = 2, Mandatory = true,
            ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Alias("ConfigPatchFilePath")]
        public string? ConfigurationPatchFilePath { get; set; }

        protected sealed override void ProcessRecord()
        {
            // Whitespace-only paths count as absent, so "  " skips both the copy and the config
            // update instead of failing on a bad path.
            if (string.IsNullOrWhiteSpace(ConfigurationPatchFilePath))
            {
                WriteDebug("No configuration patch file specified.");
                return;
            }

            // This versioned name, not InstanceName alone, is what TryGetInstance and the error
            // messages use.
            string fullInstanceName = DeploymentConstants.GetVersionedInstanceName(InstanceName, InstanceVersion);

            WriteVerbose($"Saving configuration patch file for {fullInstanceName}.");

            // GetInstanceRoot must run before the copy because it throws a terminating error when
            // the instance or its folder is absent, so no file is written for an unknown instance.
            string instanceFolder = GetInstanceRoot(fullInstanceName);
            // CopyConfigurationPatchFile catches its own exceptions, so execution reaches the
            // update below whether or not the file was copied.
            CopyConfigurationPatchFile(ConfigurationPatchFilePath, instanceFolder);

            WriteVerbose("Running ConfigEditor with RoleSpecificConfig and noUI parameters " +
                         "to trigger Configuration Patching process");
            var commandProxy = new InterconnectCommandProxy();
            using (new CmdletObserver(this, commandProxy))
            {
                if (!TryGetInstance(fullInstanceName, out var instance))
                {
                    WriteDebug($"InstanceName: {fullInstanceName}");
                    WriteError(PowerShellHelper.Translate(
                        Knowledgebase.GetUnexpectedInterconnectConfigurationError(
                            new System.IO.DirectoryNotFoundException($@"""{instance.RootFolderPath}"" does not exist."),
                            fullInstanceName, instance.RootFolderPath)));
                }

                var installFilesLocation = instance.RootFolderPath;

                WriteDebug($"Located instance at {installFilesLocation}");
                WriteDebug($@"Running ConfigEditor with RoleSpecificConfig and noUI parameters");
                commandProxy.UpdateInterconnectRoleSpecificConfig(installFilesLocation);
            }

            WriteVerbose("Saving configuration patch file complete.");
        }

        /// <summary>
        /// Resolves the instance root with two checks: TryGetInstance must find the versioned name,
        /// and the returned RootFolderPath must exist on disk. Each failure is reported as a
        /// terminating error that wraps a DirectoryNotFoundException. The method therefore returns
        /// only a folder that existed when it was checked.
        /// </summary>
        private string GetInstanceRoot(string fullInstanceName)
        {
            if (!TryGetInstance(fullInstanceName, out var instance))
            {
                WriteVerbose($"InstanceName: {fullInstanceName}");
                ThrowTerminatingError(
                    PowerShellHelper.Translate(Knowledgebase.InstanceDoesNotExistError(
                        new System.IO.DirectoryNotFoundException($"Instance {fullInstanceName} does not exist."),
                        fullInstanceName)));
            }

            var instanceFolder = instance.RootFolderPath;

            if (!System.IO.Directory.Exists(instanceFolder))
            {
                ThrowTerminatingError(
                    PowerShellHelper.Translate(Knowledgebase.GetUnexpectedInterconnectConfigurationError(
                        new System.IO.DirectoryNotFoundException($@"""{instanceFolder}"" does not exist."),
                        fullInstanceName, instanceFolder)));
            }

            return instanceFolder;
        }
        
        /// <summary>
        /// Places the patch at instanceFolder\Web\App_Data\Config\config-patches.yaml, creating
        /// folders as needed and overwriting any existing patch. A missing source file only
        /// produces a warning and a return. Access, IO and any other exceptions are each caught and
        /// written as a warning with the message and as debug output with the full exception. None
        /// of them is rethrown.
        /// </summary>
        private void CopyConfigurationPatchFile( string sourceFilePath, string instanceFolder)
        {
            try
            {
                WriteVerbose($"Copying Configuration Patches file from {sourceFilePath}");

                if (!System.IO.File.Exists(sourceFilePath))
                {
                    WriteWarning(
                        $"Configuration Patches file not found at {sourceFilePath}. " +
                        "Skipping copy.");
                    return;
                }

                string webDir = FileSystemOperations.CombinePath(instanceFolder, "Web");
                string appDataDir = FileSystemOperations.CombinePath(webDir, "App_Data");
                string configDir = FileSystemOperations.CombinePath(appDataDir, "Config");
                
                // Create directory if it doesn't exist
                if (!System.IO.Directory.Exists(configDir))
                {
                    // CreateDirectory also creates any missing Web and App_Data parents, so this
                    // one call covers the whole chain.
                    System.IO.Directory.CreateDirectory(configDir);
                }

                // Copy the file to the configured location
                string destinationPath = FileSystemOperations.CombinePath(configDir, "config-patches.yaml");
                WriteVerbose($"Copying to {destinationPath}");
                // The overwrite flag replaces an earlier config-patches.yaml. Without it a second
                // save would throw an IOException, which the catch below would turn into a
                // warning.
                System.IO.File.Copy(sourceFilePath, destinationPath, true);
                WriteVerbose("Successfully copied Configuration Patches file");
            }
            catch (System.UnauthorizedAccessException ex)
            {
                WriteWarning($"Access denied copying Configuration Patches file: {ex.Message}");
                WriteDebug(ex.ToString());
            }
            catch (System.IO.IOException ex)
            {
                WriteWarning($"IO error copying Configuration Patches file: {ex.Message}");
                WriteDebug(ex.ToString());
            }
            catch (Exception ex)
            {
                WriteWarning($"Unexpected error copying Configuration Patches file: {ex.Message}");
                WriteDebug(ex.ToString());
            }
        }

        public void OnImport()
        {
            PowerShellHelper.CreateAlias(Alias, CommandName);
        }
    }
}
