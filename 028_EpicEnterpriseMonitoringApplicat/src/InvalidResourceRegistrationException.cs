/*
 * Exception for a rejected resource registration whose message always starts with one fixed
 * sentence, with caller detail appended on a new line.
 */
using System;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic {
    public class InvalidResourceRegistrationException : ApplicationException {
        private const string ExceptionMessage = "Invalid specification in resource registration";
        public InvalidResourceRegistrationException() : base(ExceptionMessage) {}
        public InvalidResourceRegistrationException(Exception innerException) : base(ExceptionMessage, innerException) {}
        /// <summary>
        /// Chains to the two-argument overload with a null inner exception, so the detail text is
        /// still appended.
        /// </summary>
        public InvalidResourceRegistrationException(string additionalMessage) : this(additionalMessage, null) {}
        public InvalidResourceRegistrationException(string additionalMessage, Exception innerException) : base(ExceptionMessage + Environment.NewLine + additionalMessage, innerException) {}
    }
}
