/*
 * Loads one patient list (ListId and ListType) from one Environment through a chain of service
 * calls, each started on a background thread and finished by a matching Complete method.
 * InitializePatientList returns the column definitions and an instance ID, and LoadPatients
 * fetches the first rows. A DispatcherTimer then requests further rows through LoadPatientsInc
 * until the row count of the first response is reached. Rows that arrive without PatientData are
 * held in _partialPatients until a later response with the same prefixed RowID fills them in. Each
 * stage either fails (sets LoadFailed, releases _allPatientsLoadedBlocker and logs) or continues,
 * and AllPatientDataLoaded ends a successful load. The class also builds index-card requests,
 * tracks patients whose multi-patient services are still running, and on Dispose cancels its work
 * and clears the server-side instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ICUMonitor.Services.MPDM;
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Services {
    /// <summary>
    /// Results leave this class through events rather than return values, so callers subscribe
    /// before starting a load with BeginInitializePatientList.
    /// </summary>
    public class ExternalPatientListLoader : DependencyObject {
        public string ScreenIdentifier { get; set; }
        public string Environment { get; set; }
        public string ListId { get; set; }
        public Utilities.PatientListType ListType { get; set; }
        /// <summary>
        /// Set to true by every failed stage and by CreateLoadIndexCardsRequest when no report ID
        /// is given; set back to false only in AllPatientDataLoaded.
        /// </summary>
        public bool LoadFailed { get; set; }
        public MultiPatientDataManager PatientRowMultiData { get; set; }

        /// <summary>
        /// The handler receives only entries that already have data, plus a callback; the loader
        /// passes ReconcilePatientsCallback, which the handler calls with the patients it
        /// reconciled so services can be queued for them.
        /// </summary>
        public event Action<ExternalLoaderEventArgs, Action<List<PatientListEntry>>> ProcessPatientListEntries;
        public event Action<MultiPatientDataManagerAllDataLoadedArgs> VisualizationDataLoaded_PatientList;

        public event Action<MultiPatientDataManagerAllDataLoadedArgs> VisualizationDataLoaded_IndexCards;
        public event Action<PatientWithPAFData[]> IndexCardDataLoaded;
        public event Action<List<PatientListEntry>, Exception> IndexCardDataLoadFailed;

        private const int MIN_ROWS_TO_LOAD = 10;
        private const int MAX_ROWS_TO_LOAD = 150;
        private const int INCREMENTAL_LOADING_PERIOD = 500;

        /// <summary>
        /// An InitializePatientList response with fewer data fields than this is treated as a
        /// failed load.
        /// </summary>
        private const int MINIMUM_COLUMNS = 2;

        /// <summary>
        /// Rows from LoadPatients that had no PatientData, keyed by their prefixed RowID; each is
        /// removed once an incremental response completes it.
        /// </summary>
        private List<PatientListEntry> _partialPatients;

        private string _instanceId;
        private string _sessionId;
        private PatientDataField[] _columns;
        /// <summary>
        /// Maps a column index in _columns to the key used in the service dictionaries, and a
        /// negative value marks a column the custom list does not use; it is reset to null on every
        /// BeginInitializePatientList, so the caches are rebuilt on the next first load.
        /// </summary>
        private int[] _columnTransform;
        /// <summary>
        /// Rows received so far: PatientsLoaded from the first response plus the length of each
        /// incremental response, compared against _firstResponse.Patients.Length to decide when
        /// loading is done.
        /// </summary>
        private int _patsSoFar;
        private bool _disposed = false;

        // Caches the created service identifiers and data parameters so that the full parameter text doesn't have to be parsed/regenerated for the service key each time.
        private Dictionary<int, string> _columnIndexToServiceIdentifier;
        /// <summary>
        /// Every PatientListEntry from the first response is given these same dictionary instances,
        /// not copies.
        /// </summary>
        private Dictionary<int, string> _columnIndexToServiceParameter;

        private PatientListManager _manager;
        private BackgroundThread<string, InitializePatientListResponse> InitializePatientListThread;
        private BackgroundThread<string, GetPatientsFromListResponse> LoadPatientsThread;
        private BackgroundThread<string, GetPatientsFromListIncResponse> LoadPatientsIncThread;
        private BackgroundThread<string, ClearPatientListResponse> ClearPatientListThread;
        private DispatcherTimer _incrementalLoadingTimer;
        private ManagerContext _context;
        /// <summary>
        /// Patients.Length of this response is the total row count that incremental loading works
        /// toward.
        /// </summary>
        private GetPatientsFromListResponse _firstResponse;

        /// <summary>
        /// Released once when a load ends, on success in AllPatientDataLoaded or on failure in any
        /// Complete method, so a waiter learns the outcome by reading LoadFailed afterwards.
        /// </summary>
        private Semaphore _allPatientsLoadedBlocker;

        private MultiPatientDataManager IndexCardMultiData;
        /// <summary>
        /// Patients queued on PatientRowMultiData whose services have not reported back; it is
        /// locked by the code that adds and removes them.
        /// </summary>
        private List<PatientListEntry> _patientsWhosePatientListServicesAreStillLoading = new List<PatientListEntry>();
        /// <summary>
        /// Patients queued on IndexCardMultiData, grouped by command set key; a key's list empties
        /// as AllDataLoaded reports arrive for that set.
        /// </summary>
        private Dictionary<string, List<PatientListEntry>> _patientsWhoseIndexCardServicesAreStillLoading = new Dictionary<string, List<PatientListEntry>>();


        public ExternalPatientListLoader(string listId, Utilities.PatientListType listType, ExternalLoaderConstructorArgs args) {
            throw new NotImplementedException("External Patient functionality is not yet supported.");
        }

        /// <summary>
        /// Builds a caret-separated argument string, e.g. MyLists with ListId 5, a previous
        /// instance "abc" and the nurse-station context gives
        /// "^MyListID=5^ClearInstanceID=abc^IsRemoteMonitor=true".
        /// </summary>
        public void BeginInitializePatientList() {
            _columnTransform = null;

            string args = string.Empty;
            if(ListType == Utilities.PatientListType.MyLists) { args += "^MyListID=" + ListId; } else { args += "^SystemListID=" + ListId; }
            if(!string.IsNullOrEmpty(_instanceId)) { args += "^ClearInstanceID=" + _instanceId; }
            if(_context == ManagerContext.NurseStation) { args += "^IsRemoteMonitor=true"; }

            InitializePatientListThread.Run(args);
        }

        /// <summary>
        /// A response of any other type becomes null through "as", which
        /// CompleteInitializePatientList treats as a failure.
        /// </summary>
        private InitializePatientListResponse RunInitializePatientList(string args) {
            return ServiceLayer.Instance.ExecuteCommand(
                "InitializePatientList", args, ScreenIdentifier, true, null, -1, true, null, Environment
            ) as InitializePatientListResponse;
        }

        /// <summary>
        /// The null check comes first so that the "||" chain stops before response.Result is read;
        /// a disposed loader is also treated as failed, so a late response does nothing.
        /// </summary>
        private void CompleteInitializePatientList(ThreadResults<InitializePatientListResponse> response) {
            if(
                response == null || response.Cancelled || response.Error != null
                || response.Result.DataFields == null
                || response.Result.DataFields.Length < MINIMUM_COLUMNS
                || _disposed
            ) {
                LoadFailed = true;
                _allPatientsLoadedBlocker.Release(1);
                LogError();
                return;
            }

            _columns = response.Result.DataFields;
            // The instance ID is sent with every later load call and is cleared on the server in
            // Dispose.
            _instanceId = response.Result.InstanceID;

            BeginLoadPatients();
        }

        public void BeginLoadPatients() {
            // The "{{0}}" placeholder is numbered to match the first element of the object array
            // sent in RunLoadPatients, which is _columns; e.g. instance I1 and system list 7 give
            // "InstanceID=I1^MinRowsToLoad=10^DataFields={{0}}^SystemListID=7^IsRemoteMonitor=true".
            string args = "InstanceID=" + _instanceId + "^MinRowsToLoad=" + MIN_ROWS_TO_LOAD.ToString() + "^DataFields={{0}}";
            if(ListType == Utilities.PatientListType.MyLists) { args += "^MyListID=" + ListId; } else { args += "^SystemListID=" + ListId; }
            args += "^IsRemoteMonitor=true";

            LoadPatientsThread.Run(args);
        }

        private GetPatientsFromListResponse RunLoadPatients(string args) {
            return ServiceLayer.Instance.ExecuteCommand(
                "LoadPatients", args, ScreenIdentifier, true, null, -1, true, new object[] { _columns }, Environment
            ) as GetPatientsFromListResponse;
        }

        private void CompleteLoadPatients(ThreadResults<GetPatientsFromListResponse> response) {
            if(response == null || response.Cancelled || response.Error != null || _disposed || _columns == null) {
                LoadFailed = true;
                _allPatientsLoadedBlocker.Release(1);
                LogError();
                return;
            }

            // Row IDs are prefixed before anything else reads them, so that incremental rows,
            // which get the same prefix, can be matched against the parked partial entries.
            TransformRowID(response.Result.Patients);
            _firstResponse = response.Result;

            // Parse and cache service parameters for each column index if this is the first time completing the service
            if(_columnTransform == null) {
                // Blocks this thread until the manager signals InitializeListRecieved, and only
                // then are the column caches built.
                _manager.InitializeListRecieved.WaitOne();

                if(_context == ManagerContext.NurseStation) {
                    _columnIndexToServiceIdentifier = new Dictionary<int, string>();
                    _columnIndexToServiceParameter = new Dictionary<int, string>();
                    for(int i = 0; i < _columns.Length; i++) {
                        if(_columnTransform[i] < 0) continue; // Ignore columns not set in a custom list
                        string serviceId = _columns[i].ServiceIdentifier;
                        // Columns with no service identifier and client-only service columns get
                        // no entry; Register returns the cache key that is stored in place of the
                        // raw identifier.
                        if((!string.IsNullOrEmpty(serviceId)) && !PatientListManager.IsClientOnlyServiceColumn(serviceId)) {
                            string xml = _columns[i].ServiceParameters;
                            string cacheKey = PatientRowMultiData.Register(serviceId, xml, "");
                            _columnIndexToServiceIdentifier[_columnTransform[i]] = cacheKey;
                            _columnIndexToServiceParameter[_columnTransform[i]] = xml;
                        }
                    }
                }
            }

            // Add service identifiers for all patients
            foreach(PatientListEntry patient in response.Result.Patients) {
                // Outside the nurse-station context the dictionaries are never built here, so
                // patients may receive null.
                patient.ServiceIdentifiers = _columnIndexToServiceIdentifier;
                patient.ServiceParameters = _columnIndexToServiceParameter;
            }

            if(ProcessPatientListEntries != null) {
                // Only entries with data reach the handler; ParsePartialPatients parks the rest in
                // _partialPatients.
                ProcessPatientListEntries(new ExternalLoaderEventArgs(Environment, ParsePartialPatients(response.Result.Patients)), ReconcilePatientsCallback);
            }

            // Example: 40 rows with 10 loaded starts the timer with _patsSoFar = 10, while 10 of
            // 10 finishes the load at once.
            if(_firstResponse.Patients.Length > _firstResponse.PatientsLoaded) {
                _sessionId = _firstResponse.SessionID;
                _patsSoFar = _firstResponse.PatientsLoaded;

                _incrementalLoadingTimer.Start();
            } else {
                AllPatientDataLoaded();
            }
        }

        /// <summary>
        /// Splits the rows: entries with PatientData are returned, and the others are added to
        /// _partialPatients as a side effect; a null array gives an empty list.
        /// </summary>
        private List<PatientListEntry> ParsePartialPatients(PatientListEntry[] patientList) {
            List<PatientListEntry> parsedPartialPatients = new List<PatientListEntry>();
            if(patientList == null) {
                return parsedPartialPatients;
            }

            foreach(PatientListEntry entry in patientList) {
                if(entry.PatientData != null) {
                    parsedPartialPatients.Add(entry);
                }
                else {
                    _partialPatients.Add(entry);
                }
            }

            return parsedPartialPatients;
        }

        /// <summary>
        /// For each incremental entry it searches _partialPatients by RowID, copies the data
        /// across, returns the completed entry and removes it; an incremental entry with no
        /// matching partial entry is ignored.
        /// </summary>
        private List<PatientListEntry> CompletePartialPatients(PatientListIncEntry[] patientList) {
            List<PatientListEntry> completedPatients = new List<PatientListEntry>();
            if(patientList == null) {
                return completedPatients;
            }

            foreach(PatientListIncEntry entry in patientList) {
                PatientListEntry partialPatientEntry = null;
                foreach(PatientListEntry partialEntry in _partialPatients) {
                    if(partialEntry.RowID == entry.RowID) {
                        partialEntry.PatientData = entry.PatientData;
                        completedPatients.Add(partialEntry);
                        partialPatientEntry = partialEntry;
                        break;
                    }
                }

                if(partialPatientEntry != null) {
                    // The removal happens after the inner foreach has exited, because changing a
                    // List while it is being enumerated throws InvalidOperationException.
                    _partialPatients.Remove(partialPatientEntry);
                }
            }

            return completedPatients;
        }

        /// <summary>
        /// Only in the nurse-station context, and only for patients with both PatientID and
        /// PatientDAT when services are registered for the "" command set, are patients queued on
        /// PatientRowMultiData and tracked.
        /// </summary>
        private void ReconcilePatientsCallback(List<PatientListEntry> reconciledPatients) {
            // queue patient list services for any new patients before incremental loading
            if(_context == ManagerContext.NurseStation) {                
                lock(_patientsWhosePatientListServicesAreStillLoading) {
                    foreach(PatientListEntry patient in reconciledPatients) {
                        if(!string.IsNullOrEmpty(patient.PatientID) && !string.IsNullOrEmpty(patient.PatientDAT) && PatientRowMultiData.HasServicesForCommandSet("")) {
                            PatientRowMultiData.AddPatient(patient, "");
                            _patientsWhosePatientListServicesAreStillLoading.Add(patient);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// As with the other Run methods, a response of the wrong type becomes null through "as".
        /// </summary>
        private GetPatientsFromListIncResponse RunLoadPatientsInc(string args) {
            return ServiceLayer.Instance.ExecuteCommand(
                "LoadPatientsInc", args, ScreenIdentifier, false, null, -1, true, null, Environment
            ) as GetPatientsFromListIncResponse;
        }

        private void CompleteLoadPatientsInc(ThreadResults<GetPatientsFromListIncResponse> response) {
            if(response == null || response.Cancelled || response.Error != null || _disposed) {
                LoadFailed = true;
                _allPatientsLoadedBlocker.Release(1);
                LogError();
                return;
            }

            TransformRowID(response.Result.Patients);
            // Example: a total of 40 with _patsSoFar at 10 and 30 rows returned gives 40, which is
            // not below the total, so AllPatientDataLoaded runs.
            _patsSoFar += response.Result.Patients.Length;

            if(ProcessPatientListEntries != null) {
                ProcessPatientListEntries(new ExternalLoaderEventArgs(Environment, CompletePartialPatients(response.Result.Patients)), ReconcilePatientsCallback);
            }

            if(_firstResponse.Patients.Length > _patsSoFar) {
                // The timer can be null here because Dispose sets it to null.
                if(_incrementalLoadingTimer != null) {
                    _incrementalLoadingTimer.Start();
                }
            } else {
                AllPatientDataLoaded();
            }
        }

        /// <summary>
        /// For the nurse station, the row services start only after every row has arrived, so that
        /// all queued patients run together.
        /// </summary>
        private void AllPatientDataLoaded() {
            // Start the multi patient data manager if this is the nurse station
            if(_context == ManagerContext.NurseStation) {
                PatientRowMultiData.Run("");
            }

            LoadFailed = false;
            _allPatientsLoadedBlocker.Release(1);
        }

        /// <summary>
        /// Returns true while any command set still has at least one patient waiting.
        /// </summary>
        public bool IsRunningIndexCardServices {
            get {
                lock(_patientsWhoseIndexCardServicesAreStillLoading) {
                    foreach(string commandSetKey in _patientsWhoseIndexCardServicesAreStillLoading.Keys) {
                        if(_patientsWhoseIndexCardServicesAreStillLoading[commandSetKey].Count > 0) {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        public bool IsRunningPatientListServices {
            get {
                if(_patientsWhosePatientListServicesAreStillLoading.Count > 0) {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Drops the patients that finished from the tracking list before forwarding the event, so
        /// IsRunningPatientListServices is already updated when subscribers run.
        /// </summary>
        private void MultiDataLoadComplete_PatientList(MultiPatientDataManagerAllDataLoadedArgs args) {
            lock(_patientsWhosePatientListServicesAreStillLoading){
                foreach(PatientListEntry patient in args.PatientsLoaded) {
                    _patientsWhosePatientListServicesAreStillLoading.Remove(patient);
                }
            }

            if(VisualizationDataLoaded_PatientList != null) {
                VisualizationDataLoaded_PatientList(args);
            }
        }

        private void MultiDataLoadComplete_IndexCards(MultiPatientDataManagerAllDataLoadedArgs args) {
            lock(_patientsWhoseIndexCardServicesAreStillLoading){
                foreach(PatientListEntry patient in args.PatientsLoaded) {
                    // Assumes CreateLoadIndexCardsRequest added this command set key; a key that
                    // was never added makes the indexer throw KeyNotFoundException.
                    _patientsWhoseIndexCardServicesAreStillLoading[args.CommandSetKeyUsed].Remove(patient);
                }
            }

            if(VisualizationDataLoaded_IndexCards != null) {
                VisualizationDataLoaded_IndexCards(args);
            }
        }

        /// <summary>
        /// Requests the remaining rows, e.g. 40 − 10 = 30 with MaxRowsToLoad 150 as a ceiling, and
        /// stops the timer so only one incremental call runs at a time; CompleteLoadPatientsInc
        /// restarts it if rows remain.
        /// </summary>
        private void IncrementalLoad_Tick(object sender, EventArgs e) {
            string args = "^SessionID=" + _sessionId + "^MaxRowsToLoad=" + MAX_ROWS_TO_LOAD.ToString()
                            + "^InstanceID=" + _instanceId + "^RowsToLoad=" + (_firstResponse.Patients.Length - _patsSoFar).ToString();
            LoadPatientsIncThread.Run(args);
            _incrementalLoadingTimer.Stop();
        }

        /// <summary>
        /// Returns null for an empty patient list or a missing report ID; otherwise it returns a
        /// request whose handlers point back into this loader, for use with
        /// IndexCardLoadManager.AddRequest.
        /// </summary>
        public IndexCardLoadRequestArgs CreateLoadIndexCardsRequest(List<PatientListEntry> patientsToLoad, string reportID, string[] pafs, string commandSetKey = "") {
            if(patientsToLoad.Count == 0) return null;

            // All the requested patients are reported as failed through IndexCardDataLoadFailed.
            if(string.IsNullOrEmpty(reportID)) {
                LoadFailed = true;
                IndexCardLoadError(patientsToLoad, new Exception("No mapped index card found"));
                LogError();
                return null;
            }

            List<PAFPatientInfo> patientInfoList = new List<PAFPatientInfo>();
            lock(_patientsWhoseIndexCardServicesAreStillLoading) {
                foreach(PatientListEntry patient in patientsToLoad) {
                    // Every patient is sent to the server, but only those with both IDs, and with
                    // services for the command set, are queued on IndexCardMultiData and tracked.
                    PAFPatientInfo pafPatientInfo = new PAFPatientInfo() { PatientID = patient.PatientID, PatientDAT = patient.PatientDAT };
                    patientInfoList.Add(pafPatientInfo);

                    if(!string.IsNullOrEmpty(patient.PatientID) && !string.IsNullOrEmpty(patient.PatientDAT) && IndexCardMultiData.HasServicesForCommandSet(commandSetKey)) {
                        IndexCardMultiData.AddPatient(patient, commandSetKey);
                        if(!_patientsWhoseIndexCardServicesAreStillLoading.ContainsKey(commandSetKey)) {
                            _patientsWhoseIndexCardServicesAreStillLoading.Add(commandSetKey, new List<PatientListEntry>());
                        }
                        _patientsWhoseIndexCardServicesAreStillLoading[commandSetKey].Add(patient);
                    }
                }
            }

            // With LoadPatientListNotifications false, RunRequest leaves StartEvents and EndEvents
            // out of the argument string, so the empty arrays are not referenced.
            RunLoadIndexCardsArgs threadArgs = new RunLoadIndexCardsArgs() {
                LoadPatientListNotifications = false,
                CommandSetKey = commandSetKey,
                ScreenIdentifier = "",
                StartEvents = new object[0],
                EndEvents = new object[0],
                Environment = Environment,
                Patients = patientInfoList.ToArray(),
                PAFList = pafs
            };

            return new IndexCardLoadRequestArgs() {
                RunArgs = threadArgs,
                PatientsLoading = patientsToLoad,
                CardLoadSuccessHandler = CompleteLoadIndexCards,
                CardLoadErrorHandler = IndexCardLoadError
            };
        }

        /// <summary>
        /// Stamps each returned patient with this loader's environment before raising
        /// IndexCardDataLoaded, then starts the multi-data services queued for that command set.
        /// </summary>
        private void CompleteLoadIndexCards(CompleteLoadIndexCardsArgs result) {
            foreach(PatientWithPAFData pdata in result.ServerResponse.Patients) {
                pdata.EnvironmentID = Environment;
            }

            if(IndexCardDataLoaded != null) {
                IndexCardDataLoaded(result.ServerResponse.Patients);
            }

            IndexCardMultiData.Run(result.CommandSetKey);
        }

        private void IndexCardLoadError(List<PatientListEntry> patients, Exception exception) {
            if(IndexCardDataLoadFailed != null) {
                IndexCardDataLoadFailed(patients, exception);
            }
        }

        private ClearPatientListResponse RunClearPatientList(string args) {
            return ServiceLayer.Instance.ExecuteCommand(
                "ClearPatientList", args, ScreenIdentifier, true, null, -1, true, null, ""
            ) as ClearPatientListResponse;
        }

        /// <summary>
        /// Example: environment "E", list "7", MyLists and RowID "12" become "E^7^MyLists^12";
        /// calling this twice on the same entry would add the prefix twice.
        /// </summary>
        private void TransformRowID(PatientListEntry[] patients) {
            foreach(PatientListEntry patient in patients) {
                string oldRowId = patient.RowID;
                patient.RowID = Environment + "^" + ListId + "^" + ListType.ToString() + "^" + oldRowId;
                patient.EnvironmentID = Environment;
                patient.SourceListID = ListId;
                patient.SourceListType = ListType;
            }
        }

        /// <summary>
        /// Only RowID changes here, so that it equals the prefixed ID of the parked partial entry.
        /// </summary>
        private void TransformRowID(PatientListIncEntry[] patients) {
            foreach(PatientListIncEntry patient in patients) {
                string oldRowId = patient.RowID;
                patient.RowID = Environment + "^" + ListId + "^" + ListType.ToString() + "^" + oldRowId;
            }
        }

        /// <summary>
        /// _disposed is set first so that any Complete method that runs afterwards takes its
        /// failure path instead of continuing the load.
        /// </summary>
        public void Dispose() {
            _disposed = true;

            _incrementalLoadingTimer.Stop();
            _incrementalLoadingTimer.Tick -= IncrementalLoad_Tick;
            _incrementalLoadingTimer = null;

            if(PatientRowMultiData != null) { 
                PatientRowMultiData.Clear(true, "");
                PatientRowMultiData.AllDataLoaded -= MultiDataLoadComplete_PatientList; 
            }
            if(IndexCardMultiData != null) { 
                IndexCardMultiData.Clear(true, "");
                IndexCardMultiData.AllDataLoaded -= MultiDataLoadComplete_IndexCards; 
            }

            InitializePatientListThread.Cancel();
            LoadPatientsThread.Cancel();
            LoadPatientsIncThread.Cancel();

            // Clears the server-side instance only if initialization ever returned an ID.
            if(!string.IsNullOrEmpty(_instanceId)) {
                string clearInstanceArgs = "ClearInstanceID=" + _instanceId;
                ClearPatientListThread.Run(clearInstanceArgs);
            }
        }

        private void LogError() {
             MessageLogging.Log(String.Format("External patient list load failed. Environment: {0}, List ID: {1}, List Type: {2}", Environment, ListId, ListType.ToString()), System.Diagnostics.TraceEventType.Error, false);
        }

        /// <summary>
        /// NurseStation maps to the patient-row manager, WatchList to the index-card manager, and
        /// any other context to null.
        /// </summary>
        internal MultiPatientDataManager GetMultiPatientDataManager(ManagerContext context) {
            switch(context) {
                case ManagerContext.NurseStation:
                    return PatientRowMultiData;
                case ManagerContext.WatchList:
                    return IndexCardMultiData;
                default:
                    return null;
            }
        }
    }
}
