/*
 * Defines the exception for running the real alert engine on test logs or a test engine on real
 * logs; both constructors use one fixed two-line message.
 */
namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class AlertEngineMisuseException : System.ApplicationException
    {
        private const string ExceptionMessage = "Invalid use of Alert Engine\r\nThe real alert engine cannot be used to process test logs, and a test engine cannot be used to process real logs.";

        public AlertEngineMisuseException() : base(ExceptionMessage)
        {
        }

        public AlertEngineMisuseException(System.Exception innerException) : base(ExceptionMessage, innerException)
        {
        }
    }
}
