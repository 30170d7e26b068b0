/*
 * Defines the exception raised when the alert engine has no alert definition data; both
 * constructors use one fixed message.
 */
namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class MissingAlertDefinitionsException : System.ApplicationException
    {
        private const string ExceptionMessage = "Alert definition data is missing for the alert engine";

        public MissingAlertDefinitionsException() : base(ExceptionMessage)
        {
        }

        public MissingAlertDefinitionsException(System.Exception innerException) : base(ExceptionMessage, innerException)
        {
        }
    }
}
