using System;

namespace Epic.Release.Security.Signatures
{
    /// <summary>
    /// A file's signature, or a hash vouched for by a signature, could not be validated.
    /// </summary>
    [Serializable]
    public class SignatureValidationException : Exception
    {
        public SignatureValidationException(string message) : base(message)
        {
        }

        public SignatureValidationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
