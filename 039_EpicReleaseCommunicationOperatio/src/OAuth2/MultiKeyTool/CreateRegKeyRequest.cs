/*
 * Data contract for creating a registration key: E5m record id, start and duration in seconds, and
 * a note.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.MultiKeyTool
{
	[DataContract]
	public class CreateRegKeyRequest
	{
		[DataMember]
		public int E5mRecordId { get; set; }
		[DataMember]
		public int StartInSeconds { get; set; }
		[DataMember]
		public int DurationInSeconds { get; set; }
		[DataMember]
		public string Note { get; set; }
	}
}
