using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

 

namespace Epic.Clinical.ICU.ICUMonitor.Logging
{
    /// <summary>
    /// This class provides some convenience methods for dealing with the duration performance logging that is handled in the Workflow class.
    /// It tracks what workflows are active for each key (Station ID, Document ID) and continues logging to the active workflow for that key unless explicitly changed by a call to SetActiveWorkflow.
    /// It also ensures that only a given module can log details about a given key.
    /// </summary>
    public static class WorkflowLogging
    {
        /// <summary>
        /// Blank ID used for logging events that are not directly doc specific
        /// </summary>
        public const string BlankID = " ";

        /// <summary>
        /// Collection of all the workflows that currently being logged.  We will have these in here until we have explicitly ended them.
        /// This allows us to do multiple calls in each in each workflow to log details for things like module code, database, or specific workflows
        /// </summary>
        private static Dictionary<string, Workflow> _workflows;

        /// <summary>
        /// Track what workflows are active currently.  
        /// The intent of this is allow modules to use this for logging without having to coordinate to get the workflow name passed through.
        /// Relies on two rules to work right:
        ///  1. Only one workflow (module) can be active for a key at any given time
        ///  2. Each module will explicitly call SetActiveWorkflow with a new workflow when ready to start using this track
        /// </summary>
        private static Dictionary<string, string> _active;

        /// <summary>
        /// Both dictionaries are created once for the process and only ever cleared entry by entry,
        /// so a workflow that is never ended stays in memory.
        /// </summary>
        static WorkflowLogging()
        {
            _workflows = new Dictionary<string, Workflow>();
            _active = new Dictionary<string, string>();
        }

        /// <summary>
        /// Log the metrics provided in a request.  Will also optionally end the workflow.
        /// If there is already a workflow running for the key, this will simply add the metrics to that one instead.
        /// Only the process (based on key) that ends the workflow will log it.
        /// </summary>
        /// <param name="logRequest"></param>
        public static void Log(WorkflowLogRequest logRequest)
        {
            if (logRequest == null)
                return;

            LogInternal(logRequest);
            // LogInternal runs first so this request's times are included in the entry the end
            // writes. DoNotEndWorkflow leaves the workflow open for more requests.
            if(logRequest.EndWorkflowChoice == EndWorkflowLogChoices.EndWorkflowInBackground ||
                logRequest.EndWorkflowChoice == EndWorkflowLogChoices.EndWorkflowNow)
            {
                // The ID is passed unmapped; every EndLog overload maps a null or empty ID to the
                // blank station key itself.
                WorkflowLogging.EndLog(logRequest.ID, logRequest.Workflow,
                    logRequest.EndWorkflowChoice == EndWorkflowLogChoices.EndWorkflowInBackground);
            }
        }

        /// <summary>
        /// Perform the log request without any ending of the workflow.  Useful if you need more details added after the workflow is complete.
        /// Will continue to log until you call the EndLog function.
        /// </summary>
        /// <param name="logRequest"></param>
        private static void LogInternal(WorkflowLogRequest logRequest)
        {
            if (logRequest == null)
                return;

            //This allows us to have some shared variabled that acts as the 'default' id if none if passed and we need direct access to the workflow dictionary
            string id = logRequest.ID;
            string workflow = logRequest.Workflow;

            //Blank ID gets mapped to Environment (Global) level workflow
            if (String.IsNullOrEmpty(id))
                id = " ";

            //If no workflow is passed, then we use the active workflow
            if (String.IsNullOrEmpty(workflow))
                _active.TryGetValue(id, out workflow);

            //Haven't recorded a valid workflow, no need to log this
            if (String.IsNullOrEmpty(workflow))
                return;

            //Locking so we can be safe about key access when enumerating in the SetActiveWorkflow
            lock (_workflows)
            {
                //See if we already had this workflow person if we need to add to one already in progress.  Should be used when we are getting multiple calls at once.  Create if not already existing.
                if (!_workflows.TryGetValue(id + "|" + workflow, out var w) || w == null)
                {
                    // The RTT descriptor is taken only from the request that creates the workflow;
                    // later requests for the same key do not change it.
                    w = new Workflow(workflow, id)
                    {
                        RTTDescriptor = logRequest.RTTDescriptor
                    };
                    // Start is logged once per instance, so repeated requests for a running
                    // workflow add times without another start entry.
                    MessageLogging.Log("--Start " + w.Description + "--", System.Diagnostics.TraceEventType.Verbose,
                        LogEntryType.Performance, "Workflow");
                    if (w.ShouldLogRTT)
                        PerformanceUtilities.PerformanceManager.Instance.DeclareWorkflowStep(w.ID, w.RTTDescriptor, logRequest.RTTAdditionalInformation);
                }

                // Times add up across every request until the workflow ends; a request with zero
                // values only ensures the workflow exists.
                w.Client += logRequest.ClientExecutionTime;
                w.Server += logRequest.ServerExecutionTime;
                w.Globals += logRequest.Globals;

                //Log specific event details that were passed in
                if (!String.IsNullOrEmpty(logRequest.Details))
                    w.AddDetails(logRequest.Details);

                // Writing back under the composite key "id|workflow" is needed for the newly
                // created case; an existing instance is simply stored again.
                _workflows[id + "|" + workflow] = w;

                //If this has an ID - we need to provide some support for doc-related logging to be visible at a station-workflow level
                if (int.TryParse(id, out var unusedInt) && _active.TryGetValue(WorkflowLogging.BlankID, out var stationWorkflow))
                {
                    // Reuses w for the station workflow; the document workflow has already been
                    // stored, so overwriting the local is harmless. No station entry is created if
                    // it is missing.
                    if (_workflows.TryGetValue(WorkflowLogging.BlankID + "|" + stationWorkflow, out w))
                    {
                        w.Client += logRequest.ClientExecutionTime;
                        w.Server += logRequest.ServerExecutionTime;
                        w.Globals += logRequest.Globals;
                        if (!String.IsNullOrEmpty(logRequest.Details))
                            w.AddDetails(logRequest.Details);
                    }
                }
            }

        }

        /// <summary>
        /// Allows the ability to change what workflow is currently being logged for a given key so we can show performance as distinct units.
        /// </summary>
        /// <param name="request"></param>
        public static void SetActiveWorkflow(SetActiveWorkflowRequest request)
        {
            // The request is used without a null check, so callers must always pass a request
            // object.
            string id = request.ID;

            //Blank ID gets mapped to Environment (Global) level workflow
            if (String.IsNullOrEmpty(id))
                id = " ";

            //Check to see what workflow is currently running and needs to end
            if (_active.TryGetValue(id, out var currentWorkflow) && !String.IsNullOrEmpty(currentWorkflow))
            {
                //If the current workflow is marked pending end, we can convert this to a continue of that existing one
                var w = GetWorkflow(id,currentWorkflow);
                // Continuing is allowed only for the same workflow name with an end still pending,
                // so a quick restart of that workflow keeps adding to one entry instead of logging
                // two short ones.
                if (request.AllowContinueOfExistingWorkflow && currentWorkflow == request.Workflow && w != null && w.HasPendingEnd)
                    w.HasPendingEnd = false;
                else //End the current workflow since we are now starting the next one
                    WorkflowLogging.EndLog(id, currentWorkflow);
            }

            // The active name changes only after the previous workflow has been ended, so its
            // entry is written before the new name takes over the key.
            lock (_active)
            {
                //Now start the new one
                if (!String.IsNullOrEmpty(request.Workflow))
                    _active[id] = request.Workflow;
                else
                    _active.Remove(id);
            }

            //Optionally begin logging workflow now
            if (!String.IsNullOrEmpty(request.Workflow))
                Log(new WorkflowLogRequest() { ID = id, Workflow = request.Workflow, RTTDescriptor = request.RTTDescriptor, RTTAdditionalInformation = request.RTTAdditionalInformation});

        }
        
        /// <summary>
        /// End logging of the workflow.  Will clear the existing workflow instance and log it as ended.
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="workflow"></param>
        public static void EndLog(string ID, Workflow workflow, string workflowKey)
        {
            if (String.IsNullOrEmpty(ID))
                ID = " ";

            if (workflow == null)
                return;

            // SetActiveWorkflow can clear HasPendingEnd to continue an existing workflow; when
            // that happened before this idle-priority callback ran, the queued end is dropped and
            // the workflow keeps collecting.
            if (!workflow.HasPendingEnd)
                return;

            if (String.IsNullOrEmpty(workflowKey))
                return;

            string key = ID + "|" + workflowKey;

            bool logWorkflow = false;
            lock (_workflows)
            {
                // The Workflow instance was captured when the background end was queued; comparing
                // by reference skips the log if that entry was already ended and replaced by a new
                // instance under the same key, so a newer workflow is never logged early.
                if (_workflows.ContainsKey(key) && _workflows[key] == workflow) //Be sure it is still in there
                {
                    MessageLogging.Log(workflow.ToString(), workflow.Details, System.Diagnostics.TraceEventType.Verbose,
                        LogEntryType.Performance, "Workflow");
                    if (workflow.ShouldLogRTT)
                        PerformanceUtilities.PerformanceManager.Instance.FinishWorkflowStep(workflow.ID);
                    _workflows.Remove(key);
                    logWorkflow = true;
                }
            }

            // The active entry is cleared only when this key still points to the ended name, so a
            // workflow set active meanwhile is kept.
            if (logWorkflow) //Clear out the active on so we don't continue collecting stuff new after we have logged it
            {
                lock (_active)
                {
                    if (_active.TryGetValue(ID, out var w) && w == workflowKey)
                    {
                        _active.Remove(ID);
                    }
                }
            }

        }

        /// <summary>
        /// Applies the same blank-ID and active-workflow fallback as LogInternal; returns null when
        /// no workflow name resolves or no instance is stored.
        /// </summary>
        private static Workflow GetWorkflow(string ID, string workflow)
        {
            //Blank ID gets mapped to Environment (Global) level workflow
            if (String.IsNullOrEmpty(ID))
                ID = " ";

            //If no workflow is passed, then we use the active workflow
            if (String.IsNullOrEmpty(workflow))
                _active.TryGetValue(ID, out workflow);

            //Haven't recorded a valid workflow, no need to log this
            if (String.IsNullOrEmpty(workflow))
                return null;

            //Locking so we can be safe about key access when enumerating in the SetActiveWorkflow
            lock (_workflows)
            {
                if (_workflows.TryGetValue(ID + "|" + workflow, out var w) && w != null)
                {
                    return w;
                }
            }

            return null;
        }
        /// <summary>
        /// Ends the log for the given context and workflow.  If no ID is given, the BlankID is used for processing.
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="workflow"></param>
        public static void EndLog(string ID, string workflow)
        {
            //Blank ID gets mapped to Environment (Global) level workflow
            if (String.IsNullOrEmpty(ID))
                ID = " ";

            //If no workflow is passed, then we use the active workflow
            if (String.IsNullOrEmpty(workflow))
                _active.TryGetValue(ID, out workflow);

            //Haven't recorded a valid workflow, no need to log this
            if (String.IsNullOrEmpty(workflow))
                return;

            //Locking so we can be safe about key access when enumerating in the SetActiveWorkflow
            lock (_workflows)
            {
                // If the workflow was never logged, nothing is written, but the active entry below
                // is still cleared when it matches.
                if(_workflows.TryGetValue(ID + "|" + workflow, out var w) && w != null)
                {
                    MessageLogging.Log(w.ToString(), w.Details, System.Diagnostics.TraceEventType.Verbose,
                        LogEntryType.Performance, "Workflow");
                    if (w.ShouldLogRTT)
                        PerformanceUtilities.PerformanceManager.Instance.FinishWorkflowStep(w.ID);
                    _workflows.Remove(ID + "|" + workflow);
                }
            }

            //Clear out the active on so we don't continue collecting stuff new after we have logged it
            lock (_active)
            {
                // Matching on the name keeps a different workflow that became active for this ID
                // from being removed.
                if (_active.TryGetValue(ID, out var w) && w == workflow)
                {
                    _active.Remove(ID);
                }
            }
        }



        /// <summary>
        /// Ends the log for the given context and workflow.  If no ID is given, the BlankID is used for processing.
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="workflow"></param>
        /// <param name="background">Indicates if we should append the call as background low priority request</param>
        public static void EndLog(string ID, string workflow, bool background)
        {
            if (background)
            {
                // Failures here, such as no current Application when running outside WPF, are
                // swallowed so a logging call never breaks the caller; in that case the workflow
                // is simply not ended.
                try
                {
                    // The instance is looked up now, not when the callback runs; if none exists w
                    // is null and the queued EndLog returns without doing anything.
                    if (String.IsNullOrEmpty(workflow))
                        _active.TryGetValue(String.IsNullOrEmpty(ID) ? BlankID : ID, out workflow);
                    var w = GetWorkflow(ID, workflow);
                    if (w != null)
                        w.HasPendingEnd = true;
                    // ApplicationIdle defers the end until the dispatcher has finished pending
                    // layout and input work, so time spent rendering the result is still added
                    // before the entry is written. The captured instance and key are passed so the
                    // later call can tell whether the workflow is still the same one.
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, 
                        new Action<string, Workflow,string>(WorkflowLogging.EndLog), ID, w, workflow); 
                }
                catch
                {
                }
            }
            else
            {
                // Ending now writes the entry at once, without the idle wait, so later UI work is
                // not counted.
                WorkflowLogging.EndLog(ID, workflow);
            }
        }
    }

    /// <summary>
    /// Controls whether a log request also ends its workflow, and if so whether immediately or in the background.
    /// </summary>
    public enum EndWorkflowLogChoices
    {
        /// <summary>
        /// Values are compared directly in Log; only the two end choices trigger EndLog.
        /// </summary>
        DoNotEndWorkflow = 0,
        EndWorkflowNow = 1,
        EndWorkflowInBackground = 2
    }

    /// <summary>
    /// Level of entry for a log message.  Will be used to determine what gets turned on/off for customers based on verbosity settings.
    /// </summary>
    public enum LogEntryType
    {
        Error = 0,     //An error has occurred.  this usually means that there is an unexpected exception, configuration, etc.
        ConfigError,   //A potential issue in local configuration, such as settings not in place
        Event,         //General events that should be logged to track what ICU Monitor is doing, but not critical events. This will typically map to an event log entry in Windows as Information
        Performance,   //Performance related event; items that would normally be used for tracing performance bottlenecks in the system.   
        Video,         //Calls and WPF elements surrounding the videos. 
        Application,
        Browse,
        CIA,
        DataDependencyFailure,
        Debug,
        FileAndUserLog,
        Info,
        Information,
        IntegrationAgent,
        LowPriority,
        Misc,
        MonitorInformation,
        Notification,
        TechnicalPerformance,
        Tracing,
        VideoSoundPlayer,
        Warning,
        WebRequestResponse,
        Widget
    }

    /// <summary>
    /// Controls which extra attributes are appended when logging to the event log.
    /// </summary>
    public enum MessageLoggingDetail
    {
        /// <summary>
        /// Don't show extra detail in the message, such as the root cause of the error.  For example, even if an
        /// inner exception was captured, this won't be applied in the event log.
        /// 
        /// This will also set the level to 'All' by default, so if you don't want everything, modify the Verbosity
        /// for the appointment category you are logging within.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Exceptions can be specific with inner exceptions providing additional layers of contextual error messages that
        /// describe the underlying error.  This option allows ICU Monitor to capture the Message and StackTrace of these
        /// layers in addition to the outermost message.
        /// 
        /// This will provide the outermost Exception StackTrace and Message for compatibility with other logging settings.  It will then add
        /// lines like the following display the inner messages adn stack traces as described in this example:
        /// Inner Excepion X: [Stack Trace]. Message [message]. Source [Source] - [StackTrace]
        /// </summary>
        Details = 1,

        /// <summary>
        /// Any caller can put key/value properties into the log call.  MessageProperties.cs is a container for this.  This
        /// option requests that these be output nicely formatted in the exception.
        /// </summary>
        Properties = 2,

        /// <summary>
        /// Checking this option will tell the client to log which thread was making the log call.
        /// </summary>
        Thread = 4,

        /// <summary>
        /// Checking this option will tell the client to log who (which computer) was attempting to make the log call.
        /// </summary>
        Workstation = 8,

        /// <summary>
        /// Checking this option will tell the client to log whihch Date/Time log entry is being recorded
        /// </summary>
        Date = 16,

        /// <summary>
        /// Checking this option will tell the client to log an entry even if the client-side filter setting prevents it.
        /// Server level filters will still be applied.
        /// </summary>
        All = 31,

        /// <summary>
        /// Checking this option will tell the client to log only the exact message, ignoring all other settings.
        /// </summary>
        Messageonly = 32,

        /// <summary>
        /// Checking this option will tell the client to log Full Stack including all properties.
        /// </summary>
        Fullfilter = 64,

        /// <summary>
        /// Checking this option will tell the client to log time in UTC
        /// </summary>
        Utc = 128
    }

    /// <summary>
    /// Message logging levels that are applied on the clientside.  Messages are put into the event queue and logged in
    /// bulk to avoid an event being raised whenever a desktop can be affected with a failed configuration.
    /// 
    /// These values should line up with the MessageEventLogLevel severities table to ensure that different messages are
    /// applied appropriately to the event log.
    /// </summary>
    public enum MessageLoggingVerbosity {
        /// <summary>
        /// Don't log anything, ignore all calls, and don't capture any clientside messages.
        /// 
        /// This should not be used tpyically and is simply an 'off' switch for the system.
        /// </summary>
        None = 0,

        /// <summary>
        /// Minimal events should be logged, only items that will result in functionality being lost should be noted in 
        /// the event log as a critical issue.
        /// </summary>
        Critical = 1,

        /// <summary>
        /// Errors should be logged, this can affect functionality of an individual client, however may not cause a failure for 
        /// the entire system to function.
        /// 
        /// As an example, you may lose the connection to the client but not without having a failover device allocated to display
        /// the data needed.
        /// 
        /// </summary>
        Error = 2,

        /// <summary>
        /// Warnings should be logged to the event log to help track down potential issues that have occurred.  As an example, if
        /// the appointment category call didn't call 'IsActive' prior to Initialize being called, it would be probably applicable
        /// to log a warning.
        /// 
        /// This category should include info, error, and critical logging.  The purpose of the specified levels are to allow the
        /// log verbosity level to change the applicability of the filtering.
        /// </summary>
        Warning = 3,

        /// <summary>
        /// Informational messages may be significant to customers for notification, however they aren't necessarily warnings or errors.
        /// An example of this would be if a workstation can't find a specific media file (image, video) that is configured for display,
        /// this should be logged as an Information event in the event log and will be logged when verbosity is set to info, warning,
        /// error, or critical.
        /// </summary>
        Info = 4,

        /// <summary>
        /// This category is used for 'normal' logging.  Typically if you mean to log something, log it as verbose, as it will always be
        /// logged regardless of which settings the client system prefers.  As we find out more about the differences of each category
        /// and verbosity - this can definitely change, but this is an agreed upon table as to how we will start.
        /// </summary>
        Verbose = 5,

        /// <summary>
        /// Log absolutely everything to the event log.
        /// </summary>
        All = 6,

        Maximum = All
    }
}
