// Stand-in for IIS's Microsoft.Web.Administration bindings: a <binding protocol="http" bindingInformation="ip:port:host"/>
// of a site in applicationHost.config. Only the members the project calls are here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public sealed class BindingCollection : IEnumerable<Binding>
    {
        private readonly List<Binding> _bindings;

        internal BindingCollection(XElement bindings)
        {
            _bindings = bindings?.Elements("binding").Select(element => new Binding(element)).ToList() ?? new List<Binding>();
        }

        public IEnumerator<Binding> GetEnumerator() => _bindings.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed class Binding
    {
        private readonly XElement _binding;

        internal Binding(XElement binding)
        {
            _binding = binding;
        }

        public string Protocol => (string)_binding.Attribute("protocol");

        private string BindingInformation => (string)_binding.Attribute("bindingInformation");

        /// <summary>
        /// http and https bindings are "IP:Port:Host"; the others (net.tcp, net.pipe, ...) are not.
        /// </summary>
        public bool IsIPPortHostBinding => Protocol == "http" || Protocol == "https";

        public string Host => IsIPPortHostBinding ? Part(2) : string.Empty;

        /// <summary>
        /// The address and port of an IP:Port:Host binding; "*" or an empty address is any address.
        /// </summary>
        public IPEndPoint EndPoint
        {
            get
            {
                if (!IsIPPortHostBinding)
                {
                    return null;
                }

                string address = Part(0);
                return new IPEndPoint(address == "*" || address.Length == 0 ? IPAddress.Any : IPAddress.Parse(address.Trim('[', ']')), int.Parse(Part(1)));
            }
        }

        private string Part(int index)
        {
            // The address may be an IPv6 literal in brackets, so the port and host are taken from the end.
            string information = BindingInformation ?? string.Empty;
            int hostSeparator  = information.LastIndexOf(':');
            int portSeparator  = hostSeparator < 0 ? -1 : information.LastIndexOf(':', hostSeparator - 1);
            if (portSeparator < 0)
            {
                throw new System.FormatException($"The binding information \"{information}\" is not IP:Port:Host.");
            }

            switch (index)
            {
                case 0: return information.Substring(0, portSeparator);
                case 1: return information.Substring(portSeparator + 1, hostSeparator - portSeparator - 1);
                default: return information.Substring(hostSeparator + 1);
            }
        }
    }
}
