/*
 * Data contract naming an E5m record id and a resource id for a key copy.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.MultiKeyTool
{
	[DataContract]
	public class CopyOneRegKeyRequest
	{
		[DataMember]
		public int E5mRecordId { get; set; }
		[DataMember]
		public string ResourceId { get; set; }
	}
}
