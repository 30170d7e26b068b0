using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls.ViewModels
{
    /// <summary>
    /// Tells whether a patient's video feed is on screen (the video manager answers).
    /// </summary>
    public interface IFindPatientsWithVideo
    {
        bool PatientHasVideoFeedShown(PatientIdentification patient);
    }
}
