using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    /// Configuration for security
    /// </summary>
    [Serializable]
    [XmlRoot("epic.enterpriseservices.security", IsNullable = true)]
    public class SecurityXmlConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// Ldap configuration information
        /// </summary>
        [XmlElement("ldapConfiguration")]
        public LDAPConfig LDAPConfiguration = new LDAPConfig
        {
            LDAPServer = "machinename",
            ParentDN = "CN=InterconnectServers,DC=Interconnect",
            PasswordAttribute = "password",
            Authentication = new LdapAuthentication
            {
                AuthenticationType = AuthenticationTypes.None,
                AdapterUsername = "username",
                AdapterPassword = "password"
            }
        };

        /// <summary>
        /// Configuration for Ldap
        /// </summary>
        [Serializable]
        public class LDAPConfig
        {
            /// <summary>
            /// LDAP server 
            /// </summary>
            private string _ldapServer = string.Empty;
            /// <summary>
            /// Property used to access the property of the same name
            /// </summary>
            [XmlAttribute("ldapServer")]
            public string LDAPServer
            {
                get { return _ldapServer; }
                // The setter trims, so assigning null throws, and values read back from XML lose
                // their leading and trailing spaces.
                set { _ldapServer = value.Trim(); }
            }

            /// <summary>
            /// The parent distinguished name for ldap to look in
            /// </summary>
            private string _parentDN = string.Empty;
            /// <summary>
            /// Property used to access the property of the same name
            /// </summary>
            [XmlAttribute("parentDN")]
            public string ParentDN
            {
                get { return _parentDN; }
                set { _parentDN = value.Trim(); }
            }

            /// <summary>
            /// The ldap attribute to store the encrypted password
            /// </summary>
            private string _passwordAttribute = "password";
            /// <summary>
            /// Property used to access the property of the same name
            /// </summary>
            [XmlAttribute("passwordAttribute")]
            [SensitiveConfigurationData]
            public string PasswordAttribute
            {
                get { return _passwordAttribute; }
                // The default here is "password", while the SecurityXmlConfig initializer sets the
                // same value again explicitly.
                set { _passwordAttribute = value.Trim(); }
            }

            /// <summary>
            /// Ldap authentication to use
            /// </summary>
            [XmlElement("authentication")]
            public LdapAuthentication Authentication = new LdapAuthentication();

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

                LDAPConfig otherConfig = (LDAPConfig)other;

                // The string fields compare ignoring case, and Authentication is compared through
                // ConfigurationHelper.IsEqual rather than through reference equality.
                if(!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, LDAPServer, otherConfig.LDAPServer) ||
                    !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ParentDN, otherConfig.ParentDN) ||
                    !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, PasswordAttribute, otherConfig.PasswordAttribute) ||
                    !ConfigurationHelper.IsEqual(Authentication, otherConfig.Authentication))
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
                // This hash mirrors Equals: case-insensitive hashing for the strings and
                // SafeGetHashCode for the nested Authentication object.
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, LDAPServer),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ParentDN),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, PasswordAttribute),
                    EqualityHelper.SafeGetHashCode(Authentication));
            }
        }

        /// <summary>
        /// Different types of ldap authentication
        /// </summary>
        [Serializable]
        public enum AuthenticationTypes
        {
            /// <summary>
            /// No authentication
            /// </summary>
            None,

            /// <summary>
            /// Secure authentication
            /// </summary>
            Secure,

            /// <summary>
            /// Secure and sealed authentication
            /// </summary>
            SecureSealed,

            /// <summary>
            /// SSL authentication
            /// </summary>
            SSL
        }

        /// <summary>
        /// Ldap authentication methods
        /// </summary>
        [Serializable]
        public class LdapAuthentication
        {
            /// <summary>
            /// Type of authentication for ldap
            /// </summary>
            [XmlElement("type")]
            public AuthenticationTypes AuthenticationType;

            /// <summary>
            /// Username to use
            /// </summary>
            private string _adapterUsername = string.Empty;
            /// <summary>
            /// Property used to access the property of the same name
            /// </summary>
            [XmlElement("adapterUsername")]
            public string AdapterUsername
            {
                get { return _adapterUsername; }
                // Trimming here means a username with surrounding spaces is stored without them,
                // and null throws. AdapterPassword is a plain field and is stored untrimmed.
                set { _adapterUsername = value.Trim(); }
            }

            /// <summary>
            /// Password to use
            /// </summary>
            [XmlElement("adapterPassword")]
            [SensitiveConfigurationData]
            public string AdapterPassword = string.Empty;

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

                LdapAuthentication otherConfig = (LdapAuthentication)other;

                // The password compares by ordinal, so passwords that differ only in letter case
                // make the two objects unequal.
                if(AuthenticationType != otherConfig.AuthenticationType ||
                    !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, AdapterUsername, otherConfig.AdapterUsername) ||
                    !EqualityHelper.AreStringsEqual(StringComparer.Ordinal, AdapterPassword, otherConfig.AdapterPassword))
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
                return EqualityHelper.CompositeHashCode(
                    AuthenticationType.GetHashCode(),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, AdapterUsername),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, AdapterPassword));
            }
        }

        /// <summary>
        /// Gets the config file name
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile => "Security.config";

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

            SecurityXmlConfig otherSecurity = (SecurityXmlConfig)other;
            // Equality depends only on the LDAP section. Anything inherited from the base class
            // plays no part in it.
            if(!ConfigurationHelper.IsEqual(LDAPConfiguration, otherSecurity.LDAPConfiguration))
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
            // Only LDAPConfiguration contributes to the hash, which keeps it consistent with
            // Equals.
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(LDAPConfiguration));
        }
    }
}
