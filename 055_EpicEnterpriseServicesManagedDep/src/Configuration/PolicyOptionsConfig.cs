#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using Epic.Release.Data;

#endregion

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    /// <summary>
    ///     Configuration for a suite of those policies.
    /// </summary>
    [Serializable]
    [XmlRoot("epic.enterpriseservices.policy")]
    public class PolicyOptionsConfig : InterconnectXmlConfigBase
    {
        #region Public Types
        /// <summary>
        ///     Supported encryption modes for a service
        /// </summary>
        [Serializable]
        public enum EncryptionMode
        {
            /// <summary>
            ///     Encryption is disabled for a service
            /// </summary>
            None,

            /// <summary>
            ///     SSL is required for a service
            /// </summary>
            RequireSSL,

            /// <summary>
            ///     Message level encryption is enabled for a service
            /// </summary>
            Message
        }

        /// <summary>
        ///     Supported key types for a SAML token when used to secure a service
        /// </summary>
        [Serializable]
        public enum SamlKeyType
        {
            /// <summary>
            ///     Proof token is symmetric key encrypted.
            /// </summary>
            Symmetric,

            /// <summary>
            ///     Service is asymmetric key signed.
            /// </summary>
            Asymmetric,

            /// <summary>
            ///     Service is TLS encrypted (bearer).
            /// </summary>
            Bearer
        }

        /// <summary>
        ///     Supported SAML tokens types for a service
        /// </summary>
        [Serializable]
        public enum SamlTokenType
        {
            /// <summary>
            ///     SAML 1.1 token
            /// </summary>
            SAML11,

            /// <summary>
            ///     SAML 2.0 token
            /// </summary>
            SAML20
        }

        /// <summary>
        ///     Supported security policies by name
        /// </summary>
        [Serializable]
        public enum SupportedPolicies
        {
            /// <summary>
            ///     No security requirements
            /// </summary>
            NoSecurity,

            /// <summary>
            ///     Requires username and password (username only)
            /// </summary>
            UseUsernameTokens,

            /// <summary>
            ///     Requires X509 certificate with signed body
            /// </summary>
            UseSignatures,

            /// <summary>
            ///     Uses SAML 1.1 or 2.0 (allows new or existing tokens)
            /// </summary>
            UseSamlToken,

            /// <summary>
            ///     Uses OAuth2 based security tokens
            /// </summary>
            UseOAuth2Tokens,

            /// <summary>
            ///     Services that should be called/analyzed by an external policy source
            /// </summary>
            ManagedExternally,

            /// <summary>
            /// Policy types of older versions, which Save-InterconnectConfig converts between.
            /// </summary>
            Authentication,

            ExtendedAuthentication
        }

        /// <summary>
        ///     Supported user types.
        /// </summary>
        [Serializable]
        public static class UserTypes
        {
            /// <summary>
            ///     Ldap users based on directory lookup
            /// </summary>
            public const string Ldap = "ldap";

            /// <summary>
            ///     Locally defined users
            /// </summary>
            public const string Local = "local";

            /// <summary>
            ///     Windows security accounts.
            /// </summary>
            public const string Windows = "windows";

            /// <summary>
            ///     EMP users and associated identities.
            /// </summary>
            public const string Emp = "emp";
        }
        #endregion

        /// <summary>
        ///     Initializes a new instance of the <see cref="PolicyOptionsConfig"/> class.
        /// </summary>
        public PolicyOptionsConfig()
        {
            // Policies starts empty, not null, so a new config has no default policy until
            // DefaultPolicy is first read.
            Policies = new List<Policy>();
        }

        #region Fields
        /// <summary>
        ///     Default password cache duration.
        /// </summary>
        private const int DefaultPasswordCacheDuration = 1800;  // 30 minutes.

        /// <summary>
        ///     Controls whether policies defined in this file are enabled or not
        /// </summary>
        [XmlAttribute("enabled")]
        public bool Enabled = true;

        /// <summary>
        ///     Indicates whether these polices are custom or not.
        /// </summary>        
        [XmlAttribute("customPolicy")]
        public bool CustomPolicy;
        #endregion

        #region Properties
        /// <summary>
        ///     Access to the <see cref="Policy"/> objects in the array that do not have specific user-defined policy 
        ///     requirements, i.e. they have no"servicecategories," "serviceClasses", or "services." These
        ///     objects apply to all services and more specific policies should override them (if they exist).
        /// </summary>
        [XmlIgnore]
        public Policy DefaultPolicy
        {
            get
            {
                // Reading this property can change the config. If no policy has an empty or
                // missing appliesTo, a policy named "Default" is appended to Policies, and that
                // new policy is written out on the next save.
                int defaultPolicyIndex = GetDefaultPolicyIndex();
                // A negative index means there is no default policy, because GetDefaultPolicyIndex
                // returns -1 when none is found.
                if (defaultPolicyIndex < 0)
                {
                    // Need to create a new index because there are no default policies.
                    if (Policies == null)
                    {
                        // Policies can be null if the setter or the serializer assigned null, so
                        // the list is recreated before the default is appended.
                        Policies = new List<Policy>();
                    }
                    // The new policy goes at the end, so its index is the count taken before the
                    // Add. For example, with 3 existing policies it lands at index 2 after the Add
                    // as the 4th item.
                    defaultPolicyIndex = Policies.Count;
                    // The new Policy has a null AppliesTo, so IsDefaultPolicy is true for it and
                    // later lookups find it.
                    Policies.Add(new Policy { Name = "Default" });
                }
                // When several policies qualify as default, this returns the first one. The others
                // are treated as additional policies.
                return Policies[defaultPolicyIndex];
            }
        }

        /// <summary>
        ///     Access all the policies in this file that are not the <see cref="DefaultPolicy"/>. These policies 
        ///     are more specific versions of that policy and should be used in place of it when this is one of the
        ///     services they apply to.
        /// </summary>
        [XmlIgnore]
        public List<Policy> AdditionalPolicies
        {
            get
            {
                // Reading DefaultPolicy here can itself append a "Default" policy to Policies as a
                // side effect.
                if (DefaultPolicy != null)
                {
                    // At this point a default policy exists, so a single entry must be the default
                    // itself and there is nothing additional to return.
                    if (Policies.Count == 1)
                    {
                        // GetRange(0, 0) returns a new empty list rather than a shared instance.
                        return Policies.GetRange(0, 0);
                    }

                    // The index is looked up again because DefaultPolicy returns the policy, not
                    // its position.
                    int defaultPolicyIndex = GetDefaultPolicyIndex();
                    // GetRange copies the range into a new list, so the AddRange below never
                    // changes Policies. For example, with 4 policies and the default at index 1,
                    // this takes index 0, and the later range takes indexes 2 and 3.
                    var additionalPolicies = Policies.GetRange(0, defaultPolicyIndex);
                    // This check is true when the default is the last entry, so there is no tail
                    // to append.
                    if ((defaultPolicyIndex + 1) >= Policies.Count)
                    {
                        return additionalPolicies;
                    }

                    // The tail starts just after the default. Its length is Count - index - 1:
                    // with Count 4 and index 1 that is GetRange(2, 2).
                    additionalPolicies.AddRange(Policies.GetRange(defaultPolicyIndex + 1, Policies.Count - defaultPolicyIndex - 1));
                    return additionalPolicies;
                }
                
                // A new empty list, which callers may modify freely.
                return Policies.GetRange(0, 0);
            }
        }

        /// <summary>
        ///     Gets and sets the time in seconds we should cache prompt passwords. 
        /// Password caching can be used to limit the number of times a user has to enter a
        /// password when launching an interconnect process and will help prevent
        /// lockouts due to repeated simultaneous connection attempts.
        /// </summary>
        [XmlElement("passwordCacheDuration")]
        public int PasswordCacheDuration
        {
            get
            {
                // The value is always within 5 to 86400 seconds, because the setter replaces
                // anything else.
                return _passwordCacheDuration;
            }
            set
            {
                // Out-of-range values are not clamped to the nearest bound but reset to the
                // default. For example, 3 becomes 1800 and 90000 becomes 1800, not 86400.
                if (value >= 5 && value <= 86400)
                {
                    // The cache value must be between 5 seconds and 24 hours (86400 seconds).
                    _passwordCacheDuration = value;
                }
                else
                {
                    // This also applies to values of zero or below, including the serializer's
                    // value when the element holds a number outside the range.
                    _passwordCacheDuration = DefaultPasswordCacheDuration;
                }

            }
        }

        /// <summary>
        ///     Gets and sets <see cref="PolicyOptionsConfig.Policy"/>
        /// </summary>
        [XmlArray("policies")]
        [XmlArrayItem("policy")]
        public List<Policy> Policies { get; set; }

        /// <summary>
        ///     Gets and sets <see cref="AdditionalOutgoingUsers"/> is the outher way any interconnect process can be establish
        ///     credentials other than assigning to a specific service via policies.
        /// </summary>
        [XmlArray("additionalOutgoingUsers")]
        [XmlArrayItem("user")]
        public List<UsernameWithPassword> AdditionalOutgoingUsers = new List<UsernameWithPassword>();

        /// <summary>
        ///     Gets and sets <see cref="AdditionalWcfBindings"/> are additional bindings this installation has
        ///     to support. The policy framework will handle these bindings during client generation.
        /// </summary>
        [XmlArray("additionalWcfBindings")]
        [XmlArrayItem("binding")]
        public List<string> AdditionalWcfBindings = new List<string>();
        #endregion

        #region InterconnectXmlConfigBase Overrides
        /// <summary>
        ///     Gets whether deploying this type of config object directly to the remote computer is supported.
        /// </summary>
        public override bool DeployEnabled
        {
            get
            {
                // Always true, so this config type can be pushed to the remote computer.
                return true;
            }
        }

        /// <summary>
        ///     Gets whether deploying this type of config object to the remote computer with AES encryption is supported.
        /// </summary>
        public override bool AesEncrypted
        {
            get
            {
                // Always true, which is why DecryptData and EncryptData handle the outgoing
                // passwords.
                return true;
            }
        }

        /// <summary>
        ///     Decrypts any values on this config object that should be encrypted.
        /// </summary>
        /// <param name="encryptionPassword">The encryption password.</param>
        public override void DecryptData(string encryptionPassword)
        {
            // Every policy must have non-null OutgoingSettings and User. They are created by
            // default, but XML that sets them to null would fail here.
            foreach (var p in Policies)
            {
                // The key must be assigned before SetDecryptPassword, since that call runs after
                // the key is set on the same object.
                p.OutgoingSettings.User.AesEncryptionKey = encryptionPassword;
                p.OutgoingSettings.User.SetDecryptPassword();
            }

            // The additional outgoing users get the same key as the policy users. They are handled
            // after the policies, but neither loop depends on the other.
            foreach (var u in AdditionalOutgoingUsers)
            {
                u.AesEncryptionKey = encryptionPassword;
                u.SetDecryptPassword();
            }
        }

        /// <summary>
        ///     Called before the xml document is saved to disk (or deployed)
        /// </summary>
        /// <param name="xmlDocument">XmlDocument to modify</param>
        /// <remarks>Expected to use the interconnect xml tool to encrypt the document</remarks>
        public override void EncryptData(XmlDocument xmlDocument)
        {
            // Policy passwords are keyed by policy name. Dictionary.Add throws ArgumentException
            // if two policies share a name, because the comparison is ordinal and case-sensitive.
            var passwordNameMapping = new Dictionary<string, string>();
            foreach (var p in Policies)
            {
                // Passwords are taken from the objects, not from the document, so the document
                // must have been written from this same instance for the names to line up.
                passwordNameMapping.Add(p.Name, p.OutgoingSettings.User.GetEncryptedPassword());
            }

            // Additional users are keyed by TypeAndName, so two users with the same TypeAndName
            // make Add throw.
            var usernamePasswordMapping = new Dictionary<string, string>();
            foreach (var u in AdditionalOutgoingUsers)
            {
                // The lookup later uses the node's "name" attribute, so only nodes whose name
                // attribute equals TypeAndName are rewritten.
                usernamePasswordMapping.Add(u.TypeAndName, u.GetEncryptedPassword());
            }

            // The path is absolute and case-sensitive. The document root must be "configuration"
            // with this config's element directly under it, or nothing is selected and no password
            // is replaced.
            XmlNodeList policyNodeList = xmlDocument.SelectNodes("/configuration/epic.enterpriseservices.policy/policies/policy");

            foreach (XmlNode policyNode in policyNodeList)
            {
                // ".//" searches all descendants and SelectSingleNode takes the first match. Only
                // one outgoing user per policy is rewritten.
                XmlNode userNode = policyNode.SelectSingleNode(".//outgoing/user");
                // The name is read from the policy element, while the password is written to its
                // user child element.
                SetEncryptedUserNode(policyNode, userNode, passwordNameMapping);
            }

            // Additional users carry both name and password on the same element, so one node
            // serves both roles below.
            XmlNodeList additionalUserNodeList = xmlDocument.SelectNodes("/configuration/epic.enterpriseservices.policy/additionalOutgoingUsers/user");
            foreach (XmlNode additionalUserNode in additionalUserNodeList)
            {
                // Users missing from the dictionary keep whatever password text the document
                // already holds.
                SetEncryptedUserNode(additionalUserNode, additionalUserNode, usernamePasswordMapping);
            }
        }

        /// <summary>
        ///     Sets the encryption password on the passwordNode using the Name attribute on the nameNode to look up
        ///     the encrypted password in the encryptedPasswords dictionary.
        /// </summary>
        /// <param name="nameNode">The node with the Name attribute.</param>
        /// <param name="passwordNode">The node with the Password attribute.</param>
        /// <param name="encryptedPasswords">The dictionary of encrypted passwords, where the key is the name of a UsernameWithPassword object.</param>
        private void SetEncryptedUserNode(XmlNode nameNode, XmlNode passwordNode, Dictionary<string, string> encryptedPasswords)
        {
            // XML attribute lookup is case-sensitive. Only lowercase "name" and "password" are
            // found.
            XmlAttribute nameAttribute = nameNode.Attributes["name"];
            XmlAttribute passwordAttribute = passwordNode.Attributes["password"];

            // A node without either attribute is skipped silently rather than treated as an error.
            if (nameAttribute != null && passwordAttribute != null)
            {
                string encryptedPassword;
                // A name with no entry in the dictionary leaves the password attribute unchanged.
                if (encryptedPasswords.TryGetValue(nameAttribute.Value, out encryptedPassword))
                {
                    passwordAttribute.Value = encryptedPassword;
                }
            }
        }
        
        /// <summary>
        ///     Determines whether two objects have the same value.
        /// </summary>
        /// <param name="obj">The other object to compare against.</param>
        /// <returns>True if the objects have the same value; false otherwise.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as PolicyOptionsConfig;
            if (other == null)
            {
                return false;
            }

            // The list comparisons pass false as the last argument of AreEnumerablesEqual, the
            // same way for every list here. Bindings compare case-insensitively, so "BasicHttp"
            // and "basichttp" are equal.
            return Enabled == other.Enabled &&
                CustomPolicy == other.CustomPolicy &&
                PasswordCacheDuration == other.PasswordCacheDuration &&
                EqualityHelper.AreEnumerablesEqual(EqualityComparer<Policy>.Default, Policies, other.Policies, false) &&
                EqualityHelper.AreEnumerablesEqual(EqualityComparer<UsernameWithPassword>.Default, AdditionalOutgoingUsers, other.AdditionalOutgoingUsers, false) &&
                EqualityHelper.AreEnumerablesEqual(StringComparer.OrdinalIgnoreCase, AdditionalWcfBindings, other.AdditionalWcfBindings, false);
        }

        /// <summary>
        ///     Returns a hash code of the value for this object.
        /// </summary>
        /// <returns>The hash code associated with this object's value.</returns>
        public override int GetHashCode()
        {
            // Bindings are hashed with the same case-insensitive comparer that Equals uses, so
            // equal configs give equal hash codes.
            CollectionContentEqualityComparer<List<string>, string> stringComparer = new CollectionContentEqualityComparer<List<string>, string>(StringComparer.OrdinalIgnoreCase);

            return EqualityHelper.CompositeHashCode(
                Enabled.GetHashCode(),
                CustomPolicy.GetHashCode(),
                PasswordCacheDuration.GetHashCode(),
                EqualityHelper.SafeGetHashCode(CollectionContentEqualityComparer<List<Policy>, Policy>.Default, Policies),
                EqualityHelper.SafeGetHashCode(CollectionContentEqualityComparer<List<UsernameWithPassword>, UsernameWithPassword>.Default, AdditionalOutgoingUsers),
                EqualityHelper.SafeGetHashCode(stringComparer, AdditionalWcfBindings)
                );
        }
        #endregion

        #region Helper Fields / Methods
        /// <summary>
        ///     Default password cache duration.
        /// </summary>
        private int _passwordCacheDuration = DefaultPasswordCacheDuration;

        /// <summary>
        ///     Finds the index in <see cref="Policies"/> for the first policy that corresponds to <see cref="DefaultPolicy"/>.
        /// </summary>
        /// <returns>The index to the default policy or -1 if no default policies exist.</returns>
        private int GetDefaultPolicyIndex()
        {
            // A null Policies is treated the same as an empty list and yields -1.
            if (Policies != null)
            {
                for (int i = 0; i < Policies.Count; i++)
                {
                    // This takes the first policy whose IsDefaultPolicy is true. Position in the
                    // list decides which of several candidates is the default.
                    if (Policies[i].IsDefaultPolicy)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        ///     Gets the name of the server or client config file depending on which is derived by this class.
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile
        {
            get
            {
                // A fixed file name that is the same for every instance.
                return "PolicyOptions.config";
            }
        }
        #endregion

        #region Protected Types

        /// <summary>
        ///     Outgoing credentials to be used by the client if it determines the service requires them.
        /// </summary>
        [Serializable]
        public class OutgoingSettings
        {
            /// <summary>
            ///     Which user to use when accessing a service.
            /// </summary>
            [XmlElement("user")]
            public UsernameWithPassword User = new UsernameWithPassword();

            /// <summary>
            ///     Which client certificate to use (if one is required).
            /// </summary>
            [XmlElement("certificate")]
            public CertificateType Certificate;

            /// <summary>
            ///     Determines whether two objects have the same value.
            /// </summary>
            /// <param name="obj">The other object to compare against.</param>
            /// <returns>True if the objects have the same value; false otherwise.</returns>
            public override bool Equals(object obj)
            {
                var other = obj as OutgoingSettings;
                if (other == null)
                {
                    return false;
                }

                // The static object.Equals is used, so two null members count as equal and a
                // single null counts as unequal.
                return Equals(User, other.User) && Equals(Certificate, other.Certificate);
            }

            /// <summary>
            ///     Returns a hash code of the value for this object.
            /// </summary>
            /// <returns>The hash code associated with this object's value.</returns>
            public override int GetHashCode()
            {
                // SafeGetHashCode is called on possibly null members, matching Equals, which
                // tolerates null.
                return EqualityHelper.CompositeHashCode(User.SafeGetHashCode(), Certificate.SafeGetHashCode());
            }
        }

        /// <summary>
        ///     Settings related to incoming connections. 
        ///     They are used to track a client identity once it establishes itself to the service with some form of 
        ///     credentials. Presently only username based (well username/password) and certificates are supported.
        /// </summary>
        [Serializable]
        public class IncomingSettings
        {
            /// <summary>
            ///     Collection of user tokens.
            /// </summary>
            [XmlArray("allowedUsers")]
            [XmlArrayItem("user")]
            public List<UsernameToken> UsernameTokens = new List<UsernameToken>();

            /// <summary>
            ///     Collection of certificates.
            /// </summary>
            [XmlArray("allowedCerificates")]
            [XmlArrayItem("certificate")]
            public List<CertificateType> Certificates = new List<CertificateType>();

            /// <summary>
            ///     Collection of user roles.
            /// </summary>
            [XmlArray("allowUsersWithRole")]
            [XmlArrayItem("role")]
            public List<UserRole> UserRoles = new List<UserRole>();

            /// <summary>
            ///     Collection of certificate issuer types.
            /// </summary>
            [XmlArray("allowCertificatesIssuedBy")]
            [XmlArrayItem("issuer")]  
            public List<CertificateIssuerType> CertificateIssuers = new List<CertificateIssuerType>();

            /// <summary>
            ///     Determines whether two objects have the same value.
            /// </summary>
            /// <param name="obj">The other object to compare against.</param>
            /// <returns>True if the objects have the same value; false otherwise.</returns>
            public override bool Equals(object obj)
            {
                var other = obj as IncomingSettings;
                if (other == null)
                {
                    return false;
                }

                // Every allowed-list comparison in this class passes false as the final argument
                // to AreEnumerablesEqual.
                return EqualityHelper.AreEnumerablesEqual(EqualityComparer<UsernameToken>.Default, UsernameTokens, other.UsernameTokens, false) &&
                    EqualityHelper.AreEnumerablesEqual(EqualityComparer<CertificateType>.Default, Certificates, other.Certificates, false) && 
                    EqualityHelper.AreEnumerablesEqual(EqualityComparer<UserRole>.Default, UserRoles, other.UserRoles, false) &&
                    EqualityHelper.AreEnumerablesEqual(EqualityComparer<CertificateIssuerType>.Default, CertificateIssuers, other.CertificateIssuers, false);
            }

            /// <summary>
            ///     Returns a hash code of the value for this object.
            /// </summary>
            /// <returns>The hash code associated with this object's value.</returns>
            public override int GetHashCode()
            {
                // Each list is hashed by content, in step with the content comparison in Equals.
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(CollectionContentEqualityComparer<List<UsernameToken>, UsernameToken>.Default, UsernameTokens),
                    EqualityHelper.SafeGetHashCode(CollectionContentEqualityComparer<List<CertificateType>, CertificateType>.Default, Certificates),
                    EqualityHelper.SafeGetHashCode(CollectionContentEqualityComparer<List<UserRole>, UserRole>.Default, UserRoles),
                    EqualityHelper.SafeGetHashCode(CollectionContentEqualityComparer<List<CertificateIssuerType>, CertificateIssuerType>.Default, CertificateIssuers));
            }

            /// <summary>
            ///     Username token allowed to call this service. 
            /// </summary>
            [Serializable]
            public class UsernameToken
            {
                /// <summary>
                ///     Gets and sets the value of the user token as serialized in the configuration.
                /// </summary>
                [XmlText]
                public string Value
                {
                    // Written back as "type:username". Type "ldap" with an empty Username gives
                    // "ldap:", the form used in the Policy example to allow all users.
                    get { return Type + ":" + Username; }
                    set
                    {
                        // The split is at the first colon, so "local:a:b" gives Type "local" and
                        // Username "a:b". A value with no colon makes IndexOf return -1, and
                        // Substring then throws ArgumentOutOfRangeException.
                        var seperator = value.IndexOf(':');
                        // A null value throws here, before any field is changed.
                        Type = value.Substring(0, seperator);
                        Username = value.Substring(seperator + 1);
                    }
                }
                
                /// <summary>
                ///     User name that can call this service.
                /// </summary>
                [XmlIgnore]
                public string Username = string.Empty;

                /// <summary>
                ///     Type of user allowed to access the service. 
                /// To start with this correspond to <see cref="PolicyOptionsConfig.UserTypes"/> enumeration.
                /// </summary>
                [XmlIgnore]
                public string Type = string.Empty;

                /// <summary>
                ///     Determines whether two objects have the same value.
                /// </summary>
                /// <param name="obj">The other object to compare against.</param>
                /// <returns>True if the objects have the same value; false otherwise.</returns>
                public override bool Equals(object obj)
                {
                    var other = obj as UsernameToken;
                    if (other == null)
                    {
                        return false;
                    }

                    // Value is built from Type and Username, so comparing it repeats the first two
                    // checks. All three comparisons ignore case.
                    return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Username, other.Username, false) &&
                        EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Type, other.Type, false) &&
                        EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Value, other.Value, false);
                }

                /// <summary>
                ///     Returns a hash code of the value for this object.
                /// </summary>
                /// <returns>The hash code associated with this object's value.</returns>
                public override int GetHashCode()
                {
                    // The hash uses the same case-insensitive comparer as Equals.
                    return EqualityHelper.CompositeHashCode(
                        EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Username), 
                        EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Type), 
                        EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Value));
                }
            }
        }

        /// <summary>
        ///     WCF performance and encryption details.
        /// </summary>
        [Serializable]
        public class WcfSettings
        {
            /// <summary>
            ///     Outgoing HTTP address of a proxy server to traverse when connecting to a web service. If this setting is populated,  
            /// then the TmsProxy class will be used to register and override the default HTTP Factory.  This allows EIC to enable 
            /// new HTTP transports while ensuring backwards compatability with versions of clientside that do not support the 
            /// newly registered transports.  This can all be disregarded by populating the setting - registerProxyFactory" located 
            /// in the tms config file, as False.
            /// </summary>
            [XmlElement("proxyAddress")]
            public string ProxyAddress = string.Empty;

            /// <summary>
            ///     Metadata lookup: HTTP enabled.
            /// </summary>
            [XmlElement("httpWsdlLookupEnabled")]
            public bool HttpWsdlLookupEnabled;

            /// <summary>
            ///     Metadata lookup: HTTPS enabled.
            /// </summary>
            [XmlElement("httpsWsdlLookupEnabled")]
            public bool HttpsWsdlLookupEnabled;

            /// <summary>
            ///     Performance: Bindings. 
            /// </summary>
            [XmlArray("bindings")]
            [XmlArrayItem("binding")]
            public List<string> Bindings = new List<string>();

            /// <summary>
            ///     Encryption: EncryptionMode.
            /// </summary>
            [XmlElement("encryptionMode")]
            public EncryptionMode EncryptionMode;
            
            /// <summary>
            ///     Encrypion: ServiceCertificate.
            /// </summary>
            [XmlElement("serviceCertificate")]
            public CertificateType ServiceCertificate;

            /// <summary>
            ///     Specifies the settings to use when encrypting messages using a SAML security protocol.
            /// </summary>
            [XmlElement("saml")]
            public SamlSettings Saml = new SamlSettings();
            
            /// <summary>
            ///     Metadata lookup location to display in the UI. 
            /// </summary>
            [XmlIgnore]
            public string MetadataLookup
            {
                get
                {
                    // HTTP wins when both flags are set, so "https" is shown only when HTTP lookup
                    // is off.
                    if(HttpWsdlLookupEnabled) 
                    {
                        return "http";
                    }
                    else if(HttpsWsdlLookupEnabled) 
                    {
                        return "https";
                    }
                    else
                    {
                        return "disabled";
                    }
                }
            }

            /// <summary>
            ///     Determines whether two objects have the same value.
            /// </summary>
            /// <param name="obj">The other object to compare against.</param>
            /// <returns>True if the objects have the same value; false otherwise.</returns>
            public override bool Equals(object obj)
            {
                var other = obj as WcfSettings;
                if (other == null)
                {
                    return false;
                }

                // MetadataLookup is derived from the two flags that are also compared, so it adds
                // no separate condition.
                return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, ProxyAddress, other.ProxyAddress, false) &&
                    EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, MetadataLookup, other.MetadataLookup, false) &&
                    HttpWsdlLookupEnabled == other.HttpWsdlLookupEnabled &&
                    HttpsWsdlLookupEnabled == other.HttpsWsdlLookupEnabled &&
                    EqualityHelper.AreEnumerablesEqual(StringComparer.OrdinalIgnoreCase, Bindings, other.Bindings, false) &&
                    EncryptionMode == other.EncryptionMode &&
                    Equals(ServiceCertificate, other.ServiceCertificate) &&
                    Equals(Saml, other.Saml);
            }

            /// <summary>
            ///     Returns a hash code of the value for this object.
            /// </summary>
            /// <returns>The hash code associated with this object's value.</returns>
            public override int GetHashCode()
            {
                CollectionContentEqualityComparer<List<string>, string> stringComparer = new CollectionContentEqualityComparer<List<string>, string>(StringComparer.OrdinalIgnoreCase);

                // Hash members mirror the Equals members, with case-insensitive strings and
                // bindings.
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, ProxyAddress),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, MetadataLookup),
                    HttpWsdlLookupEnabled.GetHashCode(),
                    HttpsWsdlLookupEnabled.GetHashCode(),
                    EqualityHelper.SafeGetHashCode(stringComparer, Bindings),
                    EncryptionMode.GetHashCode(),
                    ServiceCertificate.SafeGetHashCode(),
                    Saml.SafeGetHashCode());
            }
        }

        /// <summary>
        ///     Specifies the settings to use when encrypting messages using a SAML security protocol.
        /// </summary>
        [Serializable]
        public class SamlSettings
        {
            /// <summary>
            ///     The tyle of SAML token to require.  Default is SAML 2.0.
            /// </summary>
            [XmlElement("tokenType")]
            public SamlTokenType TokenType = SamlTokenType.SAML20;

            /// <summary>
            ///     The key type (symmetric key, asymmetric key, or bearer token) to use for signing and securing the token.
            /// </summary>
            [XmlElement("keyType")]
            public SamlKeyType KeyType;
            
            /// <summary>
            ///     The metadata address to load this token from.  If this element is present, all of the child elements of the Saml element will be ignored.
            /// </summary>
            [XmlElement("metadataAddress")]
            public string StsMetadataAddress;

            /// <summary>
            ///     The address for the STS.
            /// </summary>
            [XmlElement("endpointAddress")]
            public string StsEndpointAddress;

            /// <summary>
            ///     Determines whether two objects have the same value.
            /// </summary>
            /// <param name="obj">The other object to compare against.</param>
            /// <returns>True if the objects have the same value; false otherwise.</returns>
            public override bool Equals(object obj)
            {
                var other = obj as SamlSettings;
                if (other == null)
                {
                    return false;
                }

                return TokenType.Equals(other.TokenType) &&
                    KeyType.Equals(other.KeyType) &&
                    EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, StsMetadataAddress, other.StsMetadataAddress, false) &&
                    EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, StsEndpointAddress, other.StsEndpointAddress, false);
            }

            /// <summary>
            ///     Returns a hash code of the value for this object.
            /// </summary>
            /// <returns>The hash code associated with this object's value.</returns>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    TokenType.GetHashCode(),
                    KeyType.GetHashCode(),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, StsMetadataAddress),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, StsEndpointAddress));
            }
        }

        /// <summary>
        ///     Controls REST behavior in the stack. 
        /// </summary>
        [Serializable]
        public class RestSettings
        {
            /// <summary>
            ///     Can this service be accessed via REST.
            /// </summary>
            [XmlElement("enabled")]
            public bool Enabled;
            
            /// <summary>
            ///     Should this service be accessed only if SSL is enabled.
            /// </summary>
            [XmlElement("sslrequired")]
            public bool SslRequired;

            /// <summary>
            ///     Determines whether two objects have the same value.
            /// </summary>
            /// <param name="obj">The other object to compare against.</param>
            /// <returns>True if the objects have the same value; false otherwise.</returns>
            public override bool Equals(object obj)
            {
                var other = obj as RestSettings;
                if (other == null)
                {
                    return false;
                }

                // Only these two flags define equality.
                return Enabled == other.Enabled && SslRequired == other.SslRequired;
            }

            /// <summary>
            ///     Returns a hash code of the value for this object.
            /// </summary>
            /// <returns>The hash code associated with this object's value.</returns>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(Enabled.GetHashCode(), SslRequired.GetHashCode());
            }
        }

        /// <summary>
        ///     Defines roles and the user types associated with them.
        /// </summary>
        [Serializable]
        public class UserRole
        {
            /// <summary>
            ///     Gets and sets the role name.
            /// </summary>
            [XmlText]
            public string Role
            {
                get { return _role; }
                // The role is trimmed on set, so " admin " and "admin" compare equal. A null value
                // throws NullReferenceException.
                set { _role = value.Trim(); }
            }

            /// <summary>
            ///     Gets and sets the user type the role is available with
            /// </summary>
            [XmlAttribute("userType")]
            public string UserType
            {
                get { return _userType; }
                // The user type is trimmed the same way, and null is not accepted.
                set { _userType = value.Trim(); }
            }

            /// <summary>
            ///     Determines whether two objects have the same value.
            /// </summary>
            /// <param name="obj">The other object to compare against.</param>
            /// <returns>True if the objects have the same value; false otherwise.</returns>
            public override bool Equals(object obj)
            {
                var other = obj as UserRole;
                if (other == null)
                {
                    return false;
                }

                // Both comparisons ignore case, so "LDAP" matches the "ldap" constant in
                // UserTypes.
                return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Role, other.Role, false) &&
                    EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, UserType, other.UserType, false);
            }

            /// <summary>
            ///     Returns a hash code of the value for this object.
            /// </summary>
            /// <returns>The hash code associated with this object's value.</returns>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Role), EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, UserType));
            }

            #region Helper Fields
            /// <summary>
            ///     The current role name.
            /// </summary>
            private string _role = string.Empty;
            
            /// <summary>
            ///     The current user type.
            /// </summary>
            private string _userType = string.Empty;
            #endregion
        }

        /// <summary>
        ///     Specifies the settings used by the client or service in order to authenticate and connect for communication with the endpoint.
        /// </summary>
        [Serializable]
        public class CertificateType
        {
            /// <summary>
            ///     Gets and sets the friendly name of the certificate being referenced.
            /// </summary>
            [XmlAttribute("name")]
            public string Name
            {
                get { return _name; }
                // All three certificate fields are trimmed on set and stay non-null, since they
                // start as string.Empty and null input throws.
                set { _name = value.Trim(); }
            }

            /// <summary>
            ///     Gets and sets the WSE X509 identifier for this certificate (used by older systems that use WSE 3.0 instead of WCF).
            /// </summary>
            [XmlAttribute("wseIdentifier")]
            public string WseIdentifier
            {
                get { return _wseIdentifier; }
                set { _wseIdentifier = value.Trim(); }
            }

            /// <summary>
            ///     Gets and sets the thumbprint of the certificate being referenced.
            /// </summary>
            [XmlAttribute("thumbprint")]
            public string Thumbprint
            {
                get { return _thumbprint; }
                set { _thumbprint = value.Trim(); }
            }

            /// <summary>
            ///     Determines whether two objects have the same value.
            /// </summary>
            /// <param name="obj">The other object to compare against.</param>
            /// <returns>True if the objects have the same value; false otherwise.</returns>
            public override bool Equals(object obj)
            {
                var other = obj as CertificateType;
                if (other == null)
                {
                    return false;
                }

                // Certificates match when all three fields match, ignoring case. This also covers
                // hex thumbprints written in either case.
                return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Name, other.Name, false) &&
                    EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, WseIdentifier, other.WseIdentifier, false) &&
                    EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Thumbprint, other.Thumbprint, false);
            }

            /// <summary>
            ///     Returns a hash code of the value for this object.
            /// </summary>
            /// <returns>The hash code associated with this object's value.</returns>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, WseIdentifier),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Thumbprint));
            }

            #region Helper Fields
            /// <summary>
            ///     The current certificate name.
            /// </summary>
            private string _name = string.Empty;

            /// <summary>
            ///     The current WSE Identifier for the certificate.
            /// </summary>
            private string _wseIdentifier = string.Empty;

            /// <summary>
            ///     The current thumbprint.
            /// </summary>
            private string _thumbprint = string.Empty;
            #endregion
        }

        /// <summary>
        ///     Specifies the name / thumbprint of an allowed issuer of the certificate.
        ///     Note: "value" (thumbprint) is optional when "name" (subject comparison) is used.  
        ///     Multiple issuers can be listed.
        /// </summary>
        [Serializable]
        public class CertificateIssuerType
        {
            /// <summary>
            ///     Certificate thumbprint of the issuer (optional when name is specified).
            /// </summary>
            [XmlAttribute("thumbprint")]
            public string Thumbprint { get; set; }

            /// <summary>
            ///     Subject name of the issuer (optional when thumbprint is specified).
            /// </summary>
            [XmlAttribute("name")]
            public string Name { get; set; }

            /// <summary>
            ///     Older encapsulation of the thumbprint, deprecated (2013).
            /// </summary>
            [XmlAttribute("wseValue")]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public string WseValue
            {
                // While wseValue is unset, this reads through to the element text. An issuer
                // written only as text therefore reports the same value under both properties.
                get { return _wseValue ?? _value; }
                // Once set, even to an empty string after trimming, the text value is no longer
                // used as the fallback here.
                set { _wseValue = value.Trim(); }
            }

            /// <summary>
            ///     Older variant of the Thumbprint, deprecated (2013)
            /// </summary>
            [XmlText]
            public string Value
            {
                get { return _value; }
                // The element text is trimmed, so whitespace around the thumbprint in the XML is
                // dropped.
                set { _value = value.Trim(); }
            }

            /// <summary>
            ///     Determines whether two objects have the same value.
            /// </summary>
            /// <param name="obj">The other object to compare against.</param>
            /// <returns>True if the objects have the same value; false otherwise.</returns>
            public override bool Equals(object obj)
            {
                var other = obj as CertificateIssuerType;
                if (other == null)
                {
                    return false;
                }

                // Thumbprint and Name are auto-properties that are not trimmed, so surrounding
                // spaces make them unequal. Null compares through AreStringsEqual in the same way
                // as the other string members.
                return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Thumbprint, other.Thumbprint, false) &&
                    EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Name, other.Name, false) &&
                    EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, WseValue, other.WseValue, false) &&
                    EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Value, other.Value, false);
            }

            /// <summary>
            ///     Returns a hash code of the value for this object.
            /// </summary>
            /// <returns>The hash code associated with this object's value.</returns>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Thumbprint),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, WseValue),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Value));
            }

            #region Helper Fields
            /// <summary>
            ///     The current value.
            /// </summary>
            private string _value = string.Empty;
            /// <summary>
            /// Null means never set. That is distinct from the empty string, which results from
            /// setting whitespace.
            /// </summary>
            private string _wseValue;
            #endregion
        }

        #endregion

        /// <summary>
        ///     Specifies the security settings for a given service and outgoing/incoming requests. 
        ///     Example:
        ///     
        ///     <policy name="Epic.Security.Wcf.SecurityService" type="UseUsernameTokens" requestsOnly="true">
        ///     <appliesTo>
        ///         <services>
        ///             <service>Epic.Security.Wcf.SecurityService</service>
        ///         </services>
        ///     </appliesTo>
        ///     <outgoing>
        ///         <user name="EIC-Generic-Client" password="changeme" />
        ///     </outgoing>
        ///     <incoming>
        ///         <allowedUsers>
        ///             <!-- All users are allowed to call this service. -->
        ///             <user>ldap:</user>
        ///         </allowedUsers>
        ///     </incoming>
        ///     <wcf>
        ///     </wcf>
        ///     <rest>
        ///         <enabled>true</enabled>
        ///         <sslrequired>true</sslrequired>
        ///     </rest>
        /// </policy>
        /// </summary>
        [Serializable]
        [XmlRoot]
        public class Policy
        {
            /// <summary>
            ///     Override object's default Equals to do an object by value comparision instead.
            /// </summary>
            /// <param name="obj">Object to compare to this object to determine equality.</param>
            /// <returns><c>true</c> if objects are equal, false otherwise.</returns>
            public override bool Equals(object obj)
            {
                // The comparison covers name, type, requestsOnly and every settings block. Names
                // ignore case.
                var other = obj as Policy;
                if (other == null)
                {
                    return false;
                }

                // IsDefaultPolicy is derived from AppliesTo, so its check can only fail when the
                // AppliesTo comparison has already failed.
                return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Name, other.Name, false) && 
                    RequestsOnly == other.RequestsOnly && 
                    Type == other.Type && 
                    Equals(OutgoingSettings, other.OutgoingSettings) &&
                    Equals(IncomingSettings, other.IncomingSettings) &&
                    Equals(WcfSettings, other.WcfSettings) &&
                    Equals(RestSettings, other.RestSettings) &&
                    Equals(AppliesTo, other.AppliesTo) &&
                    IsDefaultPolicy == other.IsDefaultPolicy;
            }

            /// <summary>
            ///     Override Default hash code method to return hash codes across object instances.
            /// </summary>
            /// <returns>Hash code</returns>
            public override int GetHashCode()
            {
                // The hash combines the same members that Equals compares, with the name hashed
                // case-insensitively.
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name), 
                    RequestsOnly.GetHashCode(), 
                    Type.GetHashCode(), 
                    OutgoingSettings.SafeGetHashCode(), 
                    IncomingSettings.SafeGetHashCode(), 
                    WcfSettings.SafeGetHashCode(), 
                    RestSettings.SafeGetHashCode(), 
                    AppliesTo.SafeGetHashCode(), 
                    IsDefaultPolicy.GetHashCode());
            }

            /// <summary>
            ///     Name of this policy.
            /// </summary>
            [XmlAttribute("name")]
            public string Name = string.Empty;

            /// <summary>
            ///     Gets and sets the security handling requirements.
            /// </summary>
            [XmlAttribute("type")]
            public SupportedPolicies Type;

            /// <summary>
            ///     The service categories, classes and services this policy applies to.
            /// </summary>
            [XmlElement("appliesTo")]
            public ServiceListConfig AppliesTo;

            /// <summary>
            ///     Requests only?
            /// </summary>
            [XmlAttribute("requestsOnly")]
            public bool RequestsOnly = true;

            /// <summary>
            ///     Specifies the security settings for the client when it initiates communication with a service which may or may not require security.
            /// </summary>
            [XmlElement("outgoing")]
            public OutgoingSettings OutgoingSettings = new OutgoingSettings();

            /// <summary>
            ///     Specifies the behavior as well as the allowed clients of this service. Since client credentials will already have been established, 
            /// this provides some control over the service's security processing of incoming authentication tokens (over and above their signatures etc).
            /// </summary>
            [XmlElement("incoming")]
            public IncomingSettings IncomingSettings = new IncomingSettings();

            /// <summary>
            ///     Enconding settings for a service regardless of the hardwired interface the service may have.
            /// </summary>
            [XmlElement("wcf")]
            public WcfSettings WcfSettings = new WcfSettings();

            /// <summary>
            ///     Enconding settings for a service regardless of the hardwired interface the service may have.
            /// </summary>
            [XmlElement("rest")]
            public RestSettings RestSettings = new RestSettings();

            /// <summary>
            ///     Gets whether this was collection is the default policies that always apply unless overridden.
            /// </summary>
            [XmlIgnore]
            public bool IsDefaultPolicy
            {
                get
                {
                    // The three lists are assumed non-null whenever AppliesTo is present. A policy
                    // whose appliesTo element is present but empty counts as default, the same as
                    // one with no appliesTo at all.
                    return AppliesTo == null || 
                       (AppliesTo.ServiceCategories.Count == 0 && 
                        AppliesTo.ServiceClasses.Count == 0 && 
                        AppliesTo.Services.Count == 0);
                }
            }
        }
    }
}
