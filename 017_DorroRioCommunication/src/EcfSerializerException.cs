namespace DorroRio.Communication;

using System;
using System.Globalization;
using System.Runtime.Serialization;
using Properties;

/// <summary>
/// This is an exception class for Ecf errors in deserializing results from the server.
/// </summary>
[Serializable]
public sealed class EcfSerializerException : EcfException
{
    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    internal EcfSerializerException(string message)
        : base(message)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="message">Exception Message.</param>
    /// <param name="ex">Inner exception of this exception.</param>
    internal EcfSerializerException(string message, Exception ex)
        : base(message, ex)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="propertyName">The property name that could not be deserialized.</param>
    /// <param name="propertyType">The property type that could not be deserialized to.</param>
    /// <param name="innerException">Inner exception of this exception.</param>
    internal EcfSerializerException(string propertyName, Type propertyType, EcfSerializerException innerException = null)
        : base(
             string.Format(
                 CultureInfo.CurrentCulture,
                 Resources.Serializer_CouldNotDeserializeProperty,
                 propertyName,
                 propertyType),
             innerException)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="propertyName">The property name that could not be deserialized.</param>
    /// <param name="propertyType">The property type that could not be deserialized to.</param>
    /// <param name="parentClassName">The parent class name the property is in.</param>
    /// <param name="innerException">Inner exception of this exception.</param>
    internal EcfSerializerException(string propertyName, Type propertyType, string parentClassName, EcfSerializerException innerException)
        : base(
            string.Format(
                CultureInfo.CurrentCulture,
                Resources.Serializer_CouldNotDeserializePropertyInClass,
                propertyName,
                propertyType,
                parentClassName),
            innerException)
    {
    }

    /// <summary>
    /// Contructor with parameters.
    /// </summary>
    /// <param name="serializedValue">The value that could not be deserialized.</param>
    /// <param name="propertyType">The property type that could not be deserialized to.</param>
    /// <param name="innerException">Inner exception of this exception.</param>
    internal EcfSerializerException(string serializedValue, Type propertyType, Exception innerException)
        : base(
            string.Format(
                CultureInfo.CurrentCulture,
                Resources.Serializer_CouldNotDeserializeValue,
                serializedValue,
                propertyType),
            innerException)
    {
    }

    /// <summary>
    /// Constructor that takes in serialized data.
    /// </summary>
    /// <param name="info">Serialization info.</param>
    /// <param name="context">Serialization context.</param>
    private EcfSerializerException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }
}
