/*
 * Coordinates which dashboard layout each monitor screen shows, plus the list of layouts a user
 * can choose from, by sending commands through the service layer. Work for a screen is queued on
 * that screen's own work queue. Work not tied to a screen goes on a shared "App" queue. Each
 * queued request pairs a background step that calls the service with a callback that updates
 * shared dictionaries and raises events. A layout load runs as three queued requests: fetch the
 * layout, clear the screen, then activate the fetched response. The fetch parks its response in a
 * per-screen dictionary that the activate step later takes out. After activation, an hourly
 * background job can recheck the screen's layout for server-side overrides.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    public class LayoutInfoManager
    {

        #region Singleton plumbing

        /// <summary>
        /// Creates the shared instance on first read, using the private constructor and its
        /// process-wide collaborators.
        /// </summary>
        public static LayoutInfoManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new LayoutInfoManager();
                }

                return _Instance;
            }
        }

        #endregion

        #region Constants

        public const string LOAD_DASHBOARD_LAYOUT_COMMAND_IDENTIFIER = "LoadDashboardLayout";
        public const string UNLOAD_LAYOUT_COMMAND_IDENTIFIER = "UnloadLayout";
        public const string LOAD_AVAILABLE_LAYOUTS_COMMAND_IDENTIFIER = "LoadAvailableLayouts";
        public const string GET_OVERRIDE_LAYOUTS_COMMAND_IDENTIFIER = "GetOverrideLayouts";
        public const string GET_DASHBOARD_LAYOUTS_INFO_COMMAND_IDENTIFIER = "GetDashboardLayoutsInfo";

        private const string GENERAL_QUEUE_IDENTIFIER = "App";

        /// <summary>
        /// Repeat interval of the per-screen job that rechecks the active layout for overrides.
        /// </summary>
        private static readonly TimeSpan ACTIVE_LAYOUT_OVERRIDE_TIMESPAN = TimeSpan.FromHours(1);

        #endregion

        #region Event Handler

        /// <summary>
        /// Raised on activation with the screen identifier and the fetched layout. The layout can
        /// be null when no patient was admitted or nothing was parked for the screen.
        /// </summary>
        public event Action<string, LoadDashboardLayoutResponse> NewLayout;
        /// <summary>
        /// Carries the override response only when the server returned a different layout ID for
        /// the active layout's original ID; otherwise carries null.
        /// </summary>
        public event Action<string, GetOverrideLayoutsResponse> ActiveLayoutOverrideAttempted;
        /// <summary>
        /// Raised only when at least one cached available layout was rewritten in place by an
        /// override.
        /// </summary>
        public event Action<GetOverrideLayoutsResponse> LayoutOverrideOccurred;

        #endregion

        #region Public Properties

        /// <summary>
        /// Keyed by screen identifier. The dictionary itself is the lock object for every read and
        /// write in this class.
        /// </summary>
        public Dictionary<string, LoadDashboardLayoutResponse> ActiveLayouts { get; private set; }
        /// <summary>
        /// Replaced as a whole under _LayoutsInfoLock. The override checks lock on the current
        /// instance instead.
        /// </summary>
        public LoadAvailableLayoutsResponse LayoutsInfo { get; private set; }

        #endregion

        #region Private vars

        private IWorkQueueProcessor<LayoutInfoManagerRequest> _WorkQueueProcessor;

        private Action<Action<object>, object> _PushToUIThreadLogic;

        private IServiceLayer _ServiceLayerInstance;
        private IScheduledBackgroundJobManager _ScheduledBackgroundJobManagerInstance;
        private IActivePatientManager _ActivePatientManagerInstance;

        private static LayoutInfoManager _Instance;

        /// <summary>
        /// At most one pending load per screen. LoadLayout uses it to drop a repeat request for the
        /// same layout and patient.
        /// </summary>
        private Dictionary<string, LayoutInfoManagerRequest> _CurrentLoadLayoutRequests;
        /// <summary>
        /// Capture workflow ID per screen. -1 means no capture is running.
        /// </summary>
        private Dictionary<string, int> _activeWorkflowIDForScreen = new Dictionary<string, int>();
        /// <summary>
        /// Loaded layouts waiting for the clear step to finish before activation picks them up.
        /// </summary>
        private Dictionary<string, LoadDashboardLayoutResponse> _DashboardsAwaitingClear;
        /// <summary>
        /// Key of the repeating override-check job for each screen that allows view overrides.
        /// </summary>
        private Dictionary<string, ScheduledBackgroundJobKey> _ActiveLayoutOverrideJobs;
        private object _LayoutsInfoLock = new object();

        private Lockable<bool> _CurrentlyRequestingAvailableLayouts = Lockable<bool>.Default();
        private bool _AvailableLayoutsLoaded;

        #endregion

        #region Constructors

        /// <summary>
        /// Binds the process-wide singletons and reports background queue failures through
        /// LogUnhandledWorkQueueException.
        /// </summary>
        private LayoutInfoManager()
        {
            _WorkQueueProcessor = new WorkQueueProcessor<LayoutInfoManagerRequest>();
            _WorkQueueProcessor.UnhandledExceptionDuringQueueProcessing += LogUnhandledWorkQueueException;
            _PushToUIThreadLogic = MonitorUtilities.PushToUIThread;
            _ServiceLayerInstance = ServiceLayer.Instance;
            _ScheduledBackgroundJobManagerInstance = ScheduledBackgroundJobManager.Instance;
            _ActivePatientManagerInstance = ActivePatientManager.Instance;
            Initialize();
        }

        /// <summary>
        /// Lets code in the same assembly supply its own collaborators. Unlike the private
        /// constructor, it does not subscribe to the processor's unhandled-exception event.
        /// </summary>
        internal LayoutInfoManager(
            IWorkQueueProcessor<LayoutInfoManagerRequest> processor,
            Action<Action<object>, object> pushToUIThreadHandler,
            IServiceLayer fakeServiceLayer,
            IScheduledBackgroundJobManager fakeSBJManager,
            IActivePatientManager fakeActivePatientManager)
        {
            _WorkQueueProcessor = processor;
            _PushToUIThreadLogic = pushToUIThreadHandler;
            _ServiceLayerInstance = fakeServiceLayer;
            _ScheduledBackgroundJobManagerInstance = fakeSBJManager;
            _ActivePatientManagerInstance = fakeActivePatientManager;
            Initialize();
        }

        /// <summary>
        /// Creates the per-instance dictionaries shared by both constructors;
        /// _activeWorkflowIDForScreen is created at its declaration instead.
        /// </summary>
        private void Initialize()
        {
            ActiveLayouts = new Dictionary<string, LoadDashboardLayoutResponse>();
            _CurrentLoadLayoutRequests = new Dictionary<string, LayoutInfoManagerRequest>();
            _DashboardsAwaitingClear = new Dictionary<string, LoadDashboardLayoutResponse>();
            _ActiveLayoutOverrideJobs = new Dictionary<string, ScheduledBackgroundJobKey>();
        }

        #endregion

        #region Loading Public Methods

        public void LoadLayout(LoadLayoutArgs args)
        {
            // Both values are required because the screen identifier names the work queue and
            // every per-screen dictionary key.
            if (string.IsNullOrEmpty(args.LayoutID) || string.IsNullOrEmpty(args.ScreenIdentifier))
            {
                throw new ArgumentException("LayoutID and ScreenIdentifier are necessary input for this method.");
            }


            // The patient is captured now, so the queued fetch uses the patient active at call
            // time even if the patient changes before it runs.
            var snapshot = _ActivePatientManagerInstance.GetSnapshot();

            LayoutInfoManagerRequest request = new LayoutInfoManagerRequest(this)
            {
                LayoutID = args.LayoutID,
                Snapshot = snapshot,
                ScreenIdentifier = args.ScreenIdentifier,
                AllowViewOverrides = args.AllowViewOverrides,
                AsychronousProcessingLogic = LoadLayout_Handler,
                SynchronousCallbackLogic = LoadLayout_Complete
            };



            lock (_CurrentLoadLayoutRequests)
            {
                // A request for the same screen, layout, patient and DAT is still pending, so
                // queuing it again would only repeat the same fetch. The entry is removed once
                // activation completes or is cancelled, so later identical calls are accepted
                // again.
                if (_CurrentLoadLayoutRequests.ContainsKey(args.ScreenIdentifier))
                {
                    LayoutInfoManagerRequest current = _CurrentLoadLayoutRequests[args.ScreenIdentifier];

                    if (current.LayoutID == args.LayoutID &&
                        current.Snapshot.ActivePatient.Equals(snapshot.ActivePatient) &&
                        current.Snapshot.ActivePatientInfo.PatientDAT == snapshot.ActivePatientInfo.PatientDAT)
                    {
                        return;
                    }
                }

                // Any capture still open for this screen belongs to a superseded load, so it is
                // aborted before a new one starts. Its ID is then used by LoadLayout_Handler and
                // closed in LoadLayout_Complete.
                lock (_activeWorkflowIDForScreen)
                {
                    if (_activeWorkflowIDForScreen.ContainsKey(request.ScreenIdentifier) && _activeWorkflowIDForScreen[request.ScreenIdentifier] != -1)
                    {
                        CaptureUtilityLogging.AbortCapture(WorkflowType.LayoutInfoManager, request.ScreenIdentifier, _activeWorkflowIDForScreen[request.ScreenIdentifier]);
                    }
                    _activeWorkflowIDForScreen[request.ScreenIdentifier] = CaptureUtilityLogging.StartCapture(WorkflowType.LayoutInfoManager, request.ScreenIdentifier, "");
                }
                _CurrentLoadLayoutRequests[args.ScreenIdentifier] = request;

                //Set the work queue request
                _WorkQueueProcessor.Enqueue(args.ScreenIdentifier, request);

                //Wait until after we get something going to clear the current layout on that queue
                ClearLayout(request.ScreenIdentifier);

                // The activate step is queued after the clear step and reads what
                // LoadLayout_Complete parked. It has a cancellation callback so a cancelled load
                // still frees the pending slot in _CurrentLoadLayoutRequests.
                LayoutInfoManagerRequest activateRequest = new LayoutInfoManagerRequest(this)
                {
                    ScreenIdentifier = args.ScreenIdentifier,
                    AllowViewOverrides = args.AllowViewOverrides,
                    AsychronousProcessingLogic = GetCachedLayoutToActivate,
                    SynchronousCallbackLogic = ActivateLayout,
                    SynchronousCancellationLogic = RemoveCurrentLoadLayoutRequest
                };

                _WorkQueueProcessor.Enqueue(args.ScreenIdentifier, activateRequest);
            }
        }

        /// <summary>
        /// Runs in the background. It returns null without calling the service when the snapshot
        /// has no admitted patient.
        /// </summary>
        private LoadDashboardLayoutResponse LoadLayout_Handler(LayoutInfoManagerRequest request)
        {
            PatientIdentification activePatient;
            string activePatientDAT;

            bool allowViewOverrides = request.AllowViewOverrides;

            if (request.Snapshot.HasAdmittedPatient)
            {
                activePatient = request.Snapshot.ActivePatient;
                activePatientDAT = request.Snapshot.ActivePatientInfo.PatientDAT;
            }
            else
            {
                return null;
            }

            // For layout L1, patient P1, DAT D1 and overrides allowed, this builds
            // "^LayoutID=L1^^PatientID=P1^PatientDAT=D1^DisableViewOverrides=False". The flag is
            // the negation of AllowViewOverrides.
            string loadDashboardParameterString = "^LayoutID=" + request.LayoutID + "^";
            loadDashboardParameterString += "^PatientID=" + activePatient.PatientID + "^PatientDAT=" + activePatientDAT + "^DisableViewOverrides=" + (!allowViewOverrides);

            //Request the desired layout
            object responseUncast = _ServiceLayerInstance.ExecuteCommand(LOAD_DASHBOARD_LAYOUT_COMMAND_IDENTIFIER, loadDashboardParameterString, request.ScreenIdentifier, null, workflowID: _activeWorkflowIDForScreen[request.ScreenIdentifier]);
            LoadDashboardLayoutResponse response = responseUncast as LoadDashboardLayoutResponse;
            return response;
        }

        /// <summary>
        /// Closes the capture started in LoadLayout and marks the screen as having none (-1).
        /// </summary>
        private void LoadLayout_Complete(object req)
        {
            LayoutInfoManagerRequest request = req as LayoutInfoManagerRequest;

            LoadDashboardLayoutResponse response = request.ServerResponse as LoadDashboardLayoutResponse;

            // EndCapture and set to -1. 
            lock (_activeWorkflowIDForScreen)
            {
                CaptureUtilityLogging.EndCapture(WorkflowType.LayoutInfoManager, request.ScreenIdentifier, _activeWorkflowIDForScreen[request.ScreenIdentifier]);
                _activeWorkflowIDForScreen[request.ScreenIdentifier] = -1;
            }

            lock (_DashboardsAwaitingClear)
            {
                // A cancelled load parks nothing, so the activate step finds no entry for the
                // screen. A null response from a patient-less load is still parked.
                if (!request.CancelToken.IsCancellationRequested)
                {
                    _DashboardsAwaitingClear[request.ScreenIdentifier] = response;
                }
            }
        }

        /// <summary>
        /// Can be called on its own or as the middle step of LoadLayout. It has no callback, so it
        /// changes no dictionaries here.
        /// </summary>
        public void ClearLayout(string screenIdentifier)
        {
            LayoutInfoManagerRequest request = new LayoutInfoManagerRequest(this)
            {
                ScreenIdentifier = screenIdentifier,
                AsychronousProcessingLogic = ClearLayout_Handler
            };

            _WorkQueueProcessor.Enqueue(screenIdentifier, request);
        }

        private object ClearLayout_Handler(LayoutInfoManagerRequest request)
        {
            // Clears the screen's data and then sends the unload command, unless the request was
            // cancelled before it ran.
            if (!request.CancelToken.IsCancellationRequested)
            {
                _ServiceLayerInstance.ClearData(true, request.ScreenIdentifier);
                _ServiceLayerInstance.ExecuteCommand(UNLOAD_LAYOUT_COMMAND_IDENTIFIER, "", request.ScreenIdentifier);
            }

            return null;
        }

        /// <summary>
        /// Takes the parked response out of the dictionary so a later activation cannot reuse it.
        /// It returns null when nothing was parked or the request was cancelled.
        /// </summary>
        private LoadDashboardLayoutResponse GetCachedLayoutToActivate(LayoutInfoManagerRequest request)
        {
            LoadDashboardLayoutResponse toReturn = null;
            lock (_DashboardsAwaitingClear)
            {
                if (!request.CancelToken.IsCancellationRequested && _DashboardsAwaitingClear.ContainsKey(request.ScreenIdentifier))
                {
                    toReturn = _DashboardsAwaitingClear[request.ScreenIdentifier];
                    _DashboardsAwaitingClear.Remove(request.ScreenIdentifier);
                }
            }
            return toReturn;
        }

        private void ActivateLayout(object req)
        {
            LayoutInfoManagerRequest request = req as LayoutInfoManagerRequest;

            // On cancellation only the pending-load entry is dropped. ActiveLayouts and the
            // override job are left as they were.
            if (!request.CancelToken.IsCancellationRequested)
            {
                NewLayout?.Invoke(request.ScreenIdentifier, request.ServerResponse as LoadDashboardLayoutResponse);
                PostLayoutActivated(request);
            }
            else
            {
                RemoveCurrentLoadLayoutRequest(request);
            }
        }

        private void PostLayoutActivated(LayoutInfoManagerRequest request)
        {
            LoadDashboardLayoutResponse response = request.ServerResponse as LoadDashboardLayoutResponse;

            // The stored response may be null, and CheckOverridesForActiveLayout then skips this
            // screen.
            lock (ActiveLayouts)
            {
                ActiveLayouts[request.ScreenIdentifier] = response;
            }

            RemoveCurrentLoadLayoutRequest(request);

            bool allowViewOverrides = request.AllowViewOverrides;

            // The old job is always ended first, because CreateActiveLayoutOverrideJob does
            // nothing when a key already exists. A screen that no longer allows overrides is left
            // with no job.
            RemoveActiveLayoutOverrideJob(request.ScreenIdentifier);
            if (allowViewOverrides)
            {
                CreateActiveLayoutOverrideJob(request.ScreenIdentifier);
            }
        }

        /// <summary>
        /// Blocks the caller until the service answers. It uses HasPatient rather than
        /// HasAdmittedPatient, and without a patient the patient fields are sent as empty strings.
        /// </summary>
        public void UpdateAvailableLayoutsSynchronously(string token)
        {
            string activePatientID = string.Empty;
            string activePatientDAT = string.Empty;
            string activeEnvironmentID = string.Empty;

            ActivePatientSnapshot snapshot = _ActivePatientManagerInstance.GetSnapshot();
            if (snapshot.HasPatient)
            {
                activePatientID = snapshot.ActivePatient.PatientID;
                activePatientDAT = snapshot.ActivePatientInfo.PatientDAT;
                activeEnvironmentID = snapshot.ActivePatient.Environment;
            }

            //Request the available layouts
            bool allowViewOverrides = true;
            // Overrides are always requested here, so the string always ends with
            // "^DisableViewOverrides=False^UserToken=" plus the token.
            string parameterString = "^PatientID=" + activePatientID + "^PatientDAT=" + activePatientDAT + "^DisableViewOverrides=" + (!allowViewOverrides) + "^UserToken=" + token;
            LoadAvailableLayoutsResponse response = _ServiceLayerInstance.ExecuteCommand(LOAD_AVAILABLE_LAYOUTS_COMMAND_IDENTIFIER, parameterString, "") as LoadAvailableLayoutsResponse;

            // A failed request keeps the previous LayoutsInfo and loaded flag.
            if (response == null)
            {
                //An error message has already been shown
                return;
            }

            lock (_LayoutsInfoLock)
            {
                LayoutsInfo = response;
                _AvailableLayoutsLoaded = true;
            }
        }

        /// <summary>
        /// Also destroys the shared "App" queue holding pending available-layout override checks
        /// and ends every screen's override job.
        /// </summary>
        public void ClearAvailableLayouts()
        {
            lock (_LayoutsInfoLock)
            {
                LayoutsInfo = null;
                _AvailableLayoutsLoaded = false;
                _WorkQueueProcessor.DestroyQueue(GENERAL_QUEUE_IDENTIFIER);
            }
            ClearActiveLayoutOverrideJobs();
        }

        /// <summary>
        /// Sends the given original layout IDs in the values argument rather than in the parameter
        /// string. It stores the result as the current LayoutsInfo.
        /// </summary>
        public AvailableLayouts[] AcceptAvailableLayoutsFromHyperspace(List<string> originalLayoutIDs)
        {
            string parameterString = "^LayoutIDs={{0}}";

            GetDashboardLayoutsInfoResponse response = _ServiceLayerInstance.ExecuteCommand(
                GET_DASHBOARD_LAYOUTS_INFO_COMMAND_IDENTIFIER,
                parameterString,
                "",
                false,
                null,
                values: new object[] { originalLayoutIDs.ToArray() }) as GetDashboardLayoutsInfoResponse;

            // On failure an empty array is returned and LayoutsInfo is left unchanged.
            if (response == null)
            {
                return new AvailableLayouts[0];
            }

            // The result is wrapped in the same type UpdateAvailableLayoutsSynchronously stores,
            // so the rest of the class reads it the same way.
            LoadAvailableLayoutsResponse workspacesInfo = new LoadAvailableLayoutsResponse();
            workspacesInfo.AvailableLayouts = response.AvailableLayouts;

            lock (_LayoutsInfoLock)
            {
                LayoutsInfo = workspacesInfo;
                _AvailableLayoutsLoaded = true;
            }

            return LayoutsInfo.AvailableLayouts;
        }

        /// <summary>
        /// Queued on the shared "App" queue because it concerns the whole available list, not one
        /// screen.
        /// </summary>
        public void CheckOverridesForAvailableLayouts(ActivePatientSnapshot snapshot)
        {
            _WorkQueueProcessor.Enqueue(GENERAL_QUEUE_IDENTIFIER, new LayoutInfoManagerRequest(this)
            {
                Snapshot = snapshot,
                AsychronousProcessingLogic = CheckOverridesForAvailableLayouts_Handler,
                SynchronousCallbackLogic = CheckOverridesForAvailableLayouts_Complete
            });
        }

        private GetOverrideLayoutsResponse CheckOverridesForAvailableLayouts_Handler(LayoutInfoManagerRequest request)
        {
            // Reads the patient straight from the snapshot with no patient check.
            string activePatientID = request.Snapshot.ActivePatient.PatientID;
            string activePatientDAT = request.Snapshot.ActivePatientInfo.PatientDAT;

            string parameterString = "PatientID=" + activePatientID + "^PatientDAT=" + activePatientDAT + "^Layouts={{0}}";
            lock (LayoutsInfo)
            {
                // Sends the entire cached available list under the LayoutsInfo lock, so the list
                // is not swapped or edited by the completion step during the call.
                return _ServiceLayerInstance.ExecuteCommand(GET_OVERRIDE_LAYOUTS_COMMAND_IDENTIFIER, parameterString, request.ScreenIdentifier, false, null, values: new object[] { LayoutsInfo.AvailableLayouts }) as GetOverrideLayoutsResponse;
            }
        }

        /// <summary>
        /// Merges the server's overrides into the cached list in place, matching entries by
        /// OriginalLayoutID.
        /// </summary>
        private void CheckOverridesForAvailableLayouts_Complete(object req)
        {
            LayoutInfoManagerRequest request = req as LayoutInfoManagerRequest;
            GetOverrideLayoutsResponse response = request.ServerResponse as GetOverrideLayoutsResponse;

            if (response == null)
            {
                //An error message has already been shown
                return;
            }

            bool newOverridesFound = false;

            lock (LayoutsInfo)
            {
                // Here oldLayout holds the server's override and newLayout the cached entry that
                // gets updated. Example: a cached entry has original ID A and layout ID A. An
                // override with original A and layout B rewrites the entry's LayoutID and
                // LayoutName to B's and sets the flag.
                foreach (AvailableLayouts oldLayout in response.OverrideLayouts)
                {
                    foreach (AvailableLayouts newLayout in LayoutsInfo.AvailableLayouts)
                    {
                        if (newLayout.OriginalLayoutID == oldLayout.OriginalLayoutID)
                        {
                            if (newLayout.LayoutID != oldLayout.LayoutID)
                            {
                                //If we get new information use it
                                newLayout.LayoutID = oldLayout.LayoutID;
                                newLayout.LayoutName = oldLayout.LayoutName;
                                newOverridesFound = true;
                            }
                        }
                    }
                }
            }

            if (newOverridesFound)
            {
                LayoutOverrideOccurred?.Invoke(response);
            }
        }

        /// <summary>
        /// Checks only the screen's active layout. It returns early when the screen has no active
        /// layout or the stored response is null or has no original ID.
        /// </summary>
        public void CheckOverridesForActiveLayout(string screenIdentifier, ActivePatientSnapshot snapshot)
        {
            string layoutID = "";

            lock (ActiveLayouts)
            {
                if (ActiveLayouts.ContainsKey(screenIdentifier))
                {
                    layoutID = ActiveLayouts[screenIdentifier]?.OriginalLayoutID;
                }
            }

            if (string.IsNullOrEmpty(layoutID))
            {
                return;
            }

            LayoutInfoManagerRequest request = new LayoutInfoManagerRequest(this)
            {
                Snapshot = snapshot,
                LayoutID = layoutID,
                ScreenIdentifier = screenIdentifier,
                AsychronousProcessingLogic = CheckOverridesForActiveLayout_Handler,
                SynchronousCallbackLogic = CheckOverridesForActiveLayout_Complete
            };

            // Queued on the screen's own queue, so it is ordered with that screen's load, clear
            // and activate requests.
            _WorkQueueProcessor.Enqueue(screenIdentifier, request);
        }

        /// <summary>
        /// Finds the cached available entry whose original ID matches the active layout and sends
        /// only that entry as a one-element array. It returns null when LayoutsInfo is empty or has
        /// no match.
        /// </summary>
        private GetOverrideLayoutsResponse CheckOverridesForActiveLayout_Handler(LayoutInfoManagerRequest request)
        {
            AvailableLayouts layoutToCheck = null;
            if (LayoutsInfo != null)
            {
                lock (LayoutsInfo)
                {
                    foreach (AvailableLayouts layout in LayoutsInfo.AvailableLayouts)
                    {
                        if (layout.OriginalLayoutID == request.LayoutID)
                        {
                            layoutToCheck = layout;
                            break;
                        }
                    }
                }
            }

            if (layoutToCheck == null)
            {
                //The layout wasn't there for some reason
                return null;
            }

            string activePatientID = request.Snapshot.ActivePatient.PatientID;
            string activePatientDAT = request.Snapshot.ActivePatientInfo.PatientDAT;
            string parameterString = "PatientID=" + activePatientID + "^PatientDAT=" + activePatientDAT + "^Layouts={{0}}";
            return
                _ServiceLayerInstance.ExecuteCommand(GET_OVERRIDE_LAYOUTS_COMMAND_IDENTIFIER, parameterString,
                    request.ScreenIdentifier, false, null, values: new object[] { new AvailableLayouts[] { layoutToCheck } })
                    as GetOverrideLayoutsResponse;
        }

        private void CheckOverridesForActiveLayout_Complete(object req)
        {
            LayoutInfoManagerRequest request = req as LayoutInfoManagerRequest;
            GetOverrideLayoutsResponse response = request.ServerResponse as GetOverrideLayoutsResponse;

            // A failed or skipped check still raises the event with null, so listeners always hear
            // back.
            if (response == null)
            {
                ActiveLayoutOverrideAttempted?.Invoke(request.ScreenIdentifier, null);
                return;
            }

            LoadDashboardLayoutResponse oldLayout = null;

            lock (ActiveLayouts)
            {
                // If the screen was unloaded or never activated while the check was queued,
                // nothing is raised.
                if (ActiveLayouts.ContainsKey(request.ScreenIdentifier))
                {
                    oldLayout = ActiveLayouts[request.ScreenIdentifier];
                }
                else
                {
                    return;
                }
            }



            // Only the first override is compared. Example: active layout original A with ID A and
            // override original A with ID B raise the event with the response. An override with ID
            // A raises it with null.
            if (response.OverrideLayouts.Length > 0 && oldLayout != null)
            {
                //If view IDs are different, it's worth telling about just in case We'll replace it in LoadDashboard too.
                if (response.OverrideLayouts[0].OriginalLayoutID == oldLayout.OriginalLayoutID && response.OverrideLayouts[0].LayoutID != oldLayout.LayoutID)
                {
                    ActiveLayoutOverrideAttempted?.Invoke(request.ScreenIdentifier, response);
                }
                else
                {
                    ActiveLayoutOverrideAttempted?.Invoke(request.ScreenIdentifier, null);
                }
            }
            else
            {
                ActiveLayoutOverrideAttempted?.Invoke(request.ScreenIdentifier, null);
            }
        }

        /// <summary>
        /// Job callback. The job's input object is the screen identifier, and a fresh patient
        /// snapshot is taken on every run rather than reusing one from job creation.
        /// </summary>
        private object RunActiveLayoutOverrideJob(object context)
        {
            string screenIdentifier = context as string;
            if (screenIdentifier == null)
            {
                throw new Exception("Must provide a screen identifier");
            }

            CheckOverridesForActiveLayout(screenIdentifier, _ActivePatientManagerInstance.GetSnapshot());

            return null;
        }

        /// <summary>
        /// Registers a job that repeats every ACTIVE_LAYOUT_OVERRIDE_TIMESPAN. It does nothing if
        /// the screen already has a job.
        /// </summary>
        private void CreateActiveLayoutOverrideJob(string screenIdentifier)
        {
            lock (_ActiveLayoutOverrideJobs)
            {
                if (!_ActiveLayoutOverrideJobs.ContainsKey(screenIdentifier))
                {
                    ScheduledBackgroundJobKey jobKey = _ScheduledBackgroundJobManagerInstance.AddJob(
                        new CreateScheduledBackgroundJobArgs
                        {
                            ExecutionInterval = ACTIVE_LAYOUT_OVERRIDE_TIMESPAN,
                            RunMethod = RunActiveLayoutOverrideJob,
                            InputObject = screenIdentifier
                        },
                        ScheduledBackgroundJobType.RepeatInterval
                    );

                    _ActiveLayoutOverrideJobs[screenIdentifier] = jobKey;
                }
            }
        }

        /// <summary>
        /// Ends the screen's job through the job manager and drops its key. A screen without a job
        /// is ignored.
        /// </summary>
        private void RemoveActiveLayoutOverrideJob(string screenIdentifier)
        {
            lock (_ActiveLayoutOverrideJobs)
            {
                if (_ActiveLayoutOverrideJobs.ContainsKey(screenIdentifier))
                {
                    _ScheduledBackgroundJobManagerInstance.EndJob(_ActiveLayoutOverrideJobs[screenIdentifier]);
                    _ActiveLayoutOverrideJobs.Remove(screenIdentifier);
                }
            }
        }

        /// <summary>
        /// Ends every job before clearing the map, so none is left running without a key here to
        /// end it.
        /// </summary>
        private void ClearActiveLayoutOverrideJobs()
        {
            lock (_ActiveLayoutOverrideJobs)
            {
                foreach (string key in _ActiveLayoutOverrideJobs.Keys)
                {
                    _ScheduledBackgroundJobManagerInstance.EndJob(_ActiveLayoutOverrideJobs[key]);
                }
                _ActiveLayoutOverrideJobs.Clear();
            }
        }
        #endregion

        #region Utility Methods, Type methods and Properties

        /// <summary>
        /// Runs the action through the configured UI-thread logic. If none was supplied, the action
        /// is silently skipped.
        /// </summary>
        public void PushToUIThread(Action<object> runThis, object onThis)
        {
            _PushToUIThreadLogic?.Invoke(runThis, onThis);
        }

        /// <summary>
        /// Wraps the index around the list length. Example: index 5 with 3 layouts gives 5 % 3 = 2,
        /// the third entry's original ID. It returns "" when nothing is loaded or the list is
        /// empty.
        /// </summary>
        internal string GetDefaultViewIDByIndex(int defaultLayoutIndex)
        {
            lock (_LayoutsInfoLock)
            {
                if (_AvailableLayoutsLoaded && LayoutsInfo != null &&
                    LayoutsInfo.AvailableLayouts.Length > 0)
                {
                    return
                        LayoutsInfo.AvailableLayouts[defaultLayoutIndex % LayoutsInfo.AvailableLayouts.Length]
                            .OriginalLayoutID;
                }
            }

            return "";
        }

        /// <summary>
        /// Shared by activation, cancellation and the cancel callback, so a later identical
        /// LoadLayout is no longer treated as a duplicate.
        /// </summary>
        private void RemoveCurrentLoadLayoutRequest(object req)
        {
            LayoutInfoManagerRequest request = req as LayoutInfoManagerRequest;

            lock (_CurrentLoadLayoutRequests)
            {
                if (_CurrentLoadLayoutRequests.ContainsKey(request.ScreenIdentifier))
                {
                    _CurrentLoadLayoutRequests.Remove(request.ScreenIdentifier);
                }
            }
        }

        #endregion

        #region Cleanup Logic

        /// <summary>
        /// Despite the name, nothing is logged here. The failure is rethrown on the UI thread so it
        /// surfaces there instead of stopping only the background queue.
        /// </summary>
        private void LogUnhandledWorkQueueException(string name, Exception exception)
        {
            PushToUIThread((x) => { WrapException(name, exception); }, null);
        }

        /// <summary>
        /// Wraps the original exception as the inner exception, and names the queue that failed in
        /// the message.
        /// </summary>
        private void WrapException(string name, Exception exception)
        {
            throw new Exception("LayoutInfoManager had an unhandled exception on a background thread while processing " + name, exception);
        }

        /// <summary>
        /// Destroys the screen's queue, then drops its pending load, parked response, active layout
        /// and override job. Other screens' entries are untouched.
        /// </summary>
        public void UnloadingMonitorShell(string screenIdentifier)
        {
            _WorkQueueProcessor.DestroyQueue(screenIdentifier);

            lock (_CurrentLoadLayoutRequests)
            {
                if (_CurrentLoadLayoutRequests.ContainsKey(screenIdentifier))
                {
                    _CurrentLoadLayoutRequests.Remove(screenIdentifier);
                }
            }

            lock (_DashboardsAwaitingClear)
            {
                if (_DashboardsAwaitingClear.ContainsKey(screenIdentifier))
                {
                    _DashboardsAwaitingClear.Remove(screenIdentifier);
                }
            }

            lock (ActiveLayouts)
            {
                if (ActiveLayouts.ContainsKey(screenIdentifier))
                {
                    ActiveLayouts.Remove(screenIdentifier);
                }
            }

            RemoveActiveLayoutOverrideJob(screenIdentifier);
        }

        #endregion
    }
}
