/*
 * Maps a two-value XML section, a provider name and a connection string, and gives it value
 * equality. The connection string carries the SensitiveConfigurationData attribute. Both values
 * start empty and are compared and hashed case-insensitively.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [XmlRoot("epic.willow.configuration.clinicalDecisionSupport", IsNullable = false)]
    [Serializable]
    public class ClinicalDecisionSupportXmlConfig : InterconnectXmlConfigBase
    {
        [XmlElement("provider")]
        public string Provider;

        [XmlElement("connectionString")]
        [SensitiveConfigurationData]
        public string ConnectionString;

        public ClinicalDecisionSupportXmlConfig()
        {
            Provider = string.Empty;
            ConnectionString = string.Empty;
        }

        [XmlIgnore]
        public override string ConfigFile => ConfigurationConstants.ConfigFileNames.ClinicalDecisionSupport;

        public override bool Equals(object other)
        {
            if (other == null)
                return false;

            if (GetType() != other.GetType())
            {
                return false;
            }

            ClinicalDecisionSupportXmlConfig o = (ClinicalDecisionSupportXmlConfig)other;


            // Both fields use OrdinalIgnoreCase, so Server=A and server=a compare equal, and the
            // hash below uses the same comparer to stay consistent with this.
            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Provider, o.Provider, true) ||
                !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ConnectionString, o.ConnectionString, true))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Provider),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ConnectionString));
        }
    }
}
