/*
 * Holds the archiving settings that XmlSerializer reads from and writes to XML. These cover the
 * root and journal directories, retention, compression, file-size and partition limits, checksum
 * options, alternate directories and storage-account plugins. Nested classes model each alternate
 * directory, each storage plugin and its key/value parameters, and the enums give the XML text for
 * each option. For AWS and Azure plugins, the property getters and setters force GZip compression,
 * encryption and a fixed provider type name, so these values cannot be configured for those
 * storage types. At every level, Equals and GetHashCode compare strings ignoring case and arrays
 * by content, so two loaded configurations can be compared by value.
 */
using System;
using System.Xml.Serialization;
using Epic.Release.Data;
using StringComparer = System.StringComparer;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
	[Serializable]
	[XmlRoot("epic.archiving", IsNullable = false)]
	public class ArchivingXmlConfig : InterconnectXmlConfigBase
	{
        /// <summary>
        /// Field initializers supply the value used when an element is absent from the XML or the
        /// object is built in code. Both directories default to an empty string.
        /// </summary>
        [XmlElement("rootDirectory")]
        public string RootDirectory = string.Empty;

        [XmlElement("journalFileDirectory")]
        public string JournalFileDirectory = string.Empty;

        /// <summary>
        /// Defaults to 14 and accepts any int, since unlike MaxDataFileSize it has no range check.
        /// </summary>
        [XmlElement("daysBeforeOldJournalFileDeleted")]
        public int DaysBeforeOldJournalFileDeleted = 14;

        [XmlElement("isReadOnlyMode")]
        public bool IsReadOnlyMode;

        /// <summary>
        /// GZip is used when the element is missing.
        /// </summary>
        [XmlElement("compressionType")]
        public SupportedCompressionTypes CompressionType = SupportedCompressionTypes.GZip;

        /// <summary>
        /// The initializer bypasses the setter, so 50 stays the value until the XML or code assigns
        /// one.
        /// </summary>
        private int _maxDataFileSize = 50;

        /// <summary>
        /// The setter clamps values into 5..2048 instead of throwing: 4096 is stored as 2048, 0 or
        /// -1 as 5, and 100 is kept as 100. Reading a config back can therefore give a different
        /// number than the XML held.
        /// </summary>
        [XmlElement("maxDataFileSize")]
        public int MaxDataFileSize
        {
            get { return this._maxDataFileSize; }
            set
            {
                if ( value > 2048 )
                {
                    this._maxDataFileSize = 2048;
                    return;
                }
                
                if ( value < 5 )
                {
                    this._maxDataFileSize = 5;
                    return;
                }

                this._maxDataFileSize = value;
            }
        }

        /// <summary>
        /// Defaults of 1024 and 0 apply when these elements are missing, and neither value is
        /// range-checked.
        /// </summary>
        [XmlElement("minPartitionSize")]
        public int MinPartitionSize = 1024;

        [XmlElement("minPartitionPercent")]
        public int MinPartitionPercent;

        /// <summary>
        /// Defaults to 64 when the element is absent.
        /// </summary>
        [XmlElement("httpConnectionLimit")]
        public int HttpConnectionLimit = 64;
        
        /// <summary>
        /// Both checksum options default to None, the first member of each enum, when they are not
        /// set.
        /// </summary>
        [XmlElement("checksumVerificationOption")]
        public ChecksumVerificationOption ChecksumVerification;

        [XmlElement("checksumVerificationOnRetrievalOption")]
        public ChecksumVerificationOnRetrievalOption ChecksumVerificationOnRetrieval;
        
        /// <summary>
        /// Empty-array defaults keep both collections non-null for configs built in code. Each
        /// array is written as an outer element with one item element per entry.
        /// </summary>
        [XmlArray("alternateRootDirectories")]
        [XmlArrayItem("alternateRootDirectory")]
        public AlternateArchivingDirectory[] AlternateDirectories = new AlternateArchivingDirectory[0];

        [XmlArray("storageAccounts")]
        [XmlArrayItem("storageAccount")]
        public ArchivingPlugin[] storagePlugins = new ArchivingPlugin[0];

        /// <summary>
        /// XmlIgnore keeps this value out of the XML; the override always returns the fixed name
        /// Archiving.config.
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile { get { return "Archiving.config"; } }

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }
            // Because the exact runtime type is required, an instance of a derived class never
            // equals an ArchivingXmlConfig, which keeps Equals symmetric.
            if (this.GetType() != other.GetType())
            {
                return false;
            }

            var otherXml = (ArchivingXmlConfig)other;
            // Directory strings match ignoring case, so C:\Archive equals c:\archive, and the
            // first differing scalar or array makes the result false. Only the members declared in
            // this class are compared.
            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, RootDirectory, otherXml.RootDirectory) ||
                !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, JournalFileDirectory, otherXml.JournalFileDirectory) ||
                DaysBeforeOldJournalFileDeleted != otherXml.DaysBeforeOldJournalFileDeleted ||
                IsReadOnlyMode != otherXml.IsReadOnlyMode ||
                CompressionType != otherXml.CompressionType ||
                MaxDataFileSize != otherXml.MaxDataFileSize ||
                MinPartitionSize != otherXml.MinPartitionSize ||
                MinPartitionPercent != otherXml.MinPartitionPercent ||
                HttpConnectionLimit != otherXml.HttpConnectionLimit ||
                ChecksumVerification != otherXml.ChecksumVerification ||
                ChecksumVerificationOnRetrieval != otherXml.ChecksumVerificationOnRetrieval ||
                !ConfigurationHelper.HasSameElements(this.AlternateDirectories, otherXml.AlternateDirectories) ||
                !ConfigurationHelper.HasSameElements(this.storagePlugins, otherXml.storagePlugins))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Hashes the same thirteen members that Equals compares, using the same
            // case-insensitive comparer for strings and content-based comparers for the two
            // arrays.
            var alternateArchivingDirectoryEqualityComparer = new CollectionContentEqualityComparer<AlternateArchivingDirectory[], AlternateArchivingDirectory>();
            var archivingPluginEqualityComparer = new CollectionContentEqualityComparer<ArchivingPlugin[], ArchivingPlugin>();
            return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, RootDirectory),
                                                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, JournalFileDirectory),
                                                    DaysBeforeOldJournalFileDeleted.GetHashCode(),
                                                    IsReadOnlyMode.GetHashCode(),
                                                    CompressionType.GetHashCode(),
                                                    MaxDataFileSize.GetHashCode(),
                                                    MinPartitionSize.GetHashCode(),
                                                    MinPartitionPercent.GetHashCode(),
                                                    HttpConnectionLimit.GetHashCode(),
                                                    ChecksumVerification.GetHashCode(),
                                                    ChecksumVerificationOnRetrieval.GetHashCode(),
                                                    EqualityHelper.SafeGetHashCode(alternateArchivingDirectoryEqualityComparer, AlternateDirectories),
                                                    EqualityHelper.SafeGetHashCode(archivingPluginEqualityComparer, storagePlugins));
        }

        /// <summary>
        /// Represents one extra archive directory. The path is a child element, while who added it
        /// and when are attributes; all three are plain strings that default to empty.
        /// </summary>
        [Serializable]
        public class AlternateArchivingDirectory
        {
            [XmlElement("directoryPath")]
            public string Path = "";

            [XmlAttribute("addedOn")]
            public string AddedOn = "";

            [XmlAttribute("addedBy")]
            public string AddedBy = "";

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

                var otherAlternateDirectory = (AlternateArchivingDirectory)other;
                // All three strings compare ignoring case, including AddedOn and AddedBy, so
                // entries that differ only in letter case are equal.
                if ( ! EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Path, otherAlternateDirectory.Path) 
                  || ! EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, AddedOn, otherAlternateDirectory.AddedOn)
                  || ! EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, AddedBy, otherAlternateDirectory.AddedBy))
                {
                    return false;
                }
                return true;
            }

            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Path),
                                                        EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, AddedOn),
                                                        EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, AddedBy));
            }
        }

        /// <summary>
        /// Represents one storage-account entry, where Type drives the effective provider type
        /// name, compression and encryption. For AWS and Azure those values are fixed; for the
        /// other types the stored values are returned.
        /// </summary>
        [Serializable]
        public class ArchivingPlugin
        {
            /// <summary>
            /// For AWS and Azure the getter returns a fixed assembly-qualified provider type name
            /// and ignores what was set. The setter always stores its value, so that value comes
            /// back if Type later changes to Disk, ECCP or Custom.
            /// </summary>
            [XmlElement("assemblyQualifiedName")]
            public string StorageProviderAssemblyType
            {
                get
                {
                    if (Type == StorageType.AWS)
                    {
                        return "Epic.Archiving.Plugin.AwsS3.AwsS3ArchiveProvider, Epic.Archiving.Plugin.AwsS3";
                    }
                    else if (Type == StorageType.Azure)
                    {
                        return "Epic.Archiving.Plugin.Azure.AzureArchiveProvider, Epic.Archiving.Plugin.Azure";
                    }
                    return _storageProviderAssemblyType;
                }
                set { _storageProviderAssemblyType = value; }
            }
            private string _storageProviderAssemblyType ="";

            /// <summary>
            /// Each member serializes as its own name in the type attribute. Disk, the first
            /// member, is the Type of a newly constructed plugin.
            /// </summary>
            [Serializable]
            public enum StorageType
            {
                [XmlEnum("Disk")]
                Disk,
                [XmlEnum("Azure")]
                Azure,
                [XmlEnum("AWS")]
                AWS,
                [XmlEnum("ECCP")]
                ECCP,
                [XmlEnum("Custom")]
                Custom
            }

            /// <summary>
            /// Starts with an empty parameter array so that Parameters is non-null for plugins
            /// built in code.
            /// </summary>
            public ArchivingPlugin()
            {
                Parameters = new ArchivingPluginParameter[0];
            }

            [XmlAttribute("type")]
            public StorageType Type { get; set; }

            /// <summary>
            /// Both the getter and the setter force GZip for AWS and Azure. Because the getter
            /// checks Type on every read, the effective value is GZip even when this attribute was
            /// assigned before Type, for example compress="None" read while Type was still Disk.
            /// </summary>
            [XmlAttribute("compress")]
            public SupportedCompressionTypes CompressionType
            {
                get
                {
                    if (Type == StorageType.AWS || Type == StorageType.Azure)
                    {
                        return SupportedCompressionTypes.GZip;
                    }
                    return __compType;
                }
                set
                {
                    if (Type == StorageType.AWS || Type == StorageType.Azure)
                    {
                        value = SupportedCompressionTypes.GZip;
                    }
                    __compType = value;
                }
            }
            /// <summary>
            /// Holds the stored value, defaulting to GZip, which is reported only when Type is
            /// neither AWS nor Azure.
            /// </summary>
            private SupportedCompressionTypes __compType = SupportedCompressionTypes.GZip;

            /// <summary>
            /// Follows the same pattern as CompressionType: AWS and Azure always report true, and
            /// assigning false to them stores true.
            /// </summary>
            [XmlAttribute("encrypt")]
            public bool Encrypt
            {
                get
                {
                    if (Type == StorageType.AWS || Type == StorageType.Azure)
                    {
                        return true;
                    }
                    return __encrypt;
                }
                set
                {
                    if (Type == StorageType.AWS || Type == StorageType.Azure)
                    {
                        value = true;
                    }
                    __encrypt = value;
                }
            }
            /// <summary>
            /// Defaults to true, so other storage types encrypt unless the XML sets encrypt to
            /// false.
            /// </summary>
            private bool __encrypt = true;

            [XmlArray("parameters")]
            [XmlArrayItem("parameter")]
            public ArchivingPluginParameter[] Parameters { get; set; }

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

                var otherPlugin = (ArchivingPlugin)other;

                // Compares Type, the effective compression and encryption from the getters, and
                // the parameter arrays by content.
                if (Type != otherPlugin.Type || 
                    CompressionType != otherPlugin.CompressionType || 
                    Encrypt != otherPlugin.Encrypt ||
                    !ConfigurationHelper.HasSameElements(Parameters, otherPlugin.Parameters))
                {
                    return false;
                }

                return true;
            }

            public override int GetHashCode()
            {
                var parameterEqualityComparer = new CollectionContentEqualityComparer<ArchivingPluginParameter[], ArchivingPluginParameter>();

                return EqualityHelper.CompositeHashCode(Type.GetHashCode(),
                                                        CompressionType.GetHashCode(),
                                                        Encrypt.GetHashCode(),
                                                        EqualityHelper.SafeGetHashCode(parameterEqualityComparer, Parameters));
            }            
        }

        /// <summary>
        /// Represents one key/value pair for a plugin, serialized as key and value attributes.
        /// </summary>
        [Serializable]
        public class ArchivingPluginParameter
        {
            [XmlAttribute("key")]
            public string Name { get; set; }

            [XmlAttribute("value")]
            public string Value { get; set; }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor, which starts both strings empty.
            /// The other constructor stores its arguments unchanged.
            /// </summary>
            public ArchivingPluginParameter()
            {
                Name = "";
                Value = "";
            }

            public ArchivingPluginParameter(string parameterName, string parameterValue)
            {
                Name = parameterName;
                Value = parameterValue;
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

                var otherParameter = (ArchivingPluginParameter)other;

                // Key and value both compare ignoring case, so values that differ only in letter
                // case count as the same parameter.
                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Name, otherParameter.Name) ||
                    !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Value, otherParameter.Value)) 
                {
                    return false;
                }

                return true;
            }

            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name),
                                                        EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Value));
            }
        }

        /// <summary>
        /// None is the zero value, but both the top-level config and each plugin initialize their
        /// compression field to GZip.
        /// </summary>
        [Serializable]
        public enum SupportedCompressionTypes
        {
            [XmlEnum("None")]
            None,
            [XmlEnum("GZip")]
            GZip
        }

        /// <summary>
        /// None is the zero value, so it is what ChecksumVerification holds when the XML does not
        /// set it.
        /// </summary>
        [Serializable]
        public enum ChecksumVerificationOption {
            [XmlEnum("None")]
            None,
            [XmlEnum("Network")]
            Network,
            [XmlEnum("NetworkAndDisk")]
            NetworkAndDisk
        }

        [Serializable]
        public enum ChecksumVerificationOnRetrievalOption
        {
            [XmlEnum("None")]
            None,
            [XmlEnum("Disk")]
            Disk,
            [XmlEnum("NetworkAndDisk")]
            NetworkAndDisk
        }
    }
}
