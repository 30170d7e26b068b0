// Stand-in for IIS's Microsoft.Web.Administration: a configuration file (the stand-in's applicationHost.config or a
// site's web.config), its sections (nested elements, under <location path=...> for a location) and section groups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public sealed class Configuration
    {
        internal readonly XDocument Document;
        internal readonly string FilePath;

        internal Configuration(string filePath, XDocument document)
        {
            FilePath = filePath;
            Document = document;
        }

        public SectionGroup RootSectionGroup => new SectionGroup(ConfigurationElement.Child(Document.Root, "configSections"));

        public SectionGroup GetEffectiveSectionGroup() => RootSectionGroup;

        public ConfigurationSection GetSection(string sectionPath) => GetSection(sectionPath, null);

        public ConfigurationSection GetSection(string sectionPath, string locationPath)
        {
            XElement location = null;
            XElement parent = Document.Root;
            if (!string.IsNullOrEmpty(locationPath))
            {
                string path = locationPath.TrimEnd('/');
                location = Document.Root.Elements("location").FirstOrDefault(l => string.Equals((string)l.Attribute("path"), path, StringComparison.OrdinalIgnoreCase));
                if (location == null)
                {
                    location = new XElement("location", new XAttribute("path", path));
                    Document.Root.Add(location);
                }
                parent = location;
            }
            foreach (string name in sectionPath.Split('/'))
                parent = ConfigurationElement.Child(parent, name);
            return new ConfigurationSection(parent, location);
        }

        internal void Save()
        {
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(FilePath));
            Document.Save(FilePath);
        }
    }

    public sealed class ConfigurationSection : ConfigurationElement
    {
        private readonly XElement _location;

        internal ConfigurationSection(XElement element, XElement location) : base(element)
        {
            _location = location;
        }

        public OverrideMode OverrideMode
        {
            get
            {
                string mode = (string)_location?.Attribute("overrideMode");
                return mode == null ? OverrideMode.Inherit : (OverrideMode)Enum.Parse(typeof(OverrideMode), mode, true);
            }
            set
            {
                if (_location == null)
                    throw new InvalidOperationException("The override mode is set on a location path.");
                _location.SetAttributeValue("overrideMode", value == OverrideMode.Inherit ? null : value.ToString());
            }
        }

        /// <summary>The location's mode; an inherited one is the sections' default (Allow here).</summary>
        public OverrideMode OverrideModeEffective => OverrideMode == OverrideMode.Inherit ? OverrideMode.Allow : OverrideMode;
    }

    public sealed class SectionGroup
    {
        internal readonly XElement Element;

        internal SectionGroup(XElement element)
        {
            Element = element;
        }

        public string Name => (string)Element.Attribute("name") ?? "";

        public SectionGroupCollection SectionGroups => new SectionGroupCollection(Element);

        public SectionDefinitionCollection Sections => new SectionDefinitionCollection(Element);
    }

    public sealed class SectionGroupCollection : IEnumerable<SectionGroup>
    {
        private readonly XElement _group;

        internal SectionGroupCollection(XElement group)
        {
            _group = group;
        }

        public int Count => _group.Elements("sectionGroup").Count();

        public SectionGroup this[string name]
        {
            get
            {
                XElement e = _group.Elements("sectionGroup").FirstOrDefault(g => (string)g.Attribute("name") == name);
                return e == null ? null : new SectionGroup(e);
            }
        }

        public SectionGroup Add(string sectionGroupName)
        {
            var e = new XElement("sectionGroup", new XAttribute("name", sectionGroupName));
            _group.Add(e);
            return new SectionGroup(e);
        }

        public IEnumerator<SectionGroup> GetEnumerator() => _group.Elements("sectionGroup").Select(e => new SectionGroup(e)).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed class SectionDefinition
    {
        internal readonly XElement Element;

        internal SectionDefinition(XElement element)
        {
            Element = element;
        }

        public string Name => (string)Element.Attribute("name");

        public string OverrideModeDefault
        {
            get { return (string)Element.Attribute("overrideModeDefault") ?? "Allow"; }
            set { Element.SetAttributeValue("overrideModeDefault", value); }
        }
    }

    public sealed class SectionDefinitionCollection : IEnumerable<SectionDefinition>
    {
        private readonly XElement _group;

        internal SectionDefinitionCollection(XElement group)
        {
            _group = group;
        }

        public int Count => _group.Elements("section").Count();

        public SectionDefinition this[string name]
        {
            get
            {
                XElement e = _group.Elements("section").FirstOrDefault(s => (string)s.Attribute("name") == name);
                return e == null ? null : new SectionDefinition(e);
            }
        }

        public SectionDefinition Add(string sectionName)
        {
            var e = new XElement("section", new XAttribute("name", sectionName));
            _group.Add(e);
            return new SectionDefinition(e);
        }

        public IEnumerator<SectionDefinition> GetEnumerator() => _group.Elements("section").Select(e => new SectionDefinition(e)).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
