using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using DorroRio.Attributes.TypingsGeneration;
using DorroRio.Communication.Security;

namespace DorroRio.Communication
{
    /// <summary>
    /// Represents the response from the login service for a process setup request.
    /// </summary> 
    [DataContract]
    public sealed class ProcessSetupResponse
    {
        /// <summary>
        /// TRUE if login was successful; otherwise, FALSE.
        /// </summary>
        [DataMember]
        public bool Result { get; set; }

        /// <summary>
        /// The user name of the authenticated user.
        /// </summary>
        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// Obsolete.
        /// </summary>
        [DataMember]
        public string UserInitials { get; set; }

        /// <summary>
        /// The Formatted user name.
        /// </summary>
        [DataMember]
        public string FormattedUserName { get; set; }

        /// <summary>
        /// This class contains all other login identifiers that are needed for in context deauthentication and reauthentication prompts.
        /// </summary>
        [DataMember]
        public UserIdentifiers UserIdentifiers { get; set; }

        /// <summary>
        /// The error encountered by the login service for a failed process setup. 
        /// </summary>
        [DataMember]
        public LoginStatus ErrorCode { get; set; }

        /// <summary>
        /// The message to display if the login service encounters an error.
        /// </summary>
        [DataMember]
        public string ErrorString { get; set; }

        /// <summary>
        /// The message to display about a password expiration; e.g. "your password expire in X days".
        /// </summary>
        [DataMember]
        public string ExpirationMessage { get; set; }

        /// <summary>
        /// The number of days indicating how soon the password is expiring.
        /// </summary>
        [DataMember]
        public int Expiration { get; set; } = -1;

        /// <summary>
        /// TRUE if the password for the authenticated user can be changed, otherwise, FALSE.
        /// </summary>
        [DataMember]
        public bool CanChangePw { get; set; }

        /// <summary>
        /// TRUE if the URL is changed, otherwise, FALSE.
        /// </summary>
        [DataMember]
        public bool URLChange { get; set; }

        /// <summary>
        /// TRUE if the minimum age of the password has been exceeded, otherwise, FALSE.
        /// </summary>
        [DataMember]
        public bool PastMinAge { get; set; }

        /// <summary>
        /// Historical service login information is contained in an instance of LoginHistory.
        /// </summary>
        [DataMember]
        public LoginHistory SincePreviousHistory { get; set; }

        [DataMember]
        public bool IsChangeJob { get; set; }

        /// <summary>
        /// Like the other object members, null unless the service sets it.
        /// </summary>
        [DataMember]
        public JobSelectionActiveSessionInfo JobSelectionActiveSessionInfo { get; set; }

        [DataMember]
        public SecurityTemplatesResult SecurityTemplatesResult { get; set; }

        /// <summary>
        /// A flag only; the agreement text itself travels in BCAPasswordMessage.
        /// </summary>
        [DataMember]
        public bool PromptForBCA { get; set; }

        /// <summary>
        /// A flag only; no terms text is carried in this response.
        /// </summary>
        [DataMember]
        public bool TermsAndConditions { get; set; }

        /// <summary>
        /// Separate from HasMessageOfTheDay; each flag is set on its own.
        /// </summary>
        [DataMember]
        public bool LoginMessage { get; set; }

        /// <summary>
        /// This is the BCA agreement text.
        /// </summary>
        [DataMember]
        public string BCAPasswordMessage { get; set; }

        /// <summary>
        /// If true, then show message of the day
        /// </summary>
        [DataMember]
        public bool HasMessageOfTheDay { get; set; }

        /// <summary>
        ///  List of Primary AuthenticationDevice which could be EWatch, EHC etc
        /// </summary>
        [DataMember]
        public List<AuthenticationDevice> PrimaryDevices { get; set; }

        /// <summary>
        ///  List of Secondary AuthenticationDevice like SensorTag etc
        /// </summary>
        [DataMember]
        public List<AuthenticationDevice> SecondaryDevices { get; set; }
        
        /// <summary>
        /// Nullable, so an unset value (null) stays distinct from 0.
        /// </summary>
        [DataMember]
        public int? RestrictedUser { get; set; }

        /// <summary>
        /// Null unless the service fills it; check before reading its members.
        /// </summary>
        [DataMember]
        public MaximumActiveSessionInfo MaximumActiveSessionInfo { get; set; }

        /// <summary>
        /// Indicates a change to workstation policy which requires the client itself to standup or teardown certain 3rd party components
        /// </summary>
        [DataMember]
        public bool ClientMustReload { get; set; }

        /// <summary>
        /// Object indicating the status of LWS blocking
        /// </summary>
        [DataMember]
        public LWSLimitInfo LWSLockInfo { get; set; }

        /// <summary>
        /// Client can show SiteVerification dialog if user needs verification. 
        /// </summary>
        [DataMember]
        public string SiteVerifStatus { get; set; }

        /// <summary>
        /// A plain int defaulting to 0, so an unset value looks the same as 0 days.
        /// </summary>
        [DataMember]
        public int SiteVerifDays { get; set; }

        [DataMember]
        public string WebAppName { get; set; }
        /// <summary>
        /// Independent of PromptFor2FAVerification; both flags may be true at once.
        /// </summary>
        [DataMember]
        public bool TwoFactorEnroll { get; set; }

        [DataMember]
        public bool PromptFor2FAVerification { get; set; }

        /// <summary>
        /// 2019-03-06: used by Integrated Vendor Support
        /// </summary>
        [DataMember]
        public bool NeedsVendorLogging { get; set; }

        /// <summary>
        /// Kept as text; this class defines no fixed set of values.
        /// </summary>
        [DataMember]
        public string EnvironmentType { get; set; }

        /// <summary>
        /// Carries ClientToken and UserToken; a different type from the request's
        /// PerimeterAuthData, though the property name is the same.
        /// </summary>
        [DataMember]
        public PerimeterAuthDataForProcessSetupResponse PerimeterAuthData { get; set; }

        /// <summary>
        /// The Department Ids of the Logged In Consultant that appear first in search dialog along with open patient chart departments.
        /// </summary>
        [DataMember]
        public List<string> PreferredDepartmentIDs { get; set; }

        /// <summary>
        /// Indicates the Session ID used by this session that instance of a cached BLOBToken is tied to
        /// </summary>
        [DataMember]
        public string BlobTokenSessionId { get; set; }

        /// <summary>
        /// Indicates whether the user can authenticate using biometrics.
        /// </summary>
        [DataMember]
        public bool BiometricAuthenticationEnabled { get; set; }

        /// <summary>
        /// User type buckets applicable to the employee
        /// </summary>
        [DataMember]
        public string UserTypeBuckets { get; set; }

        /// <summary>
        /// User types applicable to the employee
        /// </summary>
        [DataMember]
        public string UserTypes { get; set; }

        /// <summary>
        /// To determine if user is allowed to transfer session through "Switch Workstation" action
        /// </summary>
        [DataMember]
        public string SessionTransferEnabled { get; set; }

        /// <summary>
        /// Disable Toast notification after saving USTV/MOR
        /// </summary>
        [DataMember]
        public string ShowToastAfterUSTVMORSave { get; set; }
        
        [DataMember]
        public bool NorwayLogOutOnCardRemoval { get; set;}

        /// <summary>
        /// 2021-09-27: Represent the login methods available
        /// </summary>
        [DataMember]
        public List<string> LoginDeviceNames { get; set; }

        [DataMember]
        public bool AllowSmartCardPINRoaming { get; set; }
    }
}
