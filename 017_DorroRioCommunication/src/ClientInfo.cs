/*
 * Holds the settings for one client connection (server and Scp endpoints, shared session id, keys,
 * encoding, user and batch identity, timeouts, TLS options) and converts them to and from text
 * made of "Name: value" lines. The private ToString writes one line per property, each name
 * preceded by a caller-given prefix. Parse reads such lines back and gathers every missing or
 * malformed entry into a single ArgumentException. An instance built by Parse carries a flag so
 * that its first Clone returns that same object, while each later Clone builds a new one.
 * ValidateProperties checks the values needed before use, with extra checks when a shared
 * connection is reused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Text;

using DorroRio.Extensions;
using DorroRio.Performance;

namespace DorroRio.Communication
{
	public class ClientInfo
	{
		/// <summary>
		/// Set only by Parse and cleared by the first Clone call, so a freshly parsed instance is
		/// handed over once as is instead of being copied.
		/// </summary>
		private bool _createdByParsingInfo;

		public static string ApplicationVersion { get; set; }

		private string _clientHostName = string.Empty;
		/// <summary>
		/// Starts every instance with a timeout of 300, the encoding EncodingHelper gives for 1252,
		/// no instrumentation and a keep-alive interval of 0. When listAll is false, ToString
		/// leaves out lines whose values still match some of these defaults.
		/// </summary>
		internal ClientInfo()
		{
			this.DefaultCommandTimeout = 300;
			this.Encoding = EncodingHelper.GetEncoding(1252);
			this.InstrumentationSettings = InstrumentationSettings.None;
			this.KeepAliveInterval = 0;
		}

		public IPAddress LocalAddress { get; internal set; }

		public IPAddress RemoteAddress { get; internal set; }

		public string ServerHostName { get; internal set; }

		public int ServerPort { get; internal set; }

		public bool ProxyEnabled { get; set; }

		/// <summary>
		/// An empty or null stored name is never returned: the getter falls back to
		/// NetUtility.GetLocalHostName() on each read without storing the result, so assigning an
		/// empty string restores the fallback.
		/// </summary>
		public string ClientHostName
		{
			get
			{
				if (string.IsNullOrEmpty(this._clientHostName))
					return NetUtility.GetLocalHostName();
				return this._clientHostName;
			}
			internal set
			{
				this._clientHostName = value;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string ScpHostName { get; internal set; }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string SharedConnIPList { get; internal set; }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public int ScpPort { get; internal set; }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string SharedConnectionSessionId { get; internal set; }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ConnShareOnDB { get; internal set; }

		public Encoding Encoding { get; internal set; }

		public string EncodingName
		{
			get
			{
				return this.Encoding.WebName;
			}
			// Resolves the name through Encoding.GetEncoding, which throws for an unknown name;
			// inside Parse that exception marks the EncodingName entry as invalid.
			internal set
			{
				this.Encoding = System.Text.Encoding.GetEncoding(value);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string EncryptionKey { get; internal set; }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string EncryptionIV { get; internal set; }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string SecondaryHandshakeKey { get; internal set; }

		public string WorkstationId { get; internal set; }

		public string TimeZone { get; internal set; }

		public int DefaultCommandTimeout { get; internal set; }

		public string LoggedInUserId { get; internal set; }

		public bool IsBackgroundUser { get; internal set; }

		public string CurrentBatchId { get; internal set; }

		public bool SwitchToSecuredUser { get; set; }
		
		public string ConnectionInstant { get; internal set; }

		public InstrumentationSettings InstrumentationSettings { get; set; }

		public TlsPreferenceOptions TlsPreference { get; internal set; }

		public bool TlsRequireCrl { get; internal set; }

		internal bool BulkRPCv2 { get; set; }

		internal bool StreamSupport { get; set; }

		internal int KeepAliveInterval { get; set; }

		public string ServerIdentifierForEki { get; internal set; }

		#region Internal Utility Methods

		/// <summary>
		/// Returns a new instance with the settings below copied; Encoding and IPAddress values are
		/// copied as references, so both instances point at the same objects. An object fresh from
		/// Parse is the exception: its flag is cleared and the object itself is returned, so the
		/// first Clone after parsing shares state with the parsed instance and the second produces
		/// a real copy.
		/// </summary>
		internal ClientInfo Clone()
		{
			if (this._createdByParsingInfo)
			{
				this._createdByParsingInfo = false;
				return this;
			}
			ClientInfo clientInfo = new ClientInfo();
			clientInfo.ServerHostName = this.ServerHostName;
			clientInfo.ServerPort = this.ServerPort;
			// Reads through the getter, so an empty stored name becomes the current local host
			// name and the copy keeps that fixed value instead of the fallback.
			clientInfo.ClientHostName = this.ClientHostName;
			clientInfo.ScpHostName = this.ScpHostName;
			clientInfo.ScpPort = this.ScpPort;
			clientInfo.SharedConnectionSessionId = this.SharedConnectionSessionId;
			clientInfo.ConnShareOnDB = this.ConnShareOnDB;
			clientInfo.EncryptionKey = this.EncryptionKey;
			clientInfo.EncryptionIV = this.EncryptionIV;
			clientInfo.SecondaryHandshakeKey = this.SecondaryHandshakeKey;
			clientInfo.WorkstationId = this.WorkstationId;
			clientInfo.ServerIdentifierForEki = this.ServerIdentifierForEki;
			clientInfo.Encoding = this.Encoding;
			clientInfo.TimeZone = this.TimeZone;
			clientInfo.DefaultCommandTimeout = this.DefaultCommandTimeout;
			clientInfo.LoggedInUserId = this.LoggedInUserId;
			clientInfo.IsBackgroundUser = this.IsBackgroundUser;
			clientInfo.CurrentBatchId = this.CurrentBatchId;
			clientInfo.ConnectionInstant = this.ConnectionInstant;
			clientInfo.InstrumentationSettings = this.InstrumentationSettings;
			clientInfo.RemoteAddress = this.RemoteAddress;
			clientInfo.LocalAddress = this.LocalAddress;
			clientInfo.BulkRPCv2 = this.BulkRPCv2;
			clientInfo.StreamSupport = this.StreamSupport;
			clientInfo.KeepAliveInterval = this.KeepAliveInterval;
			clientInfo.SharedConnIPList = this.SharedConnIPList;
			clientInfo.TlsPreference = this.TlsPreference;
			clientInfo.TlsRequireCrl = this.TlsRequireCrl;
			return clientInfo;
		}

		/// <summary>
		/// Writes with no prefix and with listAll set, so all conditional lines further down are
		/// included except KeepAliveInterval, which appears only when nonzero.
		/// </summary>
		public override string ToString()
		{
			return this.ToString("", true);
		}

		/// <summary>
		/// Builds one "prefix + Name: value" line per property; Parse matches lines by key, so
		/// their order does not matter to it. The lines up to ServerIdentifierForEki are written
		/// unconditionally, and the later guarded ones only when listAll is true or the value is
		/// not the default. For example, with listAll false a DefaultCommandTimeout of 300 writes
		/// no line, while 120 writes "DefaultCommandTimeout: 120".
		/// </summary>
		private string ToString(string propertyNamePrefix, bool listAll)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine(propertyNamePrefix + "ServerHostName: " + this.ServerHostName);
			stringBuilder.AppendLine(propertyNamePrefix + "ServerPort: " + this.ServerPort.ToString());
			// A null address is written as NetUtility.NoneAddress rather than left empty; Parse
			// reads neither address back.
			stringBuilder.AppendLine(propertyNamePrefix + "LocalAddress: " + (this.LocalAddress ?? NetUtility.NoneAddress).ToString());
			stringBuilder.AppendLine(propertyNamePrefix + "RemoteAddress: " + (this.RemoteAddress ?? NetUtility.NoneAddress).ToString());
			stringBuilder.AppendLine(propertyNamePrefix + "ClientHostName: " + this.ClientHostName);
			stringBuilder.AppendLine(propertyNamePrefix + "ScpHostName: " + this.ScpHostName);
			stringBuilder.AppendLine(propertyNamePrefix + "SharedConnIPList: " + this.SharedConnIPList);
			stringBuilder.AppendLine(propertyNamePrefix + "ScpPort: " + this.ScpPort.ToString());
			stringBuilder.AppendLine(propertyNamePrefix + "SharedConnectionSessionId: " + this.SharedConnectionSessionId);
			stringBuilder.AppendLine(propertyNamePrefix + "ConnShareOnDB: " + this.ConnShareOnDB.ToString());
			stringBuilder.AppendLine(propertyNamePrefix + "EncryptionKey: " + (this.EncryptionKey ?? ""));
			stringBuilder.AppendLine(propertyNamePrefix + "EncryptionIV: " + (this.EncryptionIV ?? ""));
			stringBuilder.AppendLine(propertyNamePrefix + "SecondaryHandshakeKey: " + this.SecondaryHandshakeKey);
			stringBuilder.AppendLine(propertyNamePrefix + "BulkRPCv2: " + this.BulkRPCv2.ToString());
			stringBuilder.AppendLine(propertyNamePrefix + "StreamSupport: " + this.StreamSupport.ToString());
			stringBuilder.AppendLine(propertyNamePrefix + "ServerIdentifierForEki: " + this.ServerIdentifierForEki);
			// Left out whenever the interval is 0, even when listAll is true.
			if (this.KeepAliveInterval != 0)
				stringBuilder.AppendLine(propertyNamePrefix + "KeepAliveInterval: " + this.KeepAliveInterval.ToString());
			stringBuilder.AppendLine(propertyNamePrefix + "WorkstationId: " + this.WorkstationId);
			stringBuilder.AppendLine(propertyNamePrefix + "ConnectionInstant: " + this.ConnectionInstant);
			if (listAll || this.EncodingName != "Windows-1252")
				stringBuilder.AppendLine(propertyNamePrefix + "EncodingName: " + this.EncodingName);
			if (listAll || !String.IsNullOrEmpty(this.TimeZone))
				stringBuilder.AppendLine(propertyNamePrefix + "TimeZone: " + this.TimeZone);
			if (listAll || this.DefaultCommandTimeout != 300)
				stringBuilder.AppendLine(propertyNamePrefix + "DefaultCommandTimeout: " + this.DefaultCommandTimeout.ToString());
			if (listAll || !string.IsNullOrEmpty(this.LoggedInUserId))
			{
				// Spaces become dots here and Parse turns dots back into spaces, e.g. "a b" is
				// written as "a.b". A dot of the id itself is written as ". .", which holds the
				// only space in the value, e.g. "a.b" is written as "a. .b".
				stringBuilder.AppendLine(propertyNamePrefix + "LoggedInUserId: " + string.Join(". .", (this.LoggedInUserId ?? "").Split('.').Select(part => part.Replace(' ', '.'))));
				// IsBackgroundUser is written only together with LoggedInUserId, so with listAll
				// false and no user id it is omitted and Parse leaves it false.
				stringBuilder.AppendLine(propertyNamePrefix + "IsBackgroundUser: " + this.IsBackgroundUser.ToString());
			}
			if (listAll || !string.IsNullOrEmpty(this.CurrentBatchId))
				stringBuilder.AppendLine(propertyNamePrefix + "CurrentBatchId: " + this.CurrentBatchId);
			if (listAll || this.InstrumentationSettings != InstrumentationSettings.None)
				stringBuilder.AppendLine(propertyNamePrefix + "InstrumentationSettings: " + ((int)this.InstrumentationSettings).ToString());
			if (listAll || this.TlsPreference != 0)
				stringBuilder.AppendLine(propertyNamePrefix + "TlsPreference: " + ((int)this.TlsPreference).ToString());
			if (listAll || this.TlsRequireCrl)
				stringBuilder.AppendLine(propertyNamePrefix + "TlsRequireCrl: " + this.TlsRequireCrl.ToString());
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Collects the name of every property that is empty or out of range and throws one
		/// ArgumentException naming them all. For example, ServerPort 0 and a null WorkstationId
		/// give "...clientInfo object: ServerPort, WorkstationId. ". forReuse adds the Scp host,
		/// Scp port and shared session id to the checks. Returns without effect when nothing is
		/// wrong.
		/// </summary>
		internal void ValidateProperties(bool forReuse)
		{
			List<string> stringList = new List<string>();
			if (string.IsNullOrEmpty(this.ServerHostName))
				stringList.Add("ServerHostName");
			// Ports must lie in 1..65535 (ushort.MaxValue); Parse accepts any int, so this is
			// where 0, negative or larger values are caught.
			if (this.ServerPort < 1 || this.ServerPort > (int) ushort.MaxValue)
				stringList.Add("ServerPort");
			if (forReuse)
			{
				if (string.IsNullOrEmpty(this.ScpHostName))
					stringList.Add("ScpHostName");
				if (this.ScpPort < 1 || this.ScpPort > (int) ushort.MaxValue)
					stringList.Add("ScpPort");
				if (string.IsNullOrEmpty(this.SharedConnectionSessionId))
					stringList.Add("SharedConnectionSessionId");
			}
			if (string.IsNullOrEmpty(this.WorkstationId))
				stringList.Add("WorkstationId");
			if (string.IsNullOrEmpty(this.ConnectionInstant))
				stringList.Add("ConnectionInstant");
			if (stringList.Count <= 0)
				return;
			string str = "The following properties were missing or invalid in the clientInfo object: " + string.Join(", ", stringList.ToArray()) + ". ";
			ArgumentException argumentException = new ArgumentException(str);
			// Callers can read this reason code from Data["ExceptionReason"] instead of matching
			// the message text.
			argumentException.Data["ExceptionReason"] = "15214";
			throw argumentException;
		}

		#endregion Internal Utility Methods

		#region Internal Static Members

		/// <summary>
		/// With "\r\n" listed first, a CRLF pair is matched as one separator, a lone "\n" still
		/// splits, and RemoveEmptyEntries drops blank lines.
		/// </summary>
		private static readonly string[] Separators = new string[2]
		{
			"\r\n",
			"\n"
		};

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ClientInfo Parse(string serializedClientInfo, string propertyNamePrefix, bool requireOptionalProperties)
		{
			return Parse(serializedClientInfo, propertyNamePrefix, requireOptionalProperties, "");
		}

		/// <summary>
		/// Each line with a colon gives a key (the text before the first colon, trimmed) and a
		/// value (the rest, trimmed), so later colons stay in the value. Lines without a colon and
		/// keys not in the chain below are ignored, and for a repeated key the later value wins.
		/// The prefix must match the writer's: with prefix "A.", the line "A.ServerPort: 8080" sets
		/// ServerPort to 8080, while "ServerPort: 8080" is ignored and ServerPort is reported
		/// missing. serializedClientInfo must not be null, because Split is called on it directly.
		/// </summary>
		public static ClientInfo Parse(string serializedClientInfo, string propertyNamePrefix, bool requireOptionalProperties, string batchID)
		{
			string[] lines = serializedClientInfo.Split(Separators, StringSplitOptions.RemoveEmptyEntries);

			List<string> missingProperties = new List<string>();
			// Each name, with the prefix added, must appear as a key or Parse throws; presence is
			// enough, so "EncryptionKey:" with an empty value satisfies it.
			string[] requiredProperties = new string[6]
			{
				"ServerHostName",
				"ServerPort",
				"SharedConnectionSessionId",
				"WorkstationId",
				"ConnectionInstant",
				"EncryptionKey"
			};
			// Checked for presence only when requireOptionalProperties is true; otherwise any that
			// are absent keep the constructor defaults.
			string[] optionalProperties = new string[9]
			{
				"EncodingName",
				"TimeZone",
				"DefaultCommandTimeout",
				"LoggedInUserId",
				"CurrentBatchId",
				"InstrumentationSettings",
				"ClientHostName",
				"TlsPreference",
				"TlsRequireCrl"
			};
            foreach (string item in requiredProperties)
                missingProperties.Add(propertyNamePrefix + item);
			if (requireOptionalProperties)
			{
				foreach (string item in optionalProperties)
					missingProperties.Add(propertyNamePrefix + item);
			}
			List<string> invalidProperties = new List<string>();
			ClientInfo clientInfo = new ClientInfo();
			// Marks the result so that the caller's first Clone returns it unchanged.
			clientInfo._createdByParsingInfo = true;

			foreach (string line in lines)
			{
				int startIndex = line.IndexOf(':');
				if (startIndex >= 0)
				{
					string key = line.Remove(startIndex).Trim();
					// The key leaves the missing list before its value is parsed, so an entry that
					// is present but malformed is reported as invalid, not missing. List.Remove
					// drops one occurrence, and an unknown key removes nothing.
					missingProperties.Remove(key);
					try
					{
						// Typed values go through int.Parse, bool.Parse or Enum.Parse; any
						// exception from them or from a setter is caught below, the key is
						// recorded as invalid, and parsing continues with the next line.
						if (key == propertyNamePrefix + "ServerHostName")
							clientInfo.ServerHostName = line.Substring(startIndex + 1).Trim();
						else if (key == propertyNamePrefix + "ServerPort")
							clientInfo.ServerPort = int.Parse(line.Substring(startIndex + 1).Trim());
						else if (key == propertyNamePrefix + "ClientHostName")
							clientInfo.ClientHostName = line.Substring(startIndex + 1).Trim();
						else if (key == propertyNamePrefix + "ScpHostName")
						{
							clientInfo.ScpHostName = line.Substring(startIndex + 1).Trim();
						}
						else if (key == propertyNamePrefix + "ScpPort")
							clientInfo.ScpPort = int.Parse(line.Substring(startIndex + 1).Trim());
						else if (key == propertyNamePrefix + "SharedConnectionSessionId")
						{
							clientInfo.SharedConnectionSessionId = line.Substring(startIndex + 1).Trim();
						}
						else if (key == propertyNamePrefix + "ConnShareOnDB")
						{
							clientInfo.ConnShareOnDB = bool.Parse(line.Substring(startIndex + 1).Trim());
						}
						else if (key == propertyNamePrefix + "SharedConnIPList")
						{
							clientInfo.SharedConnIPList = line.Substring(startIndex + 1).Trim();
						}
						else if (key == propertyNamePrefix + "WorkstationId")
							clientInfo.WorkstationId = line.Substring(startIndex + 1).Trim();
						else if (key == propertyNamePrefix + "EncryptionKey")
						{
							clientInfo.EncryptionKey = line.Substring(startIndex + 1).Trim();
						}
						else if (key == propertyNamePrefix + "EncryptionIV")
						{
							clientInfo.EncryptionIV = line.Substring(startIndex + 1).Trim();
						}
						else if (key == propertyNamePrefix + "SecondaryHandshakeKey")
						{
							clientInfo.SecondaryHandshakeKey = line.Substring(startIndex + 1).Trim();
						}
						else if (key == propertyNamePrefix + "EncodingName")
						{
							clientInfo.EncodingName = line.Substring(startIndex + 1).Trim();
						}
						else if (key == propertyNamePrefix + "TimeZone")
						{
							clientInfo.TimeZone = line.Substring(startIndex + 1).Trim();
						}
						else if (key == propertyNamePrefix + "DefaultCommandTimeout")
							clientInfo.DefaultCommandTimeout = int.Parse(line.Substring(startIndex + 1).Trim());
						else if (key == propertyNamePrefix + "LoggedInUserId")
						{
							// Reverses the space-to-dot swap done in ToString, and turns each ". ."
							// back into the dot it stands for.
							clientInfo.LoggedInUserId = string.Join(".", line.Substring(startIndex + 1).Trim().Split(new[] { ". ." }, StringSplitOptions.None).Select(part => part.Replace('.', ' ')));
						}
						else if (key == propertyNamePrefix + "CurrentBatchId")
						{
							clientInfo.CurrentBatchId = line.Substring(startIndex + 1).Trim();
						}
						else if (key == propertyNamePrefix + "ConnectionInstant")
						{
							clientInfo.ConnectionInstant = line.Substring(startIndex + 1).Trim();
						}
						else if (key == propertyNamePrefix + "InstrumentationSettings")
							clientInfo.InstrumentationSettings = (InstrumentationSettings)Enum.Parse(typeof(InstrumentationSettings), line.Substring(startIndex + 1).Trim());
						else if (key == propertyNamePrefix + "BulkRPCv2")
						{
							clientInfo.BulkRPCv2 = bool.Parse(line.Substring(startIndex + 1).Trim());
						}
						else if (key == propertyNamePrefix + "StreamSupport")
						{
							clientInfo.StreamSupport = bool.Parse(line.Substring(startIndex + 1).Trim());
						}
						else if (key == propertyNamePrefix + "KeepAliveInterval")
							clientInfo.KeepAliveInterval = int.Parse(line.Substring(startIndex + 1).Trim());
						else if (key == propertyNamePrefix + "IsBackgroundUser")
						{
							clientInfo.IsBackgroundUser = bool.Parse(line.Substring(startIndex + 1).Trim());
						}
						else if (key == propertyNamePrefix + "TlsPreference")
							clientInfo.TlsPreference = (TlsPreferenceOptions)Enum.Parse(typeof(TlsPreferenceOptions), line.Substring(startIndex + 1).Trim());
						else if (key == propertyNamePrefix + "TlsRequireCrl")
						{
							clientInfo.TlsRequireCrl = bool.Parse(line.Substring(startIndex + 1).Trim());
						}
						else if (key == propertyNamePrefix + "ServerIdentifierForEki")
							clientInfo.ServerIdentifierForEki = line.Substring(startIndex + 1).Trim();
					}
					catch
					{
						// Records the full key, prefix included; for example, "ServerPort: abc"
						// makes int.Parse throw and adds "ServerPort".
						invalidProperties.Add(key);
					}
				}
			}
            string message = "";
			if (missingProperties.Count > 0)
                message = message + "The following required properties were missing from serializedClientInfo: " + string.Join(", ", missingProperties.ToArray()) + ". ";
			if (invalidProperties.Count > 0)
                message = message + "The following properties had invalid values in serializedClientInfo: " + string.Join(", ", invalidProperties.ToArray()) + ". ";
			// Missing and invalid reports are joined into one exception, and the trailing space
			// after the final period is cut off; no object is returned when any problem was found.
			if (!string.IsNullOrEmpty(message))
				throw new ArgumentException(message.Remove(message.Length - 1));
			// A non-empty batchID overrides any CurrentBatchId read from the text, and it is
			// applied only after parsing succeeded.
			if (!string.IsNullOrEmpty(batchID))
				clientInfo.CurrentBatchId = batchID;
			return clientInfo;
		}

		#endregion Internal Static Members
	}
}
