using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Logging
{
    /// <summary>
    /// We break dependences on Epic.Clinical.ICU.BedsideAPI by providing event handlers for pass-through logging with CaptureUtility
    /// </summary>
    public static class CaptureUtilityLogging
    {
        /// <summary>
        /// Because our Capture logging has a generic context string, a host can override the CaptureBegin event
        /// and specify the event code for eg. CaptureUtility.TimeBRStart().  The host should also then provide
        /// an implementation for CaptureEnd() that ends with the same event code.
        /// </summary>
        public static event EventHandler<CaptureEventArgs> CaptureBegin;

        /// <summary>
        /// When CaptureBegin is called, the host should override CaptureEnd
        /// and specify the event code as that for eg. CaptureUtility.TimeBREnd().
        /// </summary>
        public static event EventHandler<CaptureEventArgs> CaptureEnd;

        /// <summary>
        /// Events can be aborted via this event handler.
        /// The host should override with the appropriate CaptureAbort code,
        /// eg. if CaptureBegin's EventCode passed to Capture.EventBegin(bool, EventCode)
        /// EventCode.DeveloperReportBeginLog, then CaptureAbort should be Capture.EventAbort(EventCode.DeveloperReportAbortLog)
        /// </summary>
        public static event EventHandler<CaptureEventArgs> CaptureAbort;
        /// <summary>
        /// Raised by InactivateWorkflow with a null sender; handlers receive only the workflow
        /// type, screen ID and extra ID, never a WorkflowID.
        /// </summary>
        public static event EventHandler<CaptureEventArgs> WorkflowInactivate;

        /// <summary>
        /// Inactivate the active workflow miscellaneous.
        /// </summary>
        public static void InactivateWorkflow(WorkflowType type, string screenID, string extraID)
        {
            // With no subscriber this does nothing, so callers cannot tell whether anything was
            // inactivated.
            if (WorkflowInactivate != null)
            {
                CaptureEventArgs e = new CaptureEventArgs();
                e.Identifier = type;
                e.ScreenID = screenID;
                e.WorkflowSourceIdentifier = extraID;
                WorkflowInactivate(null, e);
            }
        }

        /// <summary>
        /// Starts a generic capture event.
        /// </summary>
        /// <returns>The workflow ID set by the handler, or -1 if no handler is attached.</returns>
        public static int StartCapture(WorkflowType identifier, string screenID, string captureIdentifier = "")
        {
            // The handler reports the workflow ID back by setting WorkflowID on the same args
            // object, so the object must be read after the event returns.
            if (CaptureBegin != null)
            {
                CaptureEventArgs e = new CaptureEventArgs();
                e.Identifier = identifier;
                e.ScreenID = screenID;
                e.WorkflowSourceIdentifier = captureIdentifier;
                CaptureBegin(null, e);

                // If no handler sets WorkflowID it stays at the int default of 0, which differs
                // from the -1 returned when nothing is attached.
                return e.WorkflowID;
            }

            // -1 means no host is listening; passing it on to EndCapture or AbortCapture is
            // harmless because those also do nothing without a handler.
            return -1;
        }

        /// <summary>
        /// Ends a generic capture event which MUST have been started with a specification to StartCapture().
        /// The workflowID should have been returned from StartCapture and duplicated here.
        /// </summary>
        public static void EndCapture(WorkflowType identifier, string screenID, int workflowID, string captureIdentifier = "")
        {
            // The caller must pass back the same identifier, screen ID and workflow ID used at
            // start so the host can pair the end with its begin.
            if (CaptureEnd != null)
                CaptureEnd(null, new CaptureEventArgs { Identifier = identifier, ScreenID = screenID, WorkflowID = workflowID, WorkflowSourceIdentifier = captureIdentifier });
        }

        /// <summary>
        /// Called to abort generic events.
        /// The workflowID should have been returned from StartCapture and duplicated here.
        /// </summary>
        public static void AbortCapture(WorkflowType identifier, string screenID, int workflowID)
        {
            // Unlike EndCapture, no WorkflowSourceIdentifier is sent here, so handlers see it as
            // null.
            if (CaptureAbort != null)
                CaptureAbort(null, new CaptureEventArgs { Identifier = identifier, ScreenID = screenID, WorkflowID = workflowID });
        }
    }

    /// <summary>
    /// Event argument for passthrough logging
    /// </summary>
    public class CaptureEventArgs : EventArgs
    {
        public CaptureEventArgs()
        {
        }

        /// <summary>
        /// This is returned directly to Epic's Capture class in order to identify the workflow during EventEnd and EventAbort
        /// </summary>
        public int WorkflowID { get; set; }

        public WorkflowType Identifier { get; set; }
        public string ScreenID { get; set; }
        /// <summary>
        /// Workflow Source Identifier is not always available (sometimes ScreenID is all you have), but generally we will have at least one.
        /// </summary>
        public string WorkflowSourceIdentifier { get; set; }

        /// <summary>
        /// Either part may be null and concatenates as empty, e.g. ScreenID "S1" with no source
        /// gives "S1|".
        /// </summary>
        public string LongIdentifier { get { return ScreenID + "|" + WorkflowSourceIdentifier; } }
    }
}
