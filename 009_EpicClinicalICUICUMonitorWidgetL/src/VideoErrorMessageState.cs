/*
 * Kinds of video error message shown, with None at 0.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public enum VideoErrorMessageState
    {
        None = 0,
        Text = 1,
        CameraRemoved = 2,
        UnableToFindLocalCamera = 3
    }
}
