/*
 * Gives IInterconnectXmlConfig implementers defaults that do nothing: deploy and AES encryption
 * report false, the encrypt and decrypt hooks are empty, and both transforms hand back the same
 * document. The interface members are implemented explicitly and forward to the virtual members,
 * so subclasses override those virtuals rather than the interface, and ConfigFile is the one
 * member each subclass must provide.
 */
using System;
using System.Xml;
using System.Xml.Serialization;


namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    public abstract class InterconnectXmlConfigBase : IInterconnectXmlConfig
    {
        /// <summary>
        /// XmlIgnore keeps the file path out of the serialized XML.
        /// </summary>
        [XmlIgnore] public abstract string ConfigFile { get; }
        public virtual bool DeployEnabled { get { return false; } }
        public virtual bool AesEncrypted { get { return false; } }
        public virtual void DecryptData(string encryptionPassword) { }
        public virtual void EncryptData(XmlDocument xmlDocument) { }
        protected virtual XmlDocument BeforeLoadTransform(XmlDocument docFromFile) { return docFromFile; }
        /// <summary>
        /// By default majorVersion has no effect on the saved document.
        /// </summary>
        protected virtual XmlDocument BeforeSaveTransform(XmlDocument serializedDoc, int majorVersion) { return serializedDoc; } 

        string IInterconnectXmlConfig.ConfigFile { get { return ConfigFile; } }
        bool IInterconnectXmlConfig.DeployEnabled { get { return DeployEnabled; } }
        bool IInterconnectXmlConfig.AesEncrypted { get { return AesEncrypted; } }
        XmlDocument IInterconnectXmlConfig.BeforeLoadTransform(XmlDocument docFromFile) { return BeforeLoadTransform(docFromFile); } 
        XmlDocument IInterconnectXmlConfig.BeforeSaveTransform(XmlDocument serializedDoc, int majorVersion) { return BeforeSaveTransform(serializedDoc, majorVersion); }
    }
}
