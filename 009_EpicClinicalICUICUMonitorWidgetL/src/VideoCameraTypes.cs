// The camera type codes the video library compares a camera's
// CoercedCameraType with, and the display classes VideoControlMap looks up by the name of a
// camera type. The numbers are those the code compares with (1 Axis, 3 Flash, 8 Vidyo room,
// 10 web view); the others are chosen apart from them.
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.VDCameraTypes
{
    public enum CameraType
    {
        Generic = 0,
        AxisVideoDisplay = 1,
        FlashVideoDisplay = 3,
        VidyoWebcam = 5,
        USB = 6,
        DivaExternal = 7,
        VidyoRoom = 8,
        WebVideoDisplay = 10,
    }
}

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>Camera type codes as numbers, compared as text with CoercedCameraType.</summary>
    public static class CameraTypeEnum
    {
        public const int Axis = 1;
    }

    /// <summary>Camera types of the conference service's ICU monitor cameras.</summary>
    public enum CONFSERVICE_ICUMON_CAMERA_TYPE
    {
        SINGLE = 1,
        DIRECT = 2,
    }

    /// <summary>Holds the role a Flash-era video session's auth ticket is for.</summary>
    public class FlashVideoDisplay
    {
        public enum RoleType
        {
            Publisher,
            Subscriber,
        }
    }
}
