namespace DorroRio.Extensions
{
    using System.Xml.Linq;

    /// <summary>
    /// Extension methods for <see cref="System.Xml.Linq.XElement">XElement</see> objects.
    /// </summary>
    public static class XElementExtensions
    {
        /// <summary>
        /// Gets attribute (that may or may not actually exist) from an 
        /// XElement, returning null if the attribute doesn't exist.
        /// </summary>
        /// <param name="xmlNode">
        /// The Xml node from which to extract the attribute.
        /// </param>
        /// <param name="nodeName">
        /// The name of the attribute to extract.
        /// </param>
        /// <returns>
        /// If the attribute exists, this returns the value of the attribute; if the
        /// attribute doesn't exist, this method returns null.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "This isn't necessary.")]
        public static string GetAttributeValue(this XElement xmlNode, string nodeName)
        {
            // A null element and a missing attribute both return null, so callers cannot tell them
            // apart. An attribute that is present but empty returns "".
            if (xmlNode != null)
            {
                XAttribute attribute = xmlNode.Attribute(nodeName);
                if (attribute != null)
                {
                    return attribute.Value;
                }
            }

            return null;
        }
    }
}
