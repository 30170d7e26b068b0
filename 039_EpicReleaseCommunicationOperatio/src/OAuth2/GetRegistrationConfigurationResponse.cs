/*
 * Data contract for the registration key configuration: whether a key is set, the key, long start
 * and expiration times and a temporary flag.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
	[DataContract]
	public class GetRegistrationConfigurationResponse
	{
		[DataMember]
		public bool IsRegistrationKeySet { get; set; }
		[DataMember]
		public string RegistrationKey { get; set; }
		[DataMember]
		public long StartTime { get; set; }
		[DataMember]
		public long ExpirationTime { get; set; }
		[DataMember]
		public bool IsTemporary { get; set; }
	}
}
