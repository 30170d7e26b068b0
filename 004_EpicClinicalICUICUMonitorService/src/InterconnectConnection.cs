/*
 * Keeps one TLS connection open to a server and restarts it after every drop. A BackgroundWorker
 * connects, turns on TCP keep-alives, authenticates with an AUTH line and then loops every 100 ms,
 * sending queued outgoing messages until it is cancelled or the link closes. In parallel, chained
 * asynchronous reads split incoming text into lines and gather notification messages, which are
 * passed to the WPF dispatcher. Each time the worker ends, the completion handler sets Status to
 * Critical and starts a 50-second timer that builds a new worker. The connection status is static,
 * so every instance shares it.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Threading;
using Epic.Clinical.ICU.PerformanceUtilities;

using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

using Epic.Clinical.ICU.ServiceObjects;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
	public class InterconnectConnection : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Idle time before the first keep-alive probe: 120 * 1000 = 120000 ms, which is two
		/// minutes. The next constant sets the gap between probes.
		/// </summary>
		private const int KEEP_ALIVE_TIME_IN_MILLISECONDS = 120 * 1000; // in milliseconds
		private const int KEEP_ALIVE_INTERVAL_IN_MILLISECONDS = 1000;   // in milliseconds

		/// <summary>
		/// Static, so every instance reads and writes one shared status through the Status
		/// property.
		/// </summary>
		private static ConnectionStatus _status;

		/// <summary>
		/// Wrapped by Queue.Synchronized and drained on the worker thread by
		/// CheckForOutgoingEvents.
		/// </summary>
		private System.Collections.Queue OutgoingMessages;
		private BackgroundWorker _TCPStreamWorker;
		private string _server;
		private int _port;
		private TimeSpan _retryInterval = new TimeSpan(0, 1, 0);
		/// <summary>
		/// Incremented each time the worker ends and reset to 0 after a successful authentication.
		/// </summary>
		private int _retries;
		/// <summary>
		/// Reused by every BeginRead; the next read starts only after the previous callback
		/// finishes parsing, so only one read uses it at a time.
		/// </summary>
		private byte[] _readBuffer;
		private StringBuilder _messageBuffer;
		/// <summary>
		/// This buffer and the flag below keep parser state between read callbacks, so a
		/// notification split across reads keeps building.
		/// </summary>
		private StringBuilder _notificationBuffer;
		private bool _notificationMessage;
		/// <summary>
		/// Set on the read-callback thread when the server closes the stream and polled by the
		/// worker loop.
		/// </summary>
		private bool _serverClosedConnection;

		public event PropertyChangedEventHandler PropertyChanged;

		public ConnectionStatus Status
		{
			get { return InterconnectConnection._status; }
			// Raises PropertyChanged only when the value changes, with a null sender.
			set
			{
				if (InterconnectConnection._status == value)
					return;
				InterconnectConnection._status = value;
				PropertyChangedEventHandler changedEventHandler = this.PropertyChanged;
				if (changedEventHandler == null)
					return;
				changedEventHandler(null, new PropertyChangedEventArgs("Status"));
			}
		}

		public InterconnectConnection(string server, int port)
		{
			_server = server;
			_port = port;
			_readBuffer = new byte[4096];
			_messageBuffer = new StringBuilder();
			OutgoingMessages = Queue.Synchronized(new Queue());
			Status = ConnectionStatus.Initializing;
			TCPWorkerSetup();
		}

		/// <summary>
		/// Synchronized locks on this instance, so setup from the constructor and setup from a
		/// timer restart cannot overlap. A previous worker is only asked to cancel; its loop sees
		/// the request within about 100 ms.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		private void TCPWorkerSetup()
		{
			if (_TCPStreamWorker != null)
			{
				_TCPStreamWorker.CancelAsync();
				_TCPStreamWorker.Dispose();
				_TCPStreamWorker = null;
			}
			_TCPStreamWorker = new BackgroundWorker();
			_TCPStreamWorker.DoWork += (new DoWorkEventHandler(TCPStreamWork));
			// RunWorkerCompleted fires on every exit of TCPStreamWork, including failed connects,
			// so each exit schedules a reconnect.
			_TCPStreamWorker.RunWorkerCompleted += (new RunWorkerCompletedEventHandler(TCPStreamError));
			_TCPStreamWorker.WorkerSupportsCancellation = (true);
			_TCPStreamWorker.RunWorkerAsync();
		}

		private void TCPStreamWork(object s, DoWorkEventArgs a)
		{
			BackgroundWorker worker = s as BackgroundWorker;
			if (worker == null)
				return;

			SslStream secureStream = null;
			Socket socket = null;
			string message;
			
			try
			{
				MessageLogging.Log("Connecting to Interconnect server " + _server + ":" + _port.ToString(), 
								   System.Diagnostics.TraceEventType.Verbose, LogEntryType.TechnicalPerformance, false);
				// Connect, keep-alive setup and TLS handshake share one try block; any failure
				// closes whatever was already created and ends the worker.
				socket = DorroRio.NetUtility.GetConnectedSocket(_server, _port);

				// Turn ON TCP keep-alives (see http://msdn.microsoft.com/en-us/library/system.net.sockets.tcplistener.server.ioctl%28v=vs.80%29.aspx)
				socket.IOControl(IOControlCode.KeepAliveValues, TcpKeepAliveValues(), null); 

				var validationCallback = new RemoteCertificateValidationCallback(OnCertificateValidation);
				// With leaveInnerStreamOpen set to false, closing the SslStream also closes the
				// NetworkStream.
				secureStream = new SslStream(new NetworkStream(socket), false, validationCallback);
				secureStream.AuthenticateAsClient(_server);
			}
			catch (Exception e)
			{
				MessageLogging.Log("Unable to connect to Interconnect server.", e.ToString(), 
								   System.Diagnostics.TraceEventType.Warning, LogEntryType.Error, false);
				CloseConnection(secureStream, socket);
				return;
			}

			// Authentication reads its reply synchronously, before BeginRead starts, so
			// ReadCallback does not consume the reply line.
			if (!SendValidationMessage(secureStream, out message))
			{
				MessageLogging.Log("Unable to connect to Interconnect server, couldn't validate workstation.", message, 
								   System.Diagnostics.TraceEventType.Warning, LogEntryType.Error, false);
				CloseConnection(secureStream, socket);
				return;
			}

			MessageLogging.Log("Connected to Interconnect.", System.Diagnostics.TraceEventType.Verbose,
							   LogEntryType.TechnicalPerformance, false);

			// Cleared before the first read so a true value left from an earlier connection does
			// not end this loop at once.
			_serverClosedConnection = false;
			secureStream.BeginRead(_readBuffer, 0, _readBuffer.Length, new AsyncCallback(ReadCallback), secureStream);
			
			// (Re)set some values for a successful connection
			_retries = 0;
			Status = ConnectionStatus.Connected;

			// The only way to notice that the server has terminated the connection was to retry reading again and becoming a
			// troublesome and letting the OS decide it was time to notice it was disconnected which could take >10 seconds from the event.
			while (true)
			{
				if (worker.CancellationPending)
				{
					MessageLogging.Log("Disconnected from Interconnect, connection cancelled.", System.Diagnostics.TraceEventType.Verbose,
									   LogEntryType.Error, false);
					CloseConnection(secureStream, socket);
					return;
				}
				else if (!socket.Connected || _serverClosedConnection)
				{
					MessageLogging.Log("Disconnected from Interconnect.", System.Diagnostics.TraceEventType.Verbose,
									   LogEntryType.Error, false);
					CloseConnection(secureStream, socket);
					return;
				}

				// Outgoing writes happen here on the worker thread, while reads finish on callback
				// threads.
				CheckForOutgoingEvents(secureStream);
				System.Threading.Thread.Sleep(100);
			} 
		}

		/// <summary>
		/// Either argument may be null when setup failed before that object was created.
		/// </summary>
		private static void CloseConnection(SslStream secureStream, Socket socket)
		{
			if (secureStream != null)
				secureStream.Close();
			if (socket != null)
				socket.Close();
		}

		// keep the connection alive forever, or until the socket is closed even if there is no data being sent.
		// otherwise the TCP server will just close connection for inactivity after 15minutes or so.
		private static byte[] TcpKeepAliveValues()
		{
			// Builds the 12-byte keep-alive structure from three 4-byte ints in machine byte
			// order: on flag 1, idle time 120000 and interval 1000.
			List<byte> arr = new List<byte>();
			arr.AddRange(BitConverter.GetBytes((int)1));
			arr.AddRange(BitConverter.GetBytes((int)InterconnectConnection.KEEP_ALIVE_TIME_IN_MILLISECONDS));
			arr.AddRange(BitConverter.GetBytes((int)InterconnectConnection.KEEP_ALIVE_INTERVAL_IN_MILLISECONDS));

			return arr.ToArray();
		}

		private void ReadCallback(IAsyncResult ar)
		{
			SslStream s = (SslStream)ar.AsyncState;
			int bytesRead = -1;
			try
			{
				bytesRead = s.EndRead(ar);
				// EndRead returns 0 when the remote side has closed the stream.
				if (bytesRead == 0)
				{
					// The server closed the connection; the worker loop ends it and a reconnect follows.
					_serverClosedConnection = true;
					return;
				}
				// Decodes only the bytes from this read and appends them to the pending text,
				// which may still hold a partial line.
				Decoder decoder = Encoding.UTF8.GetDecoder();
				char[] chars = new char[decoder.GetCharCount(_readBuffer, 0, bytesRead)];
				decoder.GetChars(_readBuffer, 0, bytesRead, chars, 0);
				_messageBuffer.Append(chars);

				// Convert to string so we can sanitize the stream (repeat common lookup bugs can be pretty bad, eg. 28 alerts per patient at admission)
				string buffer = _messageBuffer.ToString();

				// Each complete line up to '\n' is processed; text after the last '\n' stays
				// pending.
				var index = buffer.IndexOf('\n');
				while (index != -1)
				{
					var message = buffer.Substring(0, index);
					message = message.Trim('\r');

					// A line starting with "400" opens a notification. The lines after it are
					// joined with no separator until a line that is just ".". For example, "400
					// x", "A", "B", "." passes "AB" to HandleNotificationMessage.
					if (_notificationMessage)
					{
						// in a notification message until the line is terminated by '.'
						if (message == ".")
						{
							HandleNotificationMessage(_notificationBuffer.ToString());
							_notificationMessage = false;
						}
						_notificationBuffer.Append(message);
					}
					// ECF messages all start with numbers
					else if (message.StartsWith("400"))
					{
						_notificationBuffer = new System.Text.StringBuilder();
						_notificationMessage = true;
						_messageBuffer.Remove(0, index);
					}
					else
					{
						// invalid message, skip it
						MessageLogging.Log("Invalid notification message: " + message, System.Diagnostics.TraceEventType.Warning, LogEntryType.Error, false);
						_notificationMessage = false;
					}

					if (index == buffer.Length)
					{
						buffer = "";
						break;
					}
					else
					{
						// Drops the handled line and its '\n'.
						buffer = buffer.Substring(index + 1);
					}
					index = buffer.IndexOf('\n');
				}

				// Keeps the unfinished tail for the next callback and starts the next read. When
				// an exception is caught below, no new read is started.
				_messageBuffer = new StringBuilder(buffer);
				s.BeginRead(_readBuffer, 0, _readBuffer.Length, new AsyncCallback(ReadCallback), s);
			}
			catch (Exception e)
			{
				MessageLogging.Log("Error communicating with Interconnect server.", e.ToString(), 
								   System.Diagnostics.TraceEventType.Warning, LogEntryType.Error, false);
			}			
		}
		private void HandleNotificationMessage(string message)
		{
			// Runs NotificationManager.FireEvent on the WPF application's dispatcher thread, so
			// System.Windows.Application.Current must be set.
			System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action<MonitorEvent>(NotificationManager.FireEvent), new MonitorEvent(message));
		}

		/// <summary>
		/// Reads one byte at a time up to '\n' or the end of the stream, turning each byte straight
		/// into a char.
		/// </summary>
		private bool StreamReadLine(SslStream stream, out string message)
		{
			message = null;
			StringBuilder line = new StringBuilder();
			int b = -1;
			try
			{
				while ((b = stream.ReadByte()) != -1 && b != '\n')
					line.Append((char)b);
				// message is null only when the stream ended before any byte arrived; the method
				// still returns true in that case.
				message = (b == -1 && line.Length == 0) ? null : line.ToString().TrimEnd('\r');
			}
			catch (Exception e)
			{
				MessageLogging.Log("Error communicating with Interconnect server.", e.ToString(),
								   System.Diagnostics.TraceEventType.Warning, LogEntryType.Error, false);
				return false;
			}

			return true;
		}

		private void CheckForOutgoingEvents(SslStream stream)
		{
			try
			{
				lock (OutgoingMessages)
				{
					while (OutgoingMessages.Count > 0)
					{
						// Items are sent in first-in, first-out order and null items are skipped.
						object item = OutgoingMessages.Dequeue();
						if (item != null)
						{
							string message = item.ToString();
							SendTCPMessage(stream, message);
						}
					}
				}
			}
			catch (Exception e)
			{
				MessageLogging.Log("Error communicating with Interconnect server.", e.ToString(),
								   System.Diagnostics.TraceEventType.Warning, LogEntryType.Error, false);
			}
		}

		private bool SendValidationMessage(SslStream stream, out string validation)
		{
			DorroRio.Communication.Configuration.LogicalEnvironmentConfig lec = new DorroRio.Communication.Configuration.LogicalEnvironmentConfig();

			// Sends a line of the form "AUTH id|host|port". The server's reply must start with
			// "001"; a null reply makes StartsWith throw, and the catch below then returns false.
			validation = "AUTH " + ServiceLayer.Instance.WorkstationIdentifier + "|" + ServiceLayer.Instance.ECFHost + "|" 
				+ ServiceLayer.Instance.ECFPort.ToString();
			try
			{
				SendTCPMessage(stream, validation);
				string returnMessage = null;
				if (!StreamReadLine(stream, out returnMessage))
				{
					// logging handled in function call
					return false;
				}

				if (!returnMessage.StartsWith("001"))
				{
					return false;
				}
			}
			catch (Exception e)
			{
				MessageLogging.Log("Error communicating with Interconnect server.", e.ToString(),
								   System.Diagnostics.TraceEventType.Warning, LogEntryType.Error, false);
				return false;
			}

			return true;
		}

		private bool SendTCPMessage(SslStream stream, string message)
		{
			if (message == null)
				return false;
			// Adds a trailing '\n' when missing, because the server reads newline-delimited lines.
			if (!message.EndsWith("\n"))
				message = message + "\n";
			
			try
			{
				// ASCII encoding turns any non-ASCII character into '?'.
				byte[] buffer = System.Text.Encoding.ASCII.GetBytes(message);
				stream.Write(buffer);
			}
			catch (Exception e)
			{
				MessageLogging.Log("Error communicating with Interconnect server.", e.ToString(),
				                   System.Diagnostics.TraceEventType.Warning, LogEntryType.Error, false);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Runs after every worker exit: it counts the retry, sets Status to Critical and schedules
		/// a new worker.
		/// </summary>
		private void TCPStreamError(object s, RunWorkerCompletedEventArgs a)
		{
			// Something went wrong with our TCP connection, lets try to start it again in a little while
			// We could have been closed for it being 'Monday morning' or what ever
			_retries++;
			Status = ConnectionStatus.Critical;
            var timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 50);
            timer.Tick += new EventHandler(RestartConnection);
            timer.Start();

		}

		private void RestartConnection(object sender, EventArgs e)
		{
			var timer = sender as DispatcherTimer;
			if (timer != null)
			{
				timer.Stop();
				// The timer is stopped and unhooked so it fires only once per scheduled restart.
				timer.Tick -= new EventHandler(RestartConnection);
			}
			TCPWorkerSetup();
		}

		private static bool OnCertificateValidation(object sender,
													System.Security.Cryptography.X509Certificates.X509Certificate certificate,
													System.Security.Cryptography.X509Certificates.X509Chain chain,
													SslPolicyErrors errors)
		{
			// Accepts the server certificate only when there are no SSL policy errors.
			return errors == SslPolicyErrors.None;
		}
	}
}
