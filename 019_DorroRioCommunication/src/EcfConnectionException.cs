/*
 * Carries the remote host name, port and server process id of a failed connection, along with the
 * message, any inner exception and an optional reason. Every overload fills the arguments it lacks
 * with null and chains to the full constructor. The serialization constructor and GetObjectData
 * move the three extra values under matching keys.
 */
using System;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
	/// <summary>
	/// Exception thrown when a connection cannot be made.
	/// </summary>
	[Serializable]
	public class EcfConnectionException : EcfException
	{
		/// <summary>
		/// The process id, inner exception and reason are all null.
		/// </summary>
		internal EcfConnectionException(string message, string hostName, int port)
		: this(message, hostName, port, null, null, null)
		{
		}

		internal EcfConnectionException(string message, string hostName, int port, string serverProcessId)
		: this(message, hostName, port, serverProcessId, null, null)
		{
		}

		internal EcfConnectionException(string message, string hostName, int port, Exception innerException)
		: this(message, hostName, port, null, innerException, null)
		{
		}

		internal EcfConnectionException(string message, string hostName, int port, string serverProcessId, Exception innerException)
		: this(message, hostName, port, serverProcessId, innerException, null)
		{
		}

		internal EcfConnectionException(string message, string hostName, int port, Exception innerException, string exceptionReason)
		: this(message, hostName, port, null, innerException, exceptionReason)
		{
		}

		internal EcfConnectionException(string message, string hostName, int port, string serverProcessId, string exceptionReason)
		: this(message, hostName, port, serverProcessId, null, exceptionReason)
		{
		}

		/// <summary>
		/// Every other overload ends here, so the reason always reaches EcfException, which stores
		/// it in Data.
		/// </summary>
		internal EcfConnectionException(string message, string hostName, int port, string serverProcessId, Exception innerException, string exceptionReason)
		: base(message, innerException, exceptionReason)
		{
			this.HostName = hostName;
			this.Port = port;
			this.ServerProcessId = serverProcessId;
		}

		/// <summary>
		/// This is internal rather than private so that subclasses such as EcfServerException can
		/// chain their own deserializing constructors to it.
		/// </summary>
		internal EcfConnectionException(SerializationInfo info, StreamingContext context)
		: base(info, context)
		{
			if(info != null)
			{
				// These keys must match the ones GetObjectData writes, or the values come back
				// null or throw on read.
				this.HostName = info.GetString("hostName");
				this.Port = info.GetInt32("port");
				this.ServerProcessId = info.GetString("serverProcessId");
			}
		}

		/// <summary>
		/// Name or IP address of the remote host
		/// </summary>
		public string HostName { get; private set; }

		/// <summary>
		/// Port on the remote host
		/// </summary>
		public int Port { get; private set; }

		/// <summary>
		/// The server process id corresponding to the connection.
		/// </summary>
		public string ServerProcessId { get; private set; }

		/// <summary>
		/// Gets serialization info for this exception.
		/// </summary>
		/// <param name="info">Serialization base info.</param>
		/// <param name="context">Serialization context.</param>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The base call runs first so the message, inner exception and Data are written before
			// the three extra values.
			base.GetObjectData(info, context);
			if (info != null)
			{
				info.AddValue("hostName", HostName);
				info.AddValue("port", Port);
				info.AddValue("serverProcessId", ServerProcessId);
			}
		}
	}
}
