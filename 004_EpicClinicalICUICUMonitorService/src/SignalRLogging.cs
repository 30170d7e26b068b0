using Epic.Clinical.ICU.ICUMonitor.Logging;
using DorroRio.Services.SignalR;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// All the logging classes related to SignalR for use with message and workflow logging subsystem
    /// </summary>
    public static class SignalRLogging
    {
        /// <summary>
        /// Used to start timing some workflow for logging purposes
        /// </summary>
        /// <param name="workflow">Workflow to identify in workflow log</param>
        public static void LogWorkflowStart(string workflow)
        {
            // Starting a workflow that is already running first closes it and logs its elapsed
            // time, so a restart never leaves a stopwatch running.
            LogWorkflowEnd(workflow);

            WorkflowLogRequest workflowLogRequest = new WorkflowLogRequest()
            {
                ID = string.Empty,
                Workflow = workflow
            };

            WorkflowLogging.Log(workflowLogRequest);
            // Assigning through the indexer adds the entry or replaces it.
            _stopwatchesForCurrentWorkflows[workflow] = Stopwatch.StartNew();
        }

        /// <summary>
        /// Used to end logging for an ongoing workflow
        /// </summary>
        /// <param name="workflow">Workflow to make the final logging call for</param>
        public static void LogWorkflowEnd(string workflow)
        {
            if (_stopwatchesForCurrentWorkflows.ContainsKey(workflow))
            {
                // The entry is set to null after ending, so a second end call for the same
                // workflow logs nothing.
                if (_stopwatchesForCurrentWorkflows[workflow]?.IsRunning ?? false)
                {
                    _stopwatchesForCurrentWorkflows[workflow].Stop();

                    // ClientExecutionTime is whole seconds by integer division. For example, 1999
                    // ms gives 1, and anything under 1000 ms gives 0.
                    WorkflowLogRequest stopWorkflowLogRequest = new WorkflowLogRequest()
                    {
                        ID = string.Empty,
                        Workflow = workflow,
                        ClientExecutionTime = _stopwatchesForCurrentWorkflows[workflow].ElapsedMilliseconds / 1000
                    };

                    WorkflowLogging.Log(stopWorkflowLogRequest);
                    WorkflowLogging.EndLog(string.Empty, workflow);
                    _stopwatchesForCurrentWorkflows[workflow] = null;
                }
            }
        }

        /// <summary>
        /// Generic message logging for SignalR modules
        /// </summary>
        /// <param name="severity">Message severity</param>
        /// <param name="type">Log entry type</param>
        /// <param name="message">Message to log</param>
        public static void Log(TraceEventType severity, LogEntryType type, string message)
        {
            MessageLogging.Log(message, severity, type, LOGGING_SUBTYPE, false);
        }

        /// <summary>
        /// Generic message logging for SignalR modules
        /// </summary>
        /// <param name="step">Step in the process related to this log event</param>
        /// <param name="message">Message to log</param>
        public static void LogEvent(string step, string message)
        {
            Log(TraceEventType.Verbose, LogEntryType.Information, $"{step} - {message}");
        }

        /// <summary>
        /// Generic error logging for SignalR modules
        /// </summary>
        /// <param name="step">Step in the process related to this log event</param>
        /// <param name="message">Message to log</param>
        public static void LogError(string step, string message)
        {
            // Errors are logged at Verbose severity too. Only the entry type marks them as errors.
            Log(TraceEventType.Verbose, LogEntryType.Error, $"{step} - {message}");
        }

        /// <summary>
        /// Used to log messages from Interconnect
        /// </summary>
        /// <param name="loggingContext">Details about the logging message to produce</param>
        public static void LogExternalMessage(LoggingContext loggingContext)
        {
            // A null context is ignored without logging anything.
            if (loggingContext != null)
            {
                string logMessage = $"{nameof(LogExternalMessage)} - {Enum.GetName(typeof(Verbosity), loggingContext.VerbosityLevel)}: {loggingContext.Message}";

                // Only the Error verbosity becomes an error entry. Every other level is logged as
                // information.
                if (loggingContext.VerbosityLevel == Verbosity.Error)
                {
                    Log(TraceEventType.Verbose, LogEntryType.Error, logMessage);
                }
                else
                {
                    Log(TraceEventType.Verbose, LogEntryType.Information, logMessage);
                }
            }
        }

        /// <summary>
        /// Dictionary of stopwatches for current workflows by name of workflow
        /// </summary>
        private static Dictionary<string, Stopwatch> _stopwatchesForCurrentWorkflows = new Dictionary<string, Stopwatch>();

        /// <summary>
        /// Log subtype used to distinguish SignalR message logging entries in the ICU Monitor log files
        /// </summary>
        public static string LOGGING_SUBTYPE = "SignalR";

        /// <summary>
        /// Workflow identifier for general startup workflow methods
        /// </summary>
        public static string WORKFLOW_INITIALIZE = "SignalR Initialize";

        /// <summary>
        /// Workflow identifier for start connection workflow
        /// </summary>
        public static string WORKFLOW_START_CONNECTION = "SignalR Start Connection";

        /// <summary>
        /// Workflow identifier for stop connection workflow
        /// </summary>
        public static string WORKFLOW_STOP_CONNECTION = "SignalR Stop Connection";

        /// <summary>
        /// Workflow identifier for sync subscribe workflow
        /// </summary>
        public static string WORKFLOW_SUBSCRIBE_SYNC = "SignalR Subscribe Sync";

        /// <summary>
        /// Workflow identifier for async subscribe workflow
        /// </summary>
        public static string WORKFLOW_SUBSCRIBE_ASYNC = "SignalR Subscribe Async";

        /// <summary>
        /// Workflow identifier for sync unsubscribe workflow
        /// </summary>
        public static string WORKFLOW_UNSUBSCRIBE_SYNC = "SignalR Unsusbcribe Sync";

        /// <summary>
        /// Workflow identifier for async unsubscribe workflow
        /// </summary>
        public static string WORKFLOW_UNSUBSCRIBE_ASYNC = "SignalR Unsusbcribe Async";
    }
}
