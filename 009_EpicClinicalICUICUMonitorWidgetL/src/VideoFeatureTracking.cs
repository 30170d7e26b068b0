/*
 * Metric numbers for video feature tracking. The members are not listed in numeric order, so each
 * member's meaning rests only on its explicit value and not on its position in the list.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    /// <summary>
    /// Metric identifiers used for video feature tracking
    /// </summary>
    internal enum VideoFeatureTracking
    {
        AxisCamera = 34653,
        VidyoCamera = 34654,
        DCALCamera = 34859,
        MultipleRemoteCameras = 34656,
        MultipleLocalCameras = 34657,
        SwitchRemoteCamera = 34658,
        SwitchLocalCamera = 34659,
        LocalCamera = 34660,
        Doorbell = 34661,
        AutoPTZ = 34662,
        PresetPositions = 34663,
        ToolbarInWatchList = 34856,
        AxisECALCamera = 348590
    }
}
