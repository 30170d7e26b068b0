using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Interconnect implementation of the IXmlConfig
    /// </summary>
    public interface IInterconnectXmlConfig
    {
        /// <summary>
        /// The name of the config file
        /// </summary>
        string ConfigFile { get; }

        /// <summary>
        /// Some classes must be deployed when deploying an instance.  Ensure only the deployed classes are in the deployed manifest
        /// Example: A user configuried a Deployment.config but minutes later this object was _deployEnabled=false as such is not considered for deployment
        /// Returns true if this instance configuration object is deployed remotely with the rest of the setup, false if not.
        /// </summary>
        bool DeployEnabled { get; }

        /// <summary>
        /// Whether or not this is encrypted, if this returns false, this config object does not need to be
        /// processed by encrypt or decrypt encrypt methods
        /// </summary>
        bool AesEncrypted { get; }

        /// <summary>
        /// DecryptData - Performs any decryption
        /// </summary>
        /// <param name="encryptionPassword">The value used to decrypt the data</param>
        void DecryptData(string encryptionPassword);

        /// <summary>
        /// EncryptData - Performs any encryption
        /// </summary>
        /// <param name="xmlDocument">The document to encrypt</param>
        void EncryptData(XmlDocument xmlDocument);

        /// <summary>
        /// Allows for final changes to be made to the xml document prior to it being loaded into the
        /// corresponding ManagedDeploymentConfig type.
        /// </summary>
        /// <param name="docFromDisk">The XmlDocument being loaded.</param>
        /// <returns>The xmlDocument that is actually loaded - this allows for cases where one config file loads into multiple configuration types.</returns>
        XmlDocument BeforeLoadTransform(XmlDocument docFromDisk);

        /// <summary>
        /// Used to update the serialized document prior to it being written to disk
        /// </summary>
        /// <param name="serializedDoc">The xmldoc produced from the deserialization of the object</param>
        /// <param name="majorVersion">the majorVersion from the managed configuration it is being deserialized from</param>
        /// <returns>Processed xml that will be written to disk by the encrypter. It can also choose to add validtaion markers to the xml before returning it to the encrypter.</returns>
        XmlDocument BeforeSaveTransform(XmlDocument serializedDoc, int majorVersion);
    }
}
