/*
 * Connects the monitor application to an external session found by HyperdriveLauncher.
 * GetConnectedToSession builds the communicator. Subscribe then gets a bearer token through a
 * dynamic client ID read from the registry plus a workstation certificate, posts a websocket
 * subscription to the session's Url, and opens a HyperdriveSocket on the endpoint the reply names.
 * The SendCommand_* methods only queue commands; a dedicated outgoing loop posts them one at a
 * time, and only while _outgoingMessagesAllowed is set, which happens when a subscription status
 * on the socket reports success. Socket messages and locally made failure or timeout notifications
 * share one incoming queue, drained by a second loop that applies them to the
 * HyperdriveStateManager singleton and raises HyperdriveStateChanged at most once per drained
 * batch. A scheduled job resubscribes with a fresh token every 50 minutes, and Dispose stops both
 * loops and the socket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Epic.Clinical.ICU.PerformanceUtilities;
using System.Text;
using System.Diagnostics;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    /// <summary>
    /// Communications component for communications with Hyperdrive.
    /// Allows Epic Monitor to integrate with Hyperdrive through
    /// Subspace.  
    /// Before using, please call GetConnectedToSession() to establish
    /// a Hyperdrive session for Epic Monitor to join.  After confirming
    /// that the session has been found properly, generate an HyperdriveCommunicator
    /// instance here.  After the application has regained focus, call the
    /// Subscribe() method to subscribe to change events published from
    /// Hyperdrive.
    /// </summary>
    internal class HyperdriveCommunicator: IHyperdriveCommunicator
    {
        #region Public Members
        /// <summary>
        /// Type of Action Event used when hyperdrive state has changed
        /// </summary>
        public event Action<HyperdriveInstance, HyperdriveState> HyperdriveStateChanged;

        /// <summary>
        /// Returns whether this batch has subscribed to Hyperdrive for event notification
        /// </summary>
        public bool SubscribedToHyperdrive
        {
            get
            {
                // The answer comes from the shared HyperdriveStateManager, keyed by Session, so it
                // reflects the latest subscription status the incoming loop applied rather than
                // whether a socket object exists.
                return HyperdriveStateManager.Instance.IsSubscribed(Session);
            }
        }

        /// <summary>
        /// The Hyperdrive session this communicator is connected to
        /// </summary>
        public HyperdriveInstance Session { get; private set; }

        /// <summary>
        /// Returns the near-live hyperdrive context regarding any patients being
        /// opened in Hyperdrive.
        /// </summary>
        internal PatientContext CurrentHyperdrivePatient
        {
            get
            {
                // Read from the same singleton state, so it changes as the incoming loop applies
                // notifications; callers get whatever the manager last recorded for this Session.
                return HyperdriveStateManager.Instance.CurrentHyperdrivePatient(Session);
            }
        }

        /// <summary>
        /// Marks initialization as complete; afterwards all incoming Hyperdrive messages
        /// are processed in the order they were received
        /// </summary>
        public void InitializationComplete()
        {
            // GetNextFilteredIncomingMessage reads this flag under the incoming-queue lock. Once
            // it is true, messages are dequeued in arrival order with no filtering, and
            // IsProcessingHyperdriveMessagesNow starts counting queued messages. Nothing in this
            // class sets it back to false.
            _initComplete = true;
        }

        /// <summary>
        /// Use to generate a connected object (using a popup if necessary) to an existing
        /// Hyperdrive session to.  After, the application has focus once again, call the
        /// Subscribe() method to subscribe to Hyperdrive events.
        /// </summary>
        /// <param name="environment">Specify the GUID of the Epic Environment; Leave blank to use the default</param>
        /// <param name="customerID">Specify the Customer/Tenent ID that owns the Epic Environment; Leave blank to use the default</param>
        /// <param name="timeZone">Specify the time zone of the environment; Leave blank to not specify a time zone</param>
        /// <param name="errorMessageDetails">Out parameter to retrieve error message details</param>
        /// <param name="discoveryMode">How to look for new/existing sessions.  The recommended setting is "LaunchOrFind"</param>
        /// <returns></returns>
        internal static HyperdriveCommunicator GetConnectedToSession(string environment, string customerID, string timeZone,
            out string errorMessageDetails, HyperdriveLauncher.LauncherMode discoveryMode = HyperdriveLauncher.LauncherMode.LaunchOrFind)
        {
            // Created before the try so its LauncherError can be quoted in the error text
            // whichever way the launch fails.
            HyperdriveLauncher launcher = new HyperdriveLauncher();
            // Stays empty on success; on failure callers also get a null communicator, so either
            // can be checked.
            errorMessageDetails = string.Empty;
            HyperdriveInstance foundSession = null;
            try
            {
                // Only the label in the log line depends on customerID; RunLauncher receives the
                // values unchanged.
                string environmentNameForLogging = customerID == "665" ? "Published App" : "Environment";
                HyperdriveConstants.LogMessage($"Attempting to create {discoveryMode} Hyperdrive session configured with:{Environment.NewLine}" +
                    $"\t{environmentNameForLogging}: {environment}{Environment.NewLine}" +
                    $"\tCustomer ID: {customerID}{Environment.NewLine}" +
                    $"\tTime Zone: {timeZone}", TraceEventType.Information);
                // A null result is not an exception here; it is handled after the try with the
                // launcher's own error text.
                foundSession = launcher.RunLauncher(discoveryMode, customerID, environment, timeZone);
            }
            catch (Exception e)
            {
                // Any launch exception ends the call with null, and the message combines the
                // exception text with LauncherError.
                errorMessageDetails = $"Exception launching or finding Hyperdrive session: {e.Message}{Environment.NewLine}\tDetails: {launcher.LauncherError}";
                HyperdriveConstants.LogMessage(errorMessageDetails, TraceEventType.Information);
                return null;
            }

            HyperdriveCommunicator createdCommunicator = null;
            if (foundSession != null)
            {
                HyperdriveConstants.LogMessage("Hyperdrive session discovered! " + Environment.NewLine +
                    $"\tIs New Session? {foundSession.IsNew}{Environment.NewLine}" +
                    "\tURL:  " + foundSession.Url + Environment.NewLine +
                    "\tTopic:  " + foundSession.Topic, TraceEventType.Information);
                // The private constructor already starts both processing loops, so the queues run
                // before Subscribe is called; queued commands still wait for
                // _outgoingMessagesAllowed.
                createdCommunicator = new HyperdriveCommunicator(foundSession);
                // HyperdriveStateManager is one shared instance for every communicator, so this
                // handler is attached per communicator and EpicMonitorNeedsATokenFromHyperdrive
                // ignores requests for other sessions.
                HyperdriveStateManager.Instance.NeedANewToken += createdCommunicator.EpicMonitorNeedsATokenFromHyperdrive;
                // DispatcherTimer raises Tick on the dispatcher of the thread that creates it, so
                // the token timeout only fires if that thread runs a dispatcher loop.
                createdCommunicator._authTokenTimeout = new System.Windows.Threading.DispatcherTimer();
                createdCommunicator._authTokenTimeout.Interval = TimeSpan.FromSeconds(60);  // 60 second timeout for Hyperdrive to send token - it shouldn't have to ask anyone and this is a low bar
                // The timer is not started here; ProcessOutgoingMessage restarts it each time a
                // LoginWithToken command has been posted.
                createdCommunicator._authTokenTimeout.Tick += createdCommunicator._authTokenTimeout_Tick;
            }
            else
            {
                // Reached when the launcher returned no session without throwing;
                // createdCommunicator stays null and is returned as such.
                errorMessageDetails = $"Error launching or finding Hyperdrive session: {launcher.LauncherError}";
                HyperdriveConstants.LogMessage(errorMessageDetails, TraceEventType.Information);
            }

            return createdCommunicator;
        }

        private void _authTokenTimeout_Tick(object sender, EventArgs e)
        {
            // Stopped first so one token request yields one timeout; the next LoginWithToken send
            // starts it again.
            _authTokenTimeout.Stop();
            HyperdriveConstants.LogMessage("Timeout has expired for fetching user auth token.  Now checking if token was received or not.", TraceEventType.Information);
            // The timeout is not acted on here. A synthetic notification goes through the incoming
            // queue, so HyperdriveStateManager judges whether the token arrived on the processing
            // thread, in order with real messages.
            string timeoutMessageJson = GenerateTimeoutMessage();
            lock (_incomingMessageQueue)
            {
                _incomingMessageQueue.Enqueue(timeoutMessageJson);
            }
        }

        private string GenerateTimeoutMessage()
        {
            // Shaped like the wrapper in TriggerSubscriptionFailureMessage: a non-empty Id and a
            // set Event make ProcessIncomingMessage treat it as a notification and hand it to
            // ApplyNewMessageFromHyperdrive. Only EventName is filled, with no topic, timestamp or
            // context.
            NotificationEvent wrapperEvent = new NotificationEvent { EventName = HyperdriveEvent.Timeout.ToString() };
            Notification wrapper = new Notification
            {
                Id = "NotARealEventFromHyperdrive",
                Event = wrapperEvent
            };

            return wrapper.ToString();
        }

        private void EpicMonitorNeedsATokenFromHyperdrive(HyperdriveInstance session)
        {
            // The singleton raises NeedANewToken with the session it concerns; anything not equal
            // to this communicator's Session is ignored.
            if (session != Session)
            {
                return;
            }

            HyperdriveConstants.LogMessage("Requesting token from Hyperdrive for user", TraceEventType.Information);
            // This only queues a LoginWithToken command. It is posted once outgoing messages are
            // allowed, and the 60-second timeout starts after it is posted.
            SendCommand_FetchTokenFromHyperdrive();
        }

        /// <summary>
        /// Will use the current EpicMonitor cert and registered client ID to ask Subspace for an
        /// access token to use with Hyperdrive's REST interface on behalf of the user.
        /// Used internally for automated token refresh.
        /// </summary>
        /// <param name="gettingInitialAccessToken">if true, access token can be null.  Exception thrown if false.</param>
        /// <returns></returns>
        private async Task<string> GetSubspaceAccessToken(bool gettingInitialAccessToken = true)
        {
            // Loops until a non-empty token is obtained. Each attempt uses a client ID that has
            // not been tried yet; if the current ID is invalid or already tried, the method first
            // polls the registry until a different ID appears or WaitForDynamicClientRegistration
            // gives up. On the initial call an empty token just marks the client tested and loops
            // again, while on refresh it throws. The client and certificate that succeed are
            // cached for later refreshes.
            string accessToken = string.Empty;
            X509Certificate2 cert;
            DynamicClient client;

            // Ensure Registry Exists
            if (gettingInitialAccessToken)
            {
                HyperdriveConstants.LogMessage("Checking for dynamic client ID", TraceEventType.Information);

                // On the initial path a missing registry key or certificate throws at once instead
                // of waiting; Subscribe catches and logs this.
                if (!Utilities.RegistryUtils.CheckDynamicClientRegistryKeyExists())
                {
                    throw new Exception("Registry is not setup for Hyperdrive Integration");
                }

                HyperdriveConstants.LogMessage("Checking for dynamic client certificate", TraceEventType.Information);

                cert = Utilities.CertificateUtils.GetEpicMonitorDynamicClientCertificate();

                if (cert == null)
                {
                    throw new Exception("Unable to retrieve any dynamic client certificate installed on the workstation");
                }

                // The ID may be empty, which makes the client invalid; the loop below then waits
                // for a registration rather than failing.
                client = GetSavedDynamicClient();

                if (client.IsValid)
                {
                    HyperdriveConstants.LogMessage("Found existing dynamic client for environment: " + ServiceLayer.Instance.EnvironmentGUID + "    -    " + client.ID, TraceEventType.Information);
                }
            }
            else 
            {
                // The refresh path reuses what the last successful call cached, so it depends on
                // one initial call having succeeded on this instance.
                if (_dynamicClient == null || !_dynamicClient.IsValid || _dynamicClientCert == null)
                {
                    throw new Exception("This shouldn't happen, but our cached dynamic client / certificate is somehow unavailable");
                }

                cert = _dynamicClientCert;
                client = _dynamicClient;
                // Clearing the flag lets the cached ID be tried once more before any wait for a
                // new registration.
                client.HasBeenTested = false;
            }

            while (string.IsNullOrEmpty(accessToken))
            {
                // HasBeenTested is true only after a token request with this ID has been made, and
                // the outer loop only repeats when that request returned no token, so the inner
                // wait looks for a different ID.
                if (!client.IsValid || client.HasBeenTested)
                {
                    // Waiting example: the current ID was tried and failed, and no new ID is
                    // saved. Each pass sleeps one second; once more than a minute has passed with
                    // no matching process running, WaitForDynamicClientRegistration returns false
                    // and this throws. While such a process runs, the wait can last up to an hour.
                    Stopwatch waitingTimer = Stopwatch.StartNew();
                    // Throttles logging during the wait: the first message comes after 30 seconds,
                    // then one every 30 seconds, instead of one per one-second poll.
                    TimeSpan nextLogEvent = TimeSpan.FromSeconds(30);
                    while (!client.IsValid || client.HasBeenTested)
                    {
                        if (nextLogEvent < waitingTimer.Elapsed)
                        {
                            HyperdriveConstants.LogMessage("Waiting for a new dynamic client to be registered", TraceEventType.Information);
                            nextLogEvent += TimeSpan.FromSeconds(30);
                        }
                        if (!WaitForDynamicClientRegistration(waitingTimer))
                        {
                            throw new Exception("No dynamic client registered for this environment/workstation.");
                        }
                        DynamicClient potentialNewClient = GetSavedDynamicClient();
                        // Only a changed ID replaces the client. The new DynamicClient has
                        // HasBeenTested false, which ends the inner wait once its ID is valid.
                        // Reading the same ID again keeps waiting.
                        if (client.ID != potentialNewClient.ID)
                        {
                            client = potentialNewClient;
                            HyperdriveConstants.LogMessage("New dynamic client discovered for environment: " + ServiceLayer.Instance.EnvironmentGUID + "    -    " + client.ID, TraceEventType.Information);
                        }
                    }
                    waitingTimer.Stop();
                }

                HyperdriveConstants.LogMessage($"Attempting to get Subspace access token", TraceEventType.Information);

                // The 'as' cast yields null for any other result type, so a failed retrieval
                // becomes an empty token rather than an exception. The request uses the shared
                // HttpCommunicationClient and the session's Url.
                var result = await AuthActions.RetrieveToken(client.ID, cert, Session.Url, HttpCommunicationClient) as RetrieveTokenGoodResult;
                accessToken = result?.AccessToken;
                if (!string.IsNullOrEmpty(accessToken))
                { 
                    HyperdriveConstants.LogMessage("Scopes on received token: " + result?.Scopes, TraceEventType.Information);
                }
                // Marked even on success; the refresh path clears it again before its next
                // attempt.
                client.HasBeenTested = true;

                // On refresh an empty token throws at once. On the initial call the loop goes
                // round, and because the client is now tested it waits for a new ID.
                if (string.IsNullOrEmpty(accessToken) && !gettingInitialAccessToken)
                {
                    throw new Exception("Unable to acquire a new access token from Subspace");
                }
            }

            HyperdriveConstants.LogMessage("Subspace access token received", TraceEventType.Information);
            // Cached only after success; the refresh branch above requires both to be present.
            _dynamicClient = client;
            _dynamicClientCert = cert;
            return accessToken;
        }

        private DynamicClient GetSavedDynamicClient()
        {
            // A new object on each call, so HasBeenTested starts false. An environment with no
            // registered client gives an ID that makes IsValid false.
            return new DynamicClient
            {
                ID = Utilities.RegistryUtils.GetDynamicClientForEnvironment(ServiceLayer.Instance.EnvironmentGUID),
                HasBeenTested = false
            };
        }

        private bool WaitForDynamicClientRegistration(Stopwatch waitForDynamicClientRegistrationTimer)
        {
            // The one-second sleep paces the registry polling in GetSubspaceAccessToken and blocks
            // the calling thread while it runs.
            Thread.Sleep(1000);
            var processes = Process.GetProcessesByName("Hyperdrive");
            // After one minute the wait continues only while a process with the given name exists;
            // after one hour it ends regardless. Example: at 61 seconds with no such process this
            // returns false.
            if (waitForDynamicClientRegistrationTimer.Elapsed > TimeSpan.FromMinutes(1) &&
                (processes == null || processes.Length == 0))
            {
                return false;
            }
            if (waitForDynamicClientRegistrationTimer.Elapsed > TimeSpan.FromHours(1))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Send Reset Inactivity command to the Hyperdrive session this communicator has subscribed to
        /// </summary>
        public void SendCommand_ResetInactivity()
        {
            // Like every SendCommand_* method, this only enqueues; OutgoingMessageProcessingLoop
            // posts it later.
            SendCommand(HyperdriveEvent.InactivityTimerReset);
        }

        /// <summary>
        /// Send the Secure command to the hyperdrive session this communicator has subscribed to
        /// </summary>
        internal void SendCommand_Secure()
        {
            throw new NotImplementedException("It's a neat idea for the future, but Hyperdrive Secure is not supported from Epic Monitor at this time");
        }

        /// <summary>
        /// Send the Logout command to the hyperdrive session this communicator has subscribed to
        /// </summary>
        internal void SendCommand_Logout()
        {
            throw new NotImplementedException("It's a neat idea for the future, but Hyperdrive Logout is not supported from Epic Monitor at this time");
        }

        /// <summary>
        /// Send the shutdown command to the Hyperdrive session this communicator has subscribed to
        /// </summary>
        public void SendCommand_Shutdown()
        {
            SendCommand(HyperdriveEvent.Shutdown);
        }

        /// <summary>
        /// Can be sent at any time to request an open of the specified patient in Hyperdrive.
        /// This command will be queued if this service client doesn't believe the hyperdrive session
        /// has acquired the right auth token yet.
        /// The values in activityDescriptor and viewParameters are passed to Hyperdrive which uses them
        /// to open the right workspace targeting a particular activity or global workspace.
        /// When no activityDescriptor is given, a default descriptor is used and viewParameters is cleared.
        /// </summary>
        /// <param name="patientID">Epic encrypted ID (a "HashedPatientID") of the patient to open in Hyperdrive</param>
        /// <param name="encounterDAT">Encounter identifier to specify the encounter to go to, if any</param>
        /// <param name="activityDescriptor">Defaults to "MR_CHART_REDIRECTOR" without an encounter, "IP_PAT_LIST_REDIRECTOR" with one</param>
        /// <param name="viewParameters">Defaults to null</param>
        /// <param name="patientIDToClose">Epic encrypted ID (a "HashedPatientID") of the patient to close in Hyperdrive, if any.</param>
        public void SendCommand_PatientOpen(string patientID, string encounterDAT, string activityDescriptor = "", Dictionary<string, object> viewParameters = null, string patientIDToClose = "")
        {
            // Defaulting depends only on encounterDAT. Example: no descriptor and an empty
            // encounterDAT give MR_CHART_REDIRECTOR, while a non-empty encounterDAT gives
            // IP_PAT_LIST_REDIRECTOR. In both cases any supplied viewParameters are dropped, so
            // they only travel with an explicit activityDescriptor.
            if (string.IsNullOrEmpty(activityDescriptor))
            {
                if (string.IsNullOrEmpty(encounterDAT))
                {
                    activityDescriptor = DEFAULT_CHART_DESCRIPTOR;
                    viewParameters = null;
                }
                else
                {
                    activityDescriptor = DEFAULT_ACTIVITY_DESCRIPTOR;
                    viewParameters = null;
                }
            }

            PatientContext patientToOpen = new PatientContext
            {
                PatientID = patientID,
                EncounterDAT = encounterDAT,
            };
            PatientContext patientToClose = null;
            // No close context is built when patientIDToClose is empty or equals patientID; for
            // example, opening X with X to close sends only the open.
            if (!string.IsNullOrEmpty(patientIDToClose) && patientIDToClose != patientID)
            {
                patientToClose = new PatientContext
                {
                    PatientID = patientIDToClose,
                };
            }
            // PreferExistingOpenWorkspaceOverNewWorkspace is set to true for every open sent from
            // this method.
            PatientOpenContext patientContext = new PatientOpenContext
            {
                Patient = patientToOpen,
                PatientToClose = patientToClose,
                ActivityDescriptor = activityDescriptor,
                ViewParameters = viewParameters,
                PreferExistingOpenWorkspaceOverNewWorkspace = true,
            };
            HyperdriveConstants.LogMessage($"Queueing patient open request with context {patientContext}", TraceEventType.Information);
            // patientToOpen travels with the queued command so that, once posted, its opening can
            // be recorded against the sent notification's Id. Queuing it also drops any earlier
            // patient open still waiting.
            SendCommand(HyperdriveEvent.PatientOpenInternal, patientContext.ToString(), patientToOpen);
        }

        private void SendCommand_FetchTokenFromHyperdrive()
        {
            // The context carries only the application value; after posting, the notification's Id
            // goes to SetAuthTokenRequestState.
            SendCommand(HyperdriveEvent.LoginWithToken, 
                new UserWithTokenRequestContext
                {
                    Application = Epic.Clinical.ICU.ICUMonitor.Utilities.EpicApplication.IpViewer,
                }.ToString());
        }

        /// <summary>
        /// Send the patient close command to the Hyperdrive session this communicator has subscribed to
        /// </summary>
        /// <param name="patientID">Epic encrypted ID (a "HashedPatientID") of the patient to close in Hyperdrive</param>
        public void SendCommand_PatientClose(string patientID)
        {
            // Only the patient ID is set on the close context; no encounter is given.
            PatientCloseContext closeContext = new PatientCloseContext
            {
                Patient = new PatientContext
                {
                    PatientID = patientID,
                }
            };
            SendCommand(HyperdriveEvent.PatientClose, closeContext.ToString());
        }

        /// <summary>
        /// Send the position or maximize command to the Hyperdrive session this communicator has subscribed to
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="maximize"></param>
        public void SendCommand_MoveWindow(int left, int top, int width, int height, bool maximize = false)
        {
            // Serialized with ToString into the command context, like the other command contexts.
            MoveWindowContext moveContext = new MoveWindowContext(left, top, width, height, maximize);
            SendCommand(HyperdriveEvent.MoveHyperdriveWindow, moveContext.ToString());
        }

        #endregion

        #region Private Members        

        /// <summary>
        /// Set by ProcessIncomingMessage and cleared by IncomingMessageProcessingLoop, both on the
        /// incoming loop's thread; it lets several messages in one batch produce a single
        /// state-changed event.
        /// </summary>
        private bool _hyperdriveStateHasChanged;

        /// <summary>
        /// Guards _sessionSocket during subscribe, the token refresh check and CleanSocket.
        /// </summary>
        private object _socketLock = new object();

        private HyperdriveSocket _sessionSocket;
        /// <summary>
        /// Reentrancy guard for CleanSocket. A C# lock can be re-entered by the same thread, so
        /// this flag, not the lock, stops a nested call from disconnecting the socket again.
        /// </summary>
        private bool _closingSocket;

        /// <summary>
        /// Holds raw JSON strings from the socket plus the synthetic timeout and failure
        /// notifications. The queue object itself is the lock for every access, and it is set to
        /// null when the incoming loop ends.
        /// </summary>
        private Queue<string> _incomingMessageQueue = new Queue<string>();
        /// <summary>
        /// Cancelled by Dispose; the incoming loop checks it between its 100 ms polls.
        /// </summary>
        private CancellationTokenSource _incomingMessageQueueKeepAlive = new CancellationTokenSource();
        /// <summary>
        /// True while the incoming loop works through a batch; IsProcessingHyperdriveMessagesNow
        /// reads it.
        /// </summary>
        private bool _isProcessingIncomingMessage;

        /// <summary>
        /// Created in GetConnectedToSession, restarted after each LoginWithToken send, and stopped
        /// by its own Tick.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _authTokenTimeout;

        /// <summary>
        /// One queued command: the event, its serialized context, and, for patient opens, the
        /// patient to record once it is sent.
        /// </summary>
        private class OutgoingMessageArgs
        {
            public HyperdriveEvent CommandName { get; set; }
            public PatientContext PatientToOpen { get; set; }
            public string Context { get; set; } = string.Empty;
        }
        /// <summary>
        /// Locked on itself, like the incoming queue: SendCommand adds to it and
        /// GetNextOutgoingMessage removes from it.
        /// </summary>
        private Queue<OutgoingMessageArgs> _outgoingMessageQueue = new Queue<OutgoingMessageArgs>();
        private object _outgoingMessagesAllowedLock = new object();
        /// <summary>
        /// False until a subscription status reports success; Subscribe, Unsubscribe and
        /// ReplaceSubspaceToken clear it. The lock is also held for the whole drain in
        /// OutgoingMessageProcessingLoop, so clearing the flag waits for any batch of sends in
        /// progress to finish.
        /// </summary>
        private bool _outgoingMessagesAllowed;
        /// <summary>
        /// Cancelled by Dispose. When the outgoing loop exits it nulls its queue, and the incoming
        /// loop waits for that before clearing Session.
        /// </summary>
        private CancellationTokenSource _outgoingMessageQueueKeepAlive = new CancellationTokenSource();
        /// <summary>
        /// Patient opens are sent at least 1.5 seconds apart. Because the last-sent time starts at
        /// DateTime.MinValue, the first open is never held back.
        /// </summary>
        private static readonly TimeSpan _minimumDelayBetweenPatientOpenInternalMessages = TimeSpan.FromSeconds(1.5);
        private DateTime _lastSentPatientOpenInternalMessage = DateTime.MinValue;

        /// <summary>
        /// Static, so one client serves every communicator. Redirects are not followed, so a 3xx
        /// reply reaches callers as a non-success status and takes their failure path.
        /// </summary>
        private static HttpClient HttpCommunicationClient { get; set; } = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        private string _subspaceToken = string.Empty;
        /// <summary>
        /// _subspaceToken authorizes commands and subscription requests. _pendingNewSubspaceToken
        /// holds a refreshed token from just before the resubscribe is sent until a subscription
        /// success on the socket promotes it, and it is cleared on any failure of that attempt.
        /// </summary>
        private string _pendingNewSubspaceToken = string.Empty;
        private const string DEFAULT_ACTIVITY_DESCRIPTOR = "IP_PAT_LIST_REDIRECTOR";
        private const string DEFAULT_CHART_DESCRIPTOR = "MR_CHART_REDIRECTOR";
        /// <summary>
        /// Handle of the 50-minute refresh job. Subscribe ends an existing job before adding a new
        /// one, and Dispose ends it too.
        /// </summary>
        private ScheduledBackgroundJobKey _subspaceTokenRefresher;
        /// <summary>
        /// The last dynamic client and certificate that produced a token; only the refresh path of
        /// GetSubspaceAccessToken reads them.
        /// </summary>
        private DynamicClient _dynamicClient;
        private X509Certificate2 _dynamicClientCert;
        private bool _initComplete;

        /// <summary>
        /// A client ID read from the registry, plus whether a token request has already been made
        /// with it.
        /// </summary>
        private class DynamicClient
        {
            internal bool IsValid { get { return !string.IsNullOrEmpty(ID); } }
            internal string ID { get; set; }
            /// <summary>
            /// Set after each token attempt; while it is true, GetSubspaceAccessToken waits for a
            /// different ID.
            /// </summary>
            internal bool HasBeenTested { get; set; }
        }
        
        private HyperdriveCommunicator(HyperdriveInstance session)
        {
            // Both loops start here as LongRunning tasks and run until Dispose cancels their
            // tokens. CancellationToken.None only means the start itself cannot be cancelled.
            Session = session;
            Task.Factory.StartNew(IncomingMessageProcessingLoop, CancellationToken.None, TaskCreationOptions.DenyChildAttach | TaskCreationOptions.LongRunning, TaskScheduler.Default);
            Task.Factory.StartNew(OutgoingMessageProcessingLoop, CancellationToken.None, TaskCreationOptions.DenyChildAttach | TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        /// <summary>
        /// Disposes this object.  This will cleanup the object, shutting down communications
        /// and stopping any event processing that is occurring.  Afterwards, the object should no
        /// longer be used.
        /// </summary>
        public void Dispose()
        {
            HyperdriveConstants.LogMessage("Disposing HyperdriveCommunicator", TraceEventType.Information);
            // Ending the refresh job first stops further scheduled resubscriptions for this
            // session.
            if (_subspaceTokenRefresher != null)
            {
                ScheduledBackgroundJobManager.Instance.EndJob(_subspaceTokenRefresher);
            }
            // Besides closing the socket, CleanSocket resets this session's state in
            // HyperdriveStateManager.
            CleanSocket();

            // Both incoming and outgoing message queues will need to empty-out -- and there could be a lag
            // between us cancelling and the queue processing stopping.
            _incomingMessageQueueKeepAlive.Cancel();
            // After cancellation, the incoming loop waits for the outgoing loop to release its
            // queue before setting Session to null, so Session can still be read briefly after
            // Dispose returns.
            _outgoingMessageQueueKeepAlive.Cancel();
        }

        /// <summary>
        /// Clear the mark as reviewed state for this communicator
        /// </summary>
        public void ClearMarkedAsReviewed()
        {
            // Delegates to the shared state for this Session; nothing is sent to the session.
            HyperdriveStateManager.Instance.ClearMarkAsReviewedState(Session);
        }

        private object ReplaceSubspaceToken(object unused)
        {
            // Run every 50 minutes by the background job. It blocks on each task with Wait instead
            // of awaiting, ignores its argument and always returns null. Every failure path queues
            // the synthetic subscription failure rather than throwing.
            string newToken = null;

            HyperdriveConstants.LogMessage("Starting ReplaceSubspaceToken task", TraceEventType.Information);
            if (Session == null || string.IsNullOrEmpty(Session.Url) || string.IsNullOrEmpty(Session.Topic))
            {
                HyperdriveConstants.LogMessage("No valid Hyperdrive session detected", TraceEventType.Information);
                TriggerSubscriptionFailureMessage();
                return null;
            }


            lock (_socketLock)
            {
                // The resubscription below must name the existing socket's endpoint, so a missing
                // or disconnected socket is reported as failure before any token is requested.
                if (_sessionSocket?.Status != SocketStatus.Connected)
                {
                    HyperdriveConstants.LogMessage($"Cannot replace Subspace token if integration has already failed", TraceEventType.Information);
                    TriggerSubscriptionFailureMessage();
                    return null;
                }
            }

            try
            {
                lock (_outgoingMessagesAllowedLock)
                {
                    // Outgoing commands stop before the token changes. They resume only when
                    // ProcessIncomingMessage sees the subscription success that promotes the new
                    // token.
                    _outgoingMessagesAllowed = false;
                }
                HyperdriveConstants.LogMessage($"Stopping outgoing communication with Subspace during token replacement", TraceEventType.Information);
                // Passing false selects the refresh path: the cached client and certificate are
                // used, and an empty token throws instead of starting a wait for a new
                // registration.
                Task<string> tokenTask = GetSubspaceAccessToken(false);
                tokenTask.Wait();
                newToken = tokenTask.Result;
            }
            catch (Exception e)
            {
                HyperdriveConstants.LogMessage("Critical failure getting an access token for Subspace:  " + e.Message, TraceEventType.Information);
                TriggerSubscriptionFailureMessage();
                return null;
            }

            HttpResponseMessage response = null;
            try
            {
                // GetSubscriptionRequest fills the endpoint field with the open socket's endpoint
                // and authorizes with newToken rather than _subspaceToken.
                HttpRequestMessage request = GetSubscriptionRequest(true, newToken);
                HyperdriveConstants.LogMessage("Sending web request to resubcribe to Hyperdrive events", TraceEventType.Information);
                // Set before sending, so the pending token is already in place if the incoming
                // loop processes the socket's subscription success before this thread resumes.
                _pendingNewSubspaceToken = newToken;
                Task<HttpResponseMessage> sendTask = HttpCommunicationClient.SendAsync(request);
                sendTask.Wait();
                response = sendTask.Result;
                HyperdriveConstants.LogMessage($"Response to resubscription attempt: {response.StatusCode} - {response.ReasonPhrase}", TraceEventType.Information);
            }
            catch (Exception e)
            {
                HyperdriveConstants.LogMessage("Failure attempting to send resubscribe request: " + e.Message + " " + (e.InnerException != null ? e.InnerException.Message : string.Empty) + " ", TraceEventType.Information);
                TriggerSubscriptionFailureMessage();
                _pendingNewSubspaceToken = string.Empty;
                return null;
            }

            try
            {
                if (response.IsSuccessStatusCode)
                {
                    Task<string> readTask = response.Content.ReadAsStringAsync();
                    readTask.Wait();
                    string messageContents = readTask.Result;
                    // The reply's endpoint property is looked up by the name in SubPropertyNames.
                    // The socket in use stays the old one, so any other endpoint is treated as
                    // failure.
                    string newSocketUrl = JToken.Parse(messageContents)[HyperdriveConstants.SubPropertyNames[SubscriptionRequestPropertyNames.CommunicationEndpoint]].ToString();
                    if (newSocketUrl.Trim() != _sessionSocket.Endpoint.Trim())
                    {
                        HyperdriveConstants.LogMessage("Could not complete resubscription for existing socket endpoint", TraceEventType.Error);
                        TriggerSubscriptionFailureMessage();
                        _pendingNewSubspaceToken = string.Empty;
                        return null;
                    }
                }
                else
                {
                    HyperdriveConstants.LogMessage($"Resubscription attempt failed.  Response to request was not success: {response.StatusCode} - {response.ReasonPhrase}", TraceEventType.Information);
                    TriggerSubscriptionFailureMessage();
                    _pendingNewSubspaceToken = string.Empty;
                    return null;
                }
            }
            catch (Exception e)
            {
                HyperdriveConstants.LogMessage("Failure attempting to resubscribe to Hyperdrive events with a new access token: " + e.Message, TraceEventType.Information);
                TriggerSubscriptionFailureMessage();
                _pendingNewSubspaceToken = string.Empty;
                return null;
            }

            // _subspaceToken is replaced when the subscription status notification arrives in ProcessIncomingMessage
            return null;
        }

        /// <summary>
        /// Subscribes to Hyperdrive event notifications.  After calling, please call the SubscribedToHyperdrive
        /// property to see if the integration has fully succeeded or not.
        /// </summary>
        /// <returns></returns>
        public async Task Subscribe()
        {
            // Order matters here. Outgoing commands are stopped, a token is obtained (which may
            // mean waiting up to an hour for a client registration), the refresh job is scheduled,
            // any stale socket is cleaned, and then the subscribe request is posted and a socket
            // opened on the returned endpoint. Apart from the session check and the
            // already-connected check, failures are logged and end the call without throwing.
            HyperdriveConstants.LogMessage("Starting Subscribe task", TraceEventType.Information);
            if (Session == null || string.IsNullOrEmpty(Session.Url) || string.IsNullOrEmpty(Session.Topic))
            {
                throw new Exception("No valid Hyperdrive session to subscribe to");
            }

            HttpResponseMessage response = null;
            try
            {
                lock (_outgoingMessagesAllowedLock)
                {
                    _outgoingMessagesAllowed = false;
                }
                // Passing true allows waiting for a registration when the saved client is missing
                // or rejected.
                _subspaceToken = await GetSubspaceAccessToken(true);
                
                // The token is renewed every 50 minutes, starting only after the first token has
                // been obtained. A refresher from an earlier subscribe is ended first.
                if (_subspaceTokenRefresher != null)
                {
                    ScheduledBackgroundJobManager.Instance.EndJob(_subspaceTokenRefresher);
                }
                CreateScheduledBackgroundJobArgs subspaceTokenRefresherScheduler = new CreateScheduledBackgroundJobArgs
                {
                    ExecutionInterval = TimeSpan.FromMinutes(50),
                    RunMethod = ReplaceSubspaceToken,
                };
                // Each run calls ReplaceSubspaceToken with the scheduler's argument, which that
                // method ignores.
                _subspaceTokenRefresher = ScheduledBackgroundJobManager.Instance.AddJob(subspaceTokenRefresherScheduler);
            }
            catch (Exception e)
            {
                HyperdriveConstants.LogMessage("Critical failure getting an access token for Subspace:  " + e.Message, TraceEventType.Information);
                return;
            }

            lock (_socketLock)
            {
                if (_sessionSocket != null && _sessionSocket.Status == SocketStatus.Connected)
                {
                    throw new Exception("Already subscribed to Hyperdrive session");
                }
                // A socket that exists but is not connected is removed, so GetSubscriptionRequest
                // sends an empty endpoint and the reply assigns a new one.
                if (_sessionSocket != null)
                {
                    CleanSocket();
                }
            }

            try
            {
                // No token argument is passed, so the _subspaceToken just obtained authorizes the
                // request.
                HttpRequestMessage request = GetSubscriptionRequest();
                HyperdriveConstants.LogMessage("Sending web request to subcribe to Hyperdrive events", TraceEventType.Information);
                response = await HttpCommunicationClient.SendAsync(request);
                HyperdriveConstants.LogMessage($"Response to subscription attempt: {response.StatusCode} - {response.ReasonPhrase}", TraceEventType.Information);
            }
            catch (Exception e)
            {
                HyperdriveConstants.LogMessage("Failure attempting to send subscribe request: " + e.Message + " " + (e.InnerException != null ? e.InnerException.Message : string.Empty) + " ", TraceEventType.Information);
                return;
            }

            try
            {
                if (response.IsSuccessStatusCode)
                {
                    string messageContents = await response.Content.ReadAsStringAsync();
                    // If the endpoint property is missing, ToString on the null token throws; the
                    // catch below logs it and cleans the socket.
                    string newSocketUrl = JToken.Parse(messageContents)[HyperdriveConstants.SubPropertyNames[SubscriptionRequestPropertyNames.CommunicationEndpoint]].ToString();
                    if (!string.IsNullOrEmpty(newSocketUrl))
                    {
                        lock (_socketLock)
                        {
                            // The socket delivers each message to
                            // _sessionSocket_MessageFromHyperdrive and reports closure to
                            // _sessionSocket_SocketClosed. Outgoing commands still wait until a
                            // subscription status arrives over it.
                            _sessionSocket = HyperdriveSocket.ConnectToEndpoint(newSocketUrl, _sessionSocket_MessageFromHyperdrive, _sessionSocket_SocketClosed);
                            if (_sessionSocket != null && _sessionSocket.Status == SocketStatus.Connected)
                            {
                                HyperdriveConstants.LogMessage("Socket established for endpoint: " + newSocketUrl, TraceEventType.Information);
                            }
                            else
                            {
                                HyperdriveConstants.LogMessage("Failed to setup socket for endpoint: " + newSocketUrl, TraceEventType.Error);
                                // A socket that did not connect is removed, which also resets the
                                // session's shared state.
                                CleanSocket();
                            }
                        }
                    }
                    else
                    {
                        HyperdriveConstants.LogMessage("Did not receive a valid endpoint to use for receiving Hyperdrive events", TraceEventType.Error);
                    }
                }
                else
                {
                    HyperdriveConstants.LogMessage($"Subscription attempt failed.  Response to request was not success: {response.StatusCode} - {response.ReasonPhrase}", TraceEventType.Information);
                }
            }
            catch (Exception e)
            {
                HyperdriveConstants.LogMessage("Failure attempting to setup socket to receive subscribed events: " + e.Message, TraceEventType.Information);
                CleanSocket();
            }
        }

        /// <summary>
        /// Unsubscribes from Hyperdrive event notifications.  After calling, SubscribedToHyperdrive will always return false.
        /// </summary>
        public async void Unsubscribe()
        {
            // Only posts the unsubscribe request and stops outgoing commands; the socket is left
            // open. ProcessIncomingMessage cleans it up if a later subscription status reports not
            // subscribed. Because the method is async void, callers cannot await it or observe its
            // exceptions.
            lock (_socketLock)
            {
                if (_sessionSocket == null)
                {
                    HyperdriveConstants.LogMessage("Not currently subscribed to any events.  Unable to unsubscribe.", TraceEventType.Warning);
                    return;
                }
            }

            try
            {
                lock (_outgoingMessagesAllowedLock)
                {
                    _outgoingMessagesAllowed = false;
                }
                // With subscribe set to false, the form names the current socket's endpoint and
                // uses the current _subspaceToken.
                HttpRequestMessage request = GetSubscriptionRequest(false);
                HyperdriveConstants.LogMessage("Sending web request to unsubcribe from Hyperdrive events", TraceEventType.Information);
                var response = await HttpCommunicationClient.SendAsync(request);
                HyperdriveConstants.LogMessage($"Response to unsubscription attempt: {response.StatusCode} - {response.ReasonPhrase}", TraceEventType.Information);
            }
            catch (Exception e)
            {
                HyperdriveConstants.LogMessage("Failure attempting to send unsubscribe request: " + e.Message, TraceEventType.Information);
            }
        }

        private HttpRequestMessage GetSubscriptionRequest(bool subscribe = true, string accessToken = "")
        {
            // Builds a form-encoded POST to Session.Url with mode, trimmed topic, the full event
            // list, transport "websocket" and endpoint. Example: the first Subscribe has no
            // socket, so it sends mode=subscribe with an empty endpoint; ReplaceSubspaceToken has
            // a socket, so its endpoint is repeated. The bearer token is accessToken when given,
            // otherwise _subspaceToken.
            var formContent = new Dictionary<string, string>();
            formContent[HyperdriveConstants.SubPropertyNames[SubscriptionRequestPropertyNames.Mode]] = subscribe ? "subscribe" : "unsubscribe";
            formContent[HyperdriveConstants.SubPropertyNames[SubscriptionRequestPropertyNames.Topic]] = Session.Topic.Trim();
            formContent[HyperdriveConstants.SubPropertyNames[SubscriptionRequestPropertyNames.Events]] = HyperdriveConstants.AllSubEvents;
            formContent[HyperdriveConstants.SubPropertyNames[SubscriptionRequestPropertyNames.CommunicationType]] = "websocket";
            formContent[HyperdriveConstants.SubPropertyNames[SubscriptionRequestPropertyNames.CommunicationEndpoint]] = subscribe ? (string.IsNullOrEmpty(_sessionSocket?.Endpoint) ? string.Empty : _sessionSocket?.Endpoint) : _sessionSocket?.Endpoint;

            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, Session.Url.Trim())
            {
                Content = new FormUrlEncodedContent(formContent),
                Headers = { { "Authorization", "Bearer " + (string.IsNullOrEmpty(accessToken) ? _subspaceToken : accessToken) } }
            };
            return request;
        }

        private string SendCommand_Core(OutgoingMessageArgs args)
        {
            // Each command is its own POST to Session.Url, carrying a JSON Notification body and
            // the current _subspaceToken; GetCommandRequestContent gives it a new Id.
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, new Uri(Session.Url));
            request.Headers.Add("Authorization", "Bearer " + _subspaceToken);

            Notification notification = GetCommandRequestContent(HyperdriveConstants.SubEventNames[args.CommandName], args.Context);
            request.Content = new StringContent(notification.ToString(), Encoding.UTF8, "application/json");

            HyperdriveConstants.LogMessage($"Sending web request to {args.CommandName} Hyperdrive", TraceEventType.Information);
            var communicateTask = HttpCommunicationClient.SendAsync(request);
            communicateTask.Wait(); // Block to ensure that commands arrive in order
            HyperdriveConstants.LogMessage($"Response to {args.CommandName} attempt: {communicateTask.Result.StatusCode} - {communicateTask.Result.ReasonPhrase}", TraceEventType.Information);
            // A rejected command does not throw; it queues the synthetic subscription failure for
            // the incoming loop to apply.
            if (!communicateTask.Result.IsSuccessStatusCode)
            {
                HyperdriveConstants.LogMessage("Subspace/Hyperdrive did not accept our command.  Terminating client integration.", TraceEventType.Information);
                TriggerSubscriptionFailureMessage();
            }

            return notification.Id;  // For patient open, we want to record a registration of this event we've sent
        }

        private void SendCommand(HyperdriveEvent commandName, string context = "", PatientContext patientToOpen = null)
        {
            lock (_outgoingMessageQueue)
            {
                // Only PatientOpenInternal is deduplicated: a new open removes every queued open
                // and keeps other commands in order. Example: [Open A, MoveWindow] plus Open C
                // becomes [MoveWindow, Open C].
                if (commandName == HyperdriveEvent.PatientOpenInternal && _outgoingMessageQueue.Count > 0)
                {
                    RemoveExistingPatientOpenInternalMessages();
                }
                _outgoingMessageQueue.Enqueue(new OutgoingMessageArgs { CommandName = commandName, Context = context, PatientToOpen = patientToOpen });
            }
        }

        private void RemoveExistingPatientOpenInternalMessages()
        {
            // Rebuilds the queue in place under the caller's lock and keeps the original order of
            // everything retained.
            Queue<OutgoingMessageArgs> newQueue = new Queue<OutgoingMessageArgs>();
            while (_outgoingMessageQueue.Count > 0)
            {
                var next = _outgoingMessageQueue.Dequeue();
                if (next.CommandName != HyperdriveEvent.PatientOpenInternal)
                {
                    newQueue.Enqueue(next);
                }
                else
                {
                    HyperdriveConstants.LogMessage($"Filtering out queued patient open request for patient {next.PatientToOpen.PatientID} because we have a newer patient open request to queue", TraceEventType.Information);
                }
            }

            while (newQueue.Count > 0)
            {
                _outgoingMessageQueue.Enqueue(newQueue.Dequeue());
            }
        }

        private void OutgoingMessageProcessingLoop()
        {
            // Polls every 100 ms. The allowed-lock is held while the whole queue drains, and each
            // send blocks until its HTTP reply arrives, so commands go out strictly one after
            // another.
            while (!_outgoingMessageQueueKeepAlive.IsCancellationRequested)
            {
                lock (_outgoingMessagesAllowedLock)
                {
                    if (_outgoingMessagesAllowed)
                    {
                        // Draining stops when the queue is empty or when GetNextOutgoingMessage
                        // holds back a patient open that came too soon; everything behind that
                        // open waits as well.
                        for (OutgoingMessageArgs nextMessage = GetNextOutgoingMessage(); nextMessage != null; nextMessage = GetNextOutgoingMessage())
                        {
                            ProcessOutgoingMessage(nextMessage);
                        }
                    }
                }

                Thread.Sleep(100);
            }

            // Nulling the queue is the signal IncomingMessageProcessingLoop waits for before it
            // clears Session.
            _outgoingMessageQueue.Clear();
            _outgoingMessageQueue = null;
        }

        private void ProcessOutgoingMessage(OutgoingMessageArgs nextMessage)
        {
            try
            {
                string eventId = string.Empty;
                // Only the six command types listed here are posted. Any other type throws, and
                // the catch below drops it so the loop can continue.
                switch (nextMessage.CommandName)
                {
                    case HyperdriveEvent.Shutdown:
                    case HyperdriveEvent.PatientClose:
                    case HyperdriveEvent.InactivityTimerReset:
                    case HyperdriveEvent.MoveHyperdriveWindow:
                        SendCommand_Core(nextMessage);
                        break;
                    case HyperdriveEvent.PatientOpenInternal:
                        eventId = SendCommand_Core(nextMessage);
                        // The opening is recorded with the Id of the notification just sent. The
                        // timestamp is taken after the blocking send, so the 1.5-second gap runs
                        // from the moment the previous open was answered.
                        HyperdriveStateManager.Instance.SetPatientOpeningStatus(Session, nextMessage.PatientToOpen, eventId);
                        _lastSentPatientOpenInternalMessage = DateTime.UtcNow;
                        break;
                    case HyperdriveEvent.LoginWithToken:
                        eventId = SendCommand_Core(nextMessage);
                        HyperdriveStateManager.Instance.SetAuthTokenRequestState(Session, eventId);
                        // Stop and then Start restart the 60-second countdown, so only the most
                        // recent token request is timed.
                        _authTokenTimeout.Stop();
                        _authTokenTimeout.Start();
                        break;
                    default:
                        //HyperdriveEvent.Login, HyperdriveEvent.Logout, HyperdriveEvent.Secured, HyperdriveEvent.PatientOpen, HyperdriveEvent.MarkAsReviewed, HyperdriveEvent.UserContextChanged are most obvious examples
                        throw new NotImplementedException($"{nextMessage.CommandName} is not a valid outgoing message type to send to Hyperdrive");
                }
            }
            catch (Exception)
            {
                // We can swallow HTTP errors here since we're handling logging/notification for that in SendCommand_Core.  This is for other notification types that are not yet implemented.
            }
        }

        private OutgoingMessageArgs GetNextOutgoingMessage()
        {
            OutgoingMessageArgs nextMessage = null;
            lock (_outgoingMessageQueue)
            {
                if (_outgoingMessageQueue.Count > 0)
                {
                    // The head is peeked first so a held-back open keeps its place. Example: with
                    // the previous open sent at t=0 and a new open at the head at t=1.0 s, this
                    // returns null, and the open is retried on later 100 ms passes until t reaches
                    // 1.5 s.
                    nextMessage = _outgoingMessageQueue.Peek();
                    if (nextMessage.CommandName == HyperdriveEvent.PatientOpenInternal && DateTime.UtcNow - _lastSentPatientOpenInternalMessage < _minimumDelayBetweenPatientOpenInternalMessages)
                    {
                        return null;
                    }
                    nextMessage = _outgoingMessageQueue.Dequeue();
                }
            }
            return nextMessage;
        }

        private Notification GetCommandRequestContent(string commandName, string context = "")
        {
            // Timestamp uses the round-trip ("o") UTC format, and the Id is a new GUID's 16 bytes,
            // base64url-encoded. An empty context becomes an empty JToken array instead of being
            // parsed.
            return new Notification
            {
                Timestamp = DateTime.UtcNow.ToString("o"),
                Id = AuthActions.Base64UrlEncode(Guid.NewGuid().ToByteArray()),
                Event = new NotificationEvent
                {
                    Topic = Session.Topic,
                    EventName = commandName,
                    Context = string.IsNullOrEmpty(context) ? new JToken[0] : JSONObjectBase.BuildContextFromJson(context)
                }
            };
        }

        private void CleanSocket()
        {
            lock (_socketLock)
            {
                try
                {
                    // Both handlers are detached before Disconnect so that closing cannot re-enter
                    // through _sessionSocket_SocketClosed; _closingSocket covers any other nested
                    // call on this thread.
                    if (_sessionSocket != null && !_closingSocket)
                    {
                        _closingSocket = true;

                        HyperdriveConstants.LogMessage("Cleaning and disposing socket for communicator", TraceEventType.Information);

                        _sessionSocket.SocketClosed -= _sessionSocket_SocketClosed;
                        _sessionSocket.MessageFromHyperdrive -= _sessionSocket_MessageFromHyperdrive;
                        _sessionSocket.Disconnect();
                        _sessionSocket = null;
                    }
                }
                finally
                {
                    // The finally clears the socket and the flag even if Disconnect throws,
                    // although the exception still propagates to the caller.
                    _sessionSocket = null;
                    _closingSocket = false;
                }
            }

            // Runs on every call, even when there was no socket, and outside the socket lock, so
            // the session's shared state is reset after any cleanup.
            HyperdriveStateManager.Instance.ResetState(Session);
        }

        private void _sessionSocket_SocketClosed(SocketStatus status)
        {
            HyperdriveConstants.LogMessage($"Socket for receiving Hyperdrive notifications closed.  Status: {status}", TraceEventType.Information);
            // A closure reported by the socket takes the same cleanup path as a local one.
            CleanSocket();
        }

        private void _sessionSocket_MessageFromHyperdrive(string rawMessage)
        {
            HyperdriveConstants.LogMessage("Received message from Hyperdrive; Placing message in processing queue", TraceEventType.Information);
            // Only enqueues. Parsing and state changes happen on the incoming loop's thread, in
            // arrival order.
            lock (_incomingMessageQueue)
            {
                _incomingMessageQueue.Enqueue(rawMessage);
            }
        }

        private void IncomingMessageProcessingLoop()
        {
            // Each 100 ms pass drains every message available at that moment, then raises
            // HyperdriveStateChanged at most once with a fresh snapshot if any message changed
            // state. Handlers therefore run on this loop's thread.
            while (!_incomingMessageQueueKeepAlive.IsCancellationRequested)
            {
                Notification messageAsObject = null;
                string messageAsRaw = string.Empty;
                GetNextFilteredIncomingMessage(out messageAsObject, out messageAsRaw);
                // A message arrives either already parsed (during initialization) or as raw text;
                // an empty string together with a null object ends the batch.
                while (!string.IsNullOrEmpty(messageAsRaw) || messageAsObject != null)
                {
                    _isProcessingIncomingMessage = true;
                    ProcessIncomingMessage(messageAsObject, messageAsRaw);
                    GetNextFilteredIncomingMessage(out messageAsObject, out messageAsRaw);
                }

                if (_hyperdriveStateHasChanged)
                {
                    _hyperdriveStateHasChanged = false;
                    HyperdriveStateChanged?.Invoke(Session, HyperdriveStateManager.Instance.GetCurrentStateSnapshot(Session));
                }

                // Cleared only after the batch and its event, so IsProcessingHyperdriveMessagesNow
                // stays true until the state-changed handlers return.
                _isProcessingIncomingMessage = false;
                Thread.Sleep(100);
            }

            // Reached only after Dispose cancels; any remaining messages are discarded.
            _incomingMessageQueue.Clear();
            _incomingMessageQueue = null;

            // We need the outgoing message processing loop to complete before we set Session to null.
            while (_outgoingMessageQueue != null)
            {
                Thread.Sleep(20);
            }
            Session = null;
        }

        private void GetNextMessageDuringInitialization(out Notification nextMessageToProcess, out string nextMessageToProcessAsString)
        {
            // Picks at most one message per call while initialization is pending. The choice is
            // the first Login or LoginWithToken notification, the first PatientOpen with a
            // readable non-empty patient ID, or the first message that is not a notification at
            // all; everything else is put back in its original order. Example: [PatientClose, a
            // message without Id, Login] yields the Id-less message and leaves [PatientClose,
            // Login]; the next call yields Login and leaves [PatientClose] waiting for
            // InitializationComplete.
            nextMessageToProcess = null;
            nextMessageToProcessAsString = string.Empty;

            // The queue is moved aside so it can be refilled in one pass; the caller holds the
            // queue lock throughout.
            Queue<string> newQueue = new Queue<string>();

            while (_incomingMessageQueue.Count > 0)
            {
                newQueue.Enqueue(_incomingMessageQueue.Dequeue());
            }

            string messageId = string.Empty;
            while (newQueue.Count > 0)
            {
                // Once a message has been chosen, the remaining ones are copied back untouched.
                if (nextMessageToProcess != null || !string.IsNullOrEmpty(nextMessageToProcessAsString))
                {
                    _incomingMessageQueue.Enqueue(newQueue.Dequeue());
                    continue;
                }

                string rawMessage = newQueue.Dequeue();

                try
                {
                    Notification message = JsonConvert.DeserializeObject<Notification>(rawMessage);
                    if (!string.IsNullOrEmpty(message?.Id) &&
                        message.Event != null)
                    {
                        if (message.Event.EventType == HyperdriveEvent.Login ||
                            message.Event.EventType == HyperdriveEvent.LoginWithToken ||
                            message.Event.EventType == HyperdriveEvent.PatientOpen)
                        {
                            bool patientContextValid = true;

                            if (message.Event.EventType == HyperdriveEvent.PatientOpen)
                            {
                                // A PatientOpen qualifies only if its first context element reads
                                // as a PatientResultContext with a non-empty PatientID; otherwise
                                // it stays queued.
                                patientContextValid = false;
                                PatientResultContext patientOpenData = null;
                                try
                                {
                                    patientOpenData = JSONObjectBase.ReadContextElementAsObject<PatientResultContext>(message.Event.Context, 0);
                                }
                                catch
                                {
                                    HyperdriveConstants.LogMessage("Couldn't read Patient Context on patient open Notification. Message ID: " + message.Id, TraceEventType.Information);
                                }
                                if (patientOpenData == null || patientOpenData.Patient == null)
                                {
                                    HyperdriveConstants.LogMessage("Couldn't read Patient Context on patient open Notification. Message ID: " + message.Id, TraceEventType.Information);
                                }
                                else if (!string.IsNullOrEmpty(patientOpenData.Patient.PatientID))
                                {
                                    patientContextValid = true;
                                }
                            }
                            if (patientContextValid)
                            {
                                nextMessageToProcess = message;
                                messageId = message.Id;
                            }
                            else
                            {
                                HyperdriveConstants.LogMessage($"Skipping processing for this Hyperdrive message until initialization is complete.  Message ID: {message.Id}", TraceEventType.Information);
                            }
                        }
                        else
                        {
                            HyperdriveConstants.LogMessage($"Skipping processing for this Hyperdrive message until initialization is complete.  Message ID: {message.Id}", TraceEventType.Information);
                        }
                    }
                    else
                    {
                        // Without an Id or Event this is not a notification. It is returned raw so
                        // ProcessIncomingMessage can try it as a subscription response, even
                        // before initialization completes.
                        nextMessageToProcessAsString = rawMessage;
                    }
                }
                catch
                {
                    // Text that does not parse is returned raw as well; ProcessIncomingMessage
                    // logs it if neither shape fits.
                    nextMessageToProcessAsString = rawMessage;
                }

                if (nextMessageToProcess == null && string.IsNullOrEmpty(nextMessageToProcessAsString))
                {
                    // A skipped notification goes back to the tail in the order it was met, so
                    // relative order among the waiting messages is kept.
                    _incomingMessageQueue.Enqueue(rawMessage);
                }
            }

            if (nextMessageToProcess != null || !string.IsNullOrEmpty(nextMessageToProcessAsString))
            {
                HyperdriveConstants.LogMessage("Processing Hyperdrive message during initialization.  Message ID: " + (string.IsNullOrEmpty(messageId) ? "<Unknown>" : messageId), TraceEventType.Information);
            }
        }

        private void GetNextFilteredIncomingMessage(out Notification nextMessage, out string nextMessageRaw)
        {
            nextMessage = null;
            nextMessageRaw = string.Empty;
            lock (_incomingMessageQueue)
            {
                // The whole choice happens under the queue lock, so socket callbacks cannot
                // enqueue while the queue is being rebuilt.
                if (!_initComplete)
                {
                    GetNextMessageDuringInitialization(out nextMessage, out nextMessageRaw);
                    return;
                }
                if (_incomingMessageQueue.Count > 0)
                {
                    // After initialization messages leave in strict arrival order as raw text; all
                    // parsing happens in ProcessIncomingMessage.
                    nextMessageRaw = _incomingMessageQueue.Dequeue();
                }
            }
        }

        private void ProcessIncomingMessage(Notification message, string rawMessage)
        {
            HyperdriveConstants.LogMessage("Processing message from Hyperdrive", TraceEventType.Information);
            try
            {
                // Tried first as a notification; a message already parsed during initialization
                // skips deserialization. Anything with an Id and an Event goes to
                // HyperdriveStateManager, and processing stops there.
                Notification deserializedEventObject = (message == null) ? JsonConvert.DeserializeObject<Notification>(rawMessage) : message;
                if (!string.IsNullOrEmpty(deserializedEventObject?.Id) &&
                    deserializedEventObject.Event != null)
                {
                    HyperdriveConstants.LogMessage("Data from Hyperdrive event: " + Environment.NewLine + deserializedEventObject.ToFormattedString(), TraceEventType.Information);
                    if (HyperdriveStateManager.Instance.ApplyNewMessageFromHyperdrive(Session, deserializedEventObject))
                    {
                        _hyperdriveStateHasChanged = true;
                    }
                    return;
                }
            }
            catch (Exception e)
            {
                HyperdriveConstants.LogMessage("Hyperdrive message is likely not a notification: " + e.Message, TraceEventType.Information);
            }

            try
            {
                // Captured before the response is applied, so a success that arrives while already
                // subscribed can be told apart from the first one.
                bool oldSubscriptionState = SubscribedToHyperdrive;

                SubscriptionResponse deserializedSubscriptionObject = JsonConvert.DeserializeObject<SubscriptionResponse>(rawMessage);
                HyperdriveStateManager.Instance.ApplyNewIntegrationMessageFromHyperdrive(Session, deserializedSubscriptionObject);

                if (oldSubscriptionState && SubscribedToHyperdrive)
                {
                    // We were already subscribed and got another subscription success, which only happens with a token replacement
                    if (!string.IsNullOrEmpty(_pendingNewSubspaceToken))
                    {
                        _subspaceToken = _pendingNewSubspaceToken;
                        _pendingNewSubspaceToken = string.Empty;
                    }
                    else
                    {
                        HyperdriveConstants.LogMessage("Received a resubscribe success message, but we don't have a new token to use.  This shouldn't happen.", TraceEventType.Information);
                        // Treated as failure: with no pending token, the current one stays in use.
                        TriggerSubscriptionFailureMessage();
                    }
                }

                // Losing the subscription discards every queued incoming message and closes the
                // socket; CleanSocket also resets the shared session state.
                if (!SubscribedToHyperdrive)
                {
                    lock (_incomingMessageQueue)
                    {
                        _incomingMessageQueue.Clear();
                    }

                    CleanSocket();
                }
                else
                {
                    HyperdriveConstants.LogMessage("Resuming/Allowing outgoing communication to Subspace", TraceEventType.Information);
                    lock (_outgoingMessagesAllowedLock)
                    {
                        // This is the only place that enables outgoing commands, so anything
                        // queued before the first successful status waits until this point.
                        _outgoingMessagesAllowed = true;
                    }
                }

                // Set even when the status is unchanged, so every subscription response produces a
                // state-changed event at the end of its batch.
                _hyperdriveStateHasChanged = true;
                return;
            }
            catch (Exception e)
            {
                HyperdriveConstants.LogMessage("Hyperdrive message is likely not a subscription status change: " + e.Message, TraceEventType.Information);
            }

            // Reached only when neither the notification path nor the subscription path returned;
            // the raw text is logged as it stands.
            HyperdriveConstants.LogMessage("Unrecognized message received from Hyperdrive.  Unable to parse.  Message: " + rawMessage, TraceEventType.Error);
        }

        private void TriggerSubscriptionFailureMessage()
        {
            // Failures from any thread pass through the incoming queue as a synthetic notification
            // with a fixed non-empty Id, so HyperdriveStateManager applies them in order on the
            // processing thread.
            NotificationEvent wrapperEvent = new NotificationEvent { EventName = HyperdriveEvent.SubscriptionFailure.ToString() };
            Notification wrapper = new Notification
            {
                Id = "NotARealEventFromHyperdrive",
                Event = wrapperEvent
            };

            lock (_incomingMessageQueue)
            {
                _incomingMessageQueue.Enqueue(wrapper.ToString());
            }
        }

        public bool IsProcessingHyperdriveMessagesNow()
        {
            lock (_incomingMessageQueue)
            {
                // Before InitializationComplete, queued messages are not counted because skipped
                // ones can sit in the queue indefinitely; only a batch already in progress counts
                // then.
                return (_initComplete && _incomingMessageQueue.Count > 0) || _isProcessingIncomingMessage;
            }
        }
    }
    #endregion
}
