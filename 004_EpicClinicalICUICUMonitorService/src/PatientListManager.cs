using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services.MPDM;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.PerformanceUtilities;
using Epic.Clinical.ICU.ServiceObjects;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>Provides methods and events for loading PatientList and IndexCardControl input objects.</summary>
    public class PatientListManager : DependencyObject, IPatientListManager
    {
        #region Private Fields

        //Incremental Load Constants

        /// <summary>The minimum number of rows to load in the first load request.</summary>
        private const int MIN_ROWS_TO_LOAD = 10;

        /// <summary>The maximum number of rows to load in each incremental request.</summary>
        private const int MAX_ROWS_TO_LOAD = 500;

        /// <summary>How long to wait between incremental load requests.</summary>
        private const int INCREMENTAL_LOADING_PERIOD = 2000;

        /// <summary>The RTTdetail last token corresponding to the loading of index cards.</summary>
        private const string RTT_LOADINDEXCARDS_ID = "34904";

        //MultiPatientDataManager Fields
        /// <summary>The instance of the ManagerContext used to continue Context if required.</summary>
        private ManagerContext _context = ManagerContext.NurseStation;

        /// <summary>The DispatcherTimer that calls the service after a delay to load all of the patient data in chunks.</summary>
        private DispatcherTimer _incrementalLoadingTimer = null;

        /// <summary>
        /// Dictionary of EnvironmentID => (CommandSetID => List of registered service keys) used for
        /// IndexCardControl services (watchlist).
        /// </summary>
        private Dictionary<string, Dictionary<string, List<string>>> RegisteredIdentifiers = new Dictionary<string, Dictionary<string, List<string>>>();

        /// <summary>
        /// Dictionary of ContentLayoutKey => PAFList cache for all PAFs registered
        /// </summary>
        private Dictionary<ContentLayoutKey, string[]> _pafCache = new Dictionary<ContentLayoutKey, string[]>();
        //MultiPatientDataManager Fields END

        //Service Request / Response Objects
        /// <summary>The response object from the first InitializePatientList request.</summary>
        private GetPatientsFromListResponse _firstResponse = null;

        //Service Layer Parameters
        /// <summary>The ID of this instance.</summary>
        private string _instanceID = null;

        /// <summary>The SessionID returned from the initial load.</summary>
        private string _sessionID = null;

        /// <summary>The number of patients we've loaded so far.</summary>
        private int _patsSoFar = 0;

        //Service Request / Response Objects END

        //Fields that Track the Current Patient List State

        /// <summary>Pending list request that occured while PatientList services were inactive.</summary>
        private PendingListArgs _pendingList = null;

        /// <summary>The list of partial patients returned from the inital load.</summary>
        private List<PatientListEntry> _partialPatients = new List<PatientListEntry>();

        /// <summary>The PatientListType for the active patient list. Only valid while the active list is loaded.</summary>
        private PatientListType _keyListType;

        /// <summary>The ID of the active patient list. Only valid while the active list is loaded.</summary>
        private string _keyListID;

        /// <summary>Indicates if this manager has been disposed.</summary>
        private bool _disposed;

        /// <summary>Indicates if this manager is being reset for a new list.</summary>
        private bool _resettingManager;

        /// <summary>Indicates if the patient currently has fully loaded data.</summary>
        private bool _allPatientDataLoaded = false;

        /// <summary>The columns of the active patient list.</summary>
        private PatientDataField[] _columns;
        //Fields that Track the Current Patient List State END

        /// <summary>A dictionary of index => ServiceID mappings.</summary>
        private Dictionary<int, string> _columnIndexToServiceDictionary;

        /// <summary>A dictionary of index => ServiceParameters mappings.</summary>
        private Dictionary<int, string> _columnIndexToServiceParameter;

        /// <summary>Signaled once the columns of the list have been received.</summary>
        public ManualResetEvent InitializeListRecieved;

        /// <summary>Counts the loaders that have finished loading their patients.</summary>
        private Semaphore _allPatientsLoadedBlocker;
        #endregion

        #region Service Calling Background Threads

        /// <summary>The background worker thread that calls the InitializePatientList service.</summary>
        private BackgroundThread<string, InitializePatientListResponse> InitializePatientListThread;

        /// <summary>The background worker thread that calls the LoadPatients service.</summary>
        private BackgroundThread<string, GetPatientsFromListResponse> LoadPatientsThread;

        /// <summary>The background worker thread that calls the LoadPatientsInc service.</summary>
        private BackgroundThread<string, GetPatientsFromListIncResponse> LoadPatientsIncThread;

        /// <summary>The background worker thread that calls the ClearPatientList service.</summary>
        private BackgroundThread<string, ClearPatientListResponse> ClearPatientListThread;

        /// <summary>The background worker thread that waits for everything to load.</summary>
        private BackgroundThread<WaitForAllLoadersArgs, string> WaitForAllPatientsThread;
        #endregion

        #region External List Fields

        /// <summary>The dictionary of external environment patient list loaders, indexed by [ENVIRONMENT]^[LIST_ID]^[LIST_TYPE]</summary>
        private Dictionary<string, ExternalPatientListLoader> _externalListLoaders = new Dictionary<string, ExternalPatientListLoader>();

        /// <summary>THe dictionary of hash sets of patient IDs we're keeping track of in external lists. Hash sets are indexed by environment ID.</summary>
        private Dictionary<string, HashSet<string>> _reconciliationIndex = new Dictionary<string, HashSet<string>>();
        #endregion

        #region Properties

        /// <summary>The identifier of the screen this manager serves.</summary>
        public string ScreenIdentifier { get; set; }

        /// <summary>The ID of the profile in use.</summary>
        public string ProfileID { get; set; }

        /// <summary>The ID of the workstation.</summary>
        public string WorkstationID { get; set; }

        /// <summary>Indicates if remote monitoring is allowed.</summary>
        public bool AllowRemoteMonitor { get; set; }

        /// <summary>The number of lockout minutes.</summary>
        public int LockoutMinutes { get; set; }

        /// <summary>The review event.</summary>
        public string ReviewEvent { get; set; }

        /// <summary>The start events sent with the load requests.</summary>
        public object[] StartEvents { get; set; }

        /// <summary>The end events sent with the load requests.</summary>
        public object[] EndEvents { get; set; }

        /// <summary>The columns of the active patient list.</summary>
        public PatientDataField[] Columns
        {
            // Reading the columns never blocks; callers that must wait for them use
            // InitializeListRecieved instead.
            get
            {
                return _columns;
            }
            private set
            {
                // Setting Columns also drives InitializeListRecieved: a non-null value signals
                // waiters, and null resets it so later waiters block until the next list's columns
                // arrive.
                _columns = value;
                if (_columns != null)
                {
                    InitializeListRecieved.Set();
                }
                else
                {
                    InitializeListRecieved.Reset();
                }
            }
        }

        /// <summary>The instance of MultiPatientDataManager used to register and retrieve services for NS.</summary>
        public MultiPatientDataManager PatientRowMultiData { get; private set; }
        #endregion

        #region Events

        public event Action<InitializePatientListResponse> InitializeListComplete;

        public event Action<GetPatientsFromListResponse, bool> InitialLoadComplete;

        public event Action<IList<PatientListEntry>, bool> ProcessPatientListEntries;

        public event Action<List<string>> AllPatientDataLoaded;

        public event Action<MultiPatientDataManagerAllDataLoadedArgs> PatientVisualizationDataUpdated;

        public event Action<PatientWithPAFData[]> IndexCardDataLoaded;

        public event Action<List<PatientListEntry>, Exception> IndexCardDataLoadFailed;

        public event Action AllRequestedCardsLoaded;
        #endregion

        #region Index Card Fields

        /// <summary>The instance of MultiPatientDataManager used to register and retrieve services for index cards.</summary>
        private MultiPatientDataManager IndexCardMultiData { get; set; }

        /// <summary>The object managing the batch loading of index card data.</summary>
        private IndexCardLoadManager CardLoader { get; set; }

        /// <summary>Tracks the index cards for each Patient and Command Set that are waiting on service calls to return.</summary>
        private Dictionary<string, List<PatientListEntry>> _patientsWhoseIndexCardServicesAreStillLoading =
            new Dictionary<string, List<PatientListEntry>>();
        #endregion

        /// <summary>Tracks the patients who's patient list services are waiting to return.</summary>
        private List<PatientListEntry> _patientsWhosePatientListServicesAreStillLoading =
            new List<PatientListEntry>();

        #region Init

        /// <summary>Constructs a new PatientListManager.</summary>
        public PatientListManager(string screenIdentifier, ManagerContext context)
        {
            // The screen identifier is passed with every service call and workflow log, so it must
            // be set before any load starts.
            ScreenIdentifier = screenIdentifier;
            _context = context;

            //Instantiate and wire up multi-patient data manager objects
            MultiPatientDataManagerSetup(true);

            //Instantiate and wire up the Index Card loading manager.
            CardLoader = new IndexCardLoadManager();
            // Card loading reports completion through CompleteWaitForAllCards, which also starts
            // any list that was queued while cards were loading.
            CardLoader.AllActiveRequestsCompleted += CompleteWaitForAllCards;

            InitializeListRecieved = new ManualResetEvent(false);

            //Default dictionaries
            _externalListLoaders = new Dictionary<string, ExternalPatientListLoader>();
            _reconciliationIndex = new Dictionary<string, HashSet<string>>();
            // The semaphore starts at zero. Each loader releases it once when it finishes or
            // fails, and RunWaitForAllLoaders waits once per loader. It is replaced for every new
            // list, so releases from an old list cannot count toward the new one.
            _allPatientsLoadedBlocker = new Semaphore(0, int.MaxValue);
            //Default dictionaries END
            _partialPatients = new List<PatientListEntry>();

            //Wire up Backgroundwork threads
            InitializePatientListThread =
                new BackgroundThread<string, InitializePatientListResponse>(RunInitializePatientList);
            // Only the Run methods execute on background threads. These completion handlers update
            // shared state and raise events.
            InitializePatientListThread.ThreadCompleted +=
                new BackgroundThread<InitializePatientListResponse>.ThreadCompletedHandler(
                    CompleteInitializePatientList);
            LoadPatientsThread = new BackgroundThread<string, GetPatientsFromListResponse>(RunLoadPatients);
            LoadPatientsThread.ThreadCompleted +=
                new BackgroundThread<GetPatientsFromListResponse>.ThreadCompletedHandler(CompleteLoadPatients);
            LoadPatientsIncThread = new BackgroundThread<string, GetPatientsFromListIncResponse>(RunLoadPatientsInc);
            LoadPatientsIncThread.ThreadCompleted +=
                new BackgroundThread<GetPatientsFromListIncResponse>.ThreadCompletedHandler(CompleteLoadPatientsInc);
            ClearPatientListThread = new BackgroundThread<string, ClearPatientListResponse>(RunClearPatientList);
            // This thread only waits on the semaphore. Its completion marks all list data as
            // loaded and starts any pending list.
            WaitForAllPatientsThread =
                new BackgroundThread<WaitForAllLoadersArgs, string>(RunWaitForAllLoaders);
            WaitForAllPatientsThread.ThreadCompleted += CompleteWaitForAllPatients;
            //Wire up Backgroundwork threads END

            //Wire up Timers.
            _incrementalLoadingTimer = new DispatcherTimer();
            // The timer starts after each batch that leaves rows outstanding and stops on its own
            // tick, so at most one incremental request is in flight at a time.
            _incrementalLoadingTimer.Tick += IncrementalLoad_Tick;
            _incrementalLoadingTimer.Interval = TimeSpan.FromMilliseconds(INCREMENTAL_LOADING_PERIOD);
            //Wire up Timers END
        }
        #endregion

        #region Public Methods

        #region Index Card Registration

        /// <summary>Registers the given index card commands with every index card data manager of the environment.</summary>
        /// <param name="environmentID">The environment to register the commands for.</param>
        /// <param name="CommandsToRegister">The commands to register.</param>
        public void RegisterIndexCardCommand(string environmentID, List<PatientListManagerCommand> CommandsToRegister)
        {
            // The entries are created lazily, so registering the same environment or command set
            // twice adds nothing new.
            if (!RegisteredIdentifiers.ContainsKey(environmentID))
            {
                RegisteredIdentifiers.Add(environmentID, new Dictionary<string, List<string>>());
            }

            // An empty environment gives only the home index card manager. Any other environment
            // gives one manager per external loader of that environment, so commands register only
            // with loaders that already exist.
            var managers = GetIndexCardDataManagers(environmentID);
            foreach (var command in CommandsToRegister)
            {
                if (!RegisteredIdentifiers[environmentID].ContainsKey(command.CommandSetID))
                {
                    RegisteredIdentifiers[environmentID].Add(command.CommandSetID, new List<string>());
                }

                foreach (var manager in managers)
                {
                    // Every manager registers the command, but each returned key is stored only
                    // once per command set, so managers that return the same key do not produce
                    // duplicate lookups.
                    var key = manager.Register(command.Identifier, command.Parameters, command.CommandSetID);
                    if (!RegisteredIdentifiers[environmentID][command.CommandSetID].Contains(key))
                    {
                        RegisteredIdentifiers[environmentID][command.CommandSetID].Add(key);
                    }
                }
            }
        }

        /// <summary>Caches the PAFs of the header for the given environment and command set, if not already cached.</summary>
        /// <param name="environmentID">Environment ID</param>
        /// <param name="commandSetID">The command set ID</param>
        /// <param name="pafs">The PAFs of the header.</param>
        public void RegisterIndexCardHeader(string environmentID, string commandSetID, string[] pafs)
        {
            // Cached headers are keyed by environment and command set. The first registration wins
            // and later ones for the same pair are ignored.
            var key = new ContentLayoutKey()
            {
                EnvironmentID = environmentID,
                ContentLayoutID = commandSetID,
            };

            if (_pafCache.ContainsKey(key))
            {
                return;
            }

            _pafCache.Add(key, pafs);
        }

        /// <summary>Returns the service results registered for the given patient and command set.</summary>
        /// <param name="patient">The patient to get results for.</param>
        /// <param name="commandSetID">The command set ID</param>
        /// <returns>The list of service objects found.</returns>
        public List<ServiceObject> GetResultsForPatient(PatientListEntry patient, string commandSetID)
        {
            var results = new List<ServiceObject>();
            // A patient whose environment or command set was never registered gets an empty list
            // rather than an error, and so does a null command set.
            if (!RegisteredIdentifiers.ContainsKey(patient.EnvironmentID))
            {
                return results;
            }

            List<string> keys;
            if (commandSetID == null || !RegisteredIdentifiers[patient.EnvironmentID].TryGetValue(commandSetID, out keys))
            {
                return results;
            }

            foreach (var key in keys)
            {
                // GetMultiPatientDataManager builds an external loader for a non-empty environment
                // that has none yet, so this lookup can create a loader.
                var result = GetMultiPatientDataManager(patient.EnvironmentID, patient.SourceListID, patient.SourceListType, ManagerContext.WatchList)
                    .SetDataContext(key, patient.PatientIdentifier, patient.PatientDAT, commandSetID);
                // Keys for which the manager returns no data context are left out of the result.
                if (result != null)
                {
                    results.Add(result);
                }
            }
            return results;
        }
        #endregion

        #region Patient List Services

        /// <summary>
        /// Runs the ClearPatientList server command to clear the cache from the server when disposing the manager.
        /// </summary>
        /// <param name="args">The arguments.</param>
        /// <returns></returns>
        private ClearPatientListResponse RunClearPatientList(string args)
        {
            try
            {
                // This clears the server-side cache held for this instance. Errors are only logged
                // because this runs during disposal, when nothing is left to report them to.
                return ServiceLayer.Instance.ExecuteCommand("ClearPatientList", args, ScreenIdentifier, true, null, -1, true, null, "") as ClearPatientListResponse;
            }
            catch (Exception ex)
            {
                MessageLogging.Log("Error occurred trying to clear patient list cache on server: " + ServiceLayer.GetExceptionMessages(ex), System.Diagnostics.TraceEventType.Error, false);
            }
            return null;
        }

        /// <summary>Starts a new call to the InitializePatientList service to start the PatientList Load process.</summary>
        /// <param name="listID">The ID of the list to load.</param>
        /// <param name="listType">The PatientListType of the list to load.</param>
        public void BeginInitializePatientList(string listID, PatientListType listType)
        {
            //Cancel the background calls.
            ResetForNewList();
            // A new list is queued instead of started while list data or cards are still loading,
            // but only if a list is already active. With no active list it starts at once. The
            // queued list starts from CompleteWaitForAllPatients or CompleteWaitForAllCards.
            if (!_allPatientDataLoaded || CardLoader.IsLoadingCards)
            {
                //if we are already in the middle of a patient list load (the current list is not set to None), we need to
                //cache off the info about the new list and then wait to start the new list until the last one is finished loading.
                if (_keyListType != PatientListType.None)
                {
                    // Only the latest request is kept. A newer request replaces an older pending
                    // one.
                    _pendingList = new PatientListManager.PendingListArgs(listID, listType);
                    return;
                }
            }

            // ResetForNewList set this flag so that completions from the old list are dropped. It
            // is cleared only here, once the new list actually starts.
            _resettingManager = false;
            _allPatientDataLoaded = false;

            // A fresh semaphore keeps late releases from the cancelled list's loaders away from
            // this list's wait count.
            _allPatientsLoadedBlocker = new Semaphore(0 /*Don't allow any increments until all the load threads are accounted for in this count*/, int.MaxValue);
            // This recreates both data managers, so registrations, the PAF cache and the tracking
            // of in-flight patients from the previous list are all discarded.
            MultiPatientDataManagerSetup(true);

            // Setting Columns to null resets InitializeListRecieved, so anything waiting for
            // columns blocks until this list's columns arrive.
            Columns = null;
            _firstResponse = null;
            _partialPatients.Clear();

            var workflow = string.Empty;
            var rttDescriptor = string.Empty;
            switch (_context)
            {
                case ManagerContext.NurseStation:
                    workflow = "NS - Patient List Load";
                    rttDescriptor = "ICU_OPEN_PATIENT_LIST";
                    break;
                case ManagerContext.WatchList:
                    workflow = "WL - Patient List Load";
                    rttDescriptor = "ICU_OPEN_WATCH_LIST";
                    break;
            }

            if (!string.IsNullOrEmpty(workflow))
            {
                WorkflowLogging.SetActiveWorkflow(new SetActiveWorkflowRequest()
                {
                    ID = ScreenIdentifier,
                    Workflow = workflow,
                    RTTDescriptor = rttDescriptor,
                    RTTAdditionalInformation = new[] {(listType == PatientListType.User ? "ERS-" : "PAC-") + listID, "1"}, //LIST_ID
                });
            }

            _keyListType = listType;
            _keyListID = listID;

            //First LoadPatient Request
            var serverArguments = "";
            if (listType == PatientListType.User)
            {
                serverArguments += "^MyListID=" + listID; //List ListID
            }
            else
            {
                serverArguments += "^SystemListID=" + listID; //List ListID
            }

            // The previous instance ID is sent along so the server can drop the cache of the list
            // being replaced.
            if (!string.IsNullOrEmpty(_instanceID))
            {
                serverArguments += "^ClearInstanceID=" + _instanceID;
            }

            if (AllowRemoteMonitor && _context == ManagerContext.NurseStation)
            {
                serverArguments += "^IsRemoteMonitor=true";
            }

            // The watch list asks only for the first column of each row.
            if (_context == ManagerContext.WatchList)
            {
                serverArguments += "^LoadFirstColumnOnly=true";
            }

            // initialize patient list will return our LIST_ID for this service instance
            InitializePatientListThread.Run(serverArguments);
            // Only the local load chain is counted here. It releases once, either on failure or
            // when its last batch arrives. External loaders are counted only on a refresh in
            // BeginLoadPatients.
            var activeLoaderCountBeforeRun = 1;
            WaitForAllPatientsThread.Run(new WaitForAllLoadersArgs(_allPatientsLoadedBlocker, activeLoaderCountBeforeRun));
        }

        /// <summary>Begins calling the InitializePatientList service to refresh the current list.</summary>
        private InitializePatientListResponse RunInitializePatientList(string args)
        {
            try
            {
                return
                    ServiceLayer.Instance.ExecuteCommand("InitializePatientList", args, ScreenIdentifier, true, null, -1, false, null, "") as
                    InitializePatientListResponse;
            }
            catch (Exception ex)
            {
                MessageLogging.Log("Error occurred trying to initialize patient list load: " + ServiceLayer.GetExceptionMessages(ex), System.Diagnostics.TraceEventType.Error, false);
            }
            return null;
        }


        /// <summary>
        /// These columns are filled on the client, so no server service is registered for them and
        /// they get no key in the column maps.
        /// </summary>
        internal static bool IsClientOnlyServiceColumn(string serviceIdentifier)
        {
            if (string.IsNullOrEmpty(serviceIdentifier))
                return false;

            if (serviceIdentifier == "_watchColumn")
                return true;

            if (serviceIdentifier == "_selectBed")
                return true;

            return false;
        }

        /// <summary>Response method for the InitializePatient thread.</summary>
        /// <param name="response">The result of the InitializePatientList service call.</param>
        private void CompleteInitializePatientList(ThreadResults<InitializePatientListResponse> response)
        {
            // Any failure, and any completion that arrives after disposal or during a reset, still
            // releases the semaphore once. Without that release the wait thread would block
            // forever and a pending list would never start.
            if (response == null || response.Cancelled || response.Error != null || _disposed || _resettingManager ||
                response.Result == null || response.Result.DataFields == null || string.IsNullOrEmpty(response.Result.InstanceID))
            {
                LogError();

                //unblock manager
                Columns = null;
                // Empty maps are set so that rows processed later never see the previous list's
                // service keys.
                _columnIndexToServiceDictionary = new Dictionary<int, string>();
                _columnIndexToServiceParameter = new Dictionary<int, string>();
                if (InitializeListComplete != null)
                {
                    // A null argument tells listeners that the list failed to initialize.
                    InitializeListComplete(null);
                }
                _allPatientsLoadedBlocker.Release();
                //unblock manager
                return;
            }
            //set Columns, this will allow each instance of the grid to know what columns it should display.
            //also tell instance to register PatientListManager with each visualization
            Columns = response.Result.DataFields;
            //set Columns, this will allow each instance of the grid to know what columns it should display.

            //register services
            if (PatientRowMultiData != null && _context == ManagerContext.NurseStation)
            {
                _columnIndexToServiceDictionary = new Dictionary<int, string>();
                _columnIndexToServiceParameter = new Dictionary<int, string>();
                // Both maps are keyed by column position, so a key is found by the column's index
                // in DataFields. Columns without a service, and client-only columns, have no
                // entry.
                for (var i = 0; i < _columns.Length; i++)
                {
                    var serviceID = _columns[i].ServiceIdentifier;
                    if (string.IsNullOrEmpty(serviceID))
                        continue;

                    if (IsClientOnlyServiceColumn(serviceID))
                        continue;

                    var parameter = _columns[i].ServiceParameters;
                    // An empty command set marks these as row services, which is the same key
                    // CompleteLoadPatients checks for and Run("") executes.
                    var key = PatientRowMultiData.Register(serviceID, parameter, string.Empty);

                    _columnIndexToServiceDictionary[i] = key;
                    _columnIndexToServiceParameter[i] = parameter;
                }
            }
            //register services END

            //Run the InitializePatientList event once the services are registered.
            if (InitializeListComplete != null)
            {
                InitializeListComplete(response.Result);
            }

            // The instance ID is stored only after a successful initialize. Later load,
            // incremental and clear requests all use it.
            _instanceID = response.Result.InstanceID;
            //Once the Services are registered, After building the event arguments, begin loading patien data.
            BeginLoadPatients();
        }

        /// <summary>Starts calling the LoadPatients service.</summary>
        public void BeginLoadPatients()
        {
            //if a refresh button is pressed, this is where the new service request occours.
            var serverArguments = "InstanceID=" + _instanceID + "^WorkstationID=" + WorkstationID + "^MinRowsToLoad=" +
                MIN_ROWS_TO_LOAD + "^DataFields={{0}}";
            if (_keyListType == PatientListType.User)
            {
                serverArguments += "^MyListID=" + _keyListID; //List ListID
            }
            else
            {
                serverArguments += "^SystemListID=" + _keyListID; //List ListID
            }
            if (AllowRemoteMonitor)
            {
                // Lockout details are sent only for remote monitoring with a positive number of
                // minutes.
                if (LockoutMinutes > 0)
                {
                    serverArguments += "^LoadLockout=true^LockoutMinutes=" + LockoutMinutes + "^ReviewEvent=" +
                        ReviewEvent;
                }
                serverArguments += "^IsRemoteMonitor=true^StartEvents={{1}}^EndEvents={{2}}";
            }
            if (_context == ManagerContext.WatchList)
            {
                serverArguments += "^LoadRelEnc=1";
            }

            //if we have previously loaded data, it is not stale
            if (_firstResponse != null)
            {
                _allPatientDataLoaded = false;
                _partialPatients.Clear();

                // The index is cleared before the loaders restart, so patients they add again are
                // not dropped as duplicates from the previous load.
                ResetReconciliationIndex();
                foreach (ExternalPatientListLoader l in _externalListLoaders.Values)
                {
                    l.BeginLoadPatients();
                }

                //start the thread to wait for all the loads to finish
                var activeLoaderCountBeforeRun = _externalListLoaders.Count + 1;
                WaitForAllPatientsThread.Run(new WaitForAllLoadersArgs(_allPatientsLoadedBlocker, activeLoaderCountBeforeRun));
            }
            //Start the ServiceLayer call.
            LoadPatientsThread.Run(serverArguments);
        }

        /// <summary>Sends the LoadPatients service call.</summary>
        private GetPatientsFromListResponse RunLoadPatients(string args)
        {
            try
            {
                //the service will use our data fields to return the right fields
                return
                    ServiceLayer.Instance.ExecuteCommand("LoadPatients", args, ScreenIdentifier, true, null, -1, true, new object[] { Columns, StartEvents, EndEvents }, "") as
                    GetPatientsFromListResponse;
            }
            catch (Exception ex)
            {
                MessageLogging.Log("Error occurred trying to initiate patient list refresh: " + ServiceLayer.GetExceptionMessages(ex), System.Diagnostics.TraceEventType.Error, false);
            }
            return null;
        }

        /// <summary>Response method for the LoadPatientsThread.</summary>
        /// <param name="response">The result of the LoadPatients service call.</param>
        private void CompleteLoadPatients(ThreadResults<GetPatientsFromListResponse> response)
        {
            if (response == null || response.Cancelled || response.Error != null || response.Result == null || _disposed || _resettingManager)
            {
                if (InitialLoadComplete != null)
                {
                    InitialLoadComplete(null, false);
                }
                LogError();
                _allPatientsLoadedBlocker.Release();
                return;
            }

            // This response holds every row of the list. Rows without PatientData are partial and
            // are filled in by the incremental batches.
            _firstResponse = response.Result;
            if (PatientRowMultiData != null)
            {
                // Clearing here prevents data left from an earlier load of this list from being
                // mixed with the new rows.
                PatientRowMultiData.Clear(false, "");
            }

            //this needs to be synchronous
            lock (_patientsWhosePatientListServicesAreStillLoading)
            {
                // The lock is held for the whole loop because MultiData_AllDataLoaded_PatientList
                // removes entries from the same list when service results return.
                foreach (var patient in _firstResponse.Patients)
                {
                    // An empty environment marks the row as belonging to the home environment,
                    // which is what BuildKey, GetMultiPatientDataManager and BeginLoadIndexCards
                    // use to choose the local path.
                    patient.EnvironmentID = string.Empty;

                    if (_context != ManagerContext.WatchList)
                    {
                        // Every row shares the same map instances, so replacing the maps for a new
                        // list does not change rows that were already handed out.
                        patient.ServiceIdentifiers = _columnIndexToServiceDictionary;
                        patient.ServiceParameters = _columnIndexToServiceParameter;

                        // Only rows with both an ID and a DAT are sent to the row services and
                        // tracked as in flight. Other rows never hold back the end of the load
                        // workflow.
                        if (PatientRowMultiData != null && !string.IsNullOrEmpty(patient.PatientID) && !string.IsNullOrEmpty(patient.PatientDAT)
                            && PatientRowMultiData.HasServicesForCommandSet(string.Empty))
                        {
                            PatientRowMultiData.AddPatient(patient, string.Empty);
                            _patientsWhosePatientListServicesAreStillLoading.Add(patient);
                        }
                    }
                }
            }
            //this needs to be synchronous END

            //call all data loaded event
            var patientRowData = PatientRowMultiData;
            if (patientRowData != null)
            {
                // The services run only after all rows are added and the lock is released, so
                // every tracked patient is in the batch.
                MonitorUtilities.AndPropagateExceptions(patientRowData.Run(""));
            }
            //call all data loaded event END

            //the batch is done loading
            if (InitialLoadComplete != null)
            {
                // The second argument tells listeners whether external loaders can still add rows.
                InitialLoadComplete(response.Result, _externalListLoaders.Count > 0);
            }

            if (ProcessPatientListEntries != null)
            {
                bool finalBatch = _externalListLoaders.Count == 0 && _firstResponse.Patients.Length <= _firstResponse.PatientsLoaded;
                ProcessPatientListEntries(ParsePartialPatients(response.Result.Patients), finalBatch);
            }

            //if we still have more rows, start the timer to batch load again.
            if (_firstResponse.Patients.Length > _firstResponse.PatientsLoaded)
            {
                // Session, count and timer are set only when rows remain. For example, 1200 rows
                // with 10 loaded leaves 1190 for the incremental requests.
                _sessionID = _firstResponse.SessionID;
                _patsSoFar = _firstResponse.PatientsLoaded;
                _incrementalLoadingTimer.Start();
                //if we still have more rows, start the timer to batch load again. END
            }
            else
            {
                //if we don't, initial load is complete.
                _allPatientsLoadedBlocker.Release();
            }
        }

        /// <summary>Splits the given patient list entrys into partial patients or completed patients.</summary>
        /// <param name="patientList">The list of patient list entries to parse.</param>
        /// <returns>The entries that are already fully loaded.</returns>
        private List<PatientListEntry> ParsePartialPatients(PatientListEntry[] patientList)
        {
            // Partial rows are kept in _partialPatients until an incremental batch supplies their
            // data. Only complete rows are returned for display.
            var hasEntriesToSend = new List<PatientListEntry>();
            if (patientList == null)
            {
                return hasEntriesToSend;
            }
            foreach (var p in patientList)
            {
                //if the patient does not have patient data, this is a partial patient
                if (p.PatientData == null)
                {
                    _partialPatients.Add(p);
                }
                else //otherwise, the patient is fully loaded already
                {
                    hasEntriesToSend.Add(p);
                }
            }

            return hasEntriesToSend;
        }


        /// <summary>Calls the LoadPatientsInc service.</summary>
        private GetPatientsFromListIncResponse RunLoadPatientsInc(string args)
        {
            try
            {
                return
                    ServiceLayer.Instance.ExecuteCommand("LoadPatientsInc", args, ScreenIdentifier, (Dispatcher)null, -1, "") as
                    GetPatientsFromListIncResponse;
            }
            catch (Exception ex)
            {
                MessageLogging.Log("Error occurred trying to continue patient list refresh: " + ServiceLayer.GetExceptionMessages(ex), System.Diagnostics.TraceEventType.Error, false);
            }
            return null;
        }


        /// <summary>Response method for the LoadPatientsInc service thread.</summary>
        /// <param name="response">The response result of the LoadPatientsInc service.</param>
        private void CompleteLoadPatientsInc(ThreadResults<GetPatientsFromListIncResponse> response)
        {
            // On failure, a null batch is sent to listeners together with the final-batch flag,
            // and the semaphore is released so the wait thread can finish.
            if (response == null || response.Cancelled || response.Error != null || response.Result == null || _disposed || _resettingManager)
            {
                if (ProcessPatientListEntries != null)
                {
                    ProcessPatientListEntries(null, true);
                }

                LogError();
                _allPatientsLoadedBlocker.Release();
                return;
            }
            // The count grows by rows returned, not rows matched. A returned row that matches no
            // partial row still counts toward the total.
            _patsSoFar += response.Result.Patients.Length;

            if (ProcessPatientListEntries != null)
            {
                // A batch is treated as final for the grid only when there are no external
                // loaders, because external lists may still add rows after the local list is done.
                ProcessPatientListEntries(CompletePartialPatients(response.Result.Patients), _externalListLoaders.Count == 0);
            }

            //if we still have more rows, start the timer to batch load again.
            if (_firstResponse.Patients.Length > _patsSoFar)
            {
                _incrementalLoadingTimer.Start();
            }
            else
            {
                //if we don't, initial load is complete.
                _allPatientsLoadedBlocker.Release();
            }
        }

        /// <summary>
        /// Matches each incremental row to a partial row by RowID and copies its data over. Rows
        /// with no match are skipped, and each partial row is matched at most once because it is
        /// removed once filled.
        /// </summary>
        private List<PatientListEntry> CompletePartialPatients(PatientListIncEntry[] patientList)
        {
            var hasEntriesToSend = new List<PatientListEntry>();
            if (patientList == null)
            {
                return hasEntriesToSend;
            }
            //for each row id
            foreach (var p in patientList)
            {
                //find the partial patient that corresponds to it and set its data
                PatientListEntry target = null;
                foreach (var q in _partialPatients)
                {
                    if (q.RowID != p.RowID)
                        continue;

                    q.PatientData = p.PatientData;
                    hasEntriesToSend.Add(q);
                    target = q;
                    break;
                }
                //and stop tracking it as partial if we've found it
                if (target != null)
                {
                    _partialPatients.Remove(target);
                }
            }
            return hasEntriesToSend;
        }

        /// <summary>Call LoadPatientsInc when the incremental load timer is done waiting.</summary>
        private void IncrementalLoad_Tick(object sender, EventArgs e)
        {
            // RowsToLoad is what remains and MaxRowsToLoad caps each request; for example, 1190
            // remaining is sent alongside the 500 cap.
            var actionArgs = "^SessionID=" + _sessionID + "^MaxRowsToLoad=" + MAX_ROWS_TO_LOAD + "^InstanceID=" +
                _instanceID + "^RowsToLoad=" + (_firstResponse.Patients.Length - _patsSoFar);
            LoadPatientsIncThread.Run(actionArgs);

            // The timer is stopped after the request is queued, so each tick sends exactly one
            // request and the next one waits for CompleteLoadPatientsInc to restart the timer.
            _incrementalLoadingTimer.Stop();
        }

        private string RunWaitForAllLoaders(WaitForAllLoadersArgs args)
        {
            // This blocks once per counted loader. If a counted loader never releases, this thread
            // waits forever.
            for (var i = 0; i < args.ActiveLoaderCount; i++)
            {
                args.Blocker.WaitOne();
            }
            return string.Empty;
        }

        /// <summary>
        /// Ends the patient list related workflows.
        /// </summary>
        private void EndPatientListLoadWorkflow()
        {
            // All four workflows are ended, whichever context is active.
            WorkflowLogging.EndLog(ScreenIdentifier, "NS - Patient List Load", true);
            WorkflowLogging.EndLog(ScreenIdentifier, "NS - Patient List Refresh", true);
            WorkflowLogging.EndLog(ScreenIdentifier, "WL - Patient List Load", true);
            WorkflowLogging.EndLog(ScreenIdentifier, "WL - Patient List Refresh", true);
        }

        private void CompleteWaitForAllPatients(ThreadResults<string> response)
        {
            // The flag is set before the pending list is checked, so BeginInitializePatientList
            // sees the old list as finished and starts the queued list instead of queueing it
            // again.
            _allPatientDataLoaded = true;

            if (_pendingList != null)
            {
                var pendingList = _pendingList;
                _pendingList = null;
                BeginInitializePatientList(pendingList.PendingListID, pendingList.PendingListType);
                return;
            }

            // A pending list takes priority over reporting a failed or cancelled wait.
            if (response == null || response.Cancelled || response.Error != null)
            {
                LogError();
                return;
            }

            // An empty list is passed to the handlers to fill.
            var readyToLoadIndexCards = new List<string>();
            if (AllPatientDataLoaded != null)
            {
                AllPatientDataLoaded(readyToLoadIndexCards);
            }
        }
        #endregion

        #region External List

        /// <summary>Assures that the given patients have a corresponding external loader, and constructs it if it doesn't currently</summary>
        /// <param name="patientsToRegenerate">The list of patients that we're about to reload (or regenerate).</param>
        public void EnsureExternalLoadersAreBuilt(List<PatientListEntry> patientsToRegenerate)
        {
            // Patients are grouped by environment, list and list type. The home environment is
            // skipped because it has no external loader.
            var multiPatients = new Dictionary<string, List<PatientListEntry>>();
            foreach (var p in patientsToRegenerate)
            {
                // Rows without a patient ID are ignored.
                if (p == null || String.IsNullOrEmpty(p.PatientID))
                    continue;

                var key = BuildKey(p.EnvironmentID, p.SourceListID, p.SourceListType);
                if (!multiPatients.ContainsKey(key))
                {
                    multiPatients.Add(key, new List<PatientListEntry>());
                }
                multiPatients[key].Add(p);
            }

            foreach (var entry in multiPatients.Keys)
            {
                var environment = String.Empty;
                var listID = String.Empty;
                PatientListType listType;
                ExtractKey(entry, out environment, out listID, out listType);

                if (String.IsNullOrEmpty(environment))
                    continue;

                if (_externalListLoaders.ContainsKey(entry))
                    continue;

                //We don't have a loader for this list, so just build one.
                BuildExternalPatientListLoader(environment, listID, listType);
            }
        }
        #endregion

        #region Index Card Loading

        /// <summary>Given a set of patients to load, begins the process of loading their respective Index Cards.</summary>
        /// <param name="patientsToLoad">The list of patients to load index cards for.</param>
        /// <param name="reportID">The report to load index cards for.</param>
        /// <param name="commandSetKey">The command set key</param>
        /// <returns>True if the request was a success, and load process has been kicked off. False otherwise.</returns>
        public bool BeginLoadIndexCards(List<PatientListEntry> patientsToLoad, string reportID, string commandSetKey = "")
        {
            // Cards on the watch list are refused while its list is still loading.
            if (_context == ManagerContext.WatchList && LoadPatientsThread.IsBusy)
            {
                return false;
            }

            if (patientsToLoad.Count == 0)
            {
                return false;
            }

            // This is read before any patients are added, so the load workflow is started only
            // when nothing was already loading.
            var isAlreadyRunning = IsStillRunningIndexCardServices;

            //Pull out all the patients for the default environment.
            var multiPatients = new Dictionary<string, List<PatientListEntry>>();
            foreach (var p in patientsToLoad)
            {
                if (p == null || String.IsNullOrEmpty(p.PatientID))
                    continue;

                var key = BuildKey(p.EnvironmentID, p.SourceListID, p.SourceListType);
                if (!multiPatients.ContainsKey(key))
                {
                    multiPatients.Add(key, new List<PatientListEntry>());
                }
                multiPatients[key].Add(p);
            }

            //distribute the patients for default environment index cards to the card loader and the patients for independent instances to their dependent objects.
            foreach (var entry in multiPatients.Keys)
            {
                var environment = String.Empty;
                var listID = String.Empty;
                var listtype = PatientListType.None;
                ExtractKey(entry, out environment, out listID, out listtype);

                // Home-environment patients go straight to the card loader. Patients of other
                // environments go to their external loader, which builds its own request.
                if (String.IsNullOrEmpty(environment))
                {
                    var patientsForServer = new List<PAFPatientInfo>();
                    lock (_patientsWhoseIndexCardServicesAreStillLoading)
                    {
                        foreach (var p in multiPatients[entry])
                        {
                            patientsForServer.Add(new PAFPatientInfo()
                            {
                                PatientID = p.PatientID,
                                PatientDAT = p.PatientDAT
                            });

                            // Only patients with an ID and a DAT, and only when services exist for
                            // the command set, are tracked. All patients are still sent to the
                            // server.
                            if (!String.IsNullOrEmpty(p.PatientID) && !String.IsNullOrEmpty(p.PatientDAT) && IndexCardMultiData.HasServicesForCommandSet(commandSetKey))
                            {
                                //Start tracking which patients we have requested--we will remove each patient as their individual requests return in the "AllPatientsCardsLoaded" event.
                                IndexCardMultiData.AddPatient(p, commandSetKey);
                                if (!_patientsWhoseIndexCardServicesAreStillLoading.ContainsKey(commandSetKey))
                                {
                                    _patientsWhoseIndexCardServicesAreStillLoading.Add(commandSetKey, new List<PatientListEntry>());
                                }
                                _patientsWhoseIndexCardServicesAreStillLoading[commandSetKey].Add(p);
                            }
                        }
                    }
                    var args = new RunLoadIndexCardsArgs()
                    {
                        LoadPatientListNotifications = _context == ManagerContext.NurseStation && AllowRemoteMonitor,
                        CommandSetKey = commandSetKey,
                        ScreenIdentifier = ScreenIdentifier,
                        StartEvents = StartEvents,
                        EndEvents = EndEvents,
                        Environment = String.Empty,
                        Patients = patientsForServer.ToArray(),
                        PAFList = GetPAFsForHeader(environment, commandSetKey),
                    };

                    var request = new IndexCardLoadRequestArgs()
                    {
                        PatientsLoading = multiPatients[entry],
                        RunArgs = args,
                        CardLoadSuccessHandler = CompleteLoadIndexCards,
                        CardLoadErrorHandler = LoadIndexCardsError,
                    };

                    // Requests are only queued here. CardLoader.Start at the end runs them.
                    CardLoader.AddRequest(request);
                    continue;
                }

                // A loader is built on demand for an environment that has none yet.
                if (!_externalListLoaders.ContainsKey(entry))
                {
                    BuildExternalPatientListLoader(environment, listID, listtype);
                }
                var loadRequest = _externalListLoaders[entry].CreateLoadIndexCardsRequest(multiPatients[entry], reportID, GetPAFsForHeader(environment, commandSetKey), commandSetKey);
                // An external loader can return no request, and then nothing is queued for it.
                if (loadRequest != null)
                {
                    CardLoader.AddRequest(loadRequest);
                }
            }
            // The patient count in the detail of an open card-load step grows with each call for
            // the same report; for example, "R1|5" with 3 more patients becomes "R1|8".
            PerformanceManager.Instance.UpdateActiveWorkflowEvent(ScreenIdentifier, workflowEvent =>
            {
                // Completed or missing workflow events are left unchanged.
                if (workflowEvent == null || workflowEvent.WorkflowStepRecord == null || workflowEvent.IsCompleted)
                    return;

                if (workflowEvent.WorkflowStepRecord.RecordId == RTT_LOADINDEXCARDS_ID)
                {
                    var tokens = workflowEvent.WorkflowStepDeclareDetail.Split('|');
                    // Details that do not have at least two '|'-separated parts, or whose count is
                    // not a number, are left unchanged.
                    if (tokens.Length < 2)
                        return;

                    int count;
                    if (int.TryParse(tokens[1], out count))
                    {
                        // Counts are added up only for the same report.
                        if (tokens[0] != reportID)
                            return;
                        tokens[1] = (patientsToLoad.Count + count).ToString();
                        workflowEvent.WorkflowStepDeclareDetail = string.Join("|", tokens);
                    }
                }
            });

            if (!isAlreadyRunning)
            {
                switch (_context)
                {
                    case ManagerContext.NurseStation:
                        {
                            // This may continue a workflow that is already running instead of
                            // starting a new one.
                            WorkflowLogging.SetActiveWorkflow(
                                new SetActiveWorkflowRequest
                                {
                                    ID = ScreenIdentifier,
                                    Workflow = "NS - Index Card Load",
                                    RTTDescriptor = "ICU_LOAD_INDEX_CARD",
                                    RTTAdditionalInformation = new[] { reportID, patientsToLoad.Count.ToString() },
                                    AllowContinueOfExistingWorkflow = true
                                });
                        }
                        break;
                    case ManagerContext.WatchList:
                        {
                            WorkflowLogging.SetActiveWorkflow(
                                new SetActiveWorkflowRequest
                                {
                                    ID = ScreenIdentifier,
                                    Workflow = "WL - Index Card Load",
                                    RTTDescriptor = "ICU_LOAD_INDEX_CARD",
                                    RTTAdditionalInformation = new[] { reportID, patientsToLoad.Count.ToString() },
                                    AllowContinueOfExistingWorkflow = true
                                });
                        }
                        break;
                }
            }

            CardLoader.Start();
            return true;
        }

        /// <summary>Returns the PAFs for the header Index Card control, or default if not found</summary>
        /// <param name="environment">Environment ID</param>
        /// <param name="commandSetKey">The current Command Set Key</param>
        /// <returns>Array of PAFs for the PAT header content layout, or empty array</returns>
        private string[] GetPAFsForHeader(string environment, string commandSetKey)
        {
            var key = new ContentLayoutKey()
            {
                EnvironmentID = environment,
                ContentLayoutID = commandSetKey,
            };

            if (!_pafCache.ContainsKey(key))
            {
                // An empty array is returned for a header that was never registered, so the
                // request still goes out without header PAFs.
                return new string[] { };
            }

            return _pafCache[key];
        }

        public bool HasPAFHeaderBeenRegistered(string environmentID, string commandSetKey)
        {
            var key = new ContentLayoutKey()

            {
                EnvironmentID = environmentID,
                ContentLayoutID = commandSetKey,
            };

            return _pafCache.ContainsKey(key);
        }

        /// <summary>Event handler for when an index card request has completed successfully.</summary>
        /// <param name="result">The result of the complete load index cards action.</param>
        private void CompleteLoadIndexCards(CompleteLoadIndexCardsArgs result)
        {
            // Results that arrive after disposal or during a reset are dropped, so an old list's
            // cards never reach the new list.
            if (_disposed || _resettingManager || result == null || result.ServerResponse.Patients == null)
            {
                LogError();
                return;
            }

            if (IndexCardDataLoaded != null)
            {
                IndexCardDataLoaded(result.ServerResponse.Patients);
            }

            // The registered card services run only after listeners have received the server's
            // patient data.
            MonitorUtilities.AndPropagateExceptions(IndexCardMultiData.Run(result.CommandSetKey));
        }

        /// <summary>Event handler for when an index card request has failed.</summary>
        private void LoadIndexCardsError(List<PatientListEntry> patients, Exception exception)
        {
            if (IndexCardDataLoadFailed != null)
            {
                IndexCardDataLoadFailed(patients, exception);
            }
        }

        /// <summary>
        /// End the index card load related workflows.
        /// </summary>
        private void EndIndexCardLoadWorkflow()
        {
            WorkflowLogging.EndLog(ScreenIdentifier, "WL - Index Card Load", true);
            WorkflowLogging.EndLog(ScreenIdentifier, "NS - Index Card Load", true);
        }

        /// <summary>
        /// The event handler that responds to the AllRequestsCompleted event firing for an instance of the IndexCardData manager.
        /// This event fires when both the batch loader and all external loaders have finished running through all request batches for this load iteration.
        /// </summary>
        private void CompleteWaitForAllCards()
        {
            // A queued list starts once all requested cards are done. In that case
            // AllRequestedCardsLoaded is not raised.
            if (_pendingList != null)
            {
                var pendingList = _pendingList;
                _pendingList = null;
                BeginInitializePatientList(pendingList.PendingListID, pendingList.PendingListType);
                return;
            }
            if (AllRequestedCardsLoaded != null)
            {
                AllRequestedCardsLoaded();
            }
        }
        #endregion

        #region External Lists
        /// <summary>
        /// A private method that constructs an external loader for the given list and environment.
        /// </summary>
        /// <param name="environment">The ID of the environment for the external patient list row that we should construct a loader for.</param>
        /// <param name="listID">The ID of the list we're loading from the external environment.</param>
        /// <param name="listType">The type of list we are loading from the external environment.</param>
        private void BuildExternalPatientListLoader(string environment, string listID, PatientListType listType)
        {
            // Each external loader shares the current semaphore, which is how it releases its
            // count in the wait thread.
            var args = new ExternalLoaderConstructorArgs()
            {
                ParentManager = this,
                Environment = environment,
                AllPatientsLoadedBlocker = _allPatientsLoadedBlocker,
                Context = _context
            };

            //Instantiate a new external patient list loader.
            var bg = new ExternalPatientListLoader(listID, listType, args);
            //Instantiate a new external patient list loader. END

            //Wire up the event for when the externalpatientlist loader is done.
            bg.ProcessPatientListEntries += ReconcileExternalPatients;
            bg.VisualizationDataLoaded_PatientList += PropagateVisualizationDataLoaded_PatientList;
            bg.VisualizationDataLoaded_IndexCards += PropagateVisualizationDataLoaded_IndexCards;
            bg.IndexCardDataLoaded += PropagateIndexCardDataLoaded;
            bg.IndexCardDataLoadFailed += LoadIndexCardsError;
            //Wire up the event for when the externalpatientlist loader is done. END

            //Add the external patient list loader to our dictionaries.
            _externalListLoaders.Add(BuildKey(environment, listID, listType), bg);
            //Add the external patient list loader to our dictionaries. END
        }

        /// <summary>
        /// This function takes the patient(s) that have been returned by the list loader and reconciles it with our version of the master patient list.
        /// </summary>
        /// <param name="args">The ExternalLoaderEventArgs for which to attempt to process a response list from..</param>
        /// <param name="callback">The callback method that is triggered when the reconcilliation is complete.</param>
        private void ReconcileExternalPatients(ExternalLoaderEventArgs args, Action<List<PatientListEntry>> callback)
        {

            // Duplicates are dropped for each environment by patient ID. The set for the
            // environment is added to _reconciliationIndex on first use.
            var currentEnvironment = args.Environment;
            //Check that we got a list of patients back from the Action, if we did, we need to try adding these patients to the list.
            var list = args.ResponseObject as List<PatientListEntry>;
            if (list != null)
            {

                var adds = new List<PatientListEntry>();
                // The lock covers checking and adding, so two batches from the same environment
                // cannot both add the same patient.
                lock (_reconciliationIndex)
                {
                    HashSet<string> index;
                    if (!_reconciliationIndex.TryGetValue(currentEnvironment, out index))
                    {
                        index = new HashSet<string>();
                        _reconciliationIndex.Add(currentEnvironment, index);
                    }
                    foreach (var entry in list)
                    {
                        if (index.Contains(entry.PatientID))
                            continue;

                        adds.Add(entry);
                        index.Add(entry.PatientID);
                    }
                }

                if (ProcessPatientListEntries != null)
                {
                    // Only new patients are passed to the grid and to the loader's callback, and
                    // never as the final batch.
                    ProcessPatientListEntries(adds, false);
                }

                if (callback != null)
                {
                    callback(adds);
                }
            }
            //Check that we got a list of patients back from the Action, if we did, we need to try adding these patients to the list. END
        }

        /// <summary>Resets the reconciliation index for a new list request chain.</summary>
        private void ResetReconciliationIndex()
        {
            foreach (var list in _reconciliationIndex.Values)
            {
                // The sets are cleared rather than removed, so every environment keeps an entry.
                list.Clear();
            }
        }

        /// <summary>Responds to an external loader's VisualizationDataUpdated event for Patient List visualizations.</summary>
        /// <param name="args">The event args.</param>
        private void PropagateVisualizationDataLoaded_PatientList(MultiPatientDataManagerAllDataLoadedArgs args)
        {
            PatientVisualizationDataUpdated?.Invoke(args);
            // The load workflow ends only when neither the local services nor any external loader
            // still has work in flight.
            if (!IsStillRunningPatientListServices)
            {
                EndPatientListLoadWorkflow();
            }
        }

        /// <summary>Responds to an external loader's VisualizationDataUpdated event for Index Card visualizations.</summary>
        /// <param name="args">The event args.</param>
        private void PropagateVisualizationDataLoaded_IndexCards(MultiPatientDataManagerAllDataLoadedArgs args)
        {
            PatientVisualizationDataUpdated?.Invoke(args);
            if (!IsStillRunningIndexCardServices)
            {
                EndIndexCardLoadWorkflow();
            }
        }

        /// <summary>Responds to an external loader's IndexCardDataLoaded event.</summary>
        /// <param name="patients">The loaded patients.</param>
        private void PropagateIndexCardDataLoaded(PatientWithPAFData[] patients)
        {
            if (IndexCardDataLoaded != null)
            {
                IndexCardDataLoaded(patients);
            }
        }

        /// <summary>Disposes all of the external loaders, and unregisters their events.</summary>
        private void DisposeExternalLoaders()
        {
            foreach (var l in _externalListLoaders.Values)
            {
                l.ProcessPatientListEntries -= ReconcileExternalPatients;
                l.VisualizationDataLoaded_PatientList -= PropagateVisualizationDataLoaded_PatientList;
                l.VisualizationDataLoaded_IndexCards -= PropagateVisualizationDataLoaded_IndexCards;
                // Loaders are removed whenever the list changes or the manager is disposed, so
                // loaders are built again for each list.
                l.Dispose();
            }
            _externalListLoaders.Clear();
        }
        #endregion

        #endregion

        #region Dispose Related

        /// <summary>Disposes all of the resources of the backgroundworkers and dispatcher timers.</summary>
        public void Dispose()
        {
            // The flag is set first so that any completion arriving during disposal is dropped.
            _disposed = true;
            //stop timers
            _incrementalLoadingTimer.Stop();
            _incrementalLoadingTimer.Tick -= IncrementalLoad_Tick;
            // After this the manager cannot be reused, because the timer is gone.
            _incrementalLoadingTimer = null;

            //clear dependency object
            MultiPatientDataManagerSetup(false);

            //Cancel the background calls.
            InitializePatientListThread.Cancel();
            LoadPatientsThread.Cancel();
            LoadPatientsIncThread.Cancel();
            CardLoader.Dispose();
            DisposeExternalLoaders();

            // The server cache is cleared only if an instance was ever created.
            if (!string.IsNullOrEmpty(_instanceID))
            {
                var serverArguments = "ClearInstanceID=" + _instanceID;
                ClearPatientListThread.Run(serverArguments);
            }
        }

        /// <summary>
        /// Cancels all pending requests when switching PatientList.
        /// </summary>
        private void ResetForNewList()
        {
            // Setting this before cancelling makes late completions from the old list return
            // early.
            _resettingManager = true;
            //cancel the background calls
            InitializePatientListThread.Cancel();
            LoadPatientsThread.Cancel();
            LoadPatientsIncThread.Cancel();
            // Removing the loaders means the next list counts only its own loaders in the
            // semaphore wait.
            DisposeExternalLoaders();
            //cancel the background calls

            //clear dependency object
            if (PatientRowMultiData != null)
            {
                PatientRowMultiData.Clear(true, "");
                lock(_patientsWhosePatientListServicesAreStillLoading)
                {
                    _patientsWhosePatientListServicesAreStillLoading.Clear();
                }
            }
        }
        #endregion

        private void LogError()
        {
            MessageLogging.Log(String.Format("Patient list load failed. List ID: {0}, List Type: {1}", _keyListID,
                                                  _keyListType.ToString()), TraceEventType.Error, false);
        }

        /// <summary>Returns all the MultiPatientDataManagers available for the given environment.</summary>
        /// <param name="environment">The environment to return MPDMs for. If no environment is given, the current home environment data manager is returned.</param>
        /// <returns>A list of MultiPatientDataManagers for all active environments.</returns>
        private List<MultiPatientDataManager> GetIndexCardDataManagers(string environment)
        {
            if (string.IsNullOrEmpty(environment))
            {
                // An empty environment means the home environment, which has a single index card
                // manager.
                return new List<MultiPatientDataManager>() { IndexCardMultiData };
            }

            var results = new List<MultiPatientDataManager>();
            foreach (var key in _externalListLoaders.Keys)
            {
                var env = String.Empty;
                var listID = String.Empty;
                PatientListType type;
                ExtractKey(key, out env, out listID, out type);

                if (environment != env)
                    continue;

                results.Add(_externalListLoaders[key].GetMultiPatientDataManager(ManagerContext.WatchList));
            }
            return results;
        }

        /// <summary>Returns the MultiPatientDataManager for the provided environment, list, and context.</summary>
        /// <param name="environment">The environment of the list provided.</param>
        /// <param name="listId">The ID of the list we want the MPDM for.</param>
        /// <param name="listType">The type of list we want the MPDM for.</param>
        /// <param name="context">The patient list context we want the MPDM for.</param>
        /// <returns>An instance of MultiPatientDataManager.</returns>
        public MultiPatientDataManager GetMultiPatientDataManager(string environment, string listId, PatientListType listType, ManagerContext context)
        {
            // An empty environment selects the home managers by context. Any other context returns
            // null.
            if (environment.Equals(""))
            {
                switch(context)
                {
                    case ManagerContext.NurseStation:
                        return PatientRowMultiData;
                    case ManagerContext.WatchList:
                        return IndexCardMultiData;
                    default:
                        return null;
                }
            }

            var key = BuildKey(environment, listId, listType);
            if (!_externalListLoaders.ContainsKey(key))
            {
                // If a loader is missing it is built here, so asking for a manager adds a loader
                // as a side effect.
                BuildExternalPatientListLoader(environment, listId, listType);
            }
            return _externalListLoaders[key].GetMultiPatientDataManager(context);
        }

        #region Private Helpers

        /// <summary>Builds a string key for linking lists to environments in the dictionary of EnvironmentS to ListS</summary>
        /// <param name="environment">The environment that owns the list.</param>
        /// <param name="listId">The ID of the list.</param>
        /// <param name="listType">The type of the list.</param>
        /// <returns>A string representation of the provided data.</returns>
        private string BuildKey(string environment, string listId, PatientListType listType)
        {
            // The parts are joined with '^', and ExtractKey splits on it. An environment or list
            // ID that contains '^' would shift the parts. For example, ("", "42", User) gives
            // "^42^User".
            return string.Join("^", environment, listId, listType.ToString());
        }

        /// <summary>Extracts the parameters from a list link key.</summary>
        /// <param name="key">The key to extract from.</param>
        /// <param name="environment">Where to deposit the environment.</param>
        /// <param name="listId">Where to deposit the list ID.</param>
        /// <param name="listType">Where to deposit the list type.</param>
        private void ExtractKey(string key, out string environment, out string listId, out PatientListType listType)
        {
            var tokens = key.Split('^');
            environment = tokens[0];
            listId = tokens[1];

            // If the type does not parse, listType is left at the enum's default value.
            Enum.TryParse(tokens[2], out listType);
        }

        /// <summary>Instantiates the multi-patient data managers and wires up their events.</summary>
        /// <param name="init">True to reopen NS, false otherwise.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void MultiPatientDataManagerSetup(bool init)
        {
            if (PatientRowMultiData != null)
            {
                PatientRowMultiData.Clear(true, "");
                PatientRowMultiData.AllDataLoaded -= MultiData_AllDataLoaded_PatientList;

                lock (_patientsWhosePatientListServicesAreStillLoading)
                {
                    _patientsWhosePatientListServicesAreStillLoading.Clear();
                }
            }

            if (IndexCardMultiData != null)
            {
                // The header cache and registrations belong to the old index card manager, so they
                // are cleared together with it.
                _pafCache.Clear();
                RegisteredIdentifiers.Clear();

                IndexCardMultiData.Clear(true, "");
                IndexCardMultiData.AllDataLoaded -= MultiData_AllDataLoaded_IndexCards;

                lock (_patientsWhoseIndexCardServicesAreStillLoading)
                {
                    _patientsWhoseIndexCardServicesAreStillLoading.Clear();
                }
            }

            // When disposing, the managers are only torn down and no new ones are created.
            if (!init)
                return;

            // Both managers are given this object's Dispatcher, so their events are raised on the
            // thread that created the manager.
            PatientRowMultiData = new MultiPatientDataManager(Dispatcher,
                ScreenIdentifier);
            PatientRowMultiData.AllDataLoaded += MultiData_AllDataLoaded_PatientList;

            IndexCardMultiData = new MultiPatientDataManager(Dispatcher,
                ScreenIdentifier);
            IndexCardMultiData.AllDataLoaded += MultiData_AllDataLoaded_IndexCards;
        }

        /// <summary>Event handler for when all data has been loaded into a MultiPatientDataManager.</summary>
        /// <param name="args">The event args.</param>
        private void MultiData_AllDataLoaded_PatientList(MultiPatientDataManagerAllDataLoadedArgs args)
        {
            // Removal happens under the same lock that CompleteLoadPatients holds while adding
            // patients.
            lock (_patientsWhosePatientListServicesAreStillLoading)
            {
                foreach (var p in args.PatientsLoaded)
                {
                    _patientsWhosePatientListServicesAreStillLoading.Remove(p);
                }
            }

            if (PatientVisualizationDataUpdated != null)
            {
                PatientVisualizationDataUpdated(args);
            }

            if (!IsStillRunningPatientListServices)
            {
                EndPatientListLoadWorkflow();
            }
        }

        /// <summary>Event handler for when all data has been loaded into a MultiPatientDataManager.</summary>
        /// <param name="args">The event args.</param>
        private void MultiData_AllDataLoaded_IndexCards(MultiPatientDataManagerAllDataLoadedArgs args)
        {
            lock (_patientsWhoseIndexCardServicesAreStillLoading)
            {
                foreach (var p in args.PatientsLoaded)
                {
                    // The results carry the command set key that was used, so only that set's
                    // tracking list is reduced.
                    _patientsWhoseIndexCardServicesAreStillLoading[args.CommandSetKeyUsed].Remove(p);
                }
            }

            if (PatientVisualizationDataUpdated != null)
            {
                PatientVisualizationDataUpdated(args);
            }

            if (!IsStillRunningIndexCardServices)
            {
                EndIndexCardLoadWorkflow();
            }
        }

        /// <summary>Determines if any index cards for the environment are still waiting on service calls to return.</summary>
        private bool AreLocalIndexCardsStillLoading
        {
            get
            {
                lock (_patientsWhoseIndexCardServicesAreStillLoading)
                {
                    // Cards count as still loading as long as any command set has patients left in
                    // flight.
                    foreach (var key in _patientsWhoseIndexCardServicesAreStillLoading.Keys)
                    {
                        if (_patientsWhoseIndexCardServicesAreStillLoading[key].Count > 0)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>Determines if any index card services are still waiting on service calls to return.</summary>
        private bool IsStillRunningIndexCardServices
        {
            get
            {
                if (AreLocalIndexCardsStillLoading)
                    return true;

                foreach (var loader in _externalListLoaders.Values)
                {
                    if (loader.IsRunningIndexCardServices)
                        return true;
                }

                return false;
            }
        }

        /// <summary>Determines if any of the patient list services for the environment are still waiting on service calls to return.</summary>
        private bool IsLocalPatientListServicesStillRunning
        {
            get
            {
                // This count is read without the lock, as a snapshot.
                if (_patientsWhosePatientListServicesAreStillLoading.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>Determines if any patient list services are still waiting on service calls to return.</summary>
        private bool IsStillRunningPatientListServices
        {
            get
            {
                if (IsLocalPatientListServicesStillRunning)
                    return true;

                foreach (var loader in _externalListLoaders.Values)
                {
                    if (loader.IsRunningPatientListServices)
                        return true;
                }

                return false;
            }
        }
        #endregion

        /// <summary>
        /// Holds the list requested while another list was still loading.
        /// </summary>
        private class PendingListArgs
        {
            public PendingListArgs(string id, PatientListType type)
            {
                PendingListID = id;
                PendingListType = type;
            }

            public PatientListType PendingListType { get; set; }

            public string PendingListID { get; set; }
        }

        /// <summary>
        /// Passes the wait thread its semaphore and the number of releases it must wait for.
        /// </summary>
        private class WaitForAllLoadersArgs
        {
            public WaitForAllLoadersArgs(Semaphore blocker, int activeLoaderCount)
            {
                Blocker = blocker;
                ActiveLoaderCount = activeLoaderCount;
            }

            public Semaphore Blocker { get; set; }

            public int ActiveLoaderCount { get; set; }
        }
    }
}
