/*
 * Defines call status, error, hardware fault, join refusal, operating system and browser codes
 * that are sent or stored as integers.
 */
namespace Epic.Telemedicine
{
    public enum CallStatus
    {
        Fail = 0,
        Success,
        Other
    }

    /// <summary>
    /// The values are powers of two, so a combined value such as 3 decodes to camera plus
    /// microphone failure.
    /// </summary>
    public enum HardwareStatus
    {
        NoError = 0,
        CameraFailure = 1,
        MicrophoneFailure = 2,
        SpeakerFailure = 4
    }

    /// <summary>
    /// Implicit values run from 0 to 12, 13 is skipped, then come 14, 15 and
    /// CannotFindConfigurationDevice at 16; requests cast these into ErrorID.
    /// </summary>
    public enum ErrorType
    {
        NoError = 0,
        TelemedError,
        DeviceNotFound,
        SetConnectionStatusError,
        RoomError,
        MemberError,
        StreamStatusError,
        PatientAlreadyConnected,
        AppointmentNotAvailableToJoin,
        VidyoHangupError,
        UnknownCameraType,
        MyChartWebMissingSharedKey,
        InvalidMyChartWebSharedKey,
        VidyoInviteRemoteUserError = 14,
        VidyoDisconnectRemoteUserError = 15,
        CannotFindConfigurationDevice
    }

    public enum CannotJoinVideoVisitReason
    {
        CanJoin = 0,
        OutsideTimeWindow = 1,
        ECheckInRequired = 2,
        ConferenceFull = 3,
        HasDenyJoiningVisitSecurityPoint = 4,
        RulePreventingJoiningVideoVisit = 5
    }

    /// <summary>
    /// Shares its name with System.OperatingSystem; inside Epic.Telemedicine, lookup finds this
    /// enum first.
    /// </summary>
    public enum OperatingSystem
    {        
        Windows = 1,
        Mac,
        Linux,
        Android,
        IOS,
        Other
    }

    
    public enum Browser
    {
        Chrome = 1,
        Edge,
        Safari,
        FireFox,
        IE,
        Other
    }
}
