using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using JetBrains.Annotations;
using DorroRio.Extensions;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// View model for PatientScheduleColumnWidget.  Holds all events and the settings for
    /// determining which events to display.
    /// </summary>
    public class PatientScheduleObjectViewModel : ViewModelBase
    {
        #region Properties

        /// <summary>
        /// All events that are currently being displayed.  This will be updated
        /// by the ViewModel as events become relevant and irrelevant.
        /// </summary>
        private ObservableCollection<PatientScheduleEventViewModel> _events;
        public ObservableCollection<PatientScheduleEventViewModel> Events
        {
            get { return _events; }
            private set
            {
                Notify("Events");
                _events = value;
            }
        }

        /// <summary>
        /// How many historical events to keep displayed
        /// </summary>
        public int PastEventsToShow { get; set; }
        /// <summary>
        /// How many future events to keep dispalyed
        /// </summary>
        public int FutureEventsToShow { get; set; }
        /// <summary>
        /// How long a surgery should remain displayed after it has ended
        /// </summary>
        public TimeSpan TimeBeforeMarkedAsPast { get; set; }

        private readonly DispatcherTimer _nextEventTimer;
        /// <summary>
        /// Marks the past/future distinction, based upon time.  TimeBeforeMarkedAsPast
        /// is automatically factored in.
        /// </summary>
        private DateTime _pastBoundary;
        /// <summary>
        /// Stores list of all events that are far enough in the future that they shouldn't
        /// even be considered for display.
        /// </summary>
        private List<PatientScheduleEventViewModel> _farFutureEvents;

        #endregion

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public PatientScheduleObjectViewModel()
        {
            Events = new ObservableCollection<PatientScheduleEventViewModel>();
            _farFutureEvents = new List<PatientScheduleEventViewModel>();
            _nextEventTimer = new DispatcherTimer();
            _nextEventTimer.Tick += OnNextEvent;
            
        }

        /// <summary>
        /// Adds events to the viewmodel's list and refreshes the displayed events
        /// </summary>
        public void AddEvents(IList<PatientScheduleEventViewModel> events)
        {
            if (events == null)
            {
                throw new ArgumentNullException("events");
            }
            // The incoming list is mutated: currently displayed events are appended to it so the
            // rebuild sees old and new together. Events held only in the far-future list are
            // included here as well.
            events.AddRange(Events);
            events.AddRange(_farFutureEvents);
            UpdatePastBoundry();
            RebuildEventList(events.ToList());
            SetTimerForNextEvent();
        }

        /// <summary>
        /// Clears all events from being displayed
        /// </summary>
        public void ClearEvents()
        {
            Events.Clear();
        }


        /// <summary>
        /// Fired when a timer says that something is going to happen.  Should happen up to twice per event, once
        /// when the event is no longer current, and once when it leaves the boundary between displayed and not displayed.
        /// 
        /// Because of the odd use of event sorting and Skip/Take, we partially simulate a find method by sneaking data via a class
        /// level variable instead of the normal user data method.
        /// </summary>
        private void OnNextEvent([UsedImplicitly]object sender, [UsedImplicitly] EventArgs e)
        {
            //Essentially a SetTimeout type method, we won't need to restart after it fires, since we'll be setting a timer
            //for the next event, if any are coming up
            _nextEventTimer.Stop();
            // Rebuild from both displayed and held-back events so far-future ones can move into
            // view.
            var allEvents = new List<PatientScheduleEventViewModel>();
            allEvents.AddRange(Events);
            allEvents.AddRange(_farFutureEvents);
            UpdatePastBoundry();
            
            RebuildEventList(allEvents);
            SetTimerForNextEvent();
        }
        private void UpdatePastBoundry()
        {
            // Events starting at or before this instant count as past; a larger
            // TimeBeforeMarkedAsPast keeps events current longer.
            _pastBoundary = TimeUtilities.Now - TimeBeforeMarkedAsPast;
        }
        /// <summary>
        /// Takes a list of events, and replaces the entire contents of Events with just the ones that should be displayed.
        /// </summary>
        private void RebuildEventList(List<PatientScheduleEventViewModel> events)
        {
            // Sort relies on PatientScheduleEventViewModel's own comparison; TakeWhile and
            // SkipWhile below only split correctly if past events come first.
            events.Sort();
            ClearEvents();
            // Keeps only the most recent PastEventsToShow past events, in original order. Example:
            // past A,B,C,D with PastEventsToShow 2 gives C,D.
            foreach (PatientScheduleEventViewModel patientEvent in events
                                                .TakeWhile(EventIsInPast) //Past events
                                                .Reverse()
                                                .Take(PastEventsToShow)
                                                .Reverse())
            {
                patientEvent.IsInPast = true;
                Events.Add(patientEvent);
            }
            // Everything from the first non-past event onward counts as future, so the list must
            // be sorted first.
            var futureEvents = events.SkipWhile(EventIsInPast).ToList(); //Future events
            Events.AddRange(futureEvents.Take(FutureEventsToShow));
            // Future events beyond FutureEventsToShow are kept aside so OnNextEvent can bring them
            // back as displayed ones pass.
            _farFutureEvents = futureEvents.Skip(FutureEventsToShow).ToList();
        }

        /// <summary>
        /// Sets a timer to go off the next time an event changes from current to historical or
        /// from far future to allowed future
        /// </summary>
        private void SetTimerForNextEvent()
        {
            // Events is ordered past then future, so the first future entry is the next one to
            // cross the boundary.
            PatientScheduleEventViewModel nextEvent = Events.FirstOrDefault(EventIsInFuture);
            
            if (nextEvent != null)
            {
                try
                {
                    // Interval is the time until this event's start minus TimeBeforeMarkedAsPast
                    // has elapsed. Example: start 10:30, now 10:00, TimeBeforeMarkedAsPast 15 min
                    // gives boundary 9:45 and an interval of 45 minutes. A negative interval makes
                    // DispatcherTimer throw ArgumentOutOfRangeException.
                    _nextEventTimer.Interval = nextEvent.StartTime - _pastBoundary;
                    if (!_nextEventTimer.IsEnabled)
                    {
                        _nextEventTimer.Start();
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                // The event is in the past, so don't fire the timer.
                }
            }
            else
            {
                // There's no next event, so don't fire the timer
                if (_nextEventTimer.IsEnabled)
                {
                    _nextEventTimer.Stop();
                }
            }
        }

        /// <summary>
        /// Determines whether an event is historical or not.
        /// </summary>
        private bool EventIsInPast(PatientScheduleEventViewModel patientEvent)
        {
            // An event starting exactly on the boundary counts as past.
            return patientEvent.StartTime <= _pastBoundary;
        }

        /// <summary>
        /// Determines whether an event is current or future (<b>not</b> far future) or not.
        /// </summary>
        private bool EventIsInFuture(PatientScheduleEventViewModel patientEvent)
        {
            return !EventIsInPast(patientEvent);
        }

        public override void CleanUp()
        {
            // Unhook before stopping so a pending tick cannot rebuild the list after cleanup.
            _nextEventTimer.Tick -= OnNextEvent;
            _nextEventTimer.Stop();
        }
    }
}
