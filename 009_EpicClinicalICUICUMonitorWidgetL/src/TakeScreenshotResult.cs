/*
 * Serializable result holding one flag that tells whether a screenshot succeeded.
 */
using Epic.Clinical.ICU.ICUMonitor.Logging;
using System;
using System.Security.Principal;
using System.Web;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    [Serializable]
    internal class TakeScreenshotResult
    {
        public bool Success { get; set; }
    }

}
