// Stand-in for IIS's Microsoft.Web.Administration sites: a <site> of applicationHost.config with its applications
// and bindings. Only the members the project calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public sealed class SiteCollection : IEnumerable<Site>
    {
        private readonly XElement _sites;

        internal SiteCollection(XElement sites)
        {
            _sites = sites;
        }

        /// <summary>
        /// The site of that name (case-insensitive, as IIS), or null.
        /// </summary>
        public Site this[string name] => this.FirstOrDefault(site => string.Equals(site.Name, name, StringComparison.OrdinalIgnoreCase));

        public IEnumerator<Site> GetEnumerator()
        {
            return _sites.Elements("site").Select(element => new Site(element, _sites.Element("applicationDefaults"))).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed class Site
    {
        private readonly XElement _site;
        private readonly XElement _defaults;

        internal Site(XElement site, XElement defaults)
        {
            _site     = site;
            _defaults = defaults;
        }

        public string Name => (string)_site.Attribute("name");

        public ApplicationCollection Applications => new ApplicationCollection(_site, _defaults);

        public BindingCollection Bindings => new BindingCollection(_site.Element("bindings"));
    }

    public sealed class ApplicationCollection : IEnumerable<Application>
    {
        private readonly XElement _site;
        private readonly XElement _defaults;

        internal ApplicationCollection(XElement site, XElement defaults)
        {
            _site     = site;
            _defaults = defaults;
        }

        /// <summary>
        /// The application at that path ("/App", case-insensitive), or null.
        /// </summary>
        public Application this[string path] => this.FirstOrDefault(app => string.Equals(app.Path, path, StringComparison.OrdinalIgnoreCase));

        public IEnumerator<Application> GetEnumerator()
        {
            return _site.Elements("application").Select(element => new Application(element, _site.Element("applicationDefaults"), _defaults)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed class Application
    {
        private readonly XElement _application;
        private readonly XElement _siteDefaults;
        private readonly XElement _defaults;

        internal Application(XElement application, XElement siteDefaults, XElement defaults)
        {
            _application  = application;
            _siteDefaults = siteDefaults;
            _defaults     = defaults;
        }

        public string Path => (string)_application.Attribute("path");

        /// <summary>
        /// The application's own pool, else the site's application default, else the server's (IIS inherits the same way).
        /// </summary>
        public string ApplicationPoolName => (string)_application.Attribute("applicationPool")
            ?? (string)_siteDefaults?.Attribute("applicationPool")
            ?? (string)_defaults?.Attribute("applicationPool")
            ?? "DefaultAppPool";

        public VirtualDirectoryCollection VirtualDirectories => new VirtualDirectoryCollection(_application);
    }

    public sealed class VirtualDirectoryCollection
    {
        private readonly List<VirtualDirectory> _directories;

        internal VirtualDirectoryCollection(XElement application)
        {
            _directories = application.Elements("virtualDirectory").Select(element => new VirtualDirectory(element)).ToList();
        }

        public int Count => _directories.Count;

        public VirtualDirectory this[int index] => _directories[index];
    }

    public sealed class VirtualDirectory
    {
        private readonly XElement _directory;

        internal VirtualDirectory(XElement directory)
        {
            _directory = directory;
        }

        public string PhysicalPath => (string)_directory.Attribute("physicalPath");
    }
}
