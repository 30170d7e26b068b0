using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorroRio.Communication.Properties;

namespace DorroRio.Communication.Configuration
{
    /// <summary>
    /// This class is a public facade to make environments easy/possible to consume for ECF.
    /// It's responsible for loading and providing the configuration to ECF.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static class EnvironmentConfiguration
    {
        #region Fields

        /// <summary>
        /// The Configuration filename wildcard used for finding configuration at the root configuration level.
        /// </summary>
        private const string ConfigurationWildCard = "*.env.config";

        /// <summary>
        /// The Environment Variable expected in the configuration file location setting
        /// </summary>
        private const string EnvironmentVariable = "%EPICENVIRONMENTPATH%";

        /// <summary>
        /// The app connection configuration.
        /// </summary>
        private static ApplicationConnectionConfigurationConfig _appConnectionConfiguration;
        #endregion

        #region Public Methods

        /// <summary>
        /// FUNCTION: Load
        /// BRIEF: Resets the configuration to its defaults and clears the logical environments.
        /// </summary>
        /// <param name="configurationFileLocation">
        /// The full path to the configuration file to load.
        /// </param>
        public static void Load(string configurationFileLocation)
        {
            // Always reloads, and the path is not read; the state is reset to an empty default
            // configuration and no environments.
            Load(configurationFileLocation, false);
        }

        /// <summary>
        /// FUNCTION: Load
        /// BRIEF: Resets the configuration to its defaults and clears the logical environments.
        /// </summary>
        /// <param name="configurationFileLocation">
        /// The full path to the configuration file to load.
        /// </param>
        /// <param name="onlyLoadIfNotLoaded">
        /// A boolean indicating that we should only load if the configuration wasn't already loaded.
        /// </param>
        private static void Load(string configurationFileLocation, bool onlyLoadIfNotLoaded)
        {
            // With onlyLoadIfNotLoaded set, an earlier Load or Set call is kept; otherwise all
            // state is replaced.
            if (!onlyLoadIfNotLoaded || !_isLoaded)
            {
                _appConnectionConfiguration = new ApplicationConnectionConfigurationConfig();
                _logicalEnvironments.Clear();
                _isLoaded = true;
            }
        }

        private static void AddLogicalEnvironments(IEnumerable<LogicalEnvironmentConfig> logicalEnvironments, string fileName)
        {
            foreach (LogicalEnvironmentConfig currentLogicalEnvironment in logicalEnvironments)
            {
                // Entries with no Id are skipped rather than rejected.
                if (String.IsNullOrEmpty(currentLogicalEnvironment.Id))
                {
                    // invalid old-style configs could have cell info directly in the Logical Environment, ignore these
                    continue;
                }

                try
                {
                    // Keys are lowercased, so Ids that differ only in case count as duplicates and
                    // lookups must use lowercase names.
                    _logicalEnvironments.Add(currentLogicalEnvironment.Id.ToLower(), currentLogicalEnvironment);
                }
                catch (ArgumentException)
                {
                    // A duplicate Id fails the whole add with code "15013"; entries added before
                    // it stay in the dictionary.
                    throw new ConfigurationException(
                        String.Format(Resources.EnvironmentConfiguration_DuplicateLogicalEnvironmentIds, currentLogicalEnvironment.Id, fileName), "15013");
                }
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns a combined list of all the environments.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static List<string> Environments
        {
            get
            {
                // Returns a copy of the keys, so these are the lowercased Ids and changing the
                // list does not affect the configuration.
                return new List<string>(LogicalEnvironments.Keys);
            }
        }

        /// <summary>
        /// Returns a combined list of all the Functional Types available in a particular environment
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static List<string> GetFunctionalTypes(string environment)
        {
            // Throws KeyNotFoundException for an unknown name; keys are lowercase, so a mixed-case
            // name does not match.
            return new List<string>(LogicalEnvironments[environment].ConnectionConfigurations.Keys);
        }

        /// <summary>
        /// Private Storage for the logical environments.
        /// </summary>
        private static Dictionary<string, LogicalEnvironmentConfig> _logicalEnvironments = new Dictionary<string, LogicalEnvironmentConfig>();

        /// <summary>
        /// The logical environments.
        /// A logical environment is a grouping of cells.
        /// A logical environment has a name, a description, and no functional type.
        /// </summary>
        public static Dictionary<string, LogicalEnvironmentConfig> LogicalEnvironments
        {
            get
            {
                // Reading the property triggers a default load the first time, so it never returns
                // a dictionary from before any load.
                Load(string.Empty, true);
                return _logicalEnvironments;
            }
        }

        /// <summary>
        /// Set by Load and both Set methods and cleared by both Reset methods; the lazy getters
        /// depend on it.
        /// </summary>
        private static bool _isLoaded = false;

        /// <summary>
        /// Indicates whether the wireless mode node is not null and enabled.
        /// </summary>
        [Obsolete("ECF SCP is obsolete.")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static bool WirelessModeEnabled
        {
            get
            {
                // Goes through the lazy property, so a default configuration is created if none
                // was loaded.
                var wirelessModeSettings = ApplicationConnectionConfiguration.WirelessMode;
                return wirelessModeSettings != null && wirelessModeSettings.Enabled;
            }
        }

        /// <summary>
        /// Used to disable ECF Debug behavior.  This is in config so that we don't put dead code into our built binaries.
        /// This was not implemented over config as the EnvironmentConfiguration header file could conceivably be updated
        /// with new values by a 3rd party with little impact, but they wouldn't do so after pinging us asking why ECF 2014 doesn't
        /// include this functionality.  ECF 2014 is considered a legacy DLL now.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static bool DisableEcfDebugBehavior { get; set; }

        /// <summary>
        /// Returns the application connection configuration.
        /// </summary>
        internal static ApplicationConnectionConfigurationConfig ApplicationConnectionConfiguration
        {
            get
            {
                // After ResetAppConnectionConfig this rebuilds a default configuration and also
                // clears the logical environments, because Load resets both.
                Load(string.Empty, true);
                return _appConnectionConfiguration;
            }
        }

        internal static void SetLogicalEnvironments(Dictionary<string, LogicalEnvironmentConfig> logicalEnvironments)
        {
            // Replaces the dictionary instance and marks the state loaded, so a later lazy read
            // will not clear it.
            _logicalEnvironments = logicalEnvironments;
            _isLoaded = true;
        }

        internal static void ResetLogicalEnvironments()
        {
            // A later lazy read reloads defaults and also replaces the app connection
            // configuration.
            _logicalEnvironments = new Dictionary<string, LogicalEnvironmentConfig>();
            _isLoaded = false;
        }

        internal static void SetAppConnectionConfig(ApplicationConnectionConfigurationConfig applicationConnectionConfigurationConfig)
        {
            _appConnectionConfiguration = applicationConnectionConfigurationConfig;
            // Also marks the logical environments as loaded, so they are not reset on the next
            // read.
            _isLoaded = true;
        }

        internal static void ResetAppConnectionConfig()
        {
            _appConnectionConfiguration = null;
            // Leaves the logical environments in place until the next lazy read, which clears
            // them.
            _isLoaded = false;
        }
        #endregion
    }
}
