/*
 * Reads an application's name from the Name attribute of a configuration XML node, throwing when
 * the node is null or lacks that attribute.
 */
using System;
using System.Xml;
namespace DorroRio.Communication.Security
{
    /// <summary>
    /// Parses an application specification from Application.ConfigSpec configuration
    /// settings.
    /// </summary>
    internal class ApplicationSpec
    {
        internal ApplicationSpec(XmlNode configNode)
        {
            if (configNode == null)
            {
                throw new ArgumentNullException("configNode");
            }

            // The attribute indexer matches the name case-sensitively and yields null when it is
            // missing, which the next check turns into an exception.
            XmlAttribute attr = configNode.Attributes["Name"];
            if (attr == null)
            {
                throw new ArgumentException("The Application node is missing the required attribute Name.");
            }

            this.Name = attr.Value;
        }

        /// <summary>
        /// Set only by the constructor, so it may hold an empty string but never null.
        /// </summary>
        internal string Name { get; private set; }
    }
}
