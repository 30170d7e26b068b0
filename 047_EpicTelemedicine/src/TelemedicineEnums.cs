// The values the server and the services (Services, TelemedUtils, Vidyo.Services) compare.
namespace Epic.Telemedicine
{
    /// <summary>
    /// Device.CameraType values the services branch on; same numbers as CameraType.
    /// </summary>
    public enum DeviceCameraTypes
    {
        Vidyo = 5,
        HardEndpoint = 8
    }

    /// <summary>
    /// Device.SpecialType of a device that is no camera; follows SpecialType's values.
    /// </summary>
    public enum DeviceSpecialTypes
    {
        ScreeningQuestionnaire = 5
    }

    public enum ParticipantStatusType
    {
        Inactive = 0,
        NoParticipants,
        InWaitingRoom,
        NoShow,
        PrivacyLink,
        VirtualVisitComplete
    }

    /// <summary>
    /// Values of the Status of a service response.
    /// </summary>
    public static class TeleServiceCallStatus
    {
        public const int Fail = 0;
        public const int Success = 1;
    }
}

namespace Epic.Telemedicine.Enums
{
    public enum VendorType
    {
        VIDYO = 1
    }
}
