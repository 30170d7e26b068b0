/*
 * Holds a snapshot of what the service knows about the client application: the last patient opened
 * and closed, the last open request, the last auth-token request, the user's login and token
 * state, and the subscription and shutdown flags. Every nested object starts non-null, and a
 * timestamp of DateTime.MinValue means "never happened". CurrentHyperdrivePatient and the two Is…
 * methods derive their answers by comparing those timestamps and ids. DeepClone builds new nested
 * objects, so a copy can be changed without touching the original.
 */
using System;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    /// <summary>
    ///  This class describes the state of the Hyperdrive.
    /// </summary>
    public class HyperdriveState
    {
        /// <summary>
        ///  Defines the last patient requested to be opened by us.
        /// </summary>
        public HyperdrivePatientRequestState LastPatientOpenRequest { get; set; } = new HyperdrivePatientRequestState();

        /// <summary>
        ///  Defines the last time we requested a User Auth Token
        /// </summary>
        public HyperdriveUserAuthTokenRequestState LastUserAuthTokenRequest { get; set; } = new HyperdriveUserAuthTokenRequestState();

        /// <summary>
        ///  Defines the last patient instructed to be opened.
        /// </summary>
        public HyperdrivePatientState LastOpenPatient { get; set; } = new HyperdrivePatientState();

        /// <summary>
        ///  Defines the last patient instructed to be closed.
        /// </summary>
        public HyperdrivePatientState LastClosedPatient { get; set; } = new HyperdrivePatientState();

        /// <summary>
        ///  Defines the last user and token
        /// </summary>
        public HyperdriveUserState LastUserState { get; set; } = new HyperdriveUserState();
        
        /// <summary>
        ///  Defines if the session has shut down or not.
        /// </summary>
        public bool HasSessionShutdown { get; set; }

        /// <summary>
        ///  Gets the currently open patient based on hyperdrive's position.
        /// </summary>
        public PatientContext CurrentHyperdrivePatient
        {
            // The last opened patient counts as current unless the same id was closed strictly
            // later. With P1 opened at 10:00, closing P1 at 10:05 gives an empty context, while
            // closing P2 at 10:05, or P1 at 09:55, still gives P1. Equal timestamps keep P1 open.
            get
            {
                if (LastOpenPatient.Patient?.PatientID != null && !string.IsNullOrEmpty(LastOpenPatient.Patient.PatientID))
                {
                    if ((LastClosedPatient.Patient?.PatientID != null) &&
                        !string.IsNullOrEmpty(LastClosedPatient.Patient.PatientID) &&
                        LastClosedPatient.Patient.PatientID == LastOpenPatient.Patient.PatientID &&
                        LastClosedPatient.TimeStamp > LastOpenPatient.TimeStamp)
                    {
                        // An empty PatientContext is returned rather than null, so callers can
                        // read PatientID without a null check on the context.
                        return new PatientContext();
                    }
                    return LastOpenPatient.Patient;
                }
                return new PatientContext();
            }
        }

        /// <summary>
        ///  Defines if we're subscribed to hyperdrive or not.
        /// </summary>
        public bool SubscribedToHyperdrive { get; set; }

        /// <summary>
        ///  Deep clones a new single instance of a hyperdrive state.
        /// </summary>
        /// <returns>The cloned object.</returns>
        public HyperdriveState DeepClone()
        {
            // Because of the null-conditionals and ?? defaults, a null nested object in the source
            // becomes a populated object with defaults in the copy: the application becomes
            // ICUMonitor, the user state becomes FirstLaunch, and timestamps become MinValue. A
            // null string id in the source is copied as null, not as the string.Empty that the
            // constructors use. Any property added to these classes must also be added here, or
            // copies will carry only its default.
            return new HyperdriveState()
            {
                LastUserState = new HyperdriveUserState
                {
                    User = new UserContext
                    {
                        LDAPLoginID = this.LastUserState?.User?.LDAPLoginID,
                        LoginModeUserID = this.LastUserState?.User?.LoginModeUserID,
                        SystemLoginID = this.LastUserState?.User?.SystemLoginID
                    },
                    UserAndToken = new UserWithTokenContext
                    {
                        LoginModeUserID = this.LastUserState?.UserAndToken?.LoginModeUserID,
                        UserToken = this.LastUserState?.UserAndToken?.UserToken,
                        UserID = this.LastUserState?.UserAndToken?.UserID,
                        Application = this.LastUserState?.UserAndToken?.Application ?? EpicApplication.ICUMonitor,
                        Error = this.LastUserState?.UserAndToken?.Error
                    },
                    ResyncUserContextToHyperdrive = this.LastUserState?.ResyncUserContextToHyperdrive ?? false,
                    UserState = this.LastUserState?.UserState ?? ApplicationState.FirstLaunch,
                    LastLoginTimeStamp = this.LastUserState?.LastLoginTimeStamp ?? DateTime.MinValue,
                    LastStateTimeStamp = this.LastUserState?.LastStateTimeStamp ?? DateTime.MinValue,
                    LastTokenTimeStamp = this.LastUserState?.LastTokenTimeStamp ?? DateTime.MinValue
                },
                LastOpenPatient = new HyperdrivePatientState
                {
                    Patient = new PatientContext
                    {
                        PatientID = this.LastOpenPatient?.Patient?.PatientID,
                        EncounterDAT = this.LastOpenPatient?.Patient?.EncounterDAT
                    },
                    TimeStamp = this.LastOpenPatient?.TimeStamp ?? DateTime.MinValue,
                    ReviewEventID = this.LastOpenPatient?.ReviewEventID,
                    MarkedAsReviewed = this.LastOpenPatient?.MarkedAsReviewed ?? false
                },
                LastClosedPatient = new HyperdrivePatientState
                {
                    Patient = new PatientContext
                    {
                        PatientID = this.LastClosedPatient?.Patient?.PatientID,
                        EncounterDAT = this.LastClosedPatient?.Patient?.EncounterDAT
                    },
                    TimeStamp = this.LastClosedPatient?.TimeStamp ?? DateTime.MinValue,
                    ReviewEventID = this.LastClosedPatient?.ReviewEventID,
                    MarkedAsReviewed = this.LastClosedPatient?.MarkedAsReviewed ?? false
                },
                LastPatientOpenRequest = new HyperdrivePatientRequestState
                {
                    Patient = new PatientContext
                    {
                        PatientID = this.LastPatientOpenRequest?.Patient?.PatientID,
                        EncounterDAT = this.LastPatientOpenRequest?.Patient?.EncounterDAT,
                    },
                    RequestID = this.LastPatientOpenRequest?.RequestID,
                    RequestState = this.LastPatientOpenRequest?.RequestState ?? PatientOpenState.NoRequest,
                },
                LastUserAuthTokenRequest = new HyperdriveUserAuthTokenRequestState
                {
                    RequestEventID = this.LastUserAuthTokenRequest?.RequestEventID,
                    TimeStamp = this.LastUserAuthTokenRequest?.TimeStamp ?? DateTime.MinValue,
                    RequestFailed = this.LastUserAuthTokenRequest?.RequestFailed ?? false
                },
                SubscribedToHyperdrive = this.SubscribedToHyperdrive,
                HasSessionShutdown = this.HasSessionShutdown
            };
        }

        /// <summary>
        /// Requires that login and token times are both set, that the token is not older than the
        /// login, that the user id is non-empty and matches the token's user, that the token and
        /// UserID are non-empty, and that a state time is set no earlier than the login. For
        /// example, login at 10:00, token at 10:01 and state at 10:02 give true. A new login at
        /// 10:05 gives false until a token and a state at or after 10:05 arrive. Unlike DeepClone,
        /// this method dereferences LastUserState, User and UserAndToken directly.
        /// </summary>
        public bool IsCurrentUserLoginStateValid()
        {
            if (this.LastUserState.LastTokenTimeStamp != DateTime.MinValue &&
                this.LastUserState.LastLoginTimeStamp != DateTime.MinValue &&
                this.LastUserState.LastTokenTimeStamp >= this.LastUserState.LastLoginTimeStamp &&
                !string.IsNullOrEmpty(this.LastUserState.User.LoginModeUserID) &&
                this.LastUserState.User.LoginModeUserID == this.LastUserState.UserAndToken.LoginModeUserID &&
                !string.IsNullOrEmpty(this.LastUserState.UserAndToken.UserToken) &&
                !string.IsNullOrEmpty(this.LastUserState.UserAndToken.UserID) &&
                this.LastUserState.LastStateTimeStamp != DateTime.MinValue &&
                this.LastUserState.LastStateTimeStamp >= this.LastUserState.LastLoginTimeStamp)
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// True when a login was recorded after the last token. Before any token arrives,
        /// LastTokenTimeStamp is MinValue, so any recorded login counts as waiting. Equal
        /// timestamps give false.
        /// </summary>
        public bool IsWaitingForUserToken()
        {
            if (this.LastUserState.LastLoginTimeStamp != DateTime.MinValue && this.LastUserState.LastLoginTimeStamp > this.LastUserState.LastTokenTimeStamp)
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Tracks a patient-open request sent by this service. RequestState starts at NoRequest, and
    /// RequestID starts empty.
    /// </summary>
    public class HyperdrivePatientRequestState
    {
        public PatientContext Patient { get; set; } = new PatientContext();
        public PatientOpenState RequestState { get; set; } = PatientOpenState.NoRequest;
        public String RequestID { get; set; } = string.Empty;
    }

    /// <summary>
    /// Tracks the most recent auth-token request. A TimeStamp of MinValue means no request has been
    /// made.
    /// </summary>
    public class HyperdriveUserAuthTokenRequestState
    {
        public String RequestEventID { get; set; } = string.Empty;
        public DateTime TimeStamp { get; set; } = DateTime.MinValue;
        public bool RequestFailed { get; set; }
    }

    /// <summary>
    /// Records a patient open or close event, plus the review marking tied to it by ReviewEventID.
    /// </summary>
    public class HyperdrivePatientState
    {
        public bool MarkedAsReviewed { get; set; }
        public PatientContext Patient { get; set; } = new PatientContext();
        public DateTime TimeStamp { get; set; } = DateTime.MinValue;
        public String ReviewEventID { get; set; } = string.Empty;
    }

    /// <summary>
    /// Keeps the user's login identity, the token that came with it, and the three timestamps that
    /// IsCurrentUserLoginStateValid and IsWaitingForUserToken compare.
    /// </summary>
    public class HyperdriveUserState
    {
        public ApplicationState UserState { get; set; }
        public bool ResyncUserContextToHyperdrive { get; set; }
        public UserContext User { get; set; } = new UserContext();
        public UserWithTokenContext UserAndToken { get; set; } = new UserWithTokenContext();
        public DateTime LastStateTimeStamp { get; set; } = DateTime.MinValue;
        public DateTime LastLoginTimeStamp { get; set; } = DateTime.MinValue;
        public DateTime LastTokenTimeStamp { get; set; } = DateTime.MinValue;
    }

}
