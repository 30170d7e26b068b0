/*
 * Maps Hosting.config, whose root element holds two sections: an intermediate store folder and a
 * remote executable location. The constructor fills both sections with default instances, so a
 * file lacking either element still yields non-null objects after deserialization. Each nested
 * class compares its string members ignoring case and its flags exactly. The outer Equals and
 * GetHashCode defer to them, so two configs are equal only when both sections match.
 */
using System;
using System.Xml.Serialization;

using Epic.Release;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    [XmlRoot("epic.enterpriseservices.hosting", IsNullable = false)]
    public class HostingXmlConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// Matches the XmlRoot name above; being const, it is never serialized.
        /// </summary>
        [XmlIgnore]
        public const string SectionName = "epic.enterpriseservices.hosting";

        [Serializable]
        [XmlType("intermediateStore")]
        public class IntermediateStoreConfig
        {
            [XmlElement]
            public string FolderPath { get; set; }
            [XmlElement]
            public bool MapDrive { get; set; }
            [XmlElement]
            public bool DisableEncryption { get; set; }

            /// <summary>
            /// Sets both flags to false explicitly; FolderPath stays null until read from the file.
            /// </summary>
            public IntermediateStoreConfig()
            {
                MapDrive = false;
                DisableEncryption = false;
            }

            /// <summary>
            /// Requires the exact runtime type, then compares FolderPath ignoring case and the two
            /// flags exactly.
            /// </summary>
            public override bool Equals(object other)
            {
                if (other == null)
                {
                    return false;
                }

                if (GetType() != other.GetType())
                {
                    return false;
                }

                IntermediateStoreConfig otherIntermediateStoreConfig = (IntermediateStoreConfig)other;
                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, FolderPath, otherIntermediateStoreConfig.FolderPath, true) ||
                    MapDrive != otherIntermediateStoreConfig.MapDrive ||
                    DisableEncryption != otherIntermediateStoreConfig.DisableEncryption)
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Uses the same case-insensitive comparer for FolderPath as Equals, so paths differing
            /// only in case hash alike.
            /// </summary>
            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, FolderPath),
                    MapDrive.GetHashCode(),
                    DisableEncryption.GetHashCode()
                );
            }
        }
        [XmlElement]
        public IntermediateStoreConfig IntermediateStore { get; set; }

        [Serializable]
        [XmlType("remoteExecutable")]
        public class RemoteExecutableConfig
        {
            [XmlElement]
            public string EndpointRecordId { get; set; }
            [XmlElement]
            public bool StoreLocal { get; set; }
            [XmlElement]
            public string LocalFolderName { get; set; }
            [XmlElement]
            public bool MapRemoteDrive { get; set; }

            /// <summary>
            /// Both flags start false; EndpointRecordId and LocalFolderName stay null until read.
            /// </summary>
            public RemoteExecutableConfig()
            {
                StoreLocal = false;
                MapRemoteDrive = false;
            }

            public override bool Equals(object other)
            {
                if (other == null)
                {
                    return false;
                }

                if (GetType() != other.GetType())
                {
                    return false;
                }

                RemoteExecutableConfig otherRemoteExecutableConfig = (RemoteExecutableConfig)other;
                // Both identifiers are compared ignoring case, so "Store" and "STORE" count as the
                // same folder name.
                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, EndpointRecordId, otherRemoteExecutableConfig.EndpointRecordId, true) ||
                    StoreLocal != otherRemoteExecutableConfig.StoreLocal ||
                    !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, LocalFolderName, otherRemoteExecutableConfig.LocalFolderName, true) ||
                    MapRemoteDrive != otherRemoteExecutableConfig.MapRemoteDrive)
                {
                    return false;
                }

                return true;
            }

            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, EndpointRecordId),
                    StoreLocal.GetHashCode(),
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, LocalFolderName),
                    MapRemoteDrive.GetHashCode()
                );
            }
        }
        [XmlElement]
        public RemoteExecutableConfig RemoteExecutable { get; set; }

        /// <summary>
        /// Creates both sections up front; XmlSerializer replaces them only when the matching
        /// element is present.
        /// </summary>
        public HostingXmlConfig()
        {
            IntermediateStore = new IntermediateStoreConfig();
            RemoteExecutable = new RemoteExecutableConfig();
        }

        #region ConfigBase Implementation
        /// <summary>
        /// Fixed file name for this section; XmlIgnore keeps it out of the XML.
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile
        {
            get { return "Hosting.config"; }
        }
        #endregion ConfigBase Implementation

        #region Object Overrides
        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }

            if (GetType() != other.GetType())
            {
                return false;
            }

            HostingXmlConfig otherHostingConfig = (HostingXmlConfig)other;
            // Both sections must match; the comparison itself is delegated to
            // ConfigurationHelper.IsEqual.
            if (!ConfigurationHelper.IsEqual(IntermediateStore, otherHostingConfig.IntermediateStore) ||
                !ConfigurationHelper.IsEqual(RemoteExecutable, otherHostingConfig.RemoteExecutable))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Combines the two section hashes, one for each comparison in Equals.
            return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(IntermediateStore), EqualityHelper.SafeGetHashCode(RemoteExecutable));
        }
        #endregion Object Overrides
    }
}
