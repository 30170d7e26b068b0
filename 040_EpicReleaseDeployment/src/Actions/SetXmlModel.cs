using System.Collections.Generic;
using System.Xml;

namespace Epic.Release.Deployment.Actions
{
    /// <summary>
    ///     The model class for XML User Config.
    /// </summary>
    public class SetXmlModel
    {
        /// <summary>
        ///     A dictionary of xml config objects that should be written to the specified file path, with the path and the <see cref="XmlDocument" />.
        /// </summary>
        public IReadOnlyDictionary<string, XmlDocument> XmlConfiguration { get; set; }
    }
}
