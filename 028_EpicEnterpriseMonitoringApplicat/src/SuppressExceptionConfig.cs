using System.Configuration;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    /// <summary>
    /// The configuration section "exceptionSuppression": exceptions (by type name, or type name
    /// and message joined by |) and whether each is suppressed.
    /// </summary>
    public class SuppressExceptionConfig : ConfigurationSection
    {
        [ConfigurationProperty("exceptions", IsDefaultCollection = true)]
        [ConfigurationCollection(typeof(SuppressExceptionElementCollection))]
        public SuppressExceptionElementCollection Exceptions => (SuppressExceptionElementCollection)this["exceptions"];
    }

    public class SuppressExceptionElement : ConfigurationElement
    {
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public string Name => (string)this["name"];

        [ConfigurationProperty("suppress", DefaultValue = true)]
        public bool Suppress => (bool)this["suppress"];
    }

    public class SuppressExceptionElementCollection : ConfigurationElementCollection
    {
        public new SuppressExceptionElement this[string name] => (SuppressExceptionElement)BaseGet(name);

        protected override ConfigurationElement CreateNewElement() => new SuppressExceptionElement();

        protected override object GetElementKey(ConfigurationElement element) => ((SuppressExceptionElement)element).Name;
    }
}
