/*
 * Writes a set of configuration files into an existing Interconnect instance folder. ProcessRecord
 * resolves the versioned instance to its root folder and reads the installed client packages and
 * major version. It then sends each dictionary entry either to SaveXmlFile, which builds a typed
 * helper from the key's type name and may rewrite the XML before saving, or to SaveNonXmlFile,
 * which writes the string as a plain file. A default Ecf.config is created last if it is missing,
 * and net.config is read lazily, only when a configuration computes deployment properties.
 */
using Epic.EnterpriseServices.ManagedDeployment.Configuration;
using Epic.Release;
using Epic.Release.Automation;
using Epic.Release.Diagnostics;
using Epic.Release.IO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management.Automation;
using System.Xml;

namespace Epic.EnterpriseServices.Deployment.Commands.Configuration
{
    [Cmdlet(CmdletVerb, CmdletNoun, RemotingCapability = RemotingCapability.PowerShell)]
    public class SaveInterconnectCommand : InterconnectCmdletBase, IModuleAssemblyInitializer
    {
        /// <summary>
        /// Created anew in each ProcessRecord and read only inside SaveXmlFile, so net.config is
        /// loaded at most once per record, and not at all when no configuration computes deployment
        /// properties.
        /// </summary>
        private Lazy<EpicNetConfiguration> _epicNetConfiguration;

        private const string CmdletVerb = "Save";
        private const string CmdletNoun = "InterconnectConfig";
        private const string Alias = "svicfg";
        public static string CommandName => string.Join("-", CmdletVerb, CmdletNoun);

        /// <summary>
        /// InstanceName and InstanceVersion both bind from the pipeline, so each piped object runs
        /// its own ProcessRecord against the same ConfigToSave dictionary.
        /// </summary>
        [Parameter(Position = 0, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Alias("Instance")]
        public string InstanceName { get; set; }

        [Parameter(Position = 1, Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [Alias("Version")]
        public Version InstanceVersion { get; set; }

        [Parameter(Position = 2, Mandatory = true)]
        [Alias("Configuration")]
        public IDictionary ConfigToSave { get; set; }

        protected sealed override void ProcessRecord()
        {
            // Name and version are combined into the key used to find the instance; SaveXmlFile
            // still gives each helper the unversioned InstanceName.
            string instanceName = DeploymentConstants.GetVersionedInstanceName(InstanceName, InstanceVersion);

            WriteDebug(string.Concat("Saving configuration for ", instanceName, "."));
            string folder = this.GetInstanceRoot(instanceName);

            _epicNetConfiguration = new Lazy<EpicNetConfiguration>(() => LoadNetConfiguration(folder));

            // The major version comes back as a string that SaveXmlFile both matches against
            // literal cases and passes to int.Parse, so it must be numeric.
            var clientPackages = InterconnectCommandProxy.GetClientUpdatePackages(folder, out var majorVersion);

            // ConfigToSave is a dictionary, where the key is the assembly qualified type name (or the relative file path)
            // and value is the configuration to be saved
            foreach (DictionaryEntry entry in ConfigToSave)
            {
                // Entries whose key is not a non-empty string are skipped without a message.
                if (!(entry.Key is string name) || string.IsNullOrEmpty(name))
                {
                    continue;
                }

                if (entry.Value is XmlDocument xml)
                {
                    this.SaveXmlFile((string)entry.Key, xml, folder, majorVersion, clientPackages);
                }
                else
                {
                    // Any value that is not an XmlDocument must be a string; any other type makes
                    // this cast throw out of ProcessRecord.
                    this.SaveNonXmlFile((string)entry.Key, (string)entry.Value, folder);
                }
            }

            // Runs after every entry, so an Ecf.config written by an earlier entry loads
            // successfully here and is left as it is.
            this.SaveEcf(folder); //Default config
            WriteDebug("Saving configuration complete.");
        }

        private string GetInstanceRoot(string fullInstanceName)
        {
            // ThrowTerminatingError throws, so instance is never read after a failed lookup; the
            // missing-folder check likewise ends the whole command rather than a single entry.
            if (!this.TryGetInstance(fullInstanceName, out var instance))
            {
                this.WriteDebug("InstanceName: " + fullInstanceName);
                ThrowTerminatingError(Knowledgebase.InstanceDoesNotExistError(new DirectoryNotFoundException("Instance " + fullInstanceName + " does not exist."), fullInstanceName).Translate());
            }
            string rootDir = instance.RootFolderPath;
            if (!Directory.Exists(rootDir))
            {
                ThrowTerminatingError(Knowledgebase.GetUnexpectedInterconnectConfigurationError(new DirectoryNotFoundException("\"" + rootDir + "\" does not exist."), fullInstanceName, rootDir).Translate());
            }

            return rootDir;
        }

        /// <summary>
        /// Performs any additional transformation required to configuration settings before being saved.
        /// </summary>
        private void SaveXmlFile(string assemblyName, XmlDocument config, string folder, string majorVersion, List<string> cPacks)
        {
            // The key must name a type that Type.GetType can resolve, with a public parameterless
            // constructor, that implements IInterconnectXmlConfig; otherwise creation or the cast
            // throws.
            var configType = Type.GetType(assemblyName);
            var xmlConfig = (IInterconnectXmlConfig) Activator.CreateInstance(configType);

            IXmlConfigurationHelper configManager = xmlConfig as IXmlConfigurationHelper;

            if (configManager != null)
            {
                // Configuration type is custom defined and should handle location + saving itself.
                this.WriteDebug("Section: " + assemblyName);
                configManager.InstanceRootPath = folder;
            }
            else
            {
                // Configuration type is defined in managed deployment and we are used to manage it.
                if (!xmlConfig.DeployEnabled)
                {
                    return;
                }

                this.WriteDebug("Section: " + assemblyName);
                // MakeGenericType closes ConfigurationHelper<> over the runtime type; for example,
                // a FooConfig key yields ConfigurationHelper<FooConfig>(folder, ConfigFile),
                // reached without knowing the type at compile time.
                configManager = (IXmlConfigurationHelper)
                                Activator.CreateInstance(typeof(ConfigurationHelper<>).MakeGenericType(configType),
                                    folder, xmlConfig.ConfigFile);

            }

            configManager.InstanceName = InstanceName;

            if (xmlConfig is IDeployedExtensibleConfig deployedConfig)
            {
                object typedConfig = null;

                // Grab ref to current version of config, if it exists, so we can compute new properties if
                // needed-- some properties may be saved on disk but not included in the new config
                using (new ManagedDeploymentTaskLogger("Loading config for " + xmlConfig.ConfigFile,
                    configManager,
                    this.CommandRuntime))
                {
                    try
                    {
                        // A missing file leaves typedConfig null, and ComputeDeploymentProperties
                        // then receives null as the previous configuration.
                        typedConfig = configManager.Load();
                    }
                    catch (FileNotFoundException)
                    {
                    }
                }
                
                IDeployedExtensibleConfig newConfig = null;

                // Load new config, and compute properties where needed
                using (new ManagedDeploymentTaskLogger(
                    "Loading config from XmlDocument for " + xmlConfig.ConfigFile, configManager,
                    this.CommandRuntime))
                {
                    // BeforeLoadTransform rewrites the incoming XML before it is deserialized into
                    // the typed object.
                    newConfig = (IDeployedExtensibleConfig) configManager.Load(xmlConfig.BeforeLoadTransform(config));
                }

                if (newConfig != null)
                {
                    // Reading Value here triggers the lazy net.config load; the value is null when
                    // net.config is missing.
                    newConfig.ComputeDeploymentProperties(typedConfig, this._epicNetConfiguration.Value);

                    // Serialize config again since transform may have been applied during deserialize
                    using (new ManagedDeploymentTaskLogger(
                    "Converting config to XML for " + xmlConfig.ConfigFile,
                    configManager,
                    this.CommandRuntime))
                    {
                        config = configManager.ConvertToXml(newConfig);
                    }
                }
            }

            if (configType == typeof(CareEverywhereConfig))
            {
                this.WriteDebug("CareEverywhere defined, updating configuration based on context.");

                // CareEverywhere configurations exist on disk as CareEverywhereConfig
                var ceConfig = ((ConfigurationHelper<CareEverywhereConfig>) configManager).Load(config);
                var ceXmlConfig = new CareEverywhereXmlConfig(ceConfig, this.InstanceName);
                configManager = new ConfigurationHelper<CareEverywhereXmlConfig>(folder, ceXmlConfig.ConfigFile);
                config = configManager.ConvertToXml(ceXmlConfig);
            }

            if (configType == typeof(PolicyOptionsConfig))
            {
                // Determine whether the installed version understands the newer policy types
                bool policiesSupported;
                // First test: for the listed major versions, support depends on whether a specific
                // client package is installed; every other major version counts as supported.
                switch (majorVersion)
                {
                    case "79":
                        policiesSupported = cPacks.Contains("C7931471");
                        break;
                    case "81":
                        policiesSupported = cPacks.Contains("C8138682");
                        break;
                    case "82":
                        policiesSupported = cPacks.Contains("C8202962");
                        break;
                    default:
                        policiesSupported = true;
                        break;
                }

                if (!policiesSupported)
                {
                    // Second test, only when the package is absent: the file version of the
                    // serialization assembly in the instance folder is compared with a per-version
                    // minimum, and a missing file leaves the result unsupported. For example,
                    // major version "81" with a file version of 81.1.81.4000 compares below
                    // 81.1.81.4950 and stays unsupported.
                    string serializationAssembly = FileSystemOperations.CombinePath(new[] { folder, "Epic.EnterpriseServices.SerializationClasses.dll" });
                    if (File.Exists(serializationAssembly))
                    {
                        var fileVersionInfo = FileVersionInfo.GetVersionInfo(serializationAssembly);
                        this.WriteDebug("Unable to resolve cpack for policy config, looking at file version - Assm version: " + fileVersionInfo.FileVersion);
                        // new Version needs FileVersion to parse as two to four numeric parts;
                        // otherwise it throws.
                        var assemblyVersion = new Version(fileVersionInfo.FileVersion);
                        switch (majorVersion)
                        {
                            case "79":
                                policiesSupported = assemblyVersion >= new Version("79.2.80.8979");
                                break;
                            case "81":
                                policiesSupported = assemblyVersion >= new Version("81.1.81.4950");
                                break;
                            case "82":
                                policiesSupported = assemblyVersion >= new Version("82.2.81.4966");
                                break;
                            default:
                                policiesSupported = assemblyVersion >= new Version("83.0.0.0");
                                break;
                        }
                    }
                }

                // For installs judged unsupported, each ExtendedAuthentication policy becomes
                // Authentication and the XML is regenerated, while other policy types pass through
                // unchanged.
                if (!policiesSupported)
                {
                    this.WriteDebug("Verifying PolicyOptions authentication for older versions.");
                    var policyConfig = (PolicyOptionsConfig) configManager.Load(config);
                    foreach (PolicyOptionsConfig.Policy policy in policyConfig.Policies)
                    {
                        if (policy.Type == PolicyOptionsConfig.SupportedPolicies.ExtendedAuthentication)
                        {
                            policy.Type = PolicyOptionsConfig.SupportedPolicies.Authentication;
                        }
                    }

                    config = configManager.ConvertToXml(policyConfig);
                }
            }

            string description = $"Saving config on disk{(string.IsNullOrEmpty(xmlConfig.ConfigFile) ? "" : " for " + xmlConfig.ConfigFile)}";
            using (new ManagedDeploymentTaskLogger(description, configManager, this.CommandRuntime))
            {
                // BeforeSaveTransform receives whichever XML the earlier steps produced, so
                // computed properties, the CareEverywhere wrapping and policy downgrades are all
                // present before it runs.
                configManager.Save(xmlConfig.BeforeSaveTransform(config, int.Parse(majorVersion)));
            }
        }

        /// <summary>
        /// Writes a non-XML configuration file to disk, replacing any existing file.
        /// </summary>
        private void SaveNonXmlFile(string relativeFilePath, string content, string folder)
        {
            // The key's relative path is joined under the instance root, and any missing folder in
            // it is created below.
            string fullPath = FileSystemOperations.CombinePath(new[] { folder, relativeFilePath });
            this.WriteDebug("Writing config on disk " + fullPath);
            
            string errMsg;
            // The existing file is deleted first; if deletion fails, the error is written and the
            // new content is not written.
            if (!FileSystemOperations.RobustDeleteFile(fullPath, out errMsg))
            {
                WriteError(fullPath.DeleteUnmanagedNonXmlFileError(errMsg).Translate());
                return;
            }
            
            string dirName = Path.GetDirectoryName(fullPath);
            if (!Directory.Exists(dirName))
            {
                Directory.CreateDirectory(dirName);
            }

            try
            {
                // File.CreateText writes UTF-8 without a byte order mark. Write failures become
                // non-terminating errors, so the remaining entries still save.
                using (var sw = File.CreateText(fullPath))
                {
                    sw.Write(content);
                }
            }
            catch (Exception e)
            {
                WriteError(Knowledgebase.CreateUnmanagedNonXmlFileError(e, fullPath).Translate());
                WriteDebug(e.ToString());
            }
        }

        private void SaveEcf(string folder)
        {
            var configManager = new ConfigurationHelper<EcfXmlConfig>(folder, "Ecf.config");
            try
            {
                // Load is called only to test whether the file exists; only FileNotFoundException
                // leads to writing a default EcfXmlConfig, and any other load failure propagates.
                configManager.Load();
            }
            catch (FileNotFoundException)
            {
                this.WriteDebug("Creating Ecf.config file.");
                // Generate and save a new EcfXmlConfig
                configManager.Save(new EcfXmlConfig());
            }
        }

        private EpicNetConfiguration LoadNetConfiguration(string folder)
        {
            // Returns null instead of throwing when net.config is absent, and that null reaches
            // ComputeDeploymentProperties through the Lazy.
            var configManager = new ConfigurationHelper<EpicNetConfiguration>(folder, "net.config");
            try
            {
                return configManager.Load();
            }
            catch (FileNotFoundException)
            {
                return null;
            }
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
