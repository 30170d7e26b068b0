/*
 * Stores local user accounts, each with a password and a role list, in an XML configuration that
 * reports AesEncrypted as true. DecryptData hands every user the encryption password and decrypts
 * in place. EncryptData writes each user's encrypted password back into a serialized XML document
 * by matching its user elements to the users by name.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using System.Xml.Serialization;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    [XmlRoot("epic.enterpriseservices.localusers", IsNullable = false)]
    public class LocalUsersConfig : InterconnectXmlConfigBase
    {
        [XmlArray("localUsers")]
        [XmlArrayItem("user")]
        public List<LocalUser> LocalUsers = new List<LocalUser>();

        public override bool DeployEnabled
        {
            get { return true; }
        }

        public override bool AesEncrypted
        {
            get { return true; }
        }

        /// <summary>
        /// The key is assigned to each user before that user's SetDecryptPassword call.
        /// </summary>
        public override void DecryptData(string encryptionPassword)
        {
            //decrypt password with current encryption password
            foreach (var user in LocalUsers)
            {
                user.AesEncryptionKey = encryptionPassword;
                user.SetDecryptPassword();
            }
        }

        /// <summary>
        /// Builds a lookup from each user's TypeAndName to its encrypted password, then visits
        /// every user element under the localusers section and replaces its password attribute when
        /// its name attribute matches a key. Elements lacking either attribute, or with no match,
        /// are left as they are. Two users with the same TypeAndName make Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public override void EncryptData(XmlDocument xmlDocument)
        {
            //encrypt data with new encryption password
            //Get current encrypted password and encrypt with new encryption password
            Dictionary<string, string> nameToPasswordMapping = new Dictionary<string,string>();
            foreach (var user in LocalUsers)
            {
                nameToPasswordMapping.Add(user.TypeAndName, user.GetEncryptedPassword());
            }
            XmlNodeList list = xmlDocument.SelectNodes("/configuration/epic.enterpriseservices.localusers/localUsers/user");
            foreach (XmlNode node in list)
            {
                XmlAttribute nameAttribute = node.Attributes["name"];
                XmlAttribute passwordAttribute = node.Attributes["password"];
                string encryptedPassword;
                if (nameAttribute != null
                    && passwordAttribute != null
                    && nameToPasswordMapping.TryGetValue(nameAttribute.Value, out encryptedPassword))
                {
                    passwordAttribute.Value = encryptedPassword;
                }
            }
        }

        /// <summary>
        /// Only an object of exactly this type can be equal, and equality is judged by
        /// ConfigurationHelper.IsEqualXml. GetHashCode is built from the LocalUsers content alone.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other == null || GetType() != other.GetType())
            {
                return false;
            }

            var otherConfig = (LocalUsersConfig)other;

            return ConfigurationHelper.IsEqualXml<LocalUsersConfig>(this, otherConfig);
        }

        public override int GetHashCode()
        {
            return Epic.Release.Data.EqualityHelper.CompositeHashCode(Epic.Release.Data.EqualityHelper.SafeGetHashCode(new Epic.Release.Data.CollectionContentEqualityComparer<List<LocalUser>, LocalUser>(), this.LocalUsers));
        }

        [XmlIgnore]
        public override string ConfigFile
        {
            get { return "LocalUsers.config"; }
        }
    }

    /// <summary>
    /// Extends UsernameWithPassword with a list of roles, filled from repeated role elements.
    /// </summary>
    [Serializable]
    public class LocalUser : UsernameWithPassword
    {
        [XmlElement("role")]
        public TrimmedStringList Roles = new TrimmedStringList();
    }
}
