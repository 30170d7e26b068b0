/*
 * Automatically ends remote room alarms for patients whose video feed has stayed gone for a while.
 * DeviceDetachedFromPatient marks an eligible alarm as having no video, queues the patient and
 * starts a 10-second DispatcherTimer. DeviceAttachedToPatient clears the mark and takes the
 * patient off the queue when a feed is shown again. On each tick, patients whose alarm has lost
 * its video for at least five seconds have their card's alarm stopped and are reported together
 * through NotifyPatientsAutoEnded. All state is static, so there is one queue and one timer for
 * the whole process, and ClearState resets both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels
{
    public class AbandonedRemoteRoomAlarmTracker
    {
        /// <summary>
        /// Patients waiting to be checked on the next tick. The list object itself is the lock used
        /// by every method in this class.
        /// </summary>
        private static List<PatientIdentification> _soonToBeCleanedPatients = new List<PatientIdentification>();
        private static DispatcherTimer _cleanupPatientRemoteRoomAlarmsTimer;

        /// <summary>
        /// Grace period an alarm must have spent without video before a tick will end it. It is
        /// shorter than the 10-second timer interval, so a patient queued while the timer is idle
        /// normally qualifies on the first tick.
        /// </summary>
        private static readonly TimeSpan MinTimeBeforeNotify = TimeSpan.FromSeconds(5);

        /// <summary>
        /// While this is null, both device handlers return at once and nothing is ever queued.
        /// </summary>
        public static IFindPatientsWithVideo VideoFeedManager { get; set; }

        static AbandonedRemoteRoomAlarmTracker()
        {
            _cleanupPatientRemoteRoomAlarmsTimer = new DispatcherTimer();
            _cleanupPatientRemoteRoomAlarmsTimer.Tick += CleanupPatientRemoteRoomAlarm_Tick;
            _cleanupPatientRemoteRoomAlarmsTimer.Interval = TimeSpan.FromSeconds(10);
        }

        public static event Action<List<PatientIdentification>> NotifyPatientsAutoEnded;

        /// <summary>
        /// Runs only for an active alarm that this user owns and that is currently marked as having
        /// no video, and only once a video feed is actually shown. The timer is left running; if
        /// the queue is then empty, the next tick returns early.
        /// </summary>
        public static void DeviceAttachedToPatient(PatientIdentification patient)
        {
            if (VideoFeedManager == null)
                return;

            var alarm = RemoteRoomAlarmTracker.Instance.GetRemoteRoomAlarm(patient) as RemoteRoomAlarmViewModel;
            if (alarm == null)
                return;
            if (!alarm.IsActive)
                return;
            if (alarm.IsStartedByOtherUser)
                return;
            if (!alarm.HasNoVideo)
                return;

            if (!VideoFeedManager.PatientHasVideoFeedShown(patient))
                return;

            alarm.HasNoVideo = false;
            lock (_soonToBeCleanedPatients)
            {
                if (_soonToBeCleanedPatients.Contains(patient))
                    _soonToBeCleanedPatients.Remove(patient);
            }
        }

        /// <summary>
        /// Ignores alarms started by another user and returns if a feed is still shown. Re-queuing
        /// an already queued patient is a no-op, so repeated detaches do not create duplicates.
        /// </summary>
        public static void DeviceDetachedFromPatient(PatientIdentification patient)
        {
            if (VideoFeedManager == null)
                return;

            var alarm = RemoteRoomAlarmTracker.Instance.GetRemoteRoomAlarm(patient) as RemoteRoomAlarmViewModel;
            if (alarm == null)
                return;
            if (!alarm.IsActive)
                return;
            if (alarm.IsStartedByOtherUser)
                return;

            if (VideoFeedManager.PatientHasVideoFeedShown(patient))
                return;

            alarm.HasNoVideo = true;
            lock (_soonToBeCleanedPatients)
            {
                if (!_soonToBeCleanedPatients.Contains(patient))
                    _soonToBeCleanedPatients.Add(patient);
            }

            StartCleanPatientWithRemoteRoomAlarmTimer();
        }

        private static void StartCleanPatientWithRemoteRoomAlarmTimer()
        {
            if (!_cleanupPatientRemoteRoomAlarmsTimer.IsEnabled)
                _cleanupPatientRemoteRoomAlarmsTimer.Start();
        }

        /// <summary>
        /// The timer is stopped first and restarted at the end only if patients remain, so it ticks
        /// only while there is pending work. An empty queue returns early and leaves it stopped.
        /// </summary>
        private static void CleanupPatientRemoteRoomAlarm_Tick(object sender, EventArgs e)
        {
            _cleanupPatientRemoteRoomAlarmsTimer.Stop();

            var autoEnded = new List<PatientIdentification>();

            lock (_soonToBeCleanedPatients)
            {
                if (_soonToBeCleanedPatients.Count == 0)
                    return;

                // Iterates backwards so RemoveAt does not shift entries that have not been visited
                // yet.
                for (int i = _soonToBeCleanedPatients.Count - 1; i >= 0; i--)
                {
                    // This device has detached for a while. See if the remote room alarm is still active.
                    var patient = _soonToBeCleanedPatients[i];
                    var card = (RemoteRoomAlarmCardViewModel)RemoteRoomAlarmCardTracker.Instance.GetCard(patient);
                    var alarm = card?.RemoteRoomAlarm as RemoteRoomAlarmViewModel;
                    if (alarm == null || !alarm.IsActive || !alarm.HasNoVideo || alarm.IsStartedByOtherUser || card == null)
                    {
                        // No alarm, or someone else started it. Nothing to do.
                        _soonToBeCleanedPatients.RemoveAt(i);
                        continue;
                    }

                    // Example: if TimeSinceNoVideo reads 2 seconds, the patient stays queued and
                    // is checked again on the next tick, about 10 seconds later.
                    if (alarm.TimeSinceNoVideo < MinTimeBeforeNotify) // using TimeSpan operator overload.
                        continue;

                    // We need to auto close the alarm and notify the systems
                    autoEnded.Add(patient);
                    _soonToBeCleanedPatients.RemoveAt(i);
                    card.StopAlarm();
                }
            }

            // Also raised with an empty list when every queued patient was dropped without being
            // auto-ended.
            NotifyPatientsAutoEnded?.Invoke(autoEnded);

            if (_soonToBeCleanedPatients.Count > 0)
                _cleanupPatientRemoteRoomAlarmsTimer.Start();

        }

        public static void ClearState()
        {
            _cleanupPatientRemoteRoomAlarmsTimer?.Stop();

            lock (_soonToBeCleanedPatients)
            {
                _soonToBeCleanedPatients.Clear();
            }
        }
    }
}
