/*
 * Defines the serializable exception raised by registry code, with an optional wrapped inner
 * cause.
 */
using System;

namespace Epic.Release.Distributed.Registry
{
    [Serializable]
    public class RegistryException : Exception
    {
        public RegistryException(string message) : base(message)
        {

        }

        public RegistryException(string message, Exception innerException) : base (message, innerException)
        {

        }
    }
}
