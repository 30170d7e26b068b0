/*
 * Enums for camera pan, tilt and zoom actions and directions; the direction values are explicit,
 * so pan and tilt both use 3 for Stop while zoom uses 0.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils
{
    internal enum PTZActionType
    {
        None,
        NavigateToPreset,
        GetInfoToSavePreset,
        PanTiltByAbsoluteAmount,
        BeginDynamicZoom,
        BeginDynamicPanTilt,
        EndDynamicMovement,
    }

    internal enum PanDirection
    {
        Left = 1,
        Right = 2,
        Stop = 3,
    }

    internal enum TiltDirection
    {
        Up = 1,
        Down = 2,
        Stop = 3,
    }

    internal enum ZoomDirection
    {
        Stop = 0,
        In = 2,
        Out = 3,
    }
}
