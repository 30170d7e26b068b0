namespace DorroRio.Communication;

using System;
using System.Runtime.Serialization;

/// <summary>
/// This is an exception class for Ecf errors returned from the server about our
/// connection to it.
/// </summary>
[Serializable]
public sealed class EcfServerException : EcfConnectionException
{
    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="serverMessage">Error raised from the server.</param>
    /// <param name="hostname">The name of the host the error was raised from.</param>
    /// <param name="port">The port communication was taking place on.</param>
    /// <param name="serverProcessId">The process ID of the server that raised the error.</param>
    internal EcfServerException(string message, string serverMessage, string hostname, int port, string serverProcessId)
        : this(message, serverMessage, hostname, port, serverProcessId, null)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="serverMessage">Error raised from the server.</param>
    /// <param name="hostname">The name of the host the error was raised from.</param>
    /// <param name="port">The port communication was taking place on.</param>
    /// <param name="serverProcessId">The process ID of the server that raised the error.</param>
    /// <param name="innerException">Inner exception of this exception.</param>
    internal EcfServerException(string message, string serverMessage, string hostname, int port, string serverProcessId, Exception innerException)
        : base(message, hostname, port, serverProcessId, innerException)
    {
        // Both constructors pass no reason to the base, so Data["ExceptionReason"] is always
        // present and null for server exceptions.
        this.ServerMessage = serverMessage;
    }

    /// <summary>
    /// Constructor that takes in serialized data.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Serialization context.</param>
    private EcfServerException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        // The base constructor has already restored host, port, process ID and Data. Only the
        // server message is read here, under the key GetObjectData writes.
        if (info != null)
        {
            this.ServerMessage = info.GetString("serverMessage");
        }
    }

    /// <summary>
    /// Returns the server message from the server.
    /// </summary>
    public string ServerMessage { get; private set; }

    /// <summary>
    /// Method for serializing this exception.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Serialization context.</param>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        if (info != null)
        {
            // Written after the connection exception's keys. The name must not clash with
            // "hostName", "port" or "serverProcessId".
            info.AddValue("serverMessage", this.ServerMessage);
        }
    }
}
