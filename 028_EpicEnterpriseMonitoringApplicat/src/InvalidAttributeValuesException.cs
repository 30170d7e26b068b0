namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    using System;
    using System.Collections.Generic;
    using ApplicationData;

    /// <summary>
    /// An exception thrown to indicate data provider send invalid values like
    /// providing non-numeric data for numeric attributes
    /// </summary>
    public class InvalidAttributeValuesException : ApplicationException
    {
        /// <summary>
        /// The exception message
        /// </summary>
        private const string ExceptionMessage = "Invalid attribute values";

        /// <summary>
        /// Constructs an InvalidAttributeValuesException
        /// </summary>
        public InvalidAttributeValuesException() : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructs an InvalidAttributeValuesException with a specific cause
        /// </summary>
        /// <param name="innerException">The cause of this exception</param>
        public InvalidAttributeValuesException(Exception innerException) : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructs an InvalidAttributeValuesException with log type name and invalid attributes
        /// </summary>
        /// <param name="logType">The log type name</param>
        /// <param name="attributes">One ore more invalid attributes</param>
        public InvalidAttributeValuesException(string logType, string[] attributes) : this(logType, attributes, (Exception) null)
        {
        }

        /// <summary>
        /// Constructs an InvalidAttributeValuesException with log type name, invalid attributes, and a specific cause
        /// </summary>
        /// <param name="logType">The log type name</param>
        /// <param name="attributes">One ore more invalid attributes</param>
        /// <param name="innerException">The cause of this exception</param>
        public InvalidAttributeValuesException(string logType, string[] attributes, Exception innerException) : base(ExceptionMessage, innerException)
        {
            Dictionary<string, object> keyData = new Dictionary<string, object>();
            keyData["Log type"] = logType;
            // The attributes are joined with a comma and a space. For example, ["A", "B"] gives
            // "A, B". A null array makes string.Join throw ArgumentNullException.
            keyData["Attributes"] = string.Join(", ", attributes);
            this.SetKeyData(keyData);
        }
    }
}
