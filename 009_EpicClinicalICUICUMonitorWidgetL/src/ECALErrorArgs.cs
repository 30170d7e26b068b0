/*
 * Plain payload pairing an error message with its ECALErrorType category.
 */
namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class ECALErrorArgs
    {
        public string Message { get; set; }
        public ECALErrorType ErrorType { get; set; }
    }
}
