/*
 * Builds what a monitor panel shows for one code: an event log, a set of elapsed-time timers, an
 * onset flowsheet table and lab result components. Services pass MonitorEvent messages to
 * UpdateViewModel. Until ApplySettings has loaded the start and end events, timer definitions and
 * lab lists, those messages are queued, and they are replayed once the settings are in. Each
 * message is first checked against the current document context. It is then parsed into
 * EventLogViewModel objects, which are kept in per-type dictionaries keyed by event ID and used to
 * create, move or remove timers and flowsheet rows. WPF default collection views over the public
 * collections sort and filter everything by the code's start and end instants, a DispatcherTimer
 * refreshes elapsed times, and lab results are rebuilt into ComponentObject lists and handed out
 * through NewLabData.
 */
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// Holds all state for one code panel. Every handler below reads and writes the same
    /// dictionaries and collections, so each event type's handler relies on the indexes kept by the
    /// others.
    /// </summary>
    public class CodeNarratorViewModel : ViewModelBase
    {
        #region Member Variables
        
        // updated when settings are update by background thread
        // read by UI thread when updating the view model with new data from services
        private List<string> _allowedCodeStatusEvents;

        // expected events to start a code, read from db settings
        // updated when settings are update by background thread
        // read by UI thread when updating the view model with new data from services
        private List<string> _codeStartEvents;

        // expected events to end a code, read from db settings
        // updated when settings are update by background thread
        // read by UI thread when updating the view model with new data from services
        private List<string> _codeEndEvents;

        // flowsheet rows that make up the onset group shown in the flowsheet table
        // updated when settings are update by background thread
        // read by UI thread when updating the view model with new data from services
        private List<string> _onsetFloGroup;
        /// <summary>
        /// Key is a flowsheet timer name from settings.FlowsheetTimers. Value is the list of
        /// flowsheet row IDs, split on '^', whose most recent value drives that timer.
        /// </summary>
        private Dictionary<string, List<string>> _floRowsToTime;

        // for med administration timers - show elapsed time since these medications
        // were given to the patient
        // updated when settings are update by background thread
        // read by UI thread when updating the view model with new data from services
        private Dictionary<string, string> _medsToTime;
        /// <summary>
        /// Cache from an order ID to the grouper IDs the MatchORDsToVCGs service returned for it.
        /// GetVCGMatches fills it, doesMedMatchGrouper only reads it, and ApplySettings empties it.
        /// </summary>
        private Dictionary<string, List<string>> _matchedMeds;

        // Flowsheet ID to friendly name - used to convert flowsheet row names in the flowsheet
        // table and shown on the timer bar
        private Dictionary<string, string> _fltIDMappings;

        // events received before the settings are applied are queued here until
        // they can be handled by the event handler
        private List<MonitorEvent> _queue;

        // updates the elapsed time for timer to the second if we're mid-code - decreases
        // to once a minute after code end
        private DispatcherTimer _elapsedTimeUpdater;

        /// <summary>
        /// Property keys that mark a med event property as a dose or a rate. Only properties with
        /// one of these keys can drive a medication timer.
        /// </summary>
        public const string MED_EVENT_KEY_DOSE = "DoseKey";

        public const string MED_EVENT_KEY_RATE = "RateKey";

        public const string MED_EVENT_KEY_ROUTE = "RouteKey";

        // map event ID to identify when a code status gets updated
        private Dictionary<string, EventLogViewModel> _codeStatusEventIndex;

        // map event ID to identify when new information about a flowsheet value has come in
        private Dictionary<string, EventLogViewModel> _flowSheetEventIndex;

        // map event ID to the med event
        private Dictionary<string, EventLogViewModel> _medEventIndex;

        // map event ID to identify when a lab has updated values
        private Dictionary<string, EventLogViewModel> _labEventIndex;

        // the data source for the code event log panel
        public ObservableCollection<EventLogViewModel> EventLog { get; set; }

        // use the common or base name for a lab name
        private bool _useBaseName;
        /// <summary>
        /// Decides whether lab components are matched on BaseName or CommonName. ApplySettings sets
        /// it before LabsToShow because the LabsToShow setter reads it to fill the new components.
        /// </summary>
        public bool UseBaseName 
        { 
            get
            {
                return _useBaseName;
            }
            set
            {
                _useBaseName = value;
                Notify("UseBaseName");
            }
        }

        // shortcut to get at the labs
        private List<String> _labsToShow;
        /// <summary>
        /// The setter rebuilds _components from scratch, with one component per lab name in list
        /// order and an empty Result collection. UpdateLabs relies on that order when it merges by
        /// index. For example, ["NA","K"] gives two components and LabNames "NA|K".
        /// </summary>
        private List<String> LabsToShow
        {
            get
            {
                return _labsToShow;
            }
            set
            {
                _labsToShow = value;
                Notify("LabsToShow");
                // The clear runs before the null check, so a null list leaves no components and an
                // empty LabNames.
                _components.Clear();
                if (value == null)
                {
                    LabNames = "";
                    return;
                }
                LabNames = string.Join("|", value);
                foreach (string labComponent in value)
                {
                    ComponentObject newComponent = new ComponentObject();
                    if (UseBaseName)
                    {
                        newComponent.BaseName = labComponent;
                    }
                    else
                    {
                        newComponent.CommonName = labComponent;
                    }
                    newComponent.Result = new ObservableCollection<ResultObject>();
                    _components.Add(newComponent);
                }
            }
        }

        // the string of labs concatenated - used for sending to services
        private string _labNames;
        /// <summary>
        /// Only the LabsToShow setter writes this, so it always mirrors the current lab list joined
        /// with '|'.
        /// </summary>
        public string LabNames 
        { 
            get
            {
                return _labNames;
            }
            private set
            {
                _labNames = value;
                Notify("LabNames");
            } 
        }

        // flag for settings being applied (settings background task has completed)
        public bool SettingsApplied
        {
            // Only ApplySettings sets this to true, and only when it was given non-null settings.
            // UpdateViewModel queues every event while it is false.
            get;
            protected set;
        }
        
        // index for the timer event ID to the view model - used to update the active
        // timer
        // key = event ID
        // value = view model if a timer for event is active, null otherwise
        private Dictionary<string, TimerViewModel> _eventTimerIndex;

        // some timers need to be sorted in a certain way in the timer log
        // key = event ID
        // value = index - sort ascending

        private Dictionary<string, int> _eventTimerSortIndex;

        // the control bar timer log viewer
        public ObservableCollection<TimerViewModel> TimerLog { get; set; }

        // the control bar flowsheet table
        public ObservableCollection<EventProperty> FlowsheetTable { get; set; }

        // flowsheet ID to view model association for faster updates
        // key = property ID
        // value = event property (view model)
        private Dictionary<string, EventProperty> _flowsheetTableIndex;

        #endregion Member Variables

        #region General

        /// <summary>
        /// With CodeStartInstant and CodeEndInstant at their default DateTime value, every real
        /// event time is later than the end instant, so all three filtered views start out empty
        /// until a code status event sets the range.
        /// </summary>
        public CodeNarratorViewModel()
        {
            EventLog = new ObservableCollection<EventLogViewModel>();

            _codeStatusEventIndex = new Dictionary<string, EventLogViewModel>();
            _flowSheetEventIndex = new Dictionary<string, EventLogViewModel>();
            _medEventIndex = new Dictionary<string, EventLogViewModel>();
            _labEventIndex = new Dictionary<string, EventLogViewModel>();

            TimerLog = new ObservableCollection<TimerViewModel>();

            _eventTimerIndex = new Dictionary<string, TimerViewModel>();
            _eventTimerSortIndex = new Dictionary<string, int>();

            FlowsheetTable = new ObservableCollection<EventProperty>();

            _flowsheetTableIndex = new Dictionary<string, EventProperty>();

            // the labs notification that ensures that the labs get shown after each lab update
            NewLabData += NotifyNoLabsShown;

            // ApplySettings and UpdateViewModel both lock on this list, so queuing and draining do
            // not interleave across threads.
            _queue = new List<MonitorEvent>();

            // These are the shared default views. Any control bound to these collections gets the
            // same sort and filter, and the filter delegates run again on every Refresh and on
            // every item that is added.
            ICollectionView codeEventLog = CollectionViewSource.GetDefaultView(EventLog);

            //sort event logs descending
            codeEventLog.SortDescriptions.Add(new SortDescription("EventTime", ListSortDirection.Descending));

            // filter event logs each time the event time changes based on the time of the code
            codeEventLog.Filter = EventLogFilter;

            // TimerLog is sorted by the SortIndex each timer gets from _eventTimerSortIndex, not
            // by time.
            ICollectionView codeTimers = CollectionViewSource.GetDefaultView(TimerLog);

            //sort timer logs ascending
            codeTimers.SortDescriptions.Add(new SortDescription("SortIndex", ListSortDirection.Ascending));

            // filter timer logs each time the time changes based on the time of the code
            codeTimers.Filter = TimerLogFilter;
            // Each change seen by the view raises NoTimersShown, so a "no timers" placeholder
            // bound to it is re-evaluated.
            codeTimers.CollectionChanged += TimerLog_Changed;

            ICollectionView flowsheetTable = CollectionViewSource.GetDefaultView(FlowsheetTable);
            // The flowsheet table view is only filtered, not sorted, so rows keep their position
            // in FlowsheetTable.
            flowsheetTable.Filter = FlowSheetTableFilter;
            flowsheetTable.CollectionChanged += FlowsheetTable_Changed;

            // The timer is created on the constructing thread's dispatcher but not started.
            // UpdateCodeStatusChange starts it and sets its interval to one second or one minute.
            _elapsedTimeUpdater = new DispatcherTimer();
            _elapsedTimeUpdater.Tick += UpdateTimersElapsedTime;
        }

        /// <summary>
        /// Must run before any event can be processed. It builds the timer slots and sort order,
        /// the lab components and the lookup tables, and only then drains the queue. Calling it
        /// again adds only keys that are not already present, so existing timers keep their slot
        /// and sort index.
        /// </summary>
        public void ApplySettings(LoadMonitorStoryBoardSettingsResponse settings)
        {
            int sortIndex = 0;
            // Null settings leave SettingsApplied false, so events keep queuing until a later call
            // supplies settings.
            if (settings == null)
            {
                return;
            }

            _codeStartEvents = settings.StartEvents;

            _codeEndEvents = settings.EndEvents;

            // Start and end events together make the code status timers. An ID listed in both
            // lists gets only one slot, with the sort index of its first occurrence.
            _allowedCodeStatusEvents = new List<string>();
            _allowedCodeStatusEvents.AddRange(_codeStartEvents);
            _allowedCodeStatusEvents.AddRange(_codeEndEvents);

            foreach (string allowedEvent in _allowedCodeStatusEvents)
            {
                if (!_eventTimerIndex.ContainsKey(allowedEvent))
                {
                    _eventTimerIndex.Add(allowedEvent, null);
                    _eventTimerSortIndex.Add(allowedEvent, sortIndex++);
                }
            }

            _onsetFloGroup = settings.OnsetFloGroup;

            UseBaseName = settings.UseBaseName;

            // LabsToShow calls on change so the LabNames and _components get initialized
            LabsToShow = settings.LabComponents;

            // Starting a new cache means every order is matched against the groupers again after
            // the settings change.
            _matchedMeds = new Dictionary<string, List<string>>();
            Dictionary<string, string> medicationTimers = settings.MedicationTimers;
            _medsToTime = new Dictionary<string, string>();
            // A medication timer whose name is already a key, such as one that equals a code event
            // ID, is skipped completely and is also left out of _medsToTime.
            foreach (KeyValuePair<string, string> kvp in medicationTimers)
            {
                if (!_eventTimerIndex.ContainsKey(kvp.Key))
                {
                    _eventTimerIndex.Add(kvp.Key, null);
                    _eventTimerSortIndex.Add(kvp.Key, sortIndex++);
                    if (!_medsToTime.ContainsKey(kvp.Key))
                    {
                        _medsToTime.Add(kvp.Key, kvp.Value);
                    }
                }
            }


            Dictionary<string, string> flowsheetTimers = settings.FlowsheetTimers;
            _floRowsToTime = new Dictionary<string, List<string>>();
            foreach (KeyValuePair<string, string> kvp in flowsheetTimers)
            {
                // Empty pieces are dropped, so "R1^^R2^" becomes [R1, R2]. As with med timers, a
                // name that is already a key is skipped, and its rows are not registered.
                List<string> combineableFlowsheets = new List<string>(kvp.Value.Split(new[] { '^' }, StringSplitOptions.RemoveEmptyEntries));
                if (!_eventTimerIndex.ContainsKey(kvp.Key))
                {
                    _eventTimerIndex.Add(kvp.Key, null);
                    _eventTimerSortIndex.Add(kvp.Key, sortIndex++);
                    if (!_floRowsToTime.ContainsKey(kvp.Key))
                    {
                        _floRowsToTime.Add(kvp.Key, combineableFlowsheets);
                    }
                }
            }

            // Used by UpdateFlowsheetData to turn a flowsheet row ID into the name shown in the
            // log. Rows with no mapping get the generic unknown title.
            _fltIDMappings = settings.FLTIDMappings;

            // This must be set before the drain. Otherwise UpdateViewModel would queue each
            // replayed event back into _queue while it is being enumerated.
            SettingsApplied = true;

            // Queued events are replayed in arrival order under the lock and then dropped.
            lock (_queue)
            {
                foreach (MonitorEvent queuedEvent in _queue)
                {
                    UpdateViewModel(queuedEvent);
                }
                _queue.Clear();
            }
        }
        #endregion General

        #region Notifications

        /// <summary>
        /// Raised with the same _components instance after every lab change and on DeleteAll.
        /// Because it is the same instance, a listener keeps seeing later changes made to it.
        /// </summary>
        public event NewLabDataHandler NewLabData;

        public delegate void NewLabDataHandler(IList components);

        /// <summary>
        /// These handlers only raise change notifications for the computed placeholder properties
        /// NoTimersShown, NoFlowsheetValues and NoLabsShown, which are recalculated on each read.
        /// </summary>
        private void TimerLog_Changed(object sender, NotifyCollectionChangedEventArgs args)
        {
            Notify("NoTimersShown");
        }

        private void FlowsheetTable_Changed(object sender, NotifyCollectionChangedEventArgs args)
        {
            Notify("NoFlowsheetValues");
        }

        private void NotifyNoLabsShown(IList componentList)
        {
            Notify("NoLabsShown");
        }

        #endregion Notifications

        #region Filtering

        // start of the code - used to filter the views
        public DateTime CodeStartInstant { get; protected set; }

        // end of the code - used to filter the views
        public DateTime CodeEndInstant { get; protected set; }

        /// <summary>
        /// An event shows only when its EventTime lies inside the code range, bounds included. For
        /// example, with a range of 10:00–10:30, an event at 10:31 is hidden.
        /// </summary>
        private bool EventLogFilter(object item)
        {
            EventLogViewModel logEvent = item as EventLogViewModel;
            if (logEvent.EventTime < CodeStartInstant || logEvent.EventTime > CodeEndInstant)
            {
                return false;
            }

            // While the code is still running, code end events stay hidden unless a DST change is
            // in effect.
            if (!CodeEnded && _codeEndEvents.Contains(logEvent.EventID))
            {
                if (InDST)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Timers are filtered differently in three phases: after the code ends, before it ends for
        /// code end timers, and otherwise by the code range.
        /// </summary>
        private bool TimerLogFilter(object item)
        {
            TimerViewModel timerEvent = item as TimerViewModel;
            // After the code has ended, only code-status timers whose ID is a code end event
            // remain, whatever their time.
            if (CodeEnded)
            {
                if (!_codeEndEvents.Contains(timerEvent.EventID) || timerEvent.EventType != MonitorEventTypes.CodeStatus.ToString())
                {
                    return false;
                }
                return true;
            }

            // A code end timer shown before the code has ended is visible only during DST, and
            // only if its time is at or after DSTStart.
            if (_codeEndEvents.Contains(timerEvent.EventID))
            {
                if (InDST && timerEvent.EventTime >= DSTStart)
                {
                    return true;
                }
                return false;
            }
            
            // Every other timer shows only if its EventTime lies inside the code range, bounds
            // included.
            if (timerEvent.EventTime < CodeStartInstant || timerEvent.EventTime > CodeEndInstant)
            {
                return false;
            }
            return true;
        }

        private bool FlowSheetTableFilter(object item)
        {
            EventProperty flowSheetValue = item as EventProperty;
            if(flowSheetValue.Instant < CodeStartInstant || flowSheetValue.Instant > CodeEndInstant)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when at least one lab order in _labEventIndex, and not necessarily the
        /// order the item belongs to, has its EventTime inside the code range, and the item's own
        /// Instant is also inside the range.
        /// </summary>
        private bool LabsShownFilter(EventProperty item)
        {
            bool labWithoutOrderExists = false;
            // The scan stops at the first order inside the range. With no lab orders at all, the
            // result is false.
            foreach (KeyValuePair<string, EventLogViewModel> kvp in _labEventIndex)
            {
                EventLogViewModel labOrder = kvp.Value;
                if (labOrder.EventTime >= CodeStartInstant && labOrder.EventTime <= CodeEndInstant)
                {
                    labWithoutOrderExists = true;
                    break;
                }
            }
            if (!labWithoutOrderExists)
            {
                return false;
            }
            // The item is checked against the same inclusive bounds as the order.
            if (item.Instant < CodeStartInstant || item.Instant > CodeEndInstant)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called after each code status change, because that can move the range every filter
        /// depends on. The lab results are rebuilt as well, because they are not a collection view.
        /// </summary>
        private void RefreshView()
        {
            CollectionViewSource.GetDefaultView(EventLog).Refresh();
            CollectionViewSource.GetDefaultView(TimerLog).Refresh();
            CollectionViewSource.GetDefaultView(FlowsheetTable).Refresh();
            FilterResults();
        }

        // rebuilds the shown lab results from the lab orders within the code
        private void FilterResults()
        {
            // Results are cleared first, so the pass below re-adds only the results that pass the
            // filter.
            foreach (ComponentObject component in _components)
            {
                component.Result.Clear();
            }
            foreach (KeyValuePair<string, EventLogViewModel> kvp in _labEventIndex)
            {
                EventLogViewModel labOrder = kvp.Value;
                // Orders with no properties have nothing to show.
                if (labOrder.EventProperties.Count == 0) { continue; }
                // The whole order is kept or skipped based on its first property's instant, so all
                // results of one order appear together.
                if (!LabsShownFilter(labOrder.EventProperties[0])) { continue; }

                foreach (EventProperty labAdmin in labOrder.EventProperties)
                {
                    // keys[0] = unique lab result key
                    // keys[1] = base/common name
                    string[] keys = GetResultKeys(labAdmin, labOrder.EventID);

                    foreach (ComponentObject component in _components)
                    {
                        // The name match ignores case, and each result goes to the first component
                        // with that name only. Results whose name matches no component are
                        // dropped.
                        if ((UseBaseName ? component.BaseName : component.CommonName).Equals(keys[1], StringComparison.OrdinalIgnoreCase))
                        {
                            ResultObject resultObject = GetResultObject(labAdmin, keys[0]);
                            component.Result.Add(resultObject);
                            break;
                        }
                    }
                }
            }
            // Results were added in _labEventIndex enumeration order, so each component sorts its
            // own list before listeners are told.
            foreach (ComponentObject component in _components)
            {
                component.Sort();
            }
            if (NewLabData != null)
            {
                NewLabData(_components); // send results back to bar
            }
        }
        #endregion Fitlering

        #region Code Updates

        /// <summary>
        /// Periodically updates the elapsed time of the timers
        /// </summary>
        private void UpdateTimersElapsedTime(object sender, EventArgs e)
        {
            // Returns early with no sender or no timers, so an empty log costs nothing on each
            // tick.
            if (sender == null || TimerLog == null || TimerLog.Count == 0)
            {
                return;
            }

            foreach (TimerViewModel timer in TimerLog)
            {
                // Elapsed time is recomputed from scratch each tick, as current time minus the
                // timer's EventTime. For example, a timer at 10:00:00 read at 10:02:15 shows 2:15.
                timer.TimeElapsed = TimeUtilities.Now - timer.EventTime;
            }
        }       
        
        /// <summary>
        /// Routes one service message to its handler by event type. Types that are not listed are
        /// ignored. Any exception inside a handler is logged and swallowed, so changes made before
        /// the throw remain and later messages are still processed.
        /// </summary>
        public void UpdateViewModel(MonitorEvent Event)
        {
            if (!SettingsApplied)
            {
                // The check and the add happen in two steps. The lock only keeps the add from
                // overlapping the drain in ApplySettings.
                lock (_queue)
                {
                    _queue.Add(Event);
                    return;
                }
            }
            try
            {
                switch (Event.EventType)
                {
                    case MonitorEventTypes.CodeStatus:
                        UpdateCodeStatusChange(Event);
                        break;
                    case MonitorEventTypes.CodeFlowsheet:
                        UpdateFlowsheetData(Event);
                        break;
                    case MonitorEventTypes.CodeMedAdmin:
                        UpdateMedAdmins(Event);
                        break;
                    case MonitorEventTypes.CodeLabs:
                        UpdateLabs(Event);
                        break;
                    // DocClosed compares the whole message to _docContext, not the context segment
                    // that CheckContext reads, and clears all data for a match.
                    case MonitorEventTypes.DocClosed:
                        string eventInfo = Event.Message;
                        if (eventInfo == _docContext)
                        {
                            DeleteAll();
                        }
                        break;
                    default:
                        return;
                }
            }
            catch (Exception ex)
            {
                // Only the message and stack trace are logged, and the caller gets no sign that
                // the event failed.
                MessageLogging.Log(ex.Message, ex.StackTrace, TraceEventType.Error);
            }
        }

        // the event instants hold the code start and end times; the views are filtered
        // to only show events within that range
        private void UpdateCodeStatusChange(MonitorEvent Event)
        {
            // After CheckContext, the payload is split on this delimiter into at least ten fields.
            // Fields 0–4 and 6 build the view model, field 1 is the ID used in the undo check,
            // field 4 holds "start^end" code instants, field 5 is the undo marker, field 8 the DST
            // flag and field 9 "start^end" DST instants.
            char delimiter = '\u0008';
            string eventInfo;
            if(!CheckContext(Event.Message, out eventInfo))
            {
                return;
            }
            // Messages with fewer than ten fields are dropped without any log entry.
            string[] eventInfoSplit = eventInfo.Split(delimiter);
            if (eventInfoSplit.Length < 10)
            {
                return;
            }
            EventLogViewModel statusViewModel = new EventLogViewModel(Event.EventType.ToString(), eventInfoSplit[0], eventInfoSplit[1], eventInfoSplit[2], eventInfoSplit[3], eventInfoSplit[4], eventInfoSplit[6]);

            // A negative EventIndex means the view model rejected the fields. Only the value -1 is
            // logged, and any other negative value is dropped silently.
            if (statusViewModel.EventIndex < 0)
            {
                if(statusViewModel.EventIndex == -1)
                {
                    MessageLogging.Log("Invalid code status change event received.", TraceEventType.Error);
                }
                return;
            }

            // a value in the undo field marks the event as undone
            bool undoCode = !string.IsNullOrWhiteSpace(eventInfoSplit[5]);
            // An undo for an event that was never recorded changes nothing at all: not the range,
            // the timers or the views.
            if (undoCode && !_codeStatusEventIndex.ContainsKey(eventInfoSplit[1]))
            {
                return; // nothing to undo
            }

            // Every status message rewrites InDST. A message with the flag off turns the warning
            // off but leaves the old warning texts in place.
            InDST = eventInfoSplit[8] == "1";
            if (InDST)
            {
                // Field 9 must hold two '^'-separated server times when the flag is "1". Bad
                // numbers throw, and UpdateViewModel catches the exception.
                string[] dst = eventInfoSplit[9].Split('^');
                DSTStart = TimeUtilities.ConvertServerTimeToClient(Double.Parse(dst[0]));
                DSTEnd = TimeUtilities.ConvertServerTimeToClient(Double.Parse(dst[1]));
                DateTime endfirstHour = DSTEnd.AddSeconds(1); //1 second after end of ambiguous hour

                string start = TimeUtilities.GetMonitorDate(DSTStart, false, false, new TimeSpan(0, 0, 0), false, true, false);
                string end = TimeUtilities.GetMonitorTime(DSTEnd, false, true);
                string firstHourEnd = TimeUtilities.GetMonitorDate(endfirstHour, false, false, new TimeSpan(0, 0, 0), false, true, false);
                DSTWarningMessage = String.Format(Resources.DSTWarning, start, end, firstHourEnd);
                DSTTimerWarningMessage = String.Format(Resources.DSTTimerWarning, firstHourEnd);
            }

            // Field 4 is read as "start^end" server times on every message. Only start events, and
            // undone end events, copy them into the code range.
            string[] instants = eventInfoSplit[4].Split('^');
            DateTime codeStartInstant = TimeUtilities.ConvertServerTimeToClient(Double.Parse(instants[0]));
            DateTime codeEndInstant = TimeUtilities.ConvertServerTimeToClient(Double.Parse(instants[1]));

            // A start event, or the undo of an end event, restarts the code. It sets the range and
            // switches the elapsed-time updater to one-second ticks. Any other status event leaves
            // the current range alone.
            if (_codeStartEvents.Contains(statusViewModel.EventID) || 
                (undoCode && _codeEndEvents.Contains(statusViewModel.EventID)))
            {
                CodeStarted = true;
                // the start instant is truncated to the minute
                CodeStartInstant = codeStartInstant.AddSeconds(-codeStartInstant.Second);
                CodeEndInstant = codeEndInstant;
                _elapsedTimeUpdater.Interval = new TimeSpan(0, 0, 1);
                _elapsedTimeUpdater.Start();
            }

            // Whether the code has ended depends only on whether the stored end instant is in the
            // past. For example, an end of 10:30 checked at 10:45 marks the code ended and slows
            // the updater to one tick a minute, but does not stop it.
            if (CodeEndInstant > TimeUtilities.Now)
            {
                CodeEnded = false;
            }
            else
            {
                CodeEnded = true;
                CodeStarted = false;
                _elapsedTimeUpdater.Interval = new TimeSpan(0, 1, 0);
            }

            // Log upkeep: an undo removes the entry. A known event whose time changed is removed
            // and added back, so the sorted view places it again. A known event with the same time
            // changes nothing, and a new event is logged and indexed.
            if (undoCode)
            {
                if (_codeStatusEventIndex.ContainsKey(statusViewModel.EventID))
                {
                    EventLogViewModel eventToRemove = _codeStatusEventIndex[statusViewModel.EventID];
                    EventLog.Remove(eventToRemove);
                    _codeStatusEventIndex.Remove(statusViewModel.EventID);
                }
            }
            else if (_codeStatusEventIndex.ContainsKey(statusViewModel.EventID))
            {
                EventLogViewModel oldEvent = _codeStatusEventIndex[statusViewModel.EventID];
                if (oldEvent.EventTime != statusViewModel.EventTime)
                {
                    oldEvent.EventTime = statusViewModel.EventTime;
                    EventLog.Remove(oldEvent);
                    AddToEventLog(oldEvent);
                }
            }
            else
            {
                AddToEventLog(statusViewModel);
                _codeStatusEventIndex.Add(statusViewModel.EventID, statusViewModel);
            }

            // Timers are looked up by the status event's ID, so only code events listed in the
            // settings can have a timer.
            string timerID = statusViewModel.EventID;
            // update timers
            if (_eventTimerIndex.ContainsKey(timerID))
            {
                // an undone event removes its timer - otherwise the timer is created or updated
                if (undoCode)
                {
                    // The slot is set back to null rather than removed, so a later non-undone
                    // event for the same ID can create the timer again.
                    TimerViewModel timerViewModel = _eventTimerIndex[timerID];
                    _eventTimerIndex[timerID] = null;
                    TimerLog.Remove(timerViewModel);
                }
                else
                {
                    // A null slot means no timer is active for this configured event, so a new one
                    // is built with the event's fixed sort index.
                    if (_eventTimerIndex[timerID] == null)
                    {
                        TimerViewModel timerViewModel = new TimerViewModel(new EventProperty(statusViewModel.EventName, "", statusViewModel.EventTime, statusViewModel.EventID, statusViewModel.ExtraInfo, statusViewModel.EventType),
                            statusViewModel, statusViewModel.EventID, _eventTimerSortIndex[timerID]);
                        TimerLog.Add(timerViewModel);
                        _eventTimerIndex[timerID] = timerViewModel;
                    }
                    else
                    {
                        // The old time is kept so the timer is moved only when UpdateTimerEvent
                        // actually changed it.
                        TimerViewModel timerViewModel = _eventTimerIndex[timerID];
                        DateTime oldTime = timerViewModel.EventTime;
                        timerViewModel.UpdateTimerEvent(new EventProperty(statusViewModel.EventName, "", statusViewModel.EventTime, statusViewModel.EventID, statusViewModel.ExtraInfo, statusViewModel.EventType),
                            statusViewModel, statusViewModel.EventID);
                        // reposition chronologically
                        if (timerViewModel.EventTime != oldTime)
                        {
                            // Removing the timer and inserting it again at the same index raises
                            // collection change notifications, so the view filters and sorts the
                            // item again.
                            int old_index = TimerLog.IndexOf(timerViewModel);
                            TimerLog.Remove(timerViewModel);
                            TimerLog.Insert(old_index, timerViewModel);
                        }
                    }
                }
            }
            else
            {
                MessageLogging.Log("\"" + timerID + "\" timer not found.", TraceEventType.Error);
            }

            // Runs even for events without a timer, because the range or the CodeEnded state may
            // have changed.
            RefreshView();
        }
        #endregion Code Updates

        #region Flowsheet Rows

        /// <summary>
        /// Merges one flowsheet message into the log, the onset table and the flowsheet timers.
        /// Blank values delete rows, and an entry that loses all of its rows leaves the log.
        /// </summary>
        private void UpdateFlowsheetData(MonitorEvent Event)
        {
            char delimiter = '\u0008';
            string eventInfo;
            if(!CheckContext(Event.Message, out eventInfo))
            {
                return;
            }
            // The event type and delimiter are put in front of the payload so the view model can
            // parse it the same way as other events.
            EventLogViewModel flowsheetViewModel = new EventLogViewModel(Event.EventType + delimiter.ToString() + eventInfo);
            // The EventName first holds the flowsheet ID, and that ID is replaced by its display
            // name here.
            if (_fltIDMappings.ContainsKey(flowsheetViewModel.EventName))
            {
                flowsheetViewModel.EventName = _fltIDMappings[flowsheetViewModel.EventName];
            }
            else
            {
                flowsheetViewModel.EventName = Resources.UnknownFlowsheetTitle;
            }

            // As with status events, only an EventIndex of -1 is logged. Any negative index drops
            // the message.
            if (flowsheetViewModel.EventIndex < 0)
            {
                if (flowsheetViewModel.EventIndex == -1)
                {
                    MessageLogging.Log("Invalid flowsheet event received.", TraceEventType.Error);
                }

                return;
            }

            DateTime eventTime = flowsheetViewModel.EventTime;
            // Entries are keyed by the event time's ticks plus "_" plus the event ID. The same ID
            // at two different times gives two separate log entries, and a later message with an
            // identical time updates the earlier one.
            string index = eventTime.Ticks + "_" + flowsheetViewModel.EventID;
            
            // Merge into the known entry. Each incoming property either deletes, updates or adds a
            // row.
            if (_flowSheetEventIndex.ContainsKey(index))
            {
                EventLogViewModel existingViewModel = _flowSheetEventIndex[index];
                existingViewModel.EventName = flowsheetViewModel.EventName;
                foreach (EventProperty existingProperty in flowsheetViewModel.EventProperties)
                {
                    // A property whose value and comment are both blank counts as deleted.
                    // Otherwise the stored object is updated in place, so views bound to it stay
                    // attached.
                    if (existingViewModel.EventPropertiesIndex.ContainsKey(existingProperty.PropertyID))
                    {
                        EventProperty oldPropertyEvent = existingViewModel.EventPropertiesIndex[existingProperty.PropertyID];
                        // The row is removed from the entry before the onset and timer
                        // recalculation, so those searches no longer see the deleted value.
                        if (string.IsNullOrWhiteSpace(existingProperty.Value) && string.IsNullOrWhiteSpace(existingProperty.Comment))
                        {
                            existingViewModel.EventProperties.Remove(oldPropertyEvent);
                            existingViewModel.EventPropertiesIndex.Remove(existingProperty.PropertyID);
                            UpdateOnset(existingProperty, true);
                            UpdateFloTimer(existingProperty, existingViewModel, true);
                            continue;
                        }
                        oldPropertyEvent.UpdateEventProperty(existingProperty);
                        UpdateOnset(existingProperty);
                        UpdateFloTimer(existingProperty, existingViewModel);
                    }
                    else if(!string.IsNullOrWhiteSpace(existingProperty.Value) || !string.IsNullOrWhiteSpace(existingProperty.Comment))
                    {
                        // New rows are added only if they carry a value or a comment. A blank new
                        // row is ignored.
                        existingViewModel.EventProperties.Add(existingProperty);
                        existingViewModel.EventPropertiesIndex.Add(existingProperty.PropertyID, existingProperty);
                        UpdateOnset(existingProperty);
                        UpdateFloTimer(existingProperty, existingViewModel);
                    }
                }
                // An entry with no rows left is removed from the log and from the index, and the
                // handler ends without adding anything.
                if (existingViewModel.EventProperties.Count == 0)
                {
                    EventLog.Remove(existingViewModel);
                    _flowSheetEventIndex.Remove(index);
                    return;
                }
            }
            else
            {
                // New entry: blank rows are removed from the property index only, and every other
                // row updates the onset table and the timers.
                foreach (EventProperty existingProperty in flowsheetViewModel.EventProperties)
                {
                    // Blank rows are taken out of the index only here. The list is rebuilt from
                    // the index below, which drops them from the list too.
                    if (string.IsNullOrWhiteSpace(existingProperty.Value) && string.IsNullOrWhiteSpace(existingProperty.Comment))
                    {
                        flowsheetViewModel.EventPropertiesIndex.Remove(existingProperty.PropertyID);
                        continue;
                    }                    
                    UpdateOnset(existingProperty);
                    UpdateFloTimer(existingProperty, flowsheetViewModel);
                }
                // The entry is logged only if at least one non-blank row is left, and its
                // properties are rebuilt from the index in dictionary order.
                if (flowsheetViewModel.EventPropertiesIndex.Count > 0)
                {
                    flowsheetViewModel.EventProperties.Clear();
                    foreach (KeyValuePair<string, EventProperty> kvp in flowsheetViewModel.EventPropertiesIndex)
                    {
                        flowsheetViewModel.EventProperties.Add(kvp.Value);
                    }
                    AddToEventLog(flowsheetViewModel);
                    _flowSheetEventIndex.Add(index, flowsheetViewModel);
                }
            }            
        }

        /// <summary>
        /// The normal path, used when a value was added or updated rather than deleted.
        /// </summary>
        private void UpdateOnset(EventProperty eventProperty)
        {
            UpdateOnset(eventProperty, false);
        }

        /// <summary>
        /// Keeps one row per onset-group flowsheet row in FlowsheetTable, namely the earliest
        /// relevant value. In delete mode, the value is recomputed from what remains in the
        /// flowsheet log.
        /// </summary>
        private void UpdateOnset(EventProperty eventProperty, bool searchEventLog)
        {
            // Rows outside the onset group never reach the table.
            if (!_onsetFloGroup.Contains(eventProperty.PropertyID))
            {
                return;
            }
            EventProperty latestOnset = null;
            // Starting at the current time means only values earlier than now can be chosen, and
            // the comparison below picks the earliest one.
            DateTime latestInstantTime = TimeUtilities.Now;
            if (searchEventLog)
            {
                // If the table shows a different instant than the deleted value, the shown value
                // was not the one deleted and stays as it is.
                if (_flowsheetTableIndex.ContainsKey(eventProperty.PropertyID) && _flowsheetTableIndex[eventProperty.PropertyID].Instant != eventProperty.Instant)
                {
                    return; // flowsheet value has not been updated - no changes needed
                }
                // Scans every remaining flowsheet value for this row. This is why the caller
                // removes the deleted value before calling.
                foreach (KeyValuePair<string, EventLogViewModel> kvp in _flowSheetEventIndex)
                {
                    foreach (EventProperty onsetEvent in kvp.Value.EventProperties)
                    {
                        if (onsetEvent.PropertyID == eventProperty.PropertyID && onsetEvent.Instant < latestInstantTime)
                        {
                            latestOnset = onsetEvent;
                            latestInstantTime = onsetEvent.Instant;
                        }
                    }
                }
                // The found value takes the old row's place in the table, keeping its position. If
                // nothing remains, the row is removed from the table.
                if (latestOnset != null)
                {
                    if (_flowsheetTableIndex.ContainsKey(eventProperty.PropertyID))
                    {
                        EventProperty oldEvent = _flowsheetTableIndex[eventProperty.PropertyID];
                        FlowsheetTable.Insert(FlowsheetTable.IndexOf(oldEvent), latestOnset);
                        FlowsheetTable.Remove(oldEvent);
                        _flowsheetTableIndex[eventProperty.PropertyID] = latestOnset;
                    }
                    else
                    {
                        FlowsheetTable.Add(latestOnset);
                        _flowsheetTableIndex.Add(eventProperty.PropertyID, latestOnset);
                    }
                }
                else
                {
                    if (_flowsheetTableIndex.ContainsKey(eventProperty.PropertyID))
                    {
                        EventProperty current = _flowsheetTableIndex[eventProperty.PropertyID];
                        FlowsheetTable.Remove(current);
                        _flowsheetTableIndex.Remove(eventProperty.PropertyID);
                    }
                }
            }
            else
            {
                // Add mode: a row not in the table is added as is.
                if (_flowsheetTableIndex.ContainsKey(eventProperty.PropertyID))
                {
                    EventProperty current = _flowsheetTableIndex[eventProperty.PropertyID];
                    // The shown value is replaced when the new one is earlier, or when the shown
                    // one lies before the code start and the new one does not. For example, with
                    // the code starting at 10:00, a shown 09:50 is replaced by a new 10:05.
                    if (eventProperty.Instant.Ticks < current.Instant.Ticks || (eventProperty.Instant >= CodeStartInstant && current.Instant < CodeStartInstant))
                    {
                        FlowsheetTable.Insert(FlowsheetTable.IndexOf(current), eventProperty);
                        FlowsheetTable.Remove(current);
                        _flowsheetTableIndex[eventProperty.PropertyID] = eventProperty;
                    }
                }
                else
                {
                    FlowsheetTable.Add(eventProperty);
                    _flowsheetTableIndex.Add(eventProperty.PropertyID, eventProperty);
                }
            }
        }

        /// <summary>
        /// The normal path, used when a value was added or updated rather than deleted.
        /// </summary>
        private void UpdateFloTimer(EventProperty eventProperty, EventLogViewModel parentEvent)
        {
            UpdateFloTimer(eventProperty, parentEvent, false);
        }

        /// <summary>
        /// Maps flowsheet values to the timers of every group that contains the row. In delete
        /// mode, each such group's timer is rebuilt from the latest value left in the log, or
        /// removed when no value is left.
        /// </summary>
        private void UpdateFloTimer(EventProperty eventProperty, EventLogViewModel parentEvent, bool searchEventLog)
        {
            // about flow sheet rows - flowsheet timers are created for a group of flowsheet rows (some may have multiple rows, some singular)
            // each time a flowsheet timer is updated, each row in the flowsheet timer is searched for the row most recently updated
            // (eventInstant) to determine if and which timer to insert into the timers column

            if (searchEventLog)
            {
                // recompute each timer that contains the deleted row from the remaining rows
                foreach (KeyValuePair<string, List<string>> eventTimerGroup in _floRowsToTime)
                {
                    // A row can belong to several timer groups, and each of them is recalculated.
                    if (eventTimerGroup.Value.Contains(eventProperty.PropertyID))
                    {
                        // most recent event in the timer group
                        EventProperty latestTimerEvent = null;
                        // The default DateTime is the earliest possible value, so any real instant
                        // replaces it.
                        DateTime latestTimerEventInstantTime = new DateTime();
                        EventLogViewModel latestTimerParentEvent = null;


                        // The caller has already taken the deleted value out of its entry, so only
                        // the remaining values compete.
                        foreach (KeyValuePair<string, EventLogViewModel> kvp in _flowSheetEventIndex)
                        {
                            EventLogViewModel groupEvent = kvp.Value;
                            foreach (EventProperty timerProperty in groupEvent.EventProperties)
                            {
                                if (eventTimerGroup.Value.Contains(timerProperty.PropertyID) &&
                                    timerProperty.Instant > latestTimerEventInstantTime)
                                {
                                    latestTimerEvent = timerProperty;
                                    latestTimerEventInstantTime = timerProperty.Instant;
                                    latestTimerParentEvent = groupEvent;
                                }
                            }
                        }

                        // The timer follows the newest remaining value in the group. With no value
                        // left, the timer slot is reset to null.
                        if (latestTimerEvent != null)
                        {
                            // check if there is an existing timer - update times
                            if (_eventTimerIndex.ContainsKey(eventTimerGroup.Key) && _eventTimerIndex[eventTimerGroup.Key] != null)
                            {
                                _eventTimerIndex[eventTimerGroup.Key].UpdateTimerEvent(latestTimerEvent, latestTimerParentEvent, "");
                            }
                            // add new times
                            else
                            {
                                TimerViewModel timerViewModel = new TimerViewModel(latestTimerEvent, latestTimerParentEvent, "", _eventTimerSortIndex[eventTimerGroup.Key]);
                                timerViewModel.EventName = eventTimerGroup.Key;
                                TimerLog.Add(timerViewModel);
                                _eventTimerIndex.Add(eventTimerGroup.Key, timerViewModel);
                            }
                        }
                        else
                        {
                            // check if there is an existing timer (delete timer)
                            if (_eventTimerIndex.ContainsKey(eventTimerGroup.Key) && _eventTimerIndex[eventTimerGroup.Key] != null)
                            {
                                // The slot stays in the index as null, so a later value can create
                                // the timer again.
                                TimerLog.Remove(_eventTimerIndex[eventTimerGroup.Key]);
                                _eventTimerIndex[eventTimerGroup.Key] = null;
                            }
                        }
                    }
                }
            }
            else
            {
                // Add mode: every group that contains the row either creates its timer or moves it
                // forward in time.
                foreach (KeyValuePair<string, List<string>> eventTimerGroup in _floRowsToTime)
                {
                    // update existing or create new timer
                    if (eventTimerGroup.Value.Contains(eventProperty.PropertyID))
                    {
                        // check if there is an existing timer - update times
                        if (_eventTimerIndex.ContainsKey(eventTimerGroup.Key))
                        {
                            // A null slot means the group has no active timer yet, so one is built
                            // from this value with the group's sort index.
                            if (_eventTimerIndex[eventTimerGroup.Key] == null)
                            {
                                TimerViewModel timerViewModel = new TimerViewModel(eventProperty, parentEvent, "",
                                    _eventTimerSortIndex[eventTimerGroup.Key]);
                                timerViewModel.EventName = eventTimerGroup.Key;
                                TimerLog.Add(timerViewModel);
                                _eventTimerIndex[eventTimerGroup.Key] = timerViewModel;
                            }
                            else
                            {
                                TimerViewModel existingTimerViewModel = _eventTimerIndex[eventTimerGroup.Key];
                                // Only a value at the same time or later replaces the timer. For
                                // example, a timer at 10:10 stays when a value for 10:05 arrives.
                                if (eventProperty.Instant >= existingTimerViewModel.EventTime)
                                {
                                    TimerViewModel timerViewModel = new TimerViewModel(eventProperty, parentEvent, "",
                                        _eventTimerSortIndex[eventTimerGroup.Key]);
                                    timerViewModel.EventName = eventTimerGroup.Key;
                                    // A new TimerViewModel replaces the old one at the same
                                    // position in TimerLog instead of updating it in place.
                                    TimerLog.Insert(TimerLog.IndexOf(existingTimerViewModel), timerViewModel);
                                    TimerLog.Remove(existingTimerViewModel);
                                    _eventTimerIndex[eventTimerGroup.Key] = timerViewModel;
                                }
                            }
                        }
                        else
                        {
                            MessageLogging.Log("\"" + eventTimerGroup.Key + "\" timer not found.",
                                TraceEventType.Error);
                        }
                    }
                }
            }
        }
        #endregion Flowsheet Rows

        #region Med Timers

        /// <summary>
        /// Returns the grouper IDs matched to one order. The first result for an order is cached
        /// and reused, so the service is asked at most once per order when it returns a match.
        /// </summary>
        private List<string> GetVCGMatches(List<string> vcgIDs, string ordId)
        {
            // matches already retrieved for this order
            if (_matchedMeds.ContainsKey(ordId))
            {
                // A cache hit returns the stored list without calling the service.
                return _matchedMeds[ordId];
            }
            // For example, groupers [G1, G2] and order O5 give "VcgIDs=G1,G2^OrdIDs=O5".
            string message = string.Format("VcgIDs={0}^OrdIDs={1}",string.Join(",", vcgIDs), ordId);


            MatchORDsToVCGsResponse matchResponse = ServiceLayer.Instance.ExecuteCommand("MatchORDsToVCGs", message, ScreenIdentifier) as MatchORDsToVCGsResponse;
            // Only the first entry of Matches is cached and returned. The loop body returns on its
            // first pass.
            foreach (KeyValuePair<string, List<string>> kvp in matchResponse.Matches)
            {
                _matchedMeds[ordId] = kvp.Value;
                return kvp.Value; //should only be one, but even if it isn't, we'll go with the first match
            }
            // An empty response is not cached, so the next call for the same order asks the
            // service again.
            return new List<string>();
        }

        /// <summary>
        /// Reads only the cache and never calls the service, so an order that has not been through
        /// GetVCGMatches never matches.
        /// </summary>
        private bool doesMedMatchGrouper(string ordId, string vcgName)
        {
            // The timer name is turned into its grouper ID through _medsToTime. An unknown name
            // gives null, which no cached list is expected to contain.
            if (_matchedMeds.ContainsKey(ordId))
            {
                string vcgID = getVCGID(vcgName);
                return _matchedMeds[ordId].Contains(vcgID);
            }

            return false;
        }

        /// <summary>
        /// Reverse lookup by linear scan: several timer names can share one grouper ID, and all of
        /// them are returned.
        /// </summary>
        private List<string> getVCGNames(string vcgID)
        {
            List<string> names = new List<string>();
            foreach(KeyValuePair<string, string> vcgName in _medsToTime)
            {
                if(vcgName.Value == vcgID)
                {
                    names.Add(vcgName.Key);
                }
            }
            return names;
        }

        /// <summary>
        /// Returns null when the timer name is not configured.
        /// </summary>
        private string getVCGID(string vcgName)
        {
            string id;
            if (_medsToTime.TryGetValue(vcgName, out id))
            {
                return id;
            }
            return null;
        }

        /// <summary>
        /// Sent with every MatchORDsToVCGs request made by GetVCGMatches.
        /// </summary>
        private string _screenIdentifier;

        /// <summary>
        /// Screen identifier sent along with service commands
        /// </summary>
        public String ScreenIdentifier
        {
            get
            {
                return _screenIdentifier;
            }
            set
            {
                _screenIdentifier = value;
                Notify("ScreenIdentifier");
            }
        }

        /// <summary>
        /// Scans all med events for the dose or rate property with the newest Instant whose order
        /// ID maps to the given timer name. It returns that property and its event, or null and a
        /// null parentEvent when none fits. On equal instants the first one found wins.
        /// </summary>
        private EventProperty FindMostRecentMedEventProperty(string medType, out EventLogViewModel parentEvent)
        {
            EventProperty latestTimerEvent = null;
            DateTime latestTimerEventInstantTime = new DateTime();
            parentEvent = null;
            // Enumerates _medEventIndex as it is now, so callers remove a deleted event from the
            // index before calling.
            foreach (KeyValuePair<string, EventLogViewModel> kvp in _medEventIndex)
            {
                EventLogViewModel groupEvent = kvp.Value;
                foreach (EventProperty timerProperty in groupEvent.EventProperties)
                {
                    // Properties without an order ID cannot be matched to a grouper.
                    if (String.IsNullOrWhiteSpace(timerProperty.PropertyID))
                    {
                        continue;
                    }
                    // The match uses only cached grouper results, and the strict comparison keeps
                    // the first property among equal instants.
                    if (doesMedMatchGrouper(timerProperty.PropertyID, medType)
                        && timerProperty.Instant > latestTimerEventInstantTime)
                    {
                        if (timerProperty.Key == MED_EVENT_KEY_DOSE ||
                            timerProperty.Key == MED_EVENT_KEY_RATE)
                        {
                            latestTimerEvent = timerProperty;
                            latestTimerEventInstantTime = timerProperty.Instant;
                            parentEvent = groupEvent;
                        }
                    }
                }
            }
            return latestTimerEvent;
        }

        /// <summary>
        /// Removes all medication admin events and their timers.
        /// </summary>
        private void DeleteMeds()
        {
            // Every med event leaves the log before the index is cleared.
            foreach (KeyValuePair<string, EventLogViewModel> kvp in _medEventIndex)
            {
                EventLog.Remove(kvp.Value);
            }

            _medEventIndex.Clear();

            // The IDs are collected first because changing a dictionary value while enumerating it
            // throws.
            List<string> timerIds = new List<string>();
            foreach (KeyValuePair<string, TimerViewModel> kvp in _eventTimerIndex)
            {
                if (kvp.Value != null && kvp.Value.EventType == MonitorEventTypes.CodeMedAdmin.ToString())
                {
                    timerIds.Add(kvp.Key);
                }
            }

            // Only timers of type CodeMedAdmin are cleared. Their slots stay as null, so later med
            // events can create them again.
            foreach (string timerId in timerIds)
            {
                TimerLog.Remove(_eventTimerIndex[timerId]);
                _eventTimerIndex[timerId] = null;
            }
        }
        /// <summary>
        /// Merges one med admin message. The payload holds tab-separated events, and a full-set
        /// message also removes meds it no longer lists. A blank payload wipes every med.
        /// </summary>
        private void UpdateMedAdmins(MonitorEvent Event)
        {
            char delimiter = '\t';
            char orderDelimiter = '\u0008';
            char delimiter_maj = '\u0006';
            string eventInfo;
            if(!CheckContext(Event.Message, out eventInfo))
            {
                return;
            }
            // The raw message is split again on the major delimiter: part 0 is the payload, part 1
            // the context, and part 2 set to "1" marks a partial update.
            string[] eventMessage = Event.Message.Split(delimiter_maj);
            // With fewer than three parts, the message counts as a full set.
            bool updateMedSet = eventMessage.Length < 3 ? false : eventMessage[2] == "1";

            // A blank payload for this context means no meds, so all med events and med timers go.
            if(string.IsNullOrWhiteSpace(eventInfo))
            {
                DeleteMeds();
                return;
            }

            // Each tab-separated piece is parsed as its own event, with the type and delimiter put
            // in front as for flowsheet events.
            string[] eventInfoSplit = eventInfo.Split(delimiter);

            Dictionary<string, EventLogViewModel> medLogViewModels = new Dictionary<string, EventLogViewModel>();
            List<string> medIds = new List<string>();
            // Pieces that fail to parse are skipped. Only -1 is logged.
            foreach (string individualEvent in eventInfoSplit)
            {
                EventLogViewModel medLogViewModel = new EventLogViewModel(Event.EventType + orderDelimiter.ToString() + individualEvent);
                if (medLogViewModel.EventIndex < 0)
                {
                    if (medLogViewModel.EventIndex == -1)
                    {
                        MessageLogging.Log("Invalid med admin event received.", TraceEventType.Error);
                    }
                    continue;
                }
                // A repeated ID within one message keeps its first piece.
                if (!medLogViewModels.ContainsKey(medLogViewModel.EventID))
                {
                    medLogViewModels.Add(medLogViewModel.EventID, medLogViewModel);
                    // Inserting at the front reverses the message order. For example, A, B, C is
                    // processed as C, B, A below.
                    medIds.Insert(0, medLogViewModel.EventID);
                }
            }

            // Full set: every indexed med missing from this message counts as removed.
            if (!updateMedSet)
            {
                List<string> idsToRemove = new List<string>();

                // figure out if events were removed
                foreach (string id in _medEventIndex.Keys)
                {
                    // Removal targets are collected first because _medEventIndex is changed in the
                    // next loop.
                    if (!medLogViewModels.ContainsKey(id))
                    {
                        idsToRemove.Add(id);
                    }
                }

                foreach (string id in idsToRemove)
                {
                    EventLogViewModel viewModel = _medEventIndex[id];
                    EventLog.Remove(viewModel);
                    _medEventIndex.Remove(id);
                    // The event is already out of the index, so the search recomputes the timers
                    // only from the meds that remain.
                    UpdateMedTimers(viewModel, true);
                }

            }

            // Known meds are updated in place, so existing bindings to the log entry remain. New
            // meds are logged and indexed.
            foreach (string id in medIds)
            {
                if (_medEventIndex.ContainsKey(id))
                {
                    EventLogViewModel originalModel = _medEventIndex[id];
                    EventLogViewModel updatedModel = medLogViewModels[id];
                    originalModel.EventName = updatedModel.EventName;
                    // The new property list and index replace the old ones as whole objects,
                    // instead of being merged item by item.
                    originalModel.EventProperties = updatedModel.EventProperties;
                    originalModel.EventPropertiesIndex = updatedModel.EventPropertiesIndex;
                    // A changed time removes the entry and adds it back, so the sorted log places
                    // it again.
                    if (originalModel.EventTime != updatedModel.EventTime)
                    {
                        originalModel.EventTime = updatedModel.EventTime;
                        EventLog.Remove(originalModel);
                        AddToEventLog(originalModel);
                    }
                    // Runs for every listed med, whether or not it changed, so the timers always
                    // reflect the latest properties.
                    UpdateMedTimers(originalModel);
                }
                else
                {
                    // New meds enter the log and index before the timer update, which a later
                    // search may depend on.
                    EventLogViewModel medLogViewModel = medLogViewModels[id];
                    AddToEventLog(medLogViewModel);
                    _medEventIndex.Add(id, medLogViewModel);
                    UpdateMedTimers(medLogViewModel);
                }
            }
        }

        private void UpdateMedTimers(EventLogViewModel medEvent)
        {
            UpdateMedTimers(medEvent, false);
        }

        /// <summary>
        /// Connects med events to medication timers through the server's grouper matches. In delete
        /// mode it rebuilds or drops each timer the removed event was driving.
        /// </summary>
        private void UpdateMedTimers(EventLogViewModel medEvent, bool searchEventLog)
        {
            // med timers are matched to med orders via the groupers returned by the server



            if (searchEventLog)
            {
                // In delete mode only timers whose parent event is the removed event are touched.
                // Each is moved to the newest remaining dose or rate, or removed when none is
                // left.
                foreach (KeyValuePair<string, string> medGroup in _medsToTime)
                {
                    if (_eventTimerIndex.ContainsKey(medGroup.Key) && _eventTimerIndex[medGroup.Key] != null && _eventTimerIndex[medGroup.Key].ParentEvent.EventID == medEvent.EventID)
                    {
                        TimerViewModel timer = _eventTimerIndex[medGroup.Key];
                        EventLogViewModel parentEvent = null;
                        EventProperty latestTimerEvent = FindMostRecentMedEventProperty(medGroup.Key, out parentEvent);
                        if (latestTimerEvent != null)
                        {
                            timer.UpdateTimerEvent(latestTimerEvent, parentEvent, parentEvent.EventID);
                        }
                        else
                        {
                            TimerLog.Remove(timer);
                            _eventTimerIndex[medGroup.Key] = null;
                        }
                    }                    
                }
            }
            else
            {
                // Add mode: the first dose property wins at once. Otherwise the last rate property
                // is used. For example, [rate r1, dose d1, rate r2] gives d1, and [rate r1, rate
                // r2] gives r2.
                EventProperty mostRecentProperty = null;

                foreach (EventProperty property in medEvent.EventProperties)
                {
                    if (property.Key == MED_EVENT_KEY_DOSE)
                    {
                        mostRecentProperty = property;
                        break;
                    }
                    if (property.Key == MED_EVENT_KEY_RATE)
                    {
                        mostRecentProperty = property;
                    }
                }

                // With no dose or rate, a placeholder property is made with blank name and value,
                // the event's time, and the text of EventID before its first '_' as its ID. For
                // example, "O5_2" gives "O5".
                if (mostRecentProperty == null)
                {
                    mostRecentProperty = new EventProperty("", "", medEvent.EventTime, medEvent.EventID.Split('_')[0], medEvent.ExtraInfo, MonitorEventTypes.CodeMedAdmin.ToString());
                }


                // All configured grouper IDs are sent, so the service can report every grouper the
                // order belongs to.
                List<string> vcgIDs = new List<string>();
                foreach (KeyValuePair<string, string> kvp in _medsToTime)
                {
                    vcgIDs.Add(kvp.Value);
                }


                // The chosen property's ID is used as the order ID for matching. Each matched
                // grouper is then expanded to every timer name that uses it.
                List<string> vcgNameMatches = GetVCGMatches(vcgIDs, mostRecentProperty.PropertyID);
                foreach (string vcgId in vcgNameMatches)
                {
                    List<string> names = getVCGNames(vcgId);
                    foreach (string vcgName in names)
                    {
                        if (string.IsNullOrEmpty(vcgName))
                        {
                            continue;
                        }
                        // update existing or create new timer
                        if (_eventTimerIndex.ContainsKey(vcgName))
                        {
                            // A null slot means this timer name is idle, so a new timer starts
                            // from this med.
                            if (_eventTimerIndex[vcgName] == null)
                            {
                                TimerViewModel timerViewModel = new TimerViewModel(mostRecentProperty, medEvent, medEvent.EventID, _eventTimerSortIndex[vcgName]);
                                timerViewModel.EventName = vcgName;
                                _eventTimerIndex[vcgName] = timerViewModel;
                                TimerLog.Add(timerViewModel);
                            }
                            else
                            {
                                TimerViewModel timerViewModel = _eventTimerIndex[vcgName];
                                // A time at or after the shown one moves the timer to this med. An
                                // earlier time from the same event that drives the timer, for
                                // example a corrected administration time, triggers a full search
                                // for the newest remaining med. Anything else is ignored.
                                if (mostRecentProperty.Instant >= timerViewModel.EventTime)
                                {
                                    timerViewModel.UpdateTimerEvent(mostRecentProperty, medEvent, medEvent.EventID);
                                }
                                else if(timerViewModel.EventID == medEvent.EventID && mostRecentProperty.Instant < timerViewModel.EventTime)
                                {                                    
                                    // If the search finds nothing, the timer keeps its current
                                    // value.
                                    EventLogViewModel parentEvent = null;
                                    EventProperty previousProperty = FindMostRecentMedEventProperty(vcgName, out parentEvent);
                                    if (previousProperty != null)
                                    {
                                        timerViewModel.UpdateTimerEvent(previousProperty, parentEvent, parentEvent.EventID);
                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageLogging.Log("\"" + vcgId + "\" timer not found.", TraceEventType.Error);
                        }
                    }
                }
            }
        }
        #endregion Med Timers

        #region Lab Results

        /// <summary>
        /// Merges one lab message into the log and the lab components. Part 2 of the message
        /// decides between a full set, which replaces everything, and a partial update, which is
        /// collected separately and merged in. NewLabData is raised at the end either way.
        /// </summary>
        private void UpdateLabs(MonitorEvent Event)
        {
            char delimiter = '\t';
            char orderDelimiterAsChar = '\u0008';
            char delimiter_maj = '\u0006';
            string eventInfo;
            if (!CheckContext(Event.Message, out eventInfo))
            {
                return;
            }
            // The raw message is split on the major delimiter, as in UpdateMedAdmins: part 0 is
            // the payload, part 1 the context, part 2 the update flag.
            string[] eventMessage = Event.Message.Split(delimiter_maj);
            // "1" here means a full set. Note that this is the opposite meaning from the flag in
            // UpdateMedAdmins.
            bool updateLabSet = eventMessage[2] == "1";

            string[] eventOrders = eventInfo.Split(delimiter);

            ObservableCollection<ComponentObject> mergingComponents;
            List<string> ordersToRemove = new List<string>();
            // Full set: results are rebuilt straight into the shown components, and every known
            // order starts out marked for removal until the message lists it.
            if (updateLabSet)
            {
                foreach(ComponentObject component in _components)
                {
                    component.Result.Clear(); // if we're updating the lab set, we're getting everything
                }    
                mergingComponents = _components;
                foreach (string id in _labEventIndex.Keys)
                {
                    ordersToRemove.Add(id);
                }
            }
            else
            {
                // Partial update: new results go into fresh components built in the same order as
                // _labsToShow, so they can be merged by position afterwards.
                mergingComponents = new ObservableCollection<ComponentObject>();
            
                // partial update - collect the results in new components that are merged
                // into the shown components afterwards
                foreach (string component in _labsToShow)
                {
                    // ResultAppend is set on each merging component and read by
                    // ComponentObject.Merge.
                    ComponentObject mergingComponent = new ComponentObject();
                    mergingComponent.ResultAppend = true;
                    if (UseBaseName)
                    {
                        mergingComponent.BaseName = component;
                    }
                    else
                    {
                        mergingComponent.CommonName = component;
                    }
                    mergingComponent.Result = new ObservableCollection<ResultObject>();
                    mergingComponents.Add(mergingComponent);
                }
            }

            // An empty payload skips parsing. A full set then still removes every known order
            // below.
            if (!string.IsNullOrEmpty(eventInfo))
            {                                
                foreach (string orderString in eventOrders)
                {
                    // The payload gets the event type and delimiter in front, and "^True" or
                    // "^False" from the base-name flag appended, so the parser knows which lab
                    // name to use.
                    EventLogViewModel labEvent = new EventLogViewModel(MonitorEventTypes.CodeLabs + orderDelimiterAsChar.ToString() + orderString + "^" + _useBaseName.ToString()); // the use base name flag is sent along to the event view model
                    if (labEvent.EventIndex < 0)
                    {
                        if (labEvent.EventIndex == -1)
                        {
                            MessageLogging.Log("Invalid lab result event received.", TraceEventType.Error);
                        }
                        continue;
                    }
                    
                    // Known order: its time, flags and properties are brought up to date in place,
                    // and each change is passed on to the lab components.
                    if (_labEventIndex.ContainsKey(labEvent.EventID))
                    {

                        if (updateLabSet)
                        {
                            ordersToRemove.Remove(labEvent.EventID); // if we update labs remove the ones we don't use
                        }
                        EventLogViewModel oldLabEvent = _labEventIndex[labEvent.EventID];
                        // A changed time removes the order and adds it back, so the sorted log
                        // places it again.
                        if (oldLabEvent.EventTime != labEvent.EventTime)
                        {
                            oldLabEvent.EventTime = labEvent.EventTime;
                            EventLog.Remove(oldLabEvent);
                            AddToEventLog(oldLabEvent);
                        }

                        oldLabEvent.IsAbnormal = labEvent.IsAbnormal;
                        oldLabEvent.IsCritical = labEvent.IsCritical;
                        List<string> removedComponents = new List<string>();
                        // Results missing from the new message are removed from the list and
                        // deleted from the shown components. Their index keys are collected and
                        // removed after the loop, because the index cannot change while it is
                        // enumerated.
                        foreach (KeyValuePair<string, EventProperty> kvp in oldLabEvent.EventPropertiesIndex)
                        {
                            if (!labEvent.EventPropertiesIndex.ContainsKey(kvp.Key))
                            {
                                EventProperty labAdmin = kvp.Value;
                                oldLabEvent.EventProperties.Remove(labAdmin);
                                removedComponents.Add(kvp.Key);
                                UpdateShownLabs(labAdmin, mergingComponents, oldLabEvent.EventID, true);
                            }
                        }

                        foreach (string id in removedComponents)
                        {
                            oldLabEvent.EventPropertiesIndex.Remove(id);
                        }

                        // Each new result is placed at position i. It is either an updated
                        // existing object moved there or a new object inserted there, so the first
                        // entries of the stored list follow the message's order.
                        for (int i = 0; i < labEvent.EventProperties.Count; i++)
                        {
                            EventProperty newLabAdmin = labEvent.EventProperties[i];
                            if (oldLabEvent.EventPropertiesIndex.ContainsKey(newLabAdmin.PropertyID))
                            {
                                EventProperty oldLabAdmin = oldLabEvent.EventPropertiesIndex[newLabAdmin.PropertyID];
                                oldLabAdmin.UpdateEventProperty(newLabAdmin);
                                // If the updated object is not already at position i, it is moved
                                // there, which keeps the stored list aligned with the message.
                                if (oldLabEvent.EventProperties[i] != oldLabAdmin)
                                {
                                    oldLabEvent.EventProperties.Remove(oldLabAdmin);
                                    oldLabEvent.EventProperties.Insert(i, oldLabAdmin);
                                }
                                UpdateShownLabs(oldLabAdmin, mergingComponents, oldLabEvent.EventID);
                            }
                            else
                            {
                                // A result not seen before is inserted at its message position and
                                // indexed by its PropertyID.
                                oldLabEvent.EventProperties.Insert(i, newLabAdmin);
                                UpdateShownLabs(newLabAdmin, mergingComponents, oldLabEvent.EventID);
                                oldLabEvent.EventPropertiesIndex.Add(newLabAdmin.PropertyID, newLabAdmin);
                            }
                        }
                        oldLabEvent.ExtraInfo = labEvent.ExtraInfo;
                    }
                    else
                    {
                        // New order: indexed and logged, and each of its results is offered to the
                        // components.
                        _labEventIndex.Add(labEvent.EventID, labEvent);
                        AddToEventLog(labEvent);
                        foreach (EventProperty labResult in labEvent.EventProperties)
                        {
                            UpdateShownLabs(labResult, mergingComponents, labEvent.EventID);
                        }
                    }
                }
            }

            // Full set: components are sorted once here, and orders the message no longer lists
            // are removed along with their shown results.
            if (updateLabSet)
            {
                foreach (ComponentObject component in _components) // we send sorted components on a full update - that saves us from doing it in the filter results method, etc
                {
                    component.Sort();
                }
                // ordersToRemove now holds only the IDs that were not in the message.
                foreach (string id in ordersToRemove)
                {
                    EventLogViewModel viewModel = _labEventIndex[id];
                    _labEventIndex.Remove(id);
                    EventLog.Remove(viewModel);
                    foreach (KeyValuePair<string, EventProperty> kvp in viewModel.EventPropertiesIndex)
                    {
                        EventProperty labResult = kvp.Value;
                        UpdateShownLabs(labResult, mergingComponents, viewModel.EventID, true);
                    }
                }
            }
            else
            {
                // The merge pairs components by index, which works because both lists were built
                // from _labsToShow in the same order.
                for (int i = 0; i < mergingComponents.Count; i++)
                {
                    _components[i].Merge(mergingComponents[i]);
                }
            }

            // Listeners always receive the shown _components, never the temporary merging list.
            if (NewLabData != null)
            {
                // send results back to bar
                NewLabData(_components);
            }

        }

        /// <summary>
        /// Lets a caller get the current components on demand through its own handler, without
        /// waiting for NewLabData.
        /// </summary>
        public void SendLabData(NewLabDataHandler handler)
        {
            handler(_components);
        }

        // call within iteration over eventProperties for labs event view model
        private void UpdateShownLabs(EventProperty eventProperty, ObservableCollection<ComponentObject> mergingComponents, string orderID, bool delete = false)
        {

            // keys[0] = unique lab result key
            // keys[1] = base/common name
            string[] keys = GetResultKeys(eventProperty, orderID);

            // do not update hidden labs
            if (!LabsToShow.Contains(keys[1].ToUpper()))
            {
                // Only names that equal an entry of LabsToShow after being upper-cased are kept.
                // Other results are ignored.
                return;
            }

            // condition for type of update
            if (!delete && !LabsShownFilter(eventProperty))
            {
                // A result outside the code range is treated as a delete, so an update can also
                // remove a result that moved out of the range.
                delete = true;
            }

            // DELETE CASE: find the result for the given lab order then remove it
            if (delete)
            {
                // Deletes act on the shown _components, not the merging list. Only the first
                // result with the matching key is removed, and only in the first component whose
                // name matches.
                foreach (ComponentObject component in _components)
                {
                    if ((UseBaseName ? component.BaseName : component.CommonName).Equals(keys[1], StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (ResultObject r in component.Result)
                        {
                            if (keys[0] == r.Key)
                            {
                                component.Result.Remove(r);
                                return;
                            }
                        }
                        break;
                    }
                }
                return;
            }

            // UPDATE CASE: add the result to the matching component
            foreach (ComponentObject component in mergingComponents)
            {
                // Additions go to the merging list. In a full set that list is _components itself,
                // and in a partial update it is the temporary list merged later.
                if ((UseBaseName ? component.BaseName : component.CommonName).Equals(keys[1], StringComparison.OrdinalIgnoreCase))
                {
                    ResultObject resultObject = GetResultObject(eventProperty, keys[0]);
                    component.Result.Add(resultObject);
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the pair of keys used to match results: the unique result key and the lab name.
        /// </summary>
        private static string[] GetResultKeys(EventProperty eventProperty, string orderID)
        {
            // the result key combines the order ID with the second part of the property ID
            char type = '\u0004';
            string[] key = eventProperty.PropertyID.Split(type);
            string[] keys = new string[2];
            keys[1] = key[0]; // base/common name
            keys[0] = orderID;
            if (key.Length > 1)
            {
                keys[0] += key[1];
            }

            return keys;
        }

        /// <summary>
        /// Converts one lab property into a ResultObject. It reads fields 1, 3, 4 and 5 of
        /// AdditionalInfo, so the property must carry at least six fields.
        /// </summary>
        private static ResultObject GetResultObject(EventProperty eventProperty, string key)
        {
            ResultObject resultObject = new ResultObject();
            resultObject.Key = key;
            resultObject.ResultValue = eventProperty.Value;
            // AdditionalInfo is split on this delimiter. Field 1 is the result flag, 3 the
            // comment, 4 the status and 5 the prioritized instant.
            string[] extraInfo = eventProperty.AdditionalInfo.Split('\u0010');
            // A flag that is empty or "1" gives ResultAbnormal 0. Any other flag gives 1.
            if (extraInfo[1] == "" || extraInfo[1] == "1")
            {
                resultObject.ResultAbnormal = 0;
            }
            else
            {
                resultObject.ResultAbnormal = 1;
            }

            resultObject.IsCritical = GetCriticality(extraInfo);

            // Status values are normalized: "2" or "P" become "2", "4" or "C" become "4", and an
            // empty value becomes "1". Any other value leaves ResultStatus as ResultObject sets
            // it.
            switch (extraInfo[4])
            {
                case "2":
                case "P":
                    resultObject.ResultStatus = "2";
                    break;
                case "4":
                case "C":
                    resultObject.ResultStatus = "4";
                    break;
                case "":
                    resultObject.ResultStatus = "1";
                    break;
                default:
                    break;
            }

            resultObject.ResultComment = extraInfo[3];

            resultObject.ResultFlag = extraInfo[1];

            resultObject.DisplayName = eventProperty.Key;

            // the prioritized instant is sent as days,seconds
            string[] instantSplit = extraInfo[5].Split(',');
            // Field 5 is read as "days,seconds". For example, "3,7200" gives 3 × 86400 + 7200 =
            // 266400 seconds of server time.
            if (instantSplit.Length == 2 && !string.IsNullOrWhiteSpace(instantSplit[0]))
            {
                double dayInstant;
                if (Double.TryParse(instantSplit[0], out dayInstant))
                {
                    double secondsInstant;
                    if (Double.TryParse(instantSplit[1], out secondsInstant))
                    {
                        resultObject.PrioritizedInstant = TimeUtilities.ConvertServerTimeToClient(dayInstant * 86400.0 + secondsInstant);
                    }
                    else
                    {
                        // If the seconds part does not parse, only the days are used.
                        resultObject.PrioritizedInstant = TimeUtilities.ConvertServerTimeToClient(dayInstant * 86400.0);
                    }
                }
                else
                {
                    // If the days do not parse, or the field is not in two-part form, the
                    // property's own Instant is used instead.
                    resultObject.PrioritizedInstant = eventProperty.Instant;
                }
            }
            else
            {
                resultObject.PrioritizedInstant = eventProperty.Instant;
            }
            return resultObject;
        }

        /// <summary>
        /// Returns true when field 1 of the split info is "3", "6" or "7". Arrays with fewer than
        /// two fields return false.
        /// </summary>
        public static bool GetCriticality(string[] extraInfo)
        {
            if (extraInfo.Length < 2)
            {
                return false;
            }
            if (extraInfo[1] == "3" || extraInfo[1] == "6" || extraInfo[1] == "7")
            {
                return true;
            }
            return false;
        }
        #endregion Lab Results

        #region Verification of Context

        /// <summary>
        /// The document this panel follows. Every incoming message must carry exactly this value in
        /// its context segment.
        /// </summary>
        private string _docContext;

        public string DocContext
        {
            get
            {
                return _docContext;
            }
            set
            {
                _docContext = value;
                Notify("DocContext");
            }
        }

        private bool CheckContext(string message, out string eventInfo)
        {
            char delimiter = '\u0006';
            string[] messages = message.Split(delimiter);
            if (messages.Length < 2 || messages[1] != _docContext)
            {
                eventInfo = "";
                return false;
            }

            eventInfo = messages[0];
            return true;
        }
        #endregion Verification of Context

        #region View Updates

        /// <summary>
        /// Empties all events, timers, table rows and lab results, and resets the code state. The
        /// settings are kept, so the timer slots stay configured.
        /// </summary>
        private void DeleteAll()
        {
            // The indexes are cleared along with the collections, so a later message about an old
            // ID is treated as new.
            _flowSheetEventIndex.Clear();
            _codeStatusEventIndex.Clear();
            _medEventIndex.Clear();
            _labEventIndex.Clear();

            EventLog.Clear();
            TimerLog.Clear();
            FlowsheetTable.Clear();
            _flowsheetTableIndex.Clear();
            foreach (ComponentObject component in _components)
            {
                component.Result.Clear();
            }
            // Listeners are given the emptied components, so the lab display clears as well.
            if (NewLabData != null)
            {
                NewLabData(_components);
            }
            // The updater stops, and only the next code start event restarts it.
            _elapsedTimeUpdater.Stop();
            // The keys are copied first, because assigning values while enumerating Keys
            // invalidates the enumerator.
            List<string> keys = new List<string>();
            foreach (string key in _eventTimerIndex.Keys)
            {
                keys.Add(key);
            }
            foreach (string key in keys)
            {
                _eventTimerIndex[key] = null;
            }
            // Resetting the range to the default DateTime makes all filters hide everything, as
            // after construction.
            CodeStarted = false;
            CodeEnded = false;
            CodeEndInstant = new DateTime();
            CodeStartInstant = new DateTime();
        }

        /// <summary>
        /// Every new log entry goes through here, so the shared view's current item is moved each
        /// time one is added.
        /// </summary>
        private void AddToEventLog(EventLogViewModel newEvent)
        {
            EventLog.Add(newEvent);
            CollectionViewSource.GetDefaultView(EventLog).MoveCurrentToLast(); //new events are added on the bottom
        }
        #endregion View Updates

        # region DST
        /// <summary>
        /// Raises change notifications only on a real change. DSTMessageVisibility is notified too,
        /// because it is computed from this value.
        /// </summary>
        public bool InDST 
        { 
            get
            {
                return _inDST;                
            }
            set
            {
                if (_inDST != value)
                {
                    _inDST = value;
                    Notify("InDST");
                    Notify("DSTMessageVisibility");
                }
            }
        }

        private bool _inDST;

        /// <summary>
        /// The format arguments are filled in by UpdateCodeStatusChange from DSTStart, DSTEnd and
        /// one second after DSTEnd.
        /// </summary>
        public string DSTWarningMessage
        {
            get
            {
                return _dstWarningMessage;
            }
            set
            {
                if (_dstWarningMessage != value)
                {
                    _dstWarningMessage = value;
                    Notify("DSTWarningMessage");
                }
            }
        }

        public string DSTTimerWarningMessage
        {
            get
            {
                return _dstTimerWarningMessage;
            }
            set
            {
                if (_dstTimerWarningMessage != value)
                {
                    _dstTimerWarningMessage = value;
                    Notify("DSTTimerWarningMessage");
                }
            }
        }

        /// <summary>
        /// Computed on every read, with no backing field.
        /// </summary>
        public Visibility DSTMessageVisibility
        {
            get
            {
                if (InDST)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Set from field 9 of a code status message while InDST is true. TimerLogFilter compares
        /// code end timers against DSTStart.
        /// </summary>
        private DateTime DSTStart { get; set; }
        private DateTime DSTEnd { get; set; }

        private string _dstWarningMessage;
        private string _dstTimerWarningMessage;
        #endregion

        #region Panels

        /// <summary>
        /// HasData is notified as well, because it is computed from this flag.
        /// </summary>
        public bool CodeStarted
        {
            get
            {
                return _codeStarted;
            }
            protected set
            {
                _codeStarted = value;
                Notify("CodeStarted");
                Notify("HasData");
            }
        }

        private bool _codeStarted;

        /// <summary>
        /// Set by UpdateCodeStatusChange from whether the code end instant has passed, and reset by
        /// DeleteAll.
        /// </summary>
        public bool CodeEnded
        {
            get
            {
                return _codeEnded;
            }
            protected set
            {
                _codeEnded = value;
                Notify("CodeEnded");
                Notify("HasData");
            }
        }

        private bool _codeEnded;

        /// <summary>
        /// True from the moment a code starts, and still true after it ends, until DeleteAll.
        /// </summary>
        public bool HasData
        {
            get
            {
                return CodeStarted || CodeEnded;
            }
        }

        /// <summary>
        /// Applies TimerLogFilter to each timer directly instead of reading the view, so it is true
        /// when the log is empty or every timer is filtered out.
        /// </summary>
        public bool NoTimersShown
        {
            get
            {
                if (TimerLog == null)
                {
                    return true;
                }

                foreach (TimerViewModel timerEvent in TimerLog)
                {
                    if (TimerLogFilter(timerEvent))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Like NoTimersShown, it applies the table filter to each row and returns true when no row
        /// is inside the code range.
        /// </summary>
        public bool NoFlowsheetValues
        {
            get
            {
                if (FlowsheetTable == null)
                {
                    return true;
                }

                foreach (EventProperty flowsheetProperty in FlowsheetTable)
                {
                    if (FlowSheetTableFilter(flowsheetProperty))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Initialized with the field so it exists before the constructor and ApplySettings run. It
        /// is also the one instance passed to every NewLabData listener.
        /// </summary>
        private ObservableCollection<ComponentObject> _components = new ObservableCollection<ComponentObject>();
        /// <summary>
        /// True when no labs are configured or every component has an empty Result list. No range
        /// check happens here, because results are only added after filtering.
        /// </summary>
        public bool NoLabsShown
        {
            get
            {
                if (LabsToShow == null)
                {
                    return true;
                }
                if (LabsToShow.Count == 0)
                {
                    return true;
                }
                // A component with a null Result counts as empty.
                foreach (ComponentObject component in _components)
                {
                    if (component.Result != null && component.Result.Count > 0)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        // title of the flowsheet table
        private string _flowsheetTableName;
        /// <summary>
        /// Only stored and notified here, and set from outside this class.
        /// </summary>
        public string FlowsheetTableName 
        {
            get
            {
                return _flowsheetTableName;
            }
            set
            {
                _flowsheetTableName = value;
                Notify("FlowsheetTableName");
            }
        }


        #endregion Panels        

        /// <summary>
        /// Releases the child view models and empties every collection and index. It also detaches
        /// the view filters and handlers and stops the updater. Afterwards _components is null, so
        /// the lab methods and DeleteAll cannot run again on this instance.
        /// </summary>
        public override void CleanUp()
        {
            foreach (EventLogViewModel eventViewModel in EventLog)
            {
                eventViewModel.CleanUp();
            }
            // Entries in the log are also in these indexes, so CleanUp can be called more than
            // once on the same object.
            foreach (EventLogViewModel eventViewModel in _codeStatusEventIndex.Values)
            {
                eventViewModel.CleanUp();
            }
            foreach (EventLogViewModel eventViewModel in _flowSheetEventIndex.Values)
            {
                eventViewModel.CleanUp();
            }
            foreach (EventLogViewModel eventViewModel in _medEventIndex.Values)
            {
                eventViewModel.CleanUp();
            }
            foreach (EventLogViewModel eventViewModel in _labEventIndex.Values)
            {
                eventViewModel.CleanUp();
            }
            foreach (TimerViewModel timerViewModel in TimerLog)
            {
                timerViewModel.CleanUp();
            }
            foreach (TimerViewModel timerViewModel in _eventTimerIndex.Values)
            {
                if (timerViewModel != null)
                {
                    timerViewModel.CleanUp();
                }
            }
            foreach (EventProperty flowsheetProperty in FlowsheetTable)
            {
                flowsheetProperty.CleanUp();
            }
            foreach (EventProperty flowsheetProperty in _flowsheetTableIndex.Values)
            {
                flowsheetProperty.CleanUp();
            }
            // The sort index is cleared too, so ApplySettings would rebuild all timer slots from
            // scratch.
            _flowSheetEventIndex.Clear();
            _codeStatusEventIndex.Clear();
            _medEventIndex.Clear();
            _labEventIndex.Clear();
            _eventTimerIndex.Clear();
            _eventTimerSortIndex.Clear();
            EventLog.Clear();
            TimerLog.Clear();
            FlowsheetTable.Clear();
            _flowsheetTableIndex.Clear();
            // The handler added in the constructor is removed from the event.
            NewLabData -= NotifyNoLabsShown;
            _components = null;
            // Removing the filter delegates means the shared default views no longer hold
            // references to this instance.
            CollectionViewSource.GetDefaultView(EventLog).Filter = null;
            ICollectionView collectionTimers = CollectionViewSource.GetDefaultView(TimerLog);
            collectionTimers.CollectionChanged -= TimerLog_Changed;
            collectionTimers.Filter = null;
            ICollectionView flowsheetTable = CollectionViewSource.GetDefaultView(FlowsheetTable);
            flowsheetTable.CollectionChanged -= FlowsheetTable_Changed;
            flowsheetTable.Filter = null;
            // The null check allows CleanUp to run a second time without error.
            if (_elapsedTimeUpdater != null)
            {
                _elapsedTimeUpdater.Stop();
                _elapsedTimeUpdater.Tick -= UpdateTimersElapsedTime;
                _elapsedTimeUpdater = null;
            }
        }

    }
}
