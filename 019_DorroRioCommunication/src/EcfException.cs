/*
 * Abstract root of this library's exceptions. Its internal constructors keep derivation inside
 * this assembly.
 */
using System;
using System.ComponentModel;

namespace DorroRio.Communication
{
	/// <summary>
	/// Base class for all exceptions in this library.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[Serializable]
	public abstract class EcfException : Exception
	{
		internal EcfException(string message)
	: base(message)
		{
		}

		internal EcfException(string message, Exception innerException)
		: base(message, innerException)
		{
		}

		internal EcfException(string message, string exceptionReason)
		: this(message, null, exceptionReason)
		{
		}

		internal EcfException(string message, Exception innerException, string exceptionReason)
		: base(message, innerException)
		{
			// The reason goes into Exception.Data under "ExceptionReason", which the base class
			// serializes, so subclasses need not write it themselves.
			Data["ExceptionReason"] = exceptionReason;
		}

		internal EcfException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		: base(info, context)
		{
		}
	}
}
