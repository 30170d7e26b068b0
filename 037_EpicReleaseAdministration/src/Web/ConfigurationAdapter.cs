/*
 * Wraps an IIS Configuration so callers work through adapter interfaces. Each call creates a new
 * adapter around the section or section group that the underlying object returns, with no caching.
 */
using System;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    public class ConfigurationAdapter : IConfigurationAdapter
    {
        private readonly Configuration _configuration;

        public ConfigurationAdapter(Configuration configuration)
        {
            // The wrapped configuration is required because every member dereferences it.
            _configuration = configuration ?? throw new ArgumentNullException("configuration");
        }

        public ISectionGroupAdapter RootSectionGroup => new SectionGroupAdapter(_configuration.RootSectionGroup);

        public ISectionGroupAdapter GetEffectiveSectionGroup()
        {
            return new SectionGroupAdapter(_configuration.GetEffectiveSectionGroup());
        }

        /// <summary>
        /// If the underlying lookup returns null, the ConfigurationSectionAdapter constructor
        /// throws ArgumentNullException instead of handing back an empty adapter.
        /// </summary>
        public IConfigurationSectionAdapter GetSection(string sectionPath)
        {
            return new ConfigurationSectionAdapter(_configuration.GetSection(sectionPath));
        }

        public IConfigurationSectionAdapter GetSection(string sectionPath, string locationPath)
        {
            return new ConfigurationSectionAdapter(_configuration.GetSection(sectionPath, locationPath));
        }
    }
}
