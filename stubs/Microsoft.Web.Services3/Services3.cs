// Stand-in for Microsoft.Web.Services3 (WSE 3.0, not served): the members the vSphere client calls.
// A client protocol keeps its policy; before each request it runs the policy's client output
// filters, and a security filter writes its tokens into a WS-Security header of the SOAP envelope.
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        public abstract void ProcessMessage(SoapEnvelope envelope);
    }

    public class WebServicesClientProtocol : SoapHttpClientProtocol
    {
        private Policy _policy;

        public void SetPolicy(Policy policy)
        {
            _policy = policy;
        }

        /// <summary>The client output filters of the policy, in order; each one gets every outgoing envelope.</summary>
        public IEnumerable<SoapFilter> OutputFilters =>
            _policy == null
                ? Enumerable.Empty<SoapFilter>()
                : _policy.Assertions.Select(a => a.CreateClientOutputFilter(new FilterCreationContext())).Where(f => f != null).ToList();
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
        public string ServiceActor { get; set; } = string.Empty;
    }

    public class Policy
    {
        public Policy(params PolicyAssertion[] assertions)
        {
            Assertions = assertions.ToList();
        }

        public IList<PolicyAssertion> Assertions { get; }
    }
}

namespace Microsoft.Web.Services3.Security
{
    using Microsoft.Web.Services3.Security.Tokens;

    public class Security
    {
        public const string NamespaceUri = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";

        public IList<SecurityToken> Tokens { get; } = new List<SecurityToken>();

        internal XmlElement GetXml(XmlDocument document)
        {
            var header = document.CreateElement("wsse", "Security", NamespaceUri);
            foreach (var token in Tokens)
            {
                header.AppendChild(token.GetXml(document));
            }
            return header;
        }
    }

    public abstract class SendSecurityFilter : SoapFilter
    {
        protected SendSecurityFilter(string serviceActor, bool clientSide)
        {
            ServiceActor = serviceActor;
        }

        public string ServiceActor { get; }

        public abstract void SecureMessage(SoapEnvelope envelope, Security security);

        public override void ProcessMessage(SoapEnvelope envelope)
        {
            var security = new Security();
            SecureMessage(envelope, security);
            var soapNs = envelope.DocumentElement.NamespaceURI;
            var header = envelope.DocumentElement.GetElementsByTagName("Header", soapNs).OfType<XmlElement>().FirstOrDefault();
            if (header == null)
            {
                header = envelope.CreateElement(envelope.DocumentElement.Prefix, "Header", soapNs);
                envelope.DocumentElement.PrependChild(header);
            }
            header.AppendChild(security.GetXml(envelope));
        }
    }
}

namespace Microsoft.Web.Services3.Security.Tokens
{
    public enum PasswordOption
    {
        SendNone,
        SendHashed,
        SendPlainText
    }

    public abstract class SecurityToken
    {
        internal abstract XmlElement GetXml(XmlDocument document);
    }

    public class UsernameToken : SecurityToken
    {
        public UsernameToken(string username, string password, PasswordOption passwordOption)
        {
            Username = username;
            Password = password;
            PasswordOption = passwordOption;
        }

        public string Username { get; }

        public string Password { get; }

        public PasswordOption PasswordOption { get; }

        internal override XmlElement GetXml(XmlDocument document)
        {
            var ns = Security.NamespaceUri;
            var token = document.CreateElement("wsse", "UsernameToken", ns);
            var user = document.CreateElement("wsse", "Username", ns);
            user.InnerText = Username;
            token.AppendChild(user);
            if (PasswordOption == PasswordOption.SendPlainText)
            {
                var password = document.CreateElement("wsse", "Password", ns);
                password.InnerText = Password;
                token.AppendChild(password);
            }
            return token;
        }
    }

    public class IssuedToken : SecurityToken
    {
        private readonly XmlElement _xml;

        public IssuedToken(XmlElement xml)
        {
            _xml = xml;
        }

        internal override XmlElement GetXml(XmlDocument document) => (XmlElement)document.ImportNode(_xml, true);
    }
}
