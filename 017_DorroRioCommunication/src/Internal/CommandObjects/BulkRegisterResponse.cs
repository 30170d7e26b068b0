using System.Collections.Generic;
using System.Linq;

using DorroRio.Attributes;
using DorroRio.Communication.Configuration;
using DorroRio.Communication.Security;

namespace DorroRio.Communication.Internal.CommandObjects
{
	/// <summary>
	/// Bulk register response command. Simple wrapper around custom type to return the results
	/// </summary>
	[DataSynchronizationContractAttribute(ClientSynchronizationMode.ClassicOnly | ClientSynchronizationMode.NewOnlyExcludePathwayDeployments, DatabaseSynchronizationMode.Helper)]
	internal sealed class BulkRegisterResponse
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public BulkRegisterResponse()
		{
		}

		/// <summary>
		/// Collection of results from the bulk register call.
		/// </summary>
		[DataSynchronizationMember]
		public IEnumerable<BulkRegisterResult> BulkRegistrationResults { get; set; }
	}
}
