using System.Xml.Linq;

namespace DorroRio.Extensions
{
  /// <summary>
  /// Extensions related to <c>System.Xml.Linq.XElement</c>.
  /// </summary>
  public static class XElementExtensions
  {
    /// <summary>
    /// Gets the value of an XML node's attribute.
    /// </summary>
    /// <param name="xmlNode">The node in question to look for the attribute.</param>
    /// <param name="nodeName">The name of the node to find.</param>
    /// <returns>The string value of the node's attribute, if it exists; otherwise <code>null</code>.</returns>
    public static string GetAttributeValue(this XElement xmlNode, string nodeName)
    {
      if (xmlNode != null)
      {
        // A missing element or a missing attribute both give null.
        XAttribute node = xmlNode.Attribute(nodeName);
        if (node != null)
        {
          return node.Value;
        }
      }

      return null;
    }
  }
}
