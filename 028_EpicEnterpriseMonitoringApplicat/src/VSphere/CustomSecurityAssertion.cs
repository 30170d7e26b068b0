/*
 * Adds a username token, built from the username and password given at construction, to outgoing
 * client messages only. When the client output filter is requested, the assertion passes its
 * service actor and credentials to a nested send filter. That filter builds one UsernameToken with
 * the plain-text password option and adds it to the security header of each message it secures.
 */
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;
using SoapFilter = Microsoft.Web.Services3.SoapFilter;
using SoapEnvelope = Microsoft.Web.Services3.SoapEnvelope;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class CustomSecurityAssertion : SecurityPolicyAssertion
    {
        /// <summary>
        /// Kept only to be handed to the filter; nothing else in the assertion reads the
        /// credentials.
        /// </summary>
        private readonly string _username;
        private readonly string _password;

        public CustomSecurityAssertion(string username, string password)
        {
            _username = username;
            _password = password;
        }

        public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
        {
            // ServiceActor comes from the SecurityPolicyAssertion base and is passed on to the
            // send filter's base constructor.
            return new CustomSecurityClientOutputFilter(ServiceActor, _username, _password);
        }

        // the other Create methods return null so that the filters are not added to the pipeline
        public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
        {
            return null;
        }

        public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
        {
            return null;
        }

        public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
        {
            return null;
        }

        private class CustomSecurityClientOutputFilter : SendSecurityFilter
        {
            private readonly UsernameToken _userToken;

            public CustomSecurityClientOutputFilter(string serviceActor, string username, string password)
                : base(serviceActor, true)
            {
                // Built once per filter, so every message secured by the same filter instance gets
                // this same token object added.
                _userToken = new UsernameToken(username, password, PasswordOption.SendPlainText);
            }

            public override void SecureMessage(SoapEnvelope envelope, Security security)
            {
                // Only the token is added here; the envelope parameter is not read or changed.
                security.Tokens.Add(_userToken);
            }
        }
    }
}
