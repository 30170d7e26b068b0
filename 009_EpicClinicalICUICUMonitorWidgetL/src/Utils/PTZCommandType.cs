/*
 * Lists pan-tilt-zoom camera commands: position queries, absolute moves, and dynamic moves with
 * matching stops, with None as 0 and default.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils
{
    internal enum PTZCommandType
    {
        None,
        QueryPanTiltPosition,
        QueryZoomPosition,
        PanTiltByAbsoluteAmount,
        PanTiltToAbsolutePosition,
        ZoomToAbsolutePosition,
        DynamicPanTilt,
        DynamicZoom,
        DynamicPanTiltStop,
        DynamicZoomStop,
    }
}
