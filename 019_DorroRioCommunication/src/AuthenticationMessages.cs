/*
 * Declares the data-contract request and response types exchanged with the server for
 * reauthentication, securing a session, question-based password reset and loading session
 * settings. Only members marked DataMember are serialized, and every member here carries that
 * attribute. SecureRequest is built by Authentication.Secure, which sends it as
 * DorroRio.Shell.Login.Secure and then clears the connection's user ID.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.Communication
{
    /// <summary>
    /// The class is internal, so only code inside this assembly can construct one, while
    /// ReauthenticationResponse is public for callers to read the result.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    internal sealed class ReauthenticationRequest
    {
        [System.Runtime.Serialization.DataMember]
        public string UserId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string WindowsID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public SecurityJobContext JobContext { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool PooledInteractiveAuthentication { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Context { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string SessionId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int LoginDeviceUsed { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool IsFirstFactor { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool IsSecondaryRequired { get; set; }

        /// <summary>
        /// Nothing here initializes the list, so it stays null until set, and the serializer then
        /// writes it as null rather than as an empty list.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<string> AuthValueList { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int NumQuestionOverride { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool UserEditable { get; set; }

        [System.Runtime.Serialization.DataMember]
        public String NonEditableExternalID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool DisablePassiveAuthContextFallback { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public sealed class ReauthenticationResponse
    {
        [System.Runtime.Serialization.DataMember]
        public LoginStatus Result { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string InternalEMPId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string LoginModeUserID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string IndexedUserValue { get; set; }

        /// <summary>
        /// Expiration and CanChangePW have internal setters, so code outside this assembly can only
        /// read them; the other members can be set by any caller.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Expiration { get; internal set; }

        [System.Runtime.Serialization.DataMember]
        public string Error { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool CanChangePW { get; internal set; }

        [System.Runtime.Serialization.DataMember]
        public string ReauthToken { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool WasPasswordAuth { get; set; }

        [System.Runtime.Serialization.DataMember]
        public String Response { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    internal sealed class SecureRequest
    {
        /// <summary>
        /// Authentication.Secure fills this from its isTimeout argument and SessionID from its
        /// sessionID argument.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool DidTimeOut { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string SessionID { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public sealed class SecureResponse
    {
        /// <summary>
        /// Authentication.Secure assigns an empty SecureResponse before executing the command and
        /// returns whatever response the command holds afterward.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string UserNameForDisplay { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string DefaultUserID { get; set; }
    }

    /// <summary>
    /// Unlike ReauthenticationRequest, this request type is public, so callers outside the assembly
    /// can build it directly.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public sealed class ForgotQBAAuthRequest
    {
        [System.Runtime.Serialization.DataMember]
        public string UserID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string WindowsID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string QBAToken { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string NewPass { get; set; }

        [System.Runtime.Serialization.DataMember]
        public List<string> AuthValueList { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public sealed class ForgotQBAAuthResponse
    {
        [System.Runtime.Serialization.DataMember]
        public string ErrorMessage { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string ResetPWToken { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int Result { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string HelpText { get; set; }
    }

    /// <summary>
    /// Pairs with LoadSessionSpecificSettingsResponse, whose only member is a SAML audience string.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public sealed class LoadSessionSpecificSettingsRequest
    {
        [System.Runtime.Serialization.DataMember]
        public string SessionID { get; set; }
    }

    [System.Runtime.Serialization.DataContract]
    public sealed class LoadSessionSpecificSettingsResponse
    {
        [System.Runtime.Serialization.DataMember]
        public string SAMLAudience { get; set; }
    }
}
