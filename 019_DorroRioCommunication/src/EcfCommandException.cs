using System;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
	/// <summary>
	/// Exception thrown when an error occurs in Execute, BeginExecute or EndExecute.
	/// </summary>
	[Serializable]
	public sealed class EcfCommandException : EcfException
	{
		private string _commandName;
		private string _reason;
		private string _details;
		/// <summary>
		/// Nullable because not every server error carries a number; it serialises as a nullable
		/// value.
		/// </summary>
		private int? _errorNumber;
		private string _codeLine;
		private string _hostName;
		/// <summary>
		/// Not nullable, so a connection without a server still reports a port number rather than
		/// null.
		/// </summary>
		private int _port;
		private string _serverProcessId;

		/// <summary>
		/// Constructs a new EcfCommandException instance with the specified message, commandName, hostName, port and serverProcessId.
		/// </summary>
		/// <param name="message">The message for that goes with the exception.</param>
		/// <param name="commandName">The name of the command where the exception occurred.</param>
		/// <param name="hostName">The name of the host providing data to the connection, or null if there's not a host.</param>
		/// <param name="port">The port of the server providing data to the connection, or null if there's not a server.</param>
		/// <param name="serverProcessId">The id for the server process that is talking to this connection</param>
		internal EcfCommandException(string message, string commandName, string hostName, int port, string serverProcessId)
		: base(message)
		{
			// Reason, details, error number and code line stay null in this overload.
			_commandName = commandName;
			_hostName = hostName;
			_port = port;
			_serverProcessId = serverProcessId;
		}

		/// <summary>
		/// Constructs a new EcfCommandException instance with the specified message, commandName, hostName, port, serverProcessId and innerException.
		/// </summary>
		/// <param name="message">The message for that goes with the exception.</param>
		/// <param name="commandName">The name of the command where the exception occurred.</param>
		/// <param name="hostName">The name of the host providing data to the connection, or null if there's not a host.</param>
		/// <param name="port">The port of the server providing data to the connection, or null if there's not a server.</param>
		/// <param name="serverProcessId">The id for the server process that is talking to this connection</param>
		/// <param name="innerException">The exception caused by this exception.</param>
		internal EcfCommandException(string message, string commandName, string hostName, int port, string serverProcessId, Exception innerException)
		: base(message, innerException)
		{
			// Same as the basic overload but keeps the causing exception; reason and server
			// details stay null.
			_commandName = commandName;
			_hostName = hostName;
			_port = port;
			_serverProcessId = serverProcessId;
		}

		/// <summary>
		/// Constructs a new EcfCommandException instance with the specified message, commandName, hostName, port, serverProcessId and reason.
		/// </summary>
		/// <param name="message">The message for that goes with the exception.</param>
		/// <param name="commandName">The name of the command where the exception occurred.</param>
		/// <param name="hostName">The name of the host providing data to the connection, or null if there's not a host.</param>
		/// <param name="port">The port of the server providing data to the connection, or null if there's not a server.</param>
		/// <param name="serverProcessId">The id for the server process that is talking to this connection</param>
		/// <param name="reason">The reason for the exception.</param>
		internal EcfCommandException(string message, string commandName, string hostName, int port, string serverProcessId, string reason)
		: base(message)
		{
			// Sets the reason only; details, error number and code line stay null.
			_commandName = commandName;
			_hostName = hostName;
			_port = port;
			_serverProcessId = serverProcessId;
			_reason = reason;
		}

		/// <summary>
		/// Constructs a new EcfCommandException instance with the specified message, commandName, hostName, port, serverProcessId, reason and innerException.
		/// </summary>
		/// <param name="message">The message for that goes with the exception.</param>
		/// <param name="commandName">The name of the command where the exception occurred.</param>
		/// <param name="hostName">The name of the host providing data to the connection, or null if there's not a host.</param>
		/// <param name="port">The port of the server providing data to the connection, or null if there's not a server.</param>
		/// <param name="serverProcessId">The id for the server process that is talking to this connection</param>
		/// <param name="reason">The reason for the exception.</param>
		/// <param name="innerException">The exception caused by this exception.</param>
		internal EcfCommandException(string message, string commandName, string hostName, int port, string serverProcessId, string reason, Exception innerException)
		: base(message, innerException)
		{
			// Reason plus inner exception; server details, error number and code line stay null.
			_commandName = commandName;
			_hostName = hostName;
			_port = port;
			_serverProcessId = serverProcessId;
			_reason = reason;
		}

		/// <summary>
		/// Constructs a new EcfCommandException instance with the specified message, commandName, hostName, port, serverProcessId, reason, details, errorNumber and codeLine.
		/// </summary>
		/// <param name="message">The message for that goes with the exception.</param>
		/// <param name="commandName">The name of the command where the exception occurred.</param>
		/// <param name="hostName">The name of the host providing data to the connection, or null if there's not a host.</param>
		/// <param name="port">The port of the server providing data to the connection, or null if there's not a server.</param>
		/// <param name="serverProcessId">The id for the server process that is talking to this connection</param>
		/// <param name="reason">The reason for the exception.</param>
		/// <param name="details">Additional details that most likely came form the server.</param>
		/// <param name="errorNumber">The error number associated with this exception, or null if there isn't one.</param>
		/// <param name="codeLine">The line of code that caused the exception, or null of there isn't one.</param>
		internal EcfCommandException(string message, string commandName, string hostName, int port, string serverProcessId, string reason, string details, int? errorNumber, string codeLine)
		: base(message)
		{
			// The only overloads that fill every field, used when the server returned full error
			// detail.
			_commandName = commandName;
			_hostName = hostName;
			_port = port;
			_serverProcessId = serverProcessId;
			_reason = reason;
			_details = details;
			_errorNumber = errorNumber;
			_codeLine = codeLine;
		}

		/// <summary>
		/// Constructs a new EcfCommandException instance with the specified message, commandName, hostName, port, serverProcessId, reason, details, errorNumber, codeLine and innerException.
		/// </summary>
		/// <param name="message">The message for that goes with the exception.</param>
		/// <param name="commandName">The name of the command where the exception occurred.</param>
		/// <param name="hostName">The name of the host providing data to the connection, or null if there's not a host.</param>
		/// <param name="port">The port of the server providing data to the connection, or null if there's not a server.</param>
		/// <param name="serverProcessId">The id for the server process that is talking to this connection</param>
		/// <param name="reason">The reason for the exception.</param>
		/// <param name="details">Additional details that most likely came form the server.</param>
		/// <param name="errorNumber">The error number associated with this exception, or null if there isn't one.</param>
		/// <param name="codeLine">The line of code that caused the exception, or null of there isn't one.</param>
		/// <param name="innerException">The exception caused by this exception.</param>
		internal EcfCommandException(string message, string commandName, string hostName, int port, string serverProcessId, string reason, string details, int? errorNumber, string codeLine, Exception innerException)
		: base(message, innerException)
		{
			// Full-detail overload that also keeps the causing exception.
			_commandName = commandName;
			_hostName = hostName;
			_port = port;
			_serverProcessId = serverProcessId;
			_reason = reason;
			_details = details;
			_errorNumber = errorNumber;
			_codeLine = codeLine;
		}

		/// <summary>
		/// Reads back exactly the keys GetObjectData writes; renaming one on either side breaks
		/// deserialisation of stored or remoted exceptions.
		/// </summary>
		private EcfCommandException(SerializationInfo info, StreamingContext context)
		: base(info, context)
		{
			if (info != null)
			{
				_commandName = info.GetString("commandName");
				_reason = info.GetString("reason");
				_details = info.GetString("details");
				// Read with GetValue and a nullable type so a null error number round-trips as
				// null instead of failing.
				_errorNumber = (int?)info.GetValue("errorNumber", typeof(int?));
				_codeLine = info.GetString("codeLine");
				_hostName = info.GetString("hostName");
				_port = info.GetInt32("port");
				_serverProcessId = info.GetString("serverProcessId");
			}
		}

		/// <summary>
		/// The name of the command associated with this exception.
		/// </summary>
		public string CommandName
		{
			get { return _commandName; }
		}

		/// <summary>
		/// The reason for this exception.
		/// </summary>
		public string Reason
		{
			get { return _reason; }
		}

		/// <summary>
		/// The error number associated with this exception.
		/// </summary>
		public int? ErrorNumber
		{
			get { return _errorNumber; }
		}

		/// <summary>
		/// Detail from the server.
		/// </summary>
		public string AdditionalDetail
		{
			get { return _details; }
		}

		/// <summary>
		/// The line of code the server was on when this exception occurred.
		/// </summary>
		public string CodeLine
		{
			get { return _codeLine; }
		}

		/// <summary>
		/// The host server's hostname
		/// </summary>
		public string HostName
		{
			get { return _hostName; }
		}

		/// <summary>
		/// The port to which the connection is connected.
		/// </summary>
		public int Port
		{
			get { return _port; }
		}

		/// <summary>
		/// The server process id corresponding to the connection.
		/// </summary>
		public string ServerProcessId
		{
			get { return _serverProcessId; }
		}

		/// <summary>
		/// Gets serialization info for this exception.
		/// </summary>
		/// <param name="info">Serialization base info.</param>
		/// <param name="context">Serialization context.</param>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Base data is written first so Exception's own state, including Data, is kept.
			base.GetObjectData(info, context);
			if (info != null)
			{
				info.AddValue("commandName", _commandName);
				info.AddValue("reason", _reason);
				info.AddValue("details", _details);
				// Stored as a boxed nullable, which the deserialising constructor reads back with
				// the matching type.
				info.AddValue("errorNumber", _errorNumber);
				info.AddValue("codeLine", _codeLine);
				info.AddValue("hostName", _hostName);
				info.AddValue("port", _port);
				info.AddValue("serverProcessId", _serverProcessId);
			}
		}
	}
}
