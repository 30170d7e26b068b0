using System;

namespace DorroRio.Communication
{
    /// <summary>
    /// Exception indicating configuation problem on the client side.
    /// </summary>
    [Serializable]
    public sealed class ConfigurationException : Exception
    {
        internal ConfigurationException(string message)
            : base(message)
        {
        }

        internal ConfigurationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        internal ConfigurationException(string message, string exceptionReason)
            : this(message, null, exceptionReason)
        {
        }

        /// <summary>
        /// The reason is stored in the exception's Data under "ExceptionReason"; it may be null
        /// when no reason is given.
        /// </summary>
        internal ConfigurationException(string message, Exception innerException, string exceptionReason)
            : base(message, innerException)
        {
            //Custom fields will help the exception visulizer easily interpret the exception 
            this.Data["ExceptionReason"] = exceptionReason;
        }
    }
}
