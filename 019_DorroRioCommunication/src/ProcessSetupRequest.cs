using System.Runtime.Serialization;
using DorroRio.Interfaces;
using DorroRio.Serialization;
using DorroRio.Security;

namespace DorroRio.Communication
{
	/// <summary>
	/// Container for all properties used when making a sub-process setup request
	/// </summary>
	[DataContract]
	public sealed class ProcessSetupRequest
	{
		/// <summary>
		/// Constructs a new ProcessSetupRequest class.
		/// </summary>
		public ProcessSetupRequest()
		{
		}

		#region Tokens
		/// <summary>
		/// User to log in with
		/// </summary>
		[DataMember]
		public string UserID { get; set; }

		/// <summary>
		/// Token array carried as given, like the login request's Tokens; null is allowed.
		/// </summary>
		[DataMember]
		public string[] Tokens { get; set; }
		#endregion

		/// <summary>
		/// Unique session identifier for 2 factor authentication
		/// </summary>
		[DataMember]
		public string SessionID { get; set; }

		/// <summary>
		/// OS (native) user identification
		/// </summary>
		[DataMember]
		public string OSUserID { get; set; }

		/// <summary>
		/// Indicates reverification is occurring because the host state is changed.
		/// </summary>
		[DataMember]
		public IHostReverificationRequest HostReverificationRequest { get; set; }

		/// <summary>
		/// The WebClientHostSource, used to verify the source of sub-process login
		/// credentials when using Web Clients
		/// </summary>
		[DataMember]
		public string WebClientHostSource { get; set; }

		/// <summary>
		/// Whether Client should apply restrictions internally rather than the Server.
		/// </summary>
		[DataMember]
		public bool ApplyRestrictionsInternally { get; set; }

		/// <summary>
		/// Data required by the auth server to perform OAuth2 login.
		/// </summary>
		[DataMember]
		public OAuth2Data OAuth2Data { get; set; }

		/// <summary>
		/// The precise indicator of the specific Hyperspace instance initiating login.
		/// </summary>
		[DataMember]
		public string HyperspaceAccessId { get; set; }

		/// <summary>
		/// For single server only.  WebSuite System Definition ID that was selected on logon.
		/// </summary>
		[DataMember]
		public string WebSuiteSystemDefinitionId { get; set; }

		/// <summary>
		/// For single server only.  This is the IP Address or hostname of the remote client
		/// application that is the source of the sub-process setup request.
		/// </summary>
		[DataMember]
		public string ClientApplicationIPAddress { get; set; }
	}
}
