/*
 * Thin wrapper over an IIS configuration section that reads attributes through its indexer and
 * writes them as strings.
 */
using System;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    public class ConfigurationSectionAdapter : IConfigurationSectionAdapter
    {
        private readonly ConfigurationSection _configurationSection;

        public ConfigurationSectionAdapter(ConfigurationSection configurationSection)
        {
            _configurationSection = configurationSection ?? throw new ArgumentNullException("configurationSection");
        }

        public object GetAttributeValue(string attributeName)
        {
            // Returns the raw attribute object, so callers must cast or convert it themselves.
            return _configurationSection[attributeName];
        }

        public void SetAttributeValue(string attributeName, string value)
        {
            _configurationSection.SetAttributeValue(attributeName, value);
        }
    }
}
