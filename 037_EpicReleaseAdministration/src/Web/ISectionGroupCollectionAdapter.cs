using Microsoft.Web.Administration;
using System.Linq;

namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// Adapt the SectionGroupCollection object from the 
    /// Microsoft Web Administration namespace.
    /// </summary>
    public interface ISectionGroupCollectionAdapter
    {
        /// <summary>
        /// Gets a section group with a given name from the collection.
        /// </summary>
        /// <param name="sectionGroupName">The section group name to look for in the collection.</param>
        /// <returns>The requested section group.</returns>
        ISectionGroupAdapter GetSectionGroups(string sectionGroupName);

        /// <summary>
        /// Adds a new section group to the collection.
        /// </summary>
        /// <param name="sectionGroupName">The name of the section group to add.</param>
        /// <returns>The newly added section group.</returns>
        ISectionGroupAdapter Add(string sectionGroupName);
    }
}
