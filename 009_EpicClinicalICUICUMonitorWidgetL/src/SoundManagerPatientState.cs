using System;
using System.Collections.Generic;
using System.Linq;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Sound manager patient state to manage all the devices attached to that patient.
    /// </summary>
    internal class SoundManagerPatientState
    {
        /// <summary>
        /// Raised with the added and removed device IDs when the list of devices changes.
        /// </summary>
        public event Action<List<string>, List<string>> DevicesChanged;

        /// <summary>
        /// Lock object for thread-safety.
        /// </summary>
        private readonly object stateLock = new object();

        /// <summary>
        /// Factory to enable unit testing on a background thread.
        /// </summary>
        private Func<ISoundManagerDeviceFactory> CreateSoundManagerDeviceFactory { get; set; }

        /// <summary>
        /// All devices attached to the device's patient.
        /// </summary>
        private List<SoundManagerDevice> Devices = new List<SoundManagerDevice>();

        /// <summary>
        /// Patient to which these devices belong.
        /// </summary>
        public PatientIdentification Patient { get; private set; }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="createSoundManagerDeviceFactory">Factory to enable unit testing on a background thread.</param>
        /// <param name="patient">Patient to which these devices belong.</param>
        public SoundManagerPatientState(
            Func<ISoundManagerDeviceFactory> createSoundManagerDeviceFactory,
            PatientIdentification patient)
        {
            // The factory delegate is called once per registered device so each device gets its
            // own repeat job holder.
            CreateSoundManagerDeviceFactory = createSoundManagerDeviceFactory;
            Patient = patient;
        }


        /// <summary>
        /// Registers a device for sound during video.
        /// </summary>
        /// <param name="type">Device type.</param>
        /// <param name="deviceID">Unique ID identifying device.</param>
        /// <param name="soundPlayer">Player for prerecorded sounds and speech.</param>
        /// <returns>True if device was registered.</returns>
        public bool RegisterDevice(VideoSoundDeviceType type, string deviceID, VideoManagerSoundPlayer soundPlayer)
        {
            lock (stateLock)
            {
                // Don't register a device without a name.
                if (string.IsNullOrEmpty(deviceID))
                {
                    // Null or empty IDs are refused because device lookup and removal go by ID.
                    return false;
                }
                // Don't register a device that already exists.
                else if (DeviceExists(deviceID))
                {
                    // Duplicates are refused, keeping each ID unique in Devices; FindDevice
                    // returns the first match only.
                    return false;
                }

                SoundManagerDevice newDevice = new SoundManagerDevice(CreateSoundManagerDeviceFactory(), type, deviceID, soundPlayer);
                Devices.Add(newDevice);

                // The event is raised while the lock is held, so a handler that calls back into
                // this object on another thread would block.
                if (DevicesChanged != null)
                {
                    DevicesChanged(new List<string>() {deviceID}, new List<string>());
                }

                return true;
            }
        }


        /// <summary>
        /// Syncs a specified set of speaker players with what is currently registered.
        /// Speaker players that are found within what is currently registered are left as is.
        /// Any speaker players not found within what is currently registered are unregistered.
        /// Any speaker players that are found and not yet registered are registered.
        /// </summary>
        /// <param name="speakerPlayers">The list of speaker players to sync with what is currently registered.</param>
        public void SyncSpeakerSoundPlayers(List<VideoManagerSoundPlayer> speakerPlayers)
        {
            List<string> addedDeviceIDs = new List<string>();
            List<string> removedDeviceIDs = new List<string>();

            lock (stateLock)
            {
                // Generate a set of IDs from the supplied speaker sound players
                List<string> speakerPlayerIds = new List<string>();
                // A null list throws here; an empty list unregisters every LocalPreferred device.
                foreach (VideoManagerSoundPlayer soundPlayer in speakerPlayers)
                {
                    // IDs are collected for every supplied player, including ones already
                    // registered, so those are kept by the removal pass below.
                    speakerPlayerIds.Add(soundPlayer.DeviceID);

                    // Register any players that haven't been registered yet
                    if (!DeviceExists(soundPlayer.DeviceID))
                    {
                        // Synced speakers are always registered as LocalPreferred, whatever type
                        // they were meant to have.
                        SoundManagerDevice newDevice = new SoundManagerDevice(CreateSoundManagerDeviceFactory(), VideoSoundDeviceType.LocalPreferred, soundPlayer.DeviceID, soundPlayer);
                        Devices.Add(newDevice);
                        addedDeviceIDs.Add(soundPlayer.DeviceID);
                    }
                }

                // Unregister any registered speakers that aren't in the list of speaker IDs
                for (int index = Devices.Count - 1; index >= 0; index--)
                {
                    SoundManagerDevice device = Devices[index];
                    // Only LocalPreferred devices are managed by the sync; devices of other types
                    // are never removed here.
                    if (device.DeviceType == VideoSoundDeviceType.LocalPreferred)
                    {
                        if (!speakerPlayerIds.Contains(device.DeviceID))
                        {
                            // Repeats are stopped before removal so no background job outlives its
                            // device.
                            if (device.IsTransmittingSound)
                            {
                                device.StopTransmitting();
                            }

                            removedDeviceIDs.Add(device.DeviceID);
                            Devices.RemoveAt(index);
                        }
                    }
                }
            }

            // Notify that the list has changed
            if ((addedDeviceIDs.Count > 0 || removedDeviceIDs.Count > 0) && (DevicesChanged != null))
            {
                DevicesChanged(addedDeviceIDs, removedDeviceIDs);
            }
        }


        /// <summary>
        /// Clears the slate for when the popup is shown.
        /// The popup is allowed to stay open after launch (particularly to support insecure provisioning).
        /// This means that some devices may continue transmitting even though the Video Manager is the only one displaying the indicators.
        /// We need to stop all play sound or sound repeat operations whenever we show the popup.
        /// StopTransmit doesn't have the right effect because that knows it shouldn't turn video off.
        /// </summary>
        public void ClearSlate()
        {
            // Unlike the other members, this removes devices without
            // raising DevicesChanged.
            lock (stateLock)
            {
                for (int index = Devices.Count - 1; index >= 0; index--)
                {
                    SoundManagerDevice device = Devices[index];
                    if (device.IsTransmittingSound)
                    {
                        device.StopTransmitting();
                    }

                    Devices.RemoveAt(index);
                }
            }
        }


        /// <summary>
        /// Unregisters a device for sound during video.
        /// </summary>
        /// <param name="deviceID">Unique ID identifying device.</param>
        /// <returns>True if device was unregistered.</returns>
        public bool UnregisterDevice(string deviceID)
        {
            lock (stateLock)
            {
                if (string.IsNullOrEmpty(deviceID))
                {
                    return false;
                }

                // Lookup is by exact ID; an unknown ID returns false and leaves the list
                // unchanged.
                SoundManagerDevice foundDevice = FindDevice(deviceID);
                if (foundDevice == null)
                {
                    return false;
                }

                if (foundDevice.IsTransmittingSound)
                {
                    foundDevice.StopTransmitting();
                }

                Devices.Remove(foundDevice);
                if (DevicesChanged != null)
                {
                    DevicesChanged(new List<string>(), new List<string> {deviceID});
                }

                return true;
            }
        }

        /// <summary>
        /// Determines if a device exists or not.
        /// Assumes that LOCK is taken so that state doesn't modify mid-operation.
        /// </summary>
        /// <param name="deviceID">ID of the device to check.</param>
        /// <returns>True if the device exists and has already been registered.</returns>
        private bool DeviceExists(string deviceID)
        {
            return FindDevice(deviceID) != null;
        }


        /// <summary>
        /// Finds a device.
        /// Assumes that LOCK is taken so that state doesn't modify mid-operation.
        /// </summary>
        /// <param name="deviceID">ID of the device to check.</param>
        /// <returns>The device if found; otherwise null.</returns>
        private SoundManagerDevice FindDevice(string deviceID)
        {
            foreach (SoundManagerDevice device in Devices)
            {
                // Assumes no registered device has a null ID; RegisterDevice refuses null IDs, and
                // the sync path passes player IDs through unchecked.
                if (device.DeviceID.Equals(deviceID))
                {
                    return device;
                }
            }

            return null;
        }


        /// <summary>
        /// Determines if any of the specified destinations are currently transmitting sound at the moment.
        /// </summary>
        /// <param name="destinations">Destinations to check.</param>
        /// <returns>True if the destinations are currently transmitting.</returns>
        public bool IsTransmittingAtAnyDestination(VideoSoundDestinations destinations)
        {
            lock (stateLock)
            {
                foreach (SoundManagerDevice device in Devices)
                {
                    // A device counts as transmitting during voice as well as during a repeat.
                    if (device.MatchesDevice(destinations) && device.IsTransmitting)
                    {
                        return true;
                    }
                }

                return false;
            }
        }


        /// <summary>
        /// Determines if all of the specified destinations transmitting sound at the moment.
        /// </summary>
        /// <param name="destinations">Destinations to check.</param>
        /// <returns>True if the matching devices are currently transmitting sound.</returns>
        public bool IsTransmittingAtAllDestinations(VideoSoundDestinations destinations)
        {
            lock (stateLock)
            {
                // Tracks whether any device matched, so an empty match set returns false rather
                // than true.
                bool foundMatchingDevice = false;

                foreach (SoundManagerDevice device in Devices)
                {
                    if (device.MatchesDevice(destinations))
                    {
                        if (!device.IsTransmitting)
                        {
                            return false;
                        }
                        else
                        {
                            foundMatchingDevice = true;
                        }
                    }
                }

                return foundMatchingDevice;
            }
        }


        /// <summary>
        /// Determines if any of the registered devices match the specified destinations.
        /// </summary>
        /// <param name="destinations">Destinations to check.</param>
        /// <returns>True if the destinations are currently registered.</returns>
        public bool HasDevicesThatMatch(VideoSoundDestinations destinations)
        {
            lock (stateLock)
            {
                foreach (SoundManagerDevice device in Devices)
                {
                    if (device.MatchesDevice(destinations))
                    {
                        return true;
                    }
                }

                return false;
            }
        }


        /// <summary>
        /// Determines if any of the registered devices match the specified device ID.
        /// </summary>
        /// <param name="deviceID">Device ID to check.</param>
        /// <returns>True if the device ID is currently registered.</returns>
        public bool HasDevicesThatMatch(string deviceID)
        {
            lock (stateLock)
            {
                foreach (SoundManagerDevice device in Devices)
                {
                    if (device.MatchesDevice(deviceID))
                    {
                        return true;
                    }
                }

                return false;
            }
        }


        /// <summary>
        /// Gets the sound list of a specific device only.
        /// </summary>
        /// <param name="allSounds">List of all possible sounds before filtering.</param>
        /// <param name="deviceID">Specific device to get.</param>
        /// <returns>Sound list if the device is found; otherwise an empty list.</returns>
        public List<PrerecordedSoundEntry> GetSupportedSounds(List<PrerecordedSoundEntry> allSounds, string deviceID)
        {
            lock (stateLock)
            {
                // The first device with the ID is used; IDs are kept unique by registration.
                foreach (SoundManagerDevice device in Devices)
                {
                    if (device.MatchesDevice(deviceID))
                    {
                        return device.GetSupportedSounds(allSounds);
                    }
                }

                return new List<PrerecordedSoundEntry>();
            }
        }

        
        /// <summary>
        /// Starts transmitting a sound at a specified interval.
        /// </summary>
        /// <param name="soundToPlay">Unique identifier of the sound to play.</param>
        /// <param name="repeatFrequency">The interval at which to play the sound.</param>
        /// <param name="playSoundCallback">Delegate to call in order to play the sound.</param>
        public void StartTransmit(
            string soundToPlay,
            TimeSpan repeatFrequency,
            PlaySoundCallback playSoundCallback)
        {
            lock (stateLock)
            {
                // Start network devices before physical devices/speakers.
                // This provides time for the network device to provision a sound player
                // so that the speaker sound doesn't get chopped off.
                // NOTE: If more "destination types" are implemented in the future, this logic will need to be expanded.
                bool startedNetworkDevice = false;
                // Every LocalPreferred device starts its repeat; physical devices are left silent
                // whenever any local device exists.
                foreach (SoundManagerDevice device in Devices)
                {
                    if (device.MatchesDevice(VideoSoundDeviceType.LocalPreferred))
                    {
                        device.StartTransmitting(soundToPlay, repeatFrequency, playSoundCallback);
                        startedNetworkDevice = true;
                    }
                }

                // Physical speakers are used only as a fallback when no local device is
                // registered.
                if (!startedNetworkDevice)
                {
                    // There are no network destinations. Alert speakers.
                    foreach (SoundManagerDevice device in Devices)
                    {
                        if (device.MatchesDevice(VideoSoundDeviceType.PhysicalPreferred))
                        {
                            device.StartTransmitting(soundToPlay, repeatFrequency, playSoundCallback);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Stops transmitting all sounds/speakers at the network-patient's destinations.
        /// This means the patient-room speakers don't stop sound transmitting, because the provider and patient may still be together in the room speaking to each other via the room speakers.
        /// </summary>
        public void StopTransmit()
        {
            lock (stateLock)
            {
                foreach (SoundManagerDevice device in Devices)
                {
                    // Every device with a running repeat is stopped, including PhysicalPreferred
                    // ones; a device in voice mode keeps its voice but no longer resumes its
                    // repeat when the voice ends.
                    if (device.IsTransmitting)
                    {
                        device.StopTransmitting();
                    }
                }
            }
        }


        /// <summary>
        /// Starts transmitting voice.
        /// </summary>
        public void StartTransmittingVoice()
        {
            lock (stateLock)
            {
                foreach (SoundManagerDevice device in Devices)
                {
                    // Only PhysicalPreferred devices pause for the intercom; local devices keep
                    // their repeat running.
                    if (device.MatchesDevice(VideoSoundDeviceType.PhysicalPreferred))
                    {
                        device.StartTransmittingVoice();
                    }
                }
            }
        }


        /// <summary>
        /// Stops transmitting voice.
        /// </summary>
        public void StopTransmittingVoice()
        {
            lock (stateLock)
            {
                foreach (SoundManagerDevice device in Devices)
                {
                    // Each physical device resumes only the repeat it had when the voice started.
                    if (device.MatchesDevice(VideoSoundDeviceType.PhysicalPreferred))
                    {
                        device.StopTransmittingVoice();
                    }
                }
            }
        }


        /// <summary>
        /// Gets the device IDs for playing a sound once.
        /// </summary>
        /// <param name="destinations">Destination(s).</param>
        /// <param name="preferredVideoSoundDestination">The preferred destination.</param>
        /// <returns>List of device IDs appropriate for where to play the sound.</returns>
        public List<string> GetPlaySoundOnceOutputDeviceIDs(VideoSoundDestinations destinations, VideoSoundDeviceType preferredVideoSoundDestination)
        {
            lock (stateLock)
            {
                List<string> playSoundOnceOutputDeviceIDs = new List<string>();

                List<SoundManagerDevice> playSoundOnceDestinations = GetPlaySoundOnceOutputDevices(destinations, preferredVideoSoundDestination);
                // GetPlaySoundOnceOutputDevices never returns null, so this check only guards
                // against future changes.
                if (playSoundOnceDestinations != null)
                {
                    foreach (SoundManagerDevice destination in playSoundOnceDestinations)
                    {
                        playSoundOnceOutputDeviceIDs.Add(destination.DeviceID);
                    }
                }

                return playSoundOnceOutputDeviceIDs;
            }
        }

        /// <summary>
        /// Plays the desired sound once through the requested destination(s).
        /// </summary>
        /// <param name="destinations">Destination(s).</param>
        /// <param name="preferredVideoSoundDestination">The preferred destination.</param>
        /// <param name="soundToPlay">Sound to play.</param>
        /// <param name="playSoundCallback">Callback to call when the sound starts and stops.</param>
        public void PlaySoundOnce(
            VideoSoundDestinations destinations,
            VideoSoundDeviceType preferredVideoSoundDestination,
            string soundToPlay,
            PlaySoundCallback playSoundCallback)
        {
            lock (stateLock)
            {
                List<SoundManagerDevice> playSoundOnceDestinations = GetPlaySoundOnceOutputDevices(destinations, preferredVideoSoundDestination);
                if (playSoundOnceDestinations != null)
                {
                    foreach (SoundManagerDevice destination in playSoundOnceDestinations)
                    {
                        destination.PlaySoundOnce(soundToPlay, playSoundCallback);
                    }
                }
            }
        }


        /// <summary>
        /// Gets the devices for playing a sound once.
        /// </summary>
        /// <param name="destinations">Destination(s).</param>
        /// <param name="preferredVideoSoundDestination">The preferred destination.</param>
        /// <returns>List of sound manager devices appropriate for where to play the sound.</returns>
        private List<SoundManagerDevice> GetPlaySoundOnceOutputDevices(VideoSoundDestinations destinations, VideoSoundDeviceType preferredVideoSoundDestination)
        {
            // The lock is re-entrant for the same thread, so callers already holding it can call
            // this.
            lock (stateLock)
            {
                List<SoundManagerDevice> validDestinations = new List<SoundManagerDevice>();
                List<SoundManagerDevice> preferredDestinations = new List<SoundManagerDevice>();

                foreach (SoundManagerDevice destination in Devices)
                {
                    if (destination.MatchesDevice(destinations))
                    {
                        // Example: VideoOrLocal with LocalPreferred preferred, and one local and
                        // two physical devices, returns only the local device; with no local
                        // device, it returns the two physical ones.
                        if (destination.MatchesDevice(preferredVideoSoundDestination))
                        {
                            preferredDestinations.Add(destination);
                        }
                        else
                        {
                            validDestinations.Add(destination);
                        }
                    }
                }

                // Preferred devices replace, not join, the other matching devices; the list is
                // empty when nothing matches.
                if (preferredDestinations.Count > 0)
                {
                    return preferredDestinations;
                }

                return validDestinations;
            }
        }
    }
}
