using System;
using System.Linq;
using System.Runtime.Serialization;

namespace DorroRio.Shell.Deployment.OperationalDatabase
{
	/// <summary>
	/// Represents a response from OD's SetSiteMaintenance or UnSiteMaintenance web method.
	/// </summary>
	[Serializable]
	[DataContract]
	public class SiteMaintenanceResponse : MarshalByRefObject
	{
		/// <summary>
		/// Contains a value indicating whether or not the API method completed successfully or not.
		/// </summary>
		[DataMember]
		public bool Success { get; set; }

		/// <summary>
		/// If specified, contains the error message that is contained in the response.
		/// </summary>
		[DataMember]
		public String Error { get; set; }
	}
}
