using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    internal class ToastBlocklistHandler
    {
        /// <summary>
        /// Pruning runs every 15 minutes, so stale entries can linger up to that long beyond their
        /// removal threshold.
        /// </summary>
        private static readonly TimeSpan CleanUpTimerInterval = new TimeSpan(0, 0, 15, 0); //Every 15 minutes
        // minimum is the greater of (1 minute, blocklist duration), after the minimum is met we delete events after (duration)
        // it is possible for an event to exceed the blocklist duration, but not more than the provided duration time (i.e. (blocklist duration) * 2)
        private static readonly TimeSpan MinEntryRemovalBuffer = new TimeSpan(0, 0, 1, 0); 

        private readonly Dictionary<ToastRouterEventType, TimeSpan> _blocklistDurations;
        private readonly Dictionary<ToastRouterEventType, ICollection<ToastRouterEvent>> _contentBlocklist;

        // Timer to clean up the content blocklist
        private System.Threading.Timer _cleanUpTimer;

        private readonly object _durationsLock = new object();
        private readonly object _contentLock = new object();

        public ToastBlocklistHandler()
        {
            _blocklistDurations = new Dictionary<ToastRouterEventType, TimeSpan>();
            _contentBlocklist = new Dictionary<ToastRouterEventType, ICollection<ToastRouterEvent>>();
        }

#region Factory Set/Get methods

        public void SetBlocklistDuration(ToastRouterEventType type, TimeSpan span)
        {
            lock (_durationsLock)
            {
                if (_blocklistDurations.ContainsKey(type))
                {
                    _blocklistDurations[type] = span;
                }
                else
                {
                    _blocklistDurations.Add(type, span);
                }
            }
        }

        private TimeSpan GetBlocklistDuration(ToastRouterEventType type)
        {
            lock (_durationsLock)
            {
                TimeSpan span;
                if (_blocklistDurations.TryGetValue(type, out span))
                {
                    return span;
                }

                // Types without a configured duration get zero, so a matching repeat passes unless
                // its time is earlier than the stored event's.
                return TimeSpan.Zero;
            }
        }
#endregion

        public bool TryPassBlocklist(ToastRouterEvent args)
        {
            if (args == null)
            {
                return false;
            }

            lock (_contentLock)
            {
                ICollection<ToastRouterEvent> referenceEvents;
                ToastRouterEvent previousEvent = null;

                if (_contentBlocklist.TryGetValue(args.Type, out referenceEvents))
                {
                    //If there are any events that share matching content, see if this event can be ignored
                    previousEvent = referenceEvents.FirstOrDefault(e => { return e.ContentMatches(args); });
                    if (previousEvent != null)
                    {
                        var blocklistDuration = GetBlocklistDuration(args.Type);
                        // The window is measured from the last event that passed, not the last one
                        // received, so steady repeats still show once per duration.
                        if (previousEvent.EventTime.Add(blocklistDuration) > args.EventTime)
                        {
                            //We haven't passed the blocklist yet, this event should be skipped
                            return false;
                        }
                    }
                }

                // Reached both for a first event and for one past the window; the matching old
                // event is replaced so only the latest stays as the reference.
                UpdateReferenceEvent(referenceEvents, args, previousEvent);

                return true;
            }
        }

        private void UpdateReferenceEvent(ICollection<ToastRouterEvent> listOfReferenceEvents, ToastRouterEvent newEvent, ToastRouterEvent oldEvent)
        {
            if (listOfReferenceEvents != null)
            {
                if (oldEvent != null)
                {
                    listOfReferenceEvents.Remove(oldEvent);
                }
                listOfReferenceEvents.Add(newEvent);
            }
            else
            {
                // The timer is created only once, when the first event type is added, and never
                // stopped afterwards.
                _contentBlocklist.Add(newEvent.Type, new HashSet<ToastRouterEvent> { newEvent });
                InitializeCleanUpTimer();
            }
        }
        
        private void InitializeCleanUpTimer()
        {
            if (_cleanUpTimer == null)
            {
                _cleanUpTimer = new System.Threading.Timer(
                    state => { CleanUp(); }, //Cleanup Callback
                    null,                    //State Object
                    CleanUpTimerInterval,    //Time before cleanup task is initiated for the first time
                    CleanUpTimerInterval     //Interval between consecutive cleanup sessions
                );
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, hence the lock shared with TryPassBlocklist.
        /// </summary>
        private void CleanUp()
        {
            // Run through the content blocklist, removing events that are past
            lock (_contentLock)
            {
                foreach (var eventType in _contentBlocklist.Keys)
                {
                    var blocklistDuration = GetBlocklistDuration(eventType);
                    // For the 5-minute RTLS duration the buffer is 5 minutes, so entries older
                    // than 10 minutes are removed; a zero duration gives a 1-minute limit.
                    var entryRemovalBuffer = blocklistDuration > MinEntryRemovalBuffer ? blocklistDuration : MinEntryRemovalBuffer;
                    // If the event has remain in the the blocklist longer than, its event time plus the sum of the block list duration and entry removal buffer,
                    // we may remove it from the blocklist to save memory
                    var elapsedLimit = blocklistDuration + entryRemovalBuffer;

                    var now = TimeUtilities.UtcNow;
                    var thresholdTimeForDeletion = now.Subtract(elapsedLimit);

                    foreach (var ev in _contentBlocklist[eventType].ToList())
                    {
                        // Stored times are converted to UTC before comparing with the UTC
                        // threshold.
                        if (ev.EventTime.ToUniversalTime() < thresholdTimeForDeletion)
                        {
                            _contentBlocklist[eventType].Remove(ev);
                        }
                    }
                }
            }
        }
    }
}
