/*
 * Plain data types that Newtonsoft.Json maps to and from the JSON context payloads of requests and
 * responses exchanged with the host. A sync error nests several levels deep: a wrapper holds a
 * resource whose issue list holds outcomes, each outcome holds codings, and two lookup methods
 * walk that chain down to an event id. The patient and user contexts turn unset strings into empty
 * strings in their getters. Callers can therefore test them with string.IsNullOrEmpty without
 * first checking for null.
 */
using System.Collections.Generic;

using Epic.Clinical.ICU.ICUMonitor.Utilities;

using Newtonsoft.Json;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    /// <summary>
    /// Carries the request result object nested under the "result" key.
    /// </summary>
    public class DirectRequestResultContext : JSONObjectBase
    {
        [JsonProperty(PropertyName = "result")]
        public RequestResultInfo Result;
    }

    //Response Type: Reviewed
    public class MarkedAsReviewedContext : JSONObjectBase
    {
        /// <summary>
        /// The state manager records a review only when this id is non-empty.
        /// </summary>
        [JsonProperty(PropertyName = "eventId")]
        public string EventID { set; get; }
    }

    //Response Type: SyncError
    public class OperationOutcomeWrapperWrapper : JSONObjectBase, ICanFindTheActualOutcome
    {
        [JsonProperty(PropertyName = "key")]
        public string Key;
        [JsonProperty(PropertyName = "resource")]
        public OperationOutcomeWrapper OutcomeWrapper;

        /// <summary>
        /// Returns only the first issue, and only when the resource type is exactly
        /// "OperationOutcome" and the issue array has at least one entry; in every other case it
        /// returns null, which the caller treats as nothing to apply. With three issues, the second
        /// and third are never looked at.
        /// </summary>
        public ICanFindAffectedEventId GetTheActualOutcome()
        {
            if (OutcomeWrapper != null && 
                OutcomeWrapper.Outcome != null && 
                OutcomeWrapper.ResourceType == "OperationOutcome" && 
                OutcomeWrapper.Outcome.Length > 0)
            {
                return OutcomeWrapper.Outcome[0];
            }
            return null;
        }
    }

    //Response Type: SyncError
    public class OperationOutcomeWrapper : JSONObjectBase
    {
        [JsonProperty(PropertyName = "resourceType")]
        public string ResourceType;
        [JsonProperty(PropertyName = "issue")]
        public OperationOutcome[] Outcome;
    }

    //Response Type: SyncError
    public class OperationOutcome : JSONObjectBase, ICanFindAffectedEventId
    {
        [JsonProperty(PropertyName = "severity")]
        public string Severity;
        [JsonProperty(PropertyName = "code")]
        public string Code;
        [JsonProperty(PropertyName = "diagnostics")]
        public string Diagnostics;
        [JsonProperty(PropertyName = "details")]
        public ErrorInfo EntriesWrapper;

        /// <summary>
        /// Each coding's system string is compared with this value by exact, case-sensitive
        /// equality.
        /// </summary>
        internal const string FHIR_EVENT_ID_RESOURCE_KEY = "https://fhircast.hl7.org/events/syncerror/eventid";

        /// <summary>
        /// Walks the codings in array order and returns the code of the first one whose system
        /// matches the constant. If details or codings are missing, or nothing matches, it returns
        /// an empty string, and the caller never matches an empty id against a pending request.
        /// </summary>
        public string GetAffectedEventId()
        {
            if (EntriesWrapper != null && EntriesWrapper.Entries != null)
            {
                foreach (var entry in EntriesWrapper.Entries)
                {
                    if (entry.InfoType == FHIR_EVENT_ID_RESOURCE_KEY)
                    {
                        return entry.Info;
                    }
                }
            }
            return string.Empty;
        }
    }

    //Response Type: SyncError
    public class ErrorInfo : JSONObjectBase
    {
        [JsonProperty(PropertyName = "coding")]
        public ErrorInfoEntry[] Entries;
    }

    //Response Type: SyncError
    public class ErrorInfoEntry : JSONObjectBase
    {
        /// <summary>
        /// The JSON "system" field names what kind of value the entry holds, and "code" holds the
        /// value.
        /// </summary>
        [JsonProperty(PropertyName = "system")]
        public string InfoType;
        [JsonProperty(PropertyName = "code")]
        public string Info;
    }

    //Hyperdrive State - Needs to be Kept Locally
    public class PatientCloseContext : JSONObjectBase
    {
        [JsonProperty(PropertyName = "patient")]
        public PatientContext Patient;
    }

    //Hyperdrive State - Needs to be Kept Locally
    public class PatientContext : JSONObjectBase
    {
        /// <summary>
        /// The backing fields may hold null, but the getters return an empty string instead.
        /// Newtonsoft reads through the getters, so an unset id is written as "" rather than null.
        /// </summary>
        private string _PatientID;
        private string _EncounterDAT;

        // At least one of PatientID and EncounterDAT is required.
        [JsonProperty(PropertyName = "patientId")]
        public string PatientID { get { return _PatientID ?? ""; } set { _PatientID = value; } }
        [JsonProperty(PropertyName = "encounterDat")]
        public string EncounterDAT { get { return _EncounterDAT ?? ""; } set { _EncounterDAT = value; } }

        /// <summary>
        /// True only when both ids are empty. Because the getters never return null, this is
        /// effectively a test for two empty strings.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(PatientID) && string.IsNullOrEmpty(EncounterDAT);
        }
    }

    //Request Type: Launch
    public class PatientOpenContext : JSONObjectBase
    {
        [JsonProperty(PropertyName = "patient")]
        public PatientContext Patient;
        [JsonProperty(PropertyName = "activityDescriptor")]
        public string ActivityDescriptor;
        [JsonProperty(PropertyName = "viewParameters")]
        public Dictionary<string, object> ViewParameters;
        /// <summary>
        /// The C# name differs from the JSON key "activateExistingWithoutLaunch", so search by the
        /// key when tracing the wire format.
        /// </summary>
        [JsonProperty(PropertyName = "activateExistingWithoutLaunch")]
        public bool PreferExistingOpenWorkspaceOverNewWorkspace;
        [JsonProperty(PropertyName = "patientToClose")]
        public PatientContext PatientToClose;
    }

    //Request Type: MoveWindow
    public class MoveWindowContext : JSONObjectBase
    {
        [JsonProperty(PropertyName = "left")]
        public int Left;
        [JsonProperty(PropertyName = "top")]
        public int Top;
        [JsonProperty(PropertyName = "width")]
        public int Width;
        [JsonProperty(PropertyName = "height")]
        public int Height;
        [JsonProperty(PropertyName = "maximized")]
        public bool Maximized;

        /// <summary>
        /// If the caller omits maximized, the window is sent as not maximized.
        /// </summary>
        public MoveWindowContext(int left, int top, int width, int height, bool maximized = false)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
            Maximized = maximized;
        }
    }

    //Response Type: PatientOpen
    //Response Type: PatientClose
    public class PatientResultContext : JSONObjectBase
    {
        [JsonProperty(PropertyName = "patient")]
        public PatientContext Patient;
    }

    //Response Type: RequestResult
    public class RequestResultInfo : JSONObjectBase
    {
        [JsonProperty(PropertyName = "success")]
        public bool Success;
        [JsonProperty(PropertyName = "progress")]
        public string Progress;
        [JsonProperty(PropertyName = "actionPerformed")]
        public bool ActionPerformed;
        [JsonProperty(PropertyName = "debugMessage")]
        public string DebugMessage;
    }

    //Response Type: Login
    public class UserContext : JSONObjectBase
    {
        /// <summary>
        /// Same pattern as the patient ids: the getters coalesce null to an empty string.
        /// </summary>
        private string _SystemLoginID;
        private string _LoginModeUserID;
        private string _LDAPLoginID;

        [JsonProperty(PropertyName = "systemLoginId")]
        public string SystemLoginID { get { return _SystemLoginID ?? ""; } set { _SystemLoginID = value; } }
        [JsonProperty(PropertyName = "loginModeId")]
        public string LoginModeUserID { get { return _LoginModeUserID ?? ""; } set { _LoginModeUserID = value; } }
        [JsonProperty(PropertyName = "ldapLoginId")]
        public string LDAPLoginID { get { return _LDAPLoginID ?? ""; } set { _LDAPLoginID = value; } }

        /// <summary>
        /// Copies through the getters, so any null backing field becomes an empty string in the
        /// copy.
        /// </summary>
        public UserContext Copy()
        {
            return new UserContext()
            {
                LDAPLoginID = LDAPLoginID,
                LoginModeUserID = LoginModeUserID,
                SystemLoginID = SystemLoginID
            };
        }
    }

    //Response Type: LoginByToken
    public class UserWithTokenContext : JSONObjectBase
    {
        /// <summary>
        /// Only the three string ids coalesce null to "". Error is a plain auto-property and can
        /// stay null, and so can Application unless its type prevents it.
        /// </summary>
        private string _UserID;
        private string _LoginModeUserID;
        private string _UserToken;

        [JsonProperty(PropertyName = "userId")]
        public string UserID { get { return _UserID ?? ""; } set { _UserID = value; } }
        [JsonProperty(PropertyName = "loginModeId")]
        public string LoginModeUserID { get { return _LoginModeUserID ?? ""; } set { _LoginModeUserID = value; } }
        [JsonProperty(PropertyName = "authToken")]
        public string UserToken { get { return _UserToken ?? ""; } set { _UserToken = value; } }
        [JsonProperty(PropertyName = "error")]
        public string Error { get; set; }
        [JsonProperty(PropertyName = "application")]
        public EpicApplication Application { get; set; }

        /// <summary>
        /// The state manager masks the token on a copy before logging it, so the live context keeps
        /// its real token. Token and id nulls arrive in the copy as empty strings.
        /// </summary>
        public UserWithTokenContext Copy()
        {
            return new UserWithTokenContext()
            {
                Application = Application,
                Error = Error,
                LoginModeUserID = LoginModeUserID,
                UserID = UserID,
                UserToken = UserToken
            };
        }
    }

    //Request Type: RequestUserWithToken
    public class UserWithTokenRequestContext : JSONObjectBase
    {
        /// <summary>
        /// Names the application for which a user token is being requested.
        /// </summary>
        [JsonProperty(PropertyName = "application")]
        public EpicApplication Application { get; set; }
    }
}
