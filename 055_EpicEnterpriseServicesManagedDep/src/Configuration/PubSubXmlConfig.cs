using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Configuration information for PubSub
    /// </summary>
    [Serializable]
    [XmlRoot("epic.enterpriseservices.pubsub", IsNullable = false)]
    public class PubSubXmlConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// Typename to use for PubSub
        /// </summary>
        private string _typename = "Epic.EnterpriseServices.PubSub.SqlServerSubscriptionProxy";
        /// <summary>
        /// Property used to access the property of the same name
        /// </summary>
        [XmlElement("type")]
        public string Typename
        {
            get { return _typename; }
            // Trim is called on the incoming value with no null check, so assigning null throws a
            // NullReferenceException, including when the serializer reads a nil element.
            set { _typename = value.Trim(); }
        }

        /// <summary>
        /// Database connection string to use for PubSub
        /// </summary>
        private string _connectionString = "server=machinename;User Id=username;Password=password;database=databasename;";
        /// <summary>
        /// Property used to access the property of the same name
        /// </summary>
        [XmlElement("connectionString")]
        [SensitiveConfigurationData]
        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value.Trim(); }
        }

        /// <summary>
        /// Flag used to determine if this Instance is able to act as a master querier database
        /// </summary>
        [XmlElement("pubsubInstance")]
        public bool IsPubSubInstance = false;


        /// <summary>
        /// Gets the config file name
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile => "PubSub.config";

        /// <summary>
        /// Returns whether or not this object instance is considered equal to another object instance
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
        public override bool Equals(object other)
        {
            if(other == null)
            {
                return false;
            }

            if(GetType() != other.GetType())
            {
                return false;
            }

            PubSubXmlConfig otherConfig = (PubSubXmlConfig)other;

            // Typename and the connection string compare ignoring case, so two configs that differ
            // only in the letter case of a password inside the connection string count as equal.
            if(IsPubSubInstance != otherConfig.IsPubSubInstance ||
               !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Typename, otherConfig.Typename) ||
               !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ConnectionString, otherConfig.ConnectionString))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the hash code for this object instance
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
        public override int GetHashCode()
        {
            // GetHashCode uses the same case-insensitive comparer as Equals, so configs that are
            // equal also hash alike.
            return EqualityHelper.CompositeHashCode(
                IsPubSubInstance.GetHashCode(),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Typename),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ConnectionString));
        }
    }
}
