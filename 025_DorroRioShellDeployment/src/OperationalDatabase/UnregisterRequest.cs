using System;
using System.Linq;
using System.Runtime.Serialization;
using Epic.Release.Data;

namespace DorroRio.Shell.Deployment.OperationalDatabase
{
	/// <summary>
	/// A request to unregister an application from the OD deployment environment.
	/// </summary>
	[Serializable]
	[DataContract]
	public class UnregisterRequest
	{
		/// <summary>
		/// The version of the application.
		/// </summary>
		[DataMember]
		public string Version { get; set; }

		/// <summary>
		/// The unregistration mode describing how to deal with the application's references.
		/// </summary>
		[DataMember]
		public UnregistrationMode Mode { get; set; }

		/// <summary>
		/// Equal only for the exact same type, a Version matching ignoring case, and the same Mode.
		/// </summary>
		public override bool Equals(object obj)
		{
			UnregisterRequest other = obj as UnregisterRequest;

			return other != null
				&& other.GetType() == this.GetType()
				&& StringComparer.OrdinalIgnoreCase.Equals(other.Version, this.Version)
				&& other.Mode == this.Mode;
		}

		/// <summary>
		/// Uses the same case-insensitive comparer for Version as Equals, so equal requests get
		/// equal hashes.
		/// </summary>
		public override int GetHashCode()
		{
			return EqualityHelper.CompositeHashCode(
				StringComparer.OrdinalIgnoreCase.GetHashCode(this.Version),
				this.Mode.GetHashCode());
		}
	}
}
