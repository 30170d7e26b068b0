/*
 * Data contract for one CDN resource: identifiers, version, file details, hash, access URL and
 * key, and an encryption key.
 */
using System.Runtime.Serialization;
using System.Security.Policy;

namespace Epic.Release.Communication.OperationalDatabase.Nebula
{
	[DataContract]
	public class CdnEntry
	{
		[DataMember]
		public string ResourceId { get; set; }
		[DataMember]
		public int ProductId { get; set; }
		[DataMember]
		public string VersionString { get; set; }
		[DataMember]
		public string FileName { get; set; }
		[DataMember]
		public string Extension { get; set; }
		[DataMember]
		public string Hash { get; set; }
		[DataMember]
		public string AccessUrlString { get; set; }
		/// <summary>
		/// Not serialized; builds a new Url from the string on every read.
		/// </summary>
		public Url AccessUrl { get { return new Url(AccessUrlString); } }
		[DataMember]
		public string AccessKey { get; set; }
		/// <summary>
		/// Not serialized; derived from EncryptionKey and false when the key is null or empty.
		/// </summary>
		public bool UsesEncryption { get { return !string.IsNullOrEmpty(EncryptionKey); } }
		[DataMember]
		public string EncryptionKey { get; set; }
	}
}
