/*
 * Adds a caller-supplied issued token, given as an XML element, to outgoing client messages only.
 * The assertion keeps the element and passes it, with its service actor, to a nested send filter
 * when the client output filter is created. That filter wraps the element in an IssuedToken once
 * and adds that token to the security header of each message it secures.
 */
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;
using SoapFilter = Microsoft.Web.Services3.SoapFilter;
using SoapEnvelope = Microsoft.Web.Services3.SoapEnvelope;
using System.Xml;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    internal class CustomSecurityAssertionBearer : SecurityPolicyAssertion
    {
        /// <summary>
        /// Kept unparsed until the client output filter is created; the assertion itself never
        /// inspects it.
        /// </summary>
        private readonly XmlElement _binaryToken;

        public CustomSecurityAssertionBearer(XmlElement token)
        {
            _binaryToken = token;
        }

        public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
        {
            return new CustomSecurityClientOutputFilterBearer(ServiceActor, _binaryToken);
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

        private class CustomSecurityClientOutputFilterBearer : SendSecurityFilter
        {
            private readonly IssuedToken _issuedToken;

            public CustomSecurityClientOutputFilterBearer(string serviceActor, XmlElement binaryToken)
                : base(serviceActor, true)
            {
                // Wrapping happens in the filter constructor, so each filter creation builds a
                // fresh IssuedToken from the same stored element.
                _issuedToken = new IssuedToken(binaryToken);
            }

            public override void SecureMessage(SoapEnvelope envelope, Security security)
            {
                // The same IssuedToken instance is added for every message passing through this
                // filter, and the envelope is left untouched.
                security.Tokens.Add(_issuedToken);
            }
        }
    }
}
