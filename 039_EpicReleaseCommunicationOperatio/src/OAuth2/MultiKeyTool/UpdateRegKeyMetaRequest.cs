/*
 * Data contract for changing a key's resource id and note, addressed by E5m record id.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.MultiKeyTool
{
	[DataContract]
	public class UpdateRegKeyMetaRequest
	{
		[DataMember]
		public int E5mRecordId { get; set; }
		[DataMember]
		public string ResourceId { get; set; }
		[DataMember]
		public string Note { get; set; }
	}
}
