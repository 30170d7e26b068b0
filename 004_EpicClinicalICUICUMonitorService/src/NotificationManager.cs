/*
 * Routes patient monitor event notifications through one of two transports chosen at startup: a
 * notification-service path built on an InterconnectConnection, a background SubscribeEvents
 * worker and GetEvents polling, or a SignalR connection with per-screen patient and user topics.
 * Each public subscription and query method switches on NotificationMethod and forwards to the
 * matching private helpers, so StartNotifications must run before the others do useful work.
 * Events from either path, including polled ones that are marshalled onto the UI dispatcher, go
 * through FireEvent. FireEvent drops stale, old or duplicate events before raising NewDeviceEvent
 * and NewMonitorEvent. Shared static state is the per-screen subscription table, the time-sorted
 * notification history and the failsafe priority table that sets the polling interval.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using System.Diagnostics;
using System.Windows.Threading;
using System.Windows;
using DorroRio;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    public static class NotificationManager
    {
        #region Connectivity

        /// <summary>
        /// Set by StartNotifications. Every dispatching member switches on this value, so changing
        /// it later sends calls to a transport that was never started.
        /// </summary>
        public static NotificationMethod NotificationMethod { get; set; }

        public static event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// True only when the active transport reports live delivery: Connected status on the
        /// notification-service path, or a ready SignalR connection on the Interconnect event path.
        /// Any other method yields false.
        /// </summary>
        public static bool ReceivingEvents
        {
            get
            {
                switch (NotificationMethod)
                {
                    case NotificationMethod.EpicMonitorNotificationService:
                        return ConnectionStatus == ConnectionStatus.Connected;
                    case NotificationMethod.InterconnectEventNotification:
                        return SignalRConnectionReady;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Only the notification-service path can report fallback, and only while its status is
        /// Critical. A Critical status is also one of the two states in which
        /// Connection_PropertyChanged starts continuous GetEvents polling.
        /// </summary>
        public static bool ReceivingEventsViaFallback
        {
            get
            {
                switch (NotificationMethod)
                {
                    case NotificationMethod.EpicMonitorNotificationService:
                        return ConnectionStatus == ConnectionStatus.Critical;
                    default:
                        return false;
                }
            }
        }

        #endregion

        #region ServiceLayer

        private static IServiceLayer _ServiceLayerReference;

        /// <summary>
        /// The getter lazily falls back to ServiceLayer.Instance. The setter treats any other
        /// implementation as one whose subscriptions this class must manage itself.
        /// </summary>
        public static IServiceLayer ServiceLayerReference
        {
            get
            {
                if (_ServiceLayerReference == null)
                {
                    _ServiceLayerReference = ServiceLayer.Instance;
                }
                return _ServiceLayerReference;
            }
            set
            {
                _ServiceLayerReference = value;
                // A null assignment also passes this test, because null is never a ServiceLayer.
                // The getter then restores ServiceLayer.Instance on the next read.
                if (!(_ServiceLayerReference is ServiceLayer))
                {
                    _manageSubscriptions = true;
                    // Clearing the table while management is on starts a fresh SubscribeEvents
                    // worker, which reaches the server through the newly assigned reference. If
                    // the table is already empty, the call only resets the subscribed-patient
                    // list.
                    UnSubscribePatients();
                }
            }
        }

        #endregion

        #region Vars

        private static List<PatientIdentification> _SubscribedPatients = new List<PatientIdentification>();

        /// <summary>
        /// Returns the live list. CalculateSubscribedPatients and SignalRUpdatePatientSubscriptions
        /// replace the list rather than edit it, so a caller holding an earlier reference keeps the
        /// old contents.
        /// </summary>
        public static List<PatientIdentification> SubscribedPatients
        {
            get { return NotificationManager._SubscribedPatients; }
        }

        /// <summary>
        /// Null whenever no SignalR connection exists. SignalRConnectionExists and
        /// SignalRConnectionReady both test this field.
        /// </summary>
        internal static ISignalRConnection _signalRConnection;
        /// <summary>
        /// Holds the smallest value in _priorityTable, or Normal when the table is empty.
        /// LoadEventsBackground sleeps this many milliseconds between polls.
        /// </summary>
        private static FailsafePriority _currentPriority;
        /// <summary>
        /// Maps each caller-held key object from RequestFailsafePriority to the priority that
        /// caller asked for.
        /// </summary>
        private static Dictionary<object, FailsafePriority> _priorityTable;
        private static InterconnectConnection _interconnectConnection;
                
        /// <summary>
        /// Keyed by event instant. Because the keys are sorted ascending, pruning in FireEvent can
        /// stop at the first key that is still recent.
        /// </summary>
        private static SortedDictionary<DateTime, List<MonitorEvent>> _notificationHistory;
        /// <summary>
        /// Screen identifier, then subscription source, then that source's patients and contexts.
        /// Every access except CalculateSubscribedPatients and UnSubscribePatients' count check
        /// takes a lock on this dictionary.
        /// </summary>
        private static Dictionary<string, Dictionary<SubscriptionSource, PatientSubscription>> _patientSubscriptions;
        /// <summary>
        /// _activeSubscriptions becomes true once any subscription is stored, so
        /// ConnectToInterconnect knows to subscribe at once. _manageSubscriptions gates whether
        /// BeginSubscribePatients starts a worker at all.
        /// </summary>
        private static bool _activeSubscriptions, _manageSubscriptions;
        private static BackgroundWorker _subscribeWorker, _loadEventsWorker;
        private static System.Windows.Threading.DispatcherTimer _resubTimer;
        /// <summary>
        /// Set by CalculateSubscribedPatients when the set of patients changes, and cleared as soon
        /// as BeginSubscribePatients starts a worker.
        /// </summary>
        private static bool _forceSubscription;

        #endregion

        #region Constructors

        /// <summary>
        /// Runs once, on first use of the class. The DispatcherTimer attaches to the dispatcher of
        /// the thread that triggers that first use.
        /// </summary>
        static NotificationManager()
        {
            _notificationHistory = new SortedDictionary<DateTime, List<MonitorEvent>>();
            _patientSubscriptions = new Dictionary<string, Dictionary<SubscriptionSource, PatientSubscription>>();
            _priorityTable = new Dictionary<object, FailsafePriority>();
            _currentPriority = FailsafePriority.Normal;

            _resubTimer = new System.Windows.Threading.DispatcherTimer();
            // The timer is not started here. BeginSubscribePatients restarts it each time it
            // launches a worker, so a resubscription follows 24 hours after the most recent one.
            _resubTimer.Interval = new TimeSpan(24, 0, 0);
            _resubTimer.Tick += Resubscribe_Tick;
        }

        #endregion

        #region Start/Stop

        public static void StartNotifications(InitializeMonitorResponse initMonitorResponse)
        {
            // A blank NotificationMethod in the response keeps this default. Otherwise the text is
            // parsed into the enum.
            NotificationMethod notificationMethod = NotificationMethod.EpicMonitorNotificationService;
            if (!string.IsNullOrWhiteSpace(initMonitorResponse.NotificationMethod))
            {
                MonitorUtilities.TryParseEnum(initMonitorResponse.NotificationMethod, out notificationMethod);
            }
            NotificationMethod = notificationMethod;
            // Methods other than the two handled here start no transport.
            switch (NotificationMethod)
            {
                case NotificationMethod.EpicMonitorNotificationService:
                    StartNotificationMethodEpicMonitorNotificationService(initMonitorResponse);
                    break;
                case NotificationMethod.InterconnectEventNotification:
                    StartNotificationMethodSignalR(initMonitorResponse);
                    break;
            }
        }

        /// <summary>
        /// Only the SignalR transport is torn down. The Interconnect connection, its polling worker
        /// and its subscription worker are left as they are.
        /// </summary>
        public static void StopNotifications()
        {
            switch (NotificationMethod)
            {
                case NotificationMethod.InterconnectEventNotification:
                    DisconnectFromSignalR();
                    break;
            }
        }

        #endregion

        #region Subscription

        /// <summary>
        /// The notification-service path checks the locally cached per-screen subscriptions and the
        /// caller's screen contexts. The SignalR path asks the connection whether the screen's
        /// consumer holds the patient topic.
        /// </summary>
        public static bool IsScreenSubscribedToNotificationsAboutThisPatient(string screenIdentifier, PatientIdentification eventPatient,
            PatientContextEnum eventContext, IList<PatientContextEnum> screenContexts)
        {
            bool result = false;
            switch (NotificationMethod)
            {
                case NotificationMethod.EpicMonitorNotificationService:
                    result = InterconnectIsScreenSubscribedForPatientNotification(screenIdentifier, eventPatient, eventContext, screenContexts);
                    break;
                case NotificationMethod.InterconnectEventNotification:
                    result = SignalRIsConsumerSubscribedForPatientNotification(new SignalRConsumer(screenIdentifier), eventPatient, eventContext);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns true when a SubscribeEvents worker was requested on the notification-service
        /// path, or when the topic set changed on the SignalR path.
        /// </summary>
        public static bool UpdatePatientSubscriptions(string screenIdentifier, SubscriptionSource source, PatientSubscription subscriptions)
        {
            bool result = false;
            switch (NotificationMethod)
            {
                case NotificationMethod.EpicMonitorNotificationService:
                    result = SubscribePatients(screenIdentifier, source, subscriptions);
                    break;
                case NotificationMethod.InterconnectEventNotification:
                    result = SignalRUpdatePatientSubscriptions(new SignalRConsumer(screenIdentifier, source), subscriptions);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Only the Interconnect event path has user subscriptions. Every other method returns
        /// false without acting.
        /// </summary>
        public static bool SubscribeUser(string userID)
        {
            bool result = false;
            switch (NotificationMethod)
            {
                case NotificationMethod.InterconnectEventNotification:
                    result = SignalRSubscribeUser(userID);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Mirrors SubscribeUser: only the SignalR path acts, and every other method returns false.
        /// </summary>
        public static bool UnsubscribeUser(string userID)
        {
            bool result = false;
            switch (NotificationMethod)
            {
                case NotificationMethod.InterconnectEventNotification:
                    result = SignalRUnsubscribeUser(userID);
                    break;
            }
            return result;
        }
        #endregion

        #region Notification

        public delegate void MonitorEventHandler(object sender, MonitorEvent ev);
        public static event MonitorEventHandler NewMonitorEvent;
        public static event MonitorEventHandler NewDeviceEvent;

        public static void FireEvent(MonitorEvent ev)
        {
            // Null events and events of type Unknown are dropped before any filtering.
            if (ev == null || ev.EventType == MonitorEventTypes.Unknown) { return; }

            // EnvironmentUnavailable events skip the startup-time filter, but they still pass
            // through the five-minute and duplicate checks below.
            if (ev.EventType != MonitorEventTypes.EnvironmentUnavailable)
            {
                // Treat all events with a timestamp before the current application's startup time
                // as stale events that need to be ignored.
                try
                {
                    // A missing StartupDateTime property, a missing Application.Current or a
                    // failed conversion throws, and the catch below drops the event. The stored
                    // time is converted from the initial server zone through UTC into the current
                    // zone so that both sides of the comparison use one zone.
                    DateTime startupTime = (DateTime)Application.Current.Properties["StartupDateTime"];
                    startupTime = TimeUtilities.InitialServerTimeZone.LocalToUtc(startupTime);
                    startupTime = TimeUtilities.CurrentTimeZone.UtcToLocal(startupTime);

                    // An event stamped in another zone is converted to UTC and then to the current
                    // zone before the comparison. For example, 10:00 in a UTC-5 zone becomes 15:00
                    // UTC, which is 15:00 in a UTC current zone.
                    if (ev.InstantTimeZone != null && ev.InstantTimeZone != TimeUtilities.CurrentTimeZone)
                    {
                        DateTime eventTime = ev.InstantTimeZone.LocalToUtc(ev.Instant);
                        if (TimeUtilities.CurrentTimeZone.UtcToLocal(eventTime) < startupTime) { return; }
                    }
                    else
                    {
                        if (ev.Instant < startupTime) { return; }
                    }
                }
                catch
                {
                    return;
                }
            }

            // Device events are raised here, after the startup filter but before the age and
            // duplicate checks. They therefore reach NewDeviceEvent even when those later checks
            // drop them, and a surviving device event is raised again through NewMonitorEvent.
            if (ev.EventType == MonitorEventTypes.Device && NewDeviceEvent != null)
            {
                NewDeviceEvent(null, ev);
            }

            // The cutoff is five minutes before now. For example, at 12:00 any event stamped
            // before 11:55 is dropped and never enters the history.
            DateTime epoch = TimeUtilities.Now - TimeSpan.FromMinutes(5);
            if (ev.InstantTimeZone != null && ev.InstantTimeZone != TimeUtilities.CurrentTimeZone)
            {
                DateTime eventTime = ev.InstantTimeZone.LocalToUtc(ev.Instant);
                if (TimeUtilities.CurrentTimeZone.UtcToLocal(eventTime) < epoch) { return; }
            }
            else
            {
                if (ev.Instant < epoch) { return; }
            }

            // Keys are collected first and removed afterwards, because removing from a
            // SortedDictionary while enumerating its keys throws.
            lock (_notificationHistory)
            {
                List<DateTime> remove = new List<DateTime>();
                foreach (DateTime msgEpoch in _notificationHistory.Keys)
                {
                    if (msgEpoch < epoch) { remove.Add(msgEpoch); }
                    else { break; }
                }
                foreach (DateTime msgEpoch in remove)
                {
                    _notificationHistory.Remove(msgEpoch);
                }
            }

            lock (_notificationHistory)
            {
                List<MonitorEvent> evList;
                // History is keyed by the raw Instant, not the zone-converted time. Only events
                // sharing an identical instant are compared for duplicates, using MonitorEvent's
                // == operator.
                if (_notificationHistory.ContainsKey(ev.Instant))
                {
                    evList = _notificationHistory[ev.Instant];
                    if (ev.RequiresDuplicateFiltering)
                    {
                        foreach (MonitorEvent msg in evList)
                        {
                            if (ev == msg) { return; }
                        }
                    }
                    // Events that do not require duplicate filtering are always appended, even
                    // when an equal event already sits under the same instant.
                    evList.Add(ev);
                }
                else
                {
                    evList = new List<MonitorEvent>();
                    evList.Add(ev);
                    _notificationHistory[ev.Instant] = evList;
                }
            }

            // The handler runs with a null sender, since the class is static.
            if (NewMonitorEvent != null)
            {
                NewMonitorEvent(null, ev);
            }
        }

        #endregion

        #region SignalR

        /// <summary>
        /// Gets whether the SignalR connection exists at all.
        /// </summary>
        private static bool SignalRConnectionExists
        {
            get
            {
                return _signalRConnection != null;
            }
        }

        /// <summary>
        /// Gets whether the SignalR connection exists and is ready to use.
        /// </summary>
        private static bool SignalRConnectionReady
        {
            get
            {
                return _signalRConnection?.ConnectionReady == true;
            }
        }

        /// <summary>
        /// Starts SignalR connections using the configuration data in <see cref="InitializeMonitorResponse"/>.
        /// </summary>
        /// <param name="initMonitorResponse">The <see cref="InitializeMonitorResponse"/> containing configuration values loaded from web blob or the integration command.</param>
        private static void StartNotificationMethodSignalR(InitializeMonitorResponse initMonitorResponse)
        {
            // A blank server URL only logs an error. No connection object is created, so every
            // SignalR helper later sees SignalRConnectionExists as false.
            if (!string.IsNullOrWhiteSpace(initMonitorResponse.SignalRInterconnectServer))
            {
                ConnectToSignalR(initMonitorResponse.SignalRInterconnectServer, initMonitorResponse.WorkstationID, initMonitorResponse.UserID);
            }
            else
            {
                SignalRLogging.LogError("StartNotificationMethodSignalR", "Could not start SignalR connection because the SignalR Interconnect server URL is not configured");
            }
        }

        /// <summary>
        /// Formally starts a SignalR connection.
        /// </summary>
        /// <param name="interconnectServerUrl">The interconnect server URL.</param>
        /// <param name="workstationID">The workstation ID.</param>
        /// <param name="userID">The user ID.</param>
        private static void ConnectToSignalR(string interconnectServerUrl, string workstationID, string userID)
        {
            // At most one connection exists. A second call logs an error and leaves the existing
            // connection untouched.
            if (!SignalRConnectionExists)
            {
                try
                {
                    SignalRLogging.LogEvent("ConnectToSignalR", "Beginning SignalR connection with Interconnect server " + interconnectServerUrl);

                    // Create new SignalR connection using the Interconnect server from config
                    _signalRConnection = new SignalRConnection(interconnectServerUrl, workstationID);
                    // The handler is attached before StartConnection so that status changes raised
                    // during startup are forwarded as ReceivingEvents changes.
                    _signalRConnection.ReceivingEventsStatusChanged += SignalRReceivingEventsStatusChanged;

                    _signalRConnection.StartConnection(userID);
                }
                catch (Exception ex)
                {
                    // causes - invalid URL being configured, SignalR runtime DLLs not available, and probably others
                    SignalRLogging.LogError("ConnectToSignalR", "SignalR connection could not be created on startup. Error: " + ex.Message);
                    // Resetting the field to null lets a later call try again, and keeps the other
                    // helpers from using a half-built connection.
                    _signalRConnection = null;
                }
            }
            else
            {
                SignalRLogging.LogError("ConnectToSignalR", "SignalR connection already exists");
            }
        }

        /// <summary>
        /// Formally disconnects a SignalR connection.
        /// </summary>
        private static void DisconnectFromSignalR()
        {
            if (SignalRConnectionExists)
            {
                // The connection is destroyed before its handler is detached and the field
                // cleared. After this, ConnectToSignalR may create a new one.
                _signalRConnection.Destroy();
                _signalRConnection.ReceivingEventsStatusChanged -= SignalRReceivingEventsStatusChanged;
                _signalRConnection = null;
            }
        }

        /// <summary>
        /// Starts a (or re-starts an existing) SignalR connection - used when the user changes.
        /// </summary>
        /// <param name="newUserID">The new user ID</param>
        public static void StartSignalRConnection(string newUserID)
        {
            // Only restarts an existing connection. When none exists, it does nothing and does not
            // create one.
            if (SignalRConnectionExists)
            {
                _signalRConnection.StartConnection(newUserID);
            }
        }

        /// <summary>
        /// Stops a (or suspends an existing) SignalR connection - used when the encounter or app context changes.
        /// </summary>
        /// <param name="preserveTopics">
        /// Whether to preserve the topic(s) that are being subscribed to, so that those subscription(s)
        /// can be recreated when the connection restarts.
        /// </param>
        public static void StopSignalRConnection(bool preserveTopics = false)
        {
            if (SignalRConnectionExists)
            {
                _signalRConnection.StopConnection(preserveTopics);
            }
        }

        /// <summary>
        /// Raised with a null sender and the name ReceivingEvents, so listeners re-read
        /// ReceivingEvents.
        /// </summary>
        private static void SignalRReceivingEventsStatusChanged()
        {
            PropertyChanged?.Invoke(null, new PropertyChangedEventArgs("ReceivingEvents"));
        }

        /// <summary>
        /// Updates subscriptions to patients.
        /// Unsubscribes the consumer from patient topics which are not contained in the subscriptions parameter,
        /// and subscribes the consumer to patient topics which are contained in the subscriptions parameter and
        /// not already subscribed.
        /// </summary>
        /// <param name="consumer">The SignalR consumer.</param>
        /// <param name="subscriptions">The new list of subscriptions.</param>
        /// <returns>True if any modifications were made to the list of subscriptions, and the full list of
        /// subscriptions was resent to the applications.</returns>
        private static bool SignalRUpdatePatientSubscriptions(SignalRConsumer consumer, PatientSubscription subscriptions)
        {
            // A missing consumer or a consumer without an identifier is a caller error and throws,
            // even when no connection exists.
            if ((consumer == null) || (consumer.Identifier == null))
            {
                throw new ArgumentException("Must provide a consumer when updating SignalR patient subscriptions");
            }

            if (!SignalRConnectionExists)
            {
                return false;
            }

            List<SignalRTopic> subscribeTo = new List<SignalRTopic>();
            List<SignalRTopic> unsubscribeFrom = new List<SignalRTopic>();

            // build a list of topics that the consumer is currently subscribed to but that it no longer should be
            foreach (SignalRTopic topic in _signalRConnection.GetTopicsForConsumer(consumer))
            {
                if (topic.Key == "EPICMONITOR;PATIENT")
                {
                    // only unsubscribe from patient topics, to preserve user subscription
                    unsubscribeFrom.Add(topic);
                }
            }

            // Null arrays become empty arrays. An empty subscription therefore unsubscribes the
            // consumer from all of its patient topics.
            if (subscriptions.Patients == null)
            {
                subscriptions.Patients = new PatientIdentification[0];
            }
            if (subscriptions.Contexts == null)
            {
                subscriptions.Contexts = new PatientContextEnum[0];
            }

            // One topic is built for each patient and context pair, plus a Null-context topic when
            // Null is not listed. For example, patient P with contexts A and B yields topics
            // (P,A), (P,B) and (P,Null).
            foreach (PatientIdentification patid in subscriptions.Patients)
            {
                // add topics to subscribeTo if the consumer is not already subscribed to them
                foreach (PatientContextEnum context in subscriptions.Contexts)
                {
                    SignalRTopic patientTopic = SignalRTopic.GetPatientTopic(patid, context);

                    if (!_signalRConnection.IsConsumerSubscribedToTopic(consumer, patientTopic, false))
                    {
                        subscribeTo.Add(patientTopic);
                    }
                    else
                    {
                        // the consumer is subscribed to the topic, so do not unsubscribe from it
                        unsubscribeFrom.Remove(patientTopic);
                    }
                }

                if (!subscriptions.Contexts.Contains(PatientContextEnum.Null))
                {
                    SignalRTopic patientTopic = SignalRTopic.GetPatientTopic(patid, PatientContextEnum.Null);

                    if (!_signalRConnection.IsConsumerSubscribedToTopic(consumer, patientTopic, false))
                    {
                        subscribeTo.Add(patientTopic);
                    }
                    else
                    {
                        // the consumer is subscribed to the topic, so do not unsubscribe from it
                        unsubscribeFrom.Remove(patientTopic);
                    }
                }
            }

            if (subscribeTo.Count > 0)
            {
                // Subscriptions are sent before unsubscriptions, and the boolean results of both
                // calls are ignored.
                _signalRConnection.SubscribeMultiple(subscribeTo, consumer, 30000);
            }

            if (unsubscribeFrom.Count > 0)
            {
                _signalRConnection.UnsubscribeMultiple(unsubscribeFrom, consumer, 30000);
            }

            // Any added or removed topic counts as a change. The subscribed-patient list is then
            // rebuilt from all topics on the connection, not only this consumer's.
            bool namesChanged = subscribeTo.Count > 0 || unsubscribeFrom.Count > 0;
            if (namesChanged)
            {
                _SubscribedPatients = SignalRGetSubscribedPatients();
            }

            return namesChanged;
        }

        /// <summary>
        /// Gets a list of the patients that are subscribed to.
        /// </summary>
        /// <returns>A list of PatientIdentifications for each patient being subscribed to.</returns>
        private static List<PatientIdentification> SignalRGetSubscribedPatients()
        {
            List<PatientIdentification> patientList = new List<PatientIdentification>();

            foreach (SignalRTopic topic in _signalRConnection.GetTopics())
            {
                if (topic.Key == "EPICMONITOR;PATIENT")
                {
                    PatientSubscription patientSubscription = topic.GetPatientSubscription();
                    // Only patient topics whose subscription carries exactly one patient are
                    // counted. The Contains check keeps a patient that appears under several
                    // topics from being listed more than once.
                    if (patientSubscription.Patients.Length == 1)
                    {
                        PatientIdentification pat = patientSubscription.Patients[0];
                        if (!patientList.Contains(pat))
                        {
                            patientList.Add(pat);
                        }
                    }
                }
            }

            return patientList;
        }

        /// <summary>
        /// Determines whether a SignalR consumer is subscribed to a topic for receiving notifications for an event regarding a specific patient.
        /// </summary>
        /// <param name="consumer">The consumer.</param>
        /// <param name="patient">The patient.</param>
        /// <param name="context">The context for the patient.</param>
        /// <returns>Whether the consumer is subscribed to the appropriate topic.</returns>
        private static bool SignalRIsConsumerSubscribedForPatientNotification(
            SignalRConsumer consumer, PatientIdentification patient, PatientContextEnum context)
        {
            bool result = false;

            // A null patient or a blank patient ID yields false without querying the connection.
            if (patient == null || string.IsNullOrWhiteSpace(patient.PatientID))
            {
                return result;
            }

            // A connection that exists but is not ready also yields false, even if the topic is
            // registered.
            if (!SignalRConnectionReady)
            {
                return result;
            }

            var topic = SignalRTopic.GetPatientTopic(patient, context);
            result = _signalRConnection.IsConsumerSubscribedToTopic(consumer, topic, true);

            return result;
        }

        /// <summary>
        /// Subscribes the SignalR connection to the specified user ID.
        /// </summary>
        /// <param name="userID">The user ID to subscribe the connection to.</param>
        /// <returns>True if subscribing to the user successfully, false otherwise.</returns>
        private static bool SignalRSubscribeUser(string userID)
        {
            if (!SignalRConnectionExists)
            {
                return false;
            }

            // userID must not be null, because Trim is called on it. The user topic is registered
            // under a consumer whose identifier is an empty string rather than a screen
            // identifier.
            SignalRTopic topic = new SignalRTopic("EPICMONITOR;USER", userID.Trim());
            SignalRConsumer stubConsumer = new SignalRConsumer(string.Empty);
            return _signalRConnection.Subscribe(topic, stubConsumer, 30000);
        }

        /// <summary>
        /// Unsubscribes the SignalR connection from the specified user ID.
        /// </summary>
        /// <param name="userID">The user ID to unsubscribe the connection from.</param>
        /// <returns>True if unsubscribing from the user successfully, false otherwise.</returns>
        private static bool SignalRUnsubscribeUser(string userID)
        {
            if (!SignalRConnectionExists)
            {
                return false;
            }

            // Uses the same trimmed topic and empty-identifier consumer as SignalRSubscribeUser,
            // so it removes exactly what that method added.
            SignalRTopic topic = new SignalRTopic("EPICMONITOR;USER", userID.Trim());
            SignalRConsumer stubConsumer = new SignalRConsumer(string.Empty);
            return _signalRConnection.Unsubscribe(topic, stubConsumer, 30000);
        }
        #endregion

        #region Interconnect

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value has not
        /// changed.
        /// </summary>
        public static ConnectionStatus ConnectionStatus
        {
            get
            {
                return _connectionStatus;
            }

            set
            {
                _connectionStatus = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(null, new PropertyChangedEventArgs(nameof(ConnectionStatus)));
                }
            }
        }

        private static ConnectionStatus _connectionStatus;

        private static void StartNotificationMethodEpicMonitorNotificationService(InitializeMonitorResponse initMonitorResponse)
        {
            // Both a non-empty server and a positive port are required. Otherwise only a verbose
            // log entry is written.
            if (!string.IsNullOrEmpty(initMonitorResponse.InterconnectServer) && initMonitorResponse.InterconnectPort > 0)
            {
                ConnectToInterconnect(initMonitorResponse.InterconnectServer, initMonitorResponse.InterconnectPort);
            }
            else
            {
                MessageLogging.Log(nameof(StartNotificationMethodEpicMonitorNotificationService) + " - Could not start the Epic Monitor Notification Service because the server or port were not configured", TraceEventType.Verbose, LogEntryType.MonitorInformation, "EpicMonitorNotificationService", false);
            }
        }

        /// <summary>
        /// The first valid call turns on subscription management and creates the connection. Later
        /// calls with another server or port keep the existing connection.
        /// </summary>
        public static void ConnectToInterconnect(string server, int port)
        {
            if (!string.IsNullOrEmpty(server) && port > 0)
            {
                _manageSubscriptions = true;
            }
            else 
            { 
                return; 
            }

            if (_interconnectConnection == null)
            {
                _interconnectConnection = new InterconnectConnection(server, port);
                _interconnectConnection.PropertyChanged += Connection_PropertyChanged;
                // The initial status is copied at once, so ReceivingEvents is correct before the
                // first status change arrives.
                ConnectionStatus = _interconnectConnection.Status;
                // Subscriptions stored before the connection existed are sent now, instead of
                // waiting for the next change or timer tick.
                if (_activeSubscriptions) { BeginSubscribePatients(true); }
            }
        }

        /// <summary>
        /// Critical or Warning starts continuous GetEvents polling. Connected restarts the worker
        /// for a single catch-up poll, which also stops any continuous loop. Other statuses leave
        /// the current worker running. The status is then mirrored into ConnectionStatus, which
        /// raises PropertyChanged.
        /// </summary>
        private static void Connection_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(InterconnectConnection.Status))
            {
                if (_interconnectConnection.Status == ConnectionStatus.Critical || _interconnectConnection.Status == ConnectionStatus.Warning)
                {
                    LoadEventsWorkerSetup(true, true);
                }
                else if (_interconnectConnection.Status == ConnectionStatus.Connected)
                {
                    LoadEventsWorkerSetup(true, false);
                }
                ConnectionStatus = _interconnectConnection.Status;
            }
        }

        /// <summary>
        /// The values are sleep intervals in milliseconds between polls: 60000 is 60 s and 3000 is
        /// 3 s. A lower value means more frequent polling.
        /// </summary>
        public enum FailsafePriority
        {
            Normal = 60000,
            HighPriority = 3000,
        }

        /// <summary>
        ///     Request a different frequency for failsafe event loading
        /// </summary>
        /// <param name="priority">New failsafe priority</param>
        /// <param name="key">
        ///     Null on first call, recieves an object that can be provided on subsequent calls to update priority,
        ///     gets set to null when priority is reset to normal.
        /// </param>
        public static void RequestFailsafePriority(FailsafePriority priority, ref object key)
        {
            if (key == null || key != null && !_priorityTable.ContainsKey(key))
            {
                if (priority == FailsafePriority.Normal)
                {
                    return;
                }

                key = new object();
            }
            if (priority == FailsafePriority.Normal)
            {
                _priorityTable.Remove(key);
                key = null;
            }
            else
            {
                _priorityTable[key] = priority;
            }

            // The priority is recalculated whenever the request differs from the current one. For
            // example, releasing the last HighPriority key passes Normal while the current
            // priority is HighPriority, so the interval returns to 60000.
            if (priority != _currentPriority)
            {
                UpdatePriority();
            }
        }

        /// <summary>
        /// Picks the smallest interval among all outstanding requests, or Normal when none remain.
        /// </summary>
        private static void UpdatePriority()
        {
            FailsafePriority oldValue = _currentPriority;
            if (_priorityTable.Count == 0)
            {
                _currentPriority = FailsafePriority.Normal;
            }
            else
            {
                // OrderBy sorts by the underlying enum values, so HighPriority (3000) comes before
                // Normal (60000).
                _currentPriority = _priorityTable.Values.OrderBy(value => value).ElementAt(0);
            }
            // Only a shorter interval during a degraded connection restarts polling, so the change
            // applies now and not after a sleep of up to 60 s. A longer interval takes effect on
            // the loop's next sleep, because each sleep reads _currentPriority.
            if (_currentPriority < oldValue && _interconnectConnection != null)
            {
                if (_interconnectConnection.Status == ConnectionStatus.Critical || _interconnectConnection.Status == ConnectionStatus.Warning)
                {
                    LoadEventsWorkerSetup(true, true);
                }
            }
        }

        /// <summary>
        /// Returns true if any subscription of the screen lists the event patient under ==. A Null
        /// event context always matches. Any other context must appear in the caller's
        /// screenContexts, which then must not be null; the stored subscription's own contexts are
        /// not checked.
        /// </summary>
        private static bool InterconnectIsScreenSubscribedForPatientNotification(string screenIdentifier, PatientIdentification eventPatient, PatientContextEnum eventContext, IList<PatientContextEnum> screenContexts)
        {
            foreach (PatientSubscription screenSubscription in NotificationManager.GetSubscriptionsForScreen(screenIdentifier))
            {
                if (screenSubscription.Patients != null)
                {
                    foreach (PatientIdentification screenPatient in screenSubscription.Patients)
                    {
                        if (eventPatient == screenPatient)
                        {
                            bool hasContext = false;
                            if (eventContext == PatientContextEnum.Null)
                            {
                                hasContext = true;
                            }
                            else
                            {
                                foreach (PatientContextEnum screenContext in screenContexts)
                                {
                                    if (screenContext == eventContext)
                                    {
                                        hasContext = true;
                                        break;
                                    }
                                }
                            }

                            if (hasContext)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns a copy taken under the lock, so callers can iterate it without holding the lock.
        /// An unknown screen yields an empty list.
        /// </summary>
        public static List<PatientSubscription> GetSubscriptionsForScreen(string screen)
        {
            List<PatientSubscription> returnValue = new List<PatientSubscription>();
            lock (_patientSubscriptions)
            {
                if (_patientSubscriptions.ContainsKey(screen))
                {
                    returnValue.AddRange(_patientSubscriptions[screen].Values);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Stores the screen's subscription for this source, replacing any earlier one. Returns
        /// true only when it requests a resubscription; BeginSubscribePatients still skips the
        /// worker if management is off.
        /// </summary>
        public static bool SubscribePatients(string screen, SubscriptionSource subSource, PatientSubscription patSubs)
        {
            if (_patientSubscriptions == null)
            {
                return false;
            }
            // Null arrays become empty arrays, and these values are the ones stored below. That
            // lets SetContainsUniqueSubscriptions read every stored subscription without null
            // checks.
            if (patSubs.Patients == null)
            {
                patSubs.Patients = new PatientIdentification[0];
            }
            if (patSubs.Contexts == null)
            {
                patSubs.Contexts = new PatientContextEnum[0];
            }
            bool resubNeeded = false;
            lock (_patientSubscriptions)
            {
                // The new subscription is checked before it is stored, so any patient and context
                // pair held by no existing subscription marks a resubscription. When a forced
                // resubscription is already pending, the check is skipped.
                if (!_forceSubscription)
                {
                    resubNeeded = SetContainsUniqueSubscriptions(patSubs);
                }
                if (!_patientSubscriptions.ContainsKey(screen))
                {
                    _patientSubscriptions.Add(screen, new Dictionary<SubscriptionSource, PatientSubscription>());
                }

                PatientSubscription? oldSub = null;
                if (_patientSubscriptions[screen].ContainsKey(subSource))
                {
                    oldSub = _patientSubscriptions[screen][subSource];
                    _patientSubscriptions[screen].Remove(subSource);
                }
                _patientSubscriptions[screen].Add(subSource, patSubs);

                // The replaced subscription is checked after removal. If it held pairs nobody else
                // covers, the server list shrank. For example, replacing (P1,A) with (P2,A) marks
                // a resubscription in both checks.
                if (!_forceSubscription && oldSub != null)
                {
                    resubNeeded = resubNeeded || SetContainsUniqueSubscriptions(oldSub.Value);
                }
            }
            _activeSubscriptions = true;
            // This call may set _forceSubscription, which then triggers the worker below even when
            // neither uniqueness check did.
            CalculateSubscribedPatients();
            if (resubNeeded || _forceSubscription)
            {
                BeginSubscribePatients(true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the union of patients across all screens and sources, in first-seen order.
        /// </summary>
        private static void CalculateSubscribedPatients()
        {
            bool forceResubscribe = false;

            List<PatientIdentification> newSubscribedPatients = new List<PatientIdentification>();
            foreach (string key in _patientSubscriptions.Keys)
            {
                if (_patientSubscriptions[key] != null)
                {
                    foreach (SubscriptionSource source in _patientSubscriptions[key].Keys)
                    {
                        PatientSubscription patSubs = _patientSubscriptions[key][source];
                        if (patSubs.Patients != null)
                        {
                            foreach (PatientIdentification pat in patSubs.Patients)
                            {
                                if (!newSubscribedPatients.Contains(pat))
                                {
                                    newSubscribedPatients.Add(pat);
                                    if (!_SubscribedPatients.Contains(pat))
                                    {
                                        forceResubscribe = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // A new patient sets the flag in the loop. A removed patient changes the count. For
            // example, going from [P1,P2] to [P1] sets the flag. The flag is only ever set here;
            // BeginSubscribePatients clears it.
            if (newSubscribedPatients.Count != _SubscribedPatients.Count)
            {
                forceResubscribe = true;
            }
            _SubscribedPatients = newSubscribedPatients;
            if (forceResubscribe)
            {
                _forceSubscription = true;
            }
        }

        /// <summary>
        /// Returns true when some pair of a non-null patient and a context from patSubs is covered
        /// by no stored subscription. A subscription with no patients or no contexts yields false.
        /// </summary>
        private static bool SetContainsUniqueSubscriptions(PatientSubscription patSubs)
        {
            List<Tuple<PatientIdentification, PatientContextEnum>> uniqueSubsToCheck = new List<Tuple<PatientIdentification, PatientContextEnum>>();
            foreach (PatientIdentification patID in patSubs.Patients)
            {
                if (patID != null)
                {
                    foreach (PatientContextEnum context in patSubs.Contexts)
                    {
                        uniqueSubsToCheck.Add(new Tuple<PatientIdentification, PatientContextEnum>(patID, context));
                    }
                }
            }
            foreach (Tuple<PatientIdentification, PatientContextEnum> combo in uniqueSubsToCheck)
            {
                bool combinationFound = false;
                foreach (string key in _patientSubscriptions.Keys)
                {
                    foreach (PatientSubscription sub in _patientSubscriptions[key].Values)
                    {
                        if (sub.Contexts.Contains(combo.Item2) && sub.Patients.Contains(combo.Item1))
                        {
                            combinationFound = true;
                            break;
                        }
                    }
                    if (combinationFound)
                    {
                        break;
                    }
                }
                if (!combinationFound)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears every screen's subscriptions, recalculates, and starts a worker that sends an
        /// empty subscription list to the server.
        /// </summary>
        public static void UnSubscribePatients()
        {
            // This count is read before the lock is taken.
            if (_patientSubscriptions.Count > 0)
            {
                lock (_patientSubscriptions)
                {
                    _patientSubscriptions.Clear();
                    CalculateSubscribedPatients();
                }
                BeginSubscribePatients(true);
            }
            else
            {
                // With nothing stored, no command is sent, and only the cached patient list is
                // reset.
                _SubscribedPatients = new List<PatientIdentification>();
            }
        }

        /// <summary>
        /// Synchronized on a static method locks on the class's Type. This method and
        /// LoadEventsWorkerSetup therefore cannot run at the same time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static void BeginSubscribePatients(bool init)
        {
            //cleanup
            if (_subscribeWorker != null)
            {
                // A fresh request cancels the running worker. When called from
                // EndSubscribePatients with init false, the worker has already finished and is
                // only disposed.
                if (init)
                {
                    _subscribeWorker.CancelAsync();
                }

                // Handlers are detached before disposal, so a cancelled worker that finishes late
                // does not call EndSubscribePatients and chain another run.
                _subscribeWorker.DoWork -= ExecSubscribePatients;
                _subscribeWorker.RunWorkerCompleted -= EndSubscribePatients;
                _subscribeWorker.Dispose();
                _subscribeWorker = null;
            }

            // Returns without a worker when the completion did not ask for another run, or when
            // subscription management is off.
            if (!init || !_manageSubscriptions)
            {
                return;
            }

            _subscribeWorker = new BackgroundWorker();
            _subscribeWorker.DoWork += ExecSubscribePatients;
            _subscribeWorker.RunWorkerCompleted += EndSubscribePatients;
            _subscribeWorker.WorkerSupportsCancellation = true;
            _subscribeWorker.RunWorkerAsync();
            // The pending force flag is cleared once a worker is running, and the 24-hour timer
            // restarts from now.
            _forceSubscription = false;

            _resubTimer.Stop();
            _resubTimer.Start();
        }


        /// <summary>
        /// Builds two parallel comma-separated lists with one entry per unique pair of patient ID
        /// and context, across all screens. Only patients with an empty Environment are sent. For
        /// example, P1 with contexts valued 1 and 2, plus P2 with 1, gives
        /// PatientIDs=P1,P1,P2^Contexts=1,2,1.
        /// </summary>
        private static void ExecSubscribePatients(object s, DoWorkEventArgs a)
        {
            StringBuilder patIDs = new StringBuilder();
            StringBuilder contexts = new StringBuilder();
            List<List<string>> patientSubs = new List<List<string>>();

            lock (_patientSubscriptions)
            {
                foreach (string screenID in _patientSubscriptions.Keys)
                {
                    foreach (PatientSubscription patSubs in _patientSubscriptions[screenID].Values)
                    {
                        // patientSubs gets one list per enum value plus one, and is indexed by
                        // each context's numeric value.
                        while (patientSubs.Count <= Enum.GetValues(typeof(PatientContextEnum)).Length)
                        {
                            patientSubs.Add(new List<String>());
                        }

                        if (patSubs.Patients != null)
                        {
                            foreach (PatientIdentification patID in patSubs.Patients)
                            {
                                if (patID != null && string.IsNullOrEmpty(patID.Environment))
                                {
                                    foreach (PatientContextEnum context in patSubs.Contexts)
                                    {
                                        if (!patientSubs[(int)context].Contains(patID.PatientID))
                                        {
                                            patientSubs[(int)context].Add(patID.PatientID);
                                            patIDs.Append(patID.PatientID);
                                            patIDs.Append(',');
                                            contexts.Append((int)context);
                                            contexts.Append(',');
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            string argString = string.Concat("PatientIDs=", patIDs.ToString().Trim(','), "^Contexts=", contexts.ToString().Trim(','));

            try
            {
                // The worker stores the response as its result. On failure the result is null, so
                // EndSubscribePatients does not resubscribe.
                a.Result = ServiceLayerReference.ExecuteCommand("SubscribeEvents", argString, String.Empty, true, null, -1, true);
            }
            catch (Exception ex)
            {
                a.Result = null;
                MessageLogging.Log("Error while executing command SubscribeEvents. Verify that the workstation identifier is correct.", ex.Message, TraceEventType.Error, false);
            }
        }

        private static void EndSubscribePatients(object s, RunWorkerCompletedEventArgs a)
        {
            bool resub = false;
            // A new run starts only when the server's SubscribeEventsResponse asks for it.
            // Otherwise BeginSubscribePatients(false) only disposes the finished worker.
            if (a != null && !a.Cancelled && a.Result != null && a.Result is SubscribeEventsResponse)
            {
                resub = ((SubscribeEventsResponse)a.Result).Resubscribe;
            }
            BeginSubscribePatients(resub);
        }

        private static void Resubscribe_Tick(object sender, EventArgs e)
        {
            // Every 24 hours the full subscription list is sent again, cancelling any run still in
            // progress.
            BeginSubscribePatients(true);
        }

        /// <summary>
        /// Replaces the polling worker. The old loop sees its cancellation only at its next while
        /// check, after its current sleep.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static void LoadEventsWorkerSetup(bool init, bool continuous)
        {
            //cleanup
            if (_loadEventsWorker != null)
            {
                _loadEventsWorker.CancelAsync();
                _loadEventsWorker.Dispose();
                _loadEventsWorker = null;
            }

            if (!init)
            {
                return;
            }

            _loadEventsWorker = new BackgroundWorker();
            _loadEventsWorker.DoWork += LoadEventsBackground;
            _loadEventsWorker.WorkerSupportsCancellation = true;
            _loadEventsWorker.RunWorkerAsync(continuous);
        }

        /// <summary>
        /// Polls GetEvents and wraps each returned event as a MonitorEvent that carries only the
        /// patient ID. FireEvent is queued on the application dispatcher, so filtering, history and
        /// handlers run on the UI thread. Any exception, including a null response from the as
        /// cast, is swallowed and the loop continues.
        /// </summary>
        private static void LoadEventsBackground(object s, DoWorkEventArgs a)
        {
            BackgroundWorker self = s as BackgroundWorker;
            if (self == null)
            {
                return;
            }

            do
            {
                try
                {
                    GetEventsResponse response = ServiceLayerReference.ExecuteCommand("GetEvents", "", String.Empty, null, -1, "") as GetEventsResponse;
                    foreach (NotificationEvent ev in response.Events)
                    {
                        MonitorEvent monEvent = new MonitorEvent(ev.EventType, new PatientIdentification(ev.PatientID, string.Empty, string.Empty), ev.Message, ev.Instant, ev.Context);
                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action<MonitorEvent>(FireEvent), monEvent);
                    }
                }
                catch
                {
                }

                // When the argument is false, a single poll is made. Continuous mode sleeps
                // _currentPriority milliseconds and repeats until the worker is cancelled.
                if ((a.Argument is bool) && (!((bool)a.Argument)))
                {
                    break;
                }

                Thread.Sleep((int)_currentPriority);
            } while (!self.CancellationPending);
        }
        #endregion
    }
}
