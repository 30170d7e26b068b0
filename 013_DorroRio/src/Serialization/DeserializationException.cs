/*
 * An exception type with message-only and wrapped-inner-exception constructors, marked
 * serializable.
 */
using System;

namespace DorroRio.Serialization
{
	[Serializable]
	public class DeserializationException : Exception
	{
		public DeserializationException(string message) : base(message) { }
		public DeserializationException(string message, Exception innerException) : base(message, innerException) { }
	}
}
