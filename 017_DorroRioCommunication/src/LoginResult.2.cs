using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    /// <summary>
    /// Describes the result of a authentication attempt.
    /// </summary>
    [DataContract]
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "byte")]
    public sealed class LoginResult
    {

        /// <summary>
        /// Describes the result of a login attempt.
        /// </summary>
        [DataMember]
        public LoginStatus Result { get; set; }

        /// <summary>
        /// The unique user identifier of the authenticated user.
        /// </summary>
        [DataMember]
        public string UserCode { get; set; }

        /// <summary>
        /// The user name of the authenticated user.
        /// </summary>
        [DataMember]
        [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", MessageId = "UserName")]
        public string UserName { get; set; }

        /// <summary>
        /// The number of seconds until the login token will expire and need renewed.
        /// </summary>
        [DataMember]
        public int Expiration { get; internal set; }

        /// <summary>
        /// The authentication token that can be used to continue authenticating future requests.
        /// </summary>
        [DataMember]
        public string Token { get; internal set; }

        /// <summary>
        /// If the login was unsuccessful, this field will be populated with the error messages specific to the reason the login failed.
        /// </summary>
        [DataMember]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Byte[]")]
        public string Errors { get; set; }

        /// <summary>
        /// Indicates that we were (or were not) able to validate the request using Piggyback Patient Services (PPS).
        /// </summary>
        [DataMember]
        public string PPGSuccess { get; internal set; }

        /// <summary>
        /// Indicates that we were or were not able to validate the number of active session limit.
        /// </summary>
        [DataMember]
        [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", MessageId = "Session")]
        public bool MaxActiveSessionsReached { get; internal set; }

        /// <summary>
        /// Describes the security template login history for the user
        /// </summary>
        [DataMember]
        public LoginHistory SincePreviousHistory { get; internal set; }

        /// <summary>
        /// Describes all the machines that the user just logged in on, in the case that they were already logged in.
        /// </summary>
        [DataMember]
        public List<MachineLoggedIn> MachinesLoggedIn { get; internal set; }

        /// <summary>
        /// Determines whether the user is able to change their Cache password on the database they just logged into.
        /// </summary>
        [DataMember]
        public bool CanChangePW { get; internal set; }

        /// <summary>
        /// Describes the existence of a security template, if present, and any errors that are encountered
        /// </summary>
        [DataMember]
        public SecurityTemplatesResult SecurityTemplatesResult { get; internal set; }

        /// <summary>
        /// The functional type of connections related to the result
        /// </summary>
        [DataMember]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public string FunctionalType { get; internal set; }

        /// <summary>
        /// Indicates if the password has expired
        /// </summary>
        [DataMember]
        public bool ReqExtChange { get; internal set; }

        /// <summary>
        /// URL location to change the user's password
        /// </summary>
        [DataMember]
        public string PwChangeURL { get; internal set; }
    }
}
