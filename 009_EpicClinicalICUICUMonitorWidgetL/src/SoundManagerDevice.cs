using System;
using System.Collections.Generic;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;


namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Periodically transmits a specified sound.
    /// </summary>
    internal class SoundManagerDevice
    {
        /// <summary>
        /// Factory to enable unit testing on a background thread.
        /// </summary>
        private ISoundManagerDeviceFactory SoundManagerDeviceFactory { get; set; }

        /// <summary>
        /// Facilitates synthesizing speech and other sounds.
        /// </summary>
        private VideoManagerSoundPlayer SoundPlayer { get; set; }

        /// <summary>
        /// ID of this device.
        /// </summary>
        public string DeviceID { get; private set; }

        /// <summary>
        /// The device type.
        /// </summary>
        public VideoSoundDeviceType DeviceType { get; private set; }

        /// <summary>
        /// Unique identifier of the sound to play.
        /// </summary>
        private string SoundToPlay { get; set; }

        /// <summary>
        /// Delegate for playing a predefined sound.
        /// </summary>
        private PlaySoundCallback PlaySoundCallback { get; set; }

        /// <summary>
        /// Indicates whether or not the device is playing something.
        /// This applies to both Play Sound Once and Start Transmitting.
        /// </summary>
        public bool IsTransmitting { get; private set; }

        /// <summary>
        /// Indicates whether or not the device is transmitting repeated sound, not including speech.
        /// </summary>
        internal bool IsTransmittingSound { get; private set; }

        /// <summary>
        /// The interval at which to decide whether sound should be played.
        /// </summary>
        private TimeSpan? RepeatFrequency { get; set; }

        /// <summary>
        /// Indicates whether or not the repeated sound should play again when the intercom ends.
        /// Used to restore the repeated sound to the same state it was in before the intercom started.
        /// </summary>
        private bool ShouldRestartSoundWhenVoiceEnds { get; set; }


        /// <summary>
        /// Constructor with all fields required up-front.
        /// </summary>
        /// <param name="soundManagerDeviceFactory">Factory to enable unit testing on a background thread.</param>
        /// <param name="type">The device type.</param>
        /// <param name="deviceID">ID of this device.</param>
        /// <param name="soundPlayer">Player for prerecorded sounds and speech.</param>
        public SoundManagerDevice(
            ISoundManagerDeviceFactory soundManagerDeviceFactory,
            VideoSoundDeviceType type,
            string deviceID,
            VideoManagerSoundPlayer soundPlayer)
        {
            // The factory holds the one repeat job for this device, so each device needs its own
            // factory instance; sharing one would let a device stop another device's repeat.
            SoundManagerDeviceFactory = soundManagerDeviceFactory;
            DeviceType = type;
            DeviceID = deviceID;
            SoundPlayer = soundPlayer;

            // A new device starts idle; nothing plays until PlaySoundOnce or StartTransmitting is
            // called.
            IsTransmitting = false;
            IsTransmittingSound = false;
        }


        /// <summary>
        /// Gets whether or not this device matches the device ID specified.
        /// </summary>
        /// <param name="deviceID">ID to check against.</param>
        /// <returns>True if this device matches the device ID provided.</returns>
        public bool MatchesDevice(string deviceID)
        {
            // Ordinal, case-sensitive comparison; a null ID matches only a device registered with
            // a null ID.
            return DeviceID == deviceID;
        }


        /// <summary>
        /// Gets whether or not this device matches one of the destinations specified.
        /// </summary>
        /// <param name="destination">Destination(s) to match and their preferences.</param>
        /// <returns>True if this device matches one of the destinations provided.</returns>
        public bool MatchesDevice(VideoSoundDestinations destination)
        {
            switch (destination)
            {
                case VideoSoundDestinations.VideoOnly:
                    // VideoOnly maps to PhysicalPreferred devices, the room speakers reached
                    // through the video path.
                    return DeviceType == VideoSoundDeviceType.PhysicalPreferred;
                case VideoSoundDestinations.LocalOnly:
                    return DeviceType == VideoSoundDeviceType.LocalPreferred;
                case VideoSoundDestinations.VideoOrLocal:
                    // Any device type added later matches none of these destinations until it is
                    // listed here.
                    return DeviceType == VideoSoundDeviceType.PhysicalPreferred || DeviceType == VideoSoundDeviceType.LocalPreferred;
                default:
                    return false;
            }
        }


        /// <summary>
        /// Gets whether or not this device matches one of the destinations specified.
        /// </summary>
        /// <param name="destination">Destination(s) to match and their preferences.</param>
        /// <returns>True if this device matches one of the destinations provided.</returns>
        public bool MatchesDevice(VideoSoundDeviceType destination)
        {
            switch (destination)
            {
                case VideoSoundDeviceType.PhysicalPreferred:
                    return DeviceType == VideoSoundDeviceType.PhysicalPreferred;
                case VideoSoundDeviceType.LocalPreferred:
                    return DeviceType == VideoSoundDeviceType.LocalPreferred;
                // Only the two known types can match; any other value matches no device.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Gets sounds only applicable to this device.
        /// </summary>
        /// <param name="allSounds">List of all possible sounds before filtering.</param>
        /// <returns>Filtered list of sounds applicable to this device.</returns>
        public List<PrerecordedSoundEntry> GetSupportedSounds(List<PrerecordedSoundEntry> allSounds)
        {
            // Filtering is left to the player's delegate, which receives the player's own state; a
            // null delegate throws here.
            return SoundPlayer.GetSupportedSounds(allSounds, SoundPlayer.CurrentState);
        }


        /// <summary>
        /// Plays the specified sound once.
        /// </summary>
        /// <param name="soundToPlay">Sound to start transmitting.</param>
        /// <param name="playSoundCallback">Callback to execute when sound starts/stops.</param>
        public void PlaySoundOnce(
            string soundToPlay,
            PlaySoundCallback playSoundCallback)
        {
            // A one-off play does not touch IsTransmitting or the repeat job, so it can overlap a
            // running repeat on the same device.
            RunPlaySound(new PlaySoundContext
            {
                SoundPlayer = SoundPlayer,
                soundToPlay = soundToPlay,
                PlaySoundCallback = playSoundCallback
            });
        }


        /// <summary>
        /// Starts transmitting a sound at a specified interval.
        /// </summary>
        /// <param name="soundToPlay">Sound to start transmitting.</param>
        /// <param name="repeatFrequency">Interval at which to transmit the sound.</param>
        /// <param name="playSoundCallback">Callback to execute when sound starts/stops.</param>
        public void StartTransmitting(
            string soundToPlay,
            TimeSpan repeatFrequency,
            PlaySoundCallback playSoundCallback)
        {
            // The previous repeat job must be ended first, because the factory keeps only one job
            // key and starting another would lose the handle to the old one.
            StopBackgroundJob();

            IsTransmitting = true;
            IsTransmittingSound = true;
            // These values are kept so StopTransmittingVoice can restart the same repeat after the
            // intercom.
            RepeatFrequency = repeatFrequency;
            SoundToPlay = soundToPlay;
            PlaySoundCallback = playSoundCallback;

            // Play the sound immediately.
            RunPlaySound(new PlaySoundContext
            {
                SoundPlayer = SoundPlayer,
                soundToPlay = soundToPlay,
                PlaySoundCallback = playSoundCallback
            });
            
            // The job waits one interval before its first run, so with a 30 second frequency the
            // sound plays at 0, 30, 60 seconds and so on.
            SoundManagerDeviceFactory.StartRepeatedTransmit(repeatFrequency, SoundPlayer, soundToPlay, playSoundCallback);
        }

        
        /// <summary>
        /// Stops transmitting sound.
        /// </summary>
        public void StopTransmitting()
        {
            // Stopping the job only ends the repetition; a sound already handed to the player is
            // not cut off. A device in voice mode keeps transmitting its voice and only drops the
            // repeat it would have resumed when the voice ends.
            StopBackgroundJob();
            IsTransmitting = IsTransmitting && !IsTransmittingSound;
            IsTransmittingSound = false;
            ShouldRestartSoundWhenVoiceEnds = false;
        }


        /// <summary>
        /// Starts transmitting voice.
        /// </summary>
        public void StartTransmittingVoice()
        {
            // This must be read before IsTransmittingSound is cleared below, or the restart
            // decision would always be false.
            ShouldRestartSoundWhenVoiceEnds = IsTransmittingSound;

            StopBackgroundJob();

            // IsTransmitting stays true while speaking so destination checks still report the
            // device as busy.
            IsTransmitting = true;
            IsTransmittingSound = false;
        }


        /// <summary>
        /// Stops transmitting voice and restarts sound, if necessary.
        /// </summary>
        public void StopTransmittingVoice()
        {
            IsTransmitting = false;

            // Only a repeat that was running when the voice started is resumed; one-off sounds are
            // not replayed.
            if (ShouldRestartSoundWhenVoiceEnds)
            {
                // RepeatFrequency is always set when the flag is true, because the flag can only
                // be true after StartTransmitting ran.
                StartTransmitting(SoundToPlay, RepeatFrequency.Value, PlaySoundCallback);
                // Cleared after the restart so a second StopTransmittingVoice without a new voice
                // start does not restart again.
                ShouldRestartSoundWhenVoiceEnds = false;
            }
        }


        /// <summary>
        /// Stops the repeated transmission job.
        /// </summary>
        private void StopBackgroundJob()
        {
            // Safe to call when no job is running; the factory ignores a missing job key.
            SoundManagerDeviceFactory.StopRepeatedTransmit();
        }


        /// <summary>
        /// Separate static method for sound-playing background thread.
        /// Enables unit testing.
        /// </summary>
        /// <param name="context">PlaySoundContext</param>
        /// <returns>Result provided to shutdown callback. Always null for this scenario since there's no data to provide.</returns>
        internal static object RunPlaySound(object context)
        {
            // The parameter is typed object because the background job manager passes its input as
            // object.
            PlaySoundContext playSoundContext = context as PlaySoundContext;
            if (playSoundContext == null)
            {
                throw new System.ArgumentException("Token object must be a PlaySoundContext.");
            }
            // Checked up front so a missing player, state or delegate fails with a clear argument
            // error instead of a null reference inside the job.
            if (playSoundContext.SoundPlayer == null || playSoundContext.SoundPlayer.CurrentState == null || playSoundContext.SoundPlayer.PlaySound == null)
            {
                throw new System.ArgumentException("Missing state or action required to play a sound.");
            }

            playSoundContext.SoundPlayer.PlaySound(playSoundContext.SoundPlayer.CurrentState, playSoundContext.soundToPlay, playSoundContext.PlaySoundCallback);

            // The job manager expects a result; nothing is returned to it.
            return null;
        }

        /// <summary>
        /// Contains all data required to play a sound.
        /// </summary>
        internal class PlaySoundContext
        {
            public VideoManagerSoundPlayer SoundPlayer { get; set; }
            public string soundToPlay { get; set; }
            public PlaySoundCallback PlaySoundCallback { get; set; }
        }
    }
}
