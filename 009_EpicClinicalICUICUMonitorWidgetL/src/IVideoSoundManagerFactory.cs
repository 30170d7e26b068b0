namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Factory Method pattern.
    /// Retrieves inner factories for building objects (sound player, log manager)
    /// </summary>
    internal interface IVideoSoundManagerFactory
    {
        /// <summary>
        /// Determines the appropriate implementation of ISoundManagerDeivceFactory.
        /// </summary>
        /// <returns>The appropriate ISoundManagerDeviceFactory.</returns>
        ISoundManagerDeviceFactory CreateSoundManagerDeviceFactory();

        /// <summary>
        /// newStatus is the alarm audio state to record for the given patient.
        /// </summary>
        void UpdateAlarmAudioStatus(PatientIdentification patient, bool newStatus);

        /// <summary>
        /// metricID is passed as a string; VideoFeatureTracking values need converting before they
        /// are passed here.
        /// </summary>
        void FeatureTrack(string metricID);
    }
}
