namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    using System;
    using System.Collections.Generic;
    using ApplicationData;

    /// <summary>
    /// An exception thrown to indicate duplicate attribute can occur, because we are using the combination
    /// of timestamp and attributeID as primary key in the database
    /// </summary>
    public class DuplicateAttributesException : ApplicationException
    {
        /// <summary>
        /// The exception message
        /// </summary>
        private const string ExceptionMessage = "Duplicate attributes";

        /// <summary>
        /// Constructs a DuplicateAttributesException
        /// </summary>
        public DuplicateAttributesException() : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructs a DuplicateAttributesException with a specific cause
        /// </summary>
        /// <param name="innerException">The cause of this exception</param>
        public DuplicateAttributesException(Exception innerException) : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructs a DuplicateAttributesException with log type and duplicate attributes
        /// </summary>
        /// <param name="logType">The log type name</param>
        /// <param name="attributes">One ore more duplicated attribute names</param>
        public DuplicateAttributesException(string logType, string[] attributes) : this(logType, attributes, (Exception) null)
        {
        }

        /// <summary>
        /// Constructs a DuplicateAttributesException with log type and duplicate attributes and a specific cause
        /// </summary>
        /// <param name="logType">The log type name</param>
        /// <param name="attributes">One ore more duplicated attribute names</param>
        /// <param name="innerException">The cause of this exception</param>
        public DuplicateAttributesException(string logType, string[] attributes, Exception innerException) : base(ExceptionMessage, innerException)
        {
            Dictionary<string, object> keyData = new Dictionary<string, object>();
            keyData["Log type"] = logType;
            // The names are joined with a comma and a space. For example, ["A", "B"] gives "A, B".
            // A null array makes string.Join throw ArgumentNullException.
            keyData["Attributes"] = string.Join(", ", attributes);
            this.SetKeyData(keyData);
        }
    }
}
