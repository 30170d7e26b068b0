/*
 * Keeps at most one remote room alarm view model per patient in a process-wide singleton.
 * CreateRemoteRoomAlarm refuses a second alarm for the same patient, and GetRemoteRoomAlarm looks
 * one up, returning null when none is found. AbandonedRemoteRoomAlarmTracker reads alarms from
 * here to decide which ones to auto-end. ClearState resets that tracker's queue and timer before
 * emptying the dictionary. All dictionary access is done under a lock on the dictionary itself.
 */
using System;
using System.Collections.Generic;
using DorroRio.TimeZone;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels
{
    public class RemoteRoomAlarmTracker
    {
        public static RemoteRoomAlarmTracker Instance { get; private set; } = new RemoteRoomAlarmTracker();

        private Dictionary<PatientIdentification, IRemoteRoomAlarmViewModel> _RemoteRoomAlarms = new Dictionary<PatientIdentification, IRemoteRoomAlarmViewModel>();

        /// <summary>
        /// Because the constructor is internal, code outside the assembly can only reach the shared
        /// Instance.
        /// </summary>
        internal RemoteRoomAlarmTracker()
        {
        }

        public void ClearState()
        {
            // Cleared first, so its queued patients and its timer do not outlive the alarms they
            // point to.
            AbandonedRemoteRoomAlarmTracker.ClearState();

            lock (_RemoteRoomAlarms)
            {
                _RemoteRoomAlarms.Clear();
            }
        }

        public IRemoteRoomAlarmViewModel GetRemoteRoomAlarm(PatientIdentification patient)
        {
            lock (_RemoteRoomAlarms)
            {
                if (!_RemoteRoomAlarms.ContainsKey(patient))
                    return null;

                return _RemoteRoomAlarms[patient];
            }
        }

        public IRemoteRoomAlarmViewModel CreateRemoteRoomAlarm(PatientIdentification patient, ITimeConverter patientTimeZone, DateTime startInstant, bool isAudible, bool isAudioControlledByAntotherUser, bool hasAudioOutputDevice, string username, string ievid, string ievln)
        {
            return CreateRemoteRoomAlarm(new DefaultRemoteRoomAlarmViewModelFactory(), patient, patientTimeZone, startInstant, isAudible, isAudioControlledByAntotherUser, hasAudioOutputDevice, username, ievid, ievln);
        }

        /// <summary>
        /// Unlike the card tracker's Create, this returns null instead of the existing alarm when
        /// the patient already has one. Callers must treat null as meaning an alarm already exists.
        /// The factory is passed to its own CreateRemoteRoomAlarm call as the first argument.
        /// </summary>
        internal IRemoteRoomAlarmViewModel CreateRemoteRoomAlarm(IRemoteRoomAlarmViewModelFactory factory, PatientIdentification patient, ITimeConverter patientTimeZone, DateTime startInstant, bool isAudible, bool isAudioControlledByAntotherUser, bool hasAudioOutputDevice, string username, string ievid, string ievln)
        {
            lock (_RemoteRoomAlarms)
            {
                if (_RemoteRoomAlarms.ContainsKey(patient))
                    return null;

                _RemoteRoomAlarms.Add(patient, factory.CreateRemoteRoomAlarm(factory, patient, patientTimeZone, startInstant, isAudible, isAudioControlledByAntotherUser, hasAudioOutputDevice, username, ievid, ievln));
                return _RemoteRoomAlarms[patient];
            }
        }

        private bool HasRemoteRoomAlarm(PatientIdentification patient)
        {
            lock (_RemoteRoomAlarms)
            {
                return _RemoteRoomAlarms.ContainsKey(patient);
            }
        }
    }
}
