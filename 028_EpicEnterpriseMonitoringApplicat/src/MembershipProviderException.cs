/*
 * Defines the exception for an unavailable membership provider, which may be an LDAP connection.
 * It can attach the user and the provider name through SetKeyData.
 */
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class MembershipProviderException : System.ApplicationException
    {
        private const string ExceptionMessage = "User membership provider unavailable. If using LDAP authentication, the LDAP connection might be unavailable.";

        public MembershipProviderException() : base(ExceptionMessage)
        {
        }

        public MembershipProviderException(System.Exception innerException) : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// The provider-only form passes a null user, so only the provider name can be recorded.
        /// </summary>
        public MembershipProviderException(string providerName, System.Exception innerException) : this(null, providerName, innerException)
        {
        }

        public MembershipProviderException(string user) : this(user, null, null)
        {
        }

        public MembershipProviderException(string user, string providerName, System.Exception innerException) :
            base(ExceptionMessage, innerException)
        {
            var keyData = new System.Collections.Generic.Dictionary<string, object>();
            // Null or empty values are left out, so the dictionary can be empty, for example when
            // only an empty user name is given.
            if(!string.IsNullOrEmpty(user)) keyData["User"] = user;
            if (!string.IsNullOrEmpty(providerName)) keyData["Provider name"] = providerName;
            this.SetKeyData(keyData);
        }
    }
}
