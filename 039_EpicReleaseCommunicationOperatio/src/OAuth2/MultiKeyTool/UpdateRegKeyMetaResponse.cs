/*
 * Data contract returning the registration token after its metadata update.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2.MultiKeyTool
{
	[DataContract]
	public class UpdateRegKeyMetaResponse
	{
		[DataMember]
		public OAuth2RegistrationToken UpdatedKey { get; set; }
	}
}
