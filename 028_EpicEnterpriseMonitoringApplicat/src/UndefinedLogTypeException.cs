/*
 * Exception for an undefined log type, whose message stays fixed while the offending type travels
 * separately.
 */
using System;
using System.Collections.Generic;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic {
    public class UndefinedLogTypeException : ApplicationException {
        private const string ExceptionMessage = "Undefined log type";
        public UndefinedLogTypeException() : base(ExceptionMessage) {}
        public UndefinedLogTypeException(string logType) : this(logType, null) {}
        public UndefinedLogTypeException(string logType, Exception innerException) : base(ExceptionMessage, innerException) {
            // The log type goes into key data under "Log type", not into the message text.
            this.SetKeyData(new Dictionary<string, object>{{"Log type", logType}});
        }
    }
}
