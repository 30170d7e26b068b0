/*
 * Bundles an error event code with a text message so that video and audio error handlers can
 * switch on the code.
 */
using System.Web;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class ErrorObject
    {
        public string ErrorMsg { get; set; }
        public Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.ErrorEvent ErrorCode { get; set; }

        /// <summary>
        /// Stores the code and message exactly as given; neither is checked.
        /// </summary>
        public ErrorObject(Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.ErrorEvent code, string message)
        {
            ErrorCode = code;
            ErrorMsg = message;
        }
    }
}
