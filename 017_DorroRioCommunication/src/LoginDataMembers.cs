/*
 * Data contracts exchanged during sign-in. An authentication request carries the user, credential
 * type and value, session and token details and optional OAuth2 data, and the response returns the
 * outcome, tokens, error code and text, expiration and nested two-factor and site-verification
 * details. A separate setup request repeats many identity fields for the step after
 * authentication, and a small request/response pair carries a token and whether it is valid.
 * Members are serialized only where marked, except in the OAuth2 authorization type, which is only
 * [Serializable].
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using DorroRio.Interfaces;

namespace DorroRio.Communication
{
    [DataContract]
    public sealed class LoginAuthenticationRequest
    {
        public LoginAuthenticationRequest() { }

        /// <summary>
        /// Under [DataContract], only members marked [DataMember] take part in serialization, so a
        /// new property needs the attribute to travel.
        /// </summary>
        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public AuthType Type { get; set; }

        [DataMember]
        public string AuthValue { get; set; }

        [DataMember]
        public bool IsFirstFactor { get; set; }

        [DataMember]
        public string SessionID { get; set; }

        [DataMember]
        public string OSUserID { get; set; }

        /// <summary>
        /// Null unless assigned; the class never creates an empty array itself.
        /// </summary>
        [DataMember]
        public string[] Tokens { get; set; }

        /// <summary>
        /// Typed as an interface, so the data-contract serializer has to resolve the concrete
        /// runtime type, for example through known types, or serialization fails.
        /// </summary>
        [DataMember]
        public IHostReverificationRequest HostReverificationRequest { get; set; }

        [DataMember]
        public string IntegrationId { get; set; }

        [DataMember]
        public bool ApplyRestrictionsInternally { get; set; }

        [DataMember]
        public OAuth2Data OAuth2Data { get; set; }

        [DataMember]
        public string WebSuiteSystemDefinitionId { get; set; }

        [DataMember]
        public string HyperspaceAccessId { get; set; }

        [DataMember]
        public string SignalRClientID { get; set; }

        /// <summary>
        /// Plain int with no initializer, so it is 0 when the sender does not set it.
        /// </summary>
        [DataMember]
        public int InternetArea { get; set; }

        [DataMember]
        public string TimeZone { get; set; }

        [DataMember]
        public string MachineName { get; set; }
    }

    [DataContract]
    public sealed class AuthenticationResponse
    {
        #region properties
        [DataMember]
        public AuthenticationOutcome Result { get; set; }

        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public string EMPInternalDotOne { get; set; }

        [DataMember]
        public string LoginModeUserID { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string AuthToken { get; set; }

        [DataMember]
        public string ValidationToken { get; set; }

        [DataMember]
        public LoginStatus ErrorCode { get; set; }

        [DataMember]
        public string ErrorString { get; set; }

        [DataMember]
        public SafeNetSettings SafeNetInfo { get; set; }

        [DataMember]
        public string Response { get; set; }

        /// <summary>
        /// Defaults to 0 here, whereas ProcessSetupResponse starts its Expiration at -1.
        /// </summary>
        [DataMember]
        public int Expiration { get; set; }

        [DataMember]
        public EpicNative2FASettings EpicNative2FAInfo { get; set; }
        
        [DataMember]
        public SiteVerifBlockInfo SiteVerifBlockInfo { get; set; }
        #endregion
    }

    [DataContract]
    public sealed class ProcessSetupRequest
    {
        public ProcessSetupRequest() { }
        #region properties
        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public string[] Tokens { get; set; }

        [DataMember]
        public string SessionID { get; set; }

        [DataMember]
        public string OSUserID { get; set; }

        [DataMember]
        public IHostReverificationRequest HostReverificationRequest { get; set; }

        [DataMember]
        public string WebClientHostSource { get; set; }
        
        [DataMember]
        public bool ApplyRestrictionsInternally { get; set; }

        [DataMember]
        public OAuth2Data OAuth2Data { get; set; }

        [DataMember]
        public string HyperspaceAccessId { get; set; }

        [DataMember]
        public string WebSuiteSystemDefinitionId { get; set; }

        [DataMember]
        public string ClientApplicationIPAddress { get; set; }
        #endregion
    }

    /// <summary>
    /// Carries both attributes; for the data-contract serializer the [DataContract] and
    /// [DataMember] markings decide which members are written.
    /// </summary>
    [Serializable, DataContract]
    public class MaximumActiveSessionInfo
    {
        [DataMember]
        public bool AtMaximumActiveSessions { get; set; }

        [DataMember]
        public AllowedRemoteActionOptions AllowedRemoteActions { get; set; }

        [DataMember]
        public DefaultRemoteActionOptions DefaultRemoteAction { get; set; }

        /// <summary>
        /// Null unless the sender fills it in; consumers should expect null as well as an empty
        /// list.
        /// </summary>
        [DataMember]
        public List<ActiveSessionDetail> OtherActiveSessions { get; set; }
    }

    /// <summary>
    /// Shared by both request contracts as a nested member, holding only a client identifier and a
    /// redirect URI.
    /// </summary>
    [DataContract]
    public sealed class OAuth2Data
    {
        #region Properties
        [DataMember]
        public string ClientID { get; set; }

        [DataMember]
        public string RedirectURI { get; set; }
        #endregion
    }

    /// <summary>
    /// Has no [DataContract], so serializers treat it as a plain [Serializable] type and include
    /// every property's backing field rather than a chosen member list.
    /// </summary>
    [Serializable]
    public class OAuth2AuthorizationRequest
    {
        #region Properties
        public string ClientID { get; set; }

        public string RedirectUri { get; set; }

        public string Launch { get; set; }

        public string ResponseType { get; set; }

        public string Scope { get; set; }

        public string State { get; set; }

        public string Aud { get; set; }

        public string Ticket { get; set; }
        #endregion
    }

    /// <summary>
    /// Single-field request whose answer is the Valid flag in ValidateTokenResponse below.
    /// </summary>
    [DataContract]
    public class ValidateTokenRequest
    {
        [DataMember]
        public string EGAUTHToken { get; set; }
    }

    [DataContract]
    public class ValidateTokenResponse
    {
        [DataMember]
        public bool Valid { get; set; }
    }

}
