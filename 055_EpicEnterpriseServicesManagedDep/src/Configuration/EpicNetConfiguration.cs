using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

using Epic.Release.Communication.OperationalDatabase;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Represents the configuration to manage connections to operational databases.
    /// </summary>
    [XmlRoot("epic.net")]
    public class EpicNetConfiguration
    {
        /// <summary>
        /// The file name of the net config in an instance's config folder.
        /// </summary>
        public const string DefaultFilename = "net.config";

        /// <summary>
        /// Serialized as a "deployments" element holding one "deployment" element per entry; the
        /// field starts as an empty list so a new configuration compares equal to one that was read
        /// with no deployments.
        /// </summary>
        [XmlArray("deployments", IsNullable = false)]
        public List<DeploymentInfo> DeploymentInfoList = new List<DeploymentInfo>();

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><see langword="true"/> if the specified object is equal to the current object; otherwise, <see langword="false"/>.</returns>
        public override bool Equals(object obj)
        {
            var that = obj as EpicNetConfiguration;
            if (that == null)
            {
                return false;
            }

            // Equality depends only on the deployment list, and GetHashCode below uses the same
            // list, so equal configurations hash alike.
            return EqualityHelper.AreEnumerablesEqual(this.DeploymentInfoList, that.DeploymentInfoList, false);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>A hash code for the current <see cref="System.Object" />.</returns>
        public override int GetHashCode()
        {
            return EqualityHelper.SafeGetCollectionHashCode(null, this.DeploymentInfoList);
        }

        /// <summary>
        /// Represents the deploymentInfo element.
        /// </summary>
        [XmlType("deployment")]
        public class DeploymentInfo
        {
            /// <summary>
            /// Both fields start empty because the setters run only when the attribute is present,
            /// so a missing attribute leaves the empty string rather than null.
            /// </summary>
            private string _name = string.Empty;
            private string _displayName = string.Empty;

            /// <summary>
            /// Gets or sets the name.
            /// </summary>
            /// <value>The name.</value>
            [XmlAttribute("name")]
            public string Name { get { return _name; } set { _name = value.Trim(); } }

            /// <summary>
            /// Gets or sets the display name.
            /// </summary>
            /// <value>The display name.</value>
            [XmlAttribute("displayName"), DefaultValue("")]
            public string DisplayName { get { return _displayName; } set { _displayName = value.Trim(); } }

            /// <summary>
            /// Gets or sets a value indicating whether this <see cref="DeploymentInfo"/> is enabled.
            /// </summary>
            /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
            [XmlAttribute("enabled"), DefaultValue(true)] public bool Enabled = true;

            /// <summary>
            /// Gets or sets a value indicating whether this instance uses connection pooling.
            /// </summary>
            /// <value><c>true</c> if this instance uses connection pooling; otherwise, <c>false</c>.</value>
            [XmlAttribute("connectionPooling")] public bool ConnectionPooling = true;

            /// <summary>
            /// Environments and EnvironmentMaps have no initializer and stay null when their
            /// elements are absent; UpdateMapsFromFunctionalTypes and equality must tolerate that.
            /// </summary>
            [XmlArray("environments", IsNullable = false)]
            public List<Environment> Environments;

            [XmlArray("environmentMaps", IsNullable = false)]
            public List<EnvironmentMap> EnvironmentMaps;

            /// <summary>
            /// Builds a list of environment maps from the functional types specified in each of the environments.
            /// </summary>
            public void UpdateMapsFromFunctionalTypes()
            {
                // Without environments there is nothing to map from, so the maps are cleared to
                // null rather than set to an empty list.
                if (Environments == null)
                {
                    this.EnvironmentMaps = null;
                    return;
                }

                var maps = new List<EnvironmentMap>();

                foreach (var env in Environments)
                {
                    // An environment needs both a name and functional types to produce a map. Both
                    // properties trim on set, so whitespace-only values also count as empty here.
                    if ((env.Name == string.Empty) || (env.FunctionalTypes == string.Empty))
                    {
                        continue;
                    }

                    // Pieces are not trimmed before the empty check, so in "A, ,B" the middle
                    // piece " " is kept, and the EnvironmentMap setter then trims it to an empty
                    // functional type.
                    string[] functionalTypes = env.FunctionalTypes.Split(',');

                    foreach (var functionalType in functionalTypes)
                    {
                        if (functionalType == string.Empty)
                        {
                            continue;
                        }

                        // The EnvironmentMap setters trim, so " B" from "A, B" is stored as "B".
                        var map = new EnvironmentMap { FunctionalType = functionalType, Environment = env.Name };
                        maps.Add(map);
                    }
                }

                this.EnvironmentMaps = maps;
            }

            /// <summary>
            /// Determines whether the specified object is equal to the current object.
            /// </summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns><see langword="true"/> if the specified object is equal to the current object; otherwise, <see langword="false"/>.</returns>
            public override bool Equals(object obj)
            {
                var that = obj as DeploymentInfo;
                if (that == null)
                {
                    return false;
                }

                // Name and DisplayName ignore case, matching the OrdinalIgnoreCase hashes in
                // GetHashCode so that equal instances hash alike.
                return ((EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Name, that.Name, true)) &&
                        (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.DisplayName, that.DisplayName, true)) &&
                        (EqualityHelper.AreEnumerablesEqual(this.Environments, that.Environments, false)) &&
                        (EqualityHelper.AreEnumerablesEqual(this.EnvironmentMaps, that.EnvironmentMaps, false)) &&
                        (this.Enabled == that.Enabled) &&
                        (this.ConnectionPooling == that.ConnectionPooling));
            }

            /// <summary>
            /// Serves as a hash function for a particular type.
            /// </summary>
            /// <returns>A hash code for the current <see cref="System.Object" />.</returns>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(this.ConnectionPooling.GetHashCode(),
                                                        this.Enabled.GetHashCode(),
                                                        EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Name),
                                                        EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.DisplayName),
                                                        EqualityHelper.SafeGetCollectionHashCode(null, this.Environments),
                                                        EqualityHelper.SafeGetCollectionHashCode(null, this.EnvironmentMaps));
            }
        }

        [XmlType("environment")]
        public class Environment
        {
            /// <summary>
            /// The value 1 marks the primary environment; Id itself is not checked against it in
            /// this class.
            /// </summary>
            public const int PrimaryEnvironmentId = 1;

            private string _name = string.Empty;
            private string _functionalTypes = string.Empty;
            private string _useConnectionTypes;
            /// <summary>
            /// Zero or a negative value here means "use the default"; the getter below supplies it.
            /// </summary>
            private int _pooledMaximumOpenConnections;

            [XmlAttribute("name")]
            public string Name { get { return _name; } set { _name = value.Trim(); } }

            [XmlAttribute("id")]
            public int Id { get; set; }

            /// <summary>
            /// Timeout and lifetime defaults apply when the attribute is missing, because the
            /// serializer leaves field initializers untouched for absent attributes.
            /// </summary>
            [XmlAttribute("connectionTimeout")]
            public int ConnectionTimeout = 270;

            [XmlAttribute("defaultCommandTimeout")]
            public int DefaultCommandTimeout = 270;

            [XmlAttribute("idleExpiration")]
            public int IdleLifetime = 300;

            [XmlAttribute("maximumLifetime")]
            public int MaximumLifetime = 2700;

            [DefaultValue(false)]
            [XmlAttribute("paranoidOpens")]
            public bool ParanoidOpens = false;

            /// <summary>
            /// There is no initializer, so unlike Name this stays null until the attribute is read,
            /// and assigning null throws in Trim.
            /// </summary>
            [XmlAttribute("useConnectionType")]
            public string UseConnectionType { get { return _useConnectionTypes; } set { _useConnectionTypes = value.Trim(); } }
            
            [XmlAttribute("pooledMaximumIdleConnections")]
            public int PooledMaximumIdleConnections = 20;

            /// <summary>
            /// Any stored value below 1 reads back as 40. For example, setting 0 or -5 reads 40, so
            /// an environment set to 0 compares equal to one set to 40, and the serializer writes
            /// 40.
            /// </summary>
            [XmlAttribute("pooledMaximumOpenConnections")]
            public int PooledMaximumOpenConnections { get { return _pooledMaximumOpenConnections < 1 ? 40 : _pooledMaximumOpenConnections; } set { _pooledMaximumOpenConnections = value; } }

            [DefaultValue(0)]
            [XmlAttribute("openDelay")]
            public int OpenDelay = 0;
            
            [DefaultValue(0)]
            [XmlAttribute("keepAliveFrequency")]
            public int KeepAliveFrequency = 0;

            /// <summary>
            /// Starts non-null so that a fresh Environment always has a ConnectionTypes object to
            /// compare and hash.
            /// </summary>
            [XmlElement("connectionTypes", IsNullable = false)]
            public ConnectionTypes ConnectionTypes = new ConnectionTypes();

            /// <summary>
            /// FunctionalTypes is not serialized; code must set it before
            /// UpdateMapsFromFunctionalTypes can build maps from it.
            /// </summary>
            [XmlIgnore]
            public string FunctionalTypes { get { { return _functionalTypes; } } set { _functionalTypes = value.Trim(); } }

            /// <summary>
            /// Determines whether the specified object is equal to the current object.
            /// </summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns><see langword="true"/> if the specified object is equal to the current object; otherwise, <see langword="false"/>.</returns>
            public override bool Equals(object obj)
            {
                var environment = obj as Environment;
                if (environment == null)
                {
                    return false;
                }

                // Uses the PooledMaximumOpenConnections getter, so the substituted default of 40
                // is what gets compared. Every field compared here must also feed GetHashCode.
                return ((this.Id == environment.Id) &&
                        (this.PooledMaximumOpenConnections == environment.PooledMaximumOpenConnections) &&
                        (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.FunctionalTypes, environment.FunctionalTypes, true)) &&  // FunctionalTypes is case insensitive
                        (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Name, environment.Name, true)) &&  // Name is case insensitive
                        (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.UseConnectionType, environment.UseConnectionType, true)) &&
                        (this.PooledMaximumIdleConnections == environment.PooledMaximumIdleConnections) &&
                        (this.MaximumLifetime == environment.MaximumLifetime) &&
                        (this.IdleLifetime == environment.IdleLifetime) &&
                        (this.KeepAliveFrequency == environment.KeepAliveFrequency) &&
                        (this.ConnectionTimeout == environment.ConnectionTimeout) &&
                        (this.OpenDelay == environment.OpenDelay) &&
                        (this.DefaultCommandTimeout == environment.DefaultCommandTimeout) &&
                        (this.ParanoidOpens == environment.ParanoidOpens) &&
                        (object.Equals(this.ConnectionTypes, environment.ConnectionTypes)));
            }

            /// <summary>
            /// Serves as a hash function for a particular type. 
            /// </summary>
            /// <returns>A hash code for the current <see cref="System.Object"/>.</returns>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(this.Id.GetHashCode(),
                                                        this.PooledMaximumOpenConnections.GetHashCode(),
                                                        EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.FunctionalTypes),
                                                        EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Name),
                                                        EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.UseConnectionType),
                                                        EqualityHelper.SafeGetHashCode(this.ConnectionTypes),
                                                        this.PooledMaximumIdleConnections.GetHashCode(),
                                                        this.IdleLifetime.GetHashCode(),
                                                        this.MaximumLifetime.GetHashCode(),
                                                        this.KeepAliveFrequency.GetHashCode(),
                                                        this.ConnectionTimeout.GetHashCode(),
                                                        this.OpenDelay.GetHashCode(),
                                                        this.DefaultCommandTimeout.GetHashCode(),
                                                        this.ParanoidOpens.GetHashCode());
            }
        }

        /// <summary>
        /// Either connection type may be null when its element is absent; object.Equals treats two
        /// nulls as equal.
        /// </summary>
        public class ConnectionTypes
        {
            [XmlElement("odbc")]
            public OdbcConfiguration OdbcConfiguration;

            [XmlElement("epicTcp")]
            public EpicTcpConfiguration EpicTcpConfiguration;

            /// <summary>
            /// Determines whether the specified object is equal to the current object.
            /// </summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns><see langword="true"/> if the specified object is equal to the current object; otherwise, <see langword="false"/>.</returns>
            public override bool Equals(object obj)
            {
                var connectionTypes = obj as ConnectionTypes;
                if (connectionTypes == null)
                {
                    return false;
                }

                return ((object.Equals(this.OdbcConfiguration, connectionTypes.OdbcConfiguration)) &&
                        (object.Equals(this.EpicTcpConfiguration, connectionTypes.EpicTcpConfiguration)));
            }

            /// <summary>
            /// Serves as a hash function for a particular type.
            /// </summary>
            /// <returns>A hash code for the current <see cref="ConnectionTypes"/>.</returns>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(this.OdbcConfiguration),
                                                        EqualityHelper.SafeGetHashCode(this.EpicTcpConfiguration));
            }
        }

        public class EpicTcpConfiguration
        {
            private string _hostname = string.Empty;

            /// <summary>
            /// This value is used both at construction and whenever the serialized value cannot be
            /// parsed.
            /// </summary>
            private const TlsPreferenceOptions DefaultTlsPreference = TlsPreferenceOptions.RequestStudioClients;
            /// <summary>
            /// The enum is not serialized directly; it round-trips through TlsPreferenceValue as
            /// its numeric text.
            /// </summary>
            [XmlIgnore] public TlsPreferenceOptions TlsPreference = DefaultTlsPreference;

            [XmlElement("port")] public int Port;
            [XmlElement("name")] public string Name = string.Empty;
            [XmlElement("tlsRequireCrl")] public bool TlsRequireCrl;
            [XmlElement("authenticationKey")] public string AuthenticationKey = string.Empty;

            [XmlElement("hostname")]
            public string HostName { get { return _hostname; } set { _hostname = value.Trim(); } }

            [XmlElement("tlsPreference")]
            public string TlsPreferenceValue
            {
                // The "D" format writes the enum as its decimal value, not its name.
                get { return TlsPreference.ToString("D"); }
                set
                {
                    TlsPreferenceOptions preference;
                    // Enum.TryParse accepts either a member name or a number. Unparsable or null
                    // input falls back to the default silently instead of failing deserialization.
                    if (Enum.TryParse(value, out preference))
                    {
                        TlsPreference = preference;
                        return;
                    }

                    TlsPreference = DefaultTlsPreference;
                }
            }

            /// <summary>
            /// Determines whether the specified object is equal to the current object.
            /// </summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns><see langword="true"/> if the specified object is equal to the current object; otherwise, <see langword="false"/>.</returns>
            public override bool Equals(object obj)
            {
                var epicTcpConfiguration = obj as EpicTcpConfiguration;
                if (epicTcpConfiguration == null)
                {
                    return false;
                }

                // TLS preference is compared through its numeric string form, which is equivalent
                // to comparing the enum values.
                return ((EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.HostName, epicTcpConfiguration.HostName, false)) && // HostName is case insensitive
                        (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.AuthenticationKey, epicTcpConfiguration.AuthenticationKey, false)) && // AuthenticationKey is case insensitive
                        (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Name, epicTcpConfiguration.Name, false)) && // Name is case insensitive
                        (this.Port == epicTcpConfiguration.Port) &&
                        (this.TlsPreferenceValue == epicTcpConfiguration.TlsPreferenceValue) &&
                        (this.TlsRequireCrl == epicTcpConfiguration.TlsRequireCrl));
            }

            /// <summary>
            /// Serves as a hash function for a particular type.
            /// </summary>
            /// <returns>A hash code for the current <see cref="EpicTcpConfiguration"/>.</returns>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.HostName),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.AuthenticationKey),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Name),
                    this.Port.GetHashCode(),
                    this.TlsPreferenceValue.GetHashCode(),
                    this.TlsRequireCrl.GetHashCode());
            }
        }

        /// <summary>
        /// A missing connectionString element leaves the empty string, so DSN returns empty rather
        /// than throwing.
        /// </summary>
        public class OdbcConfiguration
        {
            [XmlElement("connectionString")]
            public string ConnectionString { get { return _connectionString; } set { _connectionString = value.Trim(); } }

            /// <summary>
            /// Extracts the DSN from the connection string.
            /// </summary>
            /// <returns>A string containing the DSN if one is found; otherwise, an empty string.</returns>
            [XmlIgnore]
            public string DSN
            {
                get
                {
                    // The search is case-sensitive, so "dsn=" is not found. The value runs from
                    // after the four characters of "DSN=" up to the next ";" or the end of the
                    // string. For example, "DSN=prod;UID=x" gives "prod" and "UID=x;DSN=test"
                    // gives "test".
                    int index = ConnectionString.IndexOf("DSN=");
                    if (index < 0)
                    {
                        return string.Empty;
                    }

                    int closingIndex = ConnectionString.IndexOf(";", index + 4);

                    if (closingIndex < 0)
                    {
                        return ConnectionString.Substring(index + 4);
                    }

                    return ConnectionString.Substring(index + 4, closingIndex - index - 4);
                }
            }

            private string _connectionString = string.Empty;

            /// <summary>
            /// Determines whether the specified object is equal to the current object.
            /// </summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns><see langword="true"/> if the specified object is equal to the current object; otherwise, <see langword="false"/>.</returns>
            public override bool Equals(object obj)
            {
                var odbcConfiguration = obj as OdbcConfiguration;
                if (odbcConfiguration == null)
                {
                    return false;
                }

                // DSN is derived from ConnectionString, so this second check adds nothing beyond
                // the first.
                return ((EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.ConnectionString, odbcConfiguration.ConnectionString, false)) && // ConnectionString is case insensitive
                        (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.DSN, odbcConfiguration.DSN, false))); // DSN is case insensitive
            }

            /// <summary>
            /// Serves as a hash function for a particular type.
            /// </summary>
            /// <returns>A hash code for the current <see cref="OdbcConfiguration"/>.</returns>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.ConnectionString),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.DSN));
            }
        }

        /// <summary>
        /// Maps one functional type to an environment by name; UpdateMapsFromFunctionalTypes builds
        /// these maps.
        /// </summary>
        [XmlType("environmentMap")]
        public class EnvironmentMap
        {
            private string _functionalType = string.Empty;
            private string _environment = string.Empty;

            [XmlAttribute("functionalType")]
            public string FunctionalType { get { return _functionalType; } set { _functionalType = value.Trim(); } }

            [XmlAttribute("environment")]
            public string Environment { get { return _environment; } set { _environment = value.Trim(); } }

            /// <summary>
            /// Determines whether the specified object is equal to the current object.
            /// </summary>
            /// <param name="obj">The object to compare with the current object.</param>
            /// <returns><see langword="true"/> if the specified object is equal to the current object; otherwise, <see langword="false"/>.</returns>
            public override bool Equals(object obj)
            {
                var environmentMap = obj as EnvironmentMap;
                if (environmentMap == null)
                {
                    return false;
                }

                // Case-insensitive on both fields, consistent with GetHashCode below.
                return ((EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Environment, environmentMap.Environment, false)) && // Environment is case insensitive
                        (EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.FunctionalType, environmentMap.FunctionalType, false))); // FunctionalType is case insensitive
            }

            /// <summary>
            /// Serves as a hash function for a particular type.
            /// </summary>
            /// <returns>A hash code for the current <see cref="EnvironmentMap"/>.</returns>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.FunctionalType),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Environment));
            }
        }
    }
}
