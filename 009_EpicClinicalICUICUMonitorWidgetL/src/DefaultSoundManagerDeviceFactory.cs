using System;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Default wrapper for SoundManagerDevice. Provides an interface-friendly
    /// way to test SoundManagerDevice using a background thread.
    /// </summary>
    internal class DefaultSoundManagerDeviceFactory : ISoundManagerDeviceFactory
    {
        /// <summary>
        /// Background job to run the sound repeatedly at the interval.
        /// </summary>
        private ScheduledBackgroundJobKey _soundRepeatJobKey;

        /// <summary>
        /// Stops the repeated transmit job.
        /// </summary>
        public void StopRepeatedTransmit()
        {
            // A null key means no job is running, so repeated stop calls do nothing.
            if (_soundRepeatJobKey != null)
            {
                ScheduledBackgroundJobManager.Instance.EndJob(_soundRepeatJobKey, false);
                // Clearing the key keeps a later stop from ending a job that is already gone.
                _soundRepeatJobKey = null;
            }
        }

        /// <summary>
        /// Starts the repeated transmit job.
        /// </summary>
        /// <param name="repeatFrequency">Frequency at which to repeat play sound.</param>
        /// <param name="soundPlayer">Sound player to transmit sound through.</param>
        /// <param name="soundToPlay">Sound to transmit.</param>
        /// <param name="playSoundCallback">Callback to execute when sound transmit starts/stops.</param>
        public void StartRepeatedTransmit(TimeSpan repeatFrequency, VideoManagerSoundPlayer soundPlayer, string soundToPlay, PlaySoundCallback playSoundCallback)
        {
            // A new context is captured here, so later changes to the device's sound or callback
            // do not reach a running job; only a restart picks them up.
            _soundRepeatJobKey = ScheduledBackgroundJobManager.Instance.AddJob(new CreateScheduledBackgroundJobArgs
            {
                ExecutionInterval = repeatFrequency,
                RunMethod = SoundManagerDevice.RunPlaySound,
                InputObject = new SoundManagerDevice.PlaySoundContext
                {
                    SoundPlayer = soundPlayer,
                    soundToPlay = soundToPlay,
                    PlaySoundCallback = playSoundCallback
                }
            });
        }
    }
}
