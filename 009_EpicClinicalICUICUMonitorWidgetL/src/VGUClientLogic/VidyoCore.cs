// Written from VidyoVideoDisplay: the display's wrapper over the Vidyo client.
using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    internal class VidyoCore
    {
    }
}
