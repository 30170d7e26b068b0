namespace DorroRio.Communication;

using System;
using System.ComponentModel;
using System.Runtime.Serialization;

/// <summary>
/// This is an abstract base class for various ECF exceptions, providing methods and
/// properties for save-ability, serialization, etc.
/// </summary>
[Serializable]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public abstract class EcfException : Exception
{
    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    internal EcfException(string message)
        : base(message)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="innerException">Inner exception of this exception.</param>
    internal EcfException(string message, Exception innerException)
        : base(message, innerException)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="exceptionReason">Enum describing the reason for the exception.</param>
    internal EcfException(string message, string exceptionReason)
        : this(message, null, exceptionReason)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="innerException">Inner exception of this exception.</param>
    /// <param name="exceptionReason">Enum describing the reason for the exception.</param>
    internal EcfException(string message, Exception innerException, string exceptionReason)
        : base(message, innerException)
    {
        // The reason is kept in Data rather than a field, so base Exception serialization carries
        // it without a GetObjectData override here. Constructors without a reason never add the
        // key, so readers must allow for a missing entry as well as a null one.
        this.Data["ExceptionReason"] = exceptionReason;
    }

    /// <summary>
    /// Constructor that takes in serialized data.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Serialization context.</param>
    internal EcfException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }
}
