/*
 * Holds one remote room alarm card view model per patient in a process-wide singleton. Create
 * returns the cached card, building it on first use. GetCard only looks a card up. StopAllAlarms
 * and ClearState stop the alarms this user owns, and ClearState also empties the cache. Every
 * access goes through a lock on the dictionary.
 */
using System.Collections.Generic;
using DorroRio.TimeZone;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels
{
    public class RemoteRoomAlarmCardTracker
    {
        public static RemoteRoomAlarmCardTracker Instance { get; private set; } = new RemoteRoomAlarmCardTracker();

        private Dictionary<PatientIdentification, RemoteRoomAlarmCardViewModel> _cache = new Dictionary<PatientIdentification, RemoteRoomAlarmCardViewModel>();

        public RemoteRoomAlarmCardViewModel Create(PatientIdentification patient, ITimeConverter timeConverter)
        {
            return Create(new DefaultRemoteRoomAlarmCardViewModelFactory(), patient, timeConverter);
        }

        /// <summary>
        /// Get-or-create: only the first call for a patient uses the factory and time converter;
        /// later calls return the existing card and ignore both arguments.
        /// </summary>
        internal RemoteRoomAlarmCardViewModel Create(IRemoteRoomAlarmCardViewModelFactory factory, PatientIdentification patient, ITimeConverter timeConverter)
        {
            lock (_cache)
            {
                if (!_cache.ContainsKey(patient))
                    _cache.Add(patient, new RemoteRoomAlarmCardViewModel(factory, patient, timeConverter));

                return _cache[patient];
            }
        }

        /// <summary>
        /// Returns null when no card has been created for the patient.
        /// </summary>
        public RemoteRoomAlarmCardViewModel GetCard(PatientIdentification patient)
        {
            lock (_cache)
            {
                if (!_cache.ContainsKey(patient))
                    return null;

                return _cache[patient];
            }
        }

        public void StopAllAlarms()
        {
            lock (_cache)
            {
                foreach (var card in _cache.Values)
                {
                    // Cards without an alarm, and alarms started by another user, are left
                    // running.
                    if (card.HasAlarm && !card.RemoteRoomAlarm.IsStartedByOtherUser)
                        card.StopAlarm();
                }
            }
        }

        public void ClearState()
        {
            lock (_cache)
            {
                // StopAllAlarms takes the same lock again; this works because C# locks are
                // re-entrant on the thread that already holds them.
                StopAllAlarms();
                _cache.Clear();
            }
        }
    }
}
