using System;
using System.Configuration;

namespace DorroRio.Security.KeyInfrastructure
{
    /// <summary>
    /// Represents a configuration element, i.e. service API for a specific environment
    /// </summary>
    internal class EKIConfigurationElement : ConfigurationElement
    {
        /// <summary>
        /// Constructs an <see cref="EKIConfigurationElement"/>
        /// </summary>
        internal EKIConfigurationElement()
        {
        }

        /// <summary>
        /// Constructs an <see cref="EKIConfigurationElement"/> with specified server identifier and client GUID
        /// </summary>
        /// <param name="serverIdentifier">The server identifier</param>
        /// <param name="clientGuid">The client GUID</param>
        internal EKIConfigurationElement(string serverIdentifier, Guid clientGuid)
        {
            // Lower-casing here matches Get, which lower-cases its argument, so lookups ignore
            // case for elements built by this constructor.
            ServerIdentifier = serverIdentifier.ToLowerInvariant();
            // The value is stored in the default hyphenated Guid format. DidGuidOrPubKeyChange
            // compares this string with _guid.ToString(), so a value written in any other format
            // compares unequal.
            ClientGuid = clientGuid.ToString();
        }

        /// <summary>
        /// <see cref="EpicKeyInfrastructure"/>'s server identifier
        /// </summary>
        [ConfigurationProperty("ServerIdentifier", IsKey = true, IsRequired = true)]
        internal string ServerIdentifier
        {
            get { return (string)this["ServerIdentifier"]; }
            set { this["ServerIdentifier"] = value; }
        }

        /// <summary>
        /// Client Guid for a server identifier is stored here as a <see cref="string"/>
        /// </summary>
        [ConfigurationProperty("ClientGuid", IsRequired = true)]
        internal string ClientGuid
        {
            get { return (string)this["ClientGuid"]; }
            set { this["ClientGuid"] = value; }
        }
    }
}
