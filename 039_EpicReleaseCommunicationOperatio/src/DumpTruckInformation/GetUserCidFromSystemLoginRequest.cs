/*
 * Serializable data contract carrying the system login sent to the CID conversion command.
 */
using System;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.DumpTruckInformation
{
    [Serializable]
    [DataContract]
	public class GetUserCidFromSystemLoginRequest
	{
        [DataMember]
        public string SystemLogin { get; set; }
    }
}
