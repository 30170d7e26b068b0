// Written from VidyoPTZManager: VISCA camera commands (pan, tilt, zoom) sent through the video client.
using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils
{
    internal class PTZAction
    {
    }

    internal class VISCACommand
    {
    }
}
