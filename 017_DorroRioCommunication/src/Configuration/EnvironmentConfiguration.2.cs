using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Microsoft.Win32;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// A static class that contains environment information.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static class EnvironmentConfiguration
    {
        /// <summary>
        /// Keys are lower-cased ids (see AddLogicalEnvironments), so a lookup must lower-case the
        /// name first.
        /// </summary>
        private static Dictionary<string, LogicalEnvironmentConfig> _logicalEnvironments = new Dictionary<string, LogicalEnvironmentConfig>();
        private static bool _isLoaded = false;
        private static readonly object _lockObj = new object();

        private const string ConfigurationWildCard = "*.env.config";
        private const string EnvironmentVariable = "%EPICENVIRONMENTPATH%";
        private static ApplicationConnectionConfigurationConfig _appConnectionConfiguration = null;
        private static string _executableDirectory = null;

       
        /// <summary>
        /// Load the environment info from a configuration file.
        /// </summary>
        public static void Load(string configurationFileLocation)
        {
            Load(configurationFileLocation, false);
        }

        /// <summary>
        /// With onlyLoadIfNotLoaded the call is a no-op once loaded. Otherwise it always reloads
        /// from scratch.
        /// </summary>
        private static void Load(string configurationFileLocation, bool onlyLoadIfNotLoaded)
        {
            lock (_lockObj)
            {
                if (_isLoaded && onlyLoadIfNotLoaded)
                    return;

                // Whether we're loading one time or throughout the lifetime of the process,
                // we'll wipe out any existing environments.
                _logicalEnvironments = new Dictionary<string, LogicalEnvironmentConfig>();
                // Wipe out the app connection config.
                _appConnectionConfiguration = null;
                // Cleared before the work starts, so if any step below throws, the state stays
                // "not loaded" with partial data and the next lazy access tries again.
                _isLoaded = false;

                // Attempt to auto-detect the configuration file to use, if the path was not specified.
                string finalConfigurationFileLocation = TryGetFileLocation(configurationFileLocation);

                // If that failed, throw an exception.
                if (string.IsNullOrEmpty(finalConfigurationFileLocation))
                {
                    // The message names the program folder when no path was given, because that
                    // folder was searched first.
                    throw new ConfigurationException(string.Format(Resources.EnvironmentConfiguration_UnableToLocateConfig, string.IsNullOrEmpty(configurationFileLocation) ? _executableDirectory : configurationFileLocation), "15005");
                }
                // File was found, create our appconnection config object.
                _appConnectionConfiguration = new ApplicationConnectionConfigurationConfig(finalConfigurationFileLocation);

                // Check for no listed environment directories and just add the program's folder as a default to the collection.
                if (_appConnectionConfiguration.EnvironmentDirectories.Count == 0)
                {
                    // With no directories listed, "./" is used, which resolves against the main
                    // config file's folder, not the working directory.
                    _appConnectionConfiguration.EnvironmentDirectories.Add("." + PathResolver.DirectorySeparator);
                }

                // Environment info can be expressed in the appConnection configuration file directly as well as in other
                // separare environment (*.env.config) files in a directory specified by the EnvironmentDirectories parameter.

                // Grab the directory that the 'mother' configuration file lives in.
                string motherConfigurationDirectory = Path.GetDirectoryName(finalConfigurationFileLocation);
                EnvironmentConfigurationConfig environmentDetailsConfiguration = null;
                
                // First, we'll load the AppConnection config itself for any logical environment configuration items.
                environmentDetailsConfiguration = new EnvironmentConfigurationConfig(finalConfigurationFileLocation);
                // The main file is read for environments first, so a duplicate id in a
                // *.env.config file is the one reported.
                AddLogicalEnvironments(environmentDetailsConfiguration.LogicalEnvironments, finalConfigurationFileLocation);

                // Next, we'll make sure to check for any environment configuration files in the various directories specified
                // by the user.
                List<string> environmentConfigFiles = GetEnvironmentConfigFilesListFromDirectory(motherConfigurationDirectory);
                // Files are added in directory-listing order. Any duplicate id across files throws
                // and stops the load.
                foreach (string currentFile in environmentConfigFiles)
                {
                    // open the file and load the configuration.
                    environmentDetailsConfiguration = new EnvironmentConfigurationConfig(currentFile);
                    AddLogicalEnvironments(environmentDetailsConfiguration.LogicalEnvironments, currentFile);
                }

                _isLoaded = true;
            }
        }

        /// <summary>
        /// Gets the configuration file environment details files list.
        /// </summary>
        /// <param name="configurationFileLocation">The configuration file location.</param>
        /// <returns>An enumeration of paths to contained within the specified directory</returns>
        public static List<string> GetEnvironmentConfigFilesList(string configurationFileLocation)
        {
            // If no file is found this gets an empty string, and Path.GetDirectoryName then throws
            // an ArgumentException.
            string finalConfigurationFileLocation = TryGetFileLocation(configurationFileLocation);
         
            // The directory list comes from the currently loaded _appConnectionConfiguration, not
            // from the file named here, and nothing is returned until a Load has happened.
            string motherConfigurationDirectory = Path.GetDirectoryName(finalConfigurationFileLocation);

            return GetEnvironmentConfigFilesListFromDirectory(motherConfigurationDirectory);
        }

        /// <summary>
        /// Gets the environment config files list from the specified directory.
        /// </summary>
        /// <param name="configurationDirectory">The configuration directory.</param>
        /// <returns>The environment configuration files found.</returns>
        private static List<string> GetEnvironmentConfigFilesListFromDirectory(string configurationDirectory)
        {
            // Returns an empty list when no app connection config is loaded.
            List<string> results = new List<string>();

            if (_appConnectionConfiguration != null)
            {
                string resolvedEnvFile;

                // Go through the directories in the application connection configuration and resolve
                // them, then add the environments found in them.
                foreach (var directory in _appConnectionConfiguration.EnvironmentDirectories)
                {
                    // resolve the directory to it's in memory file setting.
                    resolvedEnvFile = PathResolver.ResolveFileLocation(directory, configurationDirectory);

                    //make sure the directory exists and get a list of file system entries.
                    if (Directory.Exists(resolvedEnvFile))
                    {
                        // Files are not deduplicated, so a directory listed twice yields its files
                        // twice.
                        string[] files = Directory.GetFileSystemEntries(resolvedEnvFile, ConfigurationWildCard);
                        foreach (string file in files)
                        {
                            results.Add(file);
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Environments with an empty id are skipped silently.
        /// </summary>
        private static void AddLogicalEnvironments(IEnumerable<LogicalEnvironmentConfig> logicalEnvironments, string fileName)
        {
            foreach (LogicalEnvironmentConfig le in logicalEnvironments)
             {
                 if (!string.IsNullOrEmpty(le.Id))
                 {
                    try
                    {
                        // Ids are compared case-insensitively through ToLower, so "Prod" and
                        // "PROD" collide.
                        _logicalEnvironments.Add(le.Id.ToLower(), le);
                    }
                     catch (ArgumentException)
                    {
                        throw new ConfigurationException(string.Format(Resources.EnvironmentConfiguration_DuplicateLogicalEnvironmentIds, le.Id, fileName), "15013");
                     }
                 }
             }
        }

        /// <summary>
        /// Tries to get the specified file or a suitable alternate location.
        /// </summary>
        /// <param name="configurationFileLocation">The configuration file location.</param>
        /// <returns>Returns the successfully located file or else an empty string.</returns>
        private static string TryGetFileLocation(string configurationFileLocation)
        {
            // Find the Assembly directory
            if (string.IsNullOrEmpty(_executableDirectory))
            {
                // Cached after the first call and reused for every later resolution.
                _executableDirectory = AppDomain.CurrentDomain.BaseDirectory;

                // If directory == String.Empty then this exe is running unmanaged
                if (string.IsNullOrEmpty(_executableDirectory))
                {
                    _executableDirectory = Directory.GetCurrentDirectory();
                }
            }
            FileLocator fileLocator = new FileLocator(_executableDirectory);

            if (!string.IsNullOrEmpty(configurationFileLocation))
            {
                if (!Path.IsPathRooted(configurationFileLocation))
                {
                    // A relative path is taken from the executable directory, not the working
                    // directory.
                    configurationFileLocation = Path.Combine(_executableDirectory, configurationFileLocation);
                }

                if (!File.Exists(configurationFileLocation))
                {
                    // A path that is not an existing file is treated as a folder that holds
                    // AppConnection.config.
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

            // When an explicit path fails, the search falls through to the automatic locations
            // instead of failing.
            List<FileSearchResult> results;

            // Otherwise, let's look for it on disk and check our preset locations.
            fileLocator.Locate("AppConnection.config", EnvironmentVariable, out results);

            // Results are ordered, and the first hit wins.
            for (int index = 0; index < results.Count; index++)
            {
                if (results[index].WasFound)
                {
                    return results[index].File;
                }
            }

            // Let's check for a value in the registry as a last ditch
            // check for an appConnection
            try
            {
                // Only the registry view native to the process is read here, with no 64-bit view
                // override.
                RegistryKey baseKey = Registry.LocalMachine.OpenSubKey("Software\\Epic Systems Corporation\\Ecf");
                if (baseKey != null)
                {
                    // A value that is not a string throws InvalidCastException, which the catch
                    // below turns into "not found".
                    string appConnFilePath = (string)baseKey.GetValue("ConfigurationLocation", null);
                    if (!string.IsNullOrEmpty(appConnFilePath))
                    {
                        // first try to expand it if it's a filename
                        string configLocation = PathResolver.ResolveFileLocation(appConnFilePath, _executableDirectory);
                        if (File.Exists(configLocation))
                        {
                            return configLocation;
                        }
                        else
                        {
                            // next try to expand it if it's a path
                            configLocation = Path.Combine(appConnFilePath, "AppConnection.config");
                            // The value is tried first as a file and then as a folder holding
                            // AppConnection.config.
                            configLocation = PathResolver.ResolveFileLocation(configLocation, _executableDirectory);
                            if (File.Exists(configLocation))
                            {
                                return configLocation;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            
            // An empty return signals failure, and Load turns it into error 15005.
            return string.Empty;
        }

        /// <summary>
        /// Gets an enumeration of the available environments or an empty enumeration
        /// if there is no eligible environment.
        /// </summary>
        /// <value>The environments.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static List<string> Environments
        {
            get
            {
                // A copy of the keys, so callers cannot change the map through it. The names are
                // lower-cased.
                return  new List<string>(LogicalEnvironments.Keys);
            }
        }

        /// <summary>
        /// Gets the functional types. 
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static List<string> GetFunctionalTypes(string environment)
        {
            // Throws KeyNotFoundException for an unknown name. The name must be passed
            // lower-cased.
            return new List<string>(LogicalEnvironments[environment].ConnectionConfigurations.Keys);
        }

        /// <summary>
        /// Gets the logical environments.
        /// </summary>
        /// <value>The logical environments.</value>
        public static Dictionary<string, LogicalEnvironmentConfig> LogicalEnvironments
        {
            get
            {
                // Triggers a lazy load on first access, and load errors surface from this getter.
                Load(string.Empty, true);
                lock (_lockObj)
                {
                    return _logicalEnvironments;
                }
            }
        }

        [Obsolete("ECF SCP is obsolete.")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static bool WirelessModeEnabled
        {
            get
            {
                WirelessModeSettings wirelessmode = ApplicationConnectionConfiguration.WirelessMode;
                // Treated as disabled when no wireless mode settings exist.
                return null != wirelessmode && wirelessmode.Enabled;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static bool DisableEcfDebugBehavior { get; set; }

        /// <summary>
        /// Gets the application connection configuration object.
        /// </summary>
        /// <value>The application connection configuration.</value>
        internal static ApplicationConnectionConfigurationConfig ApplicationConnectionConfiguration
        {
            get
            {
                Load(string.Empty, true);

                return _appConnectionConfiguration;
            }
        }

        /// <summary>
        /// Changes the set of logical environments.  (Mostly intended for the automated environment selector's use.)
        /// </summary>
        /// <param name="logicalEnvironments">The logical environments.</param>
        internal static void SetLogicalEnvironments(Dictionary<string, LogicalEnvironmentConfig> logicalEnvironments)
        {
            // Replaces the map without taking the lock and without lower-casing its keys.
            _logicalEnvironments = logicalEnvironments;
            // Marks the state as loaded so lazy getters do not overwrite the injected
            // environments.
            _isLoaded = true;
        }

        /// <summary>
        /// (Mostly intended for unit tests.)
        /// </summary>
        internal static void ResetLogicalEnvironments()
        {
            _logicalEnvironments = new Dictionary<string, LogicalEnvironmentConfig>();
            _isLoaded = false;
        }

        /// <summary>
        /// Sets the app connection config.
        /// </summary>
        /// <param name="applicationConnectionConfigurationConfig">The application connection configuration config.</param>
        internal static void SetAppConnectionConfig(ApplicationConnectionConfigurationConfig applicationConnectionConfigurationConfig)
        {
            _appConnectionConfiguration = applicationConnectionConfigurationConfig;
            // Also suppresses the lazy load, so LogicalEnvironments keeps whatever map is current.
            _isLoaded = true;
        }

        /// <summary>
        /// (Mostly intended for unit tests.)
        /// </summary>
        internal static void ResetAppConnectionConfig()
        {
            _appConnectionConfiguration = null;
            _isLoaded = false;
        }
    }
}
