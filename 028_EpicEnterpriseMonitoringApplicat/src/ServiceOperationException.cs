/*
 * Defines the exception for a failed service operation. It records the service and operation names
 * through SetKeyData and can add extra text to the fixed message.
 */
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class ServiceOperationException : System.Exception
    {
        private const string ExceptionMessage = "Service operation failed";

        public ServiceOperationException() : base(ExceptionMessage)
        {
        }

        public ServiceOperationException(System.Exception innerException) : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Forms without additional text pass an empty string, so the message still ends with the
        /// line break.
        /// </summary>
        public ServiceOperationException(string service, string operation) : this(service, operation, "", null)
        {
        }

        public ServiceOperationException(string service, string operation, System.Exception innerException) : this(service, operation, "", innerException)
        {
        }

        public ServiceOperationException(string service, string operation, string additionalMessage) : this(service, operation, additionalMessage, null)
        {
        }

        /// <summary>
        /// The message is the fixed text, a CRLF, then the additional text. For example, ("Svc",
        /// "Stop", "timed out") gives "Service operation failed\r\ntimed out"; a null additional
        /// message concatenates as empty.
        /// </summary>
        public ServiceOperationException(string service, string operation, string additionalMessage, System.Exception innerException) :
            base(ExceptionMessage + "\r\n" + additionalMessage, innerException)
        {
            // Both keys are always present, even when service or operation is null; only the two
            // shortest constructors attach no key data.
            var keyData = new System.Collections.Generic.Dictionary<string, object>
            {
                ["Service"] = service,
                ["Operation"] = operation
            };
            this.SetKeyData(keyData);
        }
    }
}
