namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels
{
    using System;
    using System.Collections.Generic;
    using Epic.Clinical.ICU.ServiceObjects;

    /// <summary>
    /// Interface for objects which provide services for the play sounds with video activity.
    /// </summary>
    public interface IPlaySoundsWithVideo
    {
        /// <summary>
        /// Attempts to start a device, if one is available, from which we can transmit sound and video.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="soundToPlay">The sound players should play when the video is accepted.</param>
        /// <param name="repeatFrequency">The frequency at which to repeat the sound.</param>
        /// <param name="callbackForPlaySoundResponse">
        /// The delegate called when the devices reports back on the status of the PlaySound.
        /// </param>
        /// <param name="errorMessage">receives the error message if one occurs.</param>
        /// <returns>true if successful, false on error.</returns>
        bool TryStartDeviceTransmitting(PatientIdentification patient, string soundToPlay, TimeSpan repeatFrequency, PlaySoundCallback callbackForPlaySoundResponse, out string errorMessage);

        /// <summary>
        /// Stops device from responding.
        /// </summary>
        /// <param name="patient">The patient.</param>
        void StopTransmitting(PatientIdentification patient);

        /// <summary>
        /// Subscribes to devices changed.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="devicesChanged">The devices changed.</param>
        /// <returns>true if subscription successful, false if error.</returns>
        bool SubscribeToDeviceChanges(PatientIdentification patient, Action<List<string>, List<string>> devicesChanged);

        /// <summary>
        /// Unsubscribes to device changes.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="devicesChanged">The devices changed.</param>
        void UnSubscribeToDeviceChanges(PatientIdentification patient, Action<List<string>, List<string>> devicesChanged);

        /// <summary>
        /// Determines whether the specified patient has audio output device.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <returns>true if at least one device has audio output device, false otherwise.</returns>
        bool HasAudioOutputDevice(PatientIdentification patient);
    }

    /// <summary>The delegate for the response of the POST SoundInfo, which happens via Remote HE Bot </summary>
    /// <param name="success">Success response from Remote HE Bot</param>
    /// <param name="nameOfSound">Sound that was recently played</param>
    /// <param name="errorMessage">Error text (if any)</param>
    public delegate void PlaySoundCallback(bool success, string nameOfSound, string errorMessage);
}
