/*
 * Holds the patient access authentication settings serialized to XML. These cover which handler
 * type to deploy, an LDAP search root, a search account, a search filter template, a
 * name-for-identifier setting, and a nested custom handler section with file paths and name/value
 * parameters. Each nested type defines its own value equality, which the outer Equals and
 * GetHashCode reach through helper calls. SetUserCredentials works on a separate XmlDocument
 * rather than on this object, writing a protected user's name and password into the matching
 * elements.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Epic.Release.Data;
using Epic.Release.Xml;


namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
#region PatientAccessAuthenticationXmlConfig

    /// <summary>
    /// Xml configuration class for the myChart Patient Authentication
    /// </summary>
    [Serializable]
    [XmlRoot("epic.patientAccessAuthentication", IsNullable = false)]
    public class PatientAccessAuthenticationXmlConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// Indicates the Authentication Handler that is used.  
        /// Unspecified  - Do nothing, leave as is (newer installs should use AuthenticationHandlerTypeEnum.Unspecified)
        /// Standard     - Simple Ldap Authentication (pre-11.1 value)
        /// EpicLdap     - LdapTools active directory authentication
        /// Custom       - Utilize the authentication handler in the CustomAuthenticationHandler tag to determine what handler to use
        /// </summary>
        [XmlElement("authenticationHandlerType")]
        public AuthenticationHandlerTypeEnum AuthenticationHandlerType;
        /// <summary>
        /// Defaults to a sample LDAP URL with host and port placeholders until the XML supplies a
        /// real search root.
        /// </summary>
        [XmlElement("searchRoot")]
        public string SearchRoot = "LDAP://host:port/dc=myclinic,dc=org";
        [XmlElement("usernameForSearch")]
        public string UserNameForSearch = "";
        /// <summary>
        /// Flagged as sensitive configuration data; the only string here that Equals compares
        /// case-sensitively.
        /// </summary>
        [XmlElement("passwordForSearch")]
        [SensitiveConfigurationData]
        public string PasswordForSearch = "";
        /// <summary>
        /// Default LDAP filter for a person User object by account name; {0} is a composite-format
        /// placeholder.
        /// </summary>
        [XmlElement("templateForSearch")]
        public string TemplateForSearch = "(&(objectClass=User)(objectCategory=person)(SAMAccountName={0}))";
        [XmlElement("nameForMyChartIdentifier")]
        public string NameForMyChartId = "";

        /// <summary>
        /// Custom authentication handler configuration.  Only relevant if AuthenticationHandlerType is set to Custom.  
        /// </summary>
        [XmlElement("authenticationHandler")]
        public CustomAuthenticationHandlerConfig CustomAuthenticationHandler = new CustomAuthenticationHandlerConfig();

        #region XmlConfigBase implementation

        /// <summary>
        /// Excluded from XML; the fixed file name this settings type maps to.
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile
        {
            get
            {
                return "PatientAccessAuthentication.config";
            }
        }

        /// <summary>
        /// Returns true unconditionally, so deployment of this section cannot be switched off
        /// through this type.
        /// </summary>
        public override bool DeployEnabled
        {
            get
            {
                return true;
            }
        }
        #endregion XmlConfigBase implementation

        /// <summary>
        /// Overwrites the search user name and password elements found by absolute XPath under
        /// /configuration. Both elements must exist, because SelectSingleNode returns null for a
        /// missing node and the InnerText assignment would then throw. The fields of this instance
        /// are neither read nor changed.
        /// </summary>
        public void SetUserCredentials(XmlDocument xmlDocument, MyChartPatientAuthenticationProtectedUserKeyConfig protectedUserKey)
        {
            XmlNode nodeToSetForUsername = xmlDocument.SelectSingleNode("/configuration/epic.patientAccessAuthentication/usernameForSearch");
            XmlNode nodeToSetForPassword = xmlDocument.SelectSingleNode("/configuration/epic.patientAccessAuthentication/passwordForSearch");

            nodeToSetForUsername.InnerText = protectedUserKey.User.UserName;
            nodeToSetForPassword.InnerText = protectedUserKey.User.Password;
        }

        /// <summary>
        /// Requires the exact runtime type. It checks the handler type, then each string ignoring
        /// case except the password, which must match exactly, and finally the custom handler
        /// section through ConfigurationHelper.IsEqual.
        /// </summary>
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

            var b = (PatientAccessAuthenticationXmlConfig)other;

            if (!AuthenticationHandlerType.Equals(b.AuthenticationHandlerType))
            {
                return false;
            }

            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.SearchRoot, b.SearchRoot, true))
            {
                return false;
            }

            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.UserNameForSearch, b.UserNameForSearch, true))
            {
                return false;
            }

            if (!EqualityHelper.AreStringsEqual(StringComparer.Ordinal, this.PasswordForSearch, b.PasswordForSearch, true))
            {
                return false;
            }

            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.TemplateForSearch, b.TemplateForSearch, true))
            {
                return false;
            }

            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.NameForMyChartId, b.NameForMyChartId, true))
            {
                return false;
            }
            
            if (!ConfigurationHelper.IsEqual(this.CustomAuthenticationHandler, b.CustomAuthenticationHandler))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The password is hashed ignoring case while Equals compares it exactly; passwords equal
        /// under Equals still hash the same, so the two stay consistent.
        /// </summary>
        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                AuthenticationHandlerType.GetHashCode(),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.SearchRoot),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.UserNameForSearch),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.PasswordForSearch),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.TemplateForSearch),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.NameForMyChartId),
                EqualityHelper.SafeGetHashCode(this.CustomAuthenticationHandler)
                );
        }

        #region Inner Types

        /// <summary>
        /// Various types of authentication handlers that can be deployed
        /// </summary>
        [Serializable]
        public enum AuthenticationHandlerTypeEnum
        {
            /// <summary>Unspecified - Do nothing, leave as is (newer installs should use Unspecified)</summary>
            [XmlEnum("Unspecified")] Unspecified,

            /// <summary>Standard LDAP (pre-11.1 value)</summary>
            [XmlEnum("Standard")] Standard,

            /// <summary>LdapTools active directory authentication</summary>
            [XmlEnum("EpicLdap")] EpicLdap,

            /// <summary>Custom authentication handler</summary>
            [XmlEnum("Custom")] Custom
        }


        /// <summary>
        /// Custom handler pack settings. The authorization path is stored under the
        /// tokenProviderPath element, and the parameters serialize as a parameters element that
        /// wraps one parameter element per entry.
        /// </summary>
        [Serializable]
        public class CustomAuthenticationHandlerConfig
        {
            /// <summary>
            /// Defines the full path to DLL for the authentication handler that is part of the custom authentication handler pack
            /// </summary>
            [XmlElement("filePath")]
            public string AuthenticationHandlerFilePath = "";

            /// <summary>
            /// Defines the full path to DLL for the authorization handler that is part of the custom authentication handler pack
            /// </summary>
            [XmlElement("tokenProviderPath")]
            public string AuthorizationHandlerFilePath = "";

            /// <summary>
            /// Defines any additional parameters required for a custom authentication handler
            /// </summary>
            [XmlArray("parameters")]
            [XmlArrayItem("parameter")]
            public CustomAuthenticationHandlerParameter[] Parameters = new CustomAuthenticationHandlerParameter[] {  };

            /// <summary>
            /// Requires the exact type, compares both paths ignoring case, then compares the
            /// parameter arrays through ConfigurationHelper.HasSameElements.
            /// </summary>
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

                var b = (CustomAuthenticationHandlerConfig)other;

                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.AuthenticationHandlerFilePath, b.AuthenticationHandlerFilePath, true))
                {
                    return false;
                }

                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.AuthorizationHandlerFilePath, b.AuthorizationHandlerFilePath, true))
                {
                    return false;
                }

                if (!ConfigurationHelper.HasSameElements<CustomAuthenticationHandlerParameter>( this.Parameters, b.Parameters))
                {
                    return false;
                }

                return true;
            }

            public override int GetHashCode()
            {
                // A new content comparer is built on each call, so the parameter array is hashed
                // through that comparer rather than by array reference.
                var parameterComparer = new CollectionContentEqualityComparer<CustomAuthenticationHandlerParameter[], CustomAuthenticationHandlerParameter>();
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.AuthenticationHandlerFilePath),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.AuthorizationHandlerFilePath),
                    EqualityHelper.SafeGetHashCode(parameterComparer, this.Parameters)
                    );
            }

        }

        /// <summary>
        /// A single name/value pair for a custom handler; both default to empty strings, not null.
        /// </summary>
        [Serializable]
        public class CustomAuthenticationHandlerParameter
        {
            /// <summary>
            /// Parameter name
            /// </summary>
            [XmlElement("name")]
            public string Name = "";

            /// <summary>
            /// Parameter value
            /// </summary>
            [XmlElement("value")]
            public string Value = "";


            /// <summary>
            /// Requires the exact type; name and value are both compared ignoring case, so
            /// "Timeout"/"ABC" equals "timeout"/"abc".
            /// </summary>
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

                var b = (CustomAuthenticationHandlerParameter)other;
                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Name, b.Name, true))
                {
                    return false;
                }

                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Value, b.Value, true))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Hashes name and value ignoring case to agree with Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Name),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Value)
                    );
            }
        }

        #endregion Inner Types
    }


#endregion PatientAccessAuthenticationXmlConfig
}
