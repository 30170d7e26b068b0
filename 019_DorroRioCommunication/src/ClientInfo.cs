/*
 * Holds a client's server and client addresses, encryption settings, text encoding, user and batch
 * identity, and feature flags, and converts them to and from "Name: value" text with one property
 * per line. ToString writes every property with an optional key prefix. Parse reads such text back
 * and throws a single ArgumentException that lists every missing required key and every value that
 * failed to parse. ValidateProperties checks an object that is already built, with extra checks
 * when it is to be reused. Clone copies the settings, but the first Clone after Parse returns the
 * parsed instance itself; a private flag shared by Parse and Clone tracks this.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Net;
using System.Text;
using DorroRio.Extensions;
using DorroRio.Performance;
namespace DorroRio.Communication
{
    public class ClientInfo
    {
        /// <summary>
        /// Internal, so code outside the assembly gets instances from Parse.
        /// EncryptionAlgorithm.Invalid fails ValidateProperties until an algorithm is set. The
        /// timeout of 300 and InstrumentationSettings.None are the values ToString compares against
        /// when listAll is false. A KeepAliveInterval of zero keeps that line out of the serialized
        /// text.
        /// </summary>
        internal ClientInfo()
        {
            EncryptionAlgorithm = EncryptionAlgorithm.Invalid;
            DefaultCommandTimeout = 300;
            Encoding = EncodingHelper.GetEncoding(1252);
            InstrumentationSettings = InstrumentationSettings.None;
            KeepAliveInterval = 0;
        }

        public IPAddress LocalAddress { get;internal set;}
        public IPAddress RemoteAddress { get;internal set;}
        public string ServerHostName { get;internal set;}
        public int ServerPort { get;internal set;}
        /// <summary>
        /// Starts empty, so until a non-empty name is set, the getter falls back to the local host
        /// name.
        /// </summary>
        private string _clientHostName = "";
        public string ClientHostName 
        {
            get
            {
                // Null and empty are both treated as unset. The fallback is looked up on every
                // read and not cached, so each read returns whatever NetUtility gives at that
                // moment.
                if (string.IsNullOrEmpty(_clientHostName))
                {
                    return NetUtility.GetLocalHostName();
                }
                else
                {
                    return _clientHostName;
                }
            }
            internal set
            {
                _clientHostName = value;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string ScpHostName { get;internal set;}
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SharedConnIPList { get;internal set;}
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public int ScpPort { get;internal set;}
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SharedConnectionSessionId { get;internal set;}
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ConnShareOnDB { get;internal set;}
        public Encoding Encoding { get;internal set;}
        /// <summary>
        /// The getter returns the web name of Encoding, so the name and the Encoding object always
        /// agree.
        /// </summary>
        public string EncodingName 
        {
            get { return this.Encoding.WebName; } 
            // A name equal to the default's web name, in any letter case, selects EncodingHelper's
            // encoding. Any other name goes to Encoding.GetEncoding, which throws
            // ArgumentException for an unknown name; Parse catches that and reports EncodingName
            // as invalid.
            internal set { Encoding = string.Equals(value, EncodingHelper.GetEncoding(1252).WebName, StringComparison.OrdinalIgnoreCase) ? EncodingHelper.GetEncoding(1252) : Encoding.GetEncoding(value); } 
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public EncryptionAlgorithm EncryptionAlgorithm { get;internal set;}
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string EncryptionKey { get;internal set;}
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string EncryptionIV { get;internal set;}
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string SecondaryHandshakeKey { get;internal set;}
        public string WorkstationId { get;internal set;}
        public string TimeZone { get;internal set;}
        public int DefaultCommandTimeout { get;internal set;}
        public string LoggedInUserId { get;internal set;}
        public bool IsBackgroundUser { get;internal set;}
        public string CurrentBatchId { get;internal set;}
        public bool SwitchToSecuredUser { get;set;}
        public string ConnectionInstant { get;internal set;}
        public InstrumentationSettings InstrumentationSettings { get;set;}
        internal bool BulkRPCv2 { get;set;}
        internal bool StreamSupport { get; set;}
        /// <summary>
        /// At zero, ToString omits this line, and a parsed object then keeps the constructor's
        /// zero.
        /// </summary>
        internal int KeepAliveInterval { get; set; }
        
        /// <summary>
        /// Set only by Parse, on the instance it returns, and cleared by the first Clone call on
        /// that instance.
        /// </summary>
        private bool _createdByParsingInfo = false;
        internal ClientInfo Clone()
        {
            // The first Clone after Parse returns this same object and clears the flag. Every
            // later call builds a new object. Calling Clone twice on a parsed object therefore
            // yields the original and then a distinct copy.
            if (_createdByParsingInfo == true)
            {
                _createdByParsingInfo = false;
                return this;               
            }

            ClientInfo clone = new ClientInfo();

            clone.ServerHostName = this.ServerHostName;
            clone.ServerPort = this.ServerPort;

            // Reading through the getter resolves an empty name to the local host name and stores
            // that name in the clone. The clone then keeps that name even if a later lookup would
            // return something else.
            clone.ClientHostName = this.ClientHostName;
            clone.ScpHostName = this.ScpHostName;
            clone.ScpPort = this.ScpPort;
            clone.SharedConnectionSessionId = this.SharedConnectionSessionId;
            clone.ConnShareOnDB = this.ConnShareOnDB;

            clone.EncryptionAlgorithm = this.EncryptionAlgorithm;
            clone.EncryptionKey = this.EncryptionKey;
            clone.EncryptionIV = this.EncryptionIV;
            clone.SecondaryHandshakeKey = this.SecondaryHandshakeKey;
            clone.WorkstationId = this.WorkstationId;
            // The clone holds the same Encoding instance rather than one looked up again by name.
            clone.Encoding = this.Encoding;
            clone.TimeZone = this.TimeZone;
            clone.DefaultCommandTimeout = this.DefaultCommandTimeout;
            clone.LoggedInUserId = this.LoggedInUserId;
            clone.IsBackgroundUser = this.IsBackgroundUser;
            clone.CurrentBatchId = this.CurrentBatchId;
            clone.ConnectionInstant = this.ConnectionInstant;
            clone.InstrumentationSettings = this.InstrumentationSettings;
            clone.RemoteAddress = this.RemoteAddress;
            clone.LocalAddress = this.LocalAddress;            
            clone.BulkRPCv2 = this.BulkRPCv2;
            clone.StreamSupport = this.StreamSupport;
            clone.KeepAliveInterval = this.KeepAliveInterval;
            clone.SharedConnIPList = this.SharedConnIPList;

            return clone;
        }
        
        /// <summary>
        /// Returns a serialized version of this object.
        /// </summary>
        public override string ToString()
        {
            // Always passes listAll true, so every optional line is written even when its value is
            // empty. Two lines ignore listAll: KeepAliveInterval at zero is left out, and
            // EncryptionIV is left out unless the algorithm is RC4.
            return ToString("", true);
        }

        /// <summary>
        /// AppendLine ends each line with Environment.NewLine, the separator Parse splits on. With
        /// the prefix "Main.", the first line reads "Main.ServerHostName: host". Key names here
        /// must match the names Parse compares; StreamSupport is written under the key
        /// "StreamingSupport".
        /// </summary>
        private string ToString(string propertyNamePrefix, bool listAll)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(propertyNamePrefix + "ServerHostName: " + this.ServerHostName);
            sb.AppendLine(propertyNamePrefix + "ServerPort: " + this.ServerPort.ToString());
            // A null address prints as NetUtility.NoneAddress. Parse has no branch for
            // LocalAddress or RemoteAddress, so it skips these lines and leaves both properties
            // null.
            sb.AppendLine(propertyNamePrefix + "LocalAddress: " + (this.LocalAddress ?? NetUtility.NoneAddress).ToString());
            sb.AppendLine(propertyNamePrefix + "RemoteAddress: " + (this.RemoteAddress ?? NetUtility.NoneAddress).ToString());
            sb.AppendLine(propertyNamePrefix + "ClientHostName: " + this.ClientHostName);
            sb.AppendLine(propertyNamePrefix + "ScpHostName: " + this.ScpHostName);
            sb.AppendLine(propertyNamePrefix + "SharedConnIPList: " + this.SharedConnIPList);
            sb.AppendLine(propertyNamePrefix + "ScpPort: " + this.ScpPort.ToString());
            sb.AppendLine(propertyNamePrefix + "SharedConnectionSessionId: " + this.SharedConnectionSessionId);
            sb.AppendLine(propertyNamePrefix + "ConnShareOnDB: " + this.ConnShareOnDB.ToString());
            sb.AppendLine(propertyNamePrefix + "EncryptionAlgorithm: " + this.EncryptionAlgorithm.ToString());
            sb.AppendLine(propertyNamePrefix + "EncryptionKey: " + this.EncryptionKey);            
            sb.AppendLine(propertyNamePrefix + "SecondaryHandshakeKey: " + this.SecondaryHandshakeKey);
            sb.AppendLine(propertyNamePrefix + "BulkRPCv2: " + this.BulkRPCv2.ToString());
            sb.AppendLine(propertyNamePrefix + "StreamingSupport: " + this.StreamSupport.ToString());
            if (this.KeepAliveInterval != 0)
            {
                sb.AppendLine(propertyNamePrefix + "KeepAliveInterval: " + this.KeepAliveInterval.ToString());
            }

            // Written only for RC4, the one algorithm for which Parse and ValidateProperties
            // require an IV.
            if (this.EncryptionAlgorithm == EncryptionAlgorithm.RC4)
            {
                sb.AppendLine(propertyNamePrefix + "EncryptionIV: " + this.EncryptionIV);
            }
            sb.AppendLine(propertyNamePrefix + "WorkstationId: " + this.WorkstationId);
            sb.AppendLine(propertyNamePrefix + "ConnectionInstant: " + this.ConnectionInstant);

            if (listAll || this.EncodingName != "Windows-1252")
            {
                sb.AppendLine(propertyNamePrefix + "EncodingName: " + this.EncodingName);
            }

            if (listAll || !String.IsNullOrEmpty(this.TimeZone))
            {
                sb.AppendLine(propertyNamePrefix + "TimeZone: " + this.TimeZone);
            }

            if (listAll || this.DefaultCommandTimeout != 300)
            {
                sb.AppendLine(propertyNamePrefix + "DefaultCommandTimeout: " + this.DefaultCommandTimeout.ToString());
            }

            if (listAll || !String.IsNullOrEmpty(this.LoggedInUserId))
            {
                // Spaces become dots and a dot of the id itself becomes ". .", which Parse reverses.
                string id = this.LoggedInUserId ?? String.Empty;
                // For example, "a b.c" splits on '.' into "a b" and "c". Spaces become dots,
                // giving "a.b" and "c", which are joined as "a.b. .c". Because no spaces remain,
                // the Trim in Parse cannot strip leading or trailing spaces from the id.
                sb.AppendLine(propertyNamePrefix + "LoggedInUserId: " + String.Join(". .", id.Split('.').Select(part => part.Replace(' ', '.'))));
                sb.AppendLine(propertyNamePrefix + "IsBackgroundUser: " + this.IsBackgroundUser.ToString());
            }

            if (listAll || !String.IsNullOrEmpty(this.CurrentBatchId))
            {
                sb.AppendLine(propertyNamePrefix + "CurrentBatchId: " + this.CurrentBatchId);
            }

            if (listAll || this.InstrumentationSettings != InstrumentationSettings.None)
            {
                // Written as the enum's integer value. Enum.Parse in Parse accepts numeric text,
                // so the value survives a round trip.
                sb.AppendLine(propertyNamePrefix + "InstrumentationSettings: " + ((int)this.InstrumentationSettings).ToString());
            }
            return sb.ToString();
        }
 
        /// <summary>
        /// Validates the clientInfo object to make sure required 
        /// properties were provided.
        /// </summary>
        /// <param name="forReuse">
        /// Indicates whether the ClientInfo will be used to initiate a secondary
        /// connection that will be grouped into a pool.  If true,
        /// the <see cref="ScpHostName"/>, <see cref="ScpPort"/>,
        /// and <see cref="SharedConnectionSessionId"/> properties are required.
        /// </param>
        internal void ValidateProperties(bool forReuse)
        {
            // Every failing property is collected before anything is thrown, so one exception
            // names all of the problems.
            List<string> missingArgs = new List<string>();

            if (String.IsNullOrEmpty(this.ServerHostName))
            {
                missingArgs.Add("ServerHostName");
            }

            // A port must lie in 1 to 65535. An unset int port is 0 and fails here.
            if (this.ServerPort < 1 || this.ServerPort > ushort.MaxValue)
            {
                missingArgs.Add("ServerPort");
            }

            // The SCP host, port and shared session id are checked only when forReuse is true.
            if (forReuse)
            {
                if (String.IsNullOrEmpty(this.ScpHostName))
                {
                    missingArgs.Add("ScpHostName");
                }

                if (this.ScpPort < 1 || this.ScpPort > ushort.MaxValue)
                {
                    missingArgs.Add("ScpPort");
                }

                if (String.IsNullOrEmpty(this.SharedConnectionSessionId))
                {
                    missingArgs.Add("SharedConnectionSessionId");
                }
            }

            // Only RC4 and None pass this check. The constructor's default, Invalid, fails here
            // until it is replaced.
            if(this.EncryptionAlgorithm != EncryptionAlgorithm.RC4 && 
                this.EncryptionAlgorithm != EncryptionAlgorithm.None)
            {
                missingArgs.Add("EncryptionAlgorithm"); 
            }

            // The key is required even when the algorithm is None.
            if (string.IsNullOrEmpty(this.EncryptionKey))
            {
                missingArgs.Add("EncryptionKey");                
            }

            if (this.EncryptionAlgorithm == EncryptionAlgorithm.RC4 && String.IsNullOrEmpty(this.EncryptionIV))
            {
                missingArgs.Add("EncryptionIV");                
            }

            if (String.IsNullOrEmpty(this.WorkstationId))
            {
                missingArgs.Add("WorkstationId");
            }

            if (String.IsNullOrEmpty(this.ConnectionInstant))
            {
                missingArgs.Add("ConnectionInstant");
            }

            if (missingArgs.Count > 0)
            {
                string exceptionMessage = "The following properties were missing or invalid" +
                    " in the clientInfo object: " + String.Join(", ", missingArgs.ToArray()) + ". ";
                ArgumentException ex = new ArgumentException(exceptionMessage); 
                // Besides the message, callers can read a fixed reason value from the exception's
                // Data.
                ex.Data["ExceptionReason"] = "15214";
                throw ex;
            }
        }

        /// <summary>
        /// Parses a string representation of a ClientInfo object and creates
        /// a ClientInfo object based on the values found.  Note that this
        /// method is not meant to be called directly (for use by internal libraries only).
        /// </summary>
        /// <param name="propertyNamePrefix">
        /// The prefix, if any, used to identify the ClientInfo properties in the string.  This will most
        /// likely be used by Epic libraries that wrap this method so that different objects can have their
        /// ClientInfo value parsed. This method will throw a <see cref="System.ArgumentException"/> if a required
        /// property is missing from the serialized value when it is parsed.
        /// </param>
        /// <param name="requireOptionalProperties">
        /// Indicates whether to require properties that we consider optional
        /// </param>
        /// <remarks>
        /// This static method parses the given string and returns a <see cref="ClientInfo"/>
        /// object.  This method may be used to convert a ClientInfo object that was serialized 
        /// using the <see cref="ClientInfo.ToString"/> method back into a <see cref="ClientInfo"/> object.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ClientInfo Parse(string serializedClientInfo, string propertyNamePrefix, bool requireOptionalProperties)
        {
            // An empty batchID leaves whatever CurrentBatchId the text holds.
            return Parse(serializedClientInfo, propertyNamePrefix, requireOptionalProperties, String.Empty);
        }
        
        /// <summary>
        /// Parses a string representation of a ClientInfo object and creates
        /// a ClientInfo object based on the values found.
        /// </summary>
        /// <param name="propertyNamePrefix">
        /// The prefix, if any, used to identify the ClientInfo properties in the string.  This will most
        /// likely be used by the Epic libraries that wrap this method so that different objects can have their
        /// ClientInfo value parsed. This method will throw a <see cref="System.ArgumentException"/> if a required
        /// property is missing from the serialized value when it is parsed.
        /// </param>
        /// <param name="requireOptionalProperties">
        /// Indicates whether to require properties that we consider optional
        /// </param>
        /// <param name="batchID">
        /// Indicates which batchID to use for this ClientInfo.  If not empty, then it will override whatever batchID
        /// was in the ClientInfo string, if any.
        /// </param>
        /// <remarks>
        /// This static method parses the given string and returns a <see cref="ClientInfo"/>
        /// object.  This method may be used to convert a ClientInfo object that was serialized 
        /// using the <see cref="ClientInfo.ToString"/> method back into a <see cref="ClientInfo"/> object.
        /// </remarks>
        public static ClientInfo Parse(string serializedClientInfo, string propertyNamePrefix, bool requireOptionalProperties, string batchID)
        {
            // Splits only on Environment.NewLine, as ToString writes it. Text that uses another
            // line ending stays as fewer, longer lines, and the key of each line is taken only
            // from its first colon.
            string[] lines = serializedClientInfo.Split(new string[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);

            List<string> missingArgs = new List<string>();
            // A key counts as present once a line with that key appears, even if the value is
            // empty. For example, "EncryptionKey:" removes EncryptionKey from this list yet leaves
            // the property empty.
            foreach (string prop in new string[] { "ServerHostName", "ServerPort", "SharedConnectionSessionId", "WorkstationId", "ConnectionInstant", "EncryptionAlgorithm", "EncryptionKey" })
            {
                missingArgs.Add(propertyNamePrefix + prop);
            }
            if (requireOptionalProperties)
            {
                // ClientHostName is required only in this stricter mode, although ToString always
                // writes it.
                foreach (string prop in new string[] { "EncodingName", "TimeZone", "DefaultCommandTimeout", "LoggedInUserId", "CurrentBatchId", "InstrumentationSettings", "ClientHostName"})
                {
                    missingArgs.Add(propertyNamePrefix + prop);
                }
            }
            
            
            List<string> invalidArgs = new List<string>();
            ClientInfo info = new ClientInfo();
            // Makes the first Clone on this result hand back the same instance.
            info._createdByParsingInfo = true;
            foreach (string line in lines)
            {
                // Only the first colon splits a line, so a value may itself contain colons. Lines
                // with no colon are skipped.
                int delimiterIndex = line.IndexOf(':');
                if (delimiterIndex < 0)
                {
                    continue;
                }
                // The key is trimmed. It is then compared exactly and case-sensitively with the
                // prefix plus the property name.
                string key = line.Remove(delimiterIndex).Trim();
                // A duplicate key finds nothing left to remove here, and its later value
                // overwrites the earlier one.
                if (missingArgs.Contains(key))
                {
                    missingArgs.Remove(key);
                }
                // Any exception from a parse call or a setter records the key as invalid and moves
                // on, so one bad value does not hide the others. A key that matches no branch is
                // ignored.
                try
                {
                    if (key == propertyNamePrefix + "ServerHostName")
                    {
                        info.ServerHostName = line.Substring(delimiterIndex + 1).Trim();
                    }
                    else if (key == propertyNamePrefix + "ServerPort")
                    {
                        info.ServerPort = Int32.Parse(line.Substring(delimiterIndex + 1).Trim()); 
                    }
                    else if (key == propertyNamePrefix + "ClientHostName")
                    {
                        info.ClientHostName = line.Substring(delimiterIndex + 1).Trim();
                    }
                    else if (key == propertyNamePrefix + "ScpHostName")
                    {
                        info.ScpHostName = line.Substring(delimiterIndex + 1).Trim();
                    }
                    else if (key == propertyNamePrefix + "ScpPort")
                    {
                        info.ScpPort = Int32.Parse(line.Substring(delimiterIndex + 1).Trim());
                    }
                    else if (key == propertyNamePrefix + "SharedConnectionSessionId")
                    {
                        info.SharedConnectionSessionId = line.Substring(delimiterIndex + 1).Trim();
                    }
                    else if (key == propertyNamePrefix + "ConnShareOnDB")
                    {
                        info.ConnShareOnDB = Boolean.Parse(line.Substring(delimiterIndex + 1).Trim());
                    }
                    else if(key == propertyNamePrefix + "SharedConnIPList")
                    {
                        info.SharedConnIPList = line.Substring(delimiterIndex + 1).Trim();
                    }
                    else if (key == propertyNamePrefix + "WorkstationId")
                    {
                        info.WorkstationId = line.Substring(delimiterIndex + 1).Trim();
                    }
                    else if (key == propertyNamePrefix + "EncryptionAlgorithm")
                    {
                        // Enum.Parse here is case-sensitive and also accepts numeric text,
                        // including numbers with no named member.
                        info.EncryptionAlgorithm = (EncryptionAlgorithm)(Enum.Parse(typeof(EncryptionAlgorithm), line.Substring(delimiterIndex + 1).Trim()));
                    }
                    else if (key == propertyNamePrefix + "EncryptionKey")
                    {
                        info.EncryptionKey = line.Substring(delimiterIndex + 1).Trim();
                    }
                    else if (key == propertyNamePrefix + "EncryptionIV")
                    {
                        info.EncryptionIV = line.Substring(delimiterIndex + 1).Trim();
                    }
                    else if (key == propertyNamePrefix + "SecondaryHandshakeKey")
                    {
                        info.SecondaryHandshakeKey = line.Substring(delimiterIndex + 1).Trim();
                    }
                    else if (key == propertyNamePrefix + "EncodingName")
                    {
                        info.EncodingName = line.Substring(delimiterIndex + 1).Trim();
                    }
                    else if (key == propertyNamePrefix + "TimeZone")
                    {
                        info.TimeZone = line.Substring(delimiterIndex + 1).Trim();
                    }
                    else if (key == propertyNamePrefix + "DefaultCommandTimeout")
                    {
                        info.DefaultCommandTimeout = Int32.Parse(line.Substring(delimiterIndex + 1).Trim());
                    }
                    else if (key == propertyNamePrefix + "LoggedInUserId")
                    {
                        // Reverses ToString's encoding. "a.b. .c" splits on ". ." into "a.b" and
                        // "c", dots become spaces, and joining with "." gives "a b.c".
                        info.LoggedInUserId = String.Join(".", line.Substring(delimiterIndex + 1).Trim().Split(new[] { ". ." }, StringSplitOptions.None).Select(part => part.Replace('.', ' ')));
                    }
                    else if (key == propertyNamePrefix + "CurrentBatchId")
                    {
                        info.CurrentBatchId = line.Substring(delimiterIndex + 1).Trim();
                    }
                    else if (key == propertyNamePrefix + "ConnectionInstant")
                    {
                        info.ConnectionInstant = line.Substring(delimiterIndex + 1).Trim();
                    }
                    else if (key == propertyNamePrefix + "InstrumentationSettings")
                    {
                        info.InstrumentationSettings = (InstrumentationSettings)Enum.Parse(typeof(InstrumentationSettings), line.Substring(delimiterIndex + 1).Trim());
                    }
                    else if (key == propertyNamePrefix + "BulkRPCv2")
                    {
                        info.BulkRPCv2 = Boolean.Parse(line.Substring(delimiterIndex + 1).Trim());
                    }
                    else if (key == propertyNamePrefix + "StreamingSupport")
                    {
                        info.StreamSupport = Boolean.Parse(line.Substring(delimiterIndex + 1).Trim());
                    }
                    else if(key == propertyNamePrefix + "KeepAliveInterval")
                    {
                        info.KeepAliveInterval = Int32.Parse(line.Substring(delimiterIndex + 1).Trim());
                    }
                    else if (key == propertyNamePrefix + "IsBackgroundUser")
                    {
                        info.IsBackgroundUser = Boolean.Parse(line.Substring(delimiterIndex + 1).Trim());
                    }
                }
                catch
                {
                    invalidArgs.Add(key);
                }
            }

            // Checked after every line is read, because EncryptionAlgorithm and EncryptionIV may
            // appear in either order.
            if (info.EncryptionAlgorithm == EncryptionAlgorithm.RC4 && String.IsNullOrEmpty(info.EncryptionIV))
            {
                missingArgs.Add(propertyNamePrefix + "EncryptionIV");
            }

            string exceptMsg = String.Empty;
            // Parse checks only that keys are present and that values parse. Port ranges and which
            // algorithms are allowed are left to ValidateProperties, which Parse does not call.
            if (missingArgs.Count > 0)
            {
                exceptMsg += "The following required properties were missing from serializedClientInfo: " +
                    String.Join(", ", missingArgs.ToArray()) + ". ";

            }
            if (invalidArgs.Count > 0)
            {
                exceptMsg += "The following properties had invalid values in serializedClientInfo: " +
                    String.Join(", ", invalidArgs.ToArray()) + ". ";
            }

            if(!String.IsNullOrEmpty(exceptMsg))
            {
                // Each part ends with ". ", and Remove drops the final space. A lone missing
                // ServerPort with an empty prefix gives "The following required properties were
                // missing from serializedClientInfo: ServerPort."
                throw new ArgumentException(exceptMsg.Remove(exceptMsg.Length - 1));
            }

            // Applied only once the text has passed its checks, and it replaces any CurrentBatchId
            // read from the text.
            if (!String.IsNullOrEmpty(batchID))
            {
                info.CurrentBatchId = batchID;
            }

            return info;
        }
        /// <summary>
        /// Static, so every instance shares it. ToString does not write it, Clone does not copy it
        /// and Parse does not read it.
        /// </summary>
        public static string ApplicationVersion { get; set; }

    }
}
