/*
 * Adds the server's own message text to the connection details that EcfConnectionException keeps.
 * That text survives serialization under the key "serverMessage".
 */
using System;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
	/// <summary>
	/// Exception thrown when the server returns an error.
	/// </summary>
	[Serializable]
	public sealed class EcfServerException : EcfConnectionException
	{
		internal EcfServerException(string message, string serverMessage, string hostname, int port, string serverProcessId)
		: this(message, serverMessage, hostname, port, serverProcessId, null)
		{
		}

		/// <summary>
		/// Chains to the base overload that leaves the exception reason null, so the reason entry
		/// stored in Data is null.
		/// </summary>
		internal EcfServerException(string message, string serverMessage, string hostname, int port, string serverProcessId, Exception innerException)
		: base(message, hostname, port, serverProcessId, innerException)
		{
			ServerMessage = serverMessage;
		}

		private EcfServerException(SerializationInfo info, StreamingContext context)
		: base(info, context)
		{
			if (info != null)
			{
				// The key must match the one written in GetObjectData.
				ServerMessage = info.GetString("serverMessage");
			}
		}

		/// <summary>
		/// Server message
		/// </summary>
		public string ServerMessage { get; private set; }

		/// <summary>
		/// Gets serialization info for this exception.
		/// </summary>
		/// <param name="info">Serialization base info.</param>
		/// <param name="context">Serialization context.</param>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The base call writes the host, port and process id first, so only the server message
			// is added here.
			base.GetObjectData(info, context);
			if (info != null)
			{
				info.AddValue("serverMessage", ServerMessage);
			}
		}
	}
}
