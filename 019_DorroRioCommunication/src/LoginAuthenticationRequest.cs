using System.Xml.Serialization;
using DorroRio.Interfaces;
using DorroRio.Serialization;
using DorroRio.Security;

namespace DorroRio.Communication
{
	/// <summary>
	/// Container for all properties used when making a login request
	/// </summary>
	[DataContract]
	public sealed class LoginAuthenticationRequest
	{
		/// <summary>
		/// Constructs a new LoginAuthenticationRequest class.
		/// </summary>
		public LoginAuthenticationRequest()
		{
		}

		/// <summary>
		/// User to log in with
		/// </summary>
		[DataMember]
		public string UserID { get; set; }

		/// <summary>
		/// Authentication type of the user
		/// </summary>
		[DataMember]
		public AuthType Type { get; set; }

		/// <summary>
		/// Password to log in with or globalprivs id
		/// </summary>
		[DataMember]
		public string AuthValue { get; set; }

		/// <summary>
		/// Determines if this is the first factor of a two factor 
		/// authentication or an additional piggyback request after
		/// the login has been successfully authenticated (e.g. errors)
		/// </summary>
		[DataMember]
		public bool IsFirstFactor { get; set; }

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
		/// Token array carried as given; null and empty are both allowed by the contract.
		/// </summary>
		[DataMember]
		public string[] Tokens { get; set; }

		/// <summary>
		/// Indicates reverification is occurring because the host state is changed.
		/// </summary>
		[DataMember]
		public IHostReverificationRequest HostReverificationRequest { get; set; }

		/// <summary>
		/// Id that browser-based applications can use to add additional security around two-factor authentication codes.
		/// </summary>
		[DataMember]
		public string IntegrationId { get; set; }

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
		/// For single server only.  WebSuite System Definition ID that was selected on logon.
		/// </summary>
		[DataMember]
		public string WebSuiteSystemDefinitionId { get; set; }

		/// <summary>
		/// Precise indicator of the specific Hyperspace instance initiating login.
		/// </summary>
		[DataMember]
		public string HyperspaceAccessId { get; set; }

		/// <summary>
		/// The SignalR ClientID that this login attempt is linked with on the client side.
		/// </summary>
		[DataMember]
		public string SignalRClientID { get; set; }

		/// <summary>
		/// The network location type, specified as an integer.
		/// </summary>
		[DataMember]
		public int InternetArea { get; set; }

		/// <summary>
		/// The time zone ID of the workstation from which the request originated.
		/// </summary>
		[DataMember]
		public string TimeZone { get; set; }

		/// <summary>
		/// The fully-qualified DNS name of the host (hostname of the host with the machine's parent domain.)
		/// </summary>
		[DataMember]
		public string MachineName { get; set; }
	}
}
