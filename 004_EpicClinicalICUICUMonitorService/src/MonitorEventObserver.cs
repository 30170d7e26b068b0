using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Data container object to hold a snapshot of local monitor state for the given monitor event that 
    /// needs to be processed at the Event Observer
    /// </summary>
    public class MonitorEventStateSnapshot
    {
        public bool PatientHasActiveCode;
        public bool TwoWayVideoIsActive;
        public bool IsBedsideMonitor;
    }

    /// <summary>
    /// Base class for router events. Only type is required.
    /// </summary>
    public class ToastRouterEvent : EventArgs
    {
        /// <summary>
        /// The time recorded from the monitor event that spawned this
        /// </summary>
        public DateTime EventTime;

        public ToastRouterEvent(ToastRouterEventType type)
        {
            Type = type;
        }

        public ToastRouterEventType Type { get; private set; }

        /// <summary>
        /// Based only on event type for base ToastRouterEvent
        /// </summary>
        public virtual bool ContentMatches(ToastRouterEvent other)
        {
            return other != null && Type == other.Type;
        }
    }

    /// <summary>
    /// Base class for all toast-worthy events (most other types are non-visual state-driven)
    /// Children must provide their own content comparison
    /// </summary>
    public abstract class ToastEvent : ToastRouterEvent
    {
        /// <summary>
        /// AutoCloseInterval is set below (in seconds) if the toast should auto-close without user intervention
        /// If the value is zero or negative, the configured value for the event type will be used instead
        /// </summary>
        public int AutoCloseInterval;

        protected ToastEvent(ToastRouterEventType type) : base(type) { }
        protected abstract bool ContainsSameContent(ToastRouterEvent args);
        /// <summary>
        /// Sealed so equality always checks the type first and subclasses add only content checks.
        /// </summary>
        public sealed override bool ContentMatches(ToastRouterEvent other)
        {
            return base.ContentMatches(other) && ContainsSameContent(other);
        }
    }

    /// <summary>
    /// Router toast event for an RTLS arrival event
    /// </summary>
    public class RTLSToastEvent : ToastEvent
    {
        public string ProviderUserId;
        public string ProviderName;
        public string ProviderType;
        public string ProviderRoles;
        public string ProviderSpecialty;
        public string ProviderPhotoUrl;
        public string ProviderPhotoUser;
        public string ProviderPhotoPassword;

        public RTLSToastEvent() : base(ToastRouterEventType.RTLSArrival){ }
        protected override bool ContainsSameContent(ToastRouterEvent other)
        {
            if (other is RTLSToastEvent rEvent)
            {
                // ProviderType and the photo credentials are left out of the comparison.
                return ProviderUserId == rEvent.ProviderUserId &&
                       ProviderName == rEvent.ProviderName &&
                       ProviderRoles == rEvent.ProviderRoles &&
                       ProviderSpecialty == rEvent.ProviderSpecialty &&
                       ProviderPhotoUrl == rEvent.ProviderPhotoUrl;
            }

            return false;
        }
    }

    /// <summary>
    /// Singleton responsible for receiving monitor events from the server on all monitors,
    /// and selectively routing them to toast panes on bedside monitors
    /// </summary>
    public class ToastRouter
    {
        /// <summary>
        /// Lazy gives thread-safe, one-time construction on first use of Instance.
        /// </summary>
        private static readonly Lazy<ToastRouter> lazyConstructor = new Lazy<ToastRouter>(() => new ToastRouter());

        /// <summary>
        /// Seconds used when no interval is configured for a type.
        /// </summary>
        private const int DefaultAutoCloseInterval = 12;
        private const char RTLSMessageParamDelim = '^';
        private const char RTLSParameterDelim = '=';
        private readonly object _toastAutoCloseLock = new object();
        private readonly object _blockedEventsLock = new object();
        private Dictionary<ToastRouterEventType, int> _toastTypeAutoCloseInterval;
        private HashSet<ToastRouterEventType> _blockedEventTypes;
        private EventDeferralHandler _eventDeferralHandler;

        private ToastRouter()
        {
            Init();
        }

        public static ToastRouter Instance => lazyConstructor.Value;

        public delegate void ToastRouterEventHandler(object sender, ToastRouterEvent ev);

        public event ToastRouterEventHandler OnNewRouterEvent;

        private void Init()
        {
            _toastTypeAutoCloseInterval = new Dictionary<ToastRouterEventType, int>();
            _blockedEventTypes = new HashSet<ToastRouterEventType>();
            _eventDeferralHandler = new EventDeferralHandler();
        }
        /// <summary>
        /// Adds an autoclose interval configuration value for a given toast event type
        /// </summary>
        /// <param name="type">The toast event type</param>
        /// <param name="autoCloseInterval">A configuration value in seconds</param>
        public void AddConfigurationForEventType(ToastRouterEventType type, int autoCloseInterval)
        {
            lock (_toastAutoCloseLock)
            {
                if (_toastTypeAutoCloseInterval.ContainsKey(type))
                {
                    _toastTypeAutoCloseInterval[type] = autoCloseInterval;
                }
                else
                {
                    _toastTypeAutoCloseInterval.Add(type, autoCloseInterval);
                }
            }
        }

        /// <summary>
        /// Returns the autoclose interval for a given toast event type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public int GetTypeAutoCloseInterval(ToastRouterEventType type)
        {
            lock (_toastAutoCloseLock)
            {
                // Zero or negative configured values are returned unchanged; only a missing type
                // falls back to the default.
                return _toastTypeAutoCloseInterval.ContainsKey(type) ? _toastTypeAutoCloseInterval[type] : DefaultAutoCloseInterval;
            }
        }

        public void AddBlockedEventType(ToastRouterEventType type)
        {
            lock (_blockedEventsLock)
            {
                if (!_blockedEventTypes.Contains(type))
                {
                    _blockedEventTypes.Add(type);
                }
            }
        }
        private bool IsEventBlocked(ToastRouterEvent routerEvent)
        {
            lock (_blockedEventsLock)
            {
                return _blockedEventTypes.Contains(routerEvent.Type);
            }
        }

        /// <summary>
        /// Handles the interpretation of a monitor event from the server and routes it as appropriate.
        /// The monitor event vs state object route is because the state object is deemed a statefull
        /// snapshot that had to be created on a different thread (can't be used as a route, even with lock)
        /// </summary>
        /// <param name="monEvent"></param>
        /// <param name="state"></param>
        public async void MonitorEventHandler(MonitorEvent monEvent, MonitorEventStateSnapshot state)
        {
            if (monEvent == null)
            {
                return;
            }
            
            ToastRouterEvent newRouterEvent = InterpretAndGenerateRouterEvent(monEvent);

            //Note below: only one of these can fire (as the interpretation is dependent upon event-type)
            if (newRouterEvent == null)
            {
                newRouterEvent = await InterpretAndGenerateToastEvent(monEvent, state);
            }


            if (newRouterEvent != null)
            {
                AttemptSendRouterEvent(newRouterEvent);
            }
        }

        public void HoldEvents(ToastRouterEventType type)
        {
            _eventDeferralHandler.HoldEvents(type);
        }
        public void ReleaseEvents(ToastRouterEventType type, double millisecondDelay = 0)
        {
            // Events released after the delay go through FireRouterEvent, not
            // AttemptSendRouterEvent, so the hold is not checked again.
            _eventDeferralHandler.RemoveAndActOnEvents(type, (sender, routerEvent) =>
            {
                FireRouterEvent(routerEvent);
            }, millisecondDelay);
        }

        /// <summary>
        /// Provider arrival (RTLS) and code start events are the only ones currently relevant to toast routing
        /// </summary>
        /// <param name="monEvent"></param>
        /// <returns></returns>
        public bool IsRelevantEvent(MonitorEvent monEvent)
        {
            switch (monEvent.EventType)
            {
                case MonitorEventTypes.ProviderArrive:
                case MonitorEventTypes.CodeStart:
                    return true;
            }
            return false;
        }

        private ToastRouterEvent InterpretAndGenerateRouterEvent(MonitorEvent monEvent)
        {
            ToastRouterEvent routerEvent = null;
            if (monEvent.EventType == MonitorEventTypes.CodeStart)
            {
                routerEvent = new ToastRouterEvent(ToastRouterEventType.PatientHasActiveCode);
            }

            if (routerEvent != null)
            {
                routerEvent.EventTime = CalculateMonitorEventTime(monEvent);
            }
            return routerEvent;
        }

        private async Task<ToastRouterEvent> InterpretAndGenerateToastEvent(MonitorEvent monEvent, MonitorEventStateSnapshot state)
        {
            //No toasts during an active code or an active two-way video
            if (state.PatientHasActiveCode || state.TwoWayVideoIsActive)
            {
                return null; //discard toast
            }

            ToastEvent routerEvent = null;

            // Arrival toasts are produced only on bedside monitors.
            if (monEvent.EventType == MonitorEventTypes.ProviderArrive && state.IsBedsideMonitor)
            {
                //build RTLS toast
                routerEvent = await BuildRTLSEventFromMessage(monEvent.Message);
            }

            if (routerEvent != null)
            {
                // Zero or negative means the type's configured interval, or 12 seconds when none
                // is configured.
                if (routerEvent.AutoCloseInterval <= 0)
                {
                    //No timeout specified - record type autoclose timeout for consumption by toast factory
                    routerEvent.AutoCloseInterval = GetTypeAutoCloseInterval(routerEvent.Type);
                }

                //Convert the monitor event time to UTC
                routerEvent.EventTime = CalculateMonitorEventTime(monEvent);
            }
            return routerEvent;
        }

        /// <summary>
        /// Sends a routable event if it's eligible for routing
        /// </summary>
        /// <param name="routerEvent"></param>
        /// <returns></returns>
        private bool AttemptSendRouterEvent(ToastRouterEvent routerEvent)
        {
            if (routerEvent == null)
                return false;

            // Blocked events are dropped, not held; held types are queued for ReleaseEvents.
            if (!IsEventBlocked(routerEvent))
            {
                if (!_eventDeferralHandler.IsEventHeld(routerEvent.Type))
                {
                    FireRouterEvent(routerEvent);
                    return true;
                }
                else
                {
                    _eventDeferralHandler.AddEvent(routerEvent);
                }

            }
            return false;
        }

        /// <summary>
        /// Fires 'OnNewRouterEvent' event to any listening for handlers for further route handling
        /// </summary>
        /// <param name="routerEvent"></param>
        private void FireRouterEvent(ToastRouterEvent routerEvent)
        {
            if (routerEvent == null) return;
            
            // Blocking is checked again here, so events released later still respect blocks added
            // after they were queued.
            if (!IsEventBlocked(routerEvent))
            {
                OnNewRouterEvent?.Invoke(this, routerEvent);
            }
        }

        /// <summary>
        /// Builds a router toast event from an RTLS message
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private async Task<RTLSToastEvent> BuildRTLSEventFromMessage(string message)
        {
            //parse and look up getpatientproviderdetails
            ParseRTLSMessage(message, out var providerUserId);
            if (string.IsNullOrEmpty(providerUserId))
            {
                return null;
            }

            //Super basics populated, now let's get some additional details from the server for display in the toast
            var activePatientSnapshot = ActivePatientManager.Instance.GetSnapshot();
            // The server call runs off the calling thread; a null snapshot results in no toast.
            var responseObj = await Task.Run(()=> GetRTLSProviderDetails(providerUserId, activePatientSnapshot));
            var routerEvent = new RTLSToastEvent
            {
                ProviderUserId = providerUserId
            };
            if (PopulateAdditionalDetailsFromResponse(routerEvent, responseObj))
            {
                return routerEvent;
            }

            return null;
        }

        private void ParseRTLSMessage(string rtlsMessage, out string providerUserId)
        {
            providerUserId = null;
            if (string.IsNullOrEmpty(rtlsMessage))
            {
                return;
            }

            //example: "EmpID=^AgoraAccount=^TrackingID=3049^AssignedProviders=...^AssignmentName=test mailbox^"
            string[] parameters = rtlsMessage.Split(RTLSMessageParamDelim);
            if (parameters.Length == 0)
            {
                //Nothing to parse
                return;
            }

            foreach (var entry in parameters)
            {
                //look for  needed parameters, ignoring missing or unknown ones
                if (ParseParameter(entry, RTLSParameterDelim, out string param, out string value))
                {
                    if (param == "EmpID")
                    {
                        providerUserId = value;
                    }
                }
            }
        }

        private GetPatientSpecificProviderDetailsResponse GetRTLSProviderDetails(string providerUserId, ActivePatientSnapshot patientSnapshot)
        {
            if (string.IsNullOrWhiteSpace(providerUserId) ||
                patientSnapshot == null ||
                patientSnapshot.ActivePatient == null ||
                patientSnapshot.ActivePatientInfo == null)
            {
                return null;
            }

            // The request uses the same "name=value^" format; a snapshot without an active
            // patient or patient info returns null above.
            var requestText = "ProviderUserId=" + providerUserId + "^" + "PatientID=" + patientSnapshot.ActivePatient.PatientID + "^" + "PatientDAT=" + patientSnapshot.ActivePatientInfo.PatientDAT;
            return ServiceLayer.Instance.ExecuteCommand("GetPatientProviderDetails", requestText) as GetPatientSpecificProviderDetailsResponse;
        }

        /// <summary>
        /// Fills out an RTLSToastEvent with additional details from parsed response
        /// </summary>
        /// <param name="rtlsEvent"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        private bool PopulateAdditionalDetailsFromResponse(RTLSToastEvent rtlsEvent, GetPatientSpecificProviderDetailsResponse response)
        {
            //a missing response or provider name is a failure
            if (response == null || string.IsNullOrEmpty(response.ProviderName))
            {
                return false;
            }

            rtlsEvent.ProviderName = response.ProviderName;

            if (response.ProviderType != null)
            {
                rtlsEvent.ProviderType = response.ProviderType.Title;
            }

            if (response.ProviderSpecialty != null)
            {
                rtlsEvent.ProviderSpecialty = response.ProviderSpecialty.Title;
            }

            //In the rare case where they may have multiple roles - we'll create a comma delimited string
            if (response.ProviderRoles != null)
            {
                var sb = new System.Text.StringBuilder();
                // Null roles are skipped; two roles give "A, B".
                foreach (Category role in response.ProviderRoles)
                {
                    if (role != null)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(", ");
                        }
                        sb.Append(role.Title);
                    }
                }

                rtlsEvent.ProviderRoles = sb.ToString();
            }

            if (!string.IsNullOrWhiteSpace(response.ProviderPhotoURL))
            {
                rtlsEvent.ProviderPhotoUrl = response.ProviderPhotoURL;
            }

            if (!string.IsNullOrWhiteSpace(response.ProviderPhotoUser))
            {
                rtlsEvent.ProviderPhotoUser = response.ProviderPhotoUser;
            }

            if (!string.IsNullOrWhiteSpace(response.ProviderPhotoPassword))
            {
                rtlsEvent.ProviderPhotoPassword = response.ProviderPhotoPassword;
            }

            return true;
        }

        /// <summary>
        /// Parses a named parameter provided as a string separated by the specified delimiter in structure: {PARAM NAME}{PARAM DELIM}{PARAM VAL}
        /// </summary>
        /// <param name="fullParam">String to parse</param>
        /// <param name="paramDelim">The parameter delimiter to split on</param>
        /// <param name="paramName">The name of the parameter</param>
        /// <param name="paramVal">The value of the parameter</param>
        /// <returns>false if the provided string is empty or doesn't contain the delimiter.</returns>
        private bool ParseParameter(string fullParam, char paramDelim, out string paramName, out string paramVal)
        {
            if (string.IsNullOrEmpty(fullParam) || fullParam.IndexOf(paramDelim) == -1)
            {
                paramName = null;
                paramVal = null;
                return false;
            }

            // The split is at the first delimiter only, so "a=b=c" gives name "a" and value "b=c";
            // "EmpID=" gives an empty value.
            paramName = fullParam.Substring(0, fullParam.IndexOf(paramDelim));
            paramVal = fullParam.Substring(fullParam.IndexOf(paramDelim) + 1);
            return true;
        }

        /// <summary>
        /// Converts the time of the incoming monitor event to UTC using the event's time zone, or the current one if none is given
        /// If the event has no time, falls back to the current UTC time
        /// </summary>
        /// <param name="monEvent">Incoming monitor event</param>
        /// <returns>Event time in UTC</returns>
        private DateTime CalculateMonitorEventTime(MonitorEvent monEvent)
        {
            // MinValue marks a missing instant; the current UTC time is used in its place.
            if (monEvent != null && monEvent.Instant != DateTime.MinValue)
            {
                var converter = monEvent.InstantTimeZone ?? TimeUtilities.CurrentTimeZone;
                return converter.LocalToUtc(monEvent.Instant);
            }
            return TimeUtilities.GetUtcNow();
        }
    }

}
