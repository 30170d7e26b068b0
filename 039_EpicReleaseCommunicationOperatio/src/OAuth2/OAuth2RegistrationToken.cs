/*
 * Describes the outcome of fetching or creating an OAuth2 registration token. It carries a state,
 * the token text and validity window, a temporary flag, error and warning lists, a note, a
 * resource id and any exception. Because the constructor is private, instances come only from
 * deserialization or the static factories, and each factory sets a different subset of fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
    [DataContract]
    public class OAuth2RegistrationToken
    {
        /// <summary>
        /// Not a data member, so a deserialized instance keeps the enum's default state.
        /// </summary>
        public RegistrationTokenState State { get; private set; }
        [DataMember]
        public string RegistrationToken { get; private set; }
        [DataMember]
        public DateTime? ExpirationTime { get; private set; }
        [DataMember]
        public DateTime? StartTime { get; private set; }
        [DataMember]
        public bool IsTemporary { get; private set; }
        [DataMember]
        public List<string> Errors { get; set; }
        [DataMember]
        public List<string> Warnings { get; set; }
        [DataMember]
        public string Note { get; set; }
        [DataMember]
        public string ResourceId { get; set; }

        /// <summary>
        /// Not serialized; only CreateError sets it.
        /// </summary>
        public Exception Error { get; private set; }

        private OAuth2RegistrationToken() { }

        /// <summary>
        /// A null ExpirationTime makes the difference null and the comparison false; a token
        /// expiring 90 minutes from now gives true, and one expiring in 30 minutes gives false.
        /// </summary>
        public bool HasMoreThanOneHourRemaining => ExpirationTime - DateTime.UtcNow > TimeSpan.FromHours(1);

        public static OAuth2RegistrationToken CreateNotSupported()
        {
            return new OAuth2RegistrationToken {State = RegistrationTokenState.EnvironmentNotSupported};
        }

        public static OAuth2RegistrationToken CreateError(Exception error)
        {
            return new OAuth2RegistrationToken(){ State = RegistrationTokenState.ErrorWhileFetching, Error = error };
        }
        
        public static OAuth2RegistrationToken CreateNotSet()
        {
            return new OAuth2RegistrationToken { State = RegistrationTokenState.TokenNotSet };
        }

        /// <summary>
        /// The only factory that sets State to TokenRetrieved along with the token fields.
        /// </summary>
        public static OAuth2RegistrationToken CreateWithToken(string registrationToken, DateTime expirationTime, 
            DateTime startTime, bool isTemporary)
        {
            return new OAuth2RegistrationToken
            {
                State = RegistrationTokenState.TokenRetrieved,
                RegistrationToken = registrationToken,
                ExpirationTime = expirationTime,
                StartTime = startTime,
                IsTemporary = isTemporary
            };
        }

        /// <summary>
        /// Unlike CreateWithToken, this leaves State at its default and fills ResourceId, Errors
        /// and Warnings.
        /// </summary>
        public static OAuth2RegistrationToken MultiKeyCreateToken(string registrationToken, DateTime expirationTime,
            DateTime startTime, bool isTemporary, string resourceId, List<string> errors, List<string> warnings)
        {
            return new OAuth2RegistrationToken
            {
                RegistrationToken = registrationToken,
                ExpirationTime = expirationTime,
                StartTime = startTime,
                IsTemporary = isTemporary,
                ResourceId = resourceId,
                Errors = errors,
                Warnings = warnings
            };
        }
    }
}
