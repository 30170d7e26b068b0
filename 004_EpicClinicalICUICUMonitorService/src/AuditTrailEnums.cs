/*
 * Two enums of fixed integer codes for audit trail entries: one for the action taken and one for
 * the screen or feature where it was taken.
 */
using Epic.Clinical.ICU.ServiceObjects;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{    
    public enum AuditTrailActionEnum
    {      
        /// <summary>
        /// Numbering starts at 3, so the value 0 is not a named member.
        /// </summary>
        View = 3,
        Exit = 4        
    }

    public enum AuditTrailModuleEnum
    {
        EpicMonitor = 1,
        NursesStation = 2,
        WatchList = 3,
        EpicMonitorVideo = 4,
        EpicMonitorAccordion = 5,
        EpicMonitorResultDetail = 6,
        EpicMonitorProcedureDetail = 7,
        WaveformsOpenCaptureWindow = 8,
        WaveformsSaveCapture = 9,
        WaveformsOpenStripView = 10,
        WaveformsOpenStripAnnotate = 11,
        WaveformsSaveAnnotation = 12,
        VisualizationTooltip = 13,
        Monitor = 14
    }
}
