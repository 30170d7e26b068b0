/*
 * Error codes for video events, with None at 0 and ClearError at 20; the two ECAL entries at 18
 * and 19 parallel the microphone and audio-output members of ECALErrorType.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Enum of Error Events
    /// </summary>
    public enum ErrorEvent
    {
        None = 0,
        AudioRecieveError = 1,
        AudioTransmitError = 2,
        AudioConflictError = 3, // error 3 has been deprecated.
        DoorbellError = 4,
        /// <summary>
        /// Values 5 to 9 have no member.
        /// </summary>
        VideoFailError = 10,
        ConfigError = 11,
        VideoSetupError = 12,
        UnableInviteConferenceError = 13,
        CameraRemovedError = 14,
        CouldNotReachCamera = 15,
        ReportNonFatalError = 16,
        PlaySoundError = 17,
        ECALUnableToUseMic = 18,
        ECALUnableToOutputAudio = 19,
        ClearError = 20
    }
}
