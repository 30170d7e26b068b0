/*
 * Carries the server's settings to the client as a WCF data contract, and keeps a case-insensitive
 * set of command names that must be encrypted. Nearly every property has an internal setter, so
 * only this assembly fills it in before the object is serialized. The encrypted-command set starts
 * with the login command both when the object is constructed and when it is deserialized.
 * BuildEncryptedCommandDict must run after deserialization to merge the server's serialized
 * command list into that set. The time-zone converter is built on first use and cached until
 * TimeZone is assigned again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;

namespace DorroRio.Communication
{
    //DataContracts are used for serializing objects sent from the Server to the Client using WCF calls
    //Contracts define types (represented in either .NET or xml)
    //DataContracts are mutable (members can be added, removed, or modified without breaking things) as long as the Name is kept consistent!

    //ServerInfo object has properties that pertain to the Server - it is sent back when the Client attempts to authenticate.  
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "DataContract")]
    [DataContract]
    public class ServerInfo
    {
        /// <summary>
        /// Only the keys matter here, and every value is null. Keys are stored uppercased so
        /// lookups ignore case. Every read and write locks on this instance.
        /// </summary>
        Dictionary<string, object> _encryptedCommands = new Dictionary<string, object>();
        /// <summary>
        /// Holds the cached converter for _timeZone. It stays null until TimeZoneConverter is first
        /// read, and goes back to null whenever TimeZone is set.
        /// </summary>
        private TimeZone.ITimeConverter _converter = null;
        private string _timeZone;

        /// <summary>
        /// Sets local defaults only. The data contract serializer does not run constructors, so a
        /// deserialized instance takes whatever values the payload carries.
        /// </summary>
        internal ServerInfo()
        {
            MaxPacketSize = 8192;
            MaxCacheString = 32000;
            ProcessId = "?";
            // Marks the login command as always encrypted, whatever list the server later
            // supplies.
            AddEncryptedCommand("DorroRio.Control.Login");
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            _encryptedCommands = new Dictionary<string, object>();
            AddEncryptedCommand("DorroRio.Control.Login");
        }

        [DataMember]
        public string EnvironmentName { get; internal set; }

        [DataMember]
        public string ProcessId { get; internal set; }

        [DataMember]
        public string Namespace { get; internal set; }

        [DataMember]
        public string ProcessPrivateGlobal { get; internal set; }

        [DataMember]
        public string ScratchPrivateGlobal { get; internal set; }

        [DataMember]
        public string AuditPrivateGlobal { get; internal set; }

        [DataMember]
        public bool UsePrivateFeatureGlobal { get; internal set; }

        [DataMember]
        public int MaxPacketSize { get; internal set; }

        [DataMember]
        public int MaxCacheString { get; internal set; }

        [DataMember]
        public string ManagerDir { get; internal set; }

        [DataMember]
        public string Locale { get; internal set; }

        [DataMember]
        public string TimeZone
        {
            get
            {
                return _timeZone;
            }
            internal set
            {
                // Clearing the cache forces the next TimeZoneConverter read to build a converter
                // for the new zone. Otherwise a stale one for the old zone would be returned.
                _timeZone = value;
                _converter = null;
            }
        }

        /// <summary>
        /// This property is not a data member, so it is never transmitted. It is built lazily from
        /// ConverterCache and returns null while TimeZone is null or empty.
        /// </summary>
        public DorroRio.TimeZone.ITimeConverter TimeZoneConverter
        {
            get
            {
                if (_converter == null && !String.IsNullOrEmpty(this.TimeZone))
                {
                    _converter = DorroRio.TimeZone.ConverterCache.GetConverter(this.TimeZone);
                }
                return _converter;
            }
        }

        [DataMember]
        public bool EnabledForSelectiveEnc { get; internal set; }

        [DataMember]
        public bool EncryptedBulkRPCSupport { get; internal set; }

        [DataMember]
        public string Version { get; internal set; }

        [DataMember]
        public CacheLicensingModel LicensingModel { get; internal set; }

        [DataMember]
        public string ApplicationName { get; internal set; }

        [DataMember]
        public bool IsReadOnly { get; internal set; }

        [DataMember]
        public OidEnvironmentType OidEnvironmentType { get; internal set; }

        [DataMember]
        public bool IsInternalEnvironment { get; internal set; }

        [DataMember]
        public string VersionDisplayName { get; internal set; }

        [DataMember]
        public long MaximumRecentSelections { get; internal set; }

        /// <summary>
        /// SecretKey has no DataMember attribute, so it is never serialized and exists only on the
        /// side that sets it.
        /// </summary>
        public byte[] SecretKey { get; internal set; }

        [DataMember]
        internal string ServerPublicKey { get; set; }

        [DataMember]
        internal string ExistingKey { get; set; }

        [DataMember]
        internal string KeyExcValidation { get; set; }

        [DataMember]
        internal Internal.EncryptionMode EncryptionMode { get; set; }

        [DataMember]
        public string EncryptedSecondaryHandshakeKey { get; set; }

        /// <summary>
        /// This list is private and is filled only through serialization. BuildEncryptedCommandDict
        /// copies it into _encryptedCommands, because IsCommandEncrypted never reads it directly.
        /// </summary>
        [DataMember]
        private List<string> EncryptedCommands { get; set; }

        [DataMember]
        internal bool EkiSupport { get; set; }

        /// <summary>
        /// Ekiv1Support and EkiRotationSupport are not data members. A deserialized instance
        /// therefore reports false for both unless this assembly sets them.
        /// </summary>
        internal bool Ekiv1Support { get; set; }

        internal bool EkiRotationSupport { get; set; }

        [DataMember]
        internal bool InstantTypesSupport { get; set; }

        /// <summary>
        /// Merges the deserialized list into the lookup set. A null list leaves only the login
        /// command. Duplicate or differently cased names collapse into one key because the indexer
        /// overwrites.
        /// </summary>
        internal void BuildEncryptedCommandDict()
        {
            if (EncryptedCommands != null)
            {
                foreach (string commandName in EncryptedCommands)
                {
                    AddEncryptedCommand(commandName);
                }
            }
        }

        /// <summary>
        /// Uses the culture-sensitive ToUpper, so "login" and "LOGIN" share one key. A null name
        /// throws before the set is touched.
        /// </summary>
        internal void AddEncryptedCommand(string commandName)
        {
            lock (_encryptedCommands)
            {
                _encryptedCommands[commandName.ToUpper()] = null;
            }
        }

        /// <summary>
        /// For example, asking about "dorrorio.control.login" returns true, because the constructor
        /// and OnDeserializing both stored it uppercased.
        /// </summary>
        internal bool IsCommandEncrypted(string commandName)
        {
            lock (_encryptedCommands)
            {
                return _encryptedCommands.ContainsKey(commandName.ToUpper());
            }
        }

        /// <summary>
        /// Gives the same output as ToString(string) with no prefix on any line.
        /// </summary>
        public override string ToString()
        {
            return ToString("");
        }

        /// <summary>
        /// Returns the string representation of the ServerInfo object.
        /// </summary>
        /// <param name="propertyNamePrefix">A prefix added to the beginning of each staring property name.</param>
        /// <returns>The server info string representation.</returns>
        public string ToString(string propertyNamePrefix)
        {
            // Writes one "prefix + Name: value" line per property, and null strings appear as
            // empty values. The key fields, EncryptionMode and the encrypted command list are not
            // included.
            StringBuilder propertyBuilder = new StringBuilder();
            propertyBuilder.AppendLine(propertyNamePrefix + "EnvironmentName: " + EnvironmentName);
            propertyBuilder.AppendLine(propertyNamePrefix + "ProcessId: " + ProcessId);
            propertyBuilder.AppendLine(propertyNamePrefix + "Namespace: " + Namespace);
            propertyBuilder.AppendLine(propertyNamePrefix + "ProcessPrivateGlobal: " + ProcessPrivateGlobal);
            propertyBuilder.AppendLine(propertyNamePrefix + "ScratchPrivateGlobal: " + ScratchPrivateGlobal);
            propertyBuilder.AppendLine(propertyNamePrefix + "AuditPrivateGlobal: " + AuditPrivateGlobal);
            propertyBuilder.AppendLine(propertyNamePrefix + "UsePrivateFeatureGlobal: " + UsePrivateFeatureGlobal.ToString());
            propertyBuilder.AppendLine(propertyNamePrefix + "MaxPacketSize: " + MaxPacketSize.ToString());
            propertyBuilder.AppendLine(propertyNamePrefix + "MaxCacheString: " + MaxCacheString.ToString());
            propertyBuilder.AppendLine(propertyNamePrefix + "ManagerDir: " + ManagerDir);
            propertyBuilder.AppendLine(propertyNamePrefix + "Locale: " + Locale);
            propertyBuilder.AppendLine(propertyNamePrefix + "TimeZone: " + TimeZone);
            propertyBuilder.AppendLine(propertyNamePrefix + "LicensingModel: " + LicensingModel.ToString());
            propertyBuilder.AppendLine(propertyNamePrefix + "ApplicationName: " + ApplicationName);
            propertyBuilder.AppendLine(propertyNamePrefix + "Version: " + Version);
            propertyBuilder.AppendLine(propertyNamePrefix + "IsReadOnly: " + IsReadOnly.ToString());
            propertyBuilder.AppendLine(propertyNamePrefix + "OidEnvironmentType: " + OidEnvironmentType.ToString());
            propertyBuilder.AppendLine(propertyNamePrefix + "IsInternalEnvironment: " + IsInternalEnvironment.ToString());
            propertyBuilder.AppendLine(propertyNamePrefix + "VersionDisplayName: " + VersionDisplayName);
            propertyBuilder.AppendLine(propertyNamePrefix + "MaximumRecentSelections: " + MaximumRecentSelections.ToString());
            propertyBuilder.AppendLine(propertyNamePrefix + "EnabledForSelectiveEnc: " + EnabledForSelectiveEnc.ToString());
            propertyBuilder.AppendLine(propertyNamePrefix + "EncryptedBulkRPCSupport: " + EncryptedBulkRPCSupport.ToString());
            propertyBuilder.AppendLine(propertyNamePrefix + "EkiSupport: " + EkiSupport.ToString());
            propertyBuilder.AppendLine(propertyNamePrefix + "Ekiv1Support: " + Ekiv1Support.ToString());
            propertyBuilder.AppendLine(propertyNamePrefix + "EkiRotationSupport: " + EkiRotationSupport.ToString());
            propertyBuilder.AppendLine(propertyNamePrefix + "InstantTypesSupport: " + InstantTypesSupport.ToString());

            return propertyBuilder.ToString();
        }
    }
}
