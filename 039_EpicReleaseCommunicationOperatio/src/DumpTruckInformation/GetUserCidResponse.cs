using System;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.DumpTruckInformation
{
	/// <summary>
	/// DataContract for the GetUserCidResponse command.
	/// </summary>
	[Serializable]
	[DataContract]
	public class GetUserCidResponse
	{
		/// <summary>
		/// The found user CID.
		/// </summary>
		[DataMember]
		public string CID { get; set; }
	}
}
