using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Adapts the SectionDefinitionCollection object from the
    /// Microsoft Windows Administration namespace.
    /// </summary>
    public interface ISectionDefinitionCollectionAdapter
    {
        /// <summary>
        /// Gets a section definition with a given name from the collection.
        /// </summary>
        /// <param name="sectionName">The section name to look for in the collection.</param>
        /// <returns>The requested section definition.</returns>
        ISectionDefinitionAdapter GetSectionDefinition(string sectionName);

        /// <summary>
        /// Adds a new section definition to the collection.
        /// </summary>
        /// <param name="sectionName">The name of the section definition to add.</param>
        /// <returns>The newly added section definition adapter.</returns>
        ISectionDefinitionAdapter Add(string sectionName);
    }
}
