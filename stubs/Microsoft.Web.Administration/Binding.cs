// Stand-in for IIS's Microsoft.Web.Administration bindings: a <binding protocol="http" bindingInformation="ip:port:host"/>
// of a site in applicationHost.config.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public sealed class BindingCollection : ConfigurationElementCollectionBase<Binding>
    {
        internal BindingCollection(XElement element) : base(element, "binding", "bindingInformation") { }

        internal override Binding Create(XElement element) => new Binding(element);

        public Binding Add(string bindingInformation, string bindingProtocol) =>
            AddItem(new XAttribute("protocol", bindingProtocol), new XAttribute("bindingInformation", bindingInformation));

        public Binding Add(string bindingInformation, byte[] certificateHash, string certificateStoreName)
        {
            Binding binding = Add(bindingInformation, "https");
            binding.CertificateHash = certificateHash;
            binding.CertificateStoreName = certificateStoreName;
            return binding;
        }
    }

    /// <summary>A binding: protocol and "address:port:host" binding information.</summary>
    public sealed class Binding : ConfigurationElement
    {
        internal Binding(XElement element) : base(element) { }

        public string Protocol
        {
            get { return GetString("protocol"); }
            set { SetAttributeValue("protocol", value); }
        }

        public string BindingInformation
        {
            get { return GetString("bindingInformation"); }
            set { SetAttributeValue("bindingInformation", value); }
        }

        public bool IsIPPortHostBinding => Protocol == "http" || Protocol == "https";

        public string Host => IsIPPortHostBinding ? Part(2) : string.Empty;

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
                throw new FormatException($"The binding information \"{information}\" is not IP:Port:Host.");
            }

            switch (index)
            {
                case 0: return information.Substring(0, portSeparator);
                case 1: return information.Substring(portSeparator + 1, hostSeparator - portSeparator - 1);
                default: return information.Substring(hostSeparator + 1);
            }
        }

        public byte[] CertificateHash
        {
            get
            {
                string hash = GetString("certificateHash");
                return string.IsNullOrEmpty(hash) ? null : Enumerable.Range(0, hash.Length / 2).Select(i => Convert.ToByte(hash.Substring(i * 2, 2), 16)).ToArray();
            }
            set { SetAttributeValue("certificateHash", value == null ? null : string.Concat(value.Select(b => b.ToString("X2")))); }
        }

        public string CertificateStoreName
        {
            get { return GetString("certificateStoreName"); }
            set { SetAttributeValue("certificateStoreName", value); }
        }
    }
}
