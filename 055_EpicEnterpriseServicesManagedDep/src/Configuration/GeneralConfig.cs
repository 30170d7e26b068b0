/*
 * Models the General.config section as public fields that XmlSerializer reads and writes, with
 * field initializers supplying defaults for elements the file omits. During deployment,
 * ComputeImportedProperties records in ImportedRoles the custom role mnemonics from Roles, plus
 * those the old config had already imported, and drops any built-in role listed in
 * ConfigurationConstants.KnownServerRoles. ComputeDeploymentProperties then merges the remote
 * config's roles into Roles, using ImportedRoles to recognise roles already imported, and clears
 * ImportedRoles afterwards. Equals and GetHashCode cover every serialized member with matching
 * comparers, so the two agree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using System.Xml.Serialization;

using Epic.Release;
using Epic.Release.Data;
using Epic.Release.Xml;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    [XmlRoot("epic.enterpriseservices.general", IsNullable = false)]
    public class GeneralConfig : InterconnectXmlConfigBase, IDeployedExtensibleConfig
    {
        /// <summary>
        /// The Deployment ID used if a DeploymentID is not present in the existing General.config.
        /// </summary>
        [XmlIgnore]
        public const string DefaultDeploymentID = "urn:your-organization:deployment.unique-identifier";

        /// <summary>When true, enables the use of UDDI in the retrieval of remote application
        /// endpoints. If false, uses a local endpoints file.</summary>
        [XmlElement("useUddi")]
        public bool UseUddi;

        /// <summary>The HTTP timeout value.</summary>
        [XmlElement("httpTimeout")]
        public int HttpTimeout = 275;

        /// <summary>
        /// Role mnemonics for this server, written as a Roles element holding Role items; it starts
        /// empty rather than null so ComputeImportedProperties can enumerate it when the element is
        /// absent.
        /// </summary>
        [XmlArray("Roles"), XmlArrayItem("Role", typeof(string))]
        public string[] Roles = new string[0];

        /// <summary>
        /// The DeploymentID that is used for communication between InterOp and EDB DCs.
        /// </summary>
        [XmlElement("deploymentID")]
        public string DeploymentID = DefaultDeploymentID;

        /// <summary>
        /// The path to an epic cert (P12) file; used for signing service identity requests.
        /// </summary>
        [XmlElement("epicKeyFile")]
        public string EpicKeyFile;

        /// <summary>
        /// The thumbprint of a private key certificate that can be used for encryption.
        /// </summary>
        [XmlElement("privateKeyCertificateThumbprint"), SensitiveConfigurationData]
        public string PrivateKeyCertificateThumbprint = "";

        /// <summary>An optional set of settings for the Service Builder.</summary>
        [XmlElement]
        public EditorSettingsConfig EditorSettings;

        /// <summary>
        /// Contains a list of imported server roles. This list is computed and should not
        /// be serialized to disk.
        /// </summary>
        [XmlElement]
        public ServerRoleDefinition[] ImportedRoles = new ServerRoleDefinition[] { };

        /// <summary>
        /// Left null unless the file has this element or ComputeDeploymentProperties creates one;
        /// both flags default to false.
        /// </summary>
        [Serializable, XmlRoot("editor.settings")]
        public class EditorSettingsConfig
        {
            /// <summary>Flag indicating if the multi-environment configuration settings should be used.</summary>
            [XmlElement("enableMec")]
            public bool EnableMultipleEnvironments { get; set; }

            /// <summary>Flag indicating if environment-specific queue definitions should be used.</summary>
            [XmlElement("enableMecQDef")]
            public bool EnableEnvironmentSpecificQueueDefinition { get; set; }

            /// <summary>
            /// Requires the exact same runtime type, then compares both flags.
            /// </summary>
            public override bool Equals(object other)
            {
                if (other == null || GetType() != other.GetType())
                {
                    return false;
                }

                EditorSettingsConfig editorSettingsOther = (EditorSettingsConfig)other;

                return (EnableMultipleEnvironments == editorSettingsOther.EnableMultipleEnvironments &&
                    EnableEnvironmentSpecificQueueDefinition == editorSettingsOther.EnableEnvironmentSpecificQueueDefinition);
            }

            /// <summary>
            /// Hashes the same two flags Equals compares, so equal instances hash alike.
            /// </summary>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    EnableMultipleEnvironments.GetHashCode(),
                    EnableEnvironmentSpecificQueueDefinition.GetHashCode()
                );
            }
        }

        #region ConfigBase implementation
        /// <summary>
        /// Fixed file name for this section; XmlIgnore keeps it out of the XML.
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile
        {
            get { return "General.config"; }
        }

        public override bool DeployEnabled
        {
            get { return true; }
        }
        #endregion ConfigBase Implementation

        #region IDeployedExtensibleConfig Implementation
        /// <summary>
        /// Builds ImportedRoles from the old config's imported roles plus any mnemonic in Roles not
        /// already present, then strips built-in roles. Example: old ImportedRoles [A] and Roles
        /// [A, B, K], with K a known server role, give [A, B, K] after the add loop and [A, B]
        /// after the strip. Matching here uses ==, so it is case-sensitive.
        /// </summary>
        void IDeployedExtensibleConfig.ComputeImportedProperties(object oldConfig)
        {
            // A null oldConfig stays null through the cast and the list starts empty; an argument
            // of another type throws InvalidCastException.
            GeneralConfig oldGeneralConfig = (GeneralConfig)oldConfig;
            List<ServerRoleDefinition> newImportedRoles = new List<ServerRoleDefinition>();

            if (oldGeneralConfig != null && oldGeneralConfig.ImportedRoles != null)
            {
                newImportedRoles.AddRange(oldGeneralConfig.ImportedRoles);
            }

            foreach (string roleMnemonic in Roles)
            {
                if (!newImportedRoles.Any(item => item.Mnemonic == roleMnemonic))
                {
                    newImportedRoles.Add(new ServerRoleDefinition { Mnemonic = roleMnemonic });
                }
            }

            // Walks backwards so RemoveAt does not shift entries that have not been checked yet.
            for (int index = newImportedRoles.Count - 1; index >= 0; index--)
            {
                if (ConfigurationConstants.KnownServerRoles.Any(item => item.Mnemonic == newImportedRoles[index].Mnemonic))
                {
                    newImportedRoles.RemoveAt(index);
                }
            }

            // Replaces the array outright, so ImportedRoles is never null after this method.
            ImportedRoles = newImportedRoles.ToArray();
        }

        /// <summary>
        /// Merges the remote server's roles into this config's Roles: remote entries that are
        /// blank, built-in or already in ImportedRoles are dropped, the surviving remote roles come
        /// first, and this config's own Roles follow. When ImportedRoles is null, only built-in
        /// roles are filtered.
        /// </summary>
        void IDeployedExtensibleConfig.ComputeDeploymentProperties(object remoteConfig, EpicNetConfiguration netConfig)
        {
            GeneralConfig remoteGeneralConfig = (GeneralConfig)remoteConfig;
            // With no remote roles nothing changes, including ImportedRoles and EditorSettings.
            if (remoteGeneralConfig == null || remoteGeneralConfig.Roles == null || remoteGeneralConfig.Roles.Length == 0)
            {
                return;
            }

            // Works on a copy so the remote config's array is left intact.
            List<string> roles = new List<string>(remoteGeneralConfig.Roles);
            for (int i = roles.Count - 1; i >= 0; i--)
            {
                // Blank entries are removed first, and continue skips the lookups because roles[i]
                // would now be a different item or out of range.
                if (string.IsNullOrWhiteSpace(roles[i]))
                {
                    roles.RemoveAt(i);
                    continue;
                }

                // knownRole skips the imported-role check once the entry has been removed, for the
                // same reason.
                bool knownRole = false;
                foreach (ServerRoleDefinition item in ConfigurationConstants.KnownServerRoles)
                {
                    if (roles[i] == item.Mnemonic)
                    {
                        roles.RemoveAt(i);
                        knownRole = true;
                        break;
                    }
                }

                if (!knownRole)
                {
                    if (ImportedRoles != null)
                    {
                        foreach (ServerRoleDefinition item in ImportedRoles)
                        {
                            if (roles[i] == item.Mnemonic)
                            {
                                roles.RemoveAt(i);
                                knownRole = true;
                                break;
                            }
                        }
                    }

                }
            }

            // Example: remote Roles [X, K, " "], with K built-in and X neither built-in nor
            // imported, and local Roles [L] give [X, L].
            roles.AddRange(Roles);
            Roles = roles.ToArray();
            // Clear roles or else it will get re-serialized to General.config
            ImportedRoles = null;

            // Automatically enable edits for multiple environments if more than one environment exists
            EpicNetConfiguration.DeploymentInfo info = netConfig?.DeploymentInfoList?.FirstOrDefault();
            // A null netConfig, an empty DeploymentInfoList or a null info makes the lifted
            // comparison false, so EditorSettings is left untouched.
            if (info?.Environments.Count > 1)
            {
                if (EditorSettings == null)
                {
                    EditorSettings = new GeneralConfig.EditorSettingsConfig();
                }
                EditorSettings.EnableMultipleEnvironments = true;
            }
        }
        #endregion IDeployedExtensibleConfig Implementation

        #region Object Overrides
        /// <summary>
        /// Roles, the key file and the thumbprint ignore case, DeploymentID uses current-culture
        /// comparison, and ImportedRoles goes through ConfigurationHelper.HasSameElements; any
        /// mismatch returns false.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other == null || GetType() != other.GetType())
            {
                return false;
            }

            GeneralConfig otherGeneralConfig = (GeneralConfig)other;
            if (HttpTimeout != otherGeneralConfig.HttpTimeout ||
                !EqualityHelper.AreEnumerablesEqual(StringComparer.OrdinalIgnoreCase, Roles, otherGeneralConfig.Roles, false) ||
                UseUddi != otherGeneralConfig.UseUddi ||
                !EqualityHelper.AreStringsEqual(StringComparer.CurrentCulture, DeploymentID, otherGeneralConfig.DeploymentID, true) ||
                !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, EpicKeyFile, otherGeneralConfig.EpicKeyFile, true) ||
                !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, PrivateKeyCertificateThumbprint, otherGeneralConfig.PrivateKeyCertificateThumbprint, true) ||
                !ConfigurationHelper.HasSameElements(ImportedRoles, otherGeneralConfig.ImportedRoles) ||
                !EqualityHelper.AreObjectsEqual(EditorSettings, otherGeneralConfig.EditorSettings))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each member is hashed with the comparer Equals uses for it, such as case-insensitive
        /// content hashing for Roles, so configs that compare equal produce the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            CollectionContentEqualityComparer<string[], string> stringArrayComparer = new CollectionContentEqualityComparer<string[], string>(StringComparer.OrdinalIgnoreCase);
            CollectionContentEqualityComparer<ServerRoleDefinition[], ServerRoleDefinition> serverRoleComparer = new CollectionContentEqualityComparer<ServerRoleDefinition[], ServerRoleDefinition>();

            return EqualityHelper.CompositeHashCode(
                HttpTimeout.GetHashCode(),
                EqualityHelper.SafeGetHashCode(stringArrayComparer, Roles),
                UseUddi.GetHashCode(),
                EqualityHelper.SafeGetHashCode(StringComparer.CurrentCulture, DeploymentID),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, EpicKeyFile),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, PrivateKeyCertificateThumbprint),
                EqualityHelper.SafeGetHashCode(serverRoleComparer, ImportedRoles),
                EqualityHelper.SafeGetHashCode(EditorSettings)
            );
        }
        #endregion Object Overrides
    }
}
