using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.IO;
using DorroRio.Communication.Properties;
using DorroRio.Security;
using Microsoft.Win32;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// A static class containing commonly used <see cref="EnvironmentConfig"/> configuration methods.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static class EnvironmentConfiguration
    {
        /// <summary>
        /// Keys are lowercased Ids. The getter hands out this dictionary itself, not a copy.
        /// </summary>
        private static Dictionary<string, LogicalEnvironmentConfig> s_logicalEnvironments = new Dictionary<string, LogicalEnvironmentConfig>();

        private static ApplicationConnectionConfigurationConfig s_appConnectionConfiguration;

        /// <summary>
        /// This file pattern is searched for in every configured environment directory.
        /// </summary>
        private const string ConfigurationWildCard = "*.env.config";

        private const string EnvironmentVariable = "%EPICENVIRONMENTPATH%";

        private static readonly object s_lockObj = new object();

        /// <summary>
        /// This is true only after a Load has run to the end.
        /// </summary>
        private static bool s_isLoaded;

        /// <summary>
        /// This is cached on first use: it holds the application base directory, or the current
        /// directory if that is empty.
        /// </summary>
        private static string s_executableDirectory;


        /// <summary>
        /// Loads the <see cref="EnvironmentConfig"/> configuration from the specified configuration or the default configuration if null.
        /// </summary>
        /// <param name="configurationFileLocation">The file path for the configuration file or null to use the default configuration.</param>
        public static void Load(string configurationFileLocation)
        {
            // The public overload always reloads, even when a configuration is already loaded.
            Load(configurationFileLocation, false);
        }

        private static void Load(string configurationFileLocation, bool onlyLoadIfNotLoaded)
        {
            // The whole reload runs under the lock, so the lazy loads in the getters never see a
            // half-built state.
            lock (s_lockObj)
            {
                // Another thread might have loaded the configuration already
                if (s_isLoaded && onlyLoadIfNotLoaded)
                {
                    return;
                }

                //Clear everything for reload.
                s_logicalEnvironments = new Dictionary<string, LogicalEnvironmentConfig>();
                // State is cleared before loading. If any later step throws, s_isLoaded stays
                // false and the next getter access tries again.
                s_appConnectionConfiguration = null;
                s_isLoaded = false;

                var environmentConfigFileLocation = TryGetFileLocation(configurationFileLocation);
                if (String.IsNullOrEmpty(environmentConfigFileLocation))
                {
                    // With no path given, the message names the executable directory that was
                    // searched.
                    throw new ConfigurationException(
                        String.Format(Resources.EnvironmentConfiguration_UnableToLocateConfig, String.IsNullOrEmpty(configurationFileLocation) ? s_executableDirectory : configurationFileLocation), "15005");
                }

                // This must be assigned before GetEnvironmentConfigFilesListFromDirectory runs,
                // because that method reads its EnvironmentDirectories.
                s_appConnectionConfiguration = new ApplicationConnectionConfigurationConfig(environmentConfigFileLocation);
                if (s_appConnectionConfiguration.EnvironmentDirectories.Count == 0)
                {
                    // With no directories configured, extra files are searched in the main file's
                    // own directory.
                    s_appConnectionConfiguration.EnvironmentDirectories.Add("." + PathResolver.DirectorySeparator);
                }

                EnvironmentConfigurationConfig envConfig = null;
                var environmentConfigFilePath = Path.GetDirectoryName(environmentConfigFileLocation);

                // The main file may hold environments itself. It is processed first, so a
                // duplicate Id is reported against the later file.
                envConfig = new EnvironmentConfigurationConfig(environmentConfigFileLocation);
                AddLogicalEnvironments(envConfig.LogicalEnvironments, environmentConfigFileLocation);

                // Loading configuration files in the directories specified in the application connection config file
                var environmentConfigFilesFromDirectory = GetEnvironmentConfigFilesListFromDirectory(environmentConfigFilePath);

                // Files are added in directory-list order. Any Id repeated across files throws.
                foreach (var env in environmentConfigFilesFromDirectory)
                {
                    envConfig = new EnvironmentConfigurationConfig(env);
                    AddLogicalEnvironments(envConfig.LogicalEnvironments, env);
                }

                s_isLoaded = true;
            }
        }

        /// <summary>
        /// Attempts to retrieve a list of environment configuration files based off of the application config file directory or the configurationFileLocation.
        /// </summary>
        /// <param name="configurationFileLocation">Where to first attempt to look for the AppConnection.config file. If left null or empty the base
        /// application path will be used.</param>
        /// <returns></returns>
        public static List<string> GetEnvironmentConfigFilesList(string configurationFileLocation)
        {
            // This returns an empty list unless a configuration has already been loaded, because
            // the directories come from s_appConnectionConfiguration.
            var appConnectionConfigFileLocation = TryGetFileLocation(configurationFileLocation);
            var environmentConfigurationPath = Path.GetDirectoryName(appConnectionConfigFileLocation);
            return GetEnvironmentConfigFilesListFromDirectory(environmentConfigurationPath);
        }

        private static List<string> GetEnvironmentConfigFilesListFromDirectory(string configurationDirectory)
        {
            var environmentConfigFiles = new List<string>();

            if (s_appConnectionConfiguration != null)
            {
                foreach (var envDirectory in s_appConnectionConfiguration.EnvironmentDirectories)
                {
                    // Relative directory entries are resolved against the main file's directory.
                    var fullPath = PathResolver.ResolveFileLocation(envDirectory, configurationDirectory);
                    // Missing directories are skipped without error.
                    if (Directory.Exists(fullPath))
                    {
                        var fileEntries = Directory.GetFileSystemEntries(fullPath, ConfigurationWildCard);
                        foreach (var file in fileEntries)
                        {
                            environmentConfigFiles.Add(file);
                        }
                    }
                }
            }

            return environmentConfigFiles;
        }

        private static void AddLogicalEnvironments(IEnumerable<LogicalEnvironmentConfig> logicalEnvironments, string fileName)
        {
            foreach (var logicalEnvironment in logicalEnvironments)
            {
                // Environments without an Id are ignored and can never be looked up.
                if (!String.IsNullOrEmpty(logicalEnvironment.Id))
                {
                    try
                    {
                        // Ids are lowercased, so "Prod" and "prod" collide. Add throws
                        // ArgumentException on a duplicate key, which is reported as configuration
                        // error "15013".
                        s_logicalEnvironments.Add(logicalEnvironment.Id.ToLower(), logicalEnvironment);
                    }
                    catch (ArgumentException)
                    {
                        throw new ConfigurationException(
                            String.Format(Properties.Resources.EnvironmentConfiguration_DuplicateLogicalEnvironmentIds, logicalEnvironment.Id, fileName), "15013");
                    }
                }
            }
        }

        private static string TryGetFileLocation(string configurationFileLocation)
        {
            if (String.IsNullOrEmpty(s_executableDirectory))
            {
                s_executableDirectory = AppDomain.CurrentDomain.BaseDirectory;
                if (String.IsNullOrEmpty(s_executableDirectory))
                {
                    s_executableDirectory = Directory.GetCurrentDirectory();
                }
            }

            var fileLocator = new FileLocator(s_executableDirectory);

            if (!String.IsNullOrEmpty(configurationFileLocation))
            {
                // A relative path is taken from the executable directory, not the current
                // directory.
                if (!Path.IsPathRooted(configurationFileLocation))
                {
                    configurationFileLocation = Path.Combine(s_executableDirectory, configurationFileLocation);
                }

                // A path that is not a file is treated as a directory. For example, "Config"
                // becomes "<exe dir>\Config\AppConnection.config". If neither exists, the search
                // continues instead of failing.
                if (!File.Exists(configurationFileLocation))
                {
                    configurationFileLocation = Path.Combine(configurationFileLocation, "AppConnection.config");
                    if (File.Exists(configurationFileLocation))
                    {
                        return configurationFileLocation;
                    }
                }
                else
                {
                    return configurationFileLocation;
                }
            }

            List<FileSearchResult> results;
            // The first result that was found wins, in the order the locator returns them.
            fileLocator.Locate("AppConnection.config", EnvironmentVariable, out results);

            for (var i = 0; i < results.Count; i++)
            {
                if (results[i].WasFound)
                {
                    return results[i].File;
                }
            }

            //fall back to registry
            try
            {
                // The registry value may name a file or a directory and is tried as a file first.
                // Any exception here ends the search with the empty result.
                var ecfRegistryKey = Registry.LocalMachine.OpenSubKey(@"Software\Epic Systems Corporation\Ecf");
                if (ecfRegistryKey != null)
                {
                    var environmentConfigFileLocation = (string)ecfRegistryKey.GetValue("ConfigurationLocation", null);
                    if (!String.IsNullOrEmpty(environmentConfigFileLocation))
                    {
                        var resolvedLocation = PathResolver.ResolveFileLocation(environmentConfigFileLocation, s_executableDirectory);
                        if (File.Exists(resolvedLocation))
                        {
                            return resolvedLocation;
                        }

                        // The file name is appended before resolving, so a relative directory
                        // value is resolved together with the file name.
                        resolvedLocation = Path.Combine(environmentConfigFileLocation, "AppConnection.config");
                        resolvedLocation = PathResolver.ResolveFileLocation(resolvedLocation, s_executableDirectory);
                        if (File.Exists(resolvedLocation))
                        {
                            return resolvedLocation;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // An empty result means nothing was found; Load turns this into error "15005".
            return String.Empty;
        }

        /// <summary>
        /// Retrieves a list of the loaded logical environment names.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static List<string> Environments
        {
            get
            {
                // Returns a copy of the keys, which are the lowercased Ids.
                return new List<string>(LogicalEnvironments.Keys);
            }
        }

        /// <summary>
        /// Retrieves a list of functional types associated with the given environment name.
        /// </summary>
        /// <param name="environment">The environment name returned from <see cref="Environments"/></param>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static List<string> GetFunctionalTypes(string environment)
        {
            // The name must match a lowercased key exactly; an unknown name throws
            // KeyNotFoundException.
            return new List<string>(LogicalEnvironments[environment].ConnectionConfigurations.Keys);
        }

        /// <summary>
        /// Loaded logical environments from the config files.
        /// </summary>
        public static Dictionary<string, LogicalEnvironmentConfig> LogicalEnvironments
        {
            get
            {
                //make sure something has been loaded
                Load(string.Empty, true);
                // The first access loads the default configuration; later accesses reuse it.
                lock (s_lockObj)
                {
                    return s_logicalEnvironments;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether wireless mode is enabled.
        /// </summary>
        /// <remarks>For more configuration settings, see <see cref="WirelessModeSettings"/>.</remarks>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Obsolete("ECF SCP is obsolete.")]
        public static bool WirelessModeEnabled
        {
            get
            {
                var settings = ApplicationConnectionConfiguration.WirelessMode;
                // A null WirelessMode counts as disabled.
                return settings != null && settings.Enabled;
            }
        }

        /// <summary>
        /// Indicates whether or not to disable ecf debug behaviors.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static bool DisableEcfDebugBehavior { get; set; }

        /// <summary>
        /// Loaded application connection configuration from the config file.
        /// </summary>
        public static ApplicationConnectionConfigurationConfig ApplicationConnectionConfiguration
        {
            get
            {
                //make sure something has been loaded
                Load(string.Empty, true);
                return s_appConnectionConfiguration;
            }
        }

        /// <summary>
        /// This is a test method used for ECF unit testing.
        /// </summary>
        /// <param name="logicalEnvironments">The logical environments dictionary to set.</param>
        internal static void SetLogicalEnvironments(Dictionary<string, LogicalEnvironmentConfig> logicalEnvironments)
        {
            // Both these test hooks set state without taking s_lockObj and mark the configuration
            // as loaded, so the getters skip Load.
            s_logicalEnvironments = logicalEnvironments;
            s_isLoaded = true;
        }

        /// <summary>
        /// This is a test method used for ECF unit testing.
        /// </summary>
        internal static void ResetLogicalEnvironments()
        {
            s_logicalEnvironments = new Dictionary<string, LogicalEnvironmentConfig>();
            s_isLoaded = false; // need to set false to create connection
        }

        internal static void SetAppConnectionConfig(ApplicationConnectionConfigurationConfig applicationConnectionConfigurationConfig)
        {
            s_appConnectionConfiguration = applicationConnectionConfigurationConfig;
            s_isLoaded = true;
        }

        internal static void ResetAppConnectionConfig()
        {
            s_appConnectionConfiguration = null;
            s_isLoaded = false; // need to set false to create connection
        }
    }
}
