// Stand-in for IIS's Microsoft.Web.Administration.ServerManager (IIS is a host program, not here).
// It reads the sites, applications, bindings and application pools of an applicationHost.config file, as IIS keeps
// them: %windir%\System32\inetsrv\config\applicationHost.config (set windir to point it at a folder of this machine).
// Only the members the project calls are here.
using System;
using System.IO;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public sealed class ServerManager : IDisposable
    {
        private readonly XDocument _document;
        private SiteCollection _sites;
        private ApplicationPoolCollection _applicationPools;

        public ServerManager() : this(DefaultApplicationHostConfigurationPath)
        {
        }

        private ServerManager(string applicationHostConfigurationPath)
        {
            if (applicationHostConfigurationPath == null)
            {
                throw new ArgumentNullException(nameof(applicationHostConfigurationPath));
            }

            // IIS refuses to open a server manager over a configuration it cannot read.
            _document = XDocument.Load(applicationHostConfigurationPath);
        }

        /// <summary>
        /// Where IIS keeps its configuration: under the Windows folder named by %windir%.
        /// </summary>
        private static string DefaultApplicationHostConfigurationPath =>
            Path.Combine(Environment.GetEnvironmentVariable("windir") ?? Environment.GetFolderPath(Environment.SpecialFolder.Windows),
                "System32", "inetsrv", "config", "applicationHost.config");

        public SiteCollection Sites => _sites ?? (_sites = new SiteCollection(Section("sites")));

        public ApplicationPoolCollection ApplicationPools =>
            _applicationPools ?? (_applicationPools = new ApplicationPoolCollection(Section("applicationPools")));

        private XElement Section(string name)
        {
            return _document.Root?.Element("system.applicationHost")?.Element(name) ?? new XElement(name);
        }

        public void Dispose()
        {
        }
    }
}
