/*
 * Queues whiteboard annotation saves and loads and runs them one at a time in arrival order. Save
 * and Load build an action and AddToQueue drops queued actions it supersedes. TryExecuteAction
 * dequeues the head, asks the service layer for the annotation file name, then saves or loads the
 * blob asynchronously; each completion path ends in FinishExecution, which clears isExecuting and
 * starts the next action. The queue, isExecuting, foregroundThread and applicationEnded are all
 * guarded by locking the actions list. While work is pending, a sleeping foreground thread keeps
 * the process from exiting until the queue drains or ten seconds after the application-ending
 * event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Services.WBS;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

using IntentCodes = Epic.Clinical.ICU.ICUMonitor.Services.IntentCodes;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    public static class WBSaveLoadManager
    {
        /// <summary>
        /// Pending actions in arrival order. The list is also the lock object for every static
        /// field here.
        /// </summary>
        private static List<SaveLoadAction> actions = new List<SaveLoadAction>();
        /// <summary>
        /// True from the moment an action is dequeued until FinishExecution, so at most one action
        /// is in flight.
        /// </summary>
        private static bool isExecuting = false;
        private static Thread foregroundThread = null;
        /// <summary>
        /// Once set, EnableForegroundThread(true) no longer creates a keep-alive thread, so actions
        /// queued after shutdown cannot hold the process open.
        /// </summary>
        private static bool applicationEnded = false;

        /// <summary>
        /// Runs once, when the class is first used, so the ending event is only observed after some
        /// member of this class has been touched.
        /// </summary>
        static WBSaveLoadManager()
        {
            NotificationManager.NewMonitorEvent += EventManager_NewMonitorEvent;
        }

        private static void EventManager_NewMonitorEvent(object sender, MonitorEvent ev)
        {
            if (ev == null)
            {
                return;
            }

            bool endingApplication = (IntentCodes)ev.EventType == IntentCodes.ApplicationEnding;
            if (endingApplication)
            {
                MonitorUtilities.StartLongRunningTask(() =>
                {
                    // If the application is ending, remove all LOAD actions so that only the pending saves are left to flush out.
                    lock(actions)
                    { actions.RemoveAll(action => !action.IsSave); }
                    
                    // Wait for 10 seconds and then abort every thing.
                    // Assumption will be that six will be able to save it's stuff before the user is done. By then we should have 
                    // returned control back to Agent and six can do what it wants.
                    Task.Delay(10000).Wait();

                    // Setting the flag and aborting under the same lock means AddToQueue cannot
                    // slip in between and start a new keep-alive thread after the abort.
                    lock (actions)
                    {
                        applicationEnded = true;
                        // An action still in flight is not waited for here; only the thread that
                        // holds the process open is removed.
                        EnableForegroundThread(false);
                    }
                });
            }
        }

        /// <summary>
        /// Patient ID, DAT, context and screen are read from the view model now, so later changes
        /// to the view model do not affect the queued action; the user ID comes from the service
        /// layer.
        /// </summary>
        public static void Save(XmlDocument annotations, AnnotationViewModel annotationViewModel)
        {
            AddToQueue(new SaveLoadAction(
                true,
                annotationViewModel.PatientID,
                annotationViewModel.PatientDAT,
                annotationViewModel.Context,
                ServiceLayer.Instance.UserID,
                annotationViewModel,
                annotations,
                annotationViewModel.ScreenIdentifier));
        }

        /// <summary>
        /// Loads carry no annotations; the result reaches the view model later through its
        /// FinishLoad, run on the UI thread.
        /// </summary>
        public static void Load(AnnotationViewModel annotationViewModel)
        {
            AddToQueue(new SaveLoadAction(
                false,
                annotationViewModel.PatientID,
                annotationViewModel.PatientDAT,
                annotationViewModel.Context,
                ServiceLayer.Instance.UserID,
                annotationViewModel,
                null,
                annotationViewModel.ScreenIdentifier));
        }

        /// <summary>
        /// Example for one patient, DAT and context: queue [Save A, Load B] plus new Save C leaves
        /// [Save C]; queue [Save A] plus new Load D leaves [Save A, Load D]; queue [Load B] plus
        /// new Load D leaves [Load D]. Only queued actions are checked, because the executing one
        /// was already removed, and a load dropped here gets no FinishLoad call from this class.
        /// </summary>
        private static void AddToQueue(SaveLoadAction action)
        {
            lock (actions)
            {
                // This code checks for an optimization opportunity because both these actions will get exactly the same result.
                // A quick scenario: Save action with content X. Then Load action to load content at that exact moment. Both these tasks get
                // the same results because the Save will override the content in the database. This is valid for a quick load right after
                // a save action
                actions.RemoveAll((SaveLoadAction actionToCheck) =>
                {
                    // Dont remove actions for a different patient or context
                    if (!(actionToCheck.PatientID == action.PatientID &&
                        actionToCheck.PatientDAT == action.PatientDAT &&
                        actionToCheck.Context == action.Context))
                    {
                        return false;
                    }

                    // Dont optimize when existin action is a SAVE action and action to be added is a LOAD action
                    if (actionToCheck.IsSave && !action.IsSave)
                    {
                        return false;
                    }

                    return true;
                });

                actions.Add(action);
                // The keep-alive thread is started before any work runs, so it covers the whole
                // time actions are pending.
                EnableForegroundThread(true);
            }

            // Called outside the lock; if another action is running this returns at once and the
            // new action is picked up when FinishExecution chains to the next one.
            TryExecuteAction();
        }

        private static void TryExecuteAction()
        {
            SaveLoadAction action;
            lock (actions)
            {
                if (isExecuting ||
                    actions.Count == 0)
                {
                    return;
                }

                // Claiming the flag and removing the head under one lock ensures two callers never
                // take the same action or run two at once.
                isExecuting = true;
                action = actions[0];
                actions.RemoveAt(0);
            }
            
            GetWBFileNameResponse response = null;
            try
            {
                var request = ServiceLayer.Instance.BuildCommandRequest(
                    "GetWBFileName", string.Empty) as GetWBFileNameRequest;

                request.PatientID = action.PatientID;
                request.PatientDAT = action.PatientDAT;
                request.AnnotationContext = action.Context;
                // The service is told whether the file name is wanted for a save or a load.
                request.ForSaveOperation = action.IsSave;

                response = ServiceLayer.Instance.ExecuteCommand(new ServiceExecutionArgs()
                {
                    Identifier = "GetWBFileName",
                    RequestObject = request,
                    ScreenIdentifier = action.ScreenIdentifier,
                    MaintainServiceObject = false
                }) as GetWBFileNameResponse;
            }
            catch (Exception ex)
            {
                MessageLogging.Log("Error getting whiteboard annotations file name: " + Environment.NewLine +
                    ServiceLayer.GetExceptionMessages(ex), TraceEventType.Error, false);
            }

            // Null means the call threw or returned something other than GetWBFileNameResponse. A
            // save is then dropped without writing, and a load reports failure so the view model
            // receives null.
            if (response == null)
            {
                if (action.IsSave)
                {
                    FinishExecution();
                }
                else
                {
                    FinishLoad(action, new LoadResult<XmlDocument>() { Success = false });
                }
                return;
            }

            if (action.IsSave)
            {
                // With no existing file name a new blob is created, and its name and token are
                // then recorded through SaveWBFileName. With a name, the existing blob is written
                // over and nothing else is recorded.
                if (string.IsNullOrEmpty(response.File?.FileName))
                {
                    WBSDataManager.Instance.SaveSVGAsync(new NewBlobFileArgs
                    {
                        Type = BlobType.WhiteboardAnnotations,
                        FilePrefix = string.Empty,
                        Extension = FileExtension.XML,
                        UserID = action.UserID
                    },
                    action.Annotations).ContinueWith((task) =>
                    {
                        SaveFileNameToDatabase(action, task.Result);
                    });
                }
                else
                {
                    Task<SaveResult> saveFileTask = WBSDataManager.Instance.SaveSVGAsync(new BlobFileArgs
                    {
                        FileInfo = response.File
                    },
                    action.Annotations);

                    // The continuation runs whether or not the write succeeded, so the queue
                    // always moves on.
                    saveFileTask.ContinueWith((task) =>
                    {
                        FinishExecution();
                    });
                }
            }
            else
            {
                // No file name on a load means nothing has been stored for this patient and
                // context, so the view model receives null.
                if (string.IsNullOrEmpty(response.File?.FileName))
                {
                    FinishLoad(action, new LoadResult<XmlDocument>() { Success = false });
                }
                else
                {
                    WBSDataManager.Instance.LoadSVGAsync(new BlobFileArgs()
                    {
                        FileInfo = response.File
                    }).ContinueWith((task) =>
                    {
                        FinishLoad(action, task.Result);
                    });
                }
            }
        }

        /// <summary>
        /// Records a newly created blob's name and token against the patient, DAT and context only
        /// when the blob write succeeded. Errors are logged rather than reported, and the queue
        /// continues either way.
        /// </summary>
        private static void SaveFileNameToDatabase(SaveLoadAction action, SaveResult result)
        {
            if (result.Success)
            {
                var request = ServiceLayer.Instance.BuildCommandRequest(
                    "SaveWBFileName", string.Empty) as SaveWBFileNameRequest;

                request.PatientID = action.PatientID;
                request.PatientDAT = action.PatientDAT;
                request.AnnotationContext = action.Context;
                request.FileName = result.FileInfo.FileName;
                request.BlobToken = result.FileInfo.Token;

                try
                {
                    ServiceLayer.Instance.ExecuteCommand(new ServiceExecutionArgs()
                    {
                        Identifier = "SaveWBFileName",
                        RequestObject = request,
                        ScreenIdentifier = action.ScreenIdentifier,
                        MaintainServiceObject = false,
                        SuppressErrorReporting = true
                    });
                }
                catch (Exception ex)
                {
                    MessageLogging.Log("Error saving whiteboard annotations: " + Environment.NewLine +
                        ServiceLayer.GetExceptionMessages(ex), TraceEventType.Error, false);
                }
            }

            FinishExecution();
        }

        private static void FinishLoad(SaveLoadAction action, LoadResult<XmlDocument> result)
        {
            // Dispatcher.Invoke blocks until the view model has handled the result on the UI
            // thread, so the next action does not start before then. A failed result is passed on
            // as null.
            System.Windows.Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal,
                new Action(() =>
                {
                    action.AnnotationViewModel.FinishLoad(result.Success ? result.FileData : null);
                }));

            FinishExecution();
        }

        /// <summary>
        /// The completion point for every executed action. It releases the execution slot, stops
        /// the keep-alive thread when nothing is left, and then starts the next queued action, if
        /// any.
        /// </summary>
        private static void FinishExecution()
        {
            lock (actions)
            {
                isExecuting = false;
                // If actions remain, the thread stays up so pending saves still hold the process
                // open.
                if (actions.Count == 0)
                {
                    EnableForegroundThread(false);
                }
            }

            TryExecuteAction();
        }

        /// <summary>
        /// Every caller holds the lock on actions, which keeps the null check and assignment of
        /// foregroundThread consistent. A foreground thread keeps a .NET process from exiting, so
        /// this thread's lifetime bounds how long pending saves can hold the application open.
        /// </summary>
        private static void EnableForegroundThread(bool enable)
        {
            // I need this to ensure that all the save requests go to the database prior to the
            // Db shutting down. Short of hooking to the actual message loop disconnect, there is 
            // no way to do this. I am comfortable with waiting for 10 seconds for all the save 
            // actions to complete (see EventManager_NewMonitorEvent)
            if (enable)
            {
                if (foregroundThread == null &&
                    !applicationEnded)
                {
                    foregroundThread = new Thread(() =>
                    {
                        try
                        {
                            // The thread does no work; it sleeps until Abort ends it, and
                            // ResetAbort lets it exit normally after logging.
                            Thread.Sleep(Timeout.Infinite);
                        }
                        catch (ThreadAbortException)
                        {
                            MessageLogging.Log("WBS keep alive thread was aborted.", TraceEventType.Verbose);
                            Thread.ResetAbort();
                        }
                    });
                    foregroundThread.Start();

                    while (!foregroundThread.IsAlive) ;
                }
            }
            else
            {
                if (foregroundThread != null)
                {
                    foregroundThread.Abort();
                    // Clearing the field lets a later enable create a fresh thread, unless the
                    // application has ended.
                    foregroundThread = null;
                }
            }
        }

        /// <summary>
        /// A snapshot of one queued request, taken when it was queued. Annotations is null for
        /// loads, and AnnotationViewModel receives load results.
        /// </summary>
        class SaveLoadAction
        {
            public string ScreenIdentifier { get; set; }
            public bool IsSave { get; set; }
            public string PatientID { get; set; }
            public string PatientDAT { get; set; }
            public string Context { get; set; }
            public string UserID { get; set; }
            public AnnotationViewModel AnnotationViewModel { get; set; }
            public XmlDocument Annotations { get; set; }

            public SaveLoadAction(bool isSave,
                string patientID,
                string patientDAT,
                string context,
                string userID,
                AnnotationViewModel annotationViewModel,
                XmlDocument annotations,
                string screenIdentifier)
            {
                IsSave = isSave;
                PatientID = patientID;
                PatientDAT = patientDAT;
                Context = context;
                UserID = userID;
                AnnotationViewModel = annotationViewModel;
                Annotations = annotations;
                ScreenIdentifier = screenIdentifier;
            }
        }
    }
}
