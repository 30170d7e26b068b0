using System;
using System.Security;
using System.Text;
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Security;
using System.Threading;

namespace DorroRio.Communication.Internal
{
	/// <summary>
	/// The class encapsulates the inner-workings of an active connection to a server.
	/// </summary>
	/// <remarks>
	/// This class is abstract. Use the inherited classes V1InternalConnection and V2InternalConnection.
	/// </remarks>
	internal abstract class InternalConnection
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the InternalConnection class.
		/// </summary>
		/// <param name="hostName">The host name the connection will connect to.</param>
		/// <param name="port">The port of the server the connection will connect to.</param>
		/// <param name="licensingModel">The type of licensing to use for this connection.</param>
		/// <param name="applicationName">The name of the program used to access this connection.</param>
		/// <param name="workstationId">The ID of the workstation as known to Cache.</param>
		protected InternalConnection(string hostName, int port, CacheLicensingModel licensingModel, string applicationName, string workstationId)
		{
			// Assign constructor parameters to properties
			ServerInfo = new ServerInfo();
			ClientInfo.ServerHostName = hostName;
			ClientInfo.ServerPort = port;
			// A null or empty workstationId falls back to the configured value.
			ClientInfo.WorkstationId = !String.IsNullOrEmpty(workstationId) ? workstationId : (string)EnvironmentConfiguration.ApplicationConnectionConfiguration.WorkstationId;

			ServerInfo.LicensingModel = licensingModel;

			// Set the application name appended with : if not null or empty
			if (!String.IsNullOrEmpty(applicationName))
			{
				// Example: "Chart" becomes "Chart:", "Chart:" stays as it is, and null or empty
				// becomes "".
				if (!applicationName.EndsWith(":", StringComparison.Ordinal))
				{
					applicationName += ":";
				}
			}
			else
			{
				applicationName = "";
			}
			ServerInfo.ApplicationName = applicationName;

			// Set the default properties for new connections
			State = ConnectionState.Closed;
			// The default delegate leaves byte order unchanged until a subclass replaces it.
			_endianEncode = DontReverseBytes;
		}

		/// <summary>
		/// Initializes a new instance of the InternalConnection class.
		/// </summary>
		/// <param name="clientInfo">A class that represents additional information about the client connected to the server.</param>
		protected InternalConnection(ClientInfo clientInfo)
		{
			ServerInfo = new ServerInfo();
			// Cloned so that later changes to the caller's ClientInfo do not reach this
			// connection. It is validated before the connection is marked Open.
			_clientInfo = clientInfo.Clone();
			_clientInfo.ValidateProperties(true);
			_endianEncode = DontReverseBytes;

			TimeOpened = DateTime.Now;
			State = ConnectionState.Open;
		}

		#endregion

		#region Private and Internal Methods, Variables, Enumerations, Classes, Properties, Remarks, etc.

		/// <summary>
		/// Whether the connection is broken or closed.
		/// </summary>
		internal bool Unavailable
		{
			get
			{
				return (State == ConnectionState.Broken) || (State == ConnectionState.Closed);
			}
		}

		/// <summary>
		/// A reference to the connection object that wraps around this internal connection.
		/// </summary>
		internal Connection ConnectionWrapper
		{
			get;
			set;
		}

		/// <summary>
		/// Whether the connection is using pooling.
		/// </summary>
		internal bool IsPooled
		{
			get
			{
				// Needs both a pool and pooling enabled on its manager; a pool reference alone is
				// not enough.
				return (ConnectionPool != null && ConnectionPool.ConnectionManager.PoolingEnabled);
			}
		}

		/// <summary>
		/// Whether the connection is going through a wireless proxy.
		/// </summary>
		internal bool ViaWirelessProxy
		{
			get;
			set;
		}

		/// <summary>
		/// Indicates the workstation ID as known to Cache.
		/// </summary>
		internal string WorkstationId
		{
			get
			{
				return _clientInfo.WorkstationId;
			}
			set
			{
				_clientInfo.WorkstationId = value;
			}
		}

		internal bool AllowMultipleLogins
		{
			get;
			set;
		}

		/// <summary>
		/// Indicates whether state should be reverted before the next command is issued.  If true, reset to false after BeginCommand/DoCommand/EndCommand.
		/// </summary>
		internal bool RevertStateNextCommand
		{
			get;
			set;
		}


		/// <summary>
		/// Indicates whether state should be saved after the next command is issued.  If set to true, should be reset to false after BeginCommand/DoCommand/EndCommand.
		/// </summary>
		internal bool SaveStateNextCommand
		{
			get;
			set;
		}

		internal static bool LogNetworkBytes
		{
			get
			{
				// Configuration errors and a missing configuration both read as logging disabled.
				try
				{
					if (EnvironmentConfiguration.ApplicationConnectionConfiguration != null)
					{
						return EnvironmentConfiguration.ApplicationConnectionConfiguration.NetworkTrafficTracing.Enabled;
					}
				}
				catch (ConfigurationException)
				{
				}
				return false;
			}
		}

		internal static string NetworkTrafficLoggingDirectory
		{
			get
			{
				// Configuration exceptions propagate here. EcfNetworkStream reads this only after
				// LogNetworkBytes returns true.
				return EnvironmentConfiguration.ApplicationConnectionConfiguration.NetworkTrafficTracing.Directory;
			}
		}

		internal Encoding Encoding
		{
			get
			{
				// An encoder-fallback override, when present, takes precedence over the client
				// encoding.
				return _overrideEncoding ?? _clientInfo.Encoding;
			}
			set
			{
				_clientInfo.Encoding = value;
				// Setting a value while an override is active replaces the override with that
				// value as well.
				if (_overrideEncoding != null)
				{
					_overrideEncoding = value;
				}
			}
		}

		internal DateTime TimeOpened
		{
			get;
			set;
		}

		/// <summary>
		/// When this connection was added to a pool, if usePool has been set and if Release has been called.
		/// </summary>
		internal DateTime TimeAddedToPool
		{
			get;
			set;
		}

		/// <summary>
		/// A reference to the connection pool that this connection object is using.
		/// </summary>
		internal ConnectionPool ConnectionPool
		{
			get;
			set;
		}

		/// <summary>
		/// An object encapsulating the last x number of commands and their stage executed on this connection.
		/// </summary>
		internal CommandHistory CommandHistory
		{
			get;
			set;
		}

		/// <summary>
		/// The hostname of the server this internal connection is connected to.
		/// </summary>
		internal string HostName
		{
			get
			{
				return _clientInfo.ServerHostName;
			}
		}

		/// <summary>
		/// The port number of the server this internal connection is connected to.
		/// </summary>
		internal int Port
		{
			get
			{
				return _clientInfo.ServerPort;
			}
		}

		/// <summary>
		/// An class that represents information about the server connected to.
		/// </summary>
		protected internal ServerInfo ServerInfo
		{
			get;
			set;
		}

		/// <summary>
		/// A class that represents additional information about the client connected to the server.
		/// </summary>
		internal ClientInfo ClientInfo
		{
			get
			{
				return _clientInfo;
			}
		}

		internal bool EnterMonitor(int lockAcquireTimeout)
		{
			// Returns false after lockAcquireTimeout ms without entering. Call ExitMonitor only
			// after true, and from the same thread.
			return Monitor.TryEnter(_executeLock, lockAcquireTimeout);
		}

		internal void ExitMonitor()
		{
			// Waiters are pulsed while the lock is still held, since Pulse requires ownership.
			Monitor.PulseAll(_executeLock);
			Monitor.Exit(_executeLock);
		}

		internal void Release(Connection connection, bool keepDbProcessAlive, bool skipResettingWorkstationId)
		{
			if (ConnectionPool != null)
			{
				// Pooled connections go back to the pool instead of closing, so keepDbProcessAlive
				// matters only without a pool.
				ConnectionPool.ReturnToPool(connection, skipResettingWorkstationId);
			}
			else
			{
				// If there's no pool, close
				Close(keepDbProcessAlive);
			}

			if (CommandHistory != null)
			{
				CommandHistory.Clear();
			}
		}

		internal void EndianEncode(byte[] buffer, long startIndex, long length)
		{
			_endianEncode(buffer, startIndex, length);
		}

		protected void ReverseBytes(byte[] buffer, long startIndex, long length)
		{
			// Reverses in place. Example: {1,2,3,4} from index 0 with length 4 gives {4,3,2,1}.
			// Both arguments are cast to int, so ranges must fit in an int.
			Array.Reverse(buffer, (int)startIndex, (int)length);
		}

		protected void DontReverseBytes(byte[] buffer, long startIndex, long endIndex)
		{
		}

		internal void ChangeEncoderFallback(EncoderFallback encoderFallback)
		{
			// A null fallback leaves any current override in place.
			if (encoderFallback == null)
			{
				return;
			}

			// Encoding instances may be read-only, and setting EncoderFallback on one throws. The
			// clone avoids that and leaves the client encoding untouched.
			_overrideEncoding = (Encoding)Encoding.Clone();
			_overrideEncoding.EncoderFallback = encoderFallback;
		}

		internal void RestoreEncoderFallback()
		{
			// The Encoding property then returns the client encoding again.
			_overrideEncoding = null;
		}

		/// <summary>
		/// Performs a bulk RPC to cache. Connection must be open for this to work.
		/// </summary>
		/// <param name="executingCode">The code string to be passed</param>
		/// <param name="result">The result returned by cache</param>
		/// <param name="instrumentationHeader">An optional library object with the monitored library code.</param>
		/// <returns>true for a success</returns>
		internal abstract bool BuildBulkRpc(string executingCode, out string result, string instrumentationHeader, bool encrypted, params string[] args);

		/// <summary>
		/// Performs an RPC to cache. Connection must be open for this to work.
		/// </summary>
		/// <param name="executingcode"> The code string to be passed</param>
		/// <param name="result">The result returned by cache</param>
		/// <param name="instrumentationHeader">An optional library object with the monitored library code.</param>
		/// <returns>true for a success</returns>
		internal abstract bool Rpc(string executingcode, out string result, string instrumentationHeader);

		#endregion

		#region Public Methods, Variables, Enumerations, Classes, Properties, Remarks, etc.

		/// <summary>
		/// The lock object that effectively prevents more than one client from accessing the connection at a time.
		/// </summary>
		readonly object _executeLock = new object();

		/// <summary>
		/// The first constructor fills in this instance; the second replaces it with a validated
		/// clone.
		/// </summary>
		private readonly ClientInfo _clientInfo = new ClientInfo();

		protected EndianEncodeDelegate _endianEncode;

		protected static readonly Encoding Windows1252Encoding = Connection.Windows1252Encoding;

		private Encoding _overrideEncoding;

		/// <summary>
		/// The state of the connection.
		/// </summary>
		protected internal abstract ConnectionState State
		{
			get;
			set;
		}

		/// <summary>
		/// Executes a command defined by executableAssembly, commandClass, and commandMethod on the agent hosting the connection.
		/// </summary>
		/// <param name="command">The command class instance to execute.</param>
		/// <param name="instrumentationHeader">An optional library object with the monitored category name.</param>
		protected internal abstract void Execute(Command command, string instrumentationHeader);

		/// <summary>
		/// Opens the connection, booting an agent if needed.
		/// </summary>
		internal abstract void Open();

		/// <summary>
		/// Opens the connection, attaching to an existing agent.
		/// </summary>
		internal abstract void ConnectToExistingProcess();

		/// <summary>
		/// Closes the connection to the agent.
		/// </summary>
		/// <param name="keepDbProcessAlive">Option to retain the agent.</param>
		internal abstract void Close(bool keepDbProcessAlive);

		/// <summary>
		/// Gets the status of the agent.
		/// </summary>
		/// <returns>A string representing the server status.</returns>
		protected internal abstract string CheckServerStatus();

		/// <summary>
		/// Sends a keepalive packet to ensure the connection does not timeout unexpectedly.
		/// </summary>
		protected internal abstract void SendKeepAlive();

		#endregion
	}
}
