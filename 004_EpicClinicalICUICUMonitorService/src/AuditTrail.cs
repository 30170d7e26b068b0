using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Builds audit requests for viewed patients and sends them on one shared background queue, so
    /// callers never wait on the server.
    /// </summary>
    public class AuditTrail
    {
        /// <summary>
        /// One queue shared by every caller for the process lifetime; it is created in the static
        /// constructor.
        /// </summary>
        private static WorkQueueProcessor<CommandExecutionWorkUnit> _workQueue;

        /// <summary>
        /// Audit throws KeyNotFoundException for any module not listed here, so new
        /// AuditTrailModuleEnum values need an entry.
        /// </summary>
        private static Dictionary<AuditTrailModuleEnum, string> EventDescriptorMap = new Dictionary<AuditTrailModuleEnum, string>
        {
            {AuditTrailModuleEnum.EpicMonitor, "EPIC_MONITOR"},
            {AuditTrailModuleEnum.NursesStation, "EPIC_MONITOR_NURSE_STATION"},
            {AuditTrailModuleEnum.WatchList, "EPIC_MONITOR_WATCH_LIST"},
            {AuditTrailModuleEnum.EpicMonitorVideo, "EPIC_MONITOR_VIDEO"},
            {AuditTrailModuleEnum.EpicMonitorAccordion, "EPIC_MONITOR_ACCORDION"},
            {AuditTrailModuleEnum.EpicMonitorResultDetail, "EPIC_MONITOR_RESULT_DETAIL"},
            {AuditTrailModuleEnum.EpicMonitorProcedureDetail, "EPIC_MONITOR_PROCEDURE_DETAIL"},
            {AuditTrailModuleEnum.WaveformsOpenCaptureWindow, "EPIC_MONITOR_WAVEFORMS_OPEN_CAPTURE"},
            {AuditTrailModuleEnum.WaveformsSaveCapture, "EPIC_MONITOR_WAVEFORMS_CAPTURE_SAVE"},
            {AuditTrailModuleEnum.WaveformsOpenStripView, "EPIC_MONITOR_WAVEFORMS_OPEN_STRIP"},
            {AuditTrailModuleEnum.WaveformsOpenStripAnnotate, "EPIC_MONITOR_WAVEFORMS_OPEN_TO_ANNOTATE"},
            {AuditTrailModuleEnum.WaveformsSaveAnnotation, "EPIC_MONITOR_WAVEFORMS_SAVE_ANNOTATION"},
            {AuditTrailModuleEnum.VisualizationTooltip, "EPIC_MONITOR_VISUALIZATION_TOOLTIP"}
        };

        static AuditTrail() 
        {
            _workQueue = new WorkQueueProcessor<CommandExecutionWorkUnit>();
            // Without this handler, failures on the background queue would go unreported.
            _workQueue.UnhandledExceptionDuringQueueProcessing += LogUnhandledWorkQueueException;
        }

        private static void LogUnhandledWorkQueueException(string name, Exception exception)
        {
            // we want to wrap the exception inside another but we can't throw it up the
            // stack as it then gets lost on the background thread.  So here we push it on
            // to the UI thread.
            MonitorUtilities.PushToUIThread<object>(x => { WrapException(name, exception); }, null);
        }

        private static void WrapException(string name, Exception exception)
        {
            // Keeps the original exception as InnerException so its stack trace survives the
            // thread hop.
            throw new Exception("AuditTrail had an unhandled exception on a background thread while processing " + name, exception);
        }


        /// <summary>
        /// Generates a list of AuditedPatient from PatientListEntries.  Catches exceptions.
        /// </summary>
        /// <param name="patients">A list of patients to generate a list of AuditedPatients from.</param>
        /// <returns>A list of AuditedPatients.</returns>
        public static List<AuditedPatient> GetPatientsFromPatientListEntries(IList<PatientListEntry> patients)
        {
            var result = new List<AuditedPatient>();

            // Null entries and entries without a PatientID are skipped, so the result can be
            // shorter than the input or empty.
            foreach (var patient in patients)
            {
                if (patient != null && !string.IsNullOrEmpty(patient.PatientID))
                {
                    result.Add(new AuditedPatient(patient.PatientIdentifier));
                }
            }

            return result;
        }
        
        /// <summary>
        /// This method will make a call to the audit trail and log all
        /// who saw what mnemonics.
        /// </summary>
        /// <param name="patientList">List of patient IDs and CSNs to log</param>
        /// <param name="mnemonics">List of mnemonics to log</param>
        public static void Audit(AuditTrailModuleEnum module, List<AuditedPatient> patientList, List<AuditEventMnemonic> mnemonics)
        {
            // An empty list sends nothing; a null patientList or mnemonics throws.
            if (patientList.Count < 1)
            {
                return;
            }

            var requestBuilder = new StringBuilder();

            requestBuilder.Append("EventDescriptor=").Append(EventDescriptorMap[module]);
            // The doubled braces keep {0} and {1} as literal placeholders for BuildCommandRequest
            // to fill from the object array, in this order: patients, then mnemonics.
            requestBuilder.Append("^").Append("PatientList={{0}}");
            requestBuilder.Append("^").Append("Mnemonics={{1}}");

            object ecfRequest = ServiceLayer.Instance.BuildCommandRequest("AuditTrail", requestBuilder.ToString(), new object[] { patientList.ToArray(), mnemonics.ToArray() }, null);
            ServiceExecutionArgs serviceExecutionArgs = new ServiceExecutionArgs()
            {
                Identifier = "AuditTrail",
                RequestObject = ecfRequest,
                ScreenIdentifier = string.Empty,
                MaintainServiceObject = false
            };

           
            // Queued rather than executed here, so an audit failure never reaches the caller and
            // shows up only through LogUnhandledWorkQueueException.
            _workQueue.Enqueue(string.Empty, new CommandExecutionWorkUnit() { CommandArguments = serviceExecutionArgs, WorkflowContext = "Audit Trail" });
        }

        /// <summary>
        /// This method should be called when "logging in" to the monitor.
        /// </summary>
        public static void StartAuditSession()
        {
            // Failures are logged as warnings and swallowed so login continues even if the audit
            // session cannot start.
            try
            {
                ServiceLayer.Instance.ExecuteCommand("StartAuditSession", string.Empty, string.Empty);
            }
            catch (Exception ex)
            {
                MessageLogging.Log("Error occurred during audit session start.", ex.ToString(), System.Diagnostics.TraceEventType.Warning, false);
            }
        }

        /// <summary>
        /// This method should be called when "logging off" of the monitor.
        /// </summary>
        public static void EndAuditSession()
        {
            // Swallowed like StartAuditSession so logoff or reconnect is never blocked by
            // auditing.
            try
            {
                ServiceLayer.Instance.ExecuteCommand("EndAuditSession", string.Empty, string.Empty);
            }
            catch (Exception ex)
            {
                MessageLogging.Log("Error occurred during audit session end.", ex.ToString(), System.Diagnostics.TraceEventType.Warning, false);
            }
        }

    }
}
