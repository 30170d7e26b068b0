/*
 * Bridges Epic Monitor and a Hyperspace client through an IPICUIntegAgent. Notification handlers
 * and Monitor events become HyperspaceMessageArgs in a locked queue, and a background thread
 * started by Initialize drains that queue; initialization and termination run on that thread, and
 * every other message is marshalled onto the WPF dispatcher. Requests to open or close a patient
 * chart are recorded in a small cache under the keys "PatientChart" or "CloseChart", which blocks
 * a second request of the same kind until a response message removes the entry. Opening a chart is
 * a chain: move to the patient's open workspace or close the current one, then launch an activity
 * built from the cached event's parameters, then react to the launch response. User and patient
 * state are mirrored in properties and forwarded to ActivePatientManager and NotificationManager,
 * and a dispatcher timer started at login keeps Hyperspace from timing out while there is
 * activity.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using EIPICUIntegAgent04;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    /// <summary>
    /// This Integration Agent facilitates communication between Monitor and
    /// the Hyperspace emulator
    /// </summary>
    internal partial class HyperspaceAgent : IntegrationInterface
    {
        /// <summary>
        /// Activity descriptors chosen by CloseWorkspaceReturn: the chart descriptor when the
        /// cached launch event has no DAT value, and the activity descriptor when it has a DAT but
        /// no configuration token.
        /// </summary>
        private const string DEFAULT_ACTIVITY_DESCRIPTOR = "IP_PAT_LIST_REDIRECTOR";
        private const string DEFAULT_CHART_DESCRIPTOR = "MR_CHART_REDIRECTOR";
        /// <summary>
        /// Bit mask tested against _agent.ApplicationState by IsModal; only this bit matters, so a
        /// state of 5 (binary 101) counts as modal and 3 (binary 011) does not.
        /// </summary>
        private const int    MODAL_STATE = 4;
        /// <summary>
        /// Second field of the state-change text built by MakeStateChangeMessage; UserUpdated picks
        /// the login or change-user value, and Secured and LoggedOut use their own.
        /// </summary>
        private const string LOGIN_EVENT = "Hyperspace_Login";
        private const string CHANGE_USER_EVENT = "Hyperspace_ChangeUser";
        private const string SECURED_EVENT = "Hyperspace_Secured";
        private const string LOGGED_OUT_EVENT = "Hyperspace_LoggedOut";
        /// <summary>
        /// Prefixes chosen by LogMessage: Received is written when a notification is queued, and
        /// Started and Finished bracket its later handling on the UI thread.
        /// </summary>
        private const string DEFAULT_LOGGING_PREFIX = @"Epic Monitor - Hyperspace: ";
        private const string DEFAULT_RECEIVED_LOGGING_PREFIX = @"Epic Monitor - Hyperspace: Received ";
        private const string DEFAULT_PROCESSING_STARTED_PREFIX = @"Epic Monitor - Hyperspace: Started ";
        private const string DEFAULT_PROCESSING_ENDED_PREFIX = @"Epic Monitor - Hyperspace: Finished ";
        /// <summary>
        /// Parameter values of a MOVE_WORKSPACE_RETURN action, mapped by DoMonitorAction onto the
        /// two flags of MoveToOpenWorkspaceReturn; any value other than the first two, including
        /// the no-workspace value, takes the not-found branch.
        /// </summary>
        private const string MOVE_TO_OPEN_WORKSPACE_SUCCESS = "SUCCESS";
        private const string MOVE_TO_OPEN_WORKSPACE_FAILURE_BUT_FOUND_WORKSPACE = "FAILURE_FOUND_WORKSPACE";
        private const string MOVE_TO_OPEN_WORKSPACE_FAILURE = "FAILURE_NO_WORKSPACE_FOUND";
        private const string MOVE_WORKSPACE_RETURN_ACTION = "MOVE_WORKSPACE_RETURN";

        #region Member Variables
        // Monitor Event Cross Reference Table
        Dictionary<string, MonitorEvent> _eventCache = new Dictionary<string, MonitorEvent>();

        // Add a queue for inbound messages from Hyperspace
        Queue<HyperspaceMessageArgs> _messageQueue = new Queue<HyperspaceMessageArgs>();

        /// <summary>
        /// Client agent that commands are sent to and whose LastError details are reported; many
        /// handlers only act when it is non-null, and IsConnectedToClient also requires that
        /// initialization did not fail.
        /// </summary>
        IPICUIntegAgent _agent;
        /// <summary>
        /// Set while Monitor itself is closing a workspace, so the resulting close and
        /// workspace-change messages are not treated as user actions; its value is copied into each
        /// patient message when queued, not read when that message is processed.
        /// </summary>
        bool _ignorePatientEvents;
        bool _initializationFailed = false;
        /// <summary>
        /// Worker created by Initialize that runs RunThread; ShutdownMessagingThread aborts it.
        /// </summary>
        Thread _hyperspaceThread;
        /// <summary>
        /// Keep-alive timer created at login and torn down when the workstation is secured or the
        /// user logs out.
        /// </summary>
        DispatcherTimer _sendActivityMessageTimer;
        /// <summary>
        /// Set by SendActivityMessage and cleared by the next timer tick that pings Hyperspace, so
        /// several calls within one 30-second interval produce a single ping.
        /// </summary>
        bool _hasActivitySinceLastMessage;

        #endregion

        #region Properties

        public bool IsConnectedToClient 
        { 
            get 
            {
                // False until an agent exists, and stays false if initialization flagged failure
                // even though an agent was assigned.
                return (_agent != null && !_initializationFailed);
            } 
        }

        /// <summary>
        /// Raised on the dispatcher, with a null argument, after a drain pass of the queue that
        /// contained an InitializeMonitor message.
        /// </summary>
        public event Action<IntegrationAgent.InitializationArgs> AfterInitialized;

        /// <summary>
        /// Polled by each timer tick; returning true sends a keep-alive even without recorded
        /// activity.
        /// </summary>
        public Func<bool> PreventHyperspaceTimeout { get; set; }

        public bool WasClientRunningOnStartup { get; private set; }

        public ClientType IntegrationType { get; private set; }

        /// <summary>
        /// False without an agent or when integration is off, for example after the
        /// application-unloaded notification; otherwise the MODAL_STATE bit decides.
        /// </summary>
        public bool IsModal
        {
            get
            {
                if (this._agent == null)
                {
                    return false;
                }

                if (this.IntegrationType == ClientType.NoClientIntegration)
                {
                    return false;
                }

                return (this._agent.ApplicationState & MODAL_STATE) == MODAL_STATE;
            }
        }

        /// <summary>
        /// Gets user state
        /// </summary>
        public ApplicationState ClientUserState
        {
            get { return _ClientUserState; }
            // ActivePatientManager is told before the backing field changes and only when the
            // value actually differs, so it can compare old and new states; assigning the same
            // state twice notifies once.
            private set
            {
                if ( value != _ClientUserState ) {
                    ActivePatientManager.Instance.OnHyperspaceStateChanging(value);
                }
                _ClientUserState = value;
            }
        }
        private ApplicationState _ClientUserState;

        /// <summary>
        /// Patient shown in the current Hyperspace workspace; set by ProcessWorkspaceChanged and
        /// cleared on login and logout.
        /// </summary>
        public string ActivePatientID { get; private set; }

        /// <summary>
        /// Compared with incoming review events; only a review whose ID equals this value is
        /// forwarded to Monitor.
        /// </summary>
        public string ReviewEvent { get; set; }

        /// <summary>
        /// Patient that was active before the latest workspace change; used to recognise a chart
        /// Hyperspace still has open after Monitor lost track of it, and to decide whether a closed
        /// record should clear Monitor's patient.
        /// </summary>
        private string LastActivePatientID { get; set; }

        public string UserID { get; private set; }

        /// <summary>
        /// Set when a workspace change matches the pending chart request, and cleared before a new
        /// activity launch is queued.
        /// </summary>
        private bool WorkspaceChanged { get; set; }
        #endregion

        #region Events

        public event ErrorGeneratedDelegate ErrorGenerated;

        #endregion

        #region Logging

        /// <summary>
        /// Enumerates the logging types for Hyperspace messages
        /// </summary>
        private enum HyperspaceMessageLoggingType
        {
            Standard,
            Received,
            ProcessingStarted,
            ProcessingEnded
        }

        #endregion

        #region Constructor

        internal HyperspaceAgent()
        {
            // Default keep-alive callback that never asks for a ping, so the tick can call it
            // without a null check.
            this.PreventHyperspaceTimeout = ReturnFalse;
        }

        /// <summary>
        /// Writes one information-level entry to the integration-agent log; an unrecognised type
        /// leaves the prefix empty.
        /// </summary>
        private void LogMessage(HyperspaceMessageLoggingType type, string message)
        {
            string prefix = string.Empty;

            switch (type)
            {
                case HyperspaceMessageLoggingType.Standard:
                    prefix = DEFAULT_LOGGING_PREFIX;
                    break;
                case HyperspaceMessageLoggingType.Received:
                    prefix = DEFAULT_RECEIVED_LOGGING_PREFIX;
                    break;
                case HyperspaceMessageLoggingType.ProcessingStarted:
                    prefix = DEFAULT_PROCESSING_STARTED_PREFIX;
                    break;
                case HyperspaceMessageLoggingType.ProcessingEnded:
                    prefix = DEFAULT_PROCESSING_ENDED_PREFIX;
                    break;
            }

            MessageLogging.Log( prefix + message, TraceEventType.Information, LogEntryType.IntegrationAgent );
        }

        #endregion

        #region Interface Members

        /// <summary>
        /// Aborts the worker and discards queued messages; anything not yet processed is dropped.
        /// </summary>
        private void ShutdownMessagingThread()
        {
            if ( _hyperspaceThread != null )
            {
                _hyperspaceThread.Abort();
            }
            lock ( _messageQueue )
            {
                _messageQueue.Clear();
            }
        }

        /// <summary>
        /// Shuts down the Hyperspace Emulator
        /// </summary>
        /// <remarks>Return true if the Epic Monitor was running before Epic was started</remarks>
        public bool ShutdownApplication()
        {
            // Defaults to asking Monitor to shut down. It becomes false only when an agent exists,
            // the terminate request was queued without an exception, and Hyperspace was not
            // already running at startup; exceptions are swallowed and leave the last assigned
            // value.
            bool requestMonitorShutdown = true;

            try
            {
                if(this._agent != null )
                {
                    // Only queues a terminate message; the worker thread calls _agent.Terminate
                    // later, so the connection may still be open when this method returns.
                    this.TerminateHyperspaceConnection();

                    //
                    // Don't shut down Epic Monitor, because Hyperspace was started from Epic Monitor
                    //

                    if (!WasClientRunningOnStartup)
                    {
                        requestMonitorShutdown = false;
                    }
                }
            }
            catch
            {
            }

            return requestMonitorShutdown;
        }

        /// <summary>
        /// Terminates the connection from Epic Monitor to Hyperspace
        /// </summary>
        private void TerminateHyperspaceConnection()
        {
            // Handled on the worker thread by ProcessMessages rather than on the dispatcher.
            this.LogMessage(HyperspaceMessageLoggingType.Received, "TerminateHyperspaceConnection");
            HyperspaceMessageArgs message = new HyperspaceMessageArgs();
            message.MessageType = HyperspaceMessageTypeEnum.TerminateHyperspaceConnection;
            this.AddMessage(message);
        }

        /// <summary>
        /// Handles open / close chart events from Monitor
        /// </summary>
        public void MonitorEventHandler(Object sender, MonitorEvent ev)
        {
            // Only three event types are handled; all others are ignored. For a launch, an event
            // with an empty patient ID is treated like a request for the current patient and
            // simply reports the activity finished.
            if(ev == null)
            {
                return;
            }

            switch (ev.EventType)
            {
                case MonitorEventTypes.Hyperspace_LaunchPatientChart:

                    // If the PatientID exists on the event and it is different from the current patient, we should open the chart
                    if (!String.IsNullOrEmpty(ev.PatientIdentifier.PatientID) && !ev.PatientIdentifier.PatientID.Equals(ActivePatientID))
                    {
                        // A cached PatientChart entry means a launch is already in flight, so a
                        // second launch request is dropped with no event fired.
                        if ( _agent != null && !_eventCache.ContainsKey("PatientChart") )
                        {
                            // This is an edge case in which the chart is already open, but a prior action to launch from Monitor has caused Monitor to believe no chart is open
                            // We want to grab the chart focus instead of trying to open a second chart because Hyperspace does not support multiple charts open at one time in the same session.
                            if ( IsModal && string.IsNullOrEmpty(ActivePatientID) && ev.PatientIdentifier.PatientID.Equals(LastActivePatientID) ) {

                                // When we request a patient change that fails in MonitorPatientChanger.cs, it posts an event saying so, but that causes Monitor to throw you out of any workspace you've happened to be in and the patient list or home page will load
                                // Notification Manager handles this in ApplicationStateChanged and prevents the screen from changing, thus preventing the behavior described above
                                NotificationManager.FireEvent(
                                    new MonitorEvent(MonitorEventTypes.Hyperspace_FinishedOpenActivity,
                                        new PatientIdentification(LastActivePatientID, "", ""),
                                        string.Empty));
                            } else {
                                // Only queued; the UI-thread LaunchPatientChart checks the active
                                // patient and the cache again, because either may change before it
                                // runs.
                                this.LaunchPatientChart(ev);
                            }
                        }
                    }
                    else
                    {
                        // We were requested to launch the chart on the same patient that just opened.
                        NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.Hyperspace_FinishedOpenActivity, new PatientIdentification(ActivePatientID, "", ""), string.Empty));
                    }

                    break;
                case MonitorEventTypes.Hyperspace_ClosePatientChart:

                    // A close is queued only while no chart launch is pending; ClosePatientChart
                    // then refuses a second pending close through the CloseChart entry.
                    if (_agent != null && !_eventCache.ContainsKey("PatientChart"))
                    {
                        this.ClosePatientChart(ev);
                    }

                    break;
                case MonitorEventTypes.Hyperspace_VerifyValidWorkspace:

                    if (_agent != null)
                    {
                        // Calls the parameterless overload, which queues a VerifyValidWorkspace
                        // message for the UI thread.
                        this.VerifyValidWorkspace();
                    }

                    break;
            }
        }

        /// <summary>
        /// Build a user-login state change event
        /// </summary>
        private static string MakeStateChangeMessage(string userID, string type)
        {
            // Joins the user ID and event name with the \x02 control character; for example, user
            // U1 and LOGGED_OUT_EVENT give U1, then \x02, then Hyperspace_LoggedOut. A null user
            // ID concatenates as empty text.
            return userID + '\x02' + type;
        }

        /// <summary>
        /// Build a user-login state change event attaching a token to the login state
        /// </summary>
        public static string MakeStateChangeMessage(string userID, string type, string token)
        {
            // Same layout with a third field; a login by U1 with token T gives
            // U1\x02Hyperspace_Login\x02T.
            return userID + '\x02' + type + '\x02' + token;
        }

        private static bool ReturnFalse()
        {
            return false;
        }

        /// <summary>
        /// Only records that activity happened; the next timer tick sends the actual keep-alive.
        /// </summary>
        public void SendActivityMessage()
        {
            _hasActivitySinceLastMessage = true;
        }

        /// <summary>
        /// Runs on the dispatcher thread that created the timer. It does nothing when integration
        /// is off; otherwise it pings Hyperspace if the callback asks for it or activity was
        /// recorded, and resets the flag.
        /// </summary>
        private void _sendActivityMessageTimer_Tick(object sender, EventArgs e)
        {
            if (this.IntegrationType == ClientType.NoClientIntegration)
            {
                return;
            }

            if (this.PreventHyperspaceTimeout() || _hasActivitySinceLastMessage)
            {
                _hasActivitySinceLastMessage = false;
                _agent.PreventHyperspaceInactivity();
            }
        }
        #endregion /* Interface Members */

        #region Message Processing

        /// <summary>
        /// Runs synchronously on the dispatcher through Dispatcher.Invoke and routes each message
        /// type to its handler; types without a case, such as InitializeMonitor, are ignored here
        /// because ProcessMessages handles them on the worker.
        /// </summary>
        private void ProcessMessageOnUIThread(HyperspaceMessageArgs message)
        {
            // Add a null message check to avoid something causing a crash in this method
            if (message == null)
            {
                return;
            }

            switch (message.MessageType)
            {
                case HyperspaceMessageTypeEnum.HyperspaceSecured:
                    this.Secured();
                    break;
                case HyperspaceMessageTypeEnum.HyperspaceLoggedOut:
                    this.LoggedOut();
                    break;
                case HyperspaceMessageTypeEnum.AppUnloaded:
                    this.ApplicationUnloaded();
                    break;
                case HyperspaceMessageTypeEnum.ClosePatientChart:
                    this.ClosePatientChart(message);
                    break;
                case HyperspaceMessageTypeEnum.VerifyValidWorkspace:
                    this.VerifyValidWorkspace(message);
                    break;
                case HyperspaceMessageTypeEnum.CloseWorkspaceResponse:
                    this.CloseWorkspaceReturn(message);
                    break;

                case HyperspaceMessageTypeEnum.LaunchActivityResponse:
                    this.LaunchActivityResponse(message);
                    break;

                case HyperspaceMessageTypeEnum.LaunchPatientChart:
                    this.LaunchPatientChart(message);
                    break;

                case HyperspaceMessageTypeEnum.LaunchPatientChartResponse:
                    this.LaunchPatientChartReturn(message);
                    break;

                case HyperspaceMessageTypeEnum.PatientRecordClosed:
                    this.PatientRecordClosed(message);
                    break;

                case HyperspaceMessageTypeEnum.PatientReviewed:
                    this.PatientReviewedWithEventID(message);
                    break;

                case HyperspaceMessageTypeEnum.WorkspaceChanged:
                    this.ProcessWorkspaceChanged(message);
                    break;

                case HyperspaceMessageTypeEnum.UserUpdated:
                    this.UserUpdated(message);
                    break;

                case HyperspaceMessageTypeEnum.HyperspaceLaunchActivity:
                    this.LaunchHyperspaceActivity(message);
                    break;

                case HyperspaceMessageTypeEnum.DoMonitorAction:
                    this.DoMonitorAction(message);
                    break;

                case HyperspaceMessageTypeEnum.HeartbeatMissed:
                    this.HeartbeatMissed();
                    break;

                case HyperspaceMessageTypeEnum.Log:
                    this.Log(message);
                    break;
            }
        }

        /// <summary>
        /// Thread loop, processes all messages.
        /// </summary>
        void RunThread()
        {
            // Polls the queue every 100 ms; the loop ends only when the thread is aborted.
            while ( true )
            {
                ProcessMessages();
                Thread.Sleep( 100 );
            }
        }

        /// <summary>
        /// Drains the queue until it is empty. The lock covers only the dequeue, so handlers may
        /// queue further messages, for example the activity launch queued by CloseWorkspaceReturn,
        /// and those are picked up in the same pass.
        /// </summary>
        void ProcessMessages()
        {
            bool initializationReceived = false;
            while ( true )
            {
                HyperspaceMessageArgs msg;
                lock ( _messageQueue )
                {
                    if ( _messageQueue.Count == 0 )
                    {
                        break;
                    }
                    msg = _messageQueue.Dequeue();
                    // A null entry is skipped; continue returns to the loop test and the lock is
                    // taken again for the next item.
                    if ( msg == null )
                    {
                        continue;
                    }
                }

                // Initialization and termination run directly on this worker thread.
                if ( msg.MessageType == HyperspaceMessageTypeEnum.InitializeMonitor )
                {
                    Initialize( msg );
                    initializationReceived = true;
                }
                else if ( msg.MessageType == HyperspaceMessageTypeEnum.TerminateHyperspaceConnection )
                {
                    _agent.Terminate();
                }
                else
                {
                    // Invoke blocks until the UI handler returns, so messages are handled one at a
                    // time in queue order.
                    Application.Current.Dispatcher.Invoke(new Action<HyperspaceMessageArgs>(ProcessMessageOnUIThread), msg );
                }
            }

            // AfterInitialized fires once per pass, after all of that pass's messages, including
            // any queued during initialization, have been handled.
            if ( initializationReceived )
            {
                Application.Current.Dispatcher.Invoke(new Action(RaiseAfterInitialize));
            }
        }

        #endregion

        #region Add Messages To Work Queue

        /// <summary>
        /// Called from notification handlers and from UI-thread code alike; the lock serialises
        /// access with the worker's dequeue.
        /// </summary>
        void AddMessage( HyperspaceMessageArgs message )
        {
            lock ( _messageQueue )
            {
                _messageQueue.Enqueue( message );
            }
        }

        /// <summary>
        /// Removes any message that matches this type and that has not been processed
        /// </summary>
        void RemoveMessagesOfType( HyperspaceMessageTypeEnum type )
        {
            // Rebuilds the queue without the given type and keeps the order of the rest; for
            // example, [A, L, B, L] filtered for L becomes [A, B]. Used so that only the newest
            // activity launch remains queued.
            lock ( _messageQueue )
            {
                var messages = _messageQueue.ToArray();
                _messageQueue.Clear();

                for ( int i = 0; i < messages.Length; ++i )
                {
                    if ( messages[ i ].MessageType != type )
                    {
                        _messageQueue.Enqueue( messages[ i ] );
                    }
                }
            }
        }
        #endregion

        #region Add Local Event Handlers to the Hyperspace Agent

        /// <summary>
        /// Initializes the Hyperspace integration
        /// </summary>
        /// <param name="Left">The left position of Epic Hyperspace</param>
        /// <param name="Top">The top position of Epic Hyperspace</param>
        /// <param name="Width">The width of Epic Hyperspace</param>
        /// <param name="Height">The height of Epic Hyperspace</param>
        /// <param name="useWarpDrive">Indicates whether to use Warp Drive</param>
        /// <param name="publishedApplicationName">Name of the published Hyperspace application within Warp Drive (if we want a specific instance)</param>
        public void Initialize(int Left, int Top, int Width, int Height, bool useWarpDrive, string publishedApplicationName)
        {
            // The worker starts before the initialize message is queued and picks it up on a later
            // poll, so initialization and AfterInitialized both happen after this method returns.
            _hyperspaceThread = new Thread( new ThreadStart(RunThread) );
            _hyperspaceThread.Start();

            HyperspaceInitializeMessageArgs message = new HyperspaceInitializeMessageArgs();
            message.MessageType             = HyperspaceMessageTypeEnum.InitializeMonitor;
            message.Left                    = Left;
            message.Top                     = Top;
            message.Width                   = Width;
            message.Height                  = Height;
            message.UseWarpDrive            = useWarpDrive;
            message.PublishedApplicationName = publishedApplicationName;
            this.AddMessage( message );
        }

        /// <summary>
        /// Handlers from here to agent_WorkspaceChanged log receipt and queue a typed message;
        /// state changes wait until the message is processed on the UI thread, except that
        /// ApplicationUnloaded also switches off integration at once.
        /// </summary>
        private void _agent_PatientReviewedWithEventID(string LEVID)
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "Patient Reviewed");
            HyperspaceReviewEventMessageArgs message       = new HyperspaceReviewEventMessageArgs();
            message.MessageType = HyperspaceMessageTypeEnum.PatientReviewed;
            message.ReviewEvent = LEVID;
            this.AddMessage(message);
        }

        private void _agent_LaunchPatientChartReturn(bool Succeeded)
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "Launch Patient Chart Return");
            HyperspaceSuccessMessageArgs message       = new HyperspaceSuccessMessageArgs();
            message.MessageType = HyperspaceMessageTypeEnum.LaunchPatientChartResponse;
            message.Success     = Succeeded;
            this.AddMessage(message);
        }

        private void _agent_PatientRecordClosed(string PatientID)
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "PatientRecordClosed");
            HyperspacePatientMessageArgs message       = new HyperspacePatientMessageArgs();
            message.MessageType         = HyperspaceMessageTypeEnum.PatientRecordClosed;
            message.PatientID           = PatientID;
            // The flag is copied now, so a close that Monitor started is still recognised if the
            // flag changes before processing.
            message.IgnorePatientEvents = _ignorePatientEvents;
            this.AddMessage(message);
        }

        private void _agent_CloseWorkspaceReturn(bool Succeeded)
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "CloseWorkspaceReturn");
            HyperspaceSuccessMessageArgs message       = new HyperspaceSuccessMessageArgs();
            message.MessageType = HyperspaceMessageTypeEnum.CloseWorkspaceResponse;
            message.Success     = Succeeded;
            this.AddMessage(message);
        }

        private void _agent___IPICUIntegAgent_Event_LaunchActivityResponse(bool Succeeded)
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "LaunchActivityResponse");
            HyperspaceSuccessMessageArgs message       = new HyperspaceSuccessMessageArgs();
            message.MessageType = HyperspaceMessageTypeEnum.LaunchActivityResponse;
            message.Success     = Succeeded;
            this.AddMessage(message);
        }

        private void _agent_ApplicationUnloaded()
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "ApplicationUnloaded");
            // Set on the calling thread before queuing, so IsModal, the keep-alive tick and
            // SetHyperspaceFocus stop talking to Hyperspace immediately.
            this.IntegrationType = ClientType.NoClientIntegration;

            HyperspaceMessageArgs message       = new HyperspaceMessageArgs();
            message.MessageType = HyperspaceMessageTypeEnum.AppUnloaded;
            this.AddMessage(message);
        }

        private void _agent_DoMonitorAction(string Action, string Parameters)
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "DoMonitorAction");
            HyperspaceDoMonitorActionArgs message       = new HyperspaceDoMonitorActionArgs();
            message.MessageType = HyperspaceMessageTypeEnum.DoMonitorAction;
            message.Action      = Action;
            message.Parameter   = Parameters;
            this.AddMessage(message);
        }

        private void _agent_HeartbeatMissed()
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "HeartbeatMissed");
            HyperspaceMessageArgs message       = new HyperspaceMessageArgs();
            message.MessageType = HyperspaceMessageTypeEnum.HeartbeatMissed;
            this.AddMessage(message);
        }

        private void _agent_Log(string logContents)
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "Log");
            HyperspaceLogArgs message       = new HyperspaceLogArgs();
            message.MessageType = HyperspaceMessageTypeEnum.Log;
            message.LogText     = logContents;
            this.AddMessage(message);
        }

        /// <summary>
        /// Overloads taking a MonitorEvent only queue the request; the overloads taking a message
        /// do the work on the UI thread.
        /// </summary>
        private void LaunchPatientChart(MonitorEvent ev)
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "LaunchPatientChart");
            HyperspaceEventMessageArgs message       = new HyperspaceEventMessageArgs();
            message.MessageType = HyperspaceMessageTypeEnum.LaunchPatientChart;
            message.Event       = ev;
            this.AddMessage(message);
        }

        private void ClosePatientChart(MonitorEvent ev)
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "ClosePatientChart");
            HyperspaceEventMessageArgs message       = new HyperspaceEventMessageArgs();
            message.MessageType = HyperspaceMessageTypeEnum.ClosePatientChart;
            message.Event       = ev;
            this.AddMessage(message);
        }

        /// <summary>
        /// Queues a message with no event attached; its handler does not read one.
        /// </summary>
        private void VerifyValidWorkspace()
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "VerifyValidWorkspace");
            HyperspaceEventMessageArgs message       = new HyperspaceEventMessageArgs();
            message.MessageType = HyperspaceMessageTypeEnum.VerifyValidWorkspace;
            this.AddMessage(message);
        }

        private void _agent___IPICUIntegAgent_Event_Secured()
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "Secured");
            HyperspaceMessageArgs message       = new HyperspaceMessageArgs();
            message.MessageType = HyperspaceMessageTypeEnum.HyperspaceSecured;
            this.AddMessage(message);
        }

        private void _agent___IPICUIntegAgent_Event_LoggedOut()
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "LoggedOut");
            HyperspaceMessageArgs message       = new HyperspaceMessageArgs();
            message.MessageType = HyperspaceMessageTypeEnum.HyperspaceLoggedOut;
            this.AddMessage(message);
        }

        private void _agent_UserUpdatedWithToken(string newUserID, string token)
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "UserUpdated");
            HyperspaceUserMessageArgs message       = new HyperspaceUserMessageArgs();
            message.MessageType = HyperspaceMessageTypeEnum.UserUpdated;
            message.UserID      = newUserID;
            message.UserToken   = token;
            this.AddMessage(message);
        }

        /// <summary>
        /// Only the patient ID and the current mute flag are queued; the user and workspace
        /// arguments are not forwarded.
        /// </summary>
        private void agent_WorkspaceChanged(string PatientInternalID, string UserID, string WorkspaceKind, string WorkspaceName)
        {
            this.LogMessage(HyperspaceMessageLoggingType.Received, "WorkspaceChanged");
            HyperspacePatientMessageArgs message       = new HyperspacePatientMessageArgs();
            message.MessageType         = HyperspaceMessageTypeEnum.WorkspaceChanged;
            message.PatientID           = PatientInternalID;
            message.IgnorePatientEvents = _ignorePatientEvents;
            this.AddMessage(message);
        }
        #endregion

        #region Internal Message handlers

        /// <summary>
        /// Invoked through the dispatcher by ProcessMessages.
        /// </summary>
        void RaiseAfterInitialize() {
            if ( AfterInitialized != null )
            {
                AfterInitialized( null );
            }
        }

        private void PatientReviewedWithEventID(HyperspaceMessageArgs message)
        {
            // Each handler below returns without action if the message is not the expected
            // subclass.
            if (!(message is HyperspaceReviewEventMessageArgs msg))
            {
                return;
            }
            // Reviews whose ID differs from ReviewEvent are dropped; a match fires
            // AfterPatientReview with an empty patient and a caret-separated message, for example
            // ScreenIdentifier=Hyperspace^EventID=E5.
            if ( msg.ReviewEvent == this.ReviewEvent )
            {
                this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Patient Reviewed");
                PatientIdentification patientID = new PatientIdentification( "", "", "" );
                MonitorEvent reviewEvent = new MonitorEvent(MonitorEventTypes.AfterPatientReview, patientID, "ScreenIdentifier=Hyperspace^EventID=" + msg.ReviewEvent );
                NotificationManager.FireEvent(reviewEvent);
                this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Patient Reviewed");
            }
        }

        private void LaunchPatientChartReturn(HyperspaceMessageArgs message)
        {
            if (!(message is HyperspaceSuccessMessageArgs msg))
            {
                return;
            }
            // On failure, Monitor is rolled back to the patient Hyperspace still shows, or cleared
            // if none. The agent's last error is reported, and the pending chart entry is dropped
            // so a new launch can start.
            if ( !msg.Success )
            {
                this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Chart Opened in Hyperspace. Success=" + msg.Success.ToString() + " LastErrorNumber=" + _agent.LastError.ToString() + " LastErrorDescription=" + _agent.LastErrorDescription);

                NotificationManager.FireEvent( new MonitorEvent( MonitorEventTypes.Hyperspace_ActivePatientChangeCancel, new PatientIdentification( ActivePatientID , "", "" ), "" ) );
                if ( string.IsNullOrEmpty( ActivePatientID ) )
                {
                    ActivePatientManager.Instance.ClearActivePatient();
                }
                else
                {
                    ActivePatientManager.Instance.RequestPatientChange( new RequestPatientChangeArgs() {PatientIdentifier = new PatientIdentification( ActivePatientID, "", "" )});
                }

                if ( this.ErrorGenerated != null )
                {
                    this.ErrorGenerated( this._agent.LastError, this._agent.LastErrorDescription, ClientErrorTypes.Unhandled );
                }

                if (_eventCache != null)
                {
                    _eventCache.Remove("PatientChart");
                }

                this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Chart Opened in Hyperspace.");
            }
            else
            {
                // Success drops the pending entry and tells Monitor the open finished for the
                // current active patient.
                if ( _eventCache.ContainsKey( "PatientChart" ) )
                {
                    _eventCache.Remove( "PatientChart" );
                }

                NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.Hyperspace_FinishedOpenActivity, new PatientIdentification(ActivePatientID, "", ""), string.Empty));

                this.LogMessage(HyperspaceMessageLoggingType.Standard, "Chart Opened in Hyperspace. Success=" + msg.Success.ToString());
            }

        }

        private void PatientRecordClosed(HyperspaceMessageArgs message)
        {
            if (!(message is HyperspacePatientMessageArgs msg))
            {
                return;
            }

            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Patient chart closed. PatientID=" + msg.PatientID);
            // Monitor's patient is cleared only when the closed record is the one active before
            // the last workspace change, no patient is active now, and Monitor did not start the
            // close.
            if ( !string.IsNullOrEmpty( msg.PatientID ) && string.IsNullOrEmpty( ActivePatientID ) && msg.PatientID.Equals( LastActivePatientID ) && !msg.IgnorePatientEvents )
            {
                ActivePatientManager.Instance.ClearActivePatient();
            }

            // Reset in every case so the same close is not matched twice.
            this.LastActivePatientID = string.Empty;
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Patient chart closed.");
        }

        private void CloseWorkspaceReturn(HyperspaceMessageArgs message)
        {
            if (!(message is HyperspaceSuccessMessageArgs msg))
            {
                return;
            }
            // Filled from the cached launch event's ActivityConfigurations value, a semicolon list
            // of token, launch type and tab name.
            string configurationToken = string.Empty;
            string configurationType = string.Empty;
            string configurationTabName = string.Empty;
            string configuration = string.Empty;

            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Workspace Closed. Succeeded=" + msg.Success.ToString());
            // The success flag is only logged; the branch taken depends on which request is cached
            // and on the active patient.
            if (_eventCache.ContainsKey("PatientChart"))
            {
                MonitorEvent openPatientActivityEvent = _eventCache["PatientChart"];
                // Parses caret-separated key=value pairs; for example,
                // DAT=7^IgnoreMove=true^ActivityConfigurations=TOK;2;A!B yields dat 7, ignore-move
                // true, token TOK, type 2 and tab A^B. A later duplicate key overwrites an earlier
                // one, and an unparsable IgnoreMove sets it false.
                var strParams = openPatientActivityEvent.Message.Split( '^' );

                var dat = string.Empty;
                bool ignoreMoveString = false;
                foreach (var x in strParams)
                {
                    if (x.StartsWith("DAT="))
                    {
                        // The offsets 4, 11 and 23 are the lengths of the key prefixes including
                        // the equals sign.
                        dat = x.Substring(4);
                    }

                    if (x.StartsWith("IgnoreMove="))
                    {
                        bool.TryParse(x.Substring(11), out ignoreMoveString);
                    }

                    if (x.StartsWith("ActivityConfigurations="))
                    {
                        configuration = x.Substring(23);
                        if (!String.IsNullOrEmpty(configuration))
                        {
                            var strConfigs = configuration.Split(';');

                            if (strConfigs.Length > 0)
                            {
                                configurationToken = strConfigs[0];
                            }
                            if (strConfigs.Length > 1)
                            {
                                configurationType = strConfigs[1];
                            }
                            if (strConfigs.Length > 2)
                            {
                                configurationTabName = strConfigs[2];
                                if (!string.IsNullOrEmpty(configurationTabName) && configurationTabName.Contains(@"!"))
                                {
                                    // The EMP (and Hyperspace) OTBS doesn't parse the tab name for the multi redirector with commas, so we replace it with ^.
                                    // Hyperspace will replace it with commas again for the API.
                                    // IMPORTANT NOTE: Since this is the path Hyperspace is taking the tab configuration once open from a PMRM launch,
                                    //you shouldn't expect PATs to be able set multiple tabs on a PMRM from Monitor or Warp to have these tabs persists/set once open.
                                    configurationTabName = configurationTabName.Replace("!", @"^");
                                }
                            }
                        }
                    }
                }

                // Hyperspace is not yet showing the requested patient, so a launch is queued.
                // Older queued launches are removed first so only this one runs, and the
                // PatientChart entry stays until the launch response arrives.
                if (string.IsNullOrEmpty(ActivePatientID) || !ActivePatientID.Equals(openPatientActivityEvent.PatientIdentifier.PatientID))
                {
                    this.WorkspaceChanged = false;
                    this.RemoveMessagesOfType(HyperspaceMessageTypeEnum.HyperspaceLaunchActivity);

                    HyperspaceLaunchActivityMessageArgs newMessage = new HyperspaceLaunchActivityMessageArgs();
                    newMessage.MessageType = HyperspaceMessageTypeEnum.HyperspaceLaunchActivity;
                    newMessage.PatientID = openPatientActivityEvent.InternalPatientID;
                    newMessage.DAT = dat;
                    // Activity choice: no DAT gives the chart descriptor, and a DAT without a
                    // token gives the activity descriptor; otherwise the token is used, with its
                    // numeric type as launch options and the tab name as parameters.
                    if (string.IsNullOrEmpty(dat))
                    {
                        newMessage.Activity = DEFAULT_CHART_DESCRIPTOR;
                    }
                    else if (string.IsNullOrEmpty(configurationToken))
                    {
                        newMessage.Activity = DEFAULT_ACTIVITY_DESCRIPTOR;
                    }
                    else
                    {
                        int launchOptionValue;
                        if ( !int.TryParse( configurationType, out launchOptionValue ) )
                        {
                            // A missing or non-numeric type launches with option 0.
                            launchOptionValue = 0;
                        }
                        newMessage.LaunchOptions = launchOptionValue;
                        newMessage.ActivityParameters = configurationTabName;
                        
                        // We need to reverse this process when launching an activity from Hyperspace since intializing the tab config above changes the activity.
                        // Reference SetupRuntimeLaunchActivity and GetLaunchParameterString respectively.
                        newMessage.Activity = configurationToken;
                    }
                    this.AddMessage(newMessage);
                }
                else if (ActivePatientID.Equals(openPatientActivityEvent.PatientIdentifier.PatientID) & ignoreMoveString)
                {
                    // Hyperspace already shows the target patient and moving was to be skipped, so
                    // Monitor is asked to switch to that patient and the request ends.
                    ActivePatientManager.Instance.RequestPatientChange( new RequestPatientChangeArgs() {PatientIdentifier = new PatientIdentification( ActivePatientID , "", "" )});
                    _eventCache.Remove( "PatientChart" );
                }
                else
                {
                    // Already on the target patient: the request finishes without launching
                    // anything.
                    _eventCache.Remove("PatientChart");
                    NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.Hyperspace_FinishedOpenActivity, new PatientIdentification(ActivePatientID, "", ""), string.Empty));
                }

                // The close that Monitor started has been handled, so later patient events count
                // again.
                this._ignorePatientEvents = false;
            }
            else if (_eventCache.ContainsKey("CloseChart"))
            {

                // Monitor started this close; Monitor is brought back in line with whatever
                // patient Hyperspace shows afterwards.
                if (string.IsNullOrEmpty(ActivePatientID))
                {
                    ActivePatientManager.Instance.ClearActivePatient();
                }
                else
                {
                    ActivePatientManager.Instance.RequestPatientChange(new RequestPatientChangeArgs() {PatientIdentifier = new PatientIdentification(ActivePatientID, "", "")});
                }
                _eventCache.Remove("CloseChart");

                this._ignorePatientEvents = false;
            }

            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Workspace Closed");
        }

        private void LaunchHyperspaceActivity(HyperspaceMessageArgs message)
        {
            if (!(message is HyperspaceLaunchActivityMessageArgs msg))
            {
                return;
            }

            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Open patient's chart: " + msg.PatientID);
            // The launch text passes through the service layer's EncryptMessage command before it
            // reaches the agent.
            string encryptedLaunchParams = EncryptMessage(GenerateLaunchChartMessage(msg));
            this._agent.LaunchChart( ref encryptedLaunchParams );
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Open patient's chart");
        }

        private static string GenerateLaunchChartMessage(HyperspaceLaunchActivityMessageArgs launchActivityMessage)
        {
            // Five newline-separated fields in fixed order; for example, patient Z1, DAT 7,
            // activity TOK, options 2 and parameters A^B give Z1\n7\nTOK\n2\nA^B. A null field is
            // joined as empty text.
            return string.Join("\n", new string[]
            {
                launchActivityMessage.PatientID,
                launchActivityMessage.DAT,
                launchActivityMessage.Activity,
                launchActivityMessage.LaunchOptions.ToString(),
                launchActivityMessage.ActivityParameters
            });
        }

        private static string EncryptMessage(string message)
        {
            // Runs the EncryptMessage command with a single ActualMessage parameter and returns
            // the EncryptedMessage of the response; a response of any other type fails the cast.
            string commandParameters = "ActualMessage=" + message;
            EncryptMessageResponse response = (EncryptMessageResponse)ServiceLayer.Instance.ExecuteCommand("EncryptMessage", commandParameters, "", null, -1, "");
            return response.EncryptedMessage;
        }

        private void MoveToOpenWorkspaceReturn(bool wasOpenSuccessful, bool wasWorkspaceFound)
        {
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Changed active workspace to patient's workspace. Succeeded=" + wasOpenSuccessful.ToString() + " Was Workspace Found=" + wasWorkspaceFound.ToString());
            // Acts only while a chart launch is pending; otherwise the result is just logged.
            if ( _eventCache.ContainsKey( "PatientChart" ) )
            {
                // Hyperspace moved to the patient's existing workspace, so the launch is complete.
                if (wasOpenSuccessful)
                {
                    _eventCache.Remove("PatientChart");
                    NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.Hyperspace_FinishedOpenActivity,
                        new PatientIdentification(ActivePatientID, "", ""), string.Empty));
                }
                // The workspace was found, but it can't be opened because it's already open.
                else if (wasWorkspaceFound)
                {
                    // Monitor is rolled back to the patient Hyperspace still shows, or cleared,
                    // and the request ends.
                    NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.Hyperspace_ActivePatientChangeCancel, new PatientIdentification(ActivePatientID, "", ""), ""));
                    if (string.IsNullOrEmpty(ActivePatientID))
                    {
                        ActivePatientManager.Instance.ClearActivePatient();
                    }
                    else
                    {
                        ActivePatientManager.Instance.RequestPatientChange(new RequestPatientChangeArgs() { PatientIdentifier = new PatientIdentification( ActivePatientID, "", "" ) });
                    }

                    _eventCache?.Remove("PatientChart");
                }
                // The workspace was not found because it is closed.
                else
                {
                    // No workspace is open for the patient, so the current one is closed with
                    // patient events muted; CloseWorkspaceReturn then launches the chart from the
                    // cached event.
                    this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Closing patient's chart");
                    this._ignorePatientEvents = true;
                    this._agent.CloseCurrentPatientWorkspace();
                    this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Closing patient's chart");
                }
            }
            
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Changed active workspace to patients workspace.");
        }

        public void SetHyperspaceFocus()
        {
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Set focus to Hyperspace");
            // Skipped without an agent or once integration is off; the log entries are written
            // either way.
            if (_agent != null && this.IntegrationType != ClientType.NoClientIntegration)
            {
                _agent.SetFocusToHyperspace();
            }
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Set focus to Hyperspace");
        }

        public bool PreCheckPatientChangeRequest(PatientIdentification requestingPatient)
        {
            // Refuses a switch to another patient while Hyperspace is modal and reports a
            // ModalPopup error with code -1; the same patient, or a non-modal state, is allowed.
            if (requestingPatient.PatientID != this.ActivePatientID && this.IsModal)
            {
                this.ErrorGenerated(-1, string.Empty, ClientErrorTypes.ModalPopup);
                return false;
            }

            return true;
        }

        private void LaunchActivityResponse(HyperspaceMessageArgs message)
        {
            if (!(message is HyperspaceSuccessMessageArgs msg))
            {
                return;
            }

            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Activity Launch Response. Succeeded=" + msg.Success.ToString());
            // Set focus to Hyperspace so MAL will be triggered
            this.SetHyperspaceFocus();

            // The pending chart entry is dropped whatever the outcome.
            if (_eventCache.ContainsKey("PatientChart"))
            {
                _eventCache.Remove("PatientChart");
            }

            if (!msg.Success)
            {
                // A failed launch cancels the patient change with an empty patient; success
                // reports the open finished for the active patient.
                NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.Hyperspace_ActivePatientChangeCancel, new PatientIdentification("", "", ""), string.Empty));
            }
            else
            {
                NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.Hyperspace_FinishedOpenActivity, new PatientIdentification(ActivePatientID, "", ""), string.Empty));
            }

            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Activity Launch Response");
        }

        private void ApplicationUnloaded()
        {
            this.LogMessage(HyperspaceMessageLoggingType.Standard, "Hyperspace has closed.");
            // Clears the user, then fires AppClosing with the message true.
            this.UserID = "";
            NotificationManager.FireEvent( new MonitorEvent( MonitorEventTypes.AppClosing , new PatientIdentification("","","") , "true"));
        }

        private void LaunchPatientChart(HyperspaceMessageArgs message)
        {
            if (!(message is HyperspaceEventMessageArgs msg))
            {
                return;
            }

            // Reads IgnoreMove from the caret-separated event message; if it is absent or
            // unparsable, it stays false.
            var strParams = msg.Event.Message.Split('^');
            bool ignoreMoveString = false;
            foreach (var x in strParams)
            {
                if (x.StartsWith("IgnoreMove="))
                {
                    bool.TryParse(x.Substring(11), out ignoreMoveString);
                }
            }

            if (msg.Event == null)
            {
                return;
            }

            // If the PatientID exists on the event and the current Chart Lib ID is different than that shown in Monitor
            //    If the Chart Lib ID and the Patient ID are different
            //        move to show that patient rather than close the chart.
            if (msg.Event.EventType == MonitorEventTypes.Hyperspace_LaunchPatientChart && !string.IsNullOrEmpty(msg.Event.PatientIdentifier.PatientID) && !msg.Event.PatientIdentifier.PatientID.Equals(this.ActivePatientID) && !this._eventCache.ContainsKey("PatientChart") && this._agent != null)
            {
                // Recording the event before calling the agent blocks duplicate launches and lets
                // the later workspace-return and close handlers find the request. When moving is
                // allowed, Hyperspace is asked to switch to an open workspace for the patient and
                // answers through DoMonitorAction; otherwise the current workspace is closed and
                // CloseWorkspaceReturn launches the chart.
                this._eventCache.Add("PatientChart", msg.Event);
                if (!ignoreMoveString)
                {
                    this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Move to open patient's workspace");
                    string patientID = msg.Event.PatientIdentifier.PatientID;
                    _agent.MoveToOpenWorkspace(ref patientID);
                    this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Move to open patient's workspace");
                }
                else
                {
                    this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Closing patient's chart");
                    this._ignorePatientEvents = true;
                    this._agent.CloseCurrentPatientWorkspace();
                    this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Closing patient's chart");
                }
            }
        }

        private void ClosePatientChart(HyperspaceMessageArgs message)
        {
            if (!(message is HyperspaceEventMessageArgs msg))
            {
                return;
            }

            if (msg.Event == null)
            {
                return;
            }

            // Only one close can be pending; CloseWorkspaceReturn removes the CloseChart entry.
            if (msg.Event.EventType == MonitorEventTypes.Hyperspace_ClosePatientChart && !this._eventCache.ContainsKey("CloseChart") && this._agent != null)
            {
                this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Closing patient's chart");
                this._eventCache.Add("CloseChart", msg.Event);
                // Mutes patient events so the workspace change caused by this close does not move
                // Monitor's patient.
                this._ignorePatientEvents = true;
                this._agent.CloseCurrentPatientWorkspace();
                this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Closing patient's chart");
            }
        }

        private void VerifyValidWorkspace(HyperspaceMessageArgs message)
        {
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Verifying workspace");
            // Clears the mute flag before the check, so any workspace change it triggers is
            // treated normally.
            this._ignorePatientEvents = false;
            _IPICUIntegAgent agentInterface = this._agent;
            string action = "VerifyValidWorkspace";
            object[] actionParameters = new object[0];
            // The agent's generic action call takes both arguments by reference; an empty
            // parameter array is sent.
            agentInterface.DoAction(ref action, ref actionParameters);
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Verifying workspace");
        }

        private void Secured()
        {
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Workstation secured");
            this.ClientUserState = ApplicationState.WorkstationSecured;
            // Fires with the current user, which Secured keeps; patient events are then muted and
            // the keep-alive timer stopped.
            NotificationManager.FireEvent( new MonitorEvent( MonitorEventTypes.Hyperspace_UserStateChange , new PatientIdentification( "" , "" , "" ) , MakeStateChangeMessage( this.UserID, SECURED_EVENT ) ) );
            this._ignorePatientEvents = true;
             
            if (this._sendActivityMessageTimer != null)
            {
                // Unsubscribing, stopping and dropping the reference mean no further keep-alives
                // are sent until the next login creates a new timer.
                this._sendActivityMessageTimer.Tick -= new EventHandler(this._sendActivityMessageTimer_Tick);
                this._sendActivityMessageTimer.Stop();
                this._sendActivityMessageTimer = null;
            }
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Workstation secured");
        }

        private void LoggedOut()
        {
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "User logged out");
            this.ClientUserState = ApplicationState.LoggedOut;
            // The event is built before UserID is cleared, so it still names the user who logged
            // out.
            NotificationManager.FireEvent( new MonitorEvent( MonitorEventTypes.Hyperspace_UserStateChange , new PatientIdentification( "" , "" , "" ) , MakeStateChangeMessage( this.UserID, LOGGED_OUT_EVENT ) ) );
            // Logout resets the user and both patient IDs, and mutes patient events until the next
            // login.
            this.UserID = "";
            this._ignorePatientEvents = true;
            this.ActivePatientID = string.Empty;
            this.LastActivePatientID = string.Empty;
             
            if (this._sendActivityMessageTimer != null)
            {
                this._sendActivityMessageTimer.Tick -= new EventHandler(this._sendActivityMessageTimer_Tick);
                this._sendActivityMessageTimer.Stop();
                this._sendActivityMessageTimer = null;
            }
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "User logged out");
        }

        private void UserUpdated(HyperspaceMessageArgs message)
        {
            if (!(message is HyperspaceUserMessageArgs msg))
            {
                return;
            }

            // Captured before UserID is overwritten: a previously set user means this is a change
            // of user rather than a fresh login.
            bool alreadyHadUserSet = !string.IsNullOrEmpty(UserID);

            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "User logged in UserID=" + msg.UserID);
            this._ignorePatientEvents = false;
            this.UserID = msg.UserID;
            this.ActivePatientID = string.Empty;
            this.ClientUserState = ApplicationState.UserLoggedIn;

            // Asks Hyperspace to report its current workspace and to place its window, after local
            // state has been reset for the new user.
            this._agent.OnDemandWorkspaceChangedCheck();

            // Place the hyperspace window
            // Bring up the patient list
            this._agent.OnDemandPlaceHyperspace();

            if ( alreadyHadUserSet )
            {
                NotificationManager.FireEvent( new MonitorEvent( MonitorEventTypes.Hyperspace_UserStateChange, new PatientIdentification( "", "", "" ), MakeStateChangeMessage( msg.UserID, CHANGE_USER_EVENT, msg.UserToken ) ) );
            }
            else
            {
                NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.Hyperspace_UserStateChange, new PatientIdentification("", "", ""), MakeStateChangeMessage(msg.UserID, LOGIN_EVENT, msg.UserToken)));
            }

            // Any earlier timer is detached and stopped first, so only one timer ticks after
            // repeated logins.
            if (this._sendActivityMessageTimer != null)
            {
                this._sendActivityMessageTimer.Tick -= new EventHandler(this._sendActivityMessageTimer_Tick);
                this._sendActivityMessageTimer.Stop();
            }

            // Start a timer that will prevent Hyperspace from timing out client-side
            this._sendActivityMessageTimer = new DispatcherTimer();
            // Ticks every 30 seconds on this dispatcher.
            this._sendActivityMessageTimer.Interval = new TimeSpan(0, 0, 30);
            this._sendActivityMessageTimer.Tick += new EventHandler(this._sendActivityMessageTimer_Tick);
            this._sendActivityMessageTimer.Start();
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "User logged in");
        }

        private void ProcessWorkspaceChanged(HyperspaceMessageArgs message)
        {
            // Changes are attributed to Hyperspace unless they match a pending chart request from
            // Monitor.
            MonitorPatientChangeSource patientChangeSource = MonitorPatientChangeSource.Hyperspace;

            if (!(message is HyperspacePatientMessageArgs msg))
            {
                return;
            }

            var activityMessage = string.Empty;

            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Active workspace changed. Name=" + msg.PatientID);
            // When the new workspace's patient equals the pending request's patient, the change
            // came from Monitor. The source becomes EpicMonitor and, for an event that carries an
            // activity, its activity message is passed on; the cache entry itself is left in
            // place.
            if (_eventCache != null && _eventCache.ContainsKey("PatientChart") && _eventCache["PatientChart"] != null && !string.IsNullOrEmpty(_eventCache["PatientChart"].PatientIdentifier.PatientID) && _eventCache["PatientChart"].PatientIdentifier.PatientID.Equals(msg.PatientID))
            {
                    var activityMonitorEvent = _eventCache["PatientChart"];

                    if (activityMonitorEvent != null && activityMonitorEvent is MonitorEventWithActivity)
                    {
                        activityMessage = ((MonitorEventWithActivity)activityMonitorEvent).MonitorActivityMessage;
                    }
                    patientChangeSource = MonitorPatientChangeSource.EpicMonitor;
                    this.WorkspaceChanged = true;
            }
            // Saved before the update so PatientRecordClosed and MonitorEventHandler can recognise
            // the previous patient.
            this.LastActivePatientID = ActivePatientID;

            // A change to the same patient leaves state as it is; an empty ID clears the active
            // patient without telling Monitor.
            if (!string.IsNullOrEmpty(msg.PatientID) && !msg.PatientID.Equals(this.ActivePatientID))
            {
                this.ActivePatientID = msg.PatientID;
                // If events are not muted and Monitor has not already approved this patient,
                // Monitor is asked to switch; if that request returns false,
                // OpenPatientSpecificViews is fired.
                if (!msg.IgnorePatientEvents && !ActivePatientManager.Instance.GrantHyperspaceApproval(new PatientIdentification(this.ActivePatientID, "", "")))
                {
                    PatientIdentification patientID = new PatientIdentification( ActivePatientID , "" , "" );
                    if ( !ActivePatientManager.Instance.RequestPatientChange( new RequestPatientChangeArgs () {PatientIdentifier = patientID,MonitorActivityMessage = activityMessage, PatientChangeSource = patientChangeSource }) )
                    {
                        NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.OpenPatientSpecificViews, new PatientIdentification( "", "", "" ), string.Empty));
                    }
                }
            }
            else if (string.IsNullOrEmpty(msg.PatientID))
            {
                this.ActivePatientID = string.Empty;
            }
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Active workspace changed.");
        }

        private void HeartbeatMissed()
        {
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Heartbeat Missed");
            // A missed heartbeat is reported and then handled like the application closing.
            NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.Hyperspace_HeartbeatMissed, new PatientIdentification("", "", ""), "ScreenIdentifier=Hyperspace"));

            NotificationManager.FireEvent(new MonitorEvent(MonitorEventTypes.AppClosing, new PatientIdentification("", "", ""), "true"));
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Heartbeat Missed");
        }

        private void DoMonitorAction(HyperspaceMessageArgs message)
        {
            if (!(message is HyperspaceDoMonitorActionArgs msg))
            {
                return;
            }

            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "DoMonitorAction. Action=" + msg.Action);
            // Only MOVE_WORKSPACE_RETURN is handled; other actions are logged and ignored. A null
            // or unknown parameter is treated as no workspace found.
            if(msg.Action == MOVE_WORKSPACE_RETURN_ACTION)
            {
                switch (msg.Parameter)
                {
                    case MOVE_TO_OPEN_WORKSPACE_SUCCESS:
                        this.MoveToOpenWorkspaceReturn(true, true);
                        break;
                    case MOVE_TO_OPEN_WORKSPACE_FAILURE_BUT_FOUND_WORKSPACE:
                        this.MoveToOpenWorkspaceReturn(false, true);
                        break;
                    default:
                        this.MoveToOpenWorkspaceReturn(false, false);
                        break;
                }
            }
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "DoMonitorAction");
        }

        private void Log(HyperspaceMessageArgs message)
        {
            if (!(message is HyperspaceLogArgs msg))
            {
                return;
            }

            // Text from the integration agent is written with the standard prefix.
            this.LogMessage(HyperspaceMessageLoggingType.Standard, "Integration Agent: " + msg.LogText);
        }
        #endregion
    }
}
