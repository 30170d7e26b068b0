/*
 * Keeps a separate state object for each host session and folds every incoming notification into
 * it. It then answers whether the caller needs to react to the change. A static dictionary maps
 * each session to its state, guarded by its own lock for lookup and creation, while changes to one
 * session lock that session's state object. Callers record their outgoing patient-open and token
 * requests through the Set methods. Later SyncError, PatientOpen, LoginWithToken and Timeout
 * messages are matched against those records by event id, patient id or age. The wrapper class
 * passes two of the reset calls through to the shared singleton.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

using Newtonsoft.Json.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    internal class HyperdriveStateManager
    {
        /// <summary>
        /// Static, so every manager instance shares the same sessions. Entries are created on first
        /// access and no member here removes them.
        /// </summary>
        private static Dictionary<HyperdriveInstance, HyperdriveState> _trackedStates = new Dictionary<HyperdriveInstance, HyperdriveState>();

        /// <summary>
        /// The shared singleton uses the private JsonHelper. The protected constructor lets a
        /// subclass inject a different IJsonHelper.
        /// </summary>
        internal static HyperdriveStateManager Instance { get; private set; } = new HyperdriveStateManager(new JsonHelper());

        protected IJsonHelper _jsonUtils;

        /// <summary>
        /// Raised synchronously while the session's state lock is held. A handler on the same
        /// thread can re-enter the lock, but other threads touching that session block until the
        /// handler returns.
        /// </summary>
        public event Action<HyperdriveInstance> NeedANewToken;

        protected HyperdriveStateManager(IJsonHelper helper)
        {
            _jsonUtils = helper;
        }

        /// <summary>
        /// Looks up the state and creates it if absent, all under the dictionary lock, because
        /// Dictionary is not safe for concurrent writes. It returns the live object, and callers
        /// lock that object themselves before changing it.
        /// </summary>
        private HyperdriveState this[HyperdriveInstance session]
        {
            get
            {
                lock (_trackedStates)
                {
                    EnsureSession(session);
                    return _trackedStates[session];
                }
            }
        }

        /// <summary>
        /// Must run with the dictionary lock already held, as the indexer does; it is not
        /// thread-safe on its own.
        /// </summary>
        private static void EnsureSession(HyperdriveInstance session)
        {
            if (!_trackedStates.ContainsKey(session))
            {
                _trackedStates.Add(session, new HyperdriveState());
            }
        }

        /// <summary>
        /// Returns a deep clone, so later changes to the live state do not show through the
        /// snapshot.
        /// </summary>
        internal HyperdriveState GetCurrentStateSnapshot(HyperdriveInstance session)
        {
            lock (_trackedStates)
            {
                return this[session].DeepClone();
            }
        }

        internal PatientContext CurrentHyperdrivePatient(HyperdriveInstance session)
        {
            return this[session].CurrentHyperdrivePatient;
        }

        internal bool IsSubscribed(HyperdriveInstance session)
        {
            return this[session].SubscribedToHyperdrive;
        }

        /// <summary>
        /// Clears the subscription flag and the last open and closed patients. The user login
        /// state, pending token request and pending patient-open request are left unchanged.
        /// </summary>
        internal void ResetState(HyperdriveInstance session)
        {
            HyperdriveState state = this[session];
            lock (state)
            {
                state.SubscribedToHyperdrive = false;
                state.LastClosedPatient = new HyperdrivePatientState();
                state.LastOpenPatient = new HyperdrivePatientState();
            }
        }

        /// <summary>
        /// A null or empty mode returns early and leaves the subscription flag as it was. Otherwise
        /// only "subscribe" sets the flag true; "unsubscribe", "denied" and any unknown mode all
        /// set it false.
        /// </summary>
        internal void ApplyNewIntegrationMessageFromHyperdrive(HyperdriveInstance session, SubscriptionResponse subscriptionResponse)
        {
            if (string.IsNullOrEmpty(subscriptionResponse?.Mode))
            {
                HyperdriveConstants.LogMessage("Response message regarding subscription request to Hyperdrive was not parsed correctly", TraceEventType.Warning);
                return;
            }

            bool subscribed = false;
            switch (subscriptionResponse.Mode)
            {
                case "subscribe":
                    HyperdriveConstants.LogMessage("Subscription confirmation received from Subspace for Hyperdrive for Events: " + subscriptionResponse.Events + " - For a duration of " + subscriptionResponse.LeaseSeconds + " seconds", TraceEventType.Information);
                    subscribed = true;
                    break;
                case "unsubscribe":
                    HyperdriveConstants.LogMessage("Unsubscription confirmation received from Subspace for Hyperdrive for Events: " + subscriptionResponse.Events, TraceEventType.Information);
                    break;
                case "denied":
                    HyperdriveConstants.LogMessage("Attempt to change subscription status denied for Events: " + subscriptionResponse.Events + " - Reason: " + subscriptionResponse.Reason, TraceEventType.Error);
                    break;
                default:
                    HyperdriveConstants.LogMessage("Bad response mode received: " + subscriptionResponse.Mode, TraceEventType.Error);
                    break;
            }
            this[session].SubscribedToHyperdrive = subscribed;
        }

        // Returns true when the change in state requires the caller to react.
        internal bool ApplyNewMessageFromHyperdrive(HyperdriveInstance session, Notification message)
        {
            // The before-values are captured under the dictionary lock, then the event is applied
            // under the state lock. The decision chain at the end compares the new state with
            // them.
            string previousPatientID;
            bool wasLoginStateValid;
            HyperdriveState state;
            HyperdriveState previousState;

            lock (_trackedStates)
            {
                state = this[session];
                previousState = state.DeepClone();
                wasLoginStateValid = state.IsCurrentUserLoginStateValid();
                previousPatientID = state.CurrentHyperdrivePatient.PatientID;
            }

            lock (state)
            {
                switch (message.Event.EventType)
                {
                    case HyperdriveEvent.UserContextChanged:
                        // Acts only for a user who is logged in with a valid login state, and only
                        // when the message is strictly newer than the last state change. It then
                        // flags a resync, clears any earlier token failure and asks for a fresh
                        // token.
                        if (state.IsCurrentUserLoginStateValid() &&
                            state.LastUserState.UserState == ApplicationState.LoggedIn &&
                            message.GetTimeStamp() > state.LastUserState.LastStateTimeStamp)
                        {
                            state.LastUserState.ResyncUserContextToHyperdrive = true;
                            state.LastUserAuthTokenRequest.RequestFailed = false;
                            NeedANewToken?.Invoke(session);
                        }
                        break;

                    case HyperdriveEvent.PatientOpen:
                        // Only the first context element is parsed, and a patient without an id is
                        // ignored. The stored patient is replaced when none is held or the message
                        // is strictly newer. For example, with 10:00 stored, a message stamped
                        // 10:00 or 09:59 is logged and dropped.
                        if (message.Event.Context != null && message.Event.Context.Length != 0)
                        {
                            PatientResultContext openResult = _jsonUtils.ParseContext<PatientResultContext>(message.Event.Context, 0);
                            if (openResult != null && openResult.Patient != null && !string.IsNullOrEmpty(openResult.Patient.PatientID))
                            {
                                if (state.LastOpenPatient.Patient == null || string.IsNullOrEmpty(state.LastOpenPatient.Patient.PatientID) ||
                                    message.GetTimeStamp() > state.LastOpenPatient.TimeStamp)
                                {
                                    state.LastOpenPatient.Patient = openResult.Patient;
                                    state.LastOpenPatient.TimeStamp = message.GetTimeStamp();
                                    // An open event for the patient in the pending request marks
                                    // that request as succeeded.
                                    if (state.LastOpenPatient.Patient.PatientID == state.LastPatientOpenRequest.Patient.PatientID)
                                    {
                                        state.LastPatientOpenRequest.RequestState = PatientOpenState.PatientOpenSucceed;
                                    }
                                }
                                else
                                {
                                    MessageLogging.Log(string.Format("Message received from Hyperdrive that appears outdated and will be ignored.  This is not expected.  {0}", message), TraceEventType.Information, false);
                                }
                            }
                        }
                        break;

                    case HyperdriveEvent.SyncError:
                        if (message.Event.Context != null && message.Event.Context.Length != 0)
                        {
                            // A failed parse, or a wrapper without a usable first issue, yields
                            // null through the null-conditional chain, and nothing is changed.
                            ICanFindAffectedEventId outcome = _jsonUtils.ParseContext<OperationOutcomeWrapperWrapper>(message.Event.Context, 0)?.GetTheActualOutcome();
                            if (outcome != null)
                            {
                                string affectedEventID = outcome.GetAffectedEventId();
                                // The same event id is checked against the patient-open request
                                // first. If both requests somehow share an id, only the open
                                // request is marked failed. An outcome without an event id yields
                                // an empty string, which matches neither request.
                                if (!string.IsNullOrEmpty(affectedEventID) && state.LastPatientOpenRequest.RequestID == affectedEventID)
                                {
                                    state.LastPatientOpenRequest.RequestState = PatientOpenState.PatientOpenFailed;
                                }
                                else if (!string.IsNullOrEmpty(affectedEventID) && state.LastUserAuthTokenRequest.RequestEventID == affectedEventID)
                                {
                                    state.LastUserAuthTokenRequest.RequestFailed = true;
                                }
                            }
                        }
                        break;

                    case HyperdriveEvent.PatientClose:
                        if (message.Event.Context != null && message.Event.Context.Length != 0)
                        {
                            // The same freshness rule as PatientOpen, applied to the last closed
                            // patient.
                            PatientResultContext closeResult = _jsonUtils.ParseContext<PatientResultContext>(message.Event.Context, 0);
                            if (closeResult != null && closeResult.Patient != null && !string.IsNullOrEmpty(closeResult.Patient.PatientID))
                            {
                                bool closedPatientUpdated = false;
                                if (state.LastClosedPatient.Patient == null || string.IsNullOrEmpty(state.LastClosedPatient.Patient.PatientID) ||
                                    message.GetTimeStamp() > state.LastClosedPatient.TimeStamp)
                                {
                                    state.LastClosedPatient.Patient = closeResult.Patient;
                                    state.LastClosedPatient.TimeStamp = message.GetTimeStamp();
                                    closedPatientUpdated = true;
                                }
                                else
                                {
                                    MessageLogging.Log(string.Format("Message received from Hyperdrive that appears outdated and will be ignored.  This is not expected.  {0}", message), TraceEventType.Information, false);
                                }

                                // Clears the open patient only when the closed id matches it and
                                // the close is newer. For example, A opened at 10:00 and A closed
                                // at 10:05 empties the open slot, while a close for B leaves A
                                // open.
                                if (closedPatientUpdated &&
                                    state.LastOpenPatient?.Patient?.PatientID != null &&
                                    state.LastOpenPatient?.Patient?.PatientID == state.LastClosedPatient.Patient?.PatientID &&
                                    state.LastClosedPatient.TimeStamp > state.LastOpenPatient.TimeStamp)
                                {
                                    state.LastOpenPatient.Patient = new PatientContext();
                                    state.LastOpenPatient.TimeStamp = DateTime.MinValue;
                                }
                            }
                        }
                        break;

                    case HyperdriveEvent.Logout:
                        // A logout or secure event strictly newer than the last state change also
                        // drops any pending patient-open request.
                        if (message.GetTimeStamp() > state.LastUserState.LastStateTimeStamp)
                        {
                            state.LastUserState.UserState = ApplicationState.LoggedOut;
                            state.LastUserState.LastStateTimeStamp = message.GetTimeStamp();
                            state.LastPatientOpenRequest.Patient = new PatientContext();
                            state.LastPatientOpenRequest.RequestState = PatientOpenState.NoRequest;
                        }
                        break;

                    case HyperdriveEvent.Secured:
                        if (message.GetTimeStamp() > state.LastUserState.LastStateTimeStamp)
                        {
                            state.LastUserState.UserState = ApplicationState.Secured;
                            state.LastUserState.LastStateTimeStamp = message.GetTimeStamp();
                            state.LastPatientOpenRequest.Patient = new PatientContext();
                            state.LastPatientOpenRequest.RequestState = PatientOpenState.NoRequest;
                        }
                        break;

                    case HyperdriveEvent.Login:
                        if (message.Event.Context != null && message.Event.Context.Length != 0)
                        {
                            UserContext user = _jsonUtils.ParseContext<UserContext>(message.Event.Context, 0);
                            // A login needs a non-empty login mode id and must be strictly newer
                            // than the last login. If the stored token is older than the login, a
                            // new token is requested. Otherwise, when the token belongs to the
                            // same login mode user and is not older than the last state change,
                            // the user becomes logged in at the token's time. Example: a login at
                            // 10:00 with a token from 09:58 raises NeedANewToken.
                            if (user != null && !string.IsNullOrEmpty(user.LoginModeUserID) && message.GetTimeStamp() > state.LastUserState.LastLoginTimeStamp)
                            {
                                state.LastUserState.User = user;
                                state.LastUserState.LastLoginTimeStamp = message.GetTimeStamp();
                                state.LastUserAuthTokenRequest.RequestFailed = false;
                                if (state.LastUserState.LastTokenTimeStamp < message.GetTimeStamp())
                                {
                                    NeedANewToken?.Invoke(session);
                                }
                                else if (state.LastUserState.User.LoginModeUserID == state.LastUserState.UserAndToken.LoginModeUserID &&
                                         state.LastUserState.LastTokenTimeStamp >= state.LastUserState.LastStateTimeStamp)
                                {
                                    state.LastUserState.UserState = ApplicationState.LoggedIn;
                                    state.LastUserState.LastStateTimeStamp = state.LastUserState.LastTokenTimeStamp;
                                    state.LastPatientOpenRequest.Patient = new PatientContext();
                                    state.LastPatientOpenRequest.RequestState = PatientOpenState.NoRequest;
                                }
                            }
                        }
                        break;

                    case HyperdriveEvent.LoginWithToken:
                        if (message.Event.Context != null && message.Event.Context.Length != 0)
                        {
                            UserWithTokenContext userWithToken = _jsonUtils.ParseContext<UserWithTokenContext>(message.Event.Context, 0);
                            // A token is accepted only when all three ids are present and the
                            // application equals the single value accepted here. Anything else
                            // takes the error branch.
                            if (userWithToken != null &&
                                !string.IsNullOrEmpty(userWithToken.LoginModeUserID) &&
                                !string.IsNullOrEmpty(userWithToken.UserID) &&
                                !string.IsNullOrEmpty(userWithToken.UserToken) &&
                                userWithToken.Application == EpicApplication.ICUMonitor)
                            {
                                if (message.GetTimeStamp() > state.LastUserState.LastTokenTimeStamp)
                                {
                                    state.LastUserState.UserAndToken = userWithToken;
                                    state.LastUserState.LastTokenTimeStamp = message.GetTimeStamp();
                                    // Accepting a token clears the pending request, so the Timeout
                                    // branch no longer flags it.
                                    state.LastUserAuthTokenRequest.RequestEventID = string.Empty;
                                    state.LastUserAuthTokenRequest.TimeStamp = DateTime.MinValue;
                                    // Becomes logged in only if the token is not older than the
                                    // login, both belong to the same login mode user, and the
                                    // login is not older than the last state change. The state
                                    // timestamp becomes the login time.
                                    if (state.LastUserState.LastTokenTimeStamp >= state.LastUserState.LastLoginTimeStamp &&
                                        state.LastUserState.User.LoginModeUserID == state.LastUserState.UserAndToken.LoginModeUserID &&
                                        state.LastUserState.LastLoginTimeStamp >= state.LastUserState.LastStateTimeStamp)
                                    {
                                        state.LastUserState.UserState = ApplicationState.LoggedIn;
                                        state.LastUserState.LastStateTimeStamp = state.LastUserState.LastLoginTimeStamp;
                                    }
                                }
                            }
                            else
                            {
                                // Masks the token on a copy, so the log never holds the real value
                                // and the live context is not altered.
                                UserWithTokenContext loggableContext = userWithToken?.Copy();
                                if (loggableContext != null && !string.IsNullOrEmpty(loggableContext.UserToken))
                                {
                                    loggableContext.UserToken = "***";
                                }
                                MessageLogging.Log("Missing one or more essential values from our attempt to get an OAuth2 token from Hyperdrive: " + Environment.NewLine + loggableContext?.ToFormattedString(), TraceEventType.Error, false);
                                // Flags failure only when this reply's message id equals the
                                // pending token request id.
                                if (state.LastUserAuthTokenRequest.RequestEventID == message.Id)
                                {
                                    state.LastUserAuthTokenRequest.RequestFailed = true;
                                }
                            }
                        }
                        break;

                    case HyperdriveEvent.Timeout:
                        // Fails the pending token request once at least 60 seconds have passed
                        // since SetAuthTokenRequestState stamped it with UtcNow. For example,
                        // stamped at 10:00:00, it fails on a Timeout at 10:01:00 but not at
                        // 10:00:59. The empty-id check keeps a cleared request from failing.
                        if (!string.IsNullOrEmpty(state.LastUserAuthTokenRequest.RequestEventID) &&
                            DateTime.UtcNow - state.LastUserAuthTokenRequest.TimeStamp >= TimeSpan.FromSeconds(60))
                        {
                            state.LastUserAuthTokenRequest.RequestFailed = true;
                        }
                        break;

                    case HyperdriveEvent.SubscriptionFailure:
                        state.SubscribedToHyperdrive = false;
                        break;

                    case HyperdriveEvent.Shutdown:
                        state.HasSessionShutdown = true;
                        break;

                    case HyperdriveEvent.MarkAsReviewed:
                        // A review is recorded only while a current patient is open.
                        if (!string.IsNullOrEmpty(state.CurrentHyperdrivePatient.PatientID))
                        {
                            MarkedAsReviewedContext reviewed = _jsonUtils.ParseContext<MarkedAsReviewedContext>(message.Event.Context, 0);
                            if (reviewed != null && !string.IsNullOrEmpty(reviewed.EventID))
                            {
                                state.LastOpenPatient.MarkedAsReviewed = true;
                                state.LastOpenPatient.ReviewEventID = reviewed.EventID;
                            }
                        }
                        break;

                    case HyperdriveEvent.None:
                        break;
                }

                // The checks run in order and the first match wins. For example, an unsubscribed
                // or shut-down session always returns true, even when the login state is invalid.
                if (!state.SubscribedToHyperdrive)
                {
                    return true;
                }
                if (state.HasSessionShutdown)
                {
                    return true;
                }
                // Stays true on every message until ClearMarkAsReviewedState resets the flag.
                if (!string.IsNullOrEmpty(state.CurrentHyperdrivePatient.PatientID) && state.LastOpenPatient.MarkedAsReviewed)
                {
                    return true;
                }
                if (state.CurrentHyperdrivePatient.PatientID != previousPatientID)
                {
                    return true;
                }
                // Stays true until a Login or UserContextChanged clears the failure flag.
                if (state.LastUserAuthTokenRequest.RequestFailed)
                {
                    return true;
                }
                // An invalid login state returns false here, so the user-state and resync checks
                // below are reached only when the login state is valid.
                if (!state.IsCurrentUserLoginStateValid())
                {
                    return false;
                }
                if (!wasLoginStateValid)
                {
                    return true;
                }
                if (previousState.LastUserState.UserState != state.LastUserState.UserState)
                {
                    return true;
                }
                // Remains set until ResetSyncUserContext clears it.
                if (state.LastUserState.ResyncUserContextToHyperdrive)
                {
                    return true;
                }
                // Success and failure persist until the open request is reset or replaced, so
                // later messages keep returning true.
                return state.LastPatientOpenRequest.RequestState == PatientOpenState.PatientOpenFailed ||
                       state.LastPatientOpenRequest.RequestState == PatientOpenState.PatientOpenSucceed;
            }
        }

        /// <summary>
        /// Stamps UtcNow, which the Timeout branch measures against. The id is later matched by
        /// SyncError and LoginWithToken replies.
        /// </summary>
        internal void SetAuthTokenRequestState(HyperdriveInstance session, string requestID)
        {
            HyperdriveState state = this[session];
            lock (state)
            {
                state.LastUserAuthTokenRequest.RequestEventID = requestID;
                state.LastUserAuthTokenRequest.TimeStamp = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Clears the review flag only while a current patient is open.
        /// </summary>
        internal void ClearMarkAsReviewedState(HyperdriveInstance session)
        {
            HyperdriveState state = this[session];
            lock (state)
            {
                if (!string.IsNullOrEmpty(state.CurrentHyperdrivePatient.PatientID))
                {
                    state.LastOpenPatient.ReviewEventID = string.Empty;
                    state.LastOpenPatient.MarkedAsReviewed = false;
                }
            }
        }

        /// <summary>
        /// Marks the request as sent. A later PatientOpen for the same patient id marks it
        /// succeeded, and a SyncError carrying the same request id marks it failed.
        /// </summary>
        internal void SetPatientOpeningStatus(HyperdriveInstance session, PatientContext patientInOpenRequest, string requestID)
        {
            HyperdriveState state = this[session];
            lock (state)
            {
                state.LastPatientOpenRequest.Patient = patientInOpenRequest;
                state.LastPatientOpenRequest.RequestID = requestID;
                state.LastPatientOpenRequest.RequestState = PatientOpenState.RequestSent;
            }
        }

        /// <summary>
        /// Resets only when the id matches the latest request, so a late reset for an older request
        /// cannot wipe out a newer one.
        /// </summary>
        internal void ResetPatientOpeningStatus(HyperdriveInstance session, string requestID)
        {
            HyperdriveState state = this[session];
            lock (state)
            {
                if (state.LastPatientOpenRequest.RequestID == requestID)
                {
                    state.LastPatientOpenRequest.Patient = new PatientContext();
                    state.LastPatientOpenRequest.RequestState = PatientOpenState.NoRequest;
                    state.LastPatientOpenRequest.RequestID = string.Empty;
                }
            }
        }

        internal void ResetSyncUserContext(HyperdriveInstance session)
        {
            HyperdriveState state = this[session];
            lock (state)
            {
                state.LastUserState.ResyncUserContextToHyperdrive = false;
            }
        }

        /// <summary>
        /// Delegates to JSONObjectBase to read one element of the context array as the requested
        /// type.
        /// </summary>
        private class JsonHelper : IJsonHelper
        {
            public ContextType ParseContext<ContextType>(JToken[] contextArray, int index)
            {
                return JSONObjectBase.ReadContextElementAsObject<ContextType>(contextArray, index);
            }
        }
    }

    /// <summary>
    /// Exposes only the two reset operations through IHyperdriveStateManager and always acts on the
    /// shared singleton.
    /// </summary>
    internal class HyperdriveStateManagerWrapper : IHyperdriveStateManager
    {
        public void ResetPatientOpeningStatus(HyperdriveInstance session, string requestID)
        {
            HyperdriveStateManager.Instance.ResetPatientOpeningStatus(session, requestID);
        }

        public void ResetSyncUserContext(HyperdriveInstance session)
        {
            HyperdriveStateManager.Instance.ResetSyncUserContext(session);
        }
    }
}
