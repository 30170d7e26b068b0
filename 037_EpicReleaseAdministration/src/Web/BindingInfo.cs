/*
 * Copies the protocol, host and endpoint out of an IIS binding into a read-only snapshot that the
 * wildcard checks in BindingsHelper can inspect.
 */
using System;
using System.Net;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    internal class BindingInfo : IBindingInfo
    {

        public BindingInfo(Binding binding)
        {
            // A null binding is rejected up front, so the properties are never left unset.
            if (binding == null)
            {
                throw new ArgumentNullException("binding");
            }

            Protocol = binding.Protocol;
            Hostname = binding.Host;
            EndPoint = binding.EndPoint;
        }

        public string Protocol { get; }
        public string Hostname { get; }
        public IPEndPoint EndPoint { get; }
    }
}
