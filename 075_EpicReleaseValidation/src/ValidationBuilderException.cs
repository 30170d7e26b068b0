using System;
using System.Runtime.Serialization;

namespace Epic.Release.Validation
{
	/// <summary>
	/// An exception thrown by a Validation Builder
	/// </summary>
	[Serializable]
	class ValidationBuilderException : Exception
	{
		/// <summary>
		/// The parameterless constructor uses this text, so the exception always has a non-empty
		/// message.
		/// </summary>
		internal const string DefaultMessage = "An error occurred during validation.";
		
		/// Initializes a new instance of the <see cref="ValidationBuilderException"/> class.
		public ValidationBuilderException() : base(DefaultMessage)
		{
		}

		/// Initializes a new instance of the <see cref="ValidationBuilderException"/> class
		/// with a specified error message.
		/// <param name="message">The message that describes the error.</param>
		public ValidationBuilderException(string message) : base(message)
		{
		}

		/// Initializes a new instance of the <see cref="ValidationBuilderException"/> class
		/// with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="innerException">The exception that is the cause of the
		/// current exception, or a null reference (Nothing in Visual Basic) if no inner
		/// exception is specified.</param>
		public ValidationBuilderException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Serialization constructor.
		/// </summary>
		/// <param name="info">The serialization info for the validation exception.</param>
		/// <param name="context">The streaming context of this exception.</param>
		protected ValidationBuilderException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
