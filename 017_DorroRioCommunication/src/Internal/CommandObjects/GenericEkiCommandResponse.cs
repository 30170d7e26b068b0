using DorroRio.Attributes;
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Security;

namespace DorroRio.Communication.Internal.CommandObjects
{
	/// <summary>
	/// Response returned from a call to one of our multi-purpose EKI commands will hold
	/// these generic fields.
	/// </summary>
	[DataSynchronizationContractAttribute(ClientSynchronizationMode.ClassicOnly | ClientSynchronizationMode.NewOnlyExcludePathwayDeployments, DatabaseSynchronizationMode.Helper)]
	internal class GenericEkiCommandResponse : IEkiCommandResult
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public GenericEkiCommandResponse()
		{
		}

		/// <summary>
		/// Should return true if the Rpc succeeded on the server
		/// </summary>
		[DataSynchronizationMember]
		public bool Succeed { get; set; }

		/// <summary>
		/// If Succeeded is false, should return a friendly error message
		/// </summary>
		[DataSynchronizationMember]
		public string ErrorMessage { get; set; }
	}
}
