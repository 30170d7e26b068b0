using Epic.Clinical.ICU.ICUMonitor.Utilities;

using System.Collections.Generic;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Class that manages deferal, queueing, and processing events of the same type (name/id)
    /// </summary>
    internal class EventDeferralHandler
    {
        /// <summary> empty constructor </summary>
        public EventDeferralHandler()
        {
            _holdsForEventTypes = new Dictionary<ToastRouterEventType, bool>();
            _routerEventQueues = new Dictionary<ToastRouterEventType, Queue<ToastRouterEvent>>();
            _delayTimers = new Dictionary<ToastRouterEventType, DispatcherTimer>();
        }

        /// <summary>
        /// Check if events are being held for defered processing.
        /// Type is false (not held) by default.
        /// </summary>
        /// <param name="type">Type of Event to check</param>
        /// <returns>If the event is held</returns>
        public bool IsEventHeld(ToastRouterEventType type)
        {
            lock (_eventLock)
            {
                // A type that was never held or released has no entry and reads as not held.
                if (_holdsForEventTypes.ContainsKey(type))
                    return _holdsForEventTypes[type];
                return false;
            }
        }
        /// <summary>
        /// Put a HOLD on the deliver/processing of Type events until they are released
        /// </summary>
        /// <param name="type">type fo event</param>
        public void HoldEvents(ToastRouterEventType type)
        {
            lock (_eventLock)
            {
                // Holding only records state; AddEvent queues regardless of it, so callers decide
                // whether to queue by checking IsEventHeld.
                _holdsForEventTypes[type] = true;
            }
        }
        /// <summary>
        /// Release the hold on the processing of Type events and resume processing
        /// </summary>
        /// <param name="type">type of event</param>
        void ReleaseEvents(ToastRouterEventType type)
        {
            lock (_eventLock)
            {
                _holdsForEventTypes[type] = false;
            }
        }
        /// <summary>
        /// Add an event to the deferral queue.
        /// </summary>
        /// <param name="ev">Toast Event</param>
        public void AddEvent(ToastRouterEvent ev)
        {
            // Null events are dropped silently and never reach a queue.
            if (ev == null)
                return;
            lock (_eventLock)
            {
                var type = ev.Type;
                // Queues are created lazily on the first event of a type and are never removed,
                // only emptied.
                if (_routerEventQueues.ContainsKey(type))
                    _routerEventQueues[type].Enqueue(ev);
                else
                {
                    var queue = new Queue<ToastRouterEvent>();
                    queue.Enqueue(ev);
                    _routerEventQueues.Add(type, queue);
                }
            }
        }

        /// <summary>
        /// Remove the held events from the queue for processing after a delay (default 0 milliSeconds )
        /// </summary>
        /// <param name="type">Toast router event type held</param>
        /// <param name="handler">delegate method to post-process the held event (i.e. for dispaly)</param>
        /// <param name="millisecondDelay">millisecond delay before post-processing held event</param>
        public void RemoveAndActOnEvents(ToastRouterEventType type, DelayedEventHandler handler, double millisecondDelay = 0)
        {
            lock (_delayTimersLock)
            {
                // Only one pending delivery per type: a second call while a timer exists is
                // ignored, including its handler and delay, so the first caller's handler
                // processes everything queued by the time the timer fires.
                if (_delayTimers.ContainsKey(type))
                    return;

                // ContextIdle priority means the tick only fires once the dispatcher has run
                // higher-priority work, so the actual delay can exceed the interval; with the
                // default delay of 0 delivery still waits for the UI to go idle.
                var delayTimer = new DispatcherTimer(DispatcherPriority.ContextIdle)
                {
                    Interval = System.TimeSpan.FromMilliseconds(millisecondDelay)
                };
                // The tick runs on the dispatcher thread that created the timer, so the handler is
                // invoked on that thread.
                delayTimer.Tick += (obj, args) =>
                {
                    // Stop first so the timer cannot tick again while the queue is drained; a
                    // DispatcherTimer keeps firing every interval until stopped.
                    delayTimer.Stop();
                    // Drain before releasing the hold, so events queued during the delay are
                    // delivered by this handler rather than slipping past the queue once the type
                    // is no longer held.
                    ActOnEvents(type, handler);
                    ReleaseEvents(type);
                    // Removing the timer entry last is what lets a later RemoveAndActOnEvents call
                    // for this type schedule a new delivery; if the handler throws, the entry
                    // stays and further calls for this type are ignored.
                    CleanUpTimer(type);
                };
                _delayTimers.Add(type, delayTimer);
                delayTimer.Start();
            }
        }
        /// <summary>
        /// Helper to check if there are events in a queue for the give type
        /// </summary>
        /// <param name="type">event type</param>
        /// <returns>boolean if there are events still in the queue for the given type</returns>
        private bool HasEvents(ToastRouterEventType type)
        {
            // Caller must hold _eventLock; this reads the queue dictionary without locking.
            return _routerEventQueues.ContainsKey(type) && _routerEventQueues[type].Count > 0;
        }
        /// <summary>
        /// Perform the action on ALL Events in the Queue... removes all the events
        /// from the queue of the given type as well.
        /// Null items in the queue are skipped.
        /// </summary>
        /// <param name="type">type of events to act upon</param>
        /// <param name="handler">action / method to execute on this event</param>
        private void ActOnEvents(ToastRouterEventType type, DelayedEventHandler handler)
        {
            lock (_eventLock)
            {
                // Runs under _eventLock, so the handler executes while the lock is held; a handler
                // that calls AddEvent on another thread and waits for it would block.
                while (HasEvents(type))
                {
                    var ev = _routerEventQueues[type].Dequeue();
                    if (ev != null)
                        handler(this, ev);
                }
            }
        }
        /// <summary>
        /// Cleanup the dispatch timer for the defered processing of the Toast events for the give type
        /// </summary>
        /// <param name="type">Event type</param>
        private void CleanUpTimer(ToastRouterEventType type)
        {
            lock (_delayTimersLock)
            {
                DispatcherTimer delayTimer;
                if (_delayTimers.TryGetValue(type, out delayTimer))
                {
                    // The tick handler has already stopped the timer, so this check only matters
                    // for other callers.
                    if (delayTimer.IsEnabled)
                        delayTimer.Stop();
                    _delayTimers.Remove(type);
                }
            }
        }

        /// <summary> lock to protect access to event process stuff </summary>
        readonly object _eventLock = new object();
        /// <summary> hold state of each event type </summary>
        Dictionary<ToastRouterEventType, bool> _holdsForEventTypes;
        /// <summary> queues of deferred events keyed by event type </summary>
        Dictionary<ToastRouterEventType, Queue<ToastRouterEvent>> _routerEventQueues;
        /// <summary> lock to protect access to events' delay timers </summary>
        readonly object _delayTimersLock = new object();
        /// <summary> delay timers keyed by event type </summary>
        Dictionary<ToastRouterEventType, DispatcherTimer> _delayTimers;
        /// <summary>
        /// Delegate to handle the post-processing service for the Defered Toast Event Processing
        /// </summary>
        /// <param name="sender">calling object</param>
        /// <param name="ev">Toast Event held</param>
        public delegate void DelayedEventHandler(object sender, ToastRouterEvent ev);
    }
}
