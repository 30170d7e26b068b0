/*
 * Workflow kinds. The first four are fixed at 0 to 3, and DataRefresh onward count up from 4 to
 * MonitorNative at 9.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Utilities {

    public enum WorkflowType {
        PatientLoad = 0,
        PatientRefresh = 1,
        AccordionLoad = 2,
        AccordionPopup = 3,
        DataRefresh,
        ICUMonitor,
        ImagingWorkflow,
        LabsWorkflow,
        LayoutInfoManager,
        MonitorNative
    }
}
