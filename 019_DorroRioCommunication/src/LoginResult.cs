using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Represents the results of a Logon.ValidateLoginXWithProcessSetup call.
    /// </summary>
    [DataContract]
    public sealed class LoginResult
    {
        /// <summary>
        /// The result of the login attempt. 
        /// </summary>
        [DataMember]
        public LoginStatus Result { get; set; }
        /// <summary>
        /// The user code of the user the attempted to login.
        /// </summary>
        [DataMember]
        public string UserCode { get; set; }
        /// <summary>
        /// The name of the user the attempted to login.
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
        /// <summary>
        /// The expiration of the authentication token.
        /// </summary>
        [DataMember]
        public int Expiration { get; internal set; }
        /// <summary>
        /// A token for authenticating during the current domain.
        /// </summary>
        [DataMember]
        public string Token { get; internal set; }
        /// <summary>
        /// Contains any error that occured during the login attempt.
        /// </summary>
        [DataMember]
        public string Errors { get; set; }
        /// <summary>
        /// Used for context with an exception from keyfiler.
        /// </summary>
        [DataMember]
        public string PPGSuccess { get; internal set; }
        /// <summary>
        /// A value indicating whether the maximum number of sessions has been reached for a user.
        /// </summary>
        [DataMember]
        public bool MaxActiveSessionsReached { get; internal set; }
        /// <summary>
        /// Did the password change state succeed.
        /// </summary>
        [DataMember]
        public LoginHistory SincePreviousHistory { get; internal set; }
        /// <summary>
        /// Contains a list of machine name and login state.
        /// </summary>
        [DataMember]
        public List<MachineLoggedIn> MachinesLoggedIn { get; internal set; }
        /// <summary>
        /// whether the user loging in can change their own password.
        /// default: $USERS(DUZ,300,8.5) (UserTempCanChangePW)
        /// </summary>
        [DataMember]
        public bool CanChangePW { get; internal set; }
        /// <summary>
        /// The security templates that are available. If user has none then this object is null.
        /// </summary>
        [DataMember]
        public SecurityTemplatesResult SecurityTemplatesResult { get; internal set; }

        /// <summary>
        /// a functional type (sometimes known as timed logout type). This comes from the $$ISTMR^EGAUTH call. Currently just used to indicate a terminator
        /// </summary>
        [DataMember]
        public string FunctionalType { get; internal set; }

        /// <summary>
        /// Whether the password must be changed based on the exceptional password conditions.
        /// </summary>
        [DataMember]
        public bool ReqExtChange { get; internal set; }
        /// <summary>
        /// The URL that should be directed to when the password reaches its max life time and an extended change is required.
        /// </summary>
        [DataMember]
        public string PwChangeURL { get; internal set; }
    }
}
