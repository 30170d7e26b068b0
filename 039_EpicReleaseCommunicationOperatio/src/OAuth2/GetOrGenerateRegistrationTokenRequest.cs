/*
 * Data contract with two integer durations: the minimum remaining and the length of a new key.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
	[DataContract]
	public class GetOrGenerateRegistrationTokenRequest
	{
		[DataMember]
		public int MinDurationRemaining { get; set; }
		[DataMember]
		public int NewKeyDuration { get; set; }
	}
}
