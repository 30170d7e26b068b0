/*
 * Interface for a patient list manager. Its methods initialize a list, load patients and index
 * cards, and register index card commands and headers, while results and failures are reported
 * through Action-based events.
 */
using Epic.Clinical.ICU.ICUMonitor.Services.MPDM;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ServiceObjects;
using System;
using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    public interface IPatientListManager
    {
        event Action<List<string>> AllPatientDataLoaded;
        event Action AllRequestedCardsLoaded;
        event Action<PatientWithPAFData[]> IndexCardDataLoaded;
        /// <summary>
        /// The failure event carries the entries that were being loaded together with the
        /// exception, so a handler knows which patients the failure concerns.
        /// </summary>
        event Action<List<PatientListEntry>, Exception> IndexCardDataLoadFailed;
        event Action<InitializePatientListResponse> InitializeListComplete;
        event Action<GetPatientsFromListResponse, bool> InitialLoadComplete;
        event Action<MultiPatientDataManagerAllDataLoadedArgs> PatientVisualizationDataUpdated;
        event Action<IList<PatientListEntry>, bool> ProcessPatientListEntries;
        bool AllowRemoteMonitor { get; set; }
        PatientDataField[] Columns { get; }
        object[] EndEvents { get; set; }
        int LockoutMinutes { get; set; }
        MultiPatientDataManager PatientRowMultiData { get; }
        string ProfileID { get; set; }
        string ReviewEvent { get; set; }
        string ScreenIdentifier { get; set; }
        object[] StartEvents { get; set; }
        string WorkstationID { get; set; }

        void BeginInitializePatientList(string listID, PatientListType listType);
        /// <summary>
        /// Unlike the other loading methods, this one returns a bool; commandSetKey defaults to an
        /// empty string when omitted.
        /// </summary>
        bool BeginLoadIndexCards(List<PatientListEntry> patientsToLoad, string reportID, string commandSetKey = "");
        void BeginLoadPatients();
        /// <summary>
        /// Dispose is declared as an ordinary member, not through IDisposable, so a using statement
        /// cannot take the interface type and callers must call it themselves.
        /// </summary>
        void Dispose();
        MultiPatientDataManager GetMultiPatientDataManager(string environment, string listId, PatientListType listType, ManagerContext context);
        List<ServiceObject> GetResultsForPatient(PatientListEntry patient, string commandSetID);
        void RegisterIndexCardCommand(string environmentID, List<PatientListManagerCommand> commands);
        void RegisterIndexCardHeader(string environmentID, string commandSetID, string[] pafs);
        bool HasPAFHeaderBeenRegistered(string environmentID, string commandSetKey);

        void EnsureExternalLoadersAreBuilt(List<PatientListEntry> patientsToRegenerate);
    }
}
