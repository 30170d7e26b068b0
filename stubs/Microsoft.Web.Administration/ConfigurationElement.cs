// Stand-in for IIS's Microsoft.Web.Administration: a configuration element is an XML element of the stand-in's
// applicationHost.config (or of a web.config); its attributes are its values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public class ConfigurationElement
    {
        internal XElement Element;

        internal ConfigurationElement(XElement element)
        {
            Element = element;
        }

        public string ElementTagName => Element.Name.LocalName;

        public object this[string attributeName]
        {
            get { return GetAttributeValue(attributeName); }
            set { SetAttributeValue(attributeName, value); }
        }

        public ConfigurationAttributeCollection Attributes => new ConfigurationAttributeCollection(this);

        public ConfigurationAttribute GetAttribute(string attributeName) => new ConfigurationAttribute(this, attributeName);

        /// <summary>The flags of IIS's schema for system.webServer/security/access sslFlags.</summary>
        private static readonly Dictionary<string, int> SslFlags = new Dictionary<string, int>
        {
            { "None", 0 }, { "Ssl", 8 }, { "SslNegotiateCert", 32 }, { "SslRequireCert", 64 }, { "SslMapCert", 128 }, { "Ssl128", 256 },
        };

        /// <summary>Values as IIS gives them: true/false as bool, a flags attribute (sslFlags) as its int value, others as text.</summary>
        public object GetAttributeValue(string attributeName)
        {
            string value = Element.Attribute(attributeName)?.Value;
            if (value != null && bool.TryParse(value, out bool flag))
                return flag;
            if (value != null && attributeName == "sslFlags")
                return int.TryParse(value, out int number) ? number : value.Split(',').Sum(name => SslFlags[name.Trim()]);
            return value;
        }

        public void SetAttributeValue(string attributeName, object value)
        {
            Element.SetAttributeValue(attributeName, Format(value));
        }

        public ConfigurationElement GetChildElement(string elementName)
        {
            return new ConfigurationElement(Child(Element, elementName));
        }

        public ConfigurationElementCollection GetCollection(string collectionName)
        {
            return new ConfigurationElementCollection(Child(Element, collectionName));
        }

        public ConfigurationElementCollection GetCollection()
        {
            return new ConfigurationElementCollection(Element);
        }

        internal static XElement Child(XElement parent, string name)
        {
            XElement child = parent.Element(name);
            if (child == null)
            {
                child = new XElement(name);
                parent.Add(child);
            }
            return child;
        }

        internal static string Format(object value)
        {
            switch (value)
            {
                case null: return null;
                case bool b: return b ? "true" : "false";
                case TimeSpan t: return t.ToString("c", CultureInfo.InvariantCulture);
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return value.ToString();
            }
        }

        internal string GetString(string name, string defaultValue = null) => Element.Attribute(name)?.Value ?? defaultValue;

        internal bool GetBool(string name, bool defaultValue)
        {
            string value = Element.Attribute(name)?.Value;
            return value == null ? defaultValue : bool.Parse(value);
        }

        internal long GetLong(string name, long defaultValue)
        {
            string value = Element.Attribute(name)?.Value;
            return value == null ? defaultValue : long.Parse(value, CultureInfo.InvariantCulture);
        }

        internal TimeSpan GetTimeSpan(string name, TimeSpan defaultValue)
        {
            string value = Element.Attribute(name)?.Value;
            return value == null ? defaultValue : TimeSpan.Parse(value, CultureInfo.InvariantCulture);
        }

        internal T GetEnum<T>(string name, T defaultValue) where T : struct
        {
            string value = Element.Attribute(name)?.Value;
            return value == null ? defaultValue : (T)Enum.Parse(typeof(T), value, true);
        }
    }

    public class ConfigurationAttribute
    {
        private readonly ConfigurationElement _owner;

        internal ConfigurationAttribute(ConfigurationElement owner, string name)
        {
            _owner = owner;
            Name = name;
        }

        public string Name { get; }

        public object Value
        {
            get { return _owner.GetAttributeValue(Name); }
            set { _owner.SetAttributeValue(Name, value); }
        }
    }

    public class ConfigurationAttributeCollection : IEnumerable<ConfigurationAttribute>
    {
        private readonly ConfigurationElement _owner;

        internal ConfigurationAttributeCollection(ConfigurationElement owner)
        {
            _owner = owner;
        }

        public ConfigurationAttribute this[string name] => new ConfigurationAttribute(_owner, name);

        public int Count => _owner.Element.Attributes().Count();

        public IEnumerator<ConfigurationAttribute> GetEnumerator() =>
            _owner.Element.Attributes().Select(a => new ConfigurationAttribute(_owner, a.Name.LocalName)).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The child elements of an element, each an item of the collection.</summary>
    public class ConfigurationElementCollection : ConfigurationElement, IEnumerable<ConfigurationElement>
    {
        internal ConfigurationElementCollection(XElement element) : base(element) { }

        private static readonly Dictionary<string, string> ItemTags = new Dictionary<string, string>
        {
            { "sites", "site" }, { "site", "application" }, { "application", "virtualDirectory" },
            { "applicationPools", "add" }, { "bindings", "binding" }, { "schedule", "add" },
        };

        /// <summary>The collection's items: the children of its item tag (other children are the element's own settings).</summary>
        internal IEnumerable<XElement> Items()
        {
            if (ItemTags.TryGetValue(Element.Name.LocalName, out string tag))
                return Element.Elements(tag);
            return Element.Elements().Where(e => !e.Name.LocalName.EndsWith("Defaults", StringComparison.Ordinal));
        }

        public int Count => Items().Count();

        public ConfigurationElement this[int index] => new ConfigurationElement(Items().ElementAt(index));

        public ConfigurationElement CreateElement() => CreateElement("add");

        public ConfigurationElement CreateElement(string elementTagName) => new ConfigurationElement(new XElement(elementTagName));

        public ConfigurationElement Add(ConfigurationElement element)
        {
            Element.Add(element.Element);
            element.Element = Element.Elements().Last();
            return element;
        }

        public ConfigurationElement AddAt(int index, ConfigurationElement element)
        {
            XElement before = Items().ElementAtOrDefault(index);
            if (before == null)
                return Add(element);
            before.AddBeforeSelf(element.Element);
            element.Element = before.ElementsBeforeSelf().Last();
            return element;
        }

        public void Remove(ConfigurationElement element)
        {
            element.Element.Remove();
        }

        public void Clear()
        {
            Element.RemoveNodes();
        }

        public IEnumerator<ConfigurationElement> GetEnumerator() =>
            Items().Select(e => new ConfigurationElement(e)).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
