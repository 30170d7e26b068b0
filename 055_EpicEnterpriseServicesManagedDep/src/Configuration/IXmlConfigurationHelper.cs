using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    #region IXmlConfigurationHelper
    /// <summary>
    /// This interface defines the methods persumed to be required for implementing classes to load and save from an XmlDocument, as was defined in InstanceControllerAdmin.
    /// </summary>
    public interface IXmlConfigurationHelper
    {
        /// <summary>
        /// Implementing classes should save their own information that they load in the Load(XmlDocument) method.
        /// </summary>
        void Save(XmlDocument xml);

        /// <summary>
        /// Converts the implementing class to an XmlDocument, such that an XmlWriter could write the object to the disk as an xml file.
        /// </summary>
        /// <param name="value">The XmlDocument</param>
        /// <returns>An XmlDocument representative of the implementing class, starting at the root node.</returns>
        XmlDocument ConvertToXml(object value);

        /// <summary>
        /// Deserializes an XmlDocument to the serializable object.
        /// Implementing classes should load only their own part of the configuration.
        /// Best practice is to define a “root node” in the xml, and then reserialize that node to a reader for the type of the implementing class. 
        /// </summary>
        /// <param name="doc">The XmlDocument that the implementing class will deserialize only the portion of the serialization from the correct root node.</param>
        object Load(XmlDocument doc);

        /// <summary>
        /// Implementing classes should load the xml document information for the specific class prior to returning itself as an object.
        /// Please note: This method should not perform doc.Save, that would happen in the Save method of the base class InterconnectXmlConfigBase.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        object Load();

        /// <summary>
        /// Get or Set the root path of the instance, which is the path of the product installation.
        /// This is used to determine the next logical step, loading and saving the xml document based on the Interconnect configuration object.
        /// </summary>
        string InstanceRootPath { get; set; }

        /// <summary>
        /// Get or Set the name of the instance.
        /// </summary>
        string InstanceName { get; set; }
    }
    #endregion // IXmlConfigurationHelper
}
