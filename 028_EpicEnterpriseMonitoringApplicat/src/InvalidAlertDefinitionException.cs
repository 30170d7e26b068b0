/*
 * Defines the exception for invalid alert definition data; both constructors carry one fixed
 * message, and one also wraps the underlying exception.
 */
namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class InvalidAlertDefinitionException : System.ApplicationException
    {
        private const string ExceptionMessage = "Invalid data in alert definition";

        public InvalidAlertDefinitionException() : base(ExceptionMessage)
        {
        }

        public InvalidAlertDefinitionException(System.Exception innerException) : base(ExceptionMessage, innerException)
        {
        }
    }
}
