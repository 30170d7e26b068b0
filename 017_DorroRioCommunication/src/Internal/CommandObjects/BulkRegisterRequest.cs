using System.Collections.Generic;

using DorroRio.Attributes;
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Security;

namespace DorroRio.Communication.Internal.CommandObjects
{
	/// <summary>
	/// Bulk register command. Simple wrapper around the list of clients to register
	/// </summary>
	[DataSynchronizationContractAttribute(ClientSynchronizationMode.ClassicOnly | ClientSynchronizationMode.NewOnlyExcludePathwayDeployments, DatabaseSynchronizationMode.ClassicOnly | DatabaseSynchronizationMode.PBPSOnly)]
	internal sealed class BulkRegisterRequest
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public BulkRegisterRequest()
		{
		}

		/// <summary>
		/// List of clients to register.
		/// </summary>
		[DataSynchronizationMember]
		public IList<BulkRegisterInfo> ClientsToRegister { get; set; }
	}
}
