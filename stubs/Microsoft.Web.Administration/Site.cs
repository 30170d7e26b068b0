// Stand-in for IIS's Microsoft.Web.Administration: sites, their applications, virtual directories and bindings,
// each the <site>/<application>/<virtualDirectory>/<binding> element of the stand-in's applicationHost.config.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    /// <summary>A typed collection of an element's items.</summary>
    public abstract class ConfigurationElementCollectionBase<T> : ConfigurationElement, IEnumerable<T> where T : ConfigurationElement
    {
        private readonly string _itemTag;
        private readonly string _keyAttribute;

        internal ConfigurationElementCollectionBase(XElement element, string itemTag, string keyAttribute) : base(element)
        {
            _itemTag = itemTag;
            _keyAttribute = keyAttribute;
        }

        // One object per element, as IIS hands out: callers compare them by reference.
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<XElement, T> Objects = new System.Runtime.CompilerServices.ConditionalWeakTable<XElement, T>();

        internal abstract T Create(XElement element);

        internal T Wrap(XElement element) => Objects.GetValue(element, Create);

        public int Count => Element.Elements(_itemTag).Count();

        public T this[int index] => Wrap(Element.Elements(_itemTag).ElementAt(index));

        /// <summary>The item whose key is name, or null.</summary>
        protected T Find(string key)
        {
            XElement item = Element.Elements(_itemTag).FirstOrDefault(e => string.Equals((string)e.Attribute(_keyAttribute), key, StringComparison.OrdinalIgnoreCase));
            return item == null ? null : Wrap(item);
        }

        internal T AddItem(params object[] content)
        {
            var item = new XElement(_itemTag, content);
            Element.Add(item);
            return Wrap(item);
        }

        public void Remove(T element) => element.Element.Remove();

        public void Clear() => Element.Elements(_itemTag).Remove();

        public IEnumerator<T> GetEnumerator() => Element.Elements(_itemTag).Select(Wrap).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed class SiteCollection : ConfigurationElementCollectionBase<Site>
    {
        private readonly ServerManager _manager;

        internal SiteCollection(XElement element, ServerManager manager) : base(element, "site", "name")
        {
            _manager = manager;
        }

        internal override Site Create(XElement element) => new Site(element, _manager);

        public Site this[string name] => Find(name);

        public Site Add(string name, string bindingInformation, string physicalPath) => Add(name, "http", bindingInformation, physicalPath);

        public Site Add(string name, string bindingProtocol, string bindingInformation, string physicalPath)
        {
            long id = this.Select(s => s.Id).DefaultIfEmpty(0).Max() + 1;
            Site site = AddItem(new XAttribute("name", name), new XAttribute("id", id));
            site.Applications.Add("/", physicalPath);
            site.Bindings.Add(bindingInformation, bindingProtocol);
            return site;
        }
    }

    public sealed class Site : ConfigurationElement
    {
        private readonly ServerManager _manager;

        internal Site(XElement element, ServerManager manager) : base(element)
        {
            _manager = manager;
        }

        public string Name
        {
            get { return GetString("name"); }
            set { SetAttributeValue("name", value); }
        }

        public long Id => GetLong("id", 0);

        public bool ServerAutoStart
        {
            get { return GetBool("serverAutoStart", true); }
            set { SetAttributeValue("serverAutoStart", value); }
        }

        public ApplicationCollection Applications => new ApplicationCollection(Element, _manager);

        public BindingCollection Bindings => new BindingCollection(Child(Element, "bindings"));

        public SiteLogFile LogFile => new SiteLogFile(Child(Element, "logFile"));

        public ObjectState State => _manager.GetRuntimeState("site", Name, ServerAutoStart);

        public ObjectState Start() => _manager.SetRuntimeState("site", Name, ObjectState.Started);

        public ObjectState Stop() => _manager.SetRuntimeState("site", Name, ObjectState.Stopped);
    }

    public sealed class SiteDefaults : ConfigurationElement
    {
        internal SiteDefaults(XElement element) : base(element) { }

        public SiteLogFile LogFile => new SiteLogFile(Child(Element, "logFile"));
    }

    public sealed class SiteLogFile : ConfigurationElement
    {
        internal SiteLogFile(XElement element) : base(element) { }

        public LogExtFileFlags LogExtFileFlags
        {
            get { return GetEnum("logExtFileFlags", LogExtFileFlags.Date | LogExtFileFlags.Time | LogExtFileFlags.ClientIP); }
            set { SetAttributeValue("logExtFileFlags", value); }
        }

        public string Directory
        {
            get { return GetString("directory", @"%SystemDrive%\inetpub\logs\LogFiles"); }
            set { SetAttributeValue("directory", value); }
        }
    }

    public sealed class ApplicationCollection : ConfigurationElementCollectionBase<Application>
    {
        private readonly ServerManager _manager;

        internal ApplicationCollection(XElement site, ServerManager manager) : base(site, "application", "path")
        {
            _manager = manager;
        }

        internal override Application Create(XElement element) => new Application(element, _manager);

        public Application this[string path] => Find(path);

        public Application Add(string path, string physicalPath)
        {
            Application application = AddItem(new XAttribute("path", path));
            application.VirtualDirectories.Add("/", physicalPath);
            return application;
        }
    }

    public sealed class Application : ConfigurationElement
    {
        private readonly ServerManager _manager;

        internal Application(XElement element, ServerManager manager) : base(element)
        {
            _manager = manager;
        }

        public string Path
        {
            get { return GetString("path"); }
            set { SetAttributeValue("path", value); }
        }

        /// <summary>The pool named on the application, else the site's, then all sites' application defaults, else DefaultAppPool.</summary>
        public string ApplicationPoolName
        {
            get
            {
                return GetString("applicationPool")
                    ?? (string)Element.Parent?.Element("applicationDefaults")?.Attribute("applicationPool")
                    ?? (string)Element.Parent?.Parent?.Element("applicationDefaults")?.Attribute("applicationPool")
                    ?? "DefaultAppPool";
            }
            set { SetAttributeValue("applicationPool", value); }
        }

        public string EnabledProtocols
        {
            get { return GetString("enabledProtocols", "http"); }
            set { SetAttributeValue("enabledProtocols", value); }
        }

        public VirtualDirectoryCollection VirtualDirectories => new VirtualDirectoryCollection(Element);

        public Configuration GetWebConfiguration() => _manager.GetWebConfiguration((string)Element.Parent.Attribute("name"), Path);
    }

    public sealed class VirtualDirectoryCollection : ConfigurationElementCollectionBase<VirtualDirectory>
    {
        internal VirtualDirectoryCollection(XElement application) : base(application, "virtualDirectory", "path") { }

        internal override VirtualDirectory Create(XElement element) => new VirtualDirectory(element);

        public VirtualDirectory this[string path] => Find(path);

        public VirtualDirectory Add(string path, string physicalPath) =>
            AddItem(new XAttribute("path", path), new XAttribute("physicalPath", physicalPath ?? ""));
    }

    public sealed class VirtualDirectory : ConfigurationElement
    {
        internal VirtualDirectory(XElement element) : base(element) { }

        public string Path
        {
            get { return GetString("path"); }
            set { SetAttributeValue("path", value); }
        }

        public string PhysicalPath
        {
            get { return GetString("physicalPath"); }
            set { SetAttributeValue("physicalPath", value); }
        }

        public string UserName
        {
            get { return GetString("userName", ""); }
            set { SetAttributeValue("userName", value); }
        }

        public string Password
        {
            get { return GetString("password", ""); }
            set { SetAttributeValue("password", value); }
        }
    }
}
