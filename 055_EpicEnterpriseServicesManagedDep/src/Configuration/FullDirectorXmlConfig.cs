/*
 * Maps the full-director XML document, which holds one setting: the message duplicate-check
 * interval. The setting is kept as raw text and defaults to "PT1H", an xs:duration of one hour.
 * Equality and hashing both compare that text case-insensitively with OrdinalIgnoreCase.
 */
namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    using Epic.Release.Data;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlRoot("epic.enterpriseservices.fulldirector", IsNullable = false)]
    public class FullDirectorXmlConfig : InterconnectXmlConfigBase
    {
        public FullDirectorXmlConfig()
        {
            // The constructor sets the default, and XmlSerializer overwrites it only when the
            // element is present.
            this.MessageDuplicateCheckIntervalString = "PT1H";
        }

        [XmlElement("messageDuplicateCheckInterval")]
        public string MessageDuplicateCheckIntervalString { get; set; }

        [XmlIgnore]
        public override string ConfigFile
        {
            get { return "FullDirector.config"; }
        }

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.GetType() != other.GetType())
            {
                return false;
            }

            var config = (FullDirectorXmlConfig)other;

            // The values are compared as text, not as durations. "pt1h" matches "PT1H", but
            // "PT60M" counts as different although it names the same length of time.
            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.MessageDuplicateCheckIntervalString, config.MessageDuplicateCheckIntervalString))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // The hash uses the same OrdinalIgnoreCase comparer as Equals, so values that differ
            // only in case hash alike.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.MessageDuplicateCheckIntervalString));
        }
    }
}
