/*
 * Data contract carrying only an E5m record id, for commands that need nothing else.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.MultiKeyTool
{
	[DataContract]
	public class GenericE5mRecordIdRequest
	{
		[DataMember]
		public int E5mRecordId { get; set; }
	}
}
