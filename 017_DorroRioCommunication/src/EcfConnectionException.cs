namespace DorroRio.Communication;

using System;
using System.Runtime.Serialization;

/// <summary>
/// This is an exception class for Ecf errors caused in the connection to the server.
/// </summary>
[Serializable]
public class EcfConnectionException : EcfException
{
    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="hostName">The name of the host that could not be connected to.</param>
    /// <param name="port">The port used to try to connect.</param>
    internal EcfConnectionException(string message, string hostName, int port)
        : this(message, hostName, port, null, null, null)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="hostName">The name of the host that could not be connected to.</param>
    /// <param name="port">The port used to try to connect.</param>
    /// <param name="serverProcessId">The server process ID of the server that could not
    /// be connected to.</param>
    internal EcfConnectionException(string message, string hostName, int port, string serverProcessId)
        : this(message, hostName, port, serverProcessId, null, null)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="hostName">The name of the host that could not be connected to.</param>
    /// <param name="port">The port used to try to connect.</param>
    /// <param name="innerException">Inner exception of this exception.</param>
    internal EcfConnectionException(string message, string hostName, int port, Exception innerException)
        : this(message, hostName, port, null, innerException, null)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="hostName">The name of the host that could not be connected to.</param>
    /// <param name="port">The port used to try to connect.</param>
    /// <param name="serverProcessId">The server process ID of the server that could not
    /// be connected to.</param>
    /// <param name="innerException">Inner exception of this exception.</param>
    internal EcfConnectionException(string message, string hostName, int port, string serverProcessId, Exception innerException)
        : this(message, hostName, port, serverProcessId, innerException, null)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="hostName">The name of the host that could not be connected to.</param>
    /// <param name="port">The port used to try to connect.</param>
    /// <param name="innerException">Inner exception of this exception.</param>
    /// <param name="exceptionReason">Enum describing the reason for the exception.</param>
    internal EcfConnectionException(string message, string hostName, int port, Exception innerException, string exceptionReason)
        : this(message, hostName, port, null, innerException, exceptionReason)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="hostName">The name of the host that could not be connected to.</param>
    /// <param name="port">The port used to try to connect.</param>
    /// <param name="serverProcessId">The server process ID of the server that could not
    /// be connected to.</param>
    /// <param name="exceptionReason">Enum describing the reason for the exception.</param>
    internal EcfConnectionException(string message, string hostName, int port, string serverProcessId, string exceptionReason)
        : this(message, hostName, port, serverProcessId, null, exceptionReason)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="hostName">The name of the host that could not be connected to.</param>
    /// <param name="port">The port used to try to connect.</param>
    /// <param name="serverProcessId">The server process ID of the server that could not
    /// be connected to.</param>
    /// <param name="innerException">Inner exception of this exception.</param>
    /// <param name="exceptionReason">Enum describing the reason for the exception.</param>
    internal EcfConnectionException(string message, string hostName, int port, string serverProcessId, Exception innerException, string exceptionReason)
        : base(message, innerException, exceptionReason)
    {
        // Every other constructor chains to this one, so HostName, Port and ServerProcessId are
        // always assigned. Data["ExceptionReason"] is always set, to null when no reason is given.
        // Passing a literal null as the fifth argument to the five-argument overloads is ambiguous
        // between the Exception and string versions and does not compile.
        this.HostName = hostName;
        this.Port = port;
        this.ServerProcessId = serverProcessId;
    }

    /// <summary>
    /// Constructor that takes in serialized data.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Serialization context.</param>
    internal EcfConnectionException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        // Internal rather than private so EcfServerException can chain to it. The base constructor
        // restores message, inner exception and Data, including ExceptionReason, before these
        // properties are set.
        if (info != null)
        {
            // Keys must match those written in GetObjectData; a missing one makes GetString or
            // GetInt32 throw SerializationException.
            this.HostName = info.GetString("hostName");
            this.Port = info.GetInt32("port");
            this.ServerProcessId = info.GetString("serverProcessId");
        }
    }

    /// <summary>
    /// Returns the name of the host the connection was on.
    /// </summary>
    public string HostName { get; private set; }

    /// <summary>
    /// Returns the port the connection was on.
    /// </summary>
    public int Port { get; private set; }

    /// <summary>
    /// Returns the server process that reported this to ECF.
    /// </summary>
    public string ServerProcessId { get; private set; }

    /// <summary>
    /// Method for serializing this exception.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Serialization context.</param>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        // Base state first, then these three keys. EcfServerException calls this and then adds
        // "serverMessage", so the key names here must stay distinct from that one.
        base.GetObjectData(info, context);
        if (info != null)
        {
            info.AddValue("hostName", this.HostName);
            info.AddValue("port", this.Port);
            info.AddValue("serverProcessId", this.ServerProcessId);
        }
    }
}
