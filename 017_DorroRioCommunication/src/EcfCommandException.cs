namespace DorroRio.Communication;

using System;
using System.Runtime.Serialization;

/// <summary>
/// This is an exception class for Ecf errors returned by com command calls
/// </summary>
[Serializable]
public sealed class EcfCommandException : EcfException
{
    /// <summary>
    /// Every field is readonly and written only by a constructor. The serialization constructor
    /// must restore each value that GetObjectData writes, under the same key.
    /// </summary>
    private readonly string _commandName;
    private readonly string _reason;
    private readonly string _details;
    private readonly int? _errorNumber;
    private readonly string _codeLine;
    private readonly string _hostName;
    private readonly int _port;
    private readonly string _serverProcessId;

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="commandName">Name of the command that was being executed.</param>
    internal EcfCommandException(
        string message,
        string commandName,
        string hostName,
        int port,
        string serverProcessId) :
        base(message)
    {
        // The constructors without these values leave reason, details, errorNumber and codeLine
        // unset. Reason, AdditionalDetail and CodeLine then read null, and ErrorNumber has no
        // value.
        _commandName = commandName;
        _hostName = hostName;
        _port = port;
        _serverProcessId = serverProcessId;
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="commandName">Name of the command that was being executed.</param>
    /// <param name="innerException">Inner exception of this exception.</param>
    internal EcfCommandException(
        string message,
        string commandName,
        string hostName,
        int port,
        string serverProcessId,
        Exception innerException) :
        base(message, innerException)
    {
        _commandName = commandName;
        _hostName = hostName;
        _port = port;
        _serverProcessId = serverProcessId;
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="commandName">Name of the command that was being executed.</param>
    /// <param name="reason">Enum describing reason for the exception.</param>
    internal EcfCommandException(
        string message,
        string commandName,
        string hostName,
        int port,
        string serverProcessId,
        string reason) :
        base(message)
    {
        _commandName = commandName;
        _hostName = hostName;
        _port = port;
        _serverProcessId = serverProcessId;
        // Reason is this class's own field. These constructors call EcfException(message), so
        // nothing goes into Data["ExceptionReason"] as it does for the connection exceptions.
        _reason = reason;
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="commandName">Name of the command that was being executed.</param>
    /// <param name="reason">Enum describing reason for the exception.</param>
    /// <param name="innerException">Inner exception of this exception.</param>
    internal EcfCommandException(
        string message,
        string commandName,
        string hostName,
        int port,
        string serverProcessId,
        string reason,
        Exception innerException) :
        base(message, innerException)
    {
        _commandName = commandName;
        _hostName = hostName;
        _port = port;
        _serverProcessId = serverProcessId;
        _reason = reason;
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="commandName">Name of the command that was being executed.</param>
    /// <param name="hostName">The name of the host where the server was running.</param>
    /// <param name="port">The port the communication was on.</param>
    /// <param name="serverProcessId">The server process that was running when this happened.</param>
    /// <param name="reason">Enum describing reason for the exception.</param>
    /// <param name="details">Additional user-level details from the server.</param>
    /// <param name="errorNumber">Additional server-side error number, if any.</param>
    /// <param name="codeLine">Represnentation for the code line where the the error was.</param>
    internal EcfCommandException(
        string message,
        string commandName,
        string hostName,
        int port,
        string serverProcessId,
        string reason,
        string details,
        int? errorNumber,
        string codeLine) :
        base(message)
    {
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
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="commandName">Name of the command that was being executed.</param>
    /// <param name="hostName">The name of the host where the server was running.</param>
    /// <param name="port">The port the communication was on.</param>
    /// <param name="serverProcessId">The server process that was running when this happened.</param>
    /// <param name="reason">Enum describing reason for the exception.</param>
    /// <param name="details">Additional user-level details from the server.</param>
    /// <param name="errorNumber">Additional server-side error number, if any.</param>
    /// <param name="codeLine">Represnentation for the code line where the the error was.</param>
    /// <param name="innerException">Inner exception of this exception.</param>
    internal EcfCommandException(
        string message,
        string commandName,
        string hostName,
        int port,
        string serverProcessId,
        string reason,
        string details,
        int? errorNumber,
        string codeLine,
        Exception innerException) :
        base(message, innerException)
    {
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
    /// Constructor that takes in serialized data.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Serialization context.</param>
    private EcfCommandException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        if (info != null)
        {
            // Keys must match those written in GetObjectData exactly. A missing key makes
            // GetString throw SerializationException, so the exception cannot be read back.
            _commandName = info.GetString("commandName");
            _reason = info.GetString("reason");
            _details = info.GetString("details");
            // Read as int? through GetValue so that an absent server error number round-trips as
            // null rather than 0.
            _errorNumber = (int?)info.GetValue("errorNumber", typeof(int?));
            _codeLine = info.GetString("codeLine");
            _hostName = info.GetString("hostName");
            // port is always written as a plain int, so it is read with GetInt32 and is never
            // null.
            _port = info.GetInt32("port");
            _serverProcessId = info.GetString("serverProcessId");
        }
    }

    /// <summary>
    /// Returns the name of the command that threw the execption.
    /// </summary>
    public string CommandName
    {
        get { return _commandName; }
    }

    /// <summary>
    /// Returns the reason that the exception was thrown.
    /// </summary>
    public string Reason
    {
        get { return _reason; }
    }

    /// <summary>
    /// Returns the server-side error number, if any.
    /// </summary>
    public int? ErrorNumber
    {
        get { return _errorNumber; }
    }

    /// <summary>
    /// Returns the user-visible hover-over tip that describes the server error
    /// in more detail.
    /// </summary>
    public string AdditionalDetail
    {
        get { return _details; }
    }

    /// <summary>
    /// Returns the "Code Line" in the Magic Hover-Over; this code describes the
    /// location of the code line from which the error occurred. It is either a
    /// Routine Sequence ID (a 16-character hex number), a file/line number that
    /// should match the shared source in CachéSource, or possibly a combination
    /// of both.
    /// </summary>
    public string CodeLine
    {
        get { return _codeLine; }
    }

    /// <summary>
    /// Returns the name of the host where the server was running.
    /// </summary>
    public string HostName
    {
        get { return _hostName; }
    }

    /// <summary>
    /// Returns the port on which communications were handled.
    /// </summary>
    public int Port
    {
        get { return _port; }
    }

    /// <summary>
    /// Returns the server process that reported this to ECF.
    /// </summary>
    public string ServerProcessId
    {
        get { return _serverProcessId; }
    }

    /// <summary>
    /// Method for serializing this exception.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Serialization context.</param>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        // Base state (message, inner exception, Data) is written first. The constructor restores
        // it through base(info, context) in the same order.
        base.GetObjectData(info, context);
        if (info != null)
        {
            // Each key added here has a matching read in the serialization constructor. A new
            // field must be added in both places, or deserialization of newly written data throws.
            info.AddValue("commandName", _commandName);
            info.AddValue("reason", _reason);
            info.AddValue("details", _details);
            info.AddValue("errorNumber", _errorNumber);
            info.AddValue("codeLine", _codeLine);
            info.AddValue("hostName", _hostName);
            info.AddValue("port", _port);
            info.AddValue("serverProcessId", _serverProcessId);
        }
    }

    /// <summary>
    /// Adds additional exception details that may be useful for Trace logging later.
    /// </summary>
    /// <param name="response">Details from the response, if any.</param>
    /// <param name="propertyId">ID of the relevant table property, or -1 if that
    /// information is not available.</param>
    /// <param name="parentId">ID of the parent of <paramref name="propertyId"/>,
    /// or -1 if that information is not available.</param>
    public void AddAdditionalTraceDetails(string response, int propertyId, int parentId)
    {
        // These values go into Data, which is serialized with the exception, rather than into
        // fields. A second call overwrites all three entries. The response is stored as a string
        // under "responseBytes". -1 in either ID means the value is not known.
        this.Data["responseBytes"] = response;
        this.Data["PropertyID"] = propertyId;
        this.Data["ParentID"] = parentId;
    }
}
