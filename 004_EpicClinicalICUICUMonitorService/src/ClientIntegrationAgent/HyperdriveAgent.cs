/*
 * Connects the monitor application to an external client session and keeps user and patient
 * context in step between them. Initialize obtains a communicator session, using find-only mode
 * when launched from the client and launch-or-find otherwise. It subscribes to the session's state
 * changes, waits for subscription and the initial context, then schedules a 30-second job that
 * resets client inactivity. Each state snapshot reaching _session_HyperdriveStateChanged becomes
 * monitor events for login, logout, secure, context resync, review, patient sync and open results.
 * MonitorEventHandler sends patient open and close commands to the client, and Destroy tears the
 * session down.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;

using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Logging;

using static System.Diagnostics.Trace;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    namespace ClientIntegrationAgent
    {
        /// <summary>
        /// UserID, ActivePatientID and ClientUserState are shared by the state-change handler, the
        /// initialization wait loops and the poke job.
        /// </summary>
        public class HyperdriveAgent : IntegrationInterface
        {
            /// <summary>
            /// Budget for the first phase of both wait loops: the session has to report
            /// SubscribedToHyperdrive within this time.
            /// </summary>
            private static readonly TimeSpan SUBSCRIPTION_TIME_LIMIT = TimeSpan.FromSeconds(3);
            /// <summary>
            /// Budget for the second phase of PauseForInitialSynchronization, timed from the moment
            /// subscription succeeded, for both UserID and ActivePatientID to arrive.
            /// </summary>
            private static readonly TimeSpan INITIAL_STATE_TIME_LIMIT = TimeSpan.FromSeconds(2.5);
            /// <summary>
            /// Budget for the last phase, entered only when a patient is known but the user state
            /// is still waiting for a token.
            /// </summary>
            private static readonly TimeSpan USER_TOKEN_TIME_LIMIT = TimeSpan.FromSeconds(1.5);

            /// <summary>
            /// Null until Initialize obtains a session, and set back to null by Destroy, so most
            /// members guard against null before using it.
            /// </summary>
            protected IHyperdriveCommunicator _session;
            protected IEpicMonitorAdapter _epicMonitor;
            protected IHyperdriveStateManager _stateManager;
            /// <summary>
            /// Raw delegate as set by callers; the PreventHyperspaceTimeout getter hands out a
            /// wrapper around it instead.
            /// </summary>
            private Func<bool> _preventTimeout;
            /// <summary>
            /// Last patient-open request sent to the client, guarded by _lastOpenEventLock. It is
            /// written in MonitorEventHandler and read and cleared on the UI thread once the client
            /// reports that patient, which carries its activity message and source into the patient
            /// change.
            /// </summary>
            private MonitorEvent _lastOpenEvent;
            /// <summary>
            /// Becomes true after the first login when launched from the client. From then on, a
            /// different user, a logout or a context resync closes the application instead of
            /// switching context.
            /// </summary>
            protected bool _LaunchedFromHyperdriveInitializationComplete;
            /// <summary>
            /// Copied from every state snapshot so PauseForInitialSynchronization can tell when to
            /// move into its token-wait phase.
            /// </summary>
            private bool _IsUserStateWaitingForToken;
            private ApplicationState _ClientUserState;
            /// <summary>
            /// Set by SendActivityMessage. It is cleared only after a reset-inactivity command is
            /// actually sent, so activity seen while unsubscribed or not logged in is kept for a
            /// later run.
            /// </summary>
            private bool _hadUserActivitySinceLastPokedHyperdrive = false;
            /// <summary>
            /// Needed by Destroy to end the background job created at the end of Initialize.
            /// </summary>
            private ScheduledBackgroundJobKey _pokeHyperdriveJobKey;

            /// <summary>
            /// Uses the default adapter and state manager and leaves _session null, which
            /// Initialize requires before it will create a session.
            /// </summary>
            public HyperdriveAgent()
                : this(new HyperdriveToEpicMonitorAdapter(), new HyperdriveStateManagerWrapper())
            { }

            public string ActivePatientID { get; protected set; } = string.Empty;
            public string UserID { get; protected set; } = string.Empty;
            /// <summary>
            /// User ID captured on entering the secured state. At the next login it is compared
            /// with the new user so that a different user triggers a Logout event before the Login.
            /// </summary>
            private string _lastUserIDWhenSecured = string.Empty;
            /// <summary>
            /// Timestamp of the last token forwarded in a Login event; a resync acts only on a
            /// strictly newer timestamp, so repeated snapshots carrying the same token are ignored.
            /// </summary>
            private DateTime _lastUserTokenReceived = DateTime.MinValue;
            private object _lastOpenEventLock = new object();
            protected string _LaunchedFromHyperdriveUserID = string.Empty;

            /// <summary>
            /// Allows a communicator to be injected; combined with isUnitTest, Initialize then
            /// skips the session lookup and uses this one.
            /// </summary>
            protected HyperdriveAgent(
                IEpicMonitorAdapter epicMonitor,
                IHyperdriveStateManager stateManager,
                IHyperdriveCommunicator session = null)
            {
                _epicMonitor = epicMonitor;
                _stateManager = stateManager;
                _session = session;
            }
            public ClientType IntegrationType { get { return ClientType.HyperdriveClient; } }
            public bool WasClientRunningOnStartup
            {
                // A null session or null Session makes the ?? yield false, so the property reports
                // true; it is false only when the session exists and was newly created.
                get { return !(_session?.Session?.IsNew ?? false); }
            }
            public bool IsModal { get { return false; } }
            public Func<bool> PreventHyperspaceTimeout
            {
                // Returns a wrapper that runs the stored delegate through PushToUIThread and
                // yields true only if the delegate ran and returned true. If the delegate has not
                // run by the time PushToUIThread returns, result is still null and the wrapper
                // yields false. With nothing stored, null is returned.
                private get
                {
                    if (_preventTimeout != null)
                    {
                        return () =>
                        {
                            bool? result = null;
                            _epicMonitor.PushToUIThread((object obj) =>
                            {
                                result = _preventTimeout();
                            });

                            return result != null && (bool)result;
                        };
                    }
                    else return null;
                }
                set
                {
                    _preventTimeout = value;
                }
            }
            /// <summary>
            /// Invoked on the first login when launched from the client. Returning false abandons
            /// that state change, so the next snapshot tries again; the callback is dropped after
            /// success, or in Initialize when not launched from the client.
            /// </summary>
            public Func<bool> PerformLaunchFromHyperdriveSetup { private get; set; }
            public string ReviewEvent { private get; set; }
            internal bool LaunchedFromHyperdrive { get; private set; }
            public bool IsConnectedToClient {
                get
                {
                    return _session?.SubscribedToHyperdrive ?? false;
                }
            }
            public ApplicationState ClientUserState {
                get { return _ClientUserState; }
                // The adapter is notified only on an actual change, while the backing field is
                // written either way.
                private set
                {
                    if (value != _ClientUserState)
                    {
                        _epicMonitor.SyncClientUserState(value);
                    }
                    _ClientUserState = value;
                }
            }

            public event ErrorGeneratedDelegate ErrorGenerated;
            public event Action<IntegrationAgent.InitializationArgs> AfterInitialized;

            /// <summary>
            /// Detaches the state handler first so no more callbacks arrive, then ends the poke job
            /// and unsubscribes. The background task polls every 50 ms until the subscription drops
            /// before disposing, and WaitOnTask is given that task.
            /// </summary>
            public void Destroy()
            {
                if (_session != null)
                {
                    _session.HyperdriveStateChanged -= _session_HyperdriveStateChanged;
                    if (_pokeHyperdriveJobKey != null)
                        _epicMonitor.EndBackgroundJob(_pokeHyperdriveJobKey, false);
                    _session.Unsubscribe();
                    _epicMonitor.WaitOnTask(Task.Run(() =>
                    {
                        HyperdriveConstants.LogMessage("Waiting to dispose Hyperdrive integration session", TraceEventType.Information);
                        while (_session != null && _session.SubscribedToHyperdrive)
                            Thread.Sleep(50);
                        _session?.Dispose();
                        _session = null;
                        HyperdriveConstants.LogMessage("Hyperdrive integration session disposed", TraceEventType.Information);
                    }));
                }
            }

            public void MonitorEventHandler(object sender, MonitorEvent ev)
            {
                // Events not listed, including Hyperspace_VerifyValidWorkspace, fall through to
                // the default and do nothing.
                switch (ev.EventType)
                {
                    case MonitorEventTypes.Hyperspace_ClosePatientChart:
                        // A close command is sent only while a patient is active, because the
                        // command takes that patient ID.
                        if (!string.IsNullOrEmpty(ActivePatientID))
                            _session?.SendCommand_PatientClose(ActivePatientID);
                        break;
                    case MonitorEventTypes.Hyperdrive_PatientOpen:
                        PatientChangeArgs changeArgs = ev.Data as PatientChangeArgs;
                        // An open is sent only for a non-empty ID that differs from the active one
                        // after trimming, when the data is PatientChangeArgs. For example, " 123"
                        // against an active "123" counts as the same patient and takes the else
                        // branch.
                        if (!string.IsNullOrEmpty(ev.PatientIdentifier.PatientID) && !ev.PatientIdentifier.PatientID.Trim().Equals(ActivePatientID.Trim()) && changeArgs != null)
                        {
                            // The event is stored before the command is sent so that the state
                            // handler can match it when the client reports the patient.
                            lock (_lastOpenEventLock)
                            {
                                _lastOpenEvent = ev;
                            }
                            _session.SendCommand_PatientOpen(
                                changeArgs.InternalPatientID,
                                changeArgs.PatientDAT,
                                changeArgs.CustomActivity.Descriptor,
                                GenerateViewParameters(changeArgs.CustomActivity),
                                ActivePatientID
                                );
                            _epicMonitor.SendMonitorEvent(MonitorEventTypes.Hyperdrive_PatientOpenRequestIssued);
                        }
                        else
                        {
                            // When no open is sent, the monitor is told the activity finished for
                            // the current patient, so it does not wait for a client response.
                            _epicMonitor.SendMonitorEvent(MonitorEventTypes.Hyperspace_FinishedOpenActivity, new PatientIdentification(ActivePatientID, "", ""), string.Empty);
                        }
                        break;
                    case MonitorEventTypes.Hyperspace_VerifyValidWorkspace:
                    default:
                        break;
                }
            }

            /// <summary>
            /// Returns null when there is no custom activity or both fields are empty; otherwise
            /// only non-empty fields become entries. For example, Options "x" with empty Parameters
            /// yields one entry, LegacyVBLaunchOptions = "x".
            /// </summary>
            private Dictionary<string, object> GenerateViewParameters(PatientChangeArgs.CustomActivityArgs customActivity)
            {
                if (customActivity == null || (string.IsNullOrEmpty(customActivity.Options) && string.IsNullOrEmpty(customActivity.Parameters)))
                    return null;

                Dictionary<string, object> dict = new Dictionary<string, object>();
                if (!string.IsNullOrEmpty(customActivity.Options))
                    dict.Add("LegacyVBLaunchOptions", customActivity.Options);
                if (!string.IsNullOrEmpty(customActivity.Parameters))
                    dict.Add("LegacyVBRunParams", customActivity.Parameters);

                return dict;
            }

            /// <summary>
            /// Every request is approved; patient changes are settled later through the client's
            /// own open request.
            /// </summary>
            public bool PreCheckPatientChangeRequest(PatientIdentification requestingPatient)
            {
                return true;
            }

            public void SendActivityMessage()
            {
                _hadUserActivitySinceLastPokedHyperdrive = true;
            }

            /// <summary>
            /// Background job callback run every 30 seconds. A reset is needed if the
            /// timeout-prevention delegate asks for one or activity was flagged, and it is sent
            /// only when subscribed and logged in. The return value is always null.
            /// </summary>
            private object CheckIfWeNeedToPokeHyperdrive(object notUsed)
            {
                if ((PreventHyperspaceTimeout?.Invoke() ?? false) || _hadUserActivitySinceLastPokedHyperdrive)
                {
                    if (_session != null && _session.SubscribedToHyperdrive && ClientUserState == ApplicationState.LoggedIn)
                    {
                        _session.SendCommand_ResetInactivity();
                        _hadUserActivitySinceLastPokedHyperdrive = false;
                    }
                }
                return null;
            }

            /// <summary>
            /// Returns true when the monitor may exit now and false while it must wait for the
            /// client to close. A shutdown command goes only to a session that was new at startup.
            /// </summary>
            public bool ShutdownApplication()
            {
                if (_session != null && _session.SubscribedToHyperdrive && !WasClientRunningOnStartup)
                    _session.SendCommand_Shutdown();

                if (WasClientRunningOnStartup || !_session.SubscribedToHyperdrive)
                {
                    HyperdriveConstants.LogMessage("Not shutting Hyperdrive down on exit", TraceEventType.Information);
                    return true;
                }
                HyperdriveConstants.LogMessage("Waiting for Hyperdrive to shut down before shutting Epic Monitor down", TraceEventType.Information);
                return false;
            }

            /// <summary>
            /// Runs initialization on the thread pool and returns at once; callers learn the
            /// outcome through AfterInitialized.
            /// </summary>
            internal void Initialize(IntegrationAgent.InitializationArgs args)
            {
                Task.Run(() =>
                {
                    Initialize(args, false);
                });
            }

            /// <summary>
            /// With isUnitTest, both the repeat-initialization guard and the session lookup are
            /// skipped, so an injected session is used.
            /// </summary>
            protected async void Initialize(IntegrationAgent.InitializationArgs args, bool isUnitTest)
            {
                if (_session != null && !isUnitTest)
                {
                    throw new InvalidOperationException("Cannot initialize HyperdriveAgent multiple times.");
                }

                try
                {
                    LaunchedFromHyperdrive = args.LaunchedFromHyperdrive;
                    if (!LaunchedFromHyperdrive)
                    {
                        PerformLaunchFromHyperdriveSetup = null;
                    }

                    if (!isUnitTest)
                    {
                        string errorMessage = string.Empty;
                        if (LaunchedFromHyperdrive)
                        {
                            // When launched from the client, only existing sessions are searched:
                            // first with the configured customer ID, then with a fixed ID. If both
                            // fail, the error text carries both messages, the second one first.
                            _session = HyperdriveCommunicator.GetConnectedToSession(ServiceLayer.Instance.HyperdriveEnvironmentID, args.CustomerID, ServiceLayer.Instance.TimeZone, out errorMessage, HyperdriveLauncher.LauncherMode.Find);
                            if (_session == null)
                            {
                                string premLaunchErrorMessage = errorMessage;
                                errorMessage = string.Empty;
                                _session = HyperdriveCommunicator.GetConnectedToSession(ServiceLayer.Instance.HyperdriveEnvironmentID, "665", ServiceLayer.Instance.TimeZone, out errorMessage, HyperdriveLauncher.LauncherMode.Find);
                                if (_session == null)
                                {
                                    errorMessage = errorMessage + Environment.NewLine + Environment.NewLine + premLaunchErrorMessage;
                                }
                            }
                        }
                        else
                        {
                            _session = HyperdriveCommunicator.GetConnectedToSession(ServiceLayer.Instance.HyperdriveEnvironmentID, args.CustomerID, ServiceLayer.Instance.TimeZone, out errorMessage, HyperdriveLauncher.LauncherMode.LaunchOrFind);
                        }
                        // Any lookup error is passed back to the caller through the args.
                        args.InitializationError = errorMessage;
                    }
                    // Without a session, the subscribe and wait steps cannot run, so
                    // initialization ends here with the lookup error already stored in args.
                    if (_session == null)
                    {
                        RaiseAfterInitialized(args);
                        HyperdriveConstants.LogMessage("Unable to acquire Hyperdrive session.  Aborting integration initialization.", TraceEventType.Information);
                        return;
                    }

                    HyperdriveConstants.LogMessage("Attempting to subscribe to Hyperdrive events", TraceEventType.Information);

                    // The handler is attached before Subscribe so that no state change sent during
                    // subscription is missed.
                    _session.HyperdriveStateChanged += _session_HyperdriveStateChanged;
                    await _session.Subscribe();

                    // For an existing session, the initial user and patient context is awaited,
                    // and a launch from the client cannot continue without a user. For a new
                    // session, only the subscription is awaited.
                    if (!_session.Session.IsNew)
                    {
                        await PauseForInitialSynchronization();

                        if (LaunchedFromHyperdrive && string.IsNullOrEmpty(UserID))
                        {
                            args.InitializationError = "Unable to acquire initial user context from Hyperdrive session.";
                            RaiseAfterInitialized(args);
                            HyperdriveConstants.LogMessage("Unable to acquire initial user context from Hyperdrive session.  Aborting integration initialization", TraceEventType.Information);
                            return;
                        }
                    }
                    else
                    {
                        await PauseUntilSubscribed();
                    }

                    // Either wait can end on its time limit without a subscription, so the
                    // subscription is checked again here.
                    if (_session?.SubscribedToHyperdrive != true)
                    {
                        RaiseAfterInitialized(args);
                        HyperdriveConstants.LogMessage("Unable to subcribe to Hyperdrive session.  Aborting integration initialization.", TraceEventType.Information);
                        return;
                    }

                    // The window is placed only when this side started or found the client; the
                    // two fixed IDs are feature-tracking counters for each launch mode.
                    if (!LaunchedFromHyperdrive)
                    {
                        Rectangle sizePosition = args.WindowSizeAndPosition;
                        _session.SendCommand_MoveWindow(sizePosition.X, sizePosition.Y, sizePosition.Width, sizePosition.Height, false);
                        _epicMonitor.FeatureTrackingStore("340002", 1);
                    }
                    else
                    {
                        _epicMonitor.FeatureTrackingStore("34806", 1);
                    }

                    // Started last, so inactivity resets begin only after a subscription is
                    // confirmed.
                    _pokeHyperdriveJobKey = _epicMonitor.CreateAndAddBackgroundJob(TimeSpan.FromSeconds(30), CheckIfWeNeedToPokeHyperdrive);
                }
                catch (Exception e)
                {
                    // Exceptions are recorded in args instead of being thrown, and the code after
                    // the finally still raises AfterInitialized with that error.
                    string error = "Unexpected error on HyperdriveAgent initialization: " + e.Message;
                    HyperdriveConstants.LogMessage(error, TraceEventType.Error);
                    args.InitializationError = error;
                }
                finally
                {
                    // Runs on every exit from the try, including the early returns, which raise
                    // AfterInitialized themselves before returning.
                    _session?.InitializationComplete();
                }
                RaiseAfterInitialized(args);
            }

            private void RaiseAfterInitialized(IntegrationAgent.InitializationArgs args)
            {
                // AfterInitialized is raised through the adapter's UI-thread push rather than on
                // the pool thread that ran initialization.
                _epicMonitor.PushToUIThreadBI((object notUsed) => { AfterInitialized?.Invoke(args); });
            }

            private async Task PauseUntilSubscribed()
            {
                // Polls every 10 ms until subscribed or until SUBSCRIPTION_TIME_LIMIT has elapsed,
                // whichever comes first.
                await Task.Run(() =>
                {
                    Stopwatch sw = Stopwatch.StartNew();
                    while (!_session.SubscribedToHyperdrive && !_epicMonitor.HasTimeLimitElasped(sw, SUBSCRIPTION_TIME_LIMIT))
                    {
                        Thread.Sleep(10);
                    }
                    sw.Stop();
                });
            }

            /// <summary>
            /// Three-phase wait in which timeLimit records the phase: subscription, then user plus
            /// patient, then user token. Each phase restarts the stopwatch, and a timeout ends the
            /// wait only while the session is not processing messages. For example, subscribed at 1
            /// s starts phase two; a patient arrives while a token is pending, so phase three
            /// starts; UserID appears 0.8 s later and the loop exits.
            /// </summary>
            private async Task PauseForInitialSynchronization()
            {
                await Task.Run(() =>
                {
                    Stopwatch sw = Stopwatch.StartNew();
                    TimeSpan timeLimit = SUBSCRIPTION_TIME_LIMIT;
                    while (true)
                    {
                        if (timeLimit == SUBSCRIPTION_TIME_LIMIT)
                        {
                            if (_session.SubscribedToHyperdrive)
                            {
                                timeLimit = INITIAL_STATE_TIME_LIMIT;
                                sw.Restart();
                            }
                            else if (_epicMonitor.HasTimeLimitElasped(sw, timeLimit) && _session?.IsProcessingHyperdriveMessagesNow() != true)
                            {
                                break;
                            }
                        }
                        else if (timeLimit == INITIAL_STATE_TIME_LIMIT)
                        {
                            // The loop exits as soon as both the user and the patient are known.
                            if (!(string.IsNullOrEmpty(UserID) || string.IsNullOrEmpty(ActivePatientID)))
                            {
                                break;
                            }
                            else if (!string.IsNullOrEmpty(ActivePatientID) && _IsUserStateWaitingForToken)
                            {
                                timeLimit = USER_TOKEN_TIME_LIMIT;
                                sw.Restart();
                            }
                            else if (_epicMonitor.HasTimeLimitElasped(sw, timeLimit) && _session?.IsProcessingHyperdriveMessagesNow() != true)
                            {
                                break;
                            }
                        }

                        // User token is last so we will always gamble that we can wait a little longer if we still think we are receiving messages after
                        // we timeout
                        else
                        {
                            if (!string.IsNullOrEmpty(UserID))
                            {
                                break;
                            }
                            else if (_epicMonitor.HasTimeLimitElasped(sw, timeLimit) && _session?.IsProcessingHyperdriveMessagesNow() != true)
                            {
                                break;
                            }
                        }
                        // A 25 ms sleep between checks keeps the loop from spinning while the
                        // state handler fills in the fields.
                        Thread.Sleep(25);
                    }
                    sw.Stop();
                });
            }

            /// <summary>
            /// Snapshots from other sessions are ignored. Shutdown or loss of subscription closes
            /// the application before anything else is read. User-state handling runs next, and may
            /// return early. Review, patient sync and open-request results come last.
            /// </summary>
            private void _session_HyperdriveStateChanged(HyperdriveInstance session, HyperdriveState state)
            {
                if (session != _session.Session)
                {
                    return;
                }

                if (state.HasSessionShutdown)
                {
                    _epicMonitor.SendMonitorEvent(MonitorEventTypes.AppClosing, data: "true");
                    return;
                }
                if (!state.SubscribedToHyperdrive)
                {
                    HyperdriveConstants.LogMessage("Subscription to Hyperdrive events has ended, causing integration to fail.  Beginning application shutdown.", TraceEventType.Information);
                    RaiseErrorGenerated(ClientErrorTypes.SubscriptionFailed);
                    _epicMonitor.SendMonitorEvent(MonitorEventTypes.AppClosing, data: "true");
                    return;
                }

                // Stored before the login checks so the wait loop sees the token status even when
                // this snapshot returns early.
                _IsUserStateWaitingForToken = state.IsWaitingForUserToken();

                if (state.IsCurrentUserLoginStateValid())
                {
                    if (state.LastUserState.UserState == ApplicationState.LoggedIn)
                    {
                        // The new user is accepted only from an empty UserID, that is after a
                        // logout or secure. A direct switch from one user to another is logged and
                        // ignored.
                        if (UserID != state.LastUserState.UserAndToken.UserID)
                        {
                            if (string.IsNullOrEmpty(UserID))
                            {
                                // After a launch from the client has completed, a different user
                                // cannot take over, so the application closes.
                                if (_LaunchedFromHyperdriveInitializationComplete && _LaunchedFromHyperdriveUserID != state.LastUserState.UserAndToken.UserID)
                                {
                                    _epicMonitor.SendMonitorEvent(MonitorEventTypes.AppClosing, data: "true");
                                    return;
                                }
                                else if (LaunchedFromHyperdrive && !_LaunchedFromHyperdriveInitializationComplete)
                                {
                                    if (PerformLaunchFromHyperdriveSetup?.Invoke() == false)
                                    {
                                        return;
                                    }

                                    PerformLaunchFromHyperdriveSetup = null;
                                }

                                UserID = state.LastUserState.UserAndToken.UserID;

                                // If user A secured the session and user B logs in, a Logout is
                                // emitted before B's Login. If A logs back in, only the Login is
                                // emitted.
                                if (!string.IsNullOrEmpty(_lastUserIDWhenSecured) && UserID != _lastUserIDWhenSecured)
                                {
                                    _epicMonitor.SendMonitorEvent(MonitorEventTypes.Hyperdrive_UserStateChange, null, null, new UserStateChangeArgs()
                                    {
                                        UserStateChange = UserStateChangeArgs.StateChange.Logout
                                    });
                                }
                                _lastUserIDWhenSecured = string.Empty;

                                _epicMonitor.SendMonitorEvent(MonitorEventTypes.Hyperdrive_UserStateChange, null, null, new UserStateChangeArgs()
                                {
                                    UserID = UserID,
                                    UserStateChange = UserStateChangeArgs.StateChange.Login,
                                    UserToken = state.LastUserState.UserAndToken.UserToken
                                });
                                _lastUserTokenReceived = state.LastUserState.LastTokenTimeStamp;
                            }
                            else
                            {
                                HyperdriveConstants.LogMessage("Unexpected user state change: Hyperdrive transitioning from UserID " + UserID + " to " + state.LastUserState.UserAndToken.UserID + ". There should have been a logout or secure inbetween.", TraceEventType.Information);
                                return;
                            }
                            HyperdriveConstants.LogMessage("Hyperdrive entering logged in state for user " + state.LastUserState.UserAndToken.UserID, TraceEventType.Information);
                            // The state is set after the events are sent; the setter also syncs it
                            // to the adapter.
                            ClientUserState = ApplicationState.LoggedIn;
                            if (LaunchedFromHyperdrive)
                            {
                                _LaunchedFromHyperdriveInitializationComplete = true;
                                _LaunchedFromHyperdriveUserID = UserID;
                            }
                        }
                        else if (state.LastUserState.ResyncUserContextToHyperdrive && _lastUserTokenReceived < state.LastUserState.LastTokenTimeStamp)
                        {
                            HyperdriveConstants.LogMessage("Hyperdrive changed context.", TraceEventType.Information);

                            if (_LaunchedFromHyperdriveInitializationComplete)
                            {
                                _epicMonitor.SendMonitorEvent(MonitorEventTypes.AppClosing, data: "true");
                                return;
                            }

                            _stateManager.ResetSyncUserContext(_session.Session);
                            _epicMonitor.SendMonitorEvent(MonitorEventTypes.Hyperdrive_UserStateChange, null, null, new UserStateChangeArgs()
                            {
                                UserStateChange = UserStateChangeArgs.StateChange.Logout
                            });
                            _epicMonitor.SendMonitorEvent(MonitorEventTypes.Hyperdrive_UserStateChange, null, null, new UserStateChangeArgs()
                            {
                                UserID = UserID,
                                UserStateChange = UserStateChangeArgs.StateChange.Login,
                                UserToken = state.LastUserState.UserAndToken.UserToken
                            });
                            _lastUserTokenReceived = state.LastUserState.LastTokenTimeStamp;
                        }
                    }
                    else if (state.LastUserState.UserState == ApplicationState.LoggedOut && ClientUserState != state.LastUserState.UserState)
                    {
                        if (_LaunchedFromHyperdriveInitializationComplete)
                        {
                            _epicMonitor.SendMonitorEvent(MonitorEventTypes.AppClosing, data: "true");
                            return;
                        }

                        HyperdriveConstants.LogMessage("Hyperdrive entering logged out state", TraceEventType.Information);
                        UserID = string.Empty;
                        ActivePatientID = string.Empty;
                        ClientUserState = ApplicationState.LoggedOut;
                        _epicMonitor.SendMonitorEvent(MonitorEventTypes.Hyperdrive_UserStateChange, null, null, new UserStateChangeArgs()
                        {
                            UserStateChange = UserStateChangeArgs.StateChange.Logout
                        });
                    }
                    else if (state.LastUserState.UserState == ApplicationState.LockedLoggedIn && ClientUserState != state.LastUserState.UserState)
                    {
                        HyperdriveConstants.LogMessage("Hyperdrive entering secured state", TraceEventType.Information);
                        _lastUserIDWhenSecured = UserID;
                        UserID = string.Empty;
                        ActivePatientID = string.Empty;
                        ClientUserState = ApplicationState.LockedLoggedIn;
                        _epicMonitor.SendMonitorEvent(MonitorEventTypes.Hyperdrive_UserStateChange, null, null, new UserStateChangeArgs()
                        {
                            UserStateChange = UserStateChangeArgs.StateChange.Secure
                        });
                    }
                }
                else if (state.LastUserAuthTokenRequest.RequestFailed)
                {
                    HyperdriveConstants.LogMessage("Failed to get auth token to login user for Epic Monitor.  Beginning application shutdown.", TraceEventType.Information);
                    RaiseErrorGenerated(ClientErrorTypes.FailedToAcquireAuthToken);
                    _epicMonitor.SendMonitorEvent(MonitorEventTypes.AppClosing, data: "true");
                }

                // Only a review whose event ID matches ReviewEvent clears the client's reviewed
                // flag and is forwarded with a screen-identifier string; other review IDs are only
                // logged.
                if (ClientUserState == ApplicationState.LoggedIn && !string.IsNullOrEmpty(state.CurrentHyperdrivePatient.PatientID) && state.LastOpenPatient.MarkedAsReviewed)
                {
                    HyperdriveConstants.LogMessage("Patient " + state.CurrentHyperdrivePatient.PatientID + " marked as reviewed", TraceEventType.Information);
                    if (state.LastOpenPatient.ReviewEventID == ReviewEvent)
                    {
                        _session.ClearMarkedAsReviewed();
                        _epicMonitor.SendMonitorEvent(MonitorEventTypes.AfterPatientReview, null, "ScreenIdentifier=Hyperspace^EventID=" + ReviewEvent);
                    }
                    else
                    {
                        HyperdriveConstants.LogMessage("Review event \"" + state.LastOpenPatient.ReviewEventID + "\" does not match our configured review event \"" + ReviewEvent + "\"", TraceEventType.Information);
                    }
                }

                // The sync runs on the UI thread. An empty client patient clears the monitor's
                // patient; otherwise approval is asked first. If approval is not given, a change
                // is requested that reuses the saved open event's message and source when its
                // trimmed ID matches, consuming that event.
                if (ClientUserState == ApplicationState.LoggedIn && state.CurrentHyperdrivePatient.PatientID != ActivePatientID)
                {
                    HyperdriveConstants.LogMessage("Now syncing Epic Monitor to Hyperdrive patient context", TraceEventType.Information);
                    _epicMonitor.PushToUIThread((object obj) =>
                    {
                        if (string.IsNullOrEmpty(state.CurrentHyperdrivePatient.PatientID))
                        {
                            ActivePatientID = string.Empty;
                            _epicMonitor.ClearActivePatient();
                        }
                        else
                        {
                            ActivePatientID = state.CurrentHyperdrivePatient.PatientID;
                            if (!_epicMonitor.GrantHyperspaceApproval(new PatientIdentification(ActivePatientID, "", "")))
                            {
                                PatientChangeArgs args = null;
                                lock (_lastOpenEventLock)
                                {
                                    if (_lastOpenEvent != null && _lastOpenEvent.PatientIdentifier.PatientID.Trim() == ActivePatientID.Trim())
                                    {
                                        args = _lastOpenEvent.Data as PatientChangeArgs;
                                        _lastOpenEvent = null;
                                    }
                                }
                                PatientIdentification patient = new PatientIdentification(ActivePatientID, "", "");
                                if (!_epicMonitor.RequestPatientChange(new RequestPatientChangeArgs()
                                {
                                    PatientIdentifier = patient,
                                    MonitorActivityMessage = args?.MonitorActivityMessage ?? string.Empty,
                                    PatientChangeSource = args?.Source ?? MonitorPatientChangeSource.Hyperspace
                                }))
                                {
                                    // When the change request is refused, patient-specific views
                                    // are opened with an empty patient identification.
                                    _epicMonitor.SendMonitorEvent(MonitorEventTypes.OpenPatientSpecificViews, new PatientIdentification("", "", ""), string.Empty);
                                }
                            }
                        }
                    });
                }

                // In both outcomes, Hyperdrive_PatientOpenRequestCompleted is sent and the
                // request's status is reset in the state manager by its request ID; a failure also
                // cancels the monitor's pending patient change and raises an error.
                if (state.LastPatientOpenRequest.RequestState == PatientOpenState.PatientOpenFailed)
                {
                    _epicMonitor.SendMonitorEvent(MonitorEventTypes.Hyperspace_ActivePatientChangeCancel);
                    _epicMonitor.SendMonitorEvent(MonitorEventTypes.Hyperdrive_PatientOpenRequestCompleted);
                    RaiseErrorGenerated(ClientErrorTypes.FailedPatientOpenRequest);
                    _stateManager.ResetPatientOpeningStatus(_session.Session, state.LastPatientOpenRequest.RequestID);
                    HyperdriveConstants.LogMessage("Hyperdrive failed to open patient " + state.LastPatientOpenRequest.Patient.PatientID + ". Resolving failed attempt in Epic Monitor.", TraceEventType.Information);
                }
                else if (state.LastPatientOpenRequest.RequestState == PatientOpenState.PatientOpenSucceed)
                {
                    _epicMonitor.SendMonitorEvent(MonitorEventTypes.Hyperdrive_PatientOpenRequestCompleted);
                    _stateManager.ResetPatientOpeningStatus(_session.Session, state.LastPatientOpenRequest.RequestID);
                    HyperdriveConstants.LogMessage("Hyperdrive completed opening/switching to patient " + state.LastPatientOpenRequest.Patient.PatientID + ". Epic Monitor should be synced to this patient now too.", TraceEventType.Information);
                }
            }

            /// <summary>
            /// Errors are raised on the UI thread with code -1 and an empty message; only the error
            /// type carries information.
            /// </summary>
            private void RaiseErrorGenerated(ClientErrorTypes errorType)
            {
                _epicMonitor.PushToUIThread((object notUsed) => { ErrorGenerated?.Invoke(-1, string.Empty, errorType); });
            }
        }

        /// <summary>
        /// Carries a patient-open request from the monitor to MonitorEventHandler, which forwards
        /// the IDs and custom activity to the client.
        /// </summary>
        public class PatientChangeArgs
        {
            private const string CUSTOM_ACTIVITY_CONFIG_PARAM_NAME = "ActivityConfigurations=";

            public class CustomActivityArgs
            {
                public string Descriptor { get; set; } = string.Empty;
                public string Options { get; set; } = string.Empty;
                public string Parameters { get; set; } = string.Empty;
            }

            public string MonitorActivityMessage { get; set; }
            public string InternalPatientID { get; set; }
            public string PatientDAT { get; set; }
            public MonitorPatientChangeSource Source { get; set; }

            /// <summary>
            /// Splits on '^' and uses only entries starting with "ActivityConfigurations=". The
            /// rest of such an entry is split on ';' into Descriptor, Options and Parameters, in
            /// that order. For example, "X=1^ActivityConfigurations=d;o" sets Descriptor "d" and
            /// Options "o" and leaves Parameters as it was; a later matching entry overwrites an
            /// earlier one.
            /// </summary>
            public void SetCustomActivityArgs(string rawArgs)
            {
                // A null rawArgs makes the split expression null, so nothing is parsed.
                if (rawArgs?.Split('^') == null)
                    return;

                foreach (string parameter in rawArgs.Split('^'))
                {
                    if (parameter.StartsWith(CUSTOM_ACTIVITY_CONFIG_PARAM_NAME))
                    {
                        string[] configArgs = parameter.Substring(CUSTOM_ACTIVITY_CONFIG_PARAM_NAME.Length)?.Split(';');

                        if (configArgs == null)
                            return;

                        if (configArgs.Length >= 1)
                            CustomActivity.Descriptor = configArgs[0];
                        if (configArgs.Length >= 2)
                            CustomActivity.Options = configArgs[1];
                        if (configArgs.Length >= 3)
                            CustomActivity.Parameters = configArgs[2];
                    }
                }
            }
            /// <summary>
            /// Starts as a non-null instance with empty strings, so readers can use Descriptor,
            /// Options and Parameters without a null check.
            /// </summary>
            public CustomActivityArgs CustomActivity { get; private set; } = new CustomActivityArgs();
        }
        /// <summary>
        /// Payload of Hyperdrive_UserStateChange events: the Login events here set UserID and
        /// UserToken, while Logout and Secure set only the change kind.
        /// </summary>
        public class UserStateChangeArgs
        {
            public enum StateChange
            {
                None, Logout, Secure, Login, Switch
            }

            public StateChange UserStateChange { get; set; }
            public string UserID { get; set; }
            public string UserToken { get; set; }
        }
    }
}
