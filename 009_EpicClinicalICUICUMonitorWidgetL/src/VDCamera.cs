// Written from its callers: a camera (or other video device) of the video library.
using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class VDCamera
    {
    }
}
