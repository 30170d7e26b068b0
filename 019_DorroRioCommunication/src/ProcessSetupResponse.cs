using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{   
    /// <summary>
    /// Represents the login response data for when the login succeeded
    /// </summary>
    [DataContract]
    public sealed class ProcessSetupResponse
    {
        /// <summary>
        /// Whether the login succeeded and cookies were set
        /// </summary>
        [DataMember]
        public bool Result { get; set; }
        /// <summary>
        /// The "first initial name" of the user (first name in X form, last name in full spelling)
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
        /// <summary>
        /// Contains the X first name, middle initial, last name (i.e. J M WILLIAMS). Never null. Trims trailing spaces.
        /// Takes the formatting argument into account.
        /// </summary>
        [DataMember]
        public string UserInitials { get; set; }
        /// <summary>
        /// Represents the user's name with the standard formatting of first last middle suffix. Never null. Trims trailing spaces.
        /// </summary>
        [DataMember]
        public string FormattedUserName { get; set; }
        /// <summary>
        /// Identifiers for the user
        /// </summary>
        [DataMember]
        public UserIdentifiers UserIdentifiers { get; set; }
        /// <summary>
        /// This member is the result of the LOGIN_STATUS bitbar.
        /// </summary>
        [DataMember]
        public LoginStatus ErrorCode { get; set; }
        /// <summary>
        /// This member is the result of the LOGIN_MESSAGE bitbar.
        /// </summary>
        [DataMember]
        public string ErrorString { get; set; }
        /// <summary>
        /// Contains the message of the number of days remaining (or 0 if within warning days) or the date that the password expires.
        /// </summary>
        [DataMember]
        public string ExpirationMessage { get; set; }
        /// <summary>
        /// Returns true if the user can change the password (either based on the Valid field or prior to the
        /// mandatory change date).
        /// </summary>
        [DataMember]
        public bool CanChangePw { get; set; }
        /// <summary>
        /// Within Expiration Warning
        /// </summary>
        [DataMember]
        public bool URLChange { get; set; }
        /// <summary>
        /// If the user passes their type's expiration date, but is before the type's minimum age (Default: 45 day warning)
        /// </summary>
        [DataMember]
        public bool PastMinAge { get; set; }
        /// <summary>
        /// Whether the password change succeeded, failed, or did not need to occur.
        /// </summary>
        [DataMember]
        public LoginHistory SincePreviousHistory { get; set; }
        /// <summary>
        /// Frontend purposes: Valid Access & Verify Codes & Error Code [Prompt, Not Valid]
        /// </summary>
        [DataMember]
        public bool IsChangeJob { get; set; }
        /// <summary>
        /// The security templates that are available. If user has none then this object is null.
        /// </summary>
        [DataMember]
        public SecurityTemplatesResult SecurityTemplatesResult { get; set; }
        /// <summary>
        /// Frontend purposes. Emergency & Impopper Device & Error Code [Prompt, Not Valid]
        /// </summary>
        [DataMember]
        public bool PromptForBCA { get; set; }
        
        /// <summary>
        /// Terms & Conditions & Code [Force, Prompt]
        /// </summary>
        [DataMember]
        public bool TermsAndConditions { get; set; }
        /// <summary>
        /// Login Message & Code [Force, Prompt]
        /// </summary>
        [DataMember]
        public bool LoginMessage { get; set; }
        /// <summary>
        /// MOTD & Code [Force, Prompt, NULL]
        /// </summary>
        [DataMember]
        public bool HasMessageOfTheDay { get; set; }
        /// <summary>
        /// Frontend Purposes. Null, if a password change isn't requested else the URL for the password change.
        /// BCA Stuff [Set by frontend].
        /// Set by the logon.CheckBCAPasswordValid call during an extended password change to happen automatically after
        /// an extended password change is handled.
        /// Also set by DorroRio.Security.SecurityForm during the extended password change portion
        /// </summary>
        [DataMember]
        public string BCAPasswordMessage { get; set; }
        /// <summary>
        /// Frontend Purposes
        /// </summary>
        [DataMember]
        public List<AuthenticationDevice> PrimaryDevices { get; set; }
        /// <summary>
        /// Frontend Purposes
        /// </summary>
        [DataMember]
        public List<AuthenticationDevice> SecondaryDevices { get; set; }
        /// <summary>
        /// 0 = No, 1 = Restricted, 2 = Super Restricted or null if an error occurred
        /// </summary>
        [DataMember]
        public int? RestrictedUser { get; set; }
        /// <summary>
        /// If the client must reload to force menus and sidebars to reload.
        /// </summary>
        [DataMember]
        public bool ClientMustReload { get; set; }
        /// <summary>
        /// Determines if the user is at the maximum active sessions
        /// </summary>
        [DataMember]
        public MaximumActiveSessionInfo MaximumActiveSessionInfo { get; set; }
        /// <summary>
        /// In case LWS user lock was unsucessful or the LWS user could not be locked this object would have been returned.
        /// If that's not the case (in any type of successful LWS login) this would be null.
        /// </summary>
        [DataMember]
        public LWSLimitInfo LWSLockInfo { get; set; }
        /// <summary>
        /// True when the user only has two factor to authenticate with (won't allow weak passwords).
        /// </summary>
        [DataMember]
        public bool TwoFactorEnroll { get; set; }
        /// <summary>
        /// Whether vendor logging is needed.
        /// </summary>
        [DataMember]
        public bool NeedsVendorLogging { get; set; }
        /// <summary>
        /// Current status of the site verification timer.
        /// </summary>
        [DataMember]
        public string SiteVerifStatus { get; set; }
        /// <summary>
        /// Number of days of the site verification timer.
        /// </summary>
        [DataMember]
        public int SiteVerifDays { get; set; }
        /// <summary>
        /// Location to redirect to (e.g. native application launcher)
        /// </summary>
        [DataMember]
        public string WebAppName { get; set; }
        /// <summary>
        /// How long the authentication token will be valid for. In seconds. Negative Number for session only.
        /// </summary>
        [DataMember]
        public int Expiration { get; set; } = -1;
    }
}
