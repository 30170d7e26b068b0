/*
 * Reports deserialization failures. Three overloads build their message from resource format
 * strings, naming a property, its type and optionally its class, or a raw value and its type.
 */
using System;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
	/// <summary>
	/// Exception thrown when an error occurs during deserialization.
	/// </summary>
	[Serializable]
	public sealed class EcfSerializerException : EcfException
	{
		internal EcfSerializerException(string message)
		: base(message)
		{
		}

		internal EcfSerializerException(string message, Exception ex)
		: base(message, ex)
		{
		}

		/// <summary>
		/// If the inner exception is statically typed as EcfSerializerException, overload
		/// resolution picks this constructor over the (string, Type, Exception) one. The first
		/// string is then formatted as a property name, not a serialized value.
		/// </summary>
		internal EcfSerializerException(string propertyName, Type propertyType, EcfSerializerException innerException)
		: base(string.Format(Properties.Resources.Serializer_CouldNotDeserializeProperty, propertyName, propertyType), innerException)
		{
		}

		internal EcfSerializerException(string propertyName, Type propertyType, string parentClassName, EcfSerializerException innerException)
		: base(string.Format(Properties.Resources.Serializer_CouldNotDeserializePropertyInClass, propertyName, propertyType, parentClassName), innerException)
		{
		}

		internal EcfSerializerException(string serializedValue, Type propertyType, Exception innerException)
		: base(string.Format(Properties.Resources.Serializer_CouldNotDeserializeValue, serializedValue, propertyType), innerException)
		{
		}

		/// <summary>
		/// It can be private because the class is sealed, and there are no extra fields to restore.
		/// </summary>
		private EcfSerializerException(SerializationInfo info, StreamingContext context)
		: base(info, context)
		{
		}
	}
}
