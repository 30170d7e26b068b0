namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    using System;
    using System.Collections.Generic;
    using ApplicationData;

    /// <summary>
    /// An exception thrown to indicate a data provider send one or more unregistered attributes 
    /// for a specific log type
    /// </summary>
    public class UndefinedAttributeException : ApplicationException
    {
        /// <summary>
        /// The exception message
        /// </summary>
        private const string ExceptionMessage = "Undefined attribute(s)";

        /// <summary>
        /// Constructs an UndefinedAttributeException
        /// </summary>
        public UndefinedAttributeException() : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructs an UndefinedAttributeException with a specific cause
        /// </summary>
        /// <param name="innerException">The cause of this exception</param>
        public UndefinedAttributeException(Exception innerException) : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructs an UndefinedAttributeException with an attribute ID
        /// </summary>
        /// <param name="attributeID">The attribute ID</param>
        public UndefinedAttributeException(int attributeID) : this(attributeID, (Exception) null)
        {
        }

        /// <summary>
        /// Constructs an UndefinedAttributeException with an attribute ID and a specific cause
        /// </summary>
        /// <param name="attributeID">The attribute ID</param>
        /// <param name="innerException">The cause of this exception</param>
        public UndefinedAttributeException(int attributeID, Exception innerException) : base(ExceptionMessage, innerException)
        {
            Dictionary<string, object> keyData = new Dictionary<string, object>();
            // The id is stored as a boxed int under "Attribute ID".
            keyData["Attribute ID"] = attributeID;
            this.SetKeyData(keyData);
        }

        /// <summary>
        /// Constructs an UndefinedAttributeException with a log type and one or more unregistered attributes
        /// </summary>
        /// <param name="logType">The log type name</param>
        /// <param name="attributes">One or more unregistered attribute names</param>
        public UndefinedAttributeException(string logType, string[] attributes) : this(logType, attributes, (Exception) null)
        {
        }

        /// <summary>
        /// Constructs an UndefinedAttributeException with a log type, one or more unregistered attributes, and a specific cause
        /// </summary>
        /// <param name="logType">The log type name</param>
        /// <param name="attributes">One or more unregistered attribute names</param>
        /// <param name="innerException">The cause of this exception</param>
        public UndefinedAttributeException(string logType, string[] attributes, Exception innerException) : base(ExceptionMessage, innerException)
        {
            Dictionary<string, object> keyData = new Dictionary<string, object>();
            keyData["Log type"] = logType;
            // The names are joined with a comma and a space. For example, ["A", "B"] gives "A, B"
            // and an empty array gives "". A null array makes string.Join throw
            // ArgumentNullException.
            keyData["Attributes"] = string.Join(", ", attributes);
            this.SetKeyData(keyData);
        }
    }
}
