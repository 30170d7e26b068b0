using Epic.Clinical.ICU.ICUMonitor.Utilities;
using DorroRio.Services.SignalR;
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// This class maintains a connection with the SignalR server and requests events on a fixed interval.
    /// </summary>
    public class SignalRConnection : ISignalRConnection
    {
        #region Constants
        /// <summary>
        /// The number of seconds to wait in between reconnect attempts when unregistered or unable to retrieve events
        /// </summary>
        private const int RECONNECT_INTERVAL_SECONDS = 60;
        #endregion Constants for SignalR

        #region Scheduled work
        /// <summary>
        /// Timer used for reconnect requests
        /// </summary>
        private Timer _reconnectTimer;

        /// <summary>
        /// Used as a flag in testing to eliminate grace period and immediately attempt to reconnect upon broken connection
        /// </summary>
        private bool _disableReconnectTimer;

        /// <summary>
        /// Flag set while _reconnectTimer_Elapsed is in progress
        /// </summary>
        private bool _reconnectInProgress;
        #endregion Scheduled work

        #region Shared Fields
        /// <summary>
        /// Returns true if we can make calls to the server
        /// </summary>
        public bool ConnectionReady { get { return _messagingManagerInstance?.ConnectionReady ?? false; } }

        /// <summary>
        /// Dynamically assigned ID provided by UserIdentityService in Interconnect
        /// </summary>
        public string DynamicClientID { get; set; }
        #endregion Shared Fields

        #region Fields

        /// <summary>
        /// The main object that is passed in from the start point of the application
        /// </summary>
        private IServiceLayer _serviceLayerInstance { get; set; }

        /// <summary>
        /// Used to set up and thread timer services
        /// </summary>
        private IScheduledBackgroundJobManager _scheduledBackgroundJobManagerInstance { get; set; }

        /// <summary>
        /// Handles all service calls that don't deal with subscriptions
        /// </summary>
        private ISignalRServiceProvider _signalRServiceProviderInstance { get; set; }

        /// <summary>
        /// The SignalR core provided by Interconnect
        /// </summary>
        private ISignalRCore _externalSignalRCore { get; set; }

        /// <summary>
        /// The SignalR client provided by Interconnect
        /// </summary>
        private ISignalRClient _externalSignalRClient { get; set; }

        /// <summary>
        /// The SignalR app client provided by Interconnect
        /// </summary>
        private ISignalRAppClient _externalSignalRAppClient { get; set; }

        /// <summary>
        /// Method reassigned live to supply custom-configured SignalR app clients
        /// </summary>
        private Func<ISignalRAppClient> _signalRAppClientFactoryMethod { get; set; }

        /// <summary>
        /// Assigned based on the value passed to StartConnection
        /// </summary>
        private string _userID { get; set; }

        /// <summary>
        /// Passed in by the caller to identify the ICU Monitor workstation
        /// </summary>
        private string _workstationID { get; set; }

        /// <summary>
        /// Passed in by the caller
        /// </summary>
        private string _interconnectServerURL { get; set; }

        /// <summary>
        /// Obtained from the first New Session call to Interconnect
        /// </summary>
        private string _accessToken { get; set; }

        /// <summary>
        /// Used to keep track of the most recent events received through a Get Client Events call
        /// </summary>
        private List<MonitorEvent> _recentEventsRouted { get; set; }

        /// <summary>
        /// Handles publish, subscribe, and unsubscribe calls
        /// </summary>
        private ISignalRMessagingManager _messagingManagerInstance { get; set; }
        #endregion Fields

        #region Properties

        /// <summary>
        /// This method is used to tell subscribers that they may need to take action to take action based on current connection status
        /// Subscribers must check the ConnectionReady flag to see what state the connection is in (on, off, or re-connecting)
        /// </summary>
        public Action ReceivingEventsStatusChanged { get; set; }
        #endregion Properties

        #region Initialization and Cleanup methods

        /// <summary>
        /// Used to initialize SignalR connection and messaging manager instances
        /// </summary>
        /// <param name="interconnectServerUrl">URL for Interconnect SignalR server</param>
        /// <param name="workstationID">Workstation ID</param>
        public SignalRConnection(string interconnectServerUrl, string workstationID)
        {
            // Both singletons are fetched here. The test constructor receives the same objects as
            // arguments, so the rest of the class never reaches the singletons directly.
            _serviceLayerInstance = ServiceLayer.Instance;
            _scheduledBackgroundJobManagerInstance = ScheduledBackgroundJobManager.Instance;

            _interconnectServerURL = interconnectServerUrl;
            _workstationID = workstationID;

            // StartConnection builds every app client through this delegate, so each new client
            // picks up the DynamicClientID and access token that are current at that moment, not
            // those present at construction.
            _signalRAppClientFactoryMethod = MakeNewSignalRAppClient;

            _signalRServiceProviderInstance = new SignalRServiceProvider(_serviceLayerInstance);
            // No app client exists yet at this point. The messaging manager is handed a real
            // client later through Reset, once a session has been opened.
            _messagingManagerInstance = new SignalRMessagingManager(_externalSignalRAppClient, _signalRServiceProviderInstance);
            // This handler lets a failure reported by the messaging manager restart the
            // connection. Destroy detaches it again.
            _messagingManagerInstance.MessageFailed += MessagingManagerMessageFailed;

            // DestroyExternalSignalRAppClient and RouteEvents clear this list without checking for
            // null, so it must exist before any connect or event callback runs.
            _recentEventsRouted = new List<MonitorEvent>();
        }

        /// <summary>
        /// This constructor exists only for the automated regression tests
        /// </summary>
        /// <param name="interconnectServerUrl">URL for Interconnect SignalR server</param>
        /// <param name="serviceLayerInstance">Mock Service Layer</param>
        /// <param name="scheduledBackgroundJobManagerInstance">Mock BackgroundJobManager</param>
        /// <param name="externalSignalRAppClientInstance">Mock SignalR App Client</param>
        /// <param name="signalRAppClientFactoryMethod">Mock factory method</param>
        /// <param name="signalRServiceProvider">Mock service provider</param>
        /// <param name="workstationID">Workstation ID</param>
        /// <param name="recentEventsRouted">Handle to check return value of RouteEvents</param>
        /// <param name="messagingManagerInstance">Mock messaging manager</param>
        internal SignalRConnection(string interconnectServerUrl, IServiceLayer serviceLayerInstance, IScheduledBackgroundJobManager scheduledBackgroundJobManagerInstance,
            ISignalRAppClient externalSignalRAppClientInstance, Func<ISignalRAppClient> signalRAppClientFactoryMethod, ISignalRServiceProvider signalRServiceProvider,
            string workstationID, List<MonitorEvent> recentEventsRouted, ISignalRMessagingManager messagingManagerInstance)
        {
            _interconnectServerURL = interconnectServerUrl;
            _workstationID = workstationID;
            _signalRAppClientFactoryMethod = MakeNewSignalRAppClient;

            _serviceLayerInstance = serviceLayerInstance;
            _scheduledBackgroundJobManagerInstance = scheduledBackgroundJobManagerInstance;
            _externalSignalRAppClient = externalSignalRAppClientInstance;
            _signalRAppClientFactoryMethod = signalRAppClientFactoryMethod;
            _signalRServiceProviderInstance = signalRServiceProvider;
            _messagingManagerInstance = messagingManagerInstance;
            _recentEventsRouted = recentEventsRouted;

            // With the timer disabled, AttemptReconnect runs the elapsed handler at once, on the
            // same thread, instead of waiting 60 seconds.
            _disableReconnectTimer = true;

            // The handler is attached to the supplied manager just as the runtime constructor
            // does, so failure handling behaves the same under test.
            _messagingManagerInstance.MessageFailed += MessagingManagerMessageFailed;
        }

        /// <summary>
        /// This method is used to create new SignalR cores, clients, and app clients to be handed to Interconnect in the event of a reconnect
        /// </summary>
        /// <returns>New DorroRio.Services.SignalR.ISignalRAppClient instance </returns>
        private ISignalRAppClient MakeNewSignalRAppClient()
        {
            // DynamicClientID and _accessToken are read when this runs, so StartConnection must
            // store the new session values before the factory is invoked.
            _externalSignalRCore = new SignalRCore(_interconnectServerURL, DynamicClientID, _accessToken);
            _externalSignalRClient = new SignalRClient(_externalSignalRCore);

            // ServerTime is stamped when the client is built, so each reconnect gets a fresh
            // value.
            var appClientConfiguration = new AppClientConfiguration()
            {
                ServerTime = TimeUtilities.UtcNow,
                DataInResponse = true
            };
            
            return new SignalRAppClient(_externalSignalRClient, appClientConfiguration);
        }

        /// <summary>
        /// This method is used to initialize subscribers that are set up before we received the workstation ID from our caller
        /// </summary>
        /// <returns>List of SignalRTopics that occur at startup</returns>
        private List<SignalRTopic> GetStartupTopics()
        {
            // These topics are passed to NewSession so the workstation topic is part of the
            // session from the start. _workstationID is fixed at construction.
            return new List<SignalRTopic>()
            {
                SignalRTopic.GetWorkstationTopic(_workstationID)
            };
        }

        /// <summary>
        /// Used to destroy SignalR Connection and Messaging Manager instances
        /// </summary>
        public void Destroy()
        {
            // The order matters. The app client is stopped while the messaging manager still
            // exists, because stopping calls ClearActiveSubscriptions and Reset on it. Only then
            // is the manager detached and destroyed.
            DestroyExternalSignalRAppClient();
            _messagingManagerInstance.MessageFailed -= MessagingManagerMessageFailed;
            _messagingManagerInstance.Destroy();
            _messagingManagerInstance = null;
            // After Destroy the public wrappers return false or empty lists through their
            // null-conditional fallbacks.
            _recentEventsRouted = null;
        }
        #endregion Initialization and Cleanup methods

        #region Core Connection Functions

        /// <summary>
        /// This function is used to set up the external SignalR primitives to begin using SignalR
        /// </summary>
        /// <param name="newUserID">User ID that we are starting a new SignalR connection as</param>
        /// <returns>true if the connection is started successfully, false if not</returns>
        public bool StartConnection(string newUserID)
        {
            SignalRLogging.LogWorkflowStart(SignalRLogging.WORKFLOW_START_CONNECTION);

            // Trimming first means an ID made only of spaces is rejected, and stored IDs never
            // carry surrounding whitespace.
            newUserID = newUserID?.Trim();

            if (string.IsNullOrWhiteSpace(newUserID))
            {
                SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_START_CONNECTION);
                SignalRLogging.LogEvent(nameof(StartConnection), "SignalR connection cannot be started with an empty user ID.");
                return false;
            }

            // The user ID is stored before the session call, so StopConnection and
            // HandleBrokenConnection see the current user even when this start fails.
            _userID = newUserID;
            // The current DynamicClientID is sent along, which is null on the very first start.
            // The server's answer replaces it below.
            var newSessionInformation = _signalRServiceProviderInstance.NewSession(DynamicClientID, GetStartupTopics());
            
            // A session is usable only with both a client ID and an access token. If either is
            // missing, a retry is scheduled instead of building a client.
            if (newSessionInformation == null || string.IsNullOrEmpty(newSessionInformation.DynamicClientID) || string.IsNullOrEmpty(newSessionInformation.AccessToken))
            {
                SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_START_CONNECTION);
                SignalRLogging.LogEvent(nameof(StartConnection), "SignalR connection was unable to get a new client ID or access token.");
                AttemptReconnect();
                return false;
            }

            // These must be set before ResetExternalSignalRAppClient, because the factory reads
            // them when it creates the core.
            DynamicClientID = newSessionInformation.DynamicClientID;
            _accessToken = newSessionInformation.AccessToken;

            // Stops any previous client and clears the routed-events list before a new client is
            // built.
            DestroyExternalSignalRAppClient();
            // This reports false only when Start throws.
            if (ResetExternalSignalRAppClient())
            {
                SignalRLogging.LogEvent(nameof(StartConnection), "SignalR connection " + DynamicClientID + " created as user " + _userID + ".");
                SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_START_CONNECTION);
            }
            else
            {
                SignalRLogging.LogEvent(nameof(StartConnection), "Unable to start SignalR connection.");
                SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_START_CONNECTION);
                AttemptReconnect();
                return false;
            }

            return true;
        }

        /// <summary>
        /// This function is used to tear down the external SignalR primitives to disconnect from Epic services
        /// </summary>
        /// <param name="preserveTopics">If true, we should cache our current topics for resubscription at a later point in time</param>
        /// <returns>true if connection is stopped successfully, false if not</returns>
        public bool StopConnection(bool preserveTopics = false)
        {
            SignalRLogging.LogWorkflowStart(SignalRLogging.WORKFLOW_STOP_CONNECTION);

            // Without a user ID there is nothing to stop. Nothing is torn down and false is
            // returned.
            if (string.IsNullOrWhiteSpace(_userID))
            {
                SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_STOP_CONNECTION);
                SignalRLogging.LogEvent(nameof(StopConnection), "Stopping disconnect operation because user ID does not exist");
                return false;
            }
            
            // When preserveTopics is true, each consumer's topics are cached before the client is
            // stopped, because stopping clears the active subscriptions.
            DestroyExternalSignalRAppClient(preserveTopics);

            // Clearing the user ID makes a second StopConnection do nothing and return false.
            _userID = null;

            SignalRLogging.LogWorkflowEnd(SignalRLogging.WORKFLOW_STOP_CONNECTION);
            SignalRLogging.LogEvent(nameof(StopConnection), "SignalR connection " + DynamicClientID + " disconnected");
            return true;
        }

        /// <summary>
        /// Destroy the broken SignalR object and try to start a new connection with the same user ID
        /// </summary>
        private void HandleBrokenConnection()
        {
            // This restarts an assigned app client, or starts a new one for a user whose start
            // did not complete, so repeated broken-connection signals after a full teardown do nothing.
            if (_externalSignalRAppClient != null)
            {
                // The ID is copied first because StopConnection sets _userID to null.
                string userId = _userID;
                // Passing true keeps subscriptions cached, so ExecuteCachedWorkUnits can replay
                // them when the new client reaches Registered.
                StopConnection(true);
                StartConnection(userId);
            }
            else if (_messagingManagerInstance != null && !string.IsNullOrWhiteSpace(_userID))
            {
                StartConnection(_userID);
            }
        }

        /// <summary>
        /// This method is used to attempt a reconnect in the event of a broken connection; only valid to call once we had an
        /// associated connection in the first place
        /// </summary>
        private void AttemptReconnect()
        {
            // Only one reconnect timer can be pending. Further failures while it waits are
            // ignored.
            if (_reconnectTimer != null)
            {
                return;
            }

            if (!_disableReconnectTimer)
            {
                // The timer fires once after 60 * 1000 = 60000 ms because AutoReset is false.
                // Another failure re-arms it by calling this method again.
                _reconnectTimer = new Timer(RECONNECT_INTERVAL_SECONDS * 1000) { AutoReset = false };
                _reconnectTimer.Elapsed += _reconnectTimer_Elapsed;
                _reconnectTimer.Start();
                SignalRLogging.LogEvent(nameof(AttemptReconnect), $"Connection attempt failed, restarting SignalR connection in {RECONNECT_INTERVAL_SECONDS} seconds.");
            }
            else if (!_reconnectInProgress)
            {
                // In test mode, _reconnectInProgress stops the handler from re-entering itself
                // when a reconnect inside it fails again.
                _reconnectTimer_Elapsed(null, null);
            }
        }

        /// <summary>
        /// Method used to reconnect based on reconnect timer event
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">ElapsedEventArgs for reconnect timer</param>
        private void _reconnectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // This flag stays set for the whole run, so a failure inside it does not trigger a
            // synchronous reconnect in test mode.
            _reconnectInProgress = true;

            try
            {
                // The timer is null when this handler is called directly in test mode.
                if (_reconnectTimer != null)
                {
                    // The timer is detached, disposed and cleared before reconnecting, so a
                    // failure during HandleBrokenConnection can arm a new timer through
                    // AttemptReconnect.
                    _reconnectTimer.Elapsed -= _reconnectTimer_Elapsed;
                    _reconnectTimer.Dispose();
                    _reconnectTimer = null;
                }

                SignalRLogging.LogEvent(nameof(_reconnectTimer_Elapsed), "Attempting reconnect to SignalR.");

                HandleBrokenConnection();
            }
            catch (Exception ex)
            {
                SignalRLogging.LogEvent(nameof(_reconnectTimer_Elapsed), "Error during reconnect: " + ex.Message + ".");
                // The field is cleared so the single-timer check in AttemptReconnect allows
                // another attempt to be scheduled.
                _reconnectTimer = null;
                AttemptReconnect();
            }
            
            _reconnectInProgress = false;
        }

        /// <summary>
        /// This method is used to destroy the SignalR instances directly in the event of a disconnect or cleanup
        /// </summary>
        /// <param name="preserveTopics">If true, we should cache our current topics for resubscription at a later point in time</param>
        private void DestroyExternalSignalRAppClient(bool preserveTopics = false)
        {
            if (preserveTopics)
            {
                // This must run before StopExternalSignalRAppClient, which clears the active
                // subscriptions.
                foreach (SignalRConsumer consumer in _messagingManagerInstance.GetSubscribedConsumersForAnyTopic())
                {
                    _messagingManagerInstance.CacheSubscriptions(_messagingManagerInstance.GetSubscribedTopicsForGivenConsumer(consumer), consumer);
                }
            }

            StopExternalSignalRAppClient();

            // Events from the previous connection are dropped, so the list never mixes sessions.
            _recentEventsRouted.Clear();
        }

        /// <summary>
        /// This method is used to destroy & start new app client, and subscribe to ICU Monitor workstation topic
        /// </summary>
        private bool ResetExternalSignalRAppClient()
        {
            // Any client still assigned is stopped first, so two clients never have these handlers
            // attached at once.
            StopExternalSignalRAppClient();

            _externalSignalRAppClient = _signalRAppClientFactoryMethod.Invoke();

            if (_externalSignalRAppClient != null)
            {
                // The messaging manager gets the new client and client ID before Start, so state
                // changes raised during Start find it ready.
                _messagingManagerInstance.Reset(_externalSignalRAppClient, DynamicClientID);

                // Handlers are attached before Start so that the Registered state change is not
                // missed.
                _externalSignalRAppClient.ClientStateChange += externalSignalRAppClient_ClientStateChange;
                _externalSignalRAppClient.NewEventReceived += externalSignalRAppClient_NewEventReceived;
                _externalSignalRAppClient.LogEvent += externalSignalRAppClient_LogEvent;

                try
                {
                    _externalSignalRAppClient.Start();
                }
                catch (Exception ex)
                {
                    SignalRLogging.LogError(nameof(ResetExternalSignalRAppClient), "Failed to restart SignalR app client with error: " + ex.Message);
                    // On failure the client stays assigned. The next StopExternalSignalRAppClient
                    // stops and detaches it.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Stop the active SignalR app client, unregister our callback functions, and null out the SignalR core/client/app client objects
        /// </summary>
        private void StopExternalSignalRAppClient()
        {
            if (_externalSignalRAppClient != null)
            {
                try
                {
                    // A failed stop is logged and teardown continues, so the handlers are still
                    // detached and the fields cleared.
                    _externalSignalRAppClient.Stop(0);
                }
                catch (Exception ex)
                {
                    SignalRLogging.LogError(nameof(StopExternalSignalRAppClient), $"Failed to stop SignalR app client with error: {ex.Message}.");
                }

                _externalSignalRAppClient.ClientStateChange -= externalSignalRAppClient_ClientStateChange;
                _externalSignalRAppClient.NewEventReceived -= externalSignalRAppClient_NewEventReceived;
                _externalSignalRAppClient.LogEvent -= externalSignalRAppClient_LogEvent;
                _externalSignalRCore = null;
                _externalSignalRClient = null;
                _externalSignalRAppClient = null;
                // Active subscriptions belong to the old client ID and are cleared. Subscriptions
                // cached by DestroyExternalSignalRAppClient are kept.
                _messagingManagerInstance.ClearActiveSubscriptions();
                _messagingManagerInstance.Reset(null, null);
            }
        }
        #endregion Core Connection Functions

        #region SignalR external callback implementations

        /// <summary>
        /// This method handles external app client state change events from Interconnect; all we do in this method is log the state change,
        /// and if we are reconnecting, re-subscribe for events on the workstation topic
        /// </summary>
        /// <param name="oldState">Previous app client state</param>
        /// <param name="newState">Current app client state</param>
        internal void externalSignalRAppClient_ClientStateChange(AppClientState oldState, AppClientState newState)
        {
            SignalRLogging.LogEvent(nameof(externalSignalRAppClient_ClientStateChange), $"SignalR app client status changed from {Enum.GetName(typeof(AppClientState), oldState)} to {Enum.GetName(typeof(AppClientState), newState)}");

            if (newState == AppClientState.Registered)
            {
                SignalRTopic workstationTopic = SignalRTopic.GetWorkstationTopic(_workstationID);
                // A consumer with an empty identifier stands for the workstation itself. ToString
                // shows it as "No screen".
                SignalRConsumer consumer = new SignalRConsumer(string.Empty);

                // Passing false compares both the identifier and the source.
                if (!IsConsumerSubscribedToTopic(consumer, workstationTopic, false))
                {
                    // Waits up to 30 * 1000 = 30000 ms for the subscribe to complete.
                    Subscribe(workstationTopic, consumer, 30 * 1000);
                }

                // Cached work is replayed after the workstation topic is requested, so the
                // screens' subscriptions return on the new connection.
                _messagingManagerInstance.ExecuteCachedWorkUnits();
            }
            else if (newState == AppClientState.BrokenConnection)
            {
                // A broken connection stops the session and restarts it as the same user, keeping
                // its topics.
                HandleBrokenConnection();
            }

            // This is raised on every state change. Handlers read ConnectionReady to learn the
            // current state.
            ReceivingEventsStatusChanged?.Invoke();
        }

        /// <summary>
        /// This method handles external app event received events from Interconnect; it feeds new events immediately to RouteEvents
        /// </summary>
        /// <param name="clientEvents">List of new events to inspect</param>
        /// <param name="topicId">Topic identifier the events were received on</param>
        internal void externalSignalRAppClient_NewEventReceived(List<IAppEvent> clientEvents, string topicId)
        {
            // topicId is not used here. RouteEvents takes the topic from each event's key and
            // subkey.
            RouteEvents(clientEvents);
        }

        /// <summary>
        /// This method handles external app client log events that come from Interconnect SignalR
        /// </summary>
        /// <param name="loggingContext">Logging context/message from Interconnect SignalR</param>
        internal void externalSignalRAppClient_LogEvent(LoggingContext loggingContext)
        {
            SignalRLogging.LogExternalMessage(loggingContext);
        }
        #endregion SignalR external callback implementations

        #region Message Routing

        /// <summary>
        /// Used to route SignalR events from a Get Client Events call
        /// </summary>
        /// <param name="clientEvents">List of Interconnect SignalR IClientEvents from a Get Client Events call</param>
        private void RouteEvents(List<IAppEvent> clientEvents)
        {
            // The list is cleared on every call, so it holds only the latest batch, even when the
            // connection is not ready.
            _recentEventsRouted.Clear();

            if(!ConnectionReady)
            {
                SignalRLogging.LogError(nameof(RouteEvents), $"Interconnect SignalR connection is not ready, so get events call fails");
                return;
            }

            // Loop through events one at a time
            foreach (IAppEvent appEvent in clientEvents)
            {
                // Get key/subkey topic
                SignalRTopic topic = new SignalRTopic(appEvent.Key, appEvent.Subkey);

                // Ignore events sent to topics that are not subscribed for
                if(GetConsumersForTopic(topic).Count == 0)
                {
                    // Topics with no subscribed or in-flight consumer are skipped and logged.
                    SignalRLogging.LogError(nameof(RouteEvents), $"Event received for topic {topic} that is not subscribed or has a pending unsubscribe, so it will not be routed to the Monitor");
                    continue;
                }

                // Convert event data to a MonitorEvent instance
                MonitorEvent monitorEvent = new MonitorEvent(appEvent);

                // If we don't have a monitor event, something went wrong in the conversion process
                if (monitorEvent == null)
                {
                    SignalRLogging.LogError(nameof(RouteEvents), $"Event received for topic {topic} that could not be converted to a monitor event, so it will not be routed to the Monitor");
                    continue;
                }

                // Add the monitor event object to our list of recent events
                _recentEventsRouted.Add(monitorEvent);
                // Events go to the UI thread asynchronously. If there is no WPF Application or
                // dispatcher, the event is still recorded in the list but not fired.
                SignalRLogging.LogEvent(nameof(RouteEvents), $"Event of type {Enum.GetName(typeof(MonitorEventTypes), monitorEvent.EventType)} received for topic {topic} and it will now be routed to the Monitor");

                // All events are routed to NotificationManager to be further distributed by consumers only
                Application.Current?.Dispatcher?.BeginInvoke(DispatcherPriority.Normal, new Action<MonitorEvent>(NotificationManager.FireEvent), monitorEvent);
            }
        }
        #endregion Message Routing

        #region External service and SignalR call implementations

        /// <summary>
        /// Event handlers to pass responsibility from ML to CSC to recover from broken SignalR connections
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void MessagingManagerMessageFailed(object sender, MessagingManagerFailedEventArgs e)
        {
            // A failure carrying an older client ID comes from a previous session and is ignored,
            // so it cannot tear down the current connection.
            if (e.DynamicClientID != DynamicClientID)
            {
                return;
            }

            HandleBrokenConnection();
        }

        /// <summary>
        /// Exposes the publish functionality of the messaging manager
        /// </summary>
        /// <param name="topic">Topic to publish event to</param>
        /// <param name="eventType">String indicating the name of the event (e.g. patient demographics updated)</param>
        /// <param name="data">Event data object of type that implements SignalR.IAppEvent (e.g. MonitorEvent instance)</param>
        /// <param name="timeoutInMs">Number of milliseconds to wait for events to fire back</param>
        /// <returns>True if we successfully publish, false if we don't</returns>
        public bool Publish(SignalRTopic topic, string eventType, IAppEvent data, int timeoutInMs)
        {
            // Like the other wrappers below, this returns false or an empty list once Destroy has
            // cleared the messaging manager.
            return _messagingManagerInstance?.Publish(topic, eventType, data, timeoutInMs) ?? false;
        }

        /// <summary>
        /// Exposes the publish multiple functionality of the messaging manager
        /// </summary>
        /// <param name="topics">Topics to publish event to</param>
        /// <param name="eventType">String indicating the name of the event (e.g. patient demographics updated)</param>
        /// <param name="data">Event data object of type that implements SignalR.IAppEvent (e.g. MonitorEvent instance)</param>
        /// <param name="timeoutInMs">Number of milliseconds to wait for events to fire back</param>
        /// <returns>True if we successfully publish, false if we don't</returns>
        public bool PublishMultiple(List<SignalRTopic> topics, string eventType, IAppEvent data, int timeoutInMs)
        {
            return _messagingManagerInstance?.PublishMultiple(topics, eventType, data, timeoutInMs) ?? false;
        }

        /// <summary>
        /// Exposes the subscribe functionality of the messaging manager
        /// </summary>
        /// <param name="topic">Topic to subscribe to</param>
        /// <param name="consumer">Consumer of subscribed events</param>
        /// <param name="timeoutInMs">Number of milliseconds to wait for subscribe operation to complete</param>
        /// <returns>True if we successfully subscribe, false if we don't</returns>
        public bool Subscribe(SignalRTopic topic, SignalRConsumer consumer, int timeoutInMs)
        {
            return _messagingManagerInstance?.Subscribe(topic, consumer, timeoutInMs) ?? false;
        }

        /// <summary>
        /// Exposes the subscribe multiple functionality of the messaging manager
        /// </summary>
        /// <param name="topics">Topics to subscribe to</param>
        /// <param name="consumer">Consumer of subscribed events</param>
        /// <param name="timeoutInMs">Number of milliseconds to wait for subscribe operation to complete</param>
        /// <returns>True if we successfully subscribe, false if we don't</returns>
        public bool SubscribeMultiple(List<SignalRTopic> topics, SignalRConsumer consumer, int timeoutInMs)
        {
            return _messagingManagerInstance?.SubscribeMultiple(topics, consumer, timeoutInMs) ?? false;
        }

        /// <summary>
        /// Exposes the unsubscribe functionality of the messaging manager
        /// </summary>
        /// <param name="topic">Topic to unsubscribe from</param>
        /// <param name="consumer">Consumer of subscribed events</param>
        /// <param name="timeoutInMs">Number of milliseconds to wait for unsubscribe operation to complete</param>
        /// <returns>True if we successfully unsubscribe, false if we don't</returns>
        public bool Unsubscribe(SignalRTopic topic, SignalRConsumer consumer, int timeoutInMs)
        {
            return _messagingManagerInstance?.Unsubscribe(topic, consumer, timeoutInMs) ?? false;
        }

        /// <summary>
        /// Exposes the unsubscribe multiple functionality of the messaging manager
        /// </summary>
        /// <param name="topics">Topics to unsubscribe from</param>
        /// <param name="consumer">Consumer of subscribed events</param>
        /// <param name="timeoutInMs">Number of milliseconds to wait for unsubscribe operation to complete</param>
        /// <returns>True if we successfully unsubscribe, false if we don't</returns>
        public bool UnsubscribeMultiple(List<SignalRTopic> topics, SignalRConsumer consumer, int timeoutInMs)
        {
            return _messagingManagerInstance?.UnsubscribeMultiple(topics, consumer, timeoutInMs) ?? false;
        }

        /// <summary>
        /// Exposes a function to get whether or not the given consumer is subscribed for the given topic
        /// </summary>
        /// <param name="consumer">Consumer to distinguish; only typically compared by identifier</param>
        /// <param name="topic">Topic to distinghuish</param>
        /// <param name="onlyCheckConsumerIdentifier">If true, only the consumer identifier is compared when checking consumers</param>
        /// <returns>True if the consumer is subscribed or has an in flight subscribe request pending, false if not</returns>
        public bool IsConsumerSubscribedToTopic(SignalRConsumer consumer, SignalRTopic topic, bool onlyCheckConsumerIdentifier)
        {
            return _messagingManagerInstance?.IsConsumerSubscribedForGivenTopic(consumer, topic, onlyCheckConsumerIdentifier) ?? false;
        }

        /// <summary>
        /// Exposes a get function for the set of all currently subscribed or in flight subscribed consumers
        /// </summary>
        /// <returns>A list of all currently subscribed or in flight consumers</returns>
        public List<SignalRConsumer> GetConsumers()
        {
            return _messagingManagerInstance?.GetSubscribedConsumersForAnyTopic() ?? new List<SignalRConsumer>();
        }

        /// <summary>
        /// Exposes a get function for the set of all currently subscribed or in flight subscribed consumers
        /// </summary>
        /// <param name="topic">Topic to check for subscribed or in flight consumers on</param>
        /// <returns>A list of all currently subscribed or in flight consumers to the given topic</returns>
        public List<SignalRConsumer> GetConsumersForTopic(SignalRTopic topic)
        {
            return _messagingManagerInstance?.GetSubscribedConsumersForGivenTopic(topic)?? new List<SignalRConsumer>();
        }

        /// <summary>
        /// Exposes a get function for the set of all currently subscribed or in flight subscribed topics
        /// </summary>
        /// <returns>A list of all currently subscribed or in flight topics</returns>
        public List<SignalRTopic> GetTopics()
        {
            return _messagingManagerInstance?.GetSubscribedTopicsForAnyConsumer() ?? new List<SignalRTopic>();
        }

        /// <summary>
        /// Exposes a get function for the set of all currently subscribed or in flight subscribed topics for a given consumer
        /// </summary>
        /// <param name="consumer">Consumer to filter topics by</param>
        /// <returns>A list of all currently subscribed or in flight topics for the given consumer</returns>
        public List<SignalRTopic> GetTopicsForConsumer(SignalRConsumer consumer)
        {
            return _messagingManagerInstance?.GetSubscribedTopicsForGivenConsumer(consumer) ?? new List<SignalRTopic>();
        }
        #endregion External service and SignalR call implementations
    }
}
