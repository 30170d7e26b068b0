using System.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment
{
    /// <summary>
    /// Structure to hold unique values of specific environment specific attributes from an xml document Source
    /// to be copied to the destination with standard hard coded rules (currently knows about the net.config xml files)
    /// </summary>
    public interface ICopyEnvironmentAttributesHelper
    {
        /// <summary>
        /// Copies the environment specific attributes of the source into the destination based on determined hard coded rules
        /// </summary>
        /// <param name="sourceXml">the xml to copy attributes from</param>
        /// <param name="destinationXml">the xml to copy attributes to</param>
        /// <returns>Destination Xml copied attributes</returns>
        XmlDocument MergeXml(XmlDocument sourceXml, XmlDocument destinationXml);
    }
}
