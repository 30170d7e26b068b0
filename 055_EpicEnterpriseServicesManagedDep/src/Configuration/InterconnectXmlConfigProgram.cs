using System;
using System.Xml;
using System.Xml.Serialization;

using Epic.EnterpriseServices.ManagedDeployment.Programs;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Describes a configuration file that can be transformed before loading and saving, and
    /// optionally encrypted when it is saved.
    /// </summary>
    public interface IInterconnectXmlConfig // concept of the config file wrapper
    {
        string ConfigFile { get; } // Implementer defines the filename
        bool DeployEnabled { get; } // Implementer defines if this config file should get deployed
        bool AesEncrypted { get; } // Implementer defines if this config file should get aes encrypted as the last thing during the save process.
        void DecryptData(string encryptionPassword); // Implementer defines decryption at load time... takes a password
        void EncryptData(XmlDocument xmlDocument); // Implementer defines encryption at save time, takes the document
        XmlDocument BeforeLoadTransform(XmlDocument docFromFile); // Implementer defines transform prior to load
        XmlDocument BeforeSaveTransform(XmlDocument serializedDoc, int majorVersion); // Implementer defines transform prior to save
    }

    [Serializable]
    public abstract class InterconnectXmlConfigBase : IInterconnectXmlConfig
    {
        /// <summary>
        /// XmlIgnore keeps the file name from being serialized into the file's own contents.
        /// </summary>
        [XmlIgnore] public abstract string ConfigFile { get; }
        public virtual bool DeployEnabled { get { return false; } }
        public virtual bool AesEncrypted { get { return false; } }
        public virtual void DecryptData(string encryptionPassword) { }
        public virtual void EncryptData(XmlDocument xmlDocument) { }
        /// <summary>
        /// The transforms are protected, so outside callers reach them only through the interface,
        /// via the explicit implementations below. The defaults pass documents through unchanged.
        /// </summary>
        protected virtual XmlDocument BeforeLoadTransform(XmlDocument docFromFile) { return docFromFile; }
        protected virtual XmlDocument BeforeSaveTransform(XmlDocument serializedDoc, int majorVersion) { return serializedDoc; } 

        /// <summary>
        /// These explicit members forward to the overridable members, so an override in a subclass
        /// is what the interface exposes.
        /// </summary>
        string IInterconnectXmlConfig.ConfigFile { get { return ConfigFile; } }
        bool IInterconnectXmlConfig.DeployEnabled { get { return DeployEnabled; } }
        bool IInterconnectXmlConfig.AesEncrypted { get { return AesEncrypted; } }
        XmlDocument IInterconnectXmlConfig.BeforeLoadTransform(XmlDocument docFromFile) { return BeforeLoadTransform(docFromFile); } 
        XmlDocument IInterconnectXmlConfig.BeforeSaveTransform(XmlDocument serializedDoc, int majorVersion) { return BeforeSaveTransform(serializedDoc, majorVersion); }
    }
}
