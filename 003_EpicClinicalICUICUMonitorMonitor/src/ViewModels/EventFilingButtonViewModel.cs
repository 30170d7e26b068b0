/*
 * Models one event-filing button. It holds the event's name and ID from a FileEventObject, the
 * time the event was last sent, and a cancel flag that a one-shot DispatcherTimer clears after a
 * fixed three-minute window. CancelTimer is public and is not started in this class; when it
 * ticks, the handler ends the cancel window.
 */
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using System;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView.ViewModels
{
    /// <summary>
    /// Used to show filing event activity on buttons, i.e. Name of event and duration since last filed
    /// </summary>
    public class EventFilingButtonViewModel : ViewModelBase
    {
        /// <summary>
        /// Length of the cancel window in minutes, which feeds CANCEL_TIMEOUT_DURATION. A value of
        /// 3 gives a TimeSpan of 0 h 3 min 0 s.
        /// </summary>
        private const int CANCEL_TIMEOUT_MINS = 3;

        private string _EventName;
        private DateTime _LastSentTime;
        private bool _CanCancel;

        public string LEVID { get; set; }
        public string IEVID { get; set; }
        public string IEVLN { get; set; }

        public string EventName
        {
           get { return _EventName; }
           set
            {
                _EventName = value;
                Notify("EventName");
            }
        }

        public DateTime LastSentTime
        {
            get { return _LastSentTime; }
            set
            {
                _LastSentTime = value;
                Notify("LastSentTime");
            }
        }

        public DateTime PrevLastSentTime { get; set; }

        private static readonly TimeSpan CANCEL_TIMEOUT_DURATION = new TimeSpan(0, CANCEL_TIMEOUT_MINS, 0);

        public DispatcherTimer CancelTimer { get; set; }

        public bool CanCancel
        {
            get
            {
                return _CanCancel;
            }
            set
            {
                _CanCancel = value;
                Notify("CanCancel");
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eventObj">The event shown on this button</param>
        public EventFilingButtonViewModel(FileEventObject eventObj)
        {
            EventName = eventObj.EventName;
            LEVID = eventObj.EventID;
            CanCancel = false;
            // The interval is set once here, so a tick three minutes after each start runs
            // _cancelTimer_Tick.
            CancelTimer = new DispatcherTimer();
            CancelTimer.Interval = CANCEL_TIMEOUT_DURATION;
            CancelTimer.Tick += _cancelTimer_Tick;
            // Starts at DateTime.MinValue until a send time is assigned.
            LastSentTime = DateTime.MinValue;
        }

        void _cancelTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per start instead of every three minutes.
            CancelTimer.Stop();
            CanCancel = false;
            // Keeps the send time whose cancel window has just closed.
            PrevLastSentTime = LastSentTime;
        }

        public override void CleanUp()
        {
            // Only the tick handler is detached, so a later tick no longer changes this button.
            CancelTimer.Tick -= _cancelTimer_Tick;
        }
    }
}
