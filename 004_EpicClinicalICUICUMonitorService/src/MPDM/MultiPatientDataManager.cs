using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.Logging;
using Epic.Clinical.ICU.ServiceObjects;

namespace Epic.Clinical.ICU.ICUMonitor.Services.MPDM
{
    /// <summary>
    /// Loads the data of client-side services (patient-list columns, index cards) for many
    /// patients at once. Services and patients are registered per command set; changes made while
    /// a load runs are pended (PendedManagerActionQueue) and installed before the next run. A run
    /// sends every registered service once for all the set's patients and raises AllDataLoaded,
    /// on the manager's dispatcher, with the answers by storage key.
    /// </summary>
    public class MultiPatientDataManager
    {
        private const string PatientsParameter = "PatientIDs={{0}}";

        /// <summary>command set key -> service identifier -> registered parameter sets</summary>
        internal Dictionary<string, Dictionary<string, List<string>>> _commandLibrary = new Dictionary<string, Dictionary<string, List<string>>>();

        /// <summary>command set key -> "identifier^parameters" -> storage key of its answers</summary>
        internal Dictionary<string, Dictionary<string, StringBuilder>> _serviceKeyToStorageKeyLibrary = new Dictionary<string, Dictionary<string, StringBuilder>>();

        /// <summary>command set key -> patients whose data the set loads</summary>
        internal Dictionary<string, List<PatientListEntry>> _patients = new Dictionary<string, List<PatientListEntry>>();

        private readonly Dispatcher _dispatcher;
        private readonly string _screenIdentifier;
        private readonly PendedManagerActionQueue _pended;
        private readonly Dictionary<string, object> _lastResults = new Dictionary<string, object>();

        public event Action<MultiPatientDataManagerAllDataLoadedArgs> AllDataLoaded;

        public MultiPatientDataManager(Dispatcher dispatcher, string screenIdentifier)
        {
            _dispatcher = dispatcher;
            _screenIdentifier = MPDMHelpers.CreateMPDMScreenIdentifier(screenIdentifier, this);
            _pended = new PendedManagerActionQueue(this);
        }

        /// <summary>
        /// Registers a service (identifier with its parameters) for a command set; the same service
        /// registered twice keeps one storage key, which is returned.
        /// </summary>
        public string Register(string identifier, string parameters, string commandSetKey)
        {
            return _pended.RegisterService(identifier, parameters, commandSetKey);
        }

        internal static string Register(Dictionary<string, Dictionary<string, List<string>>> commandLibrary, Dictionary<string, Dictionary<string, StringBuilder>> storageKeys,
            string identifier, string parameters, string commandSetKey)
        {
            parameters = parameters ?? string.Empty;
            if (!commandLibrary.TryGetValue(commandSetKey, out Dictionary<string, List<string>> services))
                commandLibrary[commandSetKey] = services = new Dictionary<string, List<string>>();
            if (!services.TryGetValue(identifier, out List<string> parameterSets))
                services[identifier] = parameterSets = new List<string>();
            if (!parameterSets.Contains(parameters))
                parameterSets.Add(parameters);

            if (!storageKeys.TryGetValue(commandSetKey, out Dictionary<string, StringBuilder> keys))
                storageKeys[commandSetKey] = keys = new Dictionary<string, StringBuilder>();
            string serviceKey = identifier + "^" + parameters;
            if (!keys.TryGetValue(serviceKey, out StringBuilder storageKey))
                keys[serviceKey] = storageKey = new StringBuilder(commandSetKey + "|" + identifier + "|" + parameterSets.IndexOf(parameters));
            return storageKey.ToString();
        }

        public void AddPatient(PatientListEntry patient, string commandSetKey)
        {
            _pended.AddPatient(patient, commandSetKey);
        }

        /// <summary>
        /// Forgets the set's patients (and, with clearParams, its services) once pended work is installed.
        /// </summary>
        public void Clear(bool clearParams, string commandSetKey)
        {
            _pended.SendClearToPendedAction(clearParams, commandSetKey);
        }

        internal void ClearCore(bool clearParams, string commandSetKey)
        {
            lock (_patients)
            {
                if (_patients.ContainsKey(commandSetKey))
                    _patients[commandSetKey] = new List<PatientListEntry>();
            }
            if (clearParams && _commandLibrary.ContainsKey(commandSetKey))
                _commandLibrary[commandSetKey].Clear();
        }

        /// <summary>
        /// Whether the set has services, counting ones registered but not yet installed.
        /// </summary>
        public bool HasServicesForCommandSet(string commandSetKey)
        {
            _pended.GetPredecessorRegisteredServices(out Dictionary<string, Dictionary<string, List<string>>> services, out Dictionary<string, Dictionary<string, StringBuilder>> storageKeys);
            return (services.TryGetValue(commandSetKey, out var pendedServices) && pendedServices.Count > 0)
                || (_commandLibrary.TryGetValue(commandSetKey, out var installed) && installed.Count > 0);
        }

        /// <summary>
        /// Installs the pended work and loads the set's services for its patients on a background task.
        /// </summary>
        public Task Run(string commandSetKey)
        {
            Task finalized = _pended.FinalizeAction();
            return Task.Run(() =>
            {
                Task authorized;
                while ((authorized = _pended.SetUpPendedAction()) != null)
                {
                    authorized.RunSynchronously();
                    if (authorized == finalized)
                        break;
                }
                LoadCommandSet(commandSetKey);
            });
        }

        /// <summary>
        /// The data context of one patient's service (by storage key): the last answer loaded for
        /// it, or null when none has been loaded.
        /// </summary>
        public ServiceObject SetDataContext(string storageKey, PatientIdentification patient, string patientDAT, string commandSetKey)
        {
            object data;
            lock (_lastResults)
            {
                if (!_lastResults.TryGetValue(storageKey, out data))
                    return null;
            }
            return new ServiceObject
            {
                Identifier = storageKey,
                Patient = patient == null ? null : patient.PatientID,
                Environment = patient == null ? null : patient.Environment,
                ScreenIdentifier = _screenIdentifier,
                Key = commandSetKey,
                Value = data
            };
        }

        private void LoadCommandSet(string commandSetKey)
        {
            List<PatientListEntry> patients;
            lock (_patients)
            {
                if (!_patients.TryGetValue(commandSetKey, out patients))
                    patients = new List<PatientListEntry>();
                patients = patients.ToList();
                _patients[commandSetKey] = new List<PatientListEntry>();
            }

            var results = new Dictionary<string, object>();
            if (patients.Count > 0 && _commandLibrary.TryGetValue(commandSetKey, out Dictionary<string, List<string>> services))
            {
                string[] patientIds = patients.Select(p => p.PatientID).ToArray();
                foreach (var service in services.ToList())
                {
                    foreach (string parameters in service.Value.ToList())
                    {
                        string storageKey = _serviceKeyToStorageKeyLibrary[commandSetKey][service.Key + "^" + parameters].ToString();
                        try
                        {
                            results[storageKey] = ServiceLayer.Instance.ExecuteCommand(service.Key,
                                string.IsNullOrEmpty(parameters) ? "^" + PatientsParameter : parameters + "^" + PatientsParameter,
                                _screenIdentifier, true, null, -1, true, new object[] { patientIds });
                        }
                        catch (Exception e)
                        {
                            MessageLogging.Log("MultiPatientDataManager: " + service.Key + " failed: " + ServiceLayer.GetExceptionMessages(e), System.Diagnostics.TraceEventType.Error);
                        }
                    }
                }
            }

            lock (_lastResults)
            {
                foreach (var result in results)
                    _lastResults[result.Key] = result.Value;
            }

            var args = new MultiPatientDataManagerAllDataLoadedArgs
            {
                CommandSetKeyUsed = commandSetKey,
                PatientsLoaded = patients,
                Results = results
            };
            if (_dispatcher != null && !_dispatcher.CheckAccess())
                _dispatcher.BeginInvoke(new Action(() => AllDataLoaded?.Invoke(args)));
            else
                AllDataLoaded?.Invoke(args);
        }
    }

    public class MultiPatientDataManagerAllDataLoadedArgs : EventArgs
    {
        public string CommandSetKeyUsed { get; set; }
        public List<PatientListEntry> PatientsLoaded { get; set; }

        /// <summary>
        /// The answers of the set's services, by the storage key Register returned.
        /// </summary>
        public Dictionary<string, object> Results { get; set; }
    }
}
