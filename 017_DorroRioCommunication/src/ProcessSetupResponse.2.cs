/*
 * Result contracts for the process-setup step after sign-in. PasswordExpirationInfo keeps two
 * flags derived from a day count, and ProcessSetupResponse carries the setup outcome, error
 * details, password and login-history data, device lists and nested lock, session and identifier
 * objects. LWSLimitInfo describes a failed lock and who holds it. UserIdentifiers groups four
 * login identifiers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DorroRio.Common;
using DorroRio.Interfaces;
using DorroRio.Security.KeyExchange;

namespace DorroRio.Communication
{
    [DataContract]
    public sealed class PasswordExpirationInfo
    {
        /// <summary>
        /// Backing field for DaysToExpiration, so the property setter can recompute both flags on
        /// every assignment.
        /// </summary>
        private int _daysToExpiration;

        /// <summary>
        /// Assigning through the property already derives both flags, and the following two lines
        /// recompute the same values, e.g. expire 3 gives expired false and about-to-expire true.
        /// </summary>
        public PasswordExpirationInfo(int expire)
        {
            DaysToExpiration = expire;
            IsCurrentlyExpired = DaysToExpiration == 0;
            IsAboutToExpire = DaysToExpiration > 0;
        }

        #region properties
        [DataMember]
        public bool IsCurrentlyExpired { get; set; }

        [DataMember]
        public bool IsAboutToExpire { get; set; }

        /// <summary>
        /// Deserialization skips the constructor and, with no Order set, applies members
        /// alphabetically: DaysToExpiration first, then the two flags, whose serialized values
        /// overwrite the derived ones.
        /// </summary>
        [DataMember]
        public int DaysToExpiration 
        {
            get
            {
                return _daysToExpiration;
            }
            // Derives both flags: 0 means expired, 5 means about to expire, and -2 clears both.
            // The flags also have public setters and can later drift from this value.
            set
            {
                _daysToExpiration = value;
                IsCurrentlyExpired = DaysToExpiration == 0;
                IsAboutToExpire = DaysToExpiration > 0;
            }
        }
        #endregion
    }

    [DataContract]
    public sealed class ProcessSetupResponse
    {
        #region properties
        [DataMember]
        public bool Result { get; set; }

        /// <summary>
        /// The -1 initializer runs only through the constructor; the data-contract serializer skips
        /// constructors, so a message lacking Expiration deserializes it as 0.
        /// </summary>
        [DataMember]
        public int Expiration { get; set; } = -1;

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string UserInitials { get; set; }

        [DataMember]
        public string FormattedUserName { get; set; }

        [DataMember]
        public UserIdentifiers UserIdentifiers { get; set; }

        [DataMember]
        public LoginStatus ErrorCode { get; set; }

        [DataMember]
        public string ErrorString { get; set; }

        [DataMember]
        public string ExpirationMessage { get; set; }

        [DataMember]
        public bool CanChangePw { get; set; }

        [DataMember]
        public bool URLChange { get; set; }

        [DataMember]
        public bool PastMinAge { get; set; }

        [DataMember]
        public LoginHistory SincePreviousHistory { get; set; }

        [DataMember]
        public bool IsChangeJob { get; set; }

        [DataMember]
        public SecurityTemplatesResult SecurityTemplatesResult { get; set; }

        [DataMember]
        public bool PromptForBCA { get; set; }

        [DataMember]
        public bool TermsAndConditions { get; set; }

        [DataMember]
        public bool LoginMessage { get; set; }

        [DataMember]
        public bool HasMessageOfTheDay { get; set; }

        [DataMember]
        public string BCAPasswordMessage { get; set; }

        /// <summary>
        /// Null unless populated, as is SecondaryDevices; both lists may legitimately be absent.
        /// </summary>
        [DataMember]
        public List<AuthenticationDevice> PrimaryDevices { get; set; }

        [DataMember]
        public List<AuthenticationDevice> SecondaryDevices { get; set; }

        /// <summary>
        /// Nullable, so null marks an unset value as distinct from 0.
        /// </summary>
        [DataMember]
        public int? RestrictedUser { get; set; }

        [DataMember]
        public bool ClientMustReload { get; set; }

        [DataMember]
        public MaximumActiveSessionInfo MaximumActiveSessionInfo { get; set; }

        /// <summary>
        /// Serialized under the member name LWSLockInfo, not the type name, so renaming either side
        /// affects the wire shape differently.
        /// </summary>
        [DataMember]
        public LWSLimitInfo LWSLockInfo { get; set; }

        [DataMember]
        public bool TwoFactorEnroll { get; set; }

        [DataMember]
        public bool NeedsVendorLogging { get; set; }

        [DataMember]
        public string SiteVerifStatus { get; set; }

        [DataMember]
        public int SiteVerifDays { get; set; }

        [DataMember]
        public string WebAppName { get; set; }
        #endregion
    }

    [DataContract]
    public sealed class LWSLimitInfo
    {
        #region properties
        [DataMember]
        public bool CouldNotLock { get; set; }

        [DataMember]
        public string LockedByUserName { get; set; }

        /// <summary>
        /// Kept as a string, so it is passed along as text rather than parsed as a number.
        /// </summary>
        [DataMember]
        public string LockedByPID { get; set; }

        [DataMember]
        public string LockedByHostName { get; set; }

        [DataMember]
        public string LWSIdentifier { get; set; }
        #endregion
    }

    [DataContract]
    public sealed class UserIdentifiers
    {
        [DataMember]
        public string SystemLoginId { get; set; }

        [DataMember]
        public string LoginModeId { get; set; }

        [DataMember]
        public string LdapLoginId { get; set; }

        [DataMember]
        public string CommunityId { get; set; }
    }
}
