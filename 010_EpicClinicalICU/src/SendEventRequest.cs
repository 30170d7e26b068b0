using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
	/// <summary>
	/// The SendEventRequest is provided to the underlying type which is responsible for sending events to the host
	/// </summary>
	[DataContract]
	public class SendEventRequest : ECFRequest
	{
		#region Parameters

		/// <summary>
		/// Event Identifier. The identifier within the the event configuration 
		/// </summary>
		[DataMember]
		public string EventID { get; set; }

		/// <summary>
		/// Patient IDentifier
		/// </summary>
		[DataMember]
		public string PatientID { get; set; }

		/// <summary>
		/// Patient CSN 
		/// </summary>
		[DataMember]
		public string PatientCSN { get; set; }

		/// <summary>
		/// Patient DAT
		/// </summary>
		[DataMember]
		public string PatientDAT { get; set; }

		/// <summary>
		/// True if the event is to be cancelled instead of started
		/// </summary>
		[DataMember]
		public bool Cancel { get; set; }

		/// <summary>
		/// NOT USED CURRENTLY
		/// </summary>
		[DataMember]
		public string IEVID { get; set; }

		/// <summary>
		/// NOT USED CURRENTLY
		/// </summary>
		[DataMember]
		public string IEVLN { get; set; }
		#endregion
	}
}
