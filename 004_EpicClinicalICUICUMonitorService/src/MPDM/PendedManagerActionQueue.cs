using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace Epic.Clinical.ICU.ICUMonitor.Services.MPDM
{
    /// <summary>
    /// A class for buffering actions that need to be applied to the MPDM. The goal of the class is to result 
    /// in a thread-safe way to turn one MPDM state into another as one operation.
    /// </summary>
    public class PendedManagerActionQueue
    {
        /// <summary>
        /// The queue reads and replaces this manager's internal tables directly and does not own
        /// the manager.
        /// </summary>
        private MultiPatientDataManager _manager { get; set; } //The MPDM whose state this queue is buffering

        /// <summary>
        /// The ongoing list of actions found in this queue
        /// </summary>
        private List<PendedManagerAction> _actions { get; set; }

        /// <summary>
        /// An action that will be used to record information being saved to this queue. If this variable is not null and not 
        /// finalized, it is treated as the tail of the queue when interacted with.
        /// </summary>
        private PendedManagerAction _currentBuildingAction { get; set; }

        /// <summary>
        /// Informs whether this queue has any recorded actions which have not had their finalert task kicked
        /// </summary>
        public bool HasActions
        {
            // A building action counts even if it has recorded nothing yet.
            get { return _currentBuildingAction != null || _actions.Count > 0; }
        }

        public PendedManagerActionQueue(MultiPatientDataManager mpdm)
        {
            _manager = mpdm;
            _actions = new List<PendedManagerAction>();
        }

        /// <summary>
        /// A function used to add the current state of the MPDM to the queue, if one does not exist. This function is rarely used from
        /// outside the queue in order to avoid dealing with complex the timing involved.
        /// </summary>
        private void SetUpCurrentBuildingAction()
        {
            // Each new building action starts from the latest predicted state: the last finalized
            // action if there is one, otherwise the manager's own tables.
            if (_currentBuildingAction == null)
            {
                //Get copy of the MPDM's current state
                Dictionary<string, Dictionary<string, List<string>>> newServicesCopy = null;
                Dictionary<string, Dictionary<string, StringBuilder>> newStorageKeyCopy = null;
                GetPredecessorRegisteredServices(out newServicesCopy, out newStorageKeyCopy);

                //Store that state in the courrent building action
                _currentBuildingAction = new PendedManagerAction(newServicesCopy, newStorageKeyCopy);
            }

            // Finalized actions are always moved into _actions and this field is nulled, so a
            // finalized action here means the queue state is broken.
            if (_currentBuildingAction.Finalized)
            {
                throw new Exception("Current building action should never be finalized.");
            }
        }

        /// <summary>
        /// Records an "add patient" action in the queue. This will affect the MPDM when the action is moved to current. When any special action with 
        /// higher priority than "Add Patient" has top priority, patients will be added directly to the MPDM
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="commandSetKey"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddPatient(PatientListEntry patient, string commandSetKey)
        {
            // Synchronized, like FinalizeAction, so this cannot race with finalizing or
            // installing the current building action.
            SetUpCurrentBuildingAction();
            _currentBuildingAction.AppendPatient(patient, commandSetKey);
        }

        /// <summary>
        /// Records a "clear patient(s)" action in the queue. This will affect the MPDM when the action is moved to current. When any special action with 
        /// higher priority than "Clear Patient(s)" has top priority, the patients or parameters mentioned will be cleared directly on the MPDM
        /// </summary>
        /// <param name="clearParams">True to clear only patients affected by this command set key, false to clear patients and that command set key's parameters</param>
        /// <param name="commandSetKey"></param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SendClearToPendedAction(bool clearParams, string commandSetKey)
        {
            SetUpCurrentBuildingAction();
            // Recording a clear also discards patients already queued for this command set in the
            // same action; see PendedManagerAction.Clear.
            _currentBuildingAction.Clear(clearParams, commandSetKey);
        }

        /// <summary>
        /// Retrieve an MPDM or MPDM-pending-actions copy of the current (or pending) service
        /// library state. This information is used for determining storage classes, which
        /// parameters are shared by multiple components, and which commands are provided by
        /// which MPCs.
        /// </summary>
        /// <param name="newServicesCopy">The output prediction of what the service library
        /// will look like after all pended actions are applied. Can be used when recording
        /// "register service" actions as well as asking what services/parameters are available
        /// to MPCs.</param>
        /// <param name="newStorageKeyCopy">The output prediciton of what storage keys will be
        /// associated with which services after all pended actions are applied. Can be used
        /// when recording "register service" actions.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal void GetPredecessorRegisteredServices(out Dictionary<string, Dictionary<string, List<string>>> newServicesCopy, out Dictionary<string, Dictionary<string, StringBuilder>> newStorageKeyCopy)
        {
            newStorageKeyCopy = new Dictionary<string, Dictionary<string, StringBuilder>>();
            newServicesCopy = new Dictionary<string, Dictionary<string, List<string>>>();

            //Check for the most up-to-date building action. If there is no current action, or any pended actions, get the MPDM's copy of 'current' state.
            if(_actions.Count > 0)
            {
                // The action is locked, and the list is read under the queue's lock, so a concurrent
                // SetUpPendedAction cannot change _actions while this runs.
                PendedManagerAction lastAction = (_actions[_actions.Count-1]);
                lock(lastAction)
                {
                    // An action that has been installed has its RegisteredServices nulled, so it
                    // is not used as the base state.
                    if (lastAction != null && lastAction.RegisteredServices != null && lastAction.PendedServiceKeysToStorageKeys != null)
                    {
                        //Original services copy
                        Dictionary<string, Dictionary<string, List<string>>> orgServicesCopy = lastAction.RegisteredServices;

                        foreach (string commandSetKey in orgServicesCopy.Keys)
                        {
                            Dictionary<string, List<string>> commandSetValue = orgServicesCopy[commandSetKey];
                            Dictionary<string, List<string>> newCommandSetKey = new Dictionary<string, List<string>>();
                            foreach (string serviceKey in commandSetValue.Keys)
                            {
                                List<string> newServiceKey = new List<string>();
                                // Service lists are deep copied, so register calls on the new
                                // action do not change the earlier action.
                                newServiceKey.AddRange(commandSetValue[serviceKey]);

                                newCommandSetKey.Add(serviceKey, newServiceKey);
                            }

                            newServicesCopy.Add(commandSetKey, newCommandSetKey);
                        }

                        //Original storage key copy
                        Dictionary<string, Dictionary<string, StringBuilder>> orgStorageKeyCopy = lastAction.PendedServiceKeysToStorageKeys;

                        foreach (string commandSetKey in orgStorageKeyCopy.Keys)
                        {
                            Dictionary<string, StringBuilder> commandSetValue = orgStorageKeyCopy[commandSetKey];
                            Dictionary<string, StringBuilder> newCommandSetKey = new Dictionary<string, StringBuilder>();
                            foreach (string serviceKey in commandSetValue.Keys)
                            {
                                // StringBuilder values are shared, not copied, so changing a
                                // builder in place affects both the source and the copy.
                                StringBuilder newServiceKey = commandSetValue[serviceKey];
                                newCommandSetKey[serviceKey] = newServiceKey;
                            }

                            newStorageKeyCopy[commandSetKey] = newCommandSetKey;
                        }

                        // The manager's tables are copied only when no usable queued action
                        // exists.
                        return;
                    }
                }
            }

            //Original services copy
            Dictionary<string, Dictionary<string, List<string>>> managerServices = _manager._commandLibrary;

            foreach (string commandSetKey in managerServices.Keys)
            {
                Dictionary<string, List<string>> commandSetValue = managerServices[commandSetKey];
                Dictionary<string, List<string>> newCommandSetKey = new Dictionary<string, List<string>>();
                foreach (string serviceKey in commandSetValue.Keys)
                {
                    List<string> newServiceKey = new List<string>();
                    newServiceKey.AddRange(commandSetValue[serviceKey]);

                    newCommandSetKey.Add(serviceKey, newServiceKey);
                }

                newServicesCopy.Add(commandSetKey, newCommandSetKey);
            }

            //Original storage key copy
            Dictionary<string, Dictionary<string, StringBuilder>> managerStorageKeys = _manager._serviceKeyToStorageKeyLibrary;

            foreach (string commandSetKey in managerStorageKeys.Keys)
            {
                Dictionary<string, StringBuilder> commandSetValue = managerStorageKeys[commandSetKey];
                Dictionary<string, StringBuilder> newCommandSetKey = new Dictionary<string, StringBuilder>();
                foreach (string serviceKey in commandSetValue.Keys)
                {
                    StringBuilder newServiceKey = commandSetValue[serviceKey];
                    newCommandSetKey[serviceKey] = newServiceKey;
                }

                newStorageKeyCopy[commandSetKey] = newCommandSetKey;
            }
        }

        /// <summary>
        /// Register a new service with the MPDM while taking pended actions into account. This function also contains most of the logic describing MPDM's 
        /// behavior in reaction to ISubscriberUpdateService's register function. When set, this function also records a a "set up MPC" action to the next 
        /// MPDM's main thread visit.
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="parameters"></param>
        /// <param name="commandSetKey"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal string RegisterService(string identifier, string parameters, string commandSetKey)
        {
            SetUpCurrentBuildingAction();
            // The services are registered into the building action's copy, not the live manager
            // tables.
            return _currentBuildingAction.Register(identifier, parameters, commandSetKey);
        }


        /// <summary>
        /// Called by a component on the MPDM's main thread visit when done with recording needed pending actions. After the added action is designated as 
        /// "finalized", its completion task will be returned to the calling function so that it can be chained on top of the MPDM.AsyncSetUp method, to 
        /// begin the doing of all actions, and repeat the Sub-Set-Up cycle -> MPDM main thread visit.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal Task FinalizeAction()
        {
            // Ensures an action exists, so finalizing with nothing recorded still yields a task,
            // one that carries the current state unchanged.
            SetUpCurrentBuildingAction();
            Task finalizeActionTask = _currentBuildingAction.MarkAsFinalized();
            _actions.Add(_currentBuildingAction);
            // The next recording starts a new building action based on the one just queued.
            _currentBuildingAction = null;

            // The task is created but never started here; the manager starts it after
            // SetUpPendedAction sets AuthorizedToRun.
            return finalizeActionTask;
        }

        /// <summary>
        /// Used at the beginning of each MPDM visit to its main thread in order to switch over execution order if any actions were finalized since
        /// the last visit.
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        internal Task SetUpPendedAction()
        {
            bool fromFinalizedAction = false;
            PendedManagerAction nextActionToInstall = null;

            //Find which action needs to be considered as the next action, switching over from current action to pending actions if any available
            if(_actions.Count > 0)
            {
                nextActionToInstall = _actions[0];
                _actions.RemoveAt(0);

                fromFinalizedAction = true;
            }
            else if (_currentBuildingAction != null)
            {
                nextActionToInstall = _currentBuildingAction;
                // An unfinalized action installed here is applied to the manager, but returns no
                // task because it was never finalized.
                _currentBuildingAction = null;
            }

            //No action found, exit
            if(nextActionToInstall == null)
            {
                // Null means there is nothing to install; callers must handle a null task.
                return null;
            }

            //If an action was found, perform each individual action, get the relevant information from it, and return its finalized action task
            lock (nextActionToInstall)
            {
                //First clear any command sets which currently need to be cleared
                foreach (string commandSetKey in nextActionToInstall.CommandSetKeysToClear)
                {
                    // Clears run first, so patients added in this same action survive them.
                    _manager.ClearCore(false, commandSetKey);
                }

                //Second, add any patients which currently need to be added
                foreach (string commandSetKey in nextActionToInstall.PatientsToAdd.Keys)
                {
                    // Indexing throws if the manager has no patient list for this command set key.
                    lock (_manager._patients[commandSetKey])
                    {
                        foreach (PatientListEntry patient in nextActionToInstall.PatientsToAdd[commandSetKey])
                        {
                            _manager._patients[commandSetKey].Add(patient);
                        }
                    }
                }

                //Lastly, change over the MPDM's MPC tables, so that future MPC registrations or parameter retrievals follow the next service library state
                _manager._commandLibrary = nextActionToInstall.RegisteredServices;
                _manager._serviceKeyToStorageKeyLibrary = nextActionToInstall.PendedServiceKeysToStorageKeys;

                //Clear the memory of the pended action to avoid memory leaks
                nextActionToInstall.PatientsToAdd = null;
                // Only these two fields are nulled; CommandSetKeysToClear and the storage key
                // table are kept. The manager now references the storage key table.
                nextActionToInstall.RegisteredServices = null;

                //If this pended action was finalized, find which one and return its finalized action tasks. If not leave the action as empty - replaced barriers 
                //in the MPDM workflow should never be kicked as a whole.
                if(fromFinalizedAction)
                {
                    // Must be set before the task is returned; otherwise the task throws when it
                    // runs.
                    nextActionToInstall.AuthorizedToRun = true;
                    return nextActionToInstall.FinalizedActionTask;
                }

                // The building action had no finalized task, so there is nothing to hand back.
                return null;
            }
        }

        /// <summary>
        /// A class representing an action that can be taken against the MPDM to change its state. This can be used for applying activity on top of it's present state,
        /// or to build a package of actions to describe how the future state should look.
        /// </summary>
        private class PendedManagerAction
        {
            /// <summary>
            /// Patients that will be added to the MPDM when the action is executed
            /// </summary>
            public Dictionary<string, List<PatientListEntry>> PatientsToAdd { get; set; }

            /// <summary>
            /// Describes the type of clear the action is currently configured to execute as its first step. If the mode is "None", no clear will be executed.
            /// </summary>
            public ClearMode ClearSetting { get; set; }

            /// <summary>
            /// List of command set keys which need to be reset when the clear step is executed. If multiple are found, this indicates that a patient command set or 
            /// a parameter is being shared, so a selective clear is used instead of a blanket clear.
            /// </summary>
            public List<string> CommandSetKeysToClear { get; set; }

            /// <summary>
            /// A copy of the MPDM's registered service state with all previous actions in the queue applied. Will be used by subscribers to predict module parameters and commands, 
            /// and also to set up service key to storage keys, when a "register service" action is used for this action.
            /// </summary>
            public Dictionary<string, Dictionary<string, List<string>>> RegisteredServices { get; set; }

            /// <summary>
            /// A copy of the MPDM's service key-> storage key state with all previous actions in the queue applied. To be changed when a "register service" action is used.
            /// </summary>
            public Dictionary<string, Dictionary<string, StringBuilder>> PendedServiceKeysToStorageKeys { get; set; }

            /// <summary>
            /// Informs whether this action has been switched into finalized mode or not. Set up to get patient but not execute, until this action is determined to be 
            /// the next action in the queue.
            /// </summary>
            public bool Finalized { get; private set; }

            /// <summary>
            /// Returned to the MPDM when this action has been selected to be added to a queue. When the current visit reaches the end, the MPDM kicks the next state 
            /// with the task from this action, and restarts.
            /// </summary>
            public Task FinalizedActionTask { get; private set; }

            /// <summary>
            /// Risky feature: when true, the queue has switched this action's Finalized action task to pending, and MPDM is free to run it. If false, the MPDM will not 
            /// run the task, it is just one of the replaced intermediary barriers.
            /// </summary>
            public bool AuthorizedToRun { get; internal set; }

            /// <summary>
            /// Not used; the synchronized methods and the queue's locks all lock the action
            /// instance itself.
            /// </summary>
            private object _actionLock = new object();

            /// <summary>
            /// Constructor to use when building the action. The queue will provide as a service a copy of state to start with.
            /// </summary>
            /// <param name="copyOfPrecedingServices"></param>
            /// <param name="copyOfStorageKeys"></param>
            public PendedManagerAction(Dictionary<string, Dictionary<string, List<string>>> copyOfPrecedingServices, Dictionary<string, Dictionary<string, StringBuilder>> copyOfStorageKeys)
            {
                // Both tables are taken by reference; the queue passes fresh copies from
                // GetPredecessorRegisteredServices.
                PatientsToAdd = new Dictionary<string, List<PatientListEntry>>();
                CommandSetKeysToClear = new List<string>();
                // ClearSetting is never changed by the shown code; clearing is driven by
                // CommandSetKeysToClear.
                ClearSetting = ClearMode.None;
                RegisteredServices = copyOfPrecedingServices;
                PendedServiceKeysToStorageKeys = copyOfStorageKeys;
            }

            /// <summary>
            /// Called when a "clear action" is being added. Patients are always cleared, and in case of shared parameters, only their patients are cleared.
            /// </summary>
            /// <param name="commandSetKey"></param>
            [MethodImpl(MethodImplOptions.Synchronized)]
            public void Clear(bool clearParams, string commandSetKey)
            {
                // Duplicate keys are kept, so the same command set is cleared once for each
                // recorded clear.
                CommandSetKeysToClear.Add(commandSetKey);
                // Patients queued so far are dropped for this command set key only.
                PatientsToAdd.Remove(commandSetKey);

                // Emptying the entry, rather than removing it, keeps the key present for later
                // registrations.
                if(clearParams && RegisteredServices.ContainsKey(commandSetKey))
                {
                    RegisteredServices[commandSetKey].Clear();
                }
            }

            /// <summary>
            /// Called when an "add patient" action is being added.
            /// </summary>
            /// <param name="patient"></param>
            /// <param name="commandSetKey"></param>
            [MethodImpl(MethodImplOptions.Synchronized)]
            public void AppendPatient(PatientListEntry patient, string commandSetKey)
            {
                if (!PatientsToAdd.ContainsKey(commandSetKey))
                {
                    PatientsToAdd.Add(commandSetKey, new List<PatientListEntry>());
                }

                PatientsToAdd[commandSetKey].Add(patient);
            }

            /// <summary>
            /// Called when a "register services" action is being added. This will register the service into either MPDM's or the pending action's copies, according to
            /// the part of the workflow that is active at the time of this action being recorded.
            /// </summary>
            /// <param name="identifier"></param>
            /// <param name="parameters"></param>
            /// <param name="commandSetKey"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.Synchronized)]
            public string Register(string identifier, string parameters, string commandSetKey)
            {
                // Registers into this action's copies, not the manager's live tables.
                return MultiPatientDataManager.Register(RegisteredServices, PendedServiceKeysToStorageKeys, identifier, parameters, commandSetKey);
            }

            /// <summary>
            /// Called when a building action no longer needs to have actions recorded on it to become complete. The finalized action task is created, and returned to the
            /// MPDM.
            /// </summary>
            [MethodImpl(MethodImplOptions.Synchronized)]
            internal Task MarkAsFinalized()
            {
                // The task closes over nothing else; it can run only once AuthorizedToRun is set,
                // and each authorization permits exactly one run.
                Finalized = true;

                FinalizedActionTask = new Task((action)=>
                {
                    PendedManagerAction castAction = (PendedManagerAction)action;
                    // Prevents the task from running unless the queue has installed this action.
                    if(!castAction.AuthorizedToRun)
                    {
                        throw new ServiceLayerException("Tasks returned by MultiPatientDataManager should not be run from outside the class.");
                    }
                    // Reset so that, even if the task were run again, it would throw.
                    castAction.AuthorizedToRun = false;
                }, this);

                return FinalizedActionTask;
            }

            public enum ClearMode
            {
                None,
                Patients,
                PatientsAndParams
            }
        }
    }
}
