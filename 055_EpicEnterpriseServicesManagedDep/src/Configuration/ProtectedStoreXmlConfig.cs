using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>Provides configuration file for protected store. </summary>
    [Serializable]
    [XmlRoot("epic.enterpriseservices.protectedstore")]
    public class ProtectedStoreXmlConfig : InterconnectXmlConfigBase
    {
        /// <summary>Provides ProtectedStore.config filename.</summary>
        [XmlIgnore]
        public override string ConfigFile
        {
            get { return "ProtectedStore.config"; }
        }

        /// <summary>Provides map of protected store's application keys in xml file.</summary>
        [XmlArray("applicationKeys")]
        [XmlArrayItem("applicationKey")]
        public ApplicationKey[] ApplicationKeys = new ApplicationKey[0];

        /// <summary>Checks two xml files to see if they are logically equal.</summary>
        /// <param name="other"> The other object. </param>
        /// <returns>True if values are the same, false otherwise.</returns>
        public override bool Equals(object other)
        {
            // A null argument is never equal, so callers need no null guard of their own.
            if (other == null) { return false; }
            // Exact type match keeps a derived config from comparing equal to a base one.
            if (GetType() != other.GetType()) { return false; }
            var otherXml = (ProtectedStoreXmlConfig)other;
            // Key sets are compared as collections of elements, not by reference, so two files
            // read separately can still be equal.
            if (!ConfigurationHelper.HasSameElements(ApplicationKeys, otherXml.ApplicationKeys)) { return false; }
            return true;
        }

        /// <summary>Gets the xml file hash code.</summary>
        /// <returns>The xml file's hash code, for use in Dictionary lookups.</returns>
        public override int GetHashCode()
        {
            // Hashes the array by its contents, to agree with the element-based comparison in
            // Equals.
            var comparer = new CollectionContentEqualityComparer<ApplicationKey[], ApplicationKey>();
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(comparer,             ApplicationKeys));
        }

        /// <summary>Provides entries of hashed values.</summary>
        [Serializable]
        public class ApplicationKey
        {
            /// <summary>Provides the hashed password of the application key entry.</summary>
            [XmlAttribute("value")]
            [SensitiveConfigurationData]
            public string hashValue { get; set; }

            /// <summary>Checks two protected store xml files to see if they are logically equal.</summary>
            /// <param name="other"> The other object. </param>
            /// <returns>True if values are the same, false otherwise.</returns>
            public override bool Equals(object other)
            {
                if (other == null) { return false; }
                if (GetType() != other.GetType()) { return false; }
                var otherAppKey = (ApplicationKey)other;

                // Hash values compare without regard to case, so the same value written in upper
                // or lower case counts as one key.
                if (!EqualityHelper.AreStringsEqual(
                    StringComparer.OrdinalIgnoreCase, hashValue, otherAppKey.hashValue, true)) { return false; }
                return true;
            }

            /// <summary>Gets the hash code of the hashed value.</summary>
            /// <returns>The hash code of hashValue, for use in Dictionary lookups.</returns>
            public override int GetHashCode()
            {
                // Uses the same case-insensitive comparer as Equals, so equal keys always give
                // equal hash codes.
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, hashValue));
            }
        }
    }
}
