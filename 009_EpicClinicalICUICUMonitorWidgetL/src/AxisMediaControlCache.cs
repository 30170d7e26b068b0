/*
 * Keeps pools of AxAxisMediaControl instances keyed by a string ID, with separate dictionaries for
 * remote and local controls. The Add methods append a control to the tail of its ID's list and the
 * Get methods take from the head, so controls are reused first in, first out. A shared
 * DispatcherTimer starts on the first add. Every five minutes it ages entries and disposes stale
 * ones. ClearCache stops the timer and drops both dictionaries.
 */
using AxAXISMEDIACONTROLLib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// One cache entry: a pooled control, plus an age clock and an Active flag that CleanQueue uses
    /// to decide when to retire it.
    /// </summary>
    public class VidObject
    {
        public AxAxisMediaControl MediaControl { get; set; }
        public Stopwatch TimeSinceUsed { get; set; }
        public bool Active { get; set; }

        public VidObject(AxAxisMediaControl axvd, bool activeFlag)
        {
            MediaControl = axvd;
            Active = activeFlag;
            // The stopwatch is not restarted anywhere in this file, so Elapsed measures the time
            // since the entry was created.
            TimeSinceUsed = Stopwatch.StartNew();
        }
    }

    public static class AxisMediaControlCache
    {
        private static Dictionary<string, LinkedList<VidObject>> _remoteMediaControlQueue = null;
        private static Dictionary<string, LinkedList<VidObject>> _localMediaControlQueue = null;
        private static DispatcherTimer _cleanupTimer;

        public static void AddRemoteMediaControl(AxAxisMediaControl MediaControl, string ID)
        {
            if (_remoteMediaControlQueue == null)
            {
                _remoteMediaControlQueue = new Dictionary<string, LinkedList<VidObject>>();
            }
            AddMediaControl(MediaControl, ID, _remoteMediaControlQueue);
        }

        public static void AddLocalMediaControl(AxAxisMediaControl MediaControl, string ID)
        {
            if (_localMediaControlQueue == null)
            {
                _localMediaControlQueue = new Dictionary<string, LinkedList<VidObject>>();
            }
            AddMediaControl(MediaControl, ID, _localMediaControlQueue);
        }

        private static void AddMediaControl(AxAxisMediaControl MediaControl, string ID, Dictionary<string, LinkedList<VidObject>> queue)
        {
            if (queue == null)
            {
                return;
            }

            LinkedList<VidObject> controlList = null;
            // A missing ID leaves controlList null, so the first add for an ID creates its list.
            // TryGetValue throws ArgumentNullException on a null ID.
            queue.TryGetValue(ID, out controlList);
            if (controlList == null)
            {
                controlList = new LinkedList<VidObject>();
                queue.Add(ID, controlList);
            }

            // Add the new object to the queue
            controlList.AddLast(new VidObject(MediaControl, true));

            // Set up timer to clean up the queue periodically
            if (_cleanupTimer == null)
            {
                // The timer is created only once, on the first add from either public Add method.
                // As a DispatcherTimer it ticks on the dispatcher of the thread that made that
                // call.
                _cleanupTimer = new DispatcherTimer();
                _cleanupTimer.Interval = new TimeSpan(0, 5, 0);
                _cleanupTimer.Tick += _cleanupTimer_Tick;
                _cleanupTimer.Start();
            }
        }

        private static void _cleanupTimer_Tick(object sender, EventArgs e)
        {
            CleanQueue(_remoteMediaControlQueue);
            CleanQueue(_localMediaControlQueue);
        }

        /// <summary>
        /// Marks active entries older than ten minutes as inactive, and removes at most one already
        /// inactive entry from this dictionary. An entry flagged in a pass is not picked in that
        /// same pass, so with five-minute ticks it is disposed one tick after it is flagged.
        /// </summary>
        private static void CleanQueue(Dictionary<string, LinkedList<VidObject>> queue)
        {
            if (queue == null || queue.Count < 1)
            {
                return;
            }
            LinkedList<VidObject> list;
            bool removedFirstControl = false;
            LinkedList<VidObject> controlList = null;
            VidObject vo = null;
            foreach (string key in queue.Keys)
            {
                queue.TryGetValue(key, out list);
                foreach (VidObject item in list)
                {
                    // Once one entry is chosen, later inactive entries match neither branch and
                    // stay in the cache until a later tick.
                    if (!item.Active && !removedFirstControl)
                    {
                        // Remove the (first) inactive one from the cache
                        controlList = list;
                        vo = item;
                        removedFirstControl = true;
                    }
                    else if (item.Active && item.TimeSinceUsed.Elapsed.TotalMinutes > 10.0)
                    {
                        // set the control as no longer active
                        item.Active = false;
                    }
                }
            }

            // Get rid of removed control
            if (controlList != null)
            {
                // Removal waits until both loops end, because changing a LinkedList while
                // enumerating it makes the enumerator throw InvalidOperationException.
                controlList.Remove(vo);
                Dispose(vo);
            }
        }

        private static void Dispose(VidObject vo)
        {
            if (vo == null)
            {
                return;
            }

            if (vo.MediaControl != null)
            {
                vo.MediaControl.Dispose();
                vo.MediaControl = null;
            }
            vo = null;
        }

        public static AxAxisMediaControl GetRemoteMediaControl(string ID)
        {
            return GetMediaControl(ID, _remoteMediaControlQueue);
        }

        public static AxAxisMediaControl GetLocalMediaControl(string ID)
        {
            return GetMediaControl(ID, _localMediaControlQueue);
        }

        /// <summary>
        /// Takes the head entry of the ID's list whether or not it is Active. Returns null when the
        /// dictionary is null, the ID is unknown or the list is empty.
        /// </summary>
        private static AxAxisMediaControl GetMediaControl(string ID, Dictionary<string, LinkedList<VidObject>> queue)
        {
            if (queue == null)
            {
                return null;
            }

            // Get the first unused ActiveX control out of the queue
            LinkedList<VidObject> controlList = null;
            queue.TryGetValue(ID, out controlList);

            if (controlList == null || controlList.Count < 1)
            {
                return null;
            }
            VidObject first = controlList.First();
            controlList.RemoveFirst();

            if (first == null)
            {
                return null;
            }

            AxAxisMediaControl rv = first.MediaControl;
            // Clearing the entry's reference leaves the caller as the only holder of the returned
            // control, and CleanQueue no longer sees it.
            first.MediaControl = null;
            first = null;

            return rv;
        }

        /// <summary>
        /// Drops both dictionaries without disposing the controls in them. The next Add call
        /// recreates the dictionary it needs.
        /// </summary>
        public static void ClearCache()
        {
            if (_cleanupTimer != null)
            {
                _cleanupTimer.Stop();
            }
            _remoteMediaControlQueue = null;
            _localMediaControlQueue = null;
        }
    }
}
