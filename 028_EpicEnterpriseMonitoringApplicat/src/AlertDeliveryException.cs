/*
 * Defines the exception raised when an alert cannot be sent. It derives from SmtpException, so
 * handlers that catch SMTP failures also catch it. Its detailed constructors attach the recipient,
 * attribute, severity, alert text and error text to the exception.
 */
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    /// <summary>
    /// An exception thrown while attempting to deliver an alert
    /// </summary>
    public class AlertDeliveryException : System.Net.Mail.SmtpException
    {
        ///<summary>
        ///The default exception message
        /// </summary>
        private const string ExceptionMessage = "Failed to send alert message";

        public AlertDeliveryException() : base(ExceptionMessage)
        {
        }

        public AlertDeliveryException(System.Exception innerException) : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// The five-value form passes a null inner exception to the full constructor below.
        /// </summary>
        public AlertDeliveryException(string userOrAddress, string attribute, string severityColor, string alertMessage, string errorMessage) :
            this(userOrAddress, attribute, severityColor, alertMessage, errorMessage, null)
        {
        }

        public AlertDeliveryException(string userOrAddress, string attribute, string severityColor, string alertMessage, string errorMessage, System.Exception innerException) :
            base(ExceptionMessage, innerException)
        {
            var keyData = new System.Collections.Generic.Dictionary<string, object>
            {
                ["User/Address"] = userOrAddress,
                ["Alert message"] = alertMessage,
            };
            this.SetKeyData(keyData);
            // These three values are written straight into Exception.Data by key, so a null
            // argument is stored as a null entry rather than skipped.
            this.Data["Attribute"] = attribute;
            this.Data["Severity"] = severityColor;
            this.Data["Error message"] = errorMessage;
        }
    }
}
