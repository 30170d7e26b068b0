using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Adapt the SectionGroup object from the Microsoft Web
    /// Administration namespace.
    /// </summary>
    public interface ISectionGroupAdapter
    {
        /// <summary>
        /// Gets the collection of section group adapters.
        /// </summary>
        ISectionGroupCollectionAdapter SectionGroups { get; }

        /// <summary>
        /// Gets the collection of section definition adapters.
        /// </summary>
        ISectionDefinitionCollectionAdapter Sections { get; }
    }
}
