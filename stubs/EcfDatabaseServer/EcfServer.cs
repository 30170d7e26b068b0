// Stand-in for the system's database server: speaks the ECF protocol the way DorroRio.Communication's EcfConnection
// does (handshake, ECDH key exchange through DorroRio.Security.KeyExchange with the fallback key command, AES session
// encryption through DorroRio.Security's DBCommCrypt, request and response framing) and answers the commands below,
// RPC and BulkRPC from its DataSet. Little endian, Windows-1252 text.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using DorroRio.Security;
using DorroRio.Security.Cryptography;
using DorroRio.Security.KeyExchange;

namespace EcfDatabaseServer
{
    public sealed partial class EcfServer : IDisposable
    {
        private const string ProtocolVersion = "02.00.02";
        private const string EncryptionPrefix = "\u00102\u0010";

        /// <summary>Commands whose requests carry credentials: the client sends them encrypted with the session key.</summary>
        private static readonly string[] EncryptedCommands = { "DorroRio.Control.Login", "DorroRio.Control.Authenticate", "DorroRio.Control.SetBackgroundUser" };
        private static int s_sessionCounter;

        private readonly DataSet _data;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private TcpListener _listener;
        private Thread _acceptThread;

        public EcfServer(DataSet data)
        {
            _data = data;
        }

        public int Port { get; private set; }

        public static Encoding Windows1252 { get; } = Encoding.GetEncoding(1252);

        public void Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "EcfServer accept" };
            _acceptThread.Start();
        }

        /// <summary>Stops listening and drops every open connection.</summary>
        public void Stop()
        {
            _listener?.Stop();
            lock (_clients)
            {
                foreach (TcpClient client in _clients)
                {
                    client.Close();
                }

                _clients.Clear();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }

                lock (_clients)
                {
                    _clients.Add(client);
                }

                new Thread(() => Serve(client)) { IsBackground = true, Name = "EcfServer session" }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    new Session(_data, client.GetStream()).Run();
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("EcfServer: session ended: " + ex);
            }
            finally
            {
                lock (_clients)
                {
                    _clients.Remove(client);
                }
            }
        }

        /// <summary>One client connection: the handshake, then one command after another.</summary>
        private sealed partial class Session
        {
            private readonly DataSet _data;
            private Stream _stream;
            private readonly string _processId;
            private readonly Dictionary<string, string> _clientEntries = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            private byte[] _sessionKey;
            private string _loggedInUser;
            private string _workstation;
            private bool _encryptReply;

            public Session(DataSet data, Stream stream)
            {
                _data = data;
                _stream = stream;
                _processId = (Process.GetCurrentProcess().Id * 100 + Interlocked.Increment(ref s_sessionCounter)).ToString();
            }

            public void Run()
            {
                Handshake();
                while (true)
                {
                    Request request = ReadRequest();
                    if (request == null)
                    {
                        return;
                    }

                    Answer(request);
                }
            }

            private void Handshake()
            {
                _stream.WriteByte((byte)'1');
                string clientType = ReadUntil(0x1C);
                if (clientType != "<EPICCF>")
                {
                    throw new IOException("Unknown client type " + clientType);
                }

                string clientVersion = Windows1252.GetString(ReadExact(ProtocolVersion.Length));
                WriteItem(ProtocolVersion);
                // Encoding (non-zero) and byte order (1: little endian).
                WriteItem(new byte[] { 1, (byte)(BitConverter.IsLittleEndian ? 1 : 0) });
                string clientCapabilities = ReadLengthString();
                var capabilities = new List<string> { "SelectiveEnc", "InstantTypes", "EncryptedBulk" };
                if (clientCapabilities.Split(',').Contains("BulkRPCv2"))
                {
                    capabilities.Add("BulkRPCv2");
                }

                WriteItem(string.Join(",", capabilities));
                string clientInformation = ReadLengthString();
                foreach (string piece in clientInformation.Split('\x0002'))
                {
                    int eq = piece.IndexOf('=');
                    if (eq > 0)
                    {
                        _clientEntries[piece.Substring(0, eq)] = piece.Substring(eq + 1);
                    }
                }

                // Key of the old (RC4) mode: a flag byte, then the key; then the names of commands sent encrypted.
                WriteItem(new byte[] { 0 }.Concat(Windows1252.GetBytes(NewHex(8))).ToArray());
                foreach (string command in EncryptedCommands)
                {
                    WriteItem(command);
                }

                WriteItem(string.Empty);

                string serverClassInformation = NewHex(16);
                WriteItem(serverClassInformation);
                string applicationHash = ReadLengthString();
                _clientEntries.TryGetValue("Exe", out string exe);
                bool authorized = applicationHash == SessionHash(exe, _data.FixedKey, serverClassInformation);

                while (true)
                {
                    int length = ReadLength();
                    if (length == 0)
                    {
                        break;
                    }

                    string entry = Windows1252.GetString(ReadExact(length));
                    int eq = entry.IndexOf('=');
                    if (eq > 0)
                    {
                        _clientEntries[entry.Substring(0, eq)] = entry.Substring(eq + 1);
                    }
                }

                // 1: the application proved it holds the environment's fixed key; anything else refuses it.
                WriteItem(new byte[] { (byte)(authorized ? 1 : 0) });
                if (!authorized)
                {
                    throw new IOException("Application " + exe + " sent a wrong application hash");
                }

                WriteItem(string.Empty);

                // ECDH: answer the client's public key with ours and prove the agreed key with the encrypted process id.
                string serverPublicKey = string.Empty, validation = string.Empty;
                IEECDiffieHellman keyExchange = NewKeyExchange();
                if (keyExchange != null && !string.IsNullOrEmpty(keyExchange.PublicKey) && _clientEntries.TryGetValue("ClientPubKey", out string clientKey) && !string.IsNullOrEmpty(clientKey))
                {
                    _sessionKey = Convert.FromBase64String(keyExchange.GetSecretKey(clientKey));
                    serverPublicKey = keyExchange.PublicKey;
                    validation = AES.Aes256EncryptBase64(_processId, _sessionKey, null);
                }

                // The mode the client asks for; a client that could not build its key object asks for none, and gets
                // the AES (new) mode when its capabilities show it knows AES.
                string encryptionMode = _clientEntries.TryGetValue("EncMode", out string mode) ? mode
                    : clientCapabilities.Split(',').Contains("AESSecondaryHandshake") ? "1" : "0";
                var info = new string[23];
                info[0] = _processId;
                info[1] = "^||PPG(" + _processId + ")";
                info[2] = _data.Environment;
                info[3] = string.Empty;
                info[4] = _data.Environment;
                info[5] = "32000";
                info[6] = "32000";
                info[7] = _data.TimeZone;
                info[8] = "1\x0005" + _data.Culture;
                info[9] = _data.Version;
                info[10] = ToMInstant(DateTime.UtcNow);
                info[11] = info[12] = info[13] = string.Empty;
                info[14] = "0";
                info[15] = _data.Version;
                info[16] = "10";
                info[17] = info[18] = string.Empty;
                info[19] = serverPublicKey;
                info[20] = validation;
                info[21] = encryptionMode;
                info[22] = "0";
                WriteItem(string.Join("\x0001", info));
            }

            /// <summary>The ECDH key object, or null where the platform has no CNG (as on Mono, where the class cannot load).</summary>
            private static IEECDiffieHellman NewKeyExchange()
            {
                try
                {
                    return ECDiffieHellmanFactory.GetKeyObj();
                }
                catch (TypeLoadException)
                {
                    return null;
                }
            }

            private void Answer(Request request)
            {
                if (request.Type >= 3)
                {
                    AnswerRpc(request);
                    return;
                }

                switch (request.Command)
                {
                    case "DorroRio.Control.GetFallbackKey":
                        // The client could not agree a key (its Value1 says why): hand it a fresh session key.
                        _sessionKey = new byte[32];
                        using (var rng = new RNGCryptoServiceProvider())
                        {
                            rng.GetBytes(_sessionKey);
                        }

                        WriteResponse(new[] { ("Value", Convert.ToBase64String(_sessionKey)) });
                        break;
                    case "DorroRio.Control.ValidateWorkstationId":
                        ValidateWorkstation(request);
                        break;
                    case "DorroRio.Control.SetBackgroundUser":
                        SetBackgroundUser(request);
                        break;
                    case "DorroRio.Control.Login":
                        Login(request);
                        break;
                    case "DorroRio.Control.Logout":
                        _loggedInUser = null;
                        WriteResponse(new (string, string)[0]);
                        break;
                    default:
                        if (AnswerIcu(request) || AnswerDatabase(request) || AnswerControl(request) || AnswerKeyInfrastructure(request) || AnswerTelemedicine(request))
                        {
                            break;
                        }

                        WriteError("Command " + request.Command + " is not defined on " + _data.Environment);
                        break;
                }
            }

            /// <summary>
            /// Names the client's workstation: the name it sends, else the host name from its client information. The
            /// workstation gets process globals of its own.
            /// </summary>
            private void ValidateWorkstation(Request request)
            {
                request.Properties.TryGetValue("wsName", out string name);
                if (string.IsNullOrEmpty(name))
                {
                    _clientEntries.TryGetValue("Hostname", out name);
                }

                if (string.IsNullOrEmpty(name))
                {
                    WriteResponse(new[] { ("errorMessage", "The workstation has no name.") });
                    return;
                }

                _workstation = name.ToUpperInvariant();
                WriteResponse(new[]
                {
                    ("wsId", _workstation),
                    ("TemporaryPPG", "^||TMP(" + _processId + ")"),
                    ("ScratchPPG", "^||SCR(" + _processId + ")"),
                    ("AuditPPG", "^||AUD(" + _processId + ")"),
                    ("IsReadOnly", "0")
                });
            }

            /// <summary>Logs in the background user the data set names for the application and module asked for.</summary>
            private void SetBackgroundUser(Request request)
            {
                request.Properties.TryGetValue("Application", out string application);
                request.Properties.TryGetValue("Module", out string module);
                string userId = _data.BackgroundUsers.TryGetValue((application ?? string.Empty) + "^" + (module ?? string.Empty), out string id) ? id : null;
                if (userId == null || !_data.Users.TryGetValue(userId, out DataSet.User user))
                {
                    WriteError("No background user is set up for application " + application + ", module " + module + ".");
                    return;
                }

                _loggedInUser = user.Id;
                WriteResponse(new[]
                {
                    ("Result", "0"),
                    ("UserCode", user.Id),
                    ("UserName", user.Name),
                    ("Expiration", user.ExpiresInDays.ToString())
                });
            }

            private void Login(Request request)
            {
                request.Properties.TryGetValue("UserId", out string userId);
                request.Properties.TryGetValue("Password", out string password);
                password = password ?? string.Empty;
                if (password.StartsWith(EncryptionPrefix, StringComparison.Ordinal))
                {
                    using (var crypt = new DBCommCrypt(_sessionKey))
                    {
                        password = crypt.Decrypt(password.Substring(EncryptionPrefix.Length));
                    }
                }

                if (userId == null || !_data.Users.TryGetValue(userId, out DataSet.User user) || !EpicPassword.CheckPassword(password, user.PasswordHash))
                {
                    WriteError("Invalid user ID or password.");
                    return;
                }

                bool validationOnly = request.Properties.TryGetValue("Validation", out string validation) && validation == "1";
                if (!validationOnly)
                {
                    _loggedInUser = user.Id;
                }

                WriteResponse(new[]
                {
                    ("Result", "0"),
                    ("UserCode", user.Id),
                    ("UserName", user.Name),
                    ("Expiration", user.ExpiresInDays.ToString()),
                    ("Token", validationOnly ? string.Empty : NewHex(16))
                });
            }

            #region Requests

            private sealed class Request
            {
                /// <summary>The header type: 1 a command, 2 an encrypted one, 4 an RPC, 3, 5 and 7 a BulkRPC (7 encrypted).</summary>
                public int Type;
                public string Command;
                public bool Encrypted;

                /// <summary>The request as a tree, when it came inside another command (DorroRio.Grouped).</summary>
                public EcfNode Body;
                public string UserHeader;
                public readonly Dictionary<string, string> Properties = new Dictionary<string, string>(StringComparer.Ordinal);
                public readonly List<byte[]> Packets = new List<byte[]>();
            }

            /// <summary>Reads one command: the header elements, then the body packets up to an empty one. Null when the client is gone.</summary>
            private Request ReadRequest()
            {
                byte[] lengthBytes = new byte[2];
                byte[] header;
                while (true)
                {
                    if (!TryReadExact(lengthBytes))
                    {
                        return null;
                    }

                    header = ReadExact(lengthBytes[0] | (lengthBytes[1] << 8));
                    if (header.Length > 1)
                    {
                        break;
                    }

                    // An empty header closes the connection and a lone type byte is a control message: 0x03 keeps
                    // the connection alive, 0x07 asks for the server's status, anything else (0x02) detaches.
                    if (header.Length == 1 && header[0] == 0x07)
                    {
                        WritePacket((byte)'S', Windows1252.GetBytes("UP"));
                        _stream.Flush();
                    }
                    else if (header.Length == 0 || header[0] != 0x03)
                    {
                        return null;
                    }
                }

                bool encrypted = header[0] == 0x02;
                var request = new Request { Encrypted = encrypted, Type = header[0] };
                _encryptReply = encrypted;
                for (int i = 1; i + 2 < header.Length;)
                {
                    int length = header[i] | (header[i + 1] << 8);
                    byte type = header[i + 2];
                    string value = Windows1252.GetString(header, i + 3, length - 1);
                    i += 2 + length;
                    if (type == 0x43)
                    {
                        request.Command = encrypted ? Crypt().Decrypt(value) : value;
                    }
                    else if (type == 0x54)
                    {
                        request.UserHeader = value;
                    }
                }

                var names = new Dictionary<int, string>();
                var values = new Dictionary<int, StringBuilder>();
                while (true)
                {
                    int length = ReadLength();
                    if (length == 0)
                    {
                        break;
                    }

                    byte[] packet = ReadExact(length);
                    request.Packets.Add(packet);
                    if (request.Type <= 2 || request.Type == 4)
                    {
                        ParseRecords(packet, 1, names, values);
                    }
                }

                foreach (KeyValuePair<int, StringBuilder> value in values)
                {
                    if (names.TryGetValue(value.Key, out string name))
                    {
                        request.Properties[name] = value.Value.ToString();
                    }
                }

                return request;
            }

            /// <summary>Property headers (0x02) name a property; value records (0x00 0x00) carry its text, encrypted when flagged 0x80.</summary>
            private void ParseRecords(byte[] packet, int pos, Dictionary<int, string> names, Dictionary<int, StringBuilder> values)
            {
                while (pos < packet.Length)
                {
                    byte kind = packet[pos], stores = packet[pos + 1], flags = packet[pos + 2];
                    int number = BitConverter.ToInt32(packet, pos + 3);
                    if (kind == 0x02)
                    {
                        int parentStore = stores & 0x0F;
                        pos += 11;
                        if (parentStore != 1)
                        {
                            int nameLength = packet[pos++];
                            string name = Windows1252.GetString(packet, pos, nameLength);
                            pos += nameLength;
                            names[number] = (flags & 0x80) != 0 ? Crypt().Decrypt(name) : name;
                        }
                    }
                    else
                    {
                        pos += 7;
                        if ((stores >> 4) == 3)
                        {
                            pos += 1 + packet[pos];
                        }

                        int length = packet[pos] | (packet[pos + 1] << 8);
                        string text = Windows1252.GetString(packet, pos + 2, length);
                        pos += 2 + length;
                        if (!values.TryGetValue(number, out StringBuilder value))
                        {
                            values[number] = value = new StringBuilder();
                        }

                        value.Append((flags & 0x80) != 0 && text.Length > 0 ? Crypt().Decrypt(text) : text);
                    }
                }
            }

            #endregion

            #region Responses

            /// <summary>
            /// A data packet ('L') with one definition and one value record a property, the footer ('F') and the
            /// terminating packet. The reply to an encrypted request has its names and values encrypted too (flag 0x80).
            /// </summary>
            private void WriteResponse(IEnumerable<(string Name, string Value)> properties)
            {
                var records = new MemoryStream();
                int id = 0;
                byte flags = (byte)(_encryptReply ? 0x80 : 0x00);
                foreach ((string plainName, string plainValue) in properties)
                {
                    id++;
                    string name = _encryptReply ? Crypt().Encrypt(plainName) : plainName;
                    string value = _encryptReply && !string.IsNullOrEmpty(plainValue) ? Crypt().Encrypt(plainValue) : plainValue;
                    byte[] nameBytes = Windows1252.GetBytes(name);
                    records.Write(new byte[] { 0x02, 0x00, flags }, 0, 3);
                    records.Write(BitConverter.GetBytes(id), 0, 4);
                    records.Write(BitConverter.GetBytes(0), 0, 4);
                    records.WriteByte((byte)nameBytes.Length);
                    records.Write(nameBytes, 0, nameBytes.Length);
                    byte[] valueBytes = Windows1252.GetBytes(value ?? string.Empty);
                    records.Write(new byte[] { 0x00, 0x00, 0x00 }, 0, 3);
                    records.Write(BitConverter.GetBytes(id), 0, 4);
                    records.Write(Length(valueBytes.Length), 0, 2);
                    records.Write(valueBytes, 0, valueBytes.Length);
                }

                if (records.Length > 0)
                {
                    WritePacket((byte)'L', records.ToArray());
                }

                WritePacket((byte)'F', new byte[0]);
                _stream.Write(new byte[4], 0, 4);
                _stream.Flush();
            }

            /// <summary>An error packet ('E') with the message, then the end of the reply.</summary>
            private void WriteError(string message)
            {
                WritePacket((byte)'E', Windows1252.GetBytes(message));
                _stream.Write(new byte[4], 0, 4);
                _stream.Flush();
            }

            private void WritePacket(byte kind, byte[] data)
            {
                _stream.Write(new byte[2], 0, 2);
                _stream.Write(Length(data.Length + 1), 0, 2);
                _stream.WriteByte(kind);
                _stream.Write(data, 0, data.Length);
            }

            #endregion

            #region Framing

            private DBCommCrypt Crypt()
            {
                if (_sessionKey == null)
                {
                    throw new IOException("Encrypted data before a session key was agreed");
                }

                return new DBCommCrypt(_sessionKey);
            }

            /// <summary>A handshake item: an empty error length, then the length and the data.</summary>
            private void WriteItem(string text)
            {
                WriteItem(Windows1252.GetBytes(text));
            }

            private void WriteItem(byte[] data)
            {
                _stream.Write(new byte[2], 0, 2);
                _stream.Write(Length(data.Length), 0, 2);
                _stream.Write(data, 0, data.Length);
                _stream.Flush();
            }

            private static byte[] Length(int length)
            {
                return new[] { (byte)(length & 0xFF), (byte)((length >> 8) & 0xFF) };
            }

            private int ReadLength()
            {
                byte[] bytes = ReadExact(2);
                return bytes[0] | (bytes[1] << 8);
            }

            private string ReadLengthString()
            {
                return Windows1252.GetString(ReadExact(ReadLength()));
            }

            private string ReadUntil(byte terminator)
            {
                var bytes = new List<byte>();
                int b;
                while ((b = _stream.ReadByte()) != terminator)
                {
                    if (b < 0)
                    {
                        throw new IOException("Client closed the connection");
                    }

                    bytes.Add((byte)b);
                }

                return Windows1252.GetString(bytes.ToArray());
            }

            private byte[] ReadExact(int count)
            {
                var buffer = new byte[count];
                if (!TryReadExact(buffer))
                {
                    throw new IOException("Client closed the connection");
                }

                return buffer;
            }

            private bool TryReadExact(byte[] buffer)
            {
                int read = 0;
                while (read < buffer.Length)
                {
                    int n = _stream.Read(buffer, read, buffer.Length - read);
                    if (n <= 0)
                    {
                        return false;
                    }

                    read += n;
                }

                return true;
            }

            private static string NewHex(int bytes)
            {
                var data = new byte[bytes];
                using (var rng = new RNGCryptoServiceProvider())
                {
                    rng.GetBytes(data);
                }

                return BitConverter.ToString(data).Replace("-", string.Empty);
            }

            /// <summary>
            /// The application hash a client with the fixed key sends: its name, then the SHA-1 of the fixed key's bytes
            /// followed by the bytes of the hex process information, as five big-endian unsigned numbers.
            /// </summary>
            private static string SessionHash(string applicationName, string fixedKey, string hexInformation)
            {
                byte[] key = Windows1252.GetBytes(fixedKey);
                byte[] information = Enumerable.Range(0, hexInformation.Length / 2)
                    .Select(i => Convert.ToByte(hexInformation.Substring(i * 2, 2), 16)).ToArray();
                byte[] hash;
                using (var sha1 = SHA1.Create())
                {
                    hash = sha1.ComputeHash(key.Concat(information).ToArray());
                }

                var pieces = new List<string> { applicationName };
                for (int offset = 0; offset < hash.Length; offset += 4)
                {
                    pieces.Add(((uint)(hash[offset] << 24 | hash[offset + 1] << 16 | hash[offset + 2] << 8 | hash[offset + 3])).ToString());
                }

                return string.Join(",", pieces);
            }

            /// <summary>Days since 31 December 1840 and seconds of the day, the server's instant format.</summary>
            private static string ToMInstant(DateTime utc)
            {
                return (utc.Date - new DateTime(1840, 12, 31)).Days + "," + (int)utc.TimeOfDay.TotalSeconds;
            }

            #endregion
        }
    }
}
