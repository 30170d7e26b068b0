using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace DorroRio.Communication
{
    /// <summary>Contains the metadata returned when logging in.</summary>
    [DataContract]
    public class ServerInfo
    {
        /// <summary>
        /// Converter built lazily from TimeZone and cached here. The TimeZone setter clears it so a
        /// stale converter is never handed out.
        /// </summary>
        private DorroRio.TimeZone.ITimeConverter _converter;

        private string _timeZone;

        /// <summary>
        /// Used as a set: keys are upper-cased command names and values are always null. Every
        /// access locks on this dictionary.
        /// </summary>
        private Dictionary<string, object> _encryptedCommands = new Dictionary<string, object>();

        /// <summary>
        /// Constructor.  Internal because only created when processing a login reply.
        /// </summary>
        internal ServerInfo()
        {
            // Defaults that stay in effect unless the login reply carries its own values.
            MaxPacketSize = 8192;

            MaxCacheString = 32000;

            // Placeholder until the login reply assigns a process ID.
            ProcessId = "?";

            // The login command is always in the encrypted set, before and regardless of any list
            // the server sends.
            AddEncryptedCommand("DorroRio.Control.Login");
        }

        /// <summary>
        /// The short name of the environment (LBD, LTR, SAM, etc).
        /// </summary>
        [DataMember]
        public string EnvironmentName { get; internal set; }

        /// <summary>
        /// The version this server runs (Hyperspace, MidTier, MOM).
        /// NOTE: This is not the same as DorroRio.Version.Version
        /// </summary>
        [DataMember]
        public string Version { get; internal set; }

        /// <summary>
        /// The application name (Hyperspace, ORVault, MOM, etc).
        /// </summary>
        [DataMember]
        public string ApplicationName { get; internal set; }

        /// <summary>
        /// The assigned process ID.
        /// </summary>
        [DataMember]
        public string ProcessId { get; internal set; }

        /// <summary>
        /// The M namespace for this process.  (Returned by $NAMESPACE)
        /// </summary>
        [DataMember]
        public string Namespace { get; internal set; }

        /// <summary>
        /// The process-private global for this server process.
        /// </summary>
        [DataMember]
        public string ProcessPrivateGlobal { get; internal set; }

        /// <summary>
        /// The scratch global for this server process.
        /// </summary>
        [DataMember]
        public string ScratchPrivateGlobal { get; internal set; }

        /// <summary>
        /// The audit global for this server process.
        /// </summary>
        [DataMember]
        public string AuditPrivateGlobal { get; internal set; }


        /// <summary>
        /// If true, the server supports the use of ^%S globals in @EC.FEATURE.G().
        /// </summary>
        [DataMember]
        public bool UsePrivateFeatureGlobal { get; internal set; }

        /// <summary>
        /// The maximum packet size supported by this server.  (Defaults to 8192)
        /// </summary>
        [DataMember]
        public int MaxPacketSize { get; internal set; }

        /// <summary>
        /// The maximum cache string supported by this server.  (Defaults to 32000)
        /// </summary>
        [DataMember]
        public int MaxCacheString { get; internal set; }

          /// <summary>
          /// The application manager directory on the server.
          /// </summary>
        [DataMember]
        public string ManagerDir { get; internal set; }

        /// <summary>
        /// The locale code for this application (eg, en-US)
        /// </summary>
        [DataMember]
        public string Locale { get; internal set; }

        /// <summary>
        /// The time zone of the server.
        /// </summary>
        /// <remarks>
        /// This must be an id string that ConverterCache can understand.
        /// Internal setter due to caching of _converter.
        /// </remarks>
        [DataMember]
        public string TimeZone
        {
            get
            {
                return _timeZone;
            }

            internal set
            {
                // Assign first, then drop the cached converter so the next TimeZoneConverter read
                // rebuilds it for the new zone.
                _timeZone = value;
                _converter = null;
            }
        }

        /// <summary>
        /// Time rule converter for mapping date/times to/from the server's time zone
        /// to our local time zone.
        /// </summary>
        public DorroRio.TimeZone.ITimeConverter TimeZoneConverter
        {
            get
            {
                // We'll lazy load this because not all clients need this functionality...
                // and it's a bit expensive (linq queries and some disk access)
                if (_converter == null && !string.IsNullOrEmpty(this.TimeZone))
                {
                    // Only reached when TimeZone is non-empty. With a null or empty TimeZone this
                    // getter returns null on every call and caches nothing.
                    _converter = DorroRio.TimeZone.ConverterCache.GetConverter(this.TimeZone);
                }

                return _converter;
            }
        }

        /// <summary>
        /// This field is flipped on if the server supports
        /// encryption of specific commands.
        /// </summary>
        [DataMember]
        public bool EnabledForSelectiveEnc { get; internal set; }

        /// <summary>
        /// This property will return true if the server supports
        /// the encryption of bulk RPC calls.
        /// </summary>
        [DataMember]
        public bool EncryptedBulkRPCSupport { get; internal set; }

        /// <summary>
        /// The licensing model used to determine which cache metadata is encrypted.
        /// </summary>
        [DataMember]
        public CacheLicensingModel LicensingModel { get; internal set; }

        /// <summary>
        /// If True, the client will treat this session as read only.
        /// Setting this to True may improve server performance.
        /// </summary>
        [DataMember]
        public bool IsReadOnly { get; internal set; }

        /// <summary>
        /// Indicates the environment type this server represents.
        /// </summary>
        [DataMember]
        public OidEnvironmentType OidEnvironmentType { get; internal set; }

        /// <summary>
        /// Indicates if server is an internal environment.
        /// </summary>
        [DataMember]
        public bool IsInternalEnvironment { get; internal set; }

        /// <summary>
        /// More descriptive name of version than
        /// version alone.
        /// </summary>
        [DataMember]
        public string VersionDisplayName { get; internal set; }

        /// <summary>
        /// Server provided configured value of MaximumRecentSelections preference
        /// </summary>
        [DataMember]
        public long MaximumRecentSelections { get; internal set; }

        /// <summary>
        /// Composite, 'shared', secret key established by the client-server
        /// initial exchange.
        /// </summary>
        public byte[] SecretKey { get; internal set; }

        /// <summary>
        /// Server's public initial exchange key.
        /// </summary>
        [DataMember]
        internal string ServerPublicKey { get; set; }

        /// <summary>
        /// A key-server exchange key that gets updated regularly.
        /// </summary>
        [DataMember]
        internal string ExistingKey { get; set; }

        /// <summary>
        /// The validation portion of the key exchange.  This is a different
        /// seed used to encrypt and decrypt the "sanity" text.
        /// </summary>
        [DataMember]
        internal string KeyExcValidation { get; set; }

        /// <summary>
        /// This execution mode performs a validation to indicate if the
        /// encryption and decryption methods are behaving in the current
        /// process.  Any caching indicator mismatches should result in
        /// disabling full encryption.
        /// </summary>
        [DataMember]
        internal DorroRio.Communication.Internal.EncryptionMode EncryptionMode { get; set; }

        /// <summary>
        /// Encrypted and encoded 64bit string that holds a new handshake
        /// key.  This will be the "Key: " to use for all future messages.
        /// </summary>
        [DataMember]
        public string EncryptedSecondaryHandshakeKey { get; set; }

        /// <summary>
        /// The list of commands that will be encrypted.
        /// </summary>
        [DataMember]
        private List<string> EncryptedCommands { get; set; }

        /// <summary>
        /// Determines if this server supports Ephemeral Key Information.
        /// </summary>
        [DataMember]
        internal bool EkiSupport { get; set; }

        /// <summary>
        /// Indicates if server supports Instant types.
        /// </summary>
        [DataMember]
        internal bool InstantTypesSupport { get; set; }

        /// <summary>
        /// Builds the dictionary of commands that will be encrypted. This is backed
        /// by a list of commands that are immutable strings so there isn't any
        /// chance of changing the list from the server.
        /// </summary>
        internal void BuildEncryptedCommandDict()
        {
            // A null list means nothing is merged and only the entries already added remain, such
            // as the login command. Repeated names collapse into one key.
            if (EncryptedCommands != null)
            {
                foreach (string commandName in EncryptedCommands)
                {
                    AddEncryptedCommand(commandName);
                }
            }
        }

        /// <summary>
        /// Adds a command to a dictionary of sensitive commands that will be
        /// encrypted for server communication.
        /// </summary>
        /// <param name="commandName">The command name that should be encrypted.</param>
        internal void AddEncryptedCommand(string commandName)
        {
            lock (_encryptedCommands)
            {
                // Upper-casing makes the set case-insensitive, so "epic.core.control.login" and
                // "DorroRio.Control.Login" share one entry. A null name throws
                // NullReferenceException.
                _encryptedCommands[commandName.ToUpper()] = null;
            }
        }

        /// <summary>
        /// Gives a report to the caller to indicate if a specific command
        /// is on the "allowed to be encrypted" list.
        /// </summary>
        /// <param name="commandName">The name of the command to check.</param>
        /// <returns>True if the encryption module allows encryption.</returns>
        internal bool IsCommandEncrypted(string commandName)
        {
            lock (_encryptedCommands)
            {
                // Upper-cased the same way as in AddEncryptedCommand, so lookups ignore case. A
                // null name throws.
                return _encryptedCommands.ContainsKey(commandName.ToUpper());
            }
        }

        public override string ToString()
        {
            // Same output as ToString(propertyNamePrefix) with no prefix on any line.
            return ToString("");
        }

        /// <summary>
        /// One "Name: value" line per property, each preceded by the prefix (for example an
        /// indent). SecretKey, the exchange keys and EncryptionMode are not written.
        /// </summary>
        public string ToString(string propertyNamePrefix)
        {
            StringBuilder b = new StringBuilder();

            b.AppendLine(propertyNamePrefix + "EnvironmentName: " + EnvironmentName);
            b.AppendLine(propertyNamePrefix + "ProcessId: " + ProcessId);
            b.AppendLine(propertyNamePrefix + "Namespace: " + Namespace);
            b.AppendLine(propertyNamePrefix + "ProcessPrivateGlobal: " + ProcessPrivateGlobal);
            b.AppendLine(propertyNamePrefix + "ScratchPrivateGlobal: " + ScratchPrivateGlobal);
            b.AppendLine(propertyNamePrefix + "AuditPrivateGlobal: " + AuditPrivateGlobal);
            b.AppendLine(propertyNamePrefix + "UsePrivateFeatureGlobal: " + UsePrivateFeatureGlobal.ToString());
            b.AppendLine(propertyNamePrefix + "MaxPacketSize: " + MaxPacketSize.ToString());
            b.AppendLine(propertyNamePrefix + "MaxCacheString: " + MaxCacheString.ToString());
            b.AppendLine(propertyNamePrefix + "ManagerDir: " + ManagerDir);
            b.AppendLine(propertyNamePrefix + "Locale: " + Locale);
            b.AppendLine(propertyNamePrefix + "TimeZone: " + TimeZone);
            b.AppendLine(propertyNamePrefix + "LicensingModel: " + LicensingModel.ToString());
            b.AppendLine(propertyNamePrefix + "ApplicationName: " + ApplicationName);
            b.AppendLine(propertyNamePrefix + "Version: " + Version);
            b.AppendLine(propertyNamePrefix + "IsReadOnly: " + IsReadOnly.ToString());
            b.AppendLine(propertyNamePrefix + "OidEnvironmentType: " + OidEnvironmentType.ToString());
            b.AppendLine(propertyNamePrefix + "IsInternalEnvrionment: " + IsInternalEnvironment.ToString());
            b.AppendLine(propertyNamePrefix + "VersionDisplayName: " + VersionDisplayName);
            b.AppendLine(propertyNamePrefix + "MaximumRecentSelections: " + MaximumRecentSelections.ToString());
            b.AppendLine(propertyNamePrefix + "EnabledForSelectiveEnc: " + EnabledForSelectiveEnc.ToString());
            b.AppendLine(propertyNamePrefix + "EncryptedBulkRPCSupport: " + EncryptedBulkRPCSupport.ToString());
            b.AppendLine(propertyNamePrefix + "EkiSupport: " + EkiSupport.ToString());
            b.AppendLine(propertyNamePrefix + "InstantTypesSupport: " + InstantTypesSupport.ToString());

            return b.ToString();
        }
    }
}
