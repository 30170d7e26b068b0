/*
 * Defines the exception for a failed user login. Its detailed constructors attach the user name
 * and a reason through SetKeyData.
 */
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class LoginFailureException : System.ApplicationException
    {
        private const string ExceptionMessage = "User login attempt failed";

        public LoginFailureException() : base(ExceptionMessage)
        {
        }

        public LoginFailureException(System.Exception innerException) : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Without an explicit reason, the user-only form records "Invalid credentials".
        /// </summary>
        public LoginFailureException(string user) : this(user, "Invalid credentials", null)
        {
        }

        public LoginFailureException(string user, string reason) : this(user, reason, null)
        {
        }

        /// <summary>
        /// Every user-bearing constructor ends here, so the dictionary passed to SetKeyData always
        /// has both the User and Reason keys, even when their values are null.
        /// </summary>
        public LoginFailureException(string user, string reason, System.Exception innerException) :
            base(ExceptionMessage, innerException)
        {
            var keyData = new System.Collections.Generic.Dictionary<string, object>
            {
                ["User"] = user,
                ["Reason"] = reason
            };
            this.SetKeyData(keyData);
        }
    }
}
