using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;

namespace DorroRio.Communication.Internal
{
	/// <summary>
	/// An object encapsulating the properties and usage of Epic's proprietary extension of TCP/IP communications. This communication is over a TCP/IP stream.
	/// </summary>
	internal sealed class EcfNetworkStream : INetworkStream
	{
		/// <summary>
		/// Compared with SocketException.ErrorCode in IsTimeoutException, next to
		/// SocketError.TimedOut.
		/// </summary>
		private const int TimeoutErrorCode = 1460;
		/// <summary>
		/// Total handshake attempts, the first one included.
		/// </summary>
		private const int TLSMaxTries = 3;
		private ByteLogger _byteLogger;
		private Stream _stream;
		private readonly int _timeout;
		private readonly string _certificateServerName;
		private bool _tls;
		private bool _tlsRequireCrl;
		private bool _tlsSkippedCrl;
		private bool _disposed;

		/// <summary>
		/// timeOut is in seconds. If the local relay refuses the connection, the stream connects
		/// directly to port and sends no preamble.
		/// </summary>
		internal EcfNetworkStream(string hostName, int port, int timeOut, int localProxyPort, int remoteProxyPort, string certificateServerName, string ipAddresses)
		{
			HostName = hostName;
			Port = port;
			_certificateServerName = certificateServerName;

			//if the IP addresses are not passed in, use the host name
			string hostString = String.IsNullOrEmpty(ipAddresses)
				                    ? hostName
				                    : ipAddresses;

			InitializeByteLogger(hostName, port);

			byte[] preamble = null;
			Socket sock = null;
			try
			{
				try
				{
					// Either proxy port being 0 means a direct connection without the relay.
					if (localProxyPort == 0 || remoteProxyPort == 0)
					{
						if (string.IsNullOrEmpty(ipAddresses))
							sock = NetUtility.GetConnectedSocket(hostName, port);
						else
						{
							if (_byteLogger != null)
							{
								_byteLogger.LogString("Attempting to open socket to " + ipAddresses +
								                      " on port " +
								                      port + " - " + DateTime.Now + " (" +
								                      DateTime.Now.Ticks + ")" + "\r\n\r\n");
							}
							// A single entry is passed through as text; several are parsed first.
							string[] remoteAddressesStrings = ipAddresses.Split(',');
							if (remoteAddressesStrings.Length == 1)
							{
								sock = NetUtility.GetConnectedSocket(ipAddresses, port);
							}
							else
							{
								IPAddress[] remoteAddresses = NetUtility.ParseIPAddresses(remoteAddressesStrings);
								sock = NetUtility.GetConnectedSocket(remoteAddresses, port);
							}
						}
					}
					else
					{
						string hostPlusPort = hostString + ":" + remoteProxyPort;

						// The two leading spaces are placeholders for a little-endian 16-bit count
						// of the bytes after them.
						preamble = Connection.Windows1252Encoding.GetBytes("  " + hostPlusPort);
						int preambleLength = preamble.Length - 2;
						// Two bytes cannot count past 65535.
						if (preambleLength > 65535)
						{
							throw new InvalidOperationException("The hostname is way too long.");
						}

						// Example: a 9-byte "db01:7000" gives 9 and 0; 300 bytes gives 44 and 1.
						preamble[0] = (byte)(preambleLength % 256);
						preamble[1] = (byte)(preambleLength / 256);

						try
						{
							// Set only after the relay accepts, so a fallback connection leaves it
							// false.
							sock = NetUtility.GetConnectedSocket("localhost", localProxyPort);
							ViaWirelessProxy = true;
						}
						catch (SocketException)
						{
							// Supplied proxy port was not responding
							if (sock != null)
							{
								sock.Dispose();
								sock = null;
							}
							preamble = null;
							string[] fallbackAddressStrings = hostString.Split(',');
							sock = fallbackAddressStrings.Length == 1
								       ? NetUtility.GetConnectedSocket(hostString, port)
								       : NetUtility.GetConnectedSocket(NetUtility.ParseIPAddresses(fallbackAddressStrings), port);
						}
					}
				}
				catch (SocketException socketEx)
				{
					throw new EcfConnectionException(
						string.Format(Properties.Resources.EcfNetworkStream_ConnectFailed,
						              hostName,
						              port),
						hostName,
						port,
						socketEx);
				}
				TimeCreated = DateTime.Now;

				LocalAddress = NetUtility.GetLocalIPAddressFromSocket(sock);
				RemoteAddress = NetUtility.GetRemoteIPAddressFromSocket(sock);
				if (_byteLogger != null)
				{
					_byteLogger.LogString("Socket opened to " + RemoteAddress + " on port " +
					                      port + " - " + DateTime.Now + " (" +
					                      DateTime.Now.Ticks + ")" + "\r\n\r\n");
				}
				// Disable Nagle algorithm and set io-queue sizes
				sock.NoDelay = true;
				sock.ReceiveBufferSize = 16384;
				sock.SendBufferSize = 16384;
				// Passing true gives the NetworkStream ownership of the socket, so closing _stream
				// closes it. Until this line the catch below must dispose the socket.
				_stream = new NetworkStream(sock, true);
			}
			catch
			{
				if (sock != null)
				{
					sock.Dispose();
					sock = null;
				}
				throw;
			}

			// .NET Framework uses milliseconds for read-write timeouts
			_stream.ReadTimeout = timeOut*1000;
			_stream.WriteTimeout = timeOut*1000;
			// Example: 30 becomes 30000 ms. Read shortens ReadTimeout for each call and then
			// restores this value.
			_timeout = timeOut*1000;

			// write the preamble
			if (preamble != null)
			{
				// Goes through Write after the timeouts are set, so the preamble is logged and
				// bounded by the write timeout.
				Write(preamble, 0, preamble.Length);
			}
		}

		/// <summary>
		/// The server host name the network stream was opened with.
		/// </summary>
		public string HostName
		{
			get;
		}

		/// <summary>
		/// The server port the network stream was opened with.
		/// </summary>
		public int Port
		{
			get;
		}

		/// <summary>
		/// The local IP address communication is coming from.
		/// </summary>
		public IPAddress LocalAddress
		{
			get;
			set;
		}

		/// <summary>
		/// The remote IP address this stream is currently connected with.
		/// </summary>
		public IPAddress RemoteAddress
		{
			get;
			set;
		}

		/// <summary>
		/// String representation of current step of current connection. Used when building bulk RPC.
		/// </summary>
		public string ConnectionStep
		{
			get;
			set;
		}

		/// <summary>
		/// Whether to enable transport layer security on communications.
		/// Once transport layer security is enabled, it cannot be reverted.
		/// </summary>
		public bool TransportLayerSecurity
		{
			get
			{
				return _tls;
			}
			// One-way: setting it a second time, or to false, throws. If the handshake throws,
			// _stream is not replaced and _tls stays false.
			set
			{
				if (_tls)
				{
					throw new InvalidOperationException(Properties.Resources.EcfNetworkStream_TLSAlreadyEnabled);
				}
				if (!value)
				{
					throw new InvalidOperationException(Properties.Resources.EcfNetworkStream_CannotDisableTLSAfterEnable);
				}
				// The callback reads TlsRequireCrl during the handshake, so set it before this.
				var ss = TryEnableTLS(() => new SslStream(_stream, false, ValidateRemoteCertificateCallback), _certificateServerName, HostName, Port);
				_stream = ss;
				_tls = true;
			}
		}

		/// <summary>
		/// Set this to true before enabling TLS to prevent connections if the Certificate Revocation list is not available or updated.
		/// </summary>
		public bool TlsRequireCrl
		{
			get
			{
				return _tlsRequireCrl;
			}
			set
			{
				_tlsRequireCrl = value;
			}
		}

		/// <summary>
		/// If TlsRequireCrl is false, TLS will be enabled even if the CRL is unknown or unobtainable.
		/// When TLS is enabled, check this flag to determine whether the CRL was skipped during verification.
		/// </summary>
		public bool TlsSkippedCrl
		{
			get
			{
				return _tlsSkippedCrl;
			}
		}

		/// <summary>
		/// Whether the communication is going through a wireless proxy.
		/// </summary>
		public bool ViaWirelessProxy
		{
			get;
			set;
		}

		/// <summary>
		/// When the network stream was created.
		/// </summary>
		public DateTime TimeCreated
		{
			get;
			set;
		}

		/// <summary>
		/// When this stream was added to a connection pool, if it is being maintained inside a pool.
		/// </summary>
		public DateTime TimeAddedToPool
		{
			get;
			set;
		}

		/// <summary>
		/// Closes the network stream, along with the underlying socket connection.
		/// </summary>
		public void Close()
		{
			Dispose();
		}

		/// <summary>
		/// Copies bytes from a byte array to the network stream.
		/// </summary>
		/// <param name="buffer">The byte array to read from.</param>
		/// <param name="offset">The byte offset in the buffer to start reading from.</param>
		/// <param name="length">The maximum number of bytes to write.</param>
		public void Write(byte[] buffer, int offset, int length)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
			// Log before attempting write so partial write is logged if exception is thrown
			if (ByteLogger != null)
			{
				ByteLogger.LogWrite(buffer, offset, length);
			}

			try
			{
				_stream.Write(buffer, offset, length);
			}
			catch (IOException ex)
			{
				// An IOException mark the socket dead.
				Close();

				// The stream is already closed, so any later Read or Write throws
				// ObjectDisposedException.
				var message = Properties.Resources.EcfNetworkStream_WriteFailed;
				if (!string.IsNullOrEmpty(ConnectionStep))
				{
					message += " Connection Step: " + ConnectionStep + ".";
				}

				throw new EcfConnectionException(message, HostName, Port, ex.InnerException, "15104");
			}
		}

		/// <summary>
		/// Copies bytes from a memory stream to the network stream.
		/// </summary>
		/// <param name="stream">The memory to write from.</param>
		public void Write(MemoryStream stream)
		{
			Write(stream.GetBuffer(), 0, (int)stream.Length);
		}

		/// <summary>
		/// Reads a specified number of bytes from the network stream into a byte array.
		/// </summary>
		/// <param name="buffer">The byte array to write to.</param>
		/// <param name="startOffset">The byte offset in the array to write to.</param>
		/// <param name="length">The number of bytes to read.</param>
		/// <param name="endTime">The specific time for timeout to occur.</param>
		public void Read(byte[] buffer, int startOffset, int length, long endTime)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}

			var off = startOffset;
			try
			{
				while (off - startOffset < length)
				{
					// Check for overall exceeding timeout
					var timeRemaining = endTime - DateTime.Now.Ticks;
					// Example: 2.5 s left is 25,000,000 ticks, giving a ReadTimeout of 2500. Less
					// than 1 ms left counts as a timeout, so ReadTimeout is never set below 1.
					if (timeRemaining < TimeSpan.TicksPerMillisecond)
					{
						throw new IOException("", new SocketException((int)SocketError.TimedOut));
					}

					// Shorten socket timeout as necessary so we don't exceed the operation timeout
					_stream.ReadTimeout = (int)(timeRemaining / TimeSpan.TicksPerMillisecond);

					// Asks only for the bytes still missing. off is an absolute index, so off -
					// startOffset is the count read so far.
					var count = _stream.Read(buffer, off, length - off + startOffset);
					if (count == 0)
					{
						// If Read returns 0 it means the connection has been closed.
						throw new IOException("", new SocketException((int)SocketError.ConnectionReset));
					}
					off += count;
				}
				_stream.ReadTimeout = _timeout; //restore original timeout value
			}
			catch (IOException ex)
			{
				Close();
				var message = "";
				var error = "";
				if (IsTimeoutException(ex.InnerException))
				{
					message = Properties.Resources.EcfNetworkStream_ReadTimedOut;
					error = "15107";
				}
				else
				{
					message = Properties.Resources.EcfNetworkStream_ReadFailed;
					error = "15110";
				}

				if (!string.IsNullOrEmpty(ConnectionStep))
				{
					message += " Connection Step: " + ConnectionStep + ".";
				}

				throw new EcfConnectionException(message, HostName, Port, ex.InnerException, error);
			}

			// Logged only after every byte has arrived, so a failed read leaves no read entry.
			if (ByteLogger != null)
			{
				ByteLogger.LogRead(buffer, startOffset, length);
			}
		}

		/// <summary>
		/// Reads a specified number of bytes from the network stream into a memory stream.
		/// </summary>
		/// <param name="stream">The memory stream to read into.</param>
		/// <param name="size">The number of bytes to read.</param>
		/// <param name="endTime">The specific time for timeout to occur.</param>
		public void Read(MemoryStream stream, int size, long endTime)
		{
			// Increase length by size, which forces length to be up at least as high as position.
			// Then read into the existing buffer directly, at the position, as many bytes as we need.
			stream.SetLength(stream.Position + size);
			// GetBuffer returns the internal array, which SetLength made at least Position + size
			// long. Example: Position 10 and size 4 fill indices 10 to 13 and leave Position at
			// 14. If Read throws, Length is already extended but Position is not.
			Read(stream.GetBuffer(), (int)stream.Position, size, endTime);
			stream.Position += size;
		}

		#region Private Properties and Methods

		/// <summary>
		/// The byte logger the stream was opened with.
		/// </summary>
		public ByteLogger ByteLogger
		{
			get
			{
				return _byteLogger;
			}
		}

		public bool Disposed
		{
			get
			{
				return _disposed;
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}

		private void Dispose(bool disposing)
		{
			// Repeated calls do nothing. Close errors are swallowed and _disposed is set
			// regardless.
			if (!_disposed)
			{
				if (disposing)
				{
					if (_stream != null)
					{
						try
						{
							_stream.Close();
						}
						catch
						{
						}
					}
					if (_byteLogger != null)
					{
						try
						{
							_byteLogger.Close();
						}
						catch
						{
						}
					}
				}
				_disposed = true;
			}
		}


		internal static SslStream TryEnableTLS(
			Func<SslStream> createStream,
			string certificateServerName,
			string hostName,
			int port)
		{
			// Only authentication failures wrapping a Win32Exception are retried; other exceptions
			// leave at once. The certificate is matched against certificateServerName, or hostName
			// when that is empty. Each try gets a new SslStream, as a failed one cannot
			// authenticate again.
			SslStream ss = null;
			int tries = 1;
			while (tries <= TLSMaxTries)
			{
				ss = createStream();
				try
				{
					ss.AuthenticateAsClient(
						string.IsNullOrEmpty(certificateServerName)
							? hostName
							: certificateServerName);
				}
				catch (AuthenticationException ex) when (ex.InnerException is Win32Exception)
				{
					if (tries >= TLSMaxTries)
					{
						throw new EcfConnectionException(
							Properties.Resources.EcfNetworkStream_EnableTLSFailed + ex.Message,
							hostName,
							port,
							ex);
					}
					tries++;
					continue;
				}
				break;
			}
			return ss;
		}

		private static bool IsTimeoutException(Exception ex)
		{
			var socketException = ex as SocketException;
			if (socketException == null)
			{
				return false;
			}
			return socketException.ErrorCode == TimeoutErrorCode ||
			       socketException.SocketErrorCode == SocketError.TimedOut;
		}

		// All status flags except those tolerated when the revocation status cannot be determined.
		const X509ChainStatusFlags AllowedStatusComparator = ~(
			X509ChainStatusFlags.RevocationStatusUnknown |
			X509ChainStatusFlags.OfflineRevocation
			);

		/// <summary>
		/// Any policy error rejects. The chain is then rebuilt with online revocation. If that
		/// fails, TlsRequireCrl rejects; otherwise only unknown or offline revocation status is
		/// tolerated, and TlsSkippedCrl is set.
		/// </summary>
		public bool ValidateRemoteCertificateCallback(
			object sender,
			X509Certificate certificate,
			X509Chain chain,
			SslPolicyErrors sslPolicyErrors)
		{
			if (sslPolicyErrors != SslPolicyErrors.None)
			{
				// Some policy error occurred that prevents enabling TLS.
				// This includes errors about expired or invalid certificates,
				// mismatching IP address or hostname, etc.
				// These are security blocking errors.
				return false;
			}

			var cert2 = new X509Certificate2(certificate);

			// Clients must do online revocation checks
			// so we can deny access immediately for revoked
			// keys, thus not allowing for replay attacks.
			chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;

			// Rebuild the chain with online revocation checking.
			if (!chain.Build(cert2))
			{
				// If CRL is required, then don't allow TLS if the CRL wasn't verified.
				if (_tlsRequireCrl)
				{
					return false;
				}

				// Example: RevocationStatusUnknown | OfflineRevocation masks to 0 and passes;
				// NotTimeValid keeps a bit and rejects.
				foreach (var chainStatus in chain.ChainStatus)
				{
					// Inspect any remaining status flags that are problematic,
					// which aren't tolerated by the preceding Comparator.
					if (chainStatus.Status != X509ChainStatusFlags.NoError
					    && (chainStatus.Status & AllowedStatusComparator) != 0)
					{
						return false;
					}
				}

				// Never reset to false once set.
				_tlsSkippedCrl = true;
			}

			return true;
		}

		private void InitializeByteLogger(string hostName, int port)
		{
			// Instantiate a byteLogger if requested
			if (InternalConnection.LogNetworkBytes &&
			    !String.IsNullOrEmpty(InternalConnection.NetworkTrafficLoggingDirectory))
			{
				var directory = InternalConnection.NetworkTrafficLoggingDirectory;

				if (directory.IndexOf("%", StringComparison.Ordinal) >= 0)
				{
					directory = Environment.ExpandEnvironmentVariables(directory);
				}

				// A missing directory silently disables logging; nothing is created.
				if (Directory.Exists(directory))
				{
					_byteLogger = new ByteLogger(directory, hostName + "-" + port, Connection.Windows1252Encoding);
				}
			}
		}
		#endregion //Private Properties and Methods
	}
}
