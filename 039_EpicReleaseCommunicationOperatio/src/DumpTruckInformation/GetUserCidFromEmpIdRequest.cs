/*
 * Serializable data contract carrying the employee id sent to the CID conversion command.
 */
using System;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.DumpTruckInformation
{
    [Serializable]
    [DataContract]
	public class GetUserCidFromEmpIdRequest
	{
        [DataMember]
        public string EMPID { get; set; }
    }
}
