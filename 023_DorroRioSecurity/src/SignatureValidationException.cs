/*
 * An ApplicationException subclass that only code in its own assembly can construct, with a
 * message and an optional inner exception.
 */
using System;

namespace DorroRio.Security
{
    public class SignatureValidationException : ApplicationException
    {
        internal SignatureValidationException(string message)
            : base(message) { }

        internal SignatureValidationException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
