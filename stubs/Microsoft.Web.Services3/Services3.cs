// Stand-in for Microsoft.Web.Services3 (WSE 3.0, not served): the members the vSphere client's code names.
// It writes no WS-Security header: the VimService stand-in sends its requests without running a policy's filters,
// so the policy, the filters and the tokens are only built, never applied.
using System.Collections.Generic;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Design;

namespace Microsoft.Web.Services3
{
    public class SoapEnvelope : XmlDocument
    {
    }

    public abstract class SoapFilter
    {
    }

    public class WebServicesClientProtocol : SoapHttpClientProtocol
    {
        public void SetPolicy(Policy policy)
        {
        }
    }
}

namespace Microsoft.Web.Services3.Design
{
    public class FilterCreationContext
    {
    }

    public abstract class PolicyAssertion
    {
        public abstract SoapFilter CreateClientOutputFilter(FilterCreationContext context);

        public abstract SoapFilter CreateClientInputFilter(FilterCreationContext context);

        public abstract SoapFilter CreateServiceInputFilter(FilterCreationContext context);

        public abstract SoapFilter CreateServiceOutputFilter(FilterCreationContext context);
    }

    public abstract class SecurityPolicyAssertion : PolicyAssertion
    {
        public string ServiceActor { get; } = string.Empty;
    }

    public class Policy
    {
        public Policy(params PolicyAssertion[] assertions)
        {
        }
    }
}

namespace Microsoft.Web.Services3.Security
{
    using Microsoft.Web.Services3.Security.Tokens;

    public class Security
    {
        public IList<SecurityToken> Tokens { get; } = new List<SecurityToken>();
    }

    public abstract class SendSecurityFilter : SoapFilter
    {
        protected SendSecurityFilter(string serviceActor, bool clientSide)
        {
        }

        public abstract void SecureMessage(SoapEnvelope envelope, Security security);
    }
}

namespace Microsoft.Web.Services3.Security.Tokens
{
    public enum PasswordOption
    {
        SendPlainText
    }

    public abstract class SecurityToken
    {
    }

    public class UsernameToken : SecurityToken
    {
        public UsernameToken(string username, string password, PasswordOption passwordOption)
        {
        }
    }

    public class IssuedToken : SecurityToken
    {
        public IssuedToken(XmlElement xml)
        {
        }
    }
}
