using System;
using System.Threading;

using Epic.Clinical.ICU.ServiceObjects;

namespace Epic.Clinical.ICU.ICUMonitor.Services {
    /// <summary>
    /// Used to construct an instance of ExternalPatientListLoader
    /// </summary>
    public class ExternalLoaderConstructorArgs {
        /// <summary>
        /// This is the manager whose InitializeListRecieved signal the loader waits on before
        /// mapping columns.
        /// </summary>
        public PatientListManager ParentManager;
        public ManagerContext Context;
        public string Environment;
        /// <summary>
        /// This semaphore is released once by each loader when its load finishes or fails.
        /// </summary>
        public Semaphore AllPatientsLoadedBlocker;
    }

    /// <summary>
    /// Event args given when ExternalPatientListLoader's ProcessPatientListEntries event is raised
    /// </summary>
    public class ExternalLoaderEventArgs {
        /// <summary>
        /// For ProcessPatientListEntries this holds a List&lt;PatientListEntry&gt;.
        /// </summary>
        public object ResponseObject;
        public string Environment;

        public ExternalLoaderEventArgs(string envId, object response) {
            this.Environment = envId;
            this.ResponseObject = response;
        }
    }
}
