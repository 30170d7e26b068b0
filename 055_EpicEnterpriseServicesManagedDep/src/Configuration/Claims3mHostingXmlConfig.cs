/*
 * Maps one XML section to three string settings and gives the object value equality. XmlSerializer
 * fills the properties through their XmlElement names, and ConfigFile returns a literal that
 * equals ConfigurationConstants.ConfigFileNames.Claims3mHosting. Equals and GetHashCode both treat
 * the three strings case-insensitively, so two instances that differ only in letter case count as
 * the same.
 */
using System;
using System.Xml.Serialization;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [XmlRoot("epic.claims.3MHosting", IsNullable = false)]
    [Serializable]
    public class Claims3mHostingXmlConfig : InterconnectXmlConfigBase
    {
        [XmlElement("InputPathLocal")]
        public string InputPathLocal { get; set; }

        [XmlElement("OutputPathLocal")]
        public string OutputPathLocal { get; set; }

        [XmlElement("RemoteMachineName")]
        public string RemoteMachineName { get; set; }

        /// <summary>
        /// Starting each value as empty rather than null makes an unset value serialize as an empty
        /// element instead of being left out, and lets the equality checks compare empty strings.
        /// </summary>
        public Claims3mHostingXmlConfig()
        {
            InputPathLocal = string.Empty;
            OutputPathLocal = string.Empty;
            RemoteMachineName = string.Empty;
        }

        [XmlIgnore]
        public override string ConfigFile => "Claims.3M.hosting.config";

        public override bool Equals(object other)
        {
            if (other == null)
                return false;

            // Requiring the exact same runtime type means a derived instance never equals a base
            // one, which keeps Equals symmetric.
            if (GetType() != other.GetType())
            {
                return false;
            }

            Claims3mHostingXmlConfig o = (Claims3mHostingXmlConfig)other;

            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, InputPathLocal, o.InputPathLocal, true) ||
                !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, OutputPathLocal, o.OutputPathLocal, true) ||
                !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, RemoteMachineName, o.RemoteMachineName, true)
                )
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Each string is hashed with the same comparer Equals uses, so instances that Equals
            // accepts also hash alike.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, InputPathLocal),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, OutputPathLocal),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, RemoteMachineName));
        }
    }
}
