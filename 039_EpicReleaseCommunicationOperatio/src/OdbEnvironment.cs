namespace Epic.Release.Communication.OperationalDatabase
{
    using DorroRio.Communication;
    using DorroRio.Communication.Configuration;
    using Epic.Release.Data;
    using Epic.Release.IO;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Management.Automation;
    using System.Text;
    using System.Xml.Linq;

    /// <summary>
    ///     Provides an environment view of the underlying Core configuration schema.
    /// </summary>
    [Serializable]
    public class OdbEnvironment
    {
        #region Static Members

        /// <summary>
        /// Every element written uses this namespace. The attributes (Id, Enabled, Version, Type)
        /// are written without a namespace.
        /// </summary>
        private static readonly XNamespace XmlnsEnvConfig = EnvironmentConfigurationConfig.InnerSectionNamespace;

        #endregion // Static Members

        #region Statics and Internals

        // The type name used for all environments opperated on by remote systems managment logic
        private const string PrimaryConnectionType = "primary";

        // Expected configuration schema version to operate against
        private const string ExpectedXmlVersion = "1.0.0";

        #endregion Statics and Internals

        #region Fields

        private string _hostname;

        private int _port;

        private string _fixedKey;

        #endregion // Fields

        #region Constructors

        /// <summary>
        /// Setters do not run here, so Hostname and FixedKey stay null until assigned. The
        /// rehydration operator relies on this constructor plus property setters.
        /// </summary>
        public OdbEnvironment()
        {
        }

        /// <summary>
        /// All values go through the validating setters, so an empty hostname or fixed key, or an
        /// out-of-range port, throws.
        /// </summary>
        internal OdbEnvironment(string id, string hostName, int port, string fixedKey, string timeZone, TlsPreferenceOptions tlsPreference, bool tlsRequireCrl, bool ecfProxyEnabled)
        {
            this.Id = id;
            this.Hostname = hostName;
            this.Port = port;
            this.FixedKey = fixedKey;
            this.TimeZone = timeZone;
            this.TlsPreference = tlsPreference;
            this.TlsRequireCrl = tlsRequireCrl;
            this.EcfProxyEnabled = ecfProxyEnabled;
        }

        internal OdbEnvironment(EnvironmentConfig environmentConfig)
        {
            if (environmentConfig == null)
            {
                throw new ArgumentNullException(nameof(environmentConfig));
            }

            // Id comes from the parent logical environment, not the connection. Several
            // connections in one logical environment therefore share an Id.
            this.Id = environmentConfig.ParentLogicalEnvironmentId;
            this.Hostname = environmentConfig.HostName;
            this.Port = environmentConfig.Port;
            this.FixedKey = environmentConfig.FixedKey;
            this.TimeZone = environmentConfig.TimeZone;
            this.TlsPreference = environmentConfig.TlsPreference.ToOdb();
            this.TlsRequireCrl = environmentConfig.TlsRequireCrl;
            this.EcfProxyEnabled = environmentConfig.ProxyEnabled;
        }

        #endregion // Constructors

        #region Public Properties

        /// <summary>
        ///     Reflects the Id and Name of both the Logical and Connection environments
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        ///     The hostname as defined in ECF
        /// </summary>
        public string Hostname
        {
            get
            {
                return this._hostname;
            }
            set
            {
                // Null and empty are rejected, but whitespace-only passes. Such a value is later
                // left out of the file, because writing checks IsNullOrWhiteSpace.
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentException("Hostname cannot be set to an empty value");
                }

                this._hostname = value;
            }
        }

        /// <summary>
        ///     The port as defined in ECF
        /// </summary>
        public int Port
        {
            get
            {
                return this._port;
            }
            set
            {
                // Both ends are inclusive, so 0 and 65535 are accepted.
                if (value < 0 || value > 65535)
                {
                    throw new ArgumentOutOfRangeException("Port must be between 0 and 65535");
                }

                this._port = value;
            }
        }

        /// <summary>
        ///     The fixed key as defined in ECF
        /// </summary>
        public string FixedKey
        {
            get
            {
                return this._fixedKey;
            }
            set
            {
                // The same rule as Hostname applies: null or empty throws, and whitespace-only is
                // accepted.
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentException("FixedKey cannot be set to an empty value");
                }

                this._fixedKey = value;
            }
        }

        /// <summary>
        ///     The time zone to apply to Ecf queries
        /// </summary>
        public string TimeZone { get; set; } = string.Empty;

        internal TlsPreferenceOptions TlsPreference { get; set; }

        /// <summary>
        ///     The TLS preference as defined for a Core connection
        /// </summary>
        public TlsPreferenceOptions TlsPreferenceKuiper()
        {
            // Exposes the internal TlsPreference value read-only to public callers.
            return this.TlsPreference;
        }

        /// <summary>
        ///     Whether the TLS connection requires a certificate revocation list check.
        /// </summary>
        public bool TlsRequireCrl { get; set; }

        /// <summary>
        /// The Ecf Proxy Enabled.
        /// </summary>
        public bool EcfProxyEnabled { get; set; }

        #endregion Public Properties

        #region Operators

        /// <summary>
        ///     Implicitly converts PSObject serialized and materialized in remote scenarios to OdbEnvironment.
        /// </summary>
        /// <param name="environment">The PowerShell object environment to convert.</param>
        public static implicit operator OdbEnvironment(PSObject environment)
        {
            // A null PSObject maps to a null environment rather than throwing.
            if (environment == null)
            {
                return null;
            }

            string id = Remoting.RehydrationHelper.GetPropertyOrDefault<string>(environment, "Id");
            string hostname = Remoting.RehydrationHelper.GetPropertyOrDefault<string>(environment, "Hostname");
            // A missing Port falls back to -1, which the Port setter rejects with
            // ArgumentOutOfRangeException. A missing Hostname or FixedKey comes back null and
            // makes its setter throw ArgumentException.
            int port = Remoting.RehydrationHelper.GetPropertyOrDefault(environment, "Port", -1);
            string fixedKey = Remoting.RehydrationHelper.GetPropertyOrDefault<string>(environment, "FixedKey");
            string timeZone = Remoting.RehydrationHelper.GetPropertyOrDefault(environment, "TimeZone", string.Empty);
            // A missing TlsPreference falls back to Required. Missing booleans become false,
            // and a missing TimeZone becomes empty.
            TlsPreferenceOptions tlsPreference = Remoting.RehydrationHelper.GetPropertyOrDefault(environment, "TlsPreference", TlsPreferenceOptions.Required);
            bool tlsRequireCrl = Remoting.RehydrationHelper.GetPropertyOrDefault(environment, "TlsRequireCrl", false);
            bool ecfProxyEnabled = Remoting.RehydrationHelper.GetPropertyOrDefault(environment, "EcfProxyEnabled", false);

            return new OdbEnvironment
            {
                Id = id,
                Hostname = hostname,
                Port = port,
                FixedKey = fixedKey,
                TimeZone = timeZone,
                TlsPreference = tlsPreference,
                TlsRequireCrl = tlsRequireCrl,
                EcfProxyEnabled = ecfProxyEnabled
            };
        }

        /// <summary>
        ///     Not equals operator.
        /// </summary>
        /// <param name="x">Left hand operand.</param>
        /// <param name="y">Right hand operand.</param>
        /// <returns>Return false if the two input objects are find to be logically equal objects.</returns>
        public static bool operator !=(OdbEnvironment x, object y)
        {
            return !(x == y);
        }

        /// <summary>
        ///     Equals operator.
        /// </summary>
        /// <param name="x">Left hand operand.</param>
        /// <param name="y">Right hand operand.</param>
        /// <returns>Returns true if the two input objects are find to be logically equal objects.</returns>
        public static bool operator ==(OdbEnvironment x, object y)
        {
            // Pass the `x` and `y` of the operator to the reference equal or null check, returning true to equality result to us if it can be determined.
            bool result;
            // x may be null here. The helper settles the null and same-reference cases, so Equals
            // below is only reached with a non-null x.
            if (EqualityHelper.AreReferenceEqualOrNull(x, y, out result))
            {
                return result;
            }

            // Safe to use Equals out of this logic path because we know x exists.
            return x.Equals(y);
        }

        #endregion // Operators

        #region Overrides

        /// <summary>
        ///     Determines where or not who specified object is equivalent to this object
        /// </summary>
        /// <param name="obj">The object we are comparing to.</param>
        /// <returns>Truw if this object and obj are equivalent.</returns>
        public override bool Equals(object obj)
        {
            // The `as` cast never applies the implicit PSObject conversion. A PSObject argument
            // therefore compares unequal even when its properties match.
            OdbEnvironment defaultPassword = obj as OdbEnvironment;

            // FixedKey is compared case-sensitively and the other strings ignore case. GetHashCode
            // uses the same comparer for each field, and the two must be changed together.
            return
                defaultPassword != null &&
                string.Equals(this.Id, defaultPassword.Id, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(this.Hostname, defaultPassword.Hostname, StringComparison.OrdinalIgnoreCase) &&
                this.Port == defaultPassword.Port &&
                string.Equals(this.FixedKey, defaultPassword.FixedKey, StringComparison.Ordinal) &&
                string.Equals(this.TimeZone, defaultPassword.TimeZone, StringComparison.OrdinalIgnoreCase) &&
                this.TlsPreference == defaultPassword.TlsPreference &&
                this.TlsRequireCrl == defaultPassword.TlsRequireCrl &&
                this.EcfProxyEnabled == defaultPassword.EcfProxyEnabled;
        }

        /// <summary>
        ///     Hash code implementation based upon member data variance.
        /// </summary>
        /// <returns>
        ///     A unique hash code as calculated from the various types provided within this class.
        /// </returns>
        public override int GetHashCode()
        {
            // Each string uses the same comparer as Equals, so equal objects give equal hash
            // codes. For example, "HostA" and "hosta" hash alike, but fixed keys differing only in
            // case do not.
            return EqualityHelper.CompositeHashCode(
                 EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Id),
                 EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Hostname),
                 this.Port.GetHashCode(),
                 EqualityHelper.SafeGetHashCode(StringComparer.Ordinal, this.FixedKey),
                 EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.TimeZone),
                 this.TlsPreference.GetHashCode(),
                 this.TlsRequireCrl.GetHashCode(),
                 this.EcfProxyEnabled.GetHashCode());
        }

        #endregion // Overrides

        #region OdbEnvironment Extended Methods

        /// <summary>
        /// This method will get all the Environment from the configuration file.
        /// </summary>
        /// <param name="xmlDoc"> The configuration file. </param>
        /// <returns> The list of all the environment. </returns>
        public static List<OdbEnvironment> Load(XDocument xmlDoc)
        {
            EnvironmentConfigurationConfig fileEnvironmentConfiguration = LoadEnvironmentConfigurationFile(xmlDoc);

            // Version and existence checks happen in the path-based loader that the temporary-file
            // overload calls.
            return LoadInternal(fileEnvironmentConfiguration);
        }

        /// <summary>
        /// This method will get all the Environment from the configuration file.
        /// </summary>
        /// <param name="fileEnvironmentConfiguration"> The configuration file. </param>
        /// <returns> The list of all the environment. </returns>
        private static List<OdbEnvironment> LoadInternal(EnvironmentConfigurationConfig fileEnvironmentConfiguration)
        {
            List<OdbEnvironment> result = new List<OdbEnvironment>();

            foreach (LogicalEnvironmentConfig logicalEnvironment in fileEnvironmentConfiguration.LogicalEnvironments)
            {
                foreach (KeyValuePair<string, EnvironmentConfig> connection in logicalEnvironment.ConnectionConfigurations)
                {
                    // The time zone here comes from the connection config, while
                    // ValidateEnvironmentExists takes it from the logical environment. Nothing is
                    // caught here, so one connection with an empty hostname or fixed key makes the
                    // whole load throw.
                    result.Add(new OdbEnvironment(connection.Value));
                }
            }

            return result;
        }

        /// <summary>
        ///     This will check if the input environments exist in the ECF XML file.
        /// </summary>
        /// <param name="filePath"> The file path to the environment configuration file. </param>
        /// <param name="environmentToValidate"> The O-DB environment to validate. </param>
        /// <returns> The flag indicate that the environments to validate exist in the dictionary within the environment configuration file. </returns>
        public static bool ValidateEnvironmentExist(string filePath, OdbEnvironment environmentToValidate)
        {
            List<OdbEnvironment> listOfEnvironmentToValidate = new List<OdbEnvironment>() { environmentToValidate };

            // The reasons dictionary is discarded, and only the overall result is returned.
            return ValidateEnvironmentsExist(filePath, listOfEnvironmentToValidate, out Dictionary<string, string> ignore);
        }

        /// <summary>
        ///     This will check if the input environments exist in the ECF XML file.
        /// </summary>
        /// <param name="filePath"> The file path to the environment configuration file. </param>
        /// <param name="environmentsToValidate"> The list of O-DB environments to validate. </param>
        /// <param name="missingLogicalEnvIds"> A dictionary of each logical environment id that was determined to be missing from the config file, with the reason why it is missing. </param>
        /// <returns> The flag indicate that the environments to validate exist in the dictionary within the environment configuration file. </returns>
        public static bool ValidateEnvironmentsExist(string filePath, List<OdbEnvironment> environmentsToValidate, out Dictionary<string, string> missingLogicalEnvIds)
        {
            // Unlike MergeEnvironments, this path throws FileNotFoundException when the file does
            // not exist.
            EnvironmentConfigurationConfig fullEnvironmentConfiguration = LoadEnvironmentConfigurationFile(filePath);

            return ValidateEnvironmentsExist(fullEnvironmentConfiguration, environmentsToValidate, out missingLogicalEnvIds);
        }

        /// <summary>
        /// This will check if the input environments exist in the Environment Configuration.
        /// </summary>
        /// <param name="fullEnvironmentConfiguration"> The full ECF environment configuration. </param>
        /// <param name="environmentsToValidate"> The list of O-DB environments to validate. </param>
        /// <param name="missingLogicalEnvIds"> A dictionary of each logical environment id that was determined to be missing from the config file, with the reason why it is missing. </param>
        /// <returns> The flag indicate that the environments to validate exist in the dictionary within the environment configuration file. </returns>
        private static bool ValidateEnvironmentsExist(EnvironmentConfigurationConfig fullEnvironmentConfiguration, List<OdbEnvironment> environmentsToValidate, out Dictionary<string, string> missingLogicalEnvIds)
        {
            Dictionary<string, string> reasonsEnvMissing = new Dictionary<string, string>();
            foreach (OdbEnvironment envToValidate in environmentsToValidate)
            {
                Tuple<bool /*isValid*/, string /*doesntExistReason*/> validationResult = ValidateEnvironmentExists(fullEnvironmentConfiguration, envToValidate);

                if (!validationResult.Item1)
                {
                    // Keyed by Id, so two failing inputs with the same Id make Add throw
                    // ArgumentException, and a null Id throws ArgumentNullException.
                    reasonsEnvMissing.Add(envToValidate.Id, validationResult.Item2);
                }
            }

            missingLogicalEnvIds = reasonsEnvMissing;

            // An empty input list gives an empty dictionary and returns true.
            return reasonsEnvMissing.Count == 0;
        }

        /// <summary>
        ///     This will check if the input environments exist in the Environment Configuration.
        /// </summary>
        /// <param name="fullEnvironmentConfiguration"> The full ECF environment configuration. </param>
        /// <param name="envToValidate"> The O-DB environment to validate. </param>
        /// <returns>
        ///     The flag indicating that the environment to validate exists in the environment configuration file
        ///     and message indicating why it doesn't exist in the configuration.
        /// </returns>
        private static Tuple<bool /*isValid*/, string /*inValidMessage*/> ValidateEnvironmentExists(EnvironmentConfigurationConfig fullEnvironmentConfiguration, OdbEnvironment envToValidate)
        {
            string reason = string.Empty;

            // See if the ECF file specifies what we want to merge in
            foreach (LogicalEnvironmentConfig logicalEnv in fullEnvironmentConfiguration.LogicalEnvironments)
            {
                // Only logical environments matching both Id and time zone are examined. If none
                // match, reason stays empty and becomes "Environment not found." below.
                if (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, envToValidate.Id, logicalEnv.Id, true))
                {
                    if (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, envToValidate.TimeZone, logicalEnv.TimeZone, true))
                    {
                        foreach (KeyValuePair<string /*Primary*/, EnvironmentConfig> connectionConfig in logicalEnv.ConnectionConfigurations)
                        {
                            OdbEnvironment existingEnv;

                            try
                            {
                                // The time zone is taken from the logical environment, not from
                                // the connection, because that is the value matched on the line
                                // above. A connection whose hostname or fixed key is null or empty
                                // makes the setters throw, and that is caught below.
                                existingEnv = new OdbEnvironment(connectionConfig.Value) { TimeZone = logicalEnv.TimeZone };
                            }
                            catch (Exception ex)
                            {
                                existingEnv = null;
                                reason = $"Environment found but connection could not be parsed: {ex.Message}.";
                            }

                            // If one already exists with the same id, check to make sure all the setting are the same
                            if (envToValidate == existingEnv)
                            {
                                // The first connection equal to the input wins. Otherwise reason
                                // keeps the message from the last connection checked.
                                return Tuple.Create(true, reason);
                            }
                            else
                            {
                                reason = "Environment found but with different settings.";
                            }
                        }
                    }
                }
            }

            // An empty reason means no logical environment matched both Id and time zone.
            if (string.IsNullOrWhiteSpace(reason))
            {
                reason = "Environment not found.";
            }

            // At this point, we either didn't find an existing environment exists or the environment doesn't exist and cannot be created.
            return Tuple.Create(false, reason);
        }

        /// <summary>
        ///     This will add/update O-DB environment to a ECF XML file.
        /// </summary>
        /// <param name="filePath"> The file path to the environment configuration file. </param>
        /// <param name="inputEnvironment"> ECF environment config data to merge into the ECF environment config file. </param>
        /// <param name="overrideName"> The name of the logical environment, will default to the environment if not specified. </param>
        public static void MergeEnvironment(string filePath, OdbEnvironment inputEnvironment, string overrideName = null)
        {
            // Wraps the single environment up in a list
            List<OdbEnvironment> listOfEnvToMerge = new List<OdbEnvironment> { inputEnvironment };
            MergeEnvironments(filePath, listOfEnvToMerge, overrideName);
        }

        /// <summary>
        ///     This will add/update O-DB environments to a ECF XML file.
        /// </summary>
        /// <param name="filePath"> The file path to the environment configuration file. </param>
        /// <param name="inputEnvironments"> A list of ECF environment config data to merge into the ECF environment config file. </param>
        /// <param name="overrideName"> The name of the logical environment, will default to the environment if not specified. </param>
        public static void MergeEnvironments(string filePath, List<OdbEnvironment> inputEnvironments, string overrideName = null)
        {
            bool save = false;
            EnvironmentConfigurationConfig fullEnvironmentConfig;

            // A missing file is not an error here. A new empty configuration is used, and save is
            // forced so the file is created even if nothing merges.
            if (!File.Exists(filePath))
            {
                save = true;
                fullEnvironmentConfig = new EnvironmentConfigurationConfig();
            }
            else
            {
                fullEnvironmentConfig = LoadEnvironmentConfigurationFile(filePath);
            }

            // The merge call comes before `|| save` so it always runs. Written the other way
            // round, a missing file would short-circuit the merge and save an empty configuration.
            save = MergeEnvironments(fullEnvironmentConfig, inputEnvironments, overrideName) || save;

            if (save)
            {
                SaveEnvironmentConfigurationFile(filePath, fullEnvironmentConfig);
            }
        }

        /// <summary>
        ///     This will add/update O-DB environments to a ECF XML file.
        /// </summary>
        /// <param name="fullEnvironmentConfig"> The full ECF environment configuration. </param>
        /// <param name="inputEnvironments"> A list of ECF environment config data to merge into the ECF environment config file. </param>
        /// <param name="overrideName"> The name of the logical environment, will default to the environment if not specified. </param>
        /// <returns> Returns a bool indicating whether any existing logical environments were modified. </returns>
        private static bool MergeEnvironments(EnvironmentConfigurationConfig fullEnvironmentConfig, List<OdbEnvironment> inputEnvironments, string overrideName)
        {
            bool saveEnvConfigFile = false;
            foreach (OdbEnvironment inputEnvironment in inputEnvironments)
            {
                // The merge call is on the left so every input is merged even after an earlier one
                // has already set the flag.
                saveEnvConfigFile = MergeEnvironment(fullEnvironmentConfig, inputEnvironment, overrideName) || saveEnvConfigFile;
            }

            return saveEnvConfigFile;
        }

        /// <summary>
        /// This will add/update O-DB environment to a ECF XML file.
        /// </summary>
        /// <param name="fullEnvironmentConfig"> The full ECF environment configuration. </param>
        /// <param name="inputEnvironment"> ECF environment config data to merge into the ECF environment config file. </param>
        /// <param name="overrideName"> The name of the logical environment, will default to the environment if not specified. </param>
        /// <returns> Returns a bool indicating whether any existing logical environments were modified. </returns>
        private static bool MergeEnvironment(EnvironmentConfigurationConfig fullEnvironmentConfig, OdbEnvironment inputEnvironment, string overrideName)
        {
            bool saveEnvConfigFile = false;
            bool logicalEnvFound = false;

            // See if the ECF file specifies what we want to merge in
            foreach (LogicalEnvironmentConfig logicalEnv in fullEnvironmentConfig.LogicalEnvironments)
            {
                if (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, inputEnvironment.Id, logicalEnv.Id, true))
                {
                    logicalEnvFound = true;
                    // Every logical environment whose Id matches is merged, with no break. If the
                    // file holds duplicate Ids, each one is updated, and the merge call stays on
                    // the left so none is skipped.
                    saveEnvConfigFile = MergeLogicalEnvironment(logicalEnv, inputEnvironment, overrideName) || saveEnvConfigFile;
                }
            }

            // Without an override name and with no matching Id, the new logical environment is
            // appended. Existing entries are kept.
            if (!logicalEnvFound && string.IsNullOrEmpty(overrideName))
            {
                fullEnvironmentConfig.LogicalEnvironments.Add(CreateLogicalEnv(inputEnvironment, overrideName));
                saveEnvConfigFile = true;
            }
            else if (!logicalEnvFound && !string.IsNullOrEmpty(overrideName))
            {
                // With an override name and no matching Id, every existing logical environment is
                // removed first. The file then holds only the new one.
                fullEnvironmentConfig.LogicalEnvironments.Clear();
                fullEnvironmentConfig.LogicalEnvironments.Add(CreateLogicalEnv(inputEnvironment, overrideName));
                saveEnvConfigFile = true;
            }

            return saveEnvConfigFile;
        }

        /// <summary>
        /// This will add/update O-DB environment to a ECF XML file.
        /// </summary>
        /// <param name="logicalEnvironmentConfig"> The logical ECF environment configuration. </param>
        /// <param name="inputEnvironment"> ECF environment config data to merge into the ECF environment config file. </param>
        /// <param name="overrideName"> The name of the logical environment, will default to the environment if not specified. </param>
        /// <returns> Returns a bool indicating whether any existing logical environments were modified. </returns>
        private static bool MergeLogicalEnvironment(LogicalEnvironmentConfig logicalEnvironmentConfig, OdbEnvironment inputEnvironment, string overrideName)
        {
            bool saveEnvConfigFile = false;

            // Make sure logical environment is Enabled
            if (!logicalEnvironmentConfig.Enabled)
            {
                logicalEnvironmentConfig.Enabled = true;
                saveEnvConfigFile = true;
            }

            // Update Logical environment connection or adds new one if it doesn't exist
            if (logicalEnvironmentConfig.ConnectionConfigurations.TryGetValue(PrimaryConnectionType, out EnvironmentConfig currentEnvironmentConfig))
            {
                // Update connection if parameters aren't the same
                if (ConnectionRequiresUpdate(currentEnvironmentConfig, inputEnvironment))
                {
                    // Override connection
                    logicalEnvironmentConfig.ConnectionConfigurations.Remove(PrimaryConnectionType);

                    if (!logicalEnvironmentConfig.AddEnvironment(CreateEnvironmentConfig(inputEnvironment, overrideName)))
                    {
                        // A throw here leaves the primary entry removed in memory only. The
                        // exception leaves MergeEnvironments before
                        // SaveEnvironmentConfigurationFile, so the file on disk is not touched.
                        throw new Exception(string.Format("Environment connection {0} could not be created", inputEnvironment.Id));
                    }

                    saveEnvConfigFile = true;
                }
            }
            else
            {
                // Create primary connection if it doesnt exist
                if (!logicalEnvironmentConfig.AddEnvironment(CreateEnvironmentConfig(inputEnvironment, overrideName)))
                {
                    throw new Exception(string.Format("Environment connection {0} could not be created", inputEnvironment.Id));
                }

                saveEnvConfigFile = true;
            }

            return saveEnvConfigFile;
        }

        /// <summary>
        ///     Check if the Connection config data requires an update
        /// </summary>
        /// <param name="environmentConfig"> The environment config data from the ECF environment configuration file. </param>
        /// <param name="odbConfig"> The environment config data within the input ECF environment config data. </param>
        /// <returns> A Boolean indicating whether the connection config data require an update. </returns>
        private static bool ConnectionRequiresUpdate(EnvironmentConfig environmentConfig, OdbEnvironment odbConfig)
        {
            // TimeZone is not part of this check. It lives on the logical environment, which
            // MergeLogicalEnvironment leaves unchanged. A disabled connection always counts as
            // needing an update.
            return !environmentConfig.Enabled ||
                !string.Equals(environmentConfig.Name, odbConfig.Id, StringComparison.OrdinalIgnoreCase) ||
                !string.Equals(environmentConfig.HostName, odbConfig.Hostname, StringComparison.OrdinalIgnoreCase) ||
                environmentConfig.Port != odbConfig.Port ||
                !string.Equals(environmentConfig.FixedKey, odbConfig.FixedKey, StringComparison.Ordinal) ||
                environmentConfig.TlsPreference != odbConfig.TlsPreference.ToEcf() ||
                environmentConfig.TlsRequireCrl != odbConfig.TlsRequireCrl ||
                environmentConfig.ProxyEnabled != odbConfig.EcfProxyEnabled;
        }

        /// <summary>
        ///     This method will create new LogicalEnvironmentConfig object.
        /// </summary>
        /// <param name="environment">   The OdbEnvironment data to write into the Logical Environment configuration. </param>
        /// <param name="overrideName"> The name of the logical environment will default to Dbname if not specified. </param>
        /// <returns> The new LogicalEnvironmentConfig created. </returns>
        private static LogicalEnvironmentConfig CreateLogicalEnv(OdbEnvironment environment, string overrideName)
        {
            LogicalEnvironmentConfig config = new LogicalEnvironmentConfig()
            {
                Id = environment.Id,
                Name = overrideName ?? environment.Id,
                TimeZone = environment.TimeZone
            };

            if (!config.AddEnvironment(CreateEnvironmentConfig(environment, overrideName)))
            {
                throw new Exception(string.Format("Logical environment {0} could not be created", environment.Id));
            }

            return config;
        }

        /// <summary>
        ///     This method will create new EnvironmentConfig object.
        /// </summary>
        /// <param name="environment"> The OdbEnvironment data to write into the Environment Connection. </param>
        /// <param name="overrideName"> The name of the logical environment will default to Dbname if not specified. </param>
        /// <returns> The new EnvironmentConfig created. </returns>
        private static EnvironmentConfig CreateEnvironmentConfig(OdbEnvironment environment, string overrideName)
        {
            EnvironmentConfig config = new EnvironmentConfig(environment.Hostname, environment.Port, environment.FixedKey, environment.Id)
            {
                Name = overrideName ?? environment.Id,
                TlsPreference = environment.TlsPreference.ToEcf(),
                TlsRequireCrl = environment.TlsRequireCrl,
                ProxyEnabled = environment.EcfProxyEnabled
            };

            // Every connection this class creates carries the primary functional type. That is the
            // same name MergeLogicalEnvironment looks up in ConnectionConfigurations.
            config.FunctionalTypes.Add(PrimaryConnectionType);

            return config;
        }

        /// <summary>
        ///     Loads the underlying Core configuration from an XML specification.
        /// </summary>
        /// <param name="xmlDoc"> The XDocument to be processed and loaded by Core's EnvironmentConfigurationConfig class. </param>
        /// <returns> An EnvironmentConfigurationConfig representing the contents of the specified file. </returns>
        private static EnvironmentConfigurationConfig LoadEnvironmentConfigurationFile(XDocument xmlDoc)
        {
            // The Core loader is given a file path, so the document goes through a temporary file.
            // The finally block deletes that file even when saving or loading throws.
            string tempFilePath = Path.GetTempFileName();

            try
            {
                xmlDoc.Save(tempFilePath);
                return LoadEnvironmentConfigurationFile(tempFilePath);
            }
            finally
            {
                FileSystemOperations.RobustDeleteFile(tempFilePath);
            }
        }

        /// <summary>
        ///     Loads the underlying Core configuration from an XML specification.
        /// </summary>
        /// <param name="filePath"> The path to the XML document to process and load. </param>
        /// <returns> An EnvironmentConfigurationConfig representing the contents of the specified file. </returns>
        private static EnvironmentConfigurationConfig LoadEnvironmentConfigurationFile(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
            {
                throw new ArgumentException("The parameter is required.", nameof(filePath));
            }

            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException("The file does not exist.", filePath);
            }

            // 1.0.0 is our only supported ECF configuration version at this time.
            var environmentConfigurationConfig = new EnvironmentConfigurationConfig(filePath);
            if (!string.Equals(environmentConfigurationConfig.Version, ExpectedXmlVersion))
            {
                throw new InvalidOperationException($"The environment configuration version of {environmentConfigurationConfig.Version} is not the expected version of {ExpectedXmlVersion}.");
            }

            return environmentConfigurationConfig;
        }

        /// <summary>
        ///     This method will save the environments to an XML environment configuration file.
        /// </summary>
        /// <param name="filePath"> The file path to write to. </param>
        /// <param name="environmentConfigurationConfig">   The environment configurations to write. </param>
        private static void SaveEnvironmentConfigurationFile(string filePath, EnvironmentConfigurationConfig environmentConfigurationConfig)
        {
            // The header comment is rebuilt on every save with the current UTC date, user name and
            // command line.
            var configFile =
                new XDocument(
                    new XComment(
                        $"Last edited: {DateTime.UtcNow.ToLongDateString()}, by {Environment.UserName}, with {Environment.CommandLine}"),
                    new XElement(XmlnsEnvConfig + "EnvironmentConfiguration",
                        new XAttribute("Version", ExpectedXmlVersion),
                        new XElement(XmlnsEnvConfig + "LogicalEnvironments",
                            from environment in environmentConfigurationConfig.LogicalEnvironments
                            select ConvertToXElement(environment))));

            // FileMode.Create truncates an existing file. configFile.ToString() adds no XML
            // declaration and UTF8.GetBytes adds no byte order mark, so neither is written.
            using (var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite))
            {
                byte[] contentBuffer = Encoding.UTF8.GetBytes(configFile.ToString());
                fileStream.Write(contentBuffer, 0, contentBuffer.Length);
            }
        }

        /// <summary>
        /// Converts LogicalEnvironmentConfig to an XML element for serialization.
        /// </summary>
        /// <param name="config"> The logical environment configuration. </param>
        /// <returns> The converted XML element. </returns>
        private static XElement ConvertToXElement(LogicalEnvironmentConfig config)
        {
            // Connections are grouped by their FunctionalTypes value and only the first of each
            // group is written. Connections sharing that key collapse to one entry.
            return new XElement(
                XmlnsEnvConfig + "LogicalEnvironment",
                !string.IsNullOrWhiteSpace(config.Id) ? new XAttribute("Id", config.Id) : null,
                new XAttribute("Enabled", config.Enabled.ToString().ToLower(CultureInfo.InvariantCulture)),
                !string.IsNullOrWhiteSpace(config.Name) ? new XElement(XmlnsEnvConfig + "Name", new XText(config.Name)) : null,
                !string.IsNullOrWhiteSpace(config.Description) ? new XElement(XmlnsEnvConfig + "Description", new XText(config.Description)) : null,
                !string.IsNullOrWhiteSpace(config.TimeZone) ? new XElement(XmlnsEnvConfig + "TimeZone", new XText(config.TimeZone)) : null,
                config.ConnectionConfigurations == null ?
                    null
                    : new XElement(
                        XmlnsEnvConfig + "Connections",
                        from distinctCfg in config.ConnectionConfigurations.Values.GroupBy(distinctCfg => distinctCfg.FunctionalTypes)
                        select ConvertToXElement(distinctCfg.First())));
        }

        /// <summary>
        /// Converts EnvironmentConfig to an XML element for serialization.
        /// </summary>
        /// <param name="config"> The connection configuration. </param>
        /// <returns> The converted XML element. </returns>
        private static XElement ConvertToXElement(EnvironmentConfig config)
        {
            // Type is always written as "ECF". TlsPreference is written as its numeric value.
            // Enabled is lowercased, but TlsRequireCrl and ProxyEnabled keep bool.ToString casing
            // ("True"/"False").
            return new XElement(
                XmlnsEnvConfig + "Connection",
                new XAttribute("Enabled", config.Enabled.ToString().ToLower(CultureInfo.InvariantCulture)),
                new XAttribute("Type", "ECF"),
                !string.IsNullOrWhiteSpace(config.Name) ? new XElement(XmlnsEnvConfig + "Name", new XText(config.Name)) : null,
                !string.IsNullOrWhiteSpace(config.Description) ? new XElement(XmlnsEnvConfig + "Description", new XText(config.Description)) : null,
                !string.IsNullOrWhiteSpace(config.FixedKey) ? new XElement(XmlnsEnvConfig + "FixedKey", new XText(config.FixedKey)) : null,
                !string.IsNullOrWhiteSpace(config.HostName) ? new XElement(XmlnsEnvConfig + "Hostname", new XText(config.HostName)) : null,
                config.Port > 0 ? new XElement(XmlnsEnvConfig + "Port", new XText(config.Port.ToString(CultureInfo.InvariantCulture))) : null,
                new XElement(XmlnsEnvConfig + "TlsPreference", new XText(config.TlsPreference.ToString("D"))),
                new XElement(XmlnsEnvConfig + "TlsRequireCrl", new XText(config.TlsRequireCrl.ToString())),
                new XElement(XmlnsEnvConfig + "ProxyEnabled", new XText(config.ProxyEnabled.ToString())),
                config.CommandTimeoutSeconds > 0 ? new XElement(XmlnsEnvConfig + "CommandTimeoutSeconds", new XText(config.CommandTimeoutSeconds.ToString())) : null,
                config.PooledMaximumIdleSeconds > 0 ? new XElement(XmlnsEnvConfig + "PooledMaximumIdleSeconds", new XText(config.PooledMaximumIdleSeconds.ToString())) : null,
                config.PooledMaximumLifetimeSeconds > 0 ? new XElement(XmlnsEnvConfig + "PooledMaximumLifetimeSeconds", new XText(config.PooledMaximumLifetimeSeconds.ToString())) : null,
                config.PooledMaximumOpenConnections > 0 ? new XElement(XmlnsEnvConfig + "PooledMaximumOpenConnections", new XText(config.PooledMaximumOpenConnections.ToString())) : null,
                config.PooledMaximumIdleConnections > 0 ? new XElement(XmlnsEnvConfig + "PooledMaximumIdleConnections", new XText(config.PooledMaximumIdleConnections.ToString())) : null,
                config.FunctionalTypes.Count == 0 ? null : new XElement(XmlnsEnvConfig + "FunctionalTypes", from s in config.FunctionalTypes select new XElement(XmlnsEnvConfig + "FunctionalType", new XText(s))));
        }
        #endregion
    }
}
