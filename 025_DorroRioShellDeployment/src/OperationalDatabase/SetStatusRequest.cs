using System;
using System.Linq;
using System.Runtime.Serialization;
using Epic.Release.Data;

namespace DorroRio.Shell.Deployment.OperationalDatabase
{
	/// <summary>
	/// A request to set an application's version and status with the OD.
	/// </summary>
	[Serializable]
	[DataContract]
	public class SetStatusRequest
	{
		/// <summary>
		/// The version of the application.
		/// </summary>
		[DataMember]
		public string Version { get; set; }

		/// <summary>
		/// Operational status of the application for supporting load balancers (i.e., online or offline).
		/// </summary>
		[DataMember]
		public ApplicationStatus? Status { get; set; }

		/// <summary>
		/// Operational status of the application that identifies whether to accept requests from external connections (i.e., online or offline).
		/// A quiesced or offline external-status results in an external status of offline on the OD and other applications routing to this application should 
		/// stop all connections.
		/// </summary>
		[DataMember]
		public ApplicationStatus? ExternalStatus { get; set; }

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
		/// </summary>
		public override bool Equals(object obj)
		{
			SetStatusRequest other = obj as SetStatusRequest;

			// Version ignores case. Status and ExternalStatus are nullable, so a null status
			// matches only another null.
			return other != null
				&& other.GetType() == this.GetType()
				&& StringComparer.OrdinalIgnoreCase.Equals(other.Version, this.Version)
				&& other.Status == this.Status
				&& other.ExternalStatus == this.ExternalStatus;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		public override int GetHashCode()
		{
			// Version is hashed with the same case-insensitive comparer Equals uses, so "1.0a" and
			// "1.0A" hash alike. A null status hashes to 0.
			return EqualityHelper.CompositeHashCode(
				StringComparer.OrdinalIgnoreCase.GetHashCode(this.Version),
				this.Status.GetHashCode(),
				this.ExternalStatus.GetHashCode());
		}
	}
}
