using System;
using System.ComponentModel;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace DorroRio.Communication.Internal
{
    /// <summary>
    /// A network stream for communicating with Epic Cache Servers. This thing will work like a normal Stream, but it just throws ECF
    /// Exceptions. This provides a common mechansim for read/write of simple and complex types across TCP sockets.
    /// </summary>
    internal sealed class EcfNetworkStream : INetworkStream, IDisposable
    {
        /// <summary>
        /// Connects over TCP at once, and the stream is live when this returns; timeOut is in
        /// seconds and is kept as milliseconds. A zero local or remote proxy port skips the relay.
        /// ipAddresses may hold a comma-separated list that is used instead of hostName.
        /// </summary>
        internal EcfNetworkStream(String hostName, int port, int timeOut, int localProxyPort, int remoteProxyPort, String certificateServerName, String ipAddresses)
        {
            this.HostName = hostName;
            this.Port = port;
            this._certificateServerName = certificateServerName;
            // When IP addresses are given, they are what the relay is asked to reach, and they are
            // also the fallback target when the relay is missing.
            string remoteHost = string.IsNullOrEmpty(ipAddresses) ? hostName : ipAddresses;
            this.InitializeByteLogger(hostName, port);
            byte[] proxyMessage = null;
            Socket socket = null;
            try
            {
                try
                {
                    // If there is not a wireless proxy present, connect to the endpoint normally
                    if (0 == localProxyPort || 0 == remoteProxyPort)
                    {
                        if (string.IsNullOrEmpty(ipAddresses))
                        {
                            // If only the server name is present, then try to connect normally.
                            socket = NetUtility.GetConnectedSocket(hostName, port);
                        }
                        else
                        {
                            if (this._byteLogger != null)
                            {
                                string hostConnectLog = string.Format("Attempting to open socket to {0} on port {1} - {2} ({3})\r\n\r\n", ipAddresses, port, DateTime.Now.ToString(), DateTime.Now.Ticks.ToString());
                                this._byteLogger.LogString(hostConnectLog);
                            }
                            // A single entry goes straight to the connect call; two or more are
                            // parsed and tried in order by NetUtility.
                            string[] ips = ipAddresses.Split(',');
                            if (ips.Length == 1)
                            {
                                // Only one Ip address in the string, just pass it along to the connect method
                                socket = NetUtility.GetConnectedSocket(ipAddresses, port);
                            }
                            else
                            {
                                // The passed in IP's is a comma separated list, call another NetUtility connect method
                                // to handle the attempt to connect in sequential order until connection successful (util failed).
                                socket = NetUtility.GetConnectedSocket(NetUtility.ParseIPAddresses(ips), port);
                            }
                        }
                    }
                    else // If there is a local proxy port specified, connect to the proxy port, then send the requested host
                    {
                        // If local proxy is actually remote, it is connected via ip, so use ip in that case instead of host name
                        string remoteHostAndPort = remoteHost + ":" + remoteProxyPort.ToString();
                        proxyMessage = Connection.Windows1252Encoding.GetBytes("  " + remoteHostAndPort);
                        int messageLength = proxyMessage.Length - 2;

                        // The prefix is only two bytes long, so a longer payload could not be
                        // framed.
                        if (messageLength > ushort.MaxValue)
                        {
                            throw new InvalidOperationException("The hostname is way too long.");
                        }

                        // Low byte first, then the high byte.
                        proxyMessage[0] = (byte)(messageLength % 256);
                        proxyMessage[1] = (byte)(messageLength / 256);

                        try
                        {
                            // Because the reason for this proxy is to relay to a device that does not know its own wireless network address,
                            // there is no alternative, other than to connect to the ip address/host name given in Argus.ECF.config
                            socket = NetUtility.GetConnectedSocket("localhost", localProxyPort);
                            // This is only set when the relay accepted the socket, so a fallback
                            // connection reports false.
                            this.ViaWirelessProxy = true; // Boolean flag to indicate that this connection was made via the local proxy
                        }
                        catch (SocketException)
                        {
                            // Dispose of the socket since the proxy wasn't found, and set reference at null since we are reconnecting
                            if (socket != null)
                            {
                                socket.Dispose();
                                socket = null;
                            }
                            // The relay header is cleared so that it is never sent to the real
                            // server after the fallback.
                            proxyMessage = null;
                            // Connect to the endpoint normally without the proxy
                            string[] fallbackIps = remoteHost.Split(',');
                            socket = fallbackIps.Length == 1
                                ? NetUtility.GetConnectedSocket(remoteHost, port)
                                : NetUtility.GetConnectedSocket(NetUtility.ParseIPAddresses(fallbackIps), port);
                        }
                    }
                }
                catch (SocketException e)
                {
                    // Every socket failure while connecting, including one from the fallback, is
                    // reported as a single connection error for hostName and port.
                    throw new EcfConnectionException(String.Format(Properties.Resources.EcfNetworkStream_ConnectFailed, hostName, port), hostName, port, e);
                }

                this.TimeCreated = DateTime.Now;
                this.LocalAddress = NetUtility.GetLocalIPAddressFromSocket(socket);
                this.RemoteAddress = NetUtility.GetRemoteIPAddressFromSocket(socket);

                if (this._byteLogger != null)
                {
                    string hostConnectLog = string.Format("Socket opened to {0} on port {1} - {2} ({3})\r\n\r\n", this.RemoteAddress, port, DateTime.Now.ToString(), DateTime.Now.Ticks.ToString());
                    this._byteLogger.LogString(hostConnectLog);
                }

                // Turn off the nagle algorithm.
                // http://www.developerfusion.co.uk/show/182/
                // This avoids delays of coalescing related to this
                // algorithm, the net effect of the old behavior was
                // around 80% reduction (500ms savings) on a logout command.
                socket.NoDelay = true;
                socket.ReceiveBufferSize = 16384;
                socket.SendBufferSize = 16384;

                // Get ready for action...
                _stream = new NetworkStream(socket, true);
            }
            catch
            {
                // The socket is released on any failure before the NetworkStream takes ownership
                // of it. After that point the stream owns it and closes it.
                if (socket != null)
                {
                    socket.Dispose();
                    socket = null;
                }
                throw;
            }

            // Timeouts are set after the connect, and the relay header is written last, so it goes
            // out under the write timeout and is logged like any other write.
            _stream.ReadTimeout = timeOut * 1000;
            _stream.WriteTimeout = timeOut * 1000;
            _timeout = timeOut * 1000; // Save a timeout member var
            if (proxyMessage != null) // If a local proxy was present, send the software id and host name
            {
                this.Write(proxyMessage, 0, proxyMessage.Length);
            }
        }

        public String HostName { get; }
        public int Port { get; }
        public IPAddress LocalAddress { get; set; }
        public IPAddress RemoteAddress { get; set; }
        public string ConnectionStep { get; set; }

        /// <summary>
        /// Gets or sets a boolean indicating whether TLS is 
        /// currently enabled
        /// </summary>
        public bool TransportLayerSecurity
        {
            get
            {
                return this._tls;
            }
            // This is a one-way switch: it can only go from false to true, once. The handshake
            // runs synchronously here and wraps the current stream.
            set
            {
                if (this._tls)
                {
                    throw new InvalidOperationException(Properties.Resources.EcfNetworkStream_TLSAlreadyEnabled);
                }

                if (!value)
                {
                    throw new InvalidOperationException(Properties.Resources.EcfNetworkStream_CannotDisableTLSAfterEnable);
                }

                SslStream stream = TryEnableTLS(() => new SslStream(this._stream, false, new RemoteCertificateValidationCallback(ValidateRemoteCertificateCallback)), this._certificateServerName, this.HostName, this.Port);

                // The stream is swapped only after a successful handshake, so a failed handshake
                // leaves the plain stream in place.
                this._stream = stream;
                this._tls = true;
            }
        }

        /// <summary>
        /// Gets or sets a boolean value indicating whether or not the stream is connected via Wireless
        /// Proxy
        /// </summary>
        public bool ViaWirelessProxy { get; set; }

        public DateTime TimeCreated { get; set; }

        public DateTime TimeAddedToPool { get; set; }

        public void Close()
        {
            Dispose();
        }   /// <summary>
            /// Writes the total number of bytes 
            /// </summary>
            /// <param name="buffer">
            /// </param>
            /// <param name="offset">
            /// </param>
            /// <param name="length">
            /// </param>

        public void Write(byte[] buffer, int offset, int length)
        {
            // Writes go to the byte log before being sent, so a failed send still shows up in the
            // log.
            if (this._disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            if (this.ByteLogger != null)
            {
                this.ByteLogger.LogWrite(buffer, offset, length);
            }

            try
            {
                _stream.Write(buffer, offset, length);
            }
            catch (System.IO.IOException e)
            {
                // Any IO failure closes the stream, which cannot be reused afterwards.
                Close();

                String message = Properties.Resources.EcfNetworkStream_WriteFailed;
                if (!String.IsNullOrEmpty(this.ConnectionStep))
                {
                    message += " Connection Step: " + this.ConnectionStep + ".";
                }

                throw new EcfConnectionException(message, HostName, Port, e.InnerException, "15104");
            }
        }

        /// <summary>
        /// Util method for writing a memory stream to another stream. The global stream is then ignored.
        /// </summary>
        /// <param name="stream"></param>
        public void Write(System.IO.MemoryStream stream)
        {
            // GetBuffer avoids a copy. Only Length bytes are sent, and the unused capacity beyond
            // that is skipped.
            Write(stream.GetBuffer(), 0, (int)stream.Length);
        }

        /// <summary>
        /// endTime is an absolute deadline in DateTime ticks, where 1 ms is 10,000 ticks. The
        /// method blocks until exactly length bytes have been placed at startOffset, or it fails.
        /// </summary>
        public void Read(byte[] buffer, int startOffset, int length, long endTime)
        {
            if (this._disposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            try
            {
                int amount = startOffset;
                while (amount - startOffset < length)
                {
                    // The name says milli, but the value is in ticks. When less than one
                    // millisecond remains, the read fails as a timeout.
                    long milliLeft = endTime - DateTime.Now.Ticks;

                    if (milliLeft < 10000)
                    {
                        throw new System.IO.IOException("", new SocketException(10060)); // timed out
                    }

                    // Stash our timeout value so that this blocking
                    // call will expire on our total execution timeout.
                    _stream.ReadTimeout = (int)(milliLeft / 10000);

                    // The per-call timeout is what is left of the overall deadline. For example,
                    // 25,000,000 ticks left gives 2500 ms.
                    int numBytesReceived = _stream.Read(buffer, amount, length - amount + startOffset);
                    // if we didn't get any data on the read
                    if (numBytesReceived == 0)
                    {
                        // then the connection is broken
                        throw new System.IO.IOException("", new SocketException(10054));
                    }
                    // amount is an absolute index into the buffer, not a count. The loop ends once
                    // amount minus startOffset reaches length.
                    amount += numBytesReceived;
                }

                // Reset this stream's timeout value upon read complete.
                _stream.ReadTimeout = _timeout;
            }
            catch (System.IO.IOException ioException)
            {
                Close();

                String message;
                String errorCode;

                // The code 15107 is used for timeouts and 15110 for every other read failure. Both
                // close the stream.
                if (IsTimeoutException(ioException.InnerException))
                {
                    message = Properties.Resources.EcfNetworkStream_ReadTimedOut;
                    errorCode = "15107";
                }
                else
                {
                    message = Properties.Resources.EcfNetworkStream_ReadFailed;
                    errorCode = "15110";
                }

                if (!String.IsNullOrEmpty(this.ConnectionStep))
                {
                    message += " Connection Step: " + this.ConnectionStep + ".";
                }

                throw new EcfConnectionException(message, HostName, Port, ioException.InnerException, errorCode);
            }

            // Only fully completed reads are logged.
            if (this.ByteLogger != null)
            {
                this.ByteLogger.LogRead(buffer, startOffset, length);
            }
        }

        /// <summary>
        /// The optimal method of reading data off the network stream is through a memory stream.  This function makes sure
        /// that the requested amount of information is read into the memory stream and then advances the memory stream position.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="size"></param>
        public void Read(System.IO.MemoryStream stream, int size, long endTime)
        {
            // The stream is grown first so that GetBuffer has room for size bytes at Position.
            // Position is advanced only after the read succeeds.
            stream.SetLength(stream.Position + size);
            Read(stream.GetBuffer(), (int)stream.Position, size, endTime);
            stream.Position += size;
        }

        public ByteLogger ByteLogger
        {
            get
            {
                return this._byteLogger;
            }
        }

        public bool Disposed
        {
            get
            {
                return this._disposed;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        private ByteLogger _byteLogger;
        private System.IO.Stream _stream;
        private readonly int _timeout; // Stash away a timeout value 
        private readonly string _certificateServerName;
        private bool _tls;
        private bool _disposed;
        /// <summary>
        /// This value is compared against SocketException.ErrorCode as a second way to detect a
        /// timeout.
        /// </summary>
        private const int TimeoutErrorCode = 1460;
        private const int TLSMaxTries = 3;

        /// <summary>
        /// Tries to enable TLS.  Treats certain errors as recoverable and will retry a specified
        /// number of times before exiting with an error.
        /// </summary>
        /// <param name="createStream">Gives a new SslStream for each try, as a failed one cannot authenticate again.</param>
        /// <param name="certificateServerName"></param>
        /// <param name="hostName"></param>
        /// <param name="port"></param>
        internal static SslStream TryEnableTLS(Func<SslStream> createStream, String certificateServerName, String hostName, int port)
        {
            // The handshake is tried at most three times, and only when the inner cause is a
            // Win32Exception. Any other failure is thrown at once.
            SslStream ss = null;
            int tries = 1;
            while (tries <= TLSMaxTries)
            {
                ss = createStream();
                try
                {
                    // When set, the certificate server name overrides the host name as the name
                    // the certificate must match.
                    ss.AuthenticateAsClient(String.IsNullOrEmpty(certificateServerName) ? hostName : certificateServerName);
                    break;
                }
                catch (AuthenticationException e) when (e.InnerException is Win32Exception)
                {
                    if (tries >= TLSMaxTries)
                    {
                        throw new EcfConnectionException(Properties.Resources.EcfNetworkStream_EnableTLSFailed + e.Message, hostName, port, e);
                    }
                    tries++;
                    continue;
                }
            }
            return ss;
        }


        private static bool IsTimeoutException(Exception ex)
        {
            SocketException socketException = ex as SocketException;
            if (socketException is null)
            {
                return false;
            }

            // It appears that different operating systems / .NET versions behave differently,
            // and use these two different properties to hold the information we need.
            return socketException.ErrorCode == TimeoutErrorCode ||
                   socketException.SocketErrorCode == SocketError.TimedOut;
        }

        /// <summary>
        /// A certificate is rejected on any policy error, and also when its chain does not build
        /// with online revocation checking. The online check can need network access to the issuing
        /// authority.
        /// </summary>
        public bool ValidateRemoteCertificateCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Don't accept a certificate with any errors
            if (sslPolicyErrors != SslPolicyErrors.None)
            {
                return false;
            }

            // Check the entire certificate chain for certificates revoked by their certificate
            // authority
            chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
            if (!chain.Build(new X509Certificate2(certificate)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Initializes the byte logger
        /// </summary>
        /// <param name="hostName">
        /// </param>
        /// <param name="port">
        /// </param>
        private void InitializeByteLogger(String hostName, int port)
        {
            // Logging only starts when tracing is enabled and the directory, after %VAR%
            // expansion, already exists. Otherwise _byteLogger stays null and every log call is
            // skipped.
            if (InternalConnection.LogNetworkBytes && 
                !string.IsNullOrEmpty(InternalConnection.NetworkTrafficLoggingDirectory))
            {
                string directory = InternalConnection.NetworkTrafficLoggingDirectory;
                if (directory.IndexOf("%") >= 0)
                {
                    directory = Environment.ExpandEnvironmentVariables(directory);
                }

                if (System.IO.Directory.Exists(directory))
                {
                    this._byteLogger = new ByteLogger(directory, hostName + "-" + port, Connection.Windows1252Encoding);
                }
            }
        }

        /// <summary>
        /// Safe to call more than once. Errors from closing the stream or the log are ignored, so
        /// the object always ends up marked as disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (this._stream != null)
                    {
                        try
                        {
                            this._stream.Close();
                        }
                        catch { }
                    }

                    if (this._byteLogger != null)
                    {
                        try
                        {
                            this._byteLogger.Close();
                        }
                        catch { }
                    }
                }
                this._disposed = true;
            }
        }
    }
}
