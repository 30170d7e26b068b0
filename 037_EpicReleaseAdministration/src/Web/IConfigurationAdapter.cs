using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Adapts the Configuration object from the Microsoft Web Administration
    /// namespace.  Presents a subset of the object's functionality.
    /// </summary>
    public interface IConfigurationAdapter
    {
        /// <summary>
        /// Gets the root section group.
        /// </summary>
        ISectionGroupAdapter RootSectionGroup { get; }

        /// <summary>
        /// Gets a config section at the default location (ApplicationHost.config in theory)
        /// </summary>
        /// <param name="sectionPath">The path to the section that should be returned</param>
        /// <returns>The config section configured at the default level</returns>
        IConfigurationSectionAdapter GetSection(string sectionPath);

        /// <summary>
        /// Gets a config section at the specified location
        /// </summary>
        /// <param name="sectionPath">The path to the section that should be returned</param>
        /// <param name="locationPath">The location path for the section to be generated from</param>
        /// <returns>The config section configured at the level specified</returns>
        IConfigurationSectionAdapter GetSection(string sectionPath, string locationPath);

        /// <summary>
        /// Gets the <see cref="ISectionGroupAdapter"/> representing ApplicationHost.config's user values
        /// </summary>
        /// <returns>The section group that defines the configuration sections mentioned in ApplicationHost.config</returns>
        ISectionGroupAdapter GetEffectiveSectionGroup();
    }
}
