using System;
using System.Globalization;
using EpicStartPrecision = Epic.PatientAccess.Bedside.Data.StartPrecision;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>A view model for our patient schedule event object.</summary>
    public class PatientScheduleEventViewModel : ViewModelBase, IComparable<PatientScheduleEventViewModel>
    {
        private bool _isInPast;
        ///<summary>Gets or sets whether this event has happened in the past</summary>
        public bool IsInPast
        {
            get { return _isInPast; }
            set
            {
                // Notify is raised before the field is written. A listener that reads IsInPast
                // during the notification sees the old value. The other setters here behave the
                // same way.
                Notify(nameof(IsInPast));
                _isInPast = value;
            }
        }

        private EpicStartPrecision _precision;
        ///<summary>Gets or sets the precision of the event</summary>
        public EpicStartPrecision Precision
        {
            get { return _precision; }
            set
            {
                Notify(nameof(Precision));
                _precision = value;
            }
        }

        private DateTime _startTime;
        ///<summary>Gets or sets the start time of the event</summary>
        public DateTime StartTime
        {
            get { return _startTime; }
            set
            {
                Notify(nameof(StartTime));
                _startTime = value;
            }
        }

        private string _eventName;
        ///<summary>Gets or sets the name of the event</summary>
        public string EventName
        {
            get { return _eventName; }
            set
            {
                Notify(nameof(EventName));
                _eventName = value;
            }
        }

        private PatientScheduleEventType _eventType;
        ///<summary>Gets or sets the event type of the event</summary>
        public PatientScheduleEventType EventType
        {
            get { return _eventType; }
            set
            {
                Notify(nameof(EventType));
                _eventType = value;
            }
        }

        /// <summary>Initializes a new instance of the <see cref="PatientScheduleEventViewModel" /> class.</summary>
        public PatientScheduleEventViewModel()
        { }

        /// <summary>Initializes a new instance of the <see cref="PatientScheduleEventViewModel" /> class.</summary>
        public PatientScheduleEventViewModel(Epic.PatientAccess.Bedside.Data.AbstractScheduleEventDbModel scheduledEvent, PatientScheduleEventType eventType)
        {
            if (scheduledEvent == null)
            {
                throw new ArgumentNullException(nameof(scheduledEvent));
            }

            EventName = scheduledEvent.DisplayName;
            if (scheduledEvent.StartInstant.HasValue)
            {
                StartTime = scheduledEvent.StartInstant.Value;
            }
            else
            {
                // An event with no start instant sorts after every dated event.
                StartTime = DateTime.MaxValue;
            }
            Precision = scheduledEvent.StartPrecision;
            EventType = eventType;
        }

        /// <summary>Compares this instance to an other PatientScheduleEventViewModel.</summary>
        public int CompareTo(PatientScheduleEventViewModel other)
        {
            // A null other sorts before this instance. Equal start times fall back to a
            // culture-aware, case-sensitive comparison of event names.
            if (other == null || StartTime > other.StartTime)
            {
                return 1;
            }
            else if (StartTime < other.StartTime)
            {
                return -1;
            }
            else
            {
                return String.Compare(this.EventName, other.EventName, false, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>Cleans up the current object.</summary>
        public override void CleanUp()
        {
        }
    }
}
