/*
 * Holds blob server settings that XmlSerializer reads and writes: drive mappings, secure paths,
 * per-node encryption keys and a request size cap. The constructor fills every collection and the
 * size, so a document missing those elements still leaves non-null lists and a default cap.
 * Encryption keys sit in a HashSet whose membership follows the key type's node-only equality. A
 * second entry for a node already present, in any letter case, is not added and the first one
 * stays.
 */
namespace DorroRio.Printing.Deployment.Configuration.EpicPrintService
{
	using System;
	using System.Collections.Generic;
    using System.Xml.Serialization;
    using DorroRio.Printing.Deployment.Configuration.EpicPrintService;
    using Epic.Release.Data;
    using Epic.Release.Xml;

    [Serializable]
	public class BlobServerSettings
	{
		public BlobServerSettings()
		{
			// 4*1024*1024 evaluates to 4,194,304; it stays only when the XML has no MaxRequestSize
			// element.
			MaxRequestSize = 4*1024*1024;
			SecureBlobPaths = new List<string>();
			WbsEncryptionKeys = new HashSet<BlobWbsEncryptionKey>();
			DriveMappings = new List<BlobDriveMapping>();
		}

		[XmlArray("DriveMappings")]
		[XmlArrayItem("Map", typeof (BlobDriveMapping))]
		public List<BlobDriveMapping> DriveMappings { get; set; }

		[XmlArray("SecureBlobPaths")]
		[XmlArrayItem("Path", typeof (string))]
		public List<string> SecureBlobPaths { get; set; }

		/// <summary>
		/// The element names differ from the property: the set is written as WebBlobEncryptionKeys
		/// with each item named Web.
		/// </summary>
		[XmlArray("WebBlobEncryptionKeys")]
		[XmlArrayItem("Web", typeof(BlobWbsEncryptionKey))]
		public HashSet<BlobWbsEncryptionKey> WbsEncryptionKeys { get; set; }

		[XmlElement("MaxRequestSize")]
		public int MaxRequestSize { get; set; }

		/// <summary>
		/// Pairs a drive with a UNC string, both stored as XML attributes; the parameterless
		/// constructor is what XmlSerializer uses to create instances.
		/// </summary>
		public class BlobDriveMapping
		{
			public BlobDriveMapping()
			{
				// default constructor
			}

			public BlobDriveMapping(string drive, string unc)
			{
				Drive = drive;
				Unc = unc;
			}

			[XmlAttribute("drive")]
			public string Drive { get; set; }

			[XmlAttribute("unc")]
			public string Unc { get; set; }
		}

        public class BlobWbsEncryptionKey
        {
            public BlobWbsEncryptionKey()
            {
                // default constructor
            }

            public BlobWbsEncryptionKey(string node, string key)
            {
                Node = node;
                Key = key;
            }

            [XmlAttribute("node")]
            public string Node { get; set; }

            [XmlAttribute("key")]
            [SensitiveConfigurationData]
            public string Key { get; set; }

            /// <summary>
            /// Equality looks only at Node, ignoring case ordinally, and Key plays no part, so
            /// entries for "A" and "a" are equal even with different keys.
            /// </summary>
            public override bool Equals(object obj)
            {
                var other = obj as BlobWbsEncryptionKey;
                if (other == null)
                {
                    return false;
                }

                return string.Equals(Node, other.Node, StringComparison.OrdinalIgnoreCase);
            }

            /// <summary>
            /// Hashes the lower-cased node, with null treated as empty, so "Node1" and "NODE1" hash
            /// alike, as Equals requires.
            /// </summary>
            public override int GetHashCode() =>
                EqualityHelper.CompositeHashCode((Node ?? string.Empty).ToLower().GetHashCode());

        }
    }
}
