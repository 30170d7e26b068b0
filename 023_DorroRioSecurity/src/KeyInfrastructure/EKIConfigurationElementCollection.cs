using System.Configuration;

namespace DorroRio.Security.KeyInfrastructure
{
    /// <summary>
    /// Represents a collection of configuration elements within a specific <see cref="EKIConfigurationSection"/>
    /// </summary>
    internal class EKIConfigurationElementCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Creates a new <see cref="EKIConfigurationElement"/>
        /// </summary>
        /// <returns>The new element</returns>
        protected override ConfigurationElement CreateNewElement()
        {
            return new EKIConfigurationElement();
        }

        /// <summary>
        /// Retrieves the element's key
        /// </summary>
        /// <param name="element">The <see cref="EKIConfigurationElement"/> from which to retrieve the key</param>
        /// <returns></returns>
        protected override object GetElementKey(ConfigurationElement element)
        {
            // Elements are keyed by ServerIdentifier, so one environment maps to at most one
            // client GUID.
            return ((EKIConfigurationElement) element).ServerIdentifier;
        }

        internal void Add(EKIConfigurationElement element)
        {
            // Passing false means adding a duplicate key does not throw.
            this.BaseAdd(element, false);
        }

        internal void Remove(EKIConfigurationElement element)
        {
            this.BaseRemove(element.ServerIdentifier);
        }

        internal EKIConfigurationElement Get(string serverIdentifier)
        {
            // This returns null when no entry exists. A null identifier throws from
            // ToLowerInvariant.
            return (EKIConfigurationElement) this.BaseGet(serverIdentifier.ToLowerInvariant());
        }
    }
}
