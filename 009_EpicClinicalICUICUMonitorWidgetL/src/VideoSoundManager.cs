using System;
using System.Collections.Generic;
using System.Linq;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Application = System.Windows.Application;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Process-wide sound manager. All per-patient state is held in one dictionary and every access
    /// to it goes through a lock on that dictionary, so callers on any thread see the same
    /// registrations.
    /// </summary>
    public class VideoSoundManager : IPlaySoundsWithVideo
    {
        // The object was putted here to synchronize getting the one and only created object.
        // Two different threads can create two differents objects.
        private static readonly object threadLock = new object();
        /// <summary>
        /// Created lazily by EpicVideoSoundManager; the internal constructor lets tests build their
        /// own instance with a different factory.
        /// </summary>
        private static VideoSoundManager _epicVideoSoundManager;

        /// <summary>
        /// One entry per patient, created on the first device registration or speaker sync and
        /// removed only by ClearDevices.
        /// </summary>
        private readonly Dictionary<PatientIdentification, SoundManagerPatientState> _transmissionCurrentState = new Dictionary<PatientIdentification, SoundManagerPatientState>();

        // All potential sounds this Speaker can report.  This is not sounds currently supported.
        public List<PrerecordedSoundEntry> AllPotentialSounds = new List<PrerecordedSoundEntry>();

        //Key here is the deviceID for this PrerecordedSound list, so as not to retrieve the sounds for every video when there are only a limited pool of sounds in use
        private Dictionary<string, List<PrerecordedSoundEntry>> _soundCache = new Dictionary<string, List<PrerecordedSoundEntry>>();

        //has to be here so we can inject mocks, VideoSoundManager is a singleton so all attempts to update will go to whatever was
        //set first and thats under testing conditions
        private IVideoSoundManagerFactory SoundManagerFactory { get; set; }

        // this is used by the MonitorView code to ensure we are using the sound manager the unit tests are configured
        internal VideoSoundManager(IVideoSoundManagerFactory soundManagerFactory) {
            SoundManagerFactory = soundManagerFactory;
        }

        /// <summary>
        /// Double-checked lock: the outer null test avoids taking the lock on every read, and the
        /// inner test stops two threads that both saw null from each creating an instance.
        /// </summary>
        public static VideoSoundManager EpicVideoSoundManager
        {
            get
            {
                if (_epicVideoSoundManager == null)
                {
                    lock (threadLock)
                    {
                        if (_epicVideoSoundManager == null)
                        {
                            // The instance is built with the default factory and handed to
                            // RemoteRoomAlarmViewModel before it is published to other callers.
                            _epicVideoSoundManager = new VideoSoundManager(new DefaultVideoSoundManagerFactory());

                            // lets be certain that we have a sound manager available when called by a ViewModel
                            RemoteRoomAlarmViewModel.VideoSoundManager = _epicVideoSoundManager;

                        }
                    }
                }

                return _epicVideoSoundManager;
            }
        }

        private bool IsUsingVideoDemoMode() {
            // The demo flag counts only when the DemoVideo application property exists and is
            // true; without a running WPF application, or with the property unset, this returns
            // false.
            if (Application.Current != null && Application.Current.Properties["DemoVideo"] != null && (bool) Application.Current.Properties["DemoVideo"]) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the union of the sound lists of every output device chosen for the patient. An
        /// unregistered patient, or one with no matching devices, gets an empty list; in demo mode
        /// the full AllPotentialSounds list is returned as is.
        /// </summary>
        public List<PrerecordedSoundEntry> GetPrerecordedSounds(PatientIdentification patient, VideoSoundDestinations destinations, VideoSoundDeviceType preferredVideoSoundDestination)
        {
            //first determine what output devices are currently connected, except on the soundcache
            //if the soundcache contains those sounds, return the soundcache contents

            var outputDeviceIDs = GetPlayOnceSoundOutputDevices(patient, destinations, preferredVideoSoundDestination);
            var returnList = new List<PrerecordedSoundEntry>();

            // The device lookup above runs even in demo mode, but its result is not used here.
            if (IsUsingVideoDemoMode()) {
                return AllPotentialSounds;
            }

            lock (_soundCache)
            {
                foreach (var outputDevice in outputDeviceIDs)
                {
                    // The cache is keyed by device ID only, so the first patient to ask for a
                    // device decides what is cached for it until ClearDevices runs.
                    if (!_soundCache.ContainsKey(outputDevice))
                    {
                        _soundCache[outputDevice] = GetPrerecordedSoundsForDevice(patient, outputDevice);
                    }

                    // Union drops duplicate entries, so a sound supported by two devices is listed
                    // once.
                    returnList = returnList.Union(_soundCache[outputDevice]).ToList();
                }

                return returnList;
            }
        }

        private List<PrerecordedSoundEntry> GetPrerecordedSoundsForDevice(PatientIdentification patient, string deviceID)
        {
            lock (_transmissionCurrentState)
            {
                // if patient is not registered use an empty list to get the default sounds.
                if (!_transmissionCurrentState.ContainsKey(patient))
                {
                    return new List<PrerecordedSoundEntry>();
                }

                // Returns an empty list, which is then cached, when the patient has no device with
                // this ID.
                if (!_transmissionCurrentState[patient].HasDevicesThatMatch(deviceID))
                {
                    return new List<PrerecordedSoundEntry>();
                }

                return _transmissionCurrentState[patient].GetSupportedSounds(AllPotentialSounds, deviceID);
            }
        }

        /// <summary>
        /// An explicit Speaker or Bedside destination overrides the preferred device type; for any
        /// other destination value the caller's preference is passed through.
        /// </summary>
        private List<string> GetPlayOnceSoundOutputDevices(PatientIdentification patient, VideoSoundDestinations destinations, VideoSoundDeviceType preferredVideoSoundDestination)
        {
            if (destinations == VideoSoundDestinations.Speaker)
            {
                preferredVideoSoundDestination = VideoSoundDeviceType.Speaker;
            }
            else if (destinations == VideoSoundDestinations.Bedside)
            {
                preferredVideoSoundDestination = VideoSoundDeviceType.Bedside;
            }

            var results = new List<string>();

            lock (_transmissionCurrentState)
            {
                // if patient is not registered use an empty list to get the default sounds.
                if (!_transmissionCurrentState.ContainsKey(patient))
                {
                    return results;
                }

                if (!_transmissionCurrentState[patient].HasDevicesThatMatch(destinations))
                {
                    return results;
                }

                return _transmissionCurrentState[patient].GetPlaySoundOnceOutputDeviceIDs(destinations, preferredVideoSoundDestination);
            }
        }

        /// <summary>
        /// Returns false with a message instead of throwing. The checks run in order: registration,
        /// then whether voice or sound is already going out at the destination, then matching
        /// devices, so a patient who is transmitting gets the "already transmitting" message first.
        /// </summary>
        public bool TryStartPlayingSoundOnce(PatientIdentification patient, VideoSoundDestinations destinations, VideoSoundDeviceType preferredVideoSoundDestination, string soundToPlay, PlaySoundCallback playSoundCallback, out string errorMessage)
        {
            if (destinations == VideoSoundDestinations.Speaker)
            {
                preferredVideoSoundDestination = VideoSoundDeviceType.Speaker;
            }
            else if (destinations == VideoSoundDestinations.Bedside)
            {
                preferredVideoSoundDestination = VideoSoundDeviceType.Bedside;
            }

            //when we are noting sounds when demoing video, we simulate sending sound, we'd want to be carefull to not do this for sound files
            //that wont work outside the actual video demo machine.
            if (IsUsingVideoDemoMode()) {
                // Demo mode reports success through the callback without touching any device, and
                // feature usage is not recorded.
                playSoundCallback?.Invoke(true, soundToPlay, string.Empty);
                errorMessage = string.Empty;
                return true;
            }

            lock (_transmissionCurrentState)
            {
                if (!_transmissionCurrentState.ContainsKey(patient))
                {
                    errorMessage = "Sound output devices not registered. Unable to send sound.";
                    return false;
                }

                // skip if the requested destination is transmitting voice.  Let's not disturb that
                if (_transmissionCurrentState[patient].IsTransmittingAtAnyDestination(destinations))
                {
                    errorMessage = "This device is already transmitting audio. Unable to send sound.";
                    return false;
                }

                if (!_transmissionCurrentState[patient].HasDevicesThatMatch(destinations))
                {
                    errorMessage = "Sound output devices not registered. Unable to send sound.";
                    return false;
                }

                _transmissionCurrentState[patient].PlaySoundOnce(destinations, preferredVideoSoundDestination, soundToPlay, playSoundCallback);
                errorMessage = string.Empty;

                // Usage is recorded only after the sound has been handed to the patient state.
                SoundManagerFactory.FeatureTrack("340801");
                
                return true;
            }
        }

        /// <summary>
        /// Returns false if the patient is unregistered or has no speaker. Whether the speaker was
        /// already transmitting is read before voice starts, because the alarm audio status is only
        /// changed when that was already true.
        /// </summary>
        public bool StartTransmittingVoice(PatientIdentification patient)
        {
            lock (_transmissionCurrentState)
            {
                if (!_transmissionCurrentState.ContainsKey(patient))
                {
                    return false;
                }

                if (!_transmissionCurrentState[patient].HasDevicesThatMatch(VideoSoundDestinations.Speaker))
                {
                    return false;
                }

                bool audioCurrentlyStopped = false;
                if (_transmissionCurrentState[patient].IsTransmittingAtAnyDestination(VideoSoundDestinations.Speaker))
                {
                    audioCurrentlyStopped = true;
                }

                _transmissionCurrentState[patient].StartTransmittingVoice();

                // if audible alarms were on, update this patient as no longer having audible alarms.
                if (audioCurrentlyStopped)
                {
                    SoundManagerFactory.UpdateAlarmAudioStatus(patient, false);
                }

                return true;
            }
        }

        /// <summary>
        /// Alarm audio is marked audible again only when the speaker is still transmitting after
        /// voice stops.
        /// </summary>
        public bool StopTransmittingVoice(PatientIdentification patient)
        {
            lock (_transmissionCurrentState)
            {
                if (!_transmissionCurrentState.ContainsKey(patient))
                {
                    return false;
                }

                if (!_transmissionCurrentState[patient].HasDevicesThatMatch(VideoSoundDestinations.Speaker))
                {
                    return false;
                }

                _transmissionCurrentState[patient].StopTransmittingVoice();

                // Update the patient to note if we are still transmitting at a destination
                if (_transmissionCurrentState[patient].IsTransmittingAtAnyDestination(VideoSoundDestinations.Speaker))
                {
                    SoundManagerFactory.UpdateAlarmAudioStatus(patient, true);
                }
                return true;
            }
        }

        /// <summary>
        /// Repeating playback on speaker and bedside together. It is refused only when both
        /// destinations are already transmitting; if just one is busy, the state is still asked to
        /// start.
        /// </summary>
        public bool TryStartDeviceTransmitting(PatientIdentification patient, string soundToPlay, TimeSpan repeatFrequency, PlaySoundCallback playSoundResponseCallback, out string errorMessage)
        {
            lock (_transmissionCurrentState)
            {
                if (!_transmissionCurrentState.ContainsKey(patient))
                {
                    errorMessage = "Sound output devices not registered. Unable to send sound.";
                    return false;
                }

                // skip if we are already transmitting
                if (_transmissionCurrentState[patient].IsTransmittingAtAllDestinations(VideoSoundDestinations.Speaker | VideoSoundDestinations.Bedside))
                {
                    errorMessage = "This device is already transmitting audio. Unable to send sound.";
                    return false;
                } 
                
                if (!_transmissionCurrentState[patient].HasDevicesThatMatch(VideoSoundDestinations.Speaker | VideoSoundDestinations.Bedside))
                {
                    errorMessage = "Sound output devices not registered. Unable to send sound.";
                    return false;
                }

                _transmissionCurrentState[patient].StartTransmit(soundToPlay, repeatFrequency, playSoundResponseCallback);
                errorMessage = string.Empty;

                // This counts repeated playback, separately from single plays.
                SoundManagerFactory.FeatureTrack("340800");

                return true;
            }
        }

        public void StopTransmitting(PatientIdentification patient)
        {
            lock (_transmissionCurrentState)
            {
                if (_transmissionCurrentState.ContainsKey(patient))
                {
                    _transmissionCurrentState[patient].StopTransmit();
                }
            }
        }

        /// <summary>
        /// Adds the patient on first use. Each registration of a bedside device records usage,
        /// including repeat registrations of the same device.
        /// </summary>
        public void RegisterDeviceWithPatient(PatientIdentification patient, VideoSoundDeviceType type, string deviceID, VideoManagerSoundPlayer soundPlayer)
        {
            lock (_transmissionCurrentState)
            {
                // if patient is not registered add them
                if (!_transmissionCurrentState.ContainsKey(patient))
                {
                    _transmissionCurrentState[patient] = new SoundManagerPatientState(SoundManagerFactory.CreateSoundManagerDeviceFactory, patient);
                }

                if (type == VideoSoundDeviceType.Bedside)
                {
                    SoundManagerFactory.FeatureTrack("340802");
                }
                
                _transmissionCurrentState[patient].RegisterDevice(type, deviceID, soundPlayer);
            }
        }

        /// <summary>
        /// Speaker usage is recorded whenever the list is non-empty, so repeated syncs are counted
        /// again.
        /// </summary>
        public void SyncSpeakerSoundPlayers(PatientIdentification patient, List<VideoManagerSoundPlayer> speakerSoundPlayers) {
            lock (_transmissionCurrentState) {
                // if patient is not registered add them
                if (!_transmissionCurrentState.ContainsKey(patient)) {
                    _transmissionCurrentState[patient] = new SoundManagerPatientState(SoundManagerFactory.CreateSoundManagerDeviceFactory, patient);
                }

                _transmissionCurrentState[patient].SyncSpeakerSoundPlayers(speakerSoundPlayers);

                if (speakerSoundPlayers.Count > 0) {
                    SoundManagerFactory.FeatureTrack("340802");
                }
            }
        }

        public void UnregisterDeviceWithPatient(PatientIdentification patient, string deviceID)
        {
            lock (_transmissionCurrentState)
            {
                if (_transmissionCurrentState.ContainsKey(patient))
                {
                    _transmissionCurrentState[patient].UnregisterDevice(deviceID);
                }
            }
        }

        /// <summary>
        /// Returns false without subscribing when the patient has no state yet, so callers must
        /// register a device first.
        /// </summary>
        public bool SubscribeToDeviceChanges(PatientIdentification patient, Action<List<string>, List<string>> devicesChanged)
        {
            lock (_transmissionCurrentState)
            {
                // if patient is not registered we can't get the static list.
                if (!_transmissionCurrentState.ContainsKey(patient))
                {
                    return false;
                }
            
                // subscribe to the event for future updates.
                _transmissionCurrentState[patient].DevicesChanged += devicesChanged;

                return true;
            }
        }

        public void UnSubscribeToDeviceChanges(PatientIdentification patient, Action<List<string>, List<string>> devicesChanged)
        {
            lock (_transmissionCurrentState)
            {
                // if patient is not registered we can't unsubscribe.
                if (!_transmissionCurrentState.ContainsKey(patient))
                {
                    return;
                }

                // unsubscribe to future updates.
                _transmissionCurrentState[patient].DevicesChanged -= devicesChanged;
            }
        }

        /// <summary>
        /// A null patient returns false before the demo check, so even demo mode reports no device
        /// for null.
        /// </summary>
        public bool HasAudioOutputDevice(PatientIdentification patient)
        {
            if (patient == null)
            {
                return false;
            }

            // we treat the demo as always having a device
            if (IsUsingVideoDemoMode()) {
                return true;
            }

            lock (_transmissionCurrentState)
            {
                // if patient is not registered return false
                if (!_transmissionCurrentState.ContainsKey(patient))
                {
                    return false;
                }

                if (_transmissionCurrentState[patient].HasDevicesThatMatch(VideoSoundDestinations.Bedside | VideoSoundDestinations.Speaker))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Each patient state is cleared before the dictionary is emptied. The sound cache is
        /// cleared afterwards under its own lock, so for a moment other threads can still read old
        /// cached sounds.
        /// </summary>
        public void ClearDevices()
        {
            lock(_transmissionCurrentState) {
                foreach (var patient in _transmissionCurrentState.Keys)
                {
                    _transmissionCurrentState[patient]?.ClearSlate();
                }
                _transmissionCurrentState.Clear();
            }

            lock (_soundCache) {
                _soundCache.Clear();
            }
        }
    }

    internal class DefaultVideoSoundManagerFactory : IVideoSoundManagerFactory {
        public ISoundManagerDeviceFactory CreateSoundManagerDeviceFactory() {
            return new DefaultSoundManagerDeviceFactory();
        }

        public void UpdateAlarmAudioStatus(PatientIdentification patient, bool newStatus) {
            // The alarm may not exist for this patient, in which case no update is made.
            var alarm = RemoteRoomAlarmTracker.Instance.GetRemoteRoomAlarm(patient);
            alarm?.UpdateAudibleStatus(newStatus);
        }

        public void FeatureTrack(string metricID) {
            Services.FeatureTracking.Store(metricID, 1);
        }
    }
}
