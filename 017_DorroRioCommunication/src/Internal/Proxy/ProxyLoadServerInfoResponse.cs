using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorroRio.Communication.Internal.Proxy
{
    /// <summary>
    /// Members absent from the payload keep their defaults: null strings, false booleans and 0
    /// numbers.
    /// </summary>
    [DataContract]
    class ProxyLoadServerInfoResponse
    {
        /// <summary>
        /// ToServerInfo does not copy Capabilities; read it from this response directly.
        /// </summary>
        [DataMember]
        public string Capabilities { get; set; }

        #region IServerInfoRequest Members

        /// <summary>
        /// A string property representing the environment name.
        /// </summary>
        [DataMember]
        public string EnvironmentName
        {
            get;
            set;
        }

        /// <summary>
        /// A string property representing the environment process id.
        /// </summary>
        [DataMember]
        public string ProcessId
        {
            get;
            set;
        }

        /// <summary>
        /// A string property representing the namespace.
        /// </summary>
        [DataMember]
        public string Namespace
        {
            get;
            set;
        }

        /// <summary>
        /// A string property representing the process private global name.
        /// </summary>
        [DataMember]
        public string ProcessPrivateGlobal
        {
            get;
            set;
        }

        /// <summary>
        /// A string property representing the scratch private global.
        /// </summary>
        [DataMember]
        public string ScratchPrivateGlobal
        {
            get;
            set;
        }

        /// <summary>
        /// A string property representing the audit private global name.
        /// </summary>
        [DataMember]
        public string AuditPrivateGlobal
        {
            get;
            set;
        }

        /// <summary>
        /// A boolean property representing whether to use the private feature global.
        /// </summary>
        [DataMember]
        public bool UsePrivateFeatureGlobal
        {
            get;
            set;
        }

        /// <summary>
        /// A integer property representing the maximum packet size.
        /// </summary>
        [DataMember]
        public int MaxPacketSize
        {
            get;
            set;
        }

        /// <summary>
        /// A integer property representing the maximum cache string.
        /// </summary>
        [DataMember]
        public int MaxCacheString
        {
            get;
            set;
        }

        /// <summary>
        /// A string property representing the manager directory.
        /// </summary>
        [DataMember]
        public string ManagerDir
        {
            get;
            set;
        }

        /// <summary>
        /// A string property representing the locale.
        /// </summary>
        [DataMember]
        public string Locale
        {
            get;
            set;
        }

		/// <summary>
		/// A string property representing the time zone.
		/// </summary>
		[DataMember]
		public string TimeZone
		{
			get;
			set;
		}

        /// <summary>
        /// A boolean property representing whether selective encryption is enabled.
        /// </summary>
        [DataMember]
        public bool EnabledForSelectiveEnc
        {
            get;
            set;
        }

        /// <summary>
        /// A boolean property representing whether encrypted bulk rpc is supported.
        /// </summary>
        [DataMember]
        public bool EncryptedBulkRPCSupport
        {
            get;
            set;
        }

        /// <summary>
        /// A string property representing the server version.
        /// </summary>
        [DataMember]
        public string Version
        {
            get;
            set;
        }

        /// <summary>
        /// A enumerated data type representing the licensing model.
        /// </summary>
        [DataMember]
        public CacheLicensingModel LicensingModel
        {
            get;
            set;
        }

        /// <summary>
        /// A string property representing the application name.
        /// </summary>
        [DataMember]
        public string ApplicationName
        {
            get;
            set;
        }

        /// <summary>
        /// A boolean property representing whether the connection is read only.
        /// </summary>
        [DataMember]
        public bool IsReadOnly
        {
            get;
            set;
        }

        /// <summary>
        /// An enumerated data type representing the type of environment represented by <see cref="EnvironmentName"/>.
        /// </summary>
        [DataMember]
        public OidEnvironmentType OidEnvironmentType
        {
            get;
            set;
        }

        /// <summary>
        /// A boolean property representing whether the server considers itself as internal or not, which affects behavior for NCR.
        /// </summary>
        [DataMember]
        public bool IsInternalEnvironment
        {
            get;
            set;
        }

        /// <summary>
        /// A value indicating the product version level.
        /// </summary>
        [DataMember]
        public string VersionDisplayName
        {
            get;
            set;
        }

        /// <summary>
        /// The maximum number of recent selections.
        /// </summary>
        [DataMember]
        public long MaximumRecentSelections
        {
            get;
            set;
        }

        #endregion


        #region IKeyResponse Members

        /// <summary>
        /// A string property representing the secret key.
        /// </summary>
        public byte[] SecretKey { get; internal set; }

		/// <summary>
		/// DataMember works on non-public members too, so these internal properties are filled from
		/// the payload like the public ones.
		/// </summary>
		[DataMember]
		internal string ServerPublicKey { get; set; }

		[DataMember]
		internal string ExistingKey { get; set; }

		[DataMember]
		internal string KeyExcValidation { get; set; }

		/// <summary>
		/// An enum here, while ProxyLoadServerInfoRequest sends EncryptionMode as a string.
		/// </summary>
		[DataMember]
		internal EncryptionMode EncryptionMode { get; set; }
        [DataMember]
        public string EncryptedSecondaryHandshakeKey { get; set; }

        [DataMember]
        List<string> EncryptedCommands { get; set; }
		/// <summary>
		/// ToServerInfo does not copy NonceProcessId.
		/// </summary>
		[DataMember]
		public string NonceProcessId { get; set; }
        [DataMember]
        internal bool EkiSupport { get; set; }
        /// <summary>
        /// Ekiv1Support and EkiRotationSupport have no DataMember, so deserialization never sets
        /// them. They stay false unless code in this assembly assigns them.
        /// </summary>
        internal bool Ekiv1Support { get; set; }
        internal bool EkiRotationSupport { get; set; }
        [DataMember]
        internal bool InstantTypesSupport { get; set; }

        #endregion
        /// <summary>
        /// ToServerInfo does not copy NewToken either.
        /// </summary>
        [DataMember]
        public string NewToken { get; set; }

        /// <summary>
        /// Converts the response to a server info object.
        /// </summary>
        /// <returns>A server info object.</returns>
        internal ServerInfo ToServerInfo()
        {
            // Copies a subset: Capabilities, EncryptedCommands, NonceProcessId, EkiRotationSupport
            // and NewToken stay on the response. SecretKey has no DataMember, so it holds whatever
            // was assigned internally, null by default.
            ServerInfo serverInfo = new ServerInfo
                                        {
                                            EnvironmentName = EnvironmentName,
                                            ProcessId = ProcessId,
                                            Namespace = Namespace,
                                            ProcessPrivateGlobal = ProcessPrivateGlobal,
                                            ScratchPrivateGlobal = ScratchPrivateGlobal,
                                            AuditPrivateGlobal = AuditPrivateGlobal,
                                            UsePrivateFeatureGlobal = UsePrivateFeatureGlobal,
                                            MaxPacketSize = MaxPacketSize,
                                            MaxCacheString = MaxCacheString,
                                            ManagerDir = ManagerDir,
                                            Locale = Locale,
											TimeZone = TimeZone,
                                            EnabledForSelectiveEnc = EnabledForSelectiveEnc,
                                            EncryptedBulkRPCSupport = EncryptedBulkRPCSupport,
                                            Version = Version,
                                            LicensingModel = LicensingModel,
                                            ApplicationName = ApplicationName,
                                            IsReadOnly = IsReadOnly,
                                            OidEnvironmentType = OidEnvironmentType,
                                            IsInternalEnvironment = IsInternalEnvironment,
                                            VersionDisplayName = VersionDisplayName,
                                            MaximumRecentSelections = MaximumRecentSelections,
                                            SecretKey = SecretKey,
                                            ServerPublicKey = ServerPublicKey,
                                            ExistingKey = ExistingKey,
                                            KeyExcValidation = KeyExcValidation,
                                            EncryptionMode = EncryptionMode,
                                            EncryptedSecondaryHandshakeKey = EncryptedSecondaryHandshakeKey,
                                            EkiSupport = EkiSupport,
                                            Ekiv1Support = Ekiv1Support,
                                            InstantTypesSupport = InstantTypesSupport
			};
            return serverInfo;
        }
    }
}
