// Stand-in for Microsoft.Web.Administration (IIS's management API; IIS is a host program that
// cannot be had here): the members the monitoring agent calls. ServerManager reads the sites, their
// applications and bindings from the IIS configuration file, applicationHost.config, named by the
// environment variable IIS_APPLICATIONHOST_CONFIG (else IIS's own place under %windir%); with no
// file there are no sites.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public sealed class ServerManager : IDisposable
    {
        public ServerManager()
        {
            var file = Environment.GetEnvironmentVariable("IIS_APPLICATIONHOST_CONFIG");
            if (string.IsNullOrEmpty(file))
            {
                file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "System32", "inetsrv", "config", "applicationHost.config");
            }
            Sites = File.Exists(file)
                ? XDocument.Load(file).Descendants("sites").Elements("site").Select(s => new Site(s)).ToList()
                : new List<Site>();
        }

        public IList<Site> Sites { get; }

        public void Dispose()
        {
        }
    }

    public sealed class Site
    {
        internal Site(XElement site)
        {
            Name = (string)site.Attribute("name");
            Applications = site.Elements("application").Select(a => new Application((string)a.Attribute("path"))).ToList();
            Bindings = site.Elements("bindings").Elements("binding")
                .Select(b => new Binding((string)b.Attribute("protocol"), (string)b.Attribute("bindingInformation"))).ToList();
        }

        public string Name { get; }

        public IList<Application> Applications { get; }

        public IList<Binding> Bindings { get; }
    }

    public sealed class Application
    {
        internal Application(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }

    /// <summary>A site binding; its information is "address:port:host" (address * for any).</summary>
    public sealed class Binding
    {
        internal Binding(string protocol, string bindingInformation)
        {
            Protocol = protocol ?? string.Empty;
            var parts = (bindingInformation ?? string.Empty).Split(':');
            var address = parts.Length > 0 && parts[0] != "*" && parts[0] != string.Empty ? IPAddress.Parse(parts[0].Trim('[', ']')) : IPAddress.Any;
            var port = parts.Length > 1 && int.TryParse(parts[1], out var p) ? p : 0;
            EndPoint = new IPEndPoint(address, port);
            Host = parts.Length > 2 ? parts[2] : string.Empty;
        }

        public string Protocol { get; }

        public IPEndPoint EndPoint { get; }

        public string Host { get; }
    }
}
