/*
 * Defines a serializable exception type that wraps the standard Exception constructors, allowing
 * an optional message and inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace Epic.Release.Administration.Web
{
    [Serializable]
    public class IisDataNotFoundException : Exception
    {
        public IisDataNotFoundException()
        {

        }


        public IisDataNotFoundException(string message) : base(message)
        {
        }


        public IisDataNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// The serialization runtime calls this to rebuild the exception, and the base constructor
        /// restores the stored state.
        /// </summary>
        protected IisDataNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

    }
}
