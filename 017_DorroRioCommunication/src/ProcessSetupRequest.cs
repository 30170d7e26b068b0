using System;
using System.Linq;
using System.Runtime.Serialization;
using DorroRio.Attributes.TypingsGeneration;
using DorroRio.Communication.Security;
using DorroRio.Interfaces;
using DorroRio.Security;

namespace DorroRio.Communication
{
    /// <summary>
    /// A class for process setup request.
    /// </summary>   
    [DataContract]
    public sealed class ProcessSetupRequest
    {
        [DataMember]
        public string UserID { get; set; }

        /// <summary>
        /// A null array and an empty array serialize differently, so receivers may see either.
        /// </summary>
        [DataMember]
        public string[] Tokens { get; set; }

        [DataMember]
        public string SessionID { get; set; }

        [DataMember]
        public string OSUserID { get; set; }

        /// <summary>
        /// Typed as an interface, so DataContract serialization must know the concrete type as a
        /// known type, or the request cannot be sent.
        /// </summary>
        [DataMember]
        public IHostReverificationRequest HostReverificationRequest { get; set; }

        [DataMember]
        public string WebClientHostSource { get; set; }

        [DataMember]
        public bool ApplyRestrictionsInternally { get; set; }

        /// <summary>
        /// Only ClientID and RedirectURI travel here; OAuth2AuthorizationRequest has no
        /// DataContract and is not part of this request.
        /// </summary>
        [DataMember]
        public OAuth2Data OAuth2Data { get; set; }

        /// <summary>
        /// Indicates the Id of the clustered web access node that initiated this process setup.
        /// </summary>
        [DataMember]
        public string HyperspaceAccessId { get; set; }

        /// <summary>
        /// Kept as text; nothing in this class checks the address format.
        /// </summary>
        [DataMember]
        public string ClientApplicationIPAddress { get; set; }

        [DataMember]
        public string HyperspaceWebClientID { get; set; }

        [DataMember]
        public int InternetArea { get; set; }
        [DataMember]
        public LoginClientType ClientType { get; set; }

        [DataMember]
        public PerimeterAuthDataForProcessSetupRequest PerimeterAuthData { get; set; }

        [DataMember]
        public bool BiometricAuthenticationAvailable { get; set; }

        [DataMember]
        public string WebsiteUrl { get; set; }

        /// <summary>
        /// Indicates the host system and information from the calling system used to create the process.
        /// </summary>
        [DataMember] 
        public HostRelatedInformation HostRelatedInformation { get; set; }

        /// <summary>
        /// Sent alongside PerimeterAuthData; neither is derived from the other.
        /// </summary>
        [DataMember]
        public PerimeterAuthState PerimeterAuthState { get; set; }

        [DataMember]
        public string RemoteIP { get; set; }

        /// <summary>
        /// Each entry pairs a feature ID with its use count; nothing here merges duplicate IDs.
        /// </summary>
        [DataMember]
        public FeatureTrackingData[] FeatureTracking { get; set; }
    }

    /// <summary>
    /// A class for perimeter auth data to the process setup request.
    /// </summary>   
    [DataContract]
    public sealed class PerimeterAuthDataForProcessSetupRequest
    {
        /// <summary>
        /// Independent of OAuth2Data.RedirectURI; the two are set and sent separately.
        /// </summary>
        [DataMember]
        public string RedirectURI { get; set; }

        [DataMember]
        public string ReverseProxyVersion { get; set; }
    }

    /// <summary>
    /// Structure that specifies host system and calling system
    /// </summary>
    [DataContract]
    public sealed class HostRelatedInformation
    {
        /// <summary>
        /// Internal ourse only/not spefified by calling systems, only used to identify hostMode at an internal level.
        /// </summary>
        [DataMember]
        public int HostMode { get; set; }
    }
    /// <summary>
    /// A class for Feature Id and it's tracking data.
    /// </summary>   
    [Serializable]
    [DataContract]
    [OutputFile("~/Login/Scripts/LoginService")]
    public class FeatureTrackingData
    {
        /// <summary>
        /// ID of the feature being tracked
        /// </summary> 
        [DataMember]
        public string FeatureID { get; set; }

        /// <summary>
        /// Number of times the feature was used.
        /// </summary>
        [DataMember]
        public int Count { get; set; }
    }
}
