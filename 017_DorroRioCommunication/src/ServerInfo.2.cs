using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using DorroRio.Security;
using DorroRio.TimeZone;
using DorroRio.Communication.Internal;

namespace DorroRio.Communication
{
	/// <summary>
	/// Represents information about an ECF server. When connecting with eWire, this Object is returned once connectivity 
	/// has succeeded through the successful opening of the Connection Object returned from ConnectionBuilder.OpenConnection method.
	/// </summary>
	[DataContract]
	public class ServerInfo
	{
		/// <summary>
		/// Keys are upper-cased command names and values are always null, so the dictionary works
		/// as a case-insensitive set; it also serves as the lock object for every read and write.
		/// </summary>
		private Dictionary<string, object> _encryptedCommands = new Dictionary<string, object>();
		/// <summary>
		/// Built lazily by TimeZoneConverter and cleared whenever TimeZone is set, so it always
		/// matches the current time zone name.
		/// </summary>
		private ITimeConverter _converter;
		private string _timeZone;

		[OnDeserializing]
		private void OnDeserializing(StreamingContext context)
		{
			// Field initializers and the constructor do not run for data-contract deserialization.
			_encryptedCommands = new Dictionary<string, object>();
			AddEncryptedCommand("DorroRio.Control.Login");
		}

		internal ServerInfo()
		{
			// Defaults stay in force unless the server's reply or deserialization overwrites them,
			// so an object that is never filled still has usable limits.
			MaxPacketSize = 8192;
			MaxCacheString = 32000;
			ProcessId = "?";
			// Login is always marked encrypted, even before the server's list arrives through
			// BuildEncryptedCommandDict, so the first request that carries credentials is covered.
			AddEncryptedCommand("DorroRio.Control.Login");
		}

		#region Public Properties

		/// <summary>
		/// Indicates the name of the environment.
		/// Informational only.
		/// </summary>
		[DataMember]
		public string EnvironmentName { get; internal set; }

		/// <summary>
		/// Specifies the ID number for a multiple process system.
		/// Informational only.
		/// </summary>
		[DataMember]
		public string ProcessId { get; internal set; }

		/// <summary>
		/// Indicates the namespace the environment is operating in.
		/// Informational only.
		/// </summary>
		[DataMember]
		public string Namespace { get; internal set; }

		/// <summary>
		/// Indicates if this environment uses the ECF Process Private Global.
		/// Informational only.
		/// </summary>
		[DataMember]
		public string ProcessPrivateGlobal { get; internal set; }

		/// <summary>
		/// Indicates if this environment uses the ECF Scratch Private Global.
		/// Informational only.
		/// </summary>
		[DataMember]
		public string ScratchPrivateGlobal { get; internal set; }

		/// <summary>
		/// Indicates if this environment uses the ECF Audit Private Global.
		/// Informational only.
		/// </summary>
		[DataMember]
		public string AuditPrivateGlobal { get; internal set; }

		/// <summary>
		/// Indicates if this environment uses the ECF Private Feature Global.
		/// Informational only.
		/// </summary>
		[DataMember]
		public bool UsePrivateFeatureGlobal { get; internal set; }

		/// <summary>
		/// The maximum size, in bytes, of a packet being sent to the server.
		/// </summary>
		[DataMember]
		public int MaxPacketSize { get; internal set; }

		/// <summary>
		/// The maximum number of characters supported by Epic for cache string variables.
		/// (This limit is governed by Epic and not the local computer’s system limits.)
		/// For example, cache variables can only exceed 255 characters when using Cachê 5.x.
		/// </summary>
		[DataMember]
		public int MaxCacheString { get; internal set; }

		/// <summary>
		/// Indicates the M manager directory for this environment.
		/// </summary>
		[DataMember]
		public string ManagerDir { get; internal set; }

		/// <summary>
		/// Indicates the default locale for this environment.
		/// If not set, limits can't be enforced, and types with no explicit locale will throw 
		/// this exception on being used: LocaleException (ErrorLevel.SystemRetry, CommandStringTable.LOCALE_NOTSET_ERROR, this.localeCode)
		/// This will be a parseable string.
		/// </summary>
		[DataMember]
		public string Locale { get; internal set; }

		/// <summary>
		/// The Windows name ("Central Standard Time") of the time zone of the server.
		/// </summary>
		[DataMember]
		public string TimeZone
		{
			get
			{
				return _timeZone;
			}
			internal set
			{
				// Setting a new value, or even the same value again, drops the cached converter;
				// the next read of TimeZoneConverter builds a fresh one.
				_timeZone = value;

				// Reset to force creation of new converter with new time zone.
				_converter = null;
			}
		}

		/// <summary>
		/// The ITimeConverter for this server.
		/// </summary>
		public ITimeConverter TimeZoneConverter
		{
			get
			{
				// Returns null while TimeZone is null or empty; callers must check for that rather
				// than expect a converter.
				if (_converter == null &&
					!String.IsNullOrEmpty(this.TimeZone))
				{
					// Not locked: two threads that reach this line together may each fetch a
					// converter, and the last assignment wins.
					_converter = ConverterCache.GetConverter(this.TimeZone);
				}
				return _converter;
			}
		}

		/// <summary>
		/// Indicates if one or more commands are encrypted.
		/// If this property is False, no commands are encrypted
		/// and IsCommandEncrypted will always return false.
		/// If this property is True, then one or more commands
		/// are encrypted and IsCommandEncrypted will return true
		/// only for encrypted commands.
		/// </summary>
		[DataMember]
		public bool EnabledForSelectiveEnc { get; internal set; }

		/// <summary>
		/// Indicates if the server supports encrypted bulk RPC requests.
		/// </summary>
		[DataMember]
		public bool EncryptedBulkRPCSupport { get; internal set; }

		/// <summary>
		/// This property represents the Cacheê device version running on the server.
		/// </summary>
		[DataMember]
		public string Version { get; internal set; }

		/// <summary>
		/// The licensing model configured for this server.
		/// </summary>
		[DataMember]
		public CacheLicensingModel LicensingModel { get; internal set; }

		/// <summary>
		/// The application selected when the connection was made.
		/// </summary>
		[DataMember]
		public string ApplicationName { get; internal set; }

		/// <summary>
		/// Specifies whether the environment is read only.
		/// Informational only.
		/// </summary>
		[DataMember]
		public bool IsReadOnly { get; internal set; }

		/// <summary>
		/// The type of environment OID (Office of Inspector General) that the server has specified.
		/// </summary>
		[DataMember]
		public OidEnvironmentType OidEnvironmentType { get; internal set; }

		/// <summary>
		/// Indicates if this server is configured as internal (has debugging enabled).
		/// </summary>
		[DataMember]
		public bool IsInternalEnvironment { get; internal set; }

		/// <summary>
		/// The version number without "DEV" so it can be parseable.
		/// </summary>
		[DataMember]
		public string VersionDisplayName { get; internal set; }

		/// <summary>
		/// The maximum length of the string that can be stored in XXX.Recent fields or components
		/// Already accommodates the extra slot defect
		/// </summary>
		[DataMember]
		public long MaximumRecentSelections { get; internal set; }

		/// <summary>
		/// The 128-bit AES encryption key. Will be null unless set via the ConnectionBuilder.
		/// </summary>
		/// <remarks>This property should only be accessed immediately after returning from OpenConnection.</remarks>
		public byte[] SecretKey { get; internal set; }

		#endregion

		#region Framework Properties

		/// <summary>
		/// The server's public key encoded as a Base64 string.
		/// </summary>
		[DataMember]
		internal string ServerPublicKey { get; set; }

		/// <summary>
		/// Set by ConnectionBuilder to Base64 encoded hash of the DeviceID.  
		/// Used to support a URL change.  
		/// Won't be given to the server unless this is a server that had been connected to before.
		/// </summary>
		[DataMember]
		internal string ExistingKey { get; set; }

		/// <summary>
		/// Base64 encoded encrypted 8 byte "secret" sent to the ConnectionBuilder
		/// used to validate the client.
		/// </summary>
		[DataMember]
		internal string KeyExcValidation { get; set; }

		/// <summary>
		/// The encryption mode requested by the quick connect settings.
		/// </summary>
		[DataMember]
		internal EncryptionMode EncryptionMode { get; set; }

		/// <summary>
		/// The secondary handshake key for CWire-based comms.
		/// </summary>
		[DataMember]
		public string EncryptedSecondaryHandshakeKey { get; set; }

		/// <summary>
		/// Filled only through the data contract; it has no effect on IsCommandEncrypted until
		/// BuildEncryptedCommandDict copies it into the lookup dictionary.
		/// </summary>
		[DataMember]
		private List<string> EncryptedCommands { get; set; }

		/// <summary>
		/// EKI Support added to replace EBC in EKI environments.
		/// </summary>
		[DataMember]
		internal bool EkiSupport { get; set; }

		/// <summary>
		/// Indicates if this environment supports instantiation of types in cache.
		/// </summary>
		[DataMember]
		internal bool InstantTypesSupport { get; set; }

		#endregion

		/// <summary>
		/// Call this after deserialization. Entries are merged into what is already there, so the
		/// Login entry from the constructor stays, and names repeated in the list collapse into one
		/// key.
		/// </summary>
		internal void BuildEncryptedCommandDict()
		{
			// A null list leaves only the commands already added.
			if (EncryptedCommands != null)
			{
				foreach (string command in EncryptedCommands)
				{
					AddEncryptedCommand(command);
				}
			}
		}

		internal void AddEncryptedCommand(string commandName)
		{
			lock (_encryptedCommands)
			{
				// Assigning by indexer rather than Add means a name that is already present, in
				// any case, does not throw. A null name throws NullReferenceException from
				// ToUpper.
				_encryptedCommands[commandName.ToUpper()] = null;
			}
		}

		internal bool IsCommandEncrypted(string commandName)
		{
			lock (_encryptedCommands)
			{
				// Upper-casing here must use the same rule as AddEncryptedCommand, or lookups will
				// miss. ToUpper follows the current culture, so both calls must run under the same
				// culture.
				return _encryptedCommands.ContainsKey(commandName.ToUpper());
			}
		}

		#region ToString

		/// <summary>
		/// Returns the contents of the block as a string.
		/// </summary>
		/// <returns>The contents of the class as a string.</returns>
		public override string ToString()
		{
			// An empty prefix gives plain "Name: value" lines.
			return ToString("");
		}

		/// <summary>
		/// For each property this class has, a line in the form of 'PropertyName: value'
		/// will be in the returned string. If the value is an array will iterate over the array items.
		/// </summary>
		/// <param name="propertyNamePrefix">
		/// An optional name to prepend to each property name reported in the string.
		/// </param>
		/// <returns>The contents of the class as a string.</returns>
		public string ToString(string propertyNamePrefix)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(propertyNamePrefix + "EnvironmentName: " + EnvironmentName);
			sb.AppendLine(propertyNamePrefix + "ProcessId: " + ProcessId);
			sb.AppendLine(propertyNamePrefix + "Namespace: " + Namespace);
			sb.AppendLine(propertyNamePrefix + "ProcessPrivateGlobal: " + ProcessPrivateGlobal);
			sb.AppendLine(propertyNamePrefix + "ScratchPrivateGlobal: " + ScratchPrivateGlobal);
			sb.AppendLine(propertyNamePrefix + "AuditPrivateGlobal: " + AuditPrivateGlobal);
			sb.AppendLine(propertyNamePrefix + "UsePrivateFeatureGlobal: " + UsePrivateFeatureGlobal.ToString());
			sb.AppendLine(propertyNamePrefix + "MaxPacketSize: " + MaxPacketSize.ToString());
			sb.AppendLine(propertyNamePrefix + "MaxCacheString: " + MaxCacheString.ToString());
			sb.AppendLine(propertyNamePrefix + "ManagerDir: " + ManagerDir);
			sb.AppendLine(propertyNamePrefix + "Locale: " + Locale);
			sb.AppendLine(propertyNamePrefix + "TimeZone: " + this.TimeZone);
			sb.AppendLine(propertyNamePrefix + "LicensingModel: " + LicensingModel.ToString());
			sb.AppendLine(propertyNamePrefix + "ApplicationName: " + ApplicationName);
			sb.AppendLine(propertyNamePrefix + "Version: " + Version);
			sb.AppendLine(propertyNamePrefix + "IsReadOnly: " + IsReadOnly.ToString());
			sb.AppendLine(propertyNamePrefix + "OidEnvironmentType: " + OidEnvironmentType.ToString());
			// This label text differs from the property name; anything that parses this output
			// depends on the exact spelling used here.
			sb.AppendLine(propertyNamePrefix + "IsInternalEnvrionment: " + IsInternalEnvironment.ToString());
			sb.AppendLine(propertyNamePrefix + "VersionDisplayName: " + VersionDisplayName);
			sb.AppendLine(propertyNamePrefix + "MaximumRecentSelections: " + MaximumRecentSelections.ToString());
			sb.AppendLine(propertyNamePrefix + "EnabledForSelectiveEnc: " + EnabledForSelectiveEnc.ToString());
			sb.AppendLine(propertyNamePrefix + "EncryptedBulkRPCSupport: " + EncryptedBulkRPCSupport.ToString());
			// EkiSupport and InstantTypesSupport are internal but still listed here. The key and
			// secret properties are left out of this dump.
			sb.AppendLine(propertyNamePrefix + "EkiSupport: " + EkiSupport.ToString());
			sb.AppendLine(propertyNamePrefix + "InstantTypesSupport: " + InstantTypesSupport.ToString());

			return sb.ToString();
		}
		#endregion
	}
}
