using System;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.Services;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// Represents the properties defining an Event on the eventlog page 
    /// </summary>
    public class TimerViewModel : ViewModelBase
    {
        #region Properties

        private string _eventID;
        /// <summary>
        /// Gets or sets the ID of this event.
        /// </summary>
        public string EventID
        {
            get { return _eventID; }
            set { _eventID = value; Notify("EventID"); }
        }
        private string _eventType;
        /// <summary>
        /// Gets or sets the type of this event.
        /// </summary>
        public string EventType
        {
            get { return _eventType; }
            set { _eventType = value; Notify("EventType"); }
        }
        private string _eventName;
        /// <summary>
        /// Gets or sets the name/title of the event at this entry.
        /// </summary>
        public string EventName
        {
            get { return _eventName; }
            set { _eventName = value; Notify("EventName"); }
        }
        private DateTime _eventTime;
        /// <summary>
        /// Gets or sets the date/time of the event at this entry.
        /// </summary>
        public DateTime EventTime
        {
            get { return _eventTime; }
            set { _eventTime = value; Notify("EventTime"); }
        }
        private TimeSpan _timeElapsed;
        /// <summary>
        /// Gets or sets the elapsed time since the start of this event.
        /// </summary>
        public TimeSpan TimeElapsed
        {
            get { return _timeElapsed; }
            set { _timeElapsed = value; Notify("TimeElapsed"); }
        }
        private string _lastAdminMagnitude;
        /// <summary>
        /// Gets or sets the magnitude of the event if it exists.
        /// </summary>
        public string LastAdminMagnitude
        {
            get { return _lastAdminMagnitude; }
            set { _lastAdminMagnitude = value; Notify("LastAdminMagnitude"); }
        }
        private bool _isAbnormal;
        /// <summary>
        /// Gets or sets whether this event is abnormal.
        /// </summary>
        public bool IsAbnormal
        {
            get { return _isAbnormal; }
            set { _isAbnormal = value; Notify("IsAbnormal"); }
        }
        private bool _isSignificant;
        /// <summary>
        /// Gets or sets whether this event is significant.
        /// </summary>
        public bool IsSignificant
        {
            get { return _isSignificant; }
            set { _isSignificant = value; Notify("IsSignificant"); }
        }
        private string _lastAction;
        /// <summary>
        /// Gets or sets the last action of this event.
        /// </summary>
        public string LastAction
        {
            get { return _lastAction; }
            set { _lastAction = value; Notify("LastAction"); }
        }
        private EventLogViewModel _parentEvent;
        /// <summary>
        /// Gets or sets the parent event of this event.
        /// </summary>
        public EventLogViewModel ParentEvent
        {
            get { return _parentEvent; }
            set { _parentEvent = value; Notify("ParentEvent"); }
        }

        private int _sortIndex;
        /// <summary>
        /// Gets or sets the sort index for this event.
        /// </summary>
        public int SortIndex
        {
            get { return _sortIndex; }
            set { _sortIndex = value; Notify("SortIndex"); }
        }

        private string _eventClass;
        /// <summary>
        /// Gets or sets the event class.
        /// </summary>
        public string EventClass
        {
            get { return _eventClass; }
            set { _eventClass = value; Notify("EventClass"); }
        }
        #endregion

        /// <summary>
        /// Constructor building this Timer from a given event property and Eventlog.
        /// </summary>
        /// <param name="ev">The ev to build this timer.</param>
        /// <param name="parentEvent">The parent event.</param>
        /// <param name="eventID">The ID of the event.</param>
        /// <param name="sortIndex">Index of the sort.</param>
        public TimerViewModel(EventProperty ev, EventLogViewModel parentEvent, string eventID, int sortIndex)
        {
            EventType = ev.EventType;
            EventName = ev.Key;
            SortIndex = sortIndex;
            // Type and name are fixed at construction; UpdateTimerEvent changes only the
            // time-dependent and value fields.
            UpdateTimerEvent(ev, parentEvent, eventID);
        }

        /// <summary>
        /// Updates the timer event.
        /// </summary>
        /// <param name="ev">The event to update this timer with.</param>
        /// <param name="parentEvent">The parentEvent event containing this event.</param>
        /// <param name="eventID">The EventID of this veiwmodel.</param>
        public void UpdateTimerEvent(EventProperty ev, EventLogViewModel parentEvent, string eventID)
        {
            EventID = eventID;
            EventTime = ev.Instant;
            LastAdminMagnitude = ev.Value;
            IsAbnormal = ev.IsAbnormal;
            // AdditionalInfo is used three ways: "1" marks significance for any type, it is the
            // last action for medications, and it is the class for code status events.
            IsSignificant = ev.AdditionalInfo == "1";
            // Elapsed time is captured at update time only; it does not advance by itself and
            // turns negative for future instants.
            TimeElapsed = TimeUtilities.Now.Subtract(EventTime);
            if (EventType == MonitorEventTypes.MedicationAdministration.ToString())
            {
                LastAction = ev.AdditionalInfo;
            }
            else if (EventType == MonitorEventTypes.GeneralCodeStatus.ToString())
            {
                EventClass = ev.AdditionalInfo;
            }
            ParentEvent = parentEvent;
        }

        #region CleanUp
        /// <summary>
        /// Handles clean-up of event collections.
        /// </summary>
        public override void CleanUp()
        {
            // Dropping the parent reference lets the parent event be released.
            ParentEvent = null;
        }
        #endregion
    }
}
