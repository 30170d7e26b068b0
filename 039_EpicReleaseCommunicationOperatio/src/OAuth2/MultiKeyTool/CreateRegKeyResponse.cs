/*
 * Data contract returning the registration token that the command created.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.MultiKeyTool
{
	[DataContract]
	public class CreateRegKeyResponse
	{
		[DataMember]
		public OAuth2RegistrationToken CreatedKey { get; set; }
	}
}
