/*
 * Data contract whose single member is an array of booleans.
 */
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.EcfCommands
{
	[DataContract]
	public class ClientRegistrationResponse
	{
		[DataMember]
		public bool[] Value { get; set; }
	}
}
