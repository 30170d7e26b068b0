// Stand-in for IIS's Microsoft.Web.Administration.ServerManager (IIS is a host program, not here): the sites,
// applications, virtual directories, bindings, application pools and configuration sections of an
// applicationHost.config, where IIS keeps it: %windir%\System32\inetsrv\config\applicationHost.config (set windir to
// point it at a folder of this machine). A missing file is a fresh IIS (Default Web Site, DefaultAppPool).
// Run-time states (pool/site started or stopped) go to runtime.xml beside it, at once, as IIS's WAS keeps them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public class ServerManager : IDisposable
    {
        private readonly Configuration _applicationHost;
        private readonly List<Configuration> _webConfigurations = new List<Configuration>();
        internal readonly string RuntimePath;

        public ServerManager() : this(DefaultApplicationHostConfigurationPath) { }

        public ServerManager(string applicationHostConfigurationPath)
        {
            RuntimePath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(applicationHostConfigurationPath)), "runtime.xml");
            XDocument document = File.Exists(applicationHostConfigurationPath)
                ? XDocument.Load(applicationHostConfigurationPath)
                : DefaultDocument(Path.GetDirectoryName(Path.GetFullPath(applicationHostConfigurationPath)));
            _applicationHost = new Configuration(applicationHostConfigurationPath, document);
        }

        private static string DefaultApplicationHostConfigurationPath =>
            Path.Combine(Environment.GetEnvironmentVariable("windir") ?? Environment.GetFolderPath(Environment.SpecialFolder.Windows),
                "System32", "inetsrv", "config", "applicationHost.config");

        private XElement HostSection(string name) => _applicationHost.GetSection("system.applicationHost/" + name).Element;

        public SiteCollection Sites => new SiteCollection(HostSection("sites"), this);

        public ApplicationPoolCollection ApplicationPools => new ApplicationPoolCollection(HostSection("applicationPools"), this);

        public ApplicationPoolDefaults ApplicationPoolDefaults =>
            new ApplicationPoolDefaults(ConfigurationElement.Child(HostSection("applicationPools"), "applicationPoolDefaults"));

        public SiteDefaults SiteDefaults => new SiteDefaults(ConfigurationElement.Child(HostSection("sites"), "siteDefaults"));

        public Configuration GetApplicationHostConfiguration() => _applicationHost;

        public Configuration GetWebConfiguration(string siteName) => GetWebConfiguration(siteName, "/");

        /// <summary>The web.config of the folder the site's virtual path maps to.</summary>
        public Configuration GetWebConfiguration(string siteName, string virtualPath)
        {
            Site site = Sites[siteName] ?? throw new FileNotFoundException("No site named " + siteName + ".");
            string path = "/" + (virtualPath ?? "").Trim('/');
            Application application = site.Applications.OrderByDescending(a => a.Path.Length)
                .First(a => path.Equals(a.Path, StringComparison.OrdinalIgnoreCase) || path.StartsWith(a.Path.TrimEnd('/') + "/", StringComparison.OrdinalIgnoreCase));
            string rest = path.Substring(application.Path.TrimEnd('/').Length);
            VirtualDirectory directory = application.VirtualDirectories.OrderByDescending(v => v.Path.Length)
                .First(v => rest.Length == 0 || rest.Equals(v.Path, StringComparison.OrdinalIgnoreCase) || rest.StartsWith(v.Path.TrimEnd('/') + "/", StringComparison.OrdinalIgnoreCase));
            string folder = Path.Combine(directory.PhysicalPath, rest.Substring(Math.Min(rest.Length, directory.Path.TrimEnd('/').Length)).Trim('/'));
            string file = Path.Combine(folder, "web.config");
            Configuration configuration = _webConfigurations.FirstOrDefault(c => c.FilePath == file);
            if (configuration == null)
            {
                configuration = new Configuration(file, File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("configuration")));
                _webConfigurations.Add(configuration);
            }
            return configuration;
        }

        public void CommitChanges()
        {
            _applicationHost.Save();
            foreach (Configuration configuration in _webConfigurations)
                configuration.Save();
        }

        public void Dispose() { }

        internal ObjectState GetRuntimeState(string kind, string name, bool autoStart)
        {
            XElement entry = RuntimeEntry(LoadRuntime(), kind, name);
            return entry == null ? (autoStart ? ObjectState.Started : ObjectState.Stopped)
                : (ObjectState)Enum.Parse(typeof(ObjectState), (string)entry.Attribute("state"));
        }

        internal ObjectState SetRuntimeState(string kind, string name, ObjectState state)
        {
            XDocument runtime = LoadRuntime();
            XElement entry = RuntimeEntry(runtime, kind, name);
            if (entry == null)
            {
                entry = new XElement(kind, new XAttribute("name", name));
                runtime.Root.Add(entry);
            }
            entry.SetAttributeValue("state", state.ToString());
            Directory.CreateDirectory(Path.GetDirectoryName(RuntimePath));
            runtime.Save(RuntimePath);
            return state;
        }

        private XDocument LoadRuntime() => File.Exists(RuntimePath) ? XDocument.Load(RuntimePath) : new XDocument(new XElement("runtime"));

        private static XElement RuntimeEntry(XDocument runtime, string kind, string name) =>
            runtime.Root.Elements(kind).FirstOrDefault(e => string.Equals((string)e.Attribute("name"), name, StringComparison.OrdinalIgnoreCase));

        /// <summary>A fresh server: IIS's Default Web Site (http on port 80, wwwroot under the folder) and DefaultAppPool.</summary>
        private static XDocument DefaultDocument(string folder)
        {
            return new XDocument(new XElement("configuration",
                new XElement("configSections",
                    new XElement("sectionGroup", new XAttribute("name", "system.applicationHost"),
                        new XElement("section", new XAttribute("name", "applicationPools")),
                        new XElement("section", new XAttribute("name", "sites"))),
                    new XElement("sectionGroup", new XAttribute("name", "system.webServer"),
                        new XElement("section", new XAttribute("name", "defaultDocument"), new XAttribute("overrideModeDefault", "Allow")),
                        new XElement("section", new XAttribute("name", "httpProtocol"), new XAttribute("overrideModeDefault", "Allow")),
                        new XElement("sectionGroup", new XAttribute("name", "security"),
                            new XElement("section", new XAttribute("name", "access"), new XAttribute("overrideModeDefault", "Deny")),
                            new XElement("sectionGroup", new XAttribute("name", "authentication"),
                                new XElement("section", new XAttribute("name", "anonymousAuthentication"), new XAttribute("overrideModeDefault", "Deny")),
                                new XElement("section", new XAttribute("name", "basicAuthentication"), new XAttribute("overrideModeDefault", "Deny")),
                                new XElement("section", new XAttribute("name", "windowsAuthentication"), new XAttribute("overrideModeDefault", "Deny")))))),
                new XElement("system.applicationHost",
                    new XElement("applicationPools",
                        new XElement("add", new XAttribute("name", "DefaultAppPool")),
                        new XElement("applicationPoolDefaults", new XAttribute("managedRuntimeVersion", "v4.0"),
                            new XElement("processModel", new XAttribute("identityType", "ApplicationPoolIdentity")))),
                    new XElement("sites",
                        new XElement("site", new XAttribute("name", "Default Web Site"), new XAttribute("id", "1"),
                            new XElement("application", new XAttribute("path", "/"), new XAttribute("applicationPool", "DefaultAppPool"),
                                new XElement("virtualDirectory", new XAttribute("path", "/"), new XAttribute("physicalPath", Path.Combine(folder, "wwwroot")))),
                            new XElement("bindings",
                                new XElement("binding", new XAttribute("protocol", "http"), new XAttribute("bindingInformation", "*:80:")))),
                        new XElement("siteDefaults",
                            new XElement("logFile", new XAttribute("logExtFileFlags", (LogExtFileFlags.Date | LogExtFileFlags.Time | LogExtFileFlags.ClientIP).ToString())))))));
        }
    }
}
