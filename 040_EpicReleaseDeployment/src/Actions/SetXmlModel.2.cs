using System.Collections.Generic;
using System.Xml;

namespace Epic.Release.Deployment.Actions
{
    /// <summary>
    /// The model that contains configuration for the SetXML action.
    /// </summary>
    public class SetXmlModel
    {
        /// <summary>
        /// Gets or sets the XML configuration.
        /// </summary>
        /// <value>
        /// The XML configuration.
        /// </value>
        public IReadOnlyDictionary<string, XmlDocument> XmlConfiguration { get; set; }
    }
}
