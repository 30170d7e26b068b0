using Epic.Clinical.ICU.ICUMonitor.Services;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ServiceObjects;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// A layout with a list view.
    /// </summary>
    public class LayoutListView : LayoutView
    {
        private List<AuditedPatient> _lastAuditedPatients = new List<AuditedPatient>();
        private string _lastAuditedListID;
        private string _lastAuditedListName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="screen">(optional) Name of the screen scheme for this layout.</param>
        public LayoutListView(string screen) : base(screen) { }

        /// <inheritdoc />
        public LayoutListView() : base() { }

        /// <summary>
        /// Updates the patient list
        /// </summary>
        public virtual void UpdatePatientList()
        {
        }

        /// <summary>
        /// Does the first response have MTZ patients
        /// </summary>
        /// <param name="firstResponse">The response.</param>
        /// <returns>If we have patients in other timezones</returns>
        public static bool IsMTZPresent(GetPatientsFromListResponse firstResponse)
        {
            if (firstResponse == null || firstResponse.Patients == null)
            {
                return false;
            }

            return IsMTZPresent(firstResponse.Patients);
        }

        /// <summary>
        /// Checks whether any patient in the list is in a time zone other than the local one.
        /// </summary>
        /// <param name="patients">The patients to check</param>
        /// <returns>True if any patient has a time zone different from the local time zone</returns>
        public static bool IsMTZPresent(IEnumerable<PatientListEntry> patients)
        {
            string localTimeZoneId = TimeUtilities.CurrentTimeZoneID;

            // Returns as soon as one foreign time zone is found; an empty list gives false. A null
            // collection is rejected only by the overload that takes a response.
            foreach (PatientListEntry patient in patients)
            {
                string patTimeZoneId = patient.PatientTimeZoneID;
                // A patient with no time zone ID is treated as local. The comparison is ordinal
                // and case-sensitive.
                if (!string.IsNullOrEmpty(patTimeZoneId) && !patTimeZoneId.Equals(localTimeZoneId))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Notify about changes to the patient
        /// Only applicable in DCA modes.
        /// </summary>
        /// <param name="patient">A PatientListEntry that has been updated.</param>
        protected virtual void TriggerPatientNotification(object patient)
        {
        }

        /// <summary>
        /// Notify about changes to the patients.
        /// Only applicable in DCA modes.
        /// </summary>
        protected virtual void MultiTriggerPatientNotification()
        {
        }

        /// <summary>
        /// Audit any new patients that have been added to the list, this method assumes that patients are never removed from the list. 
        /// It only audits patients added to the list; Audits with list name and id but no patients are never generated.
        /// </summary>
        /// <param name="module">the audit trail event</param>
        /// <param name="patients">the updated list of patients</param>
        /// <param name="listName">name of the list</param>
        /// <param name="listID">id of the list</param>
        protected void AuditUpdatedPatients(AuditTrailModuleEnum module, IList<PatientListEntry> patients, string listName, string listID)
        {
            List<AuditedPatient> updatedPatientList = AuditTrail.GetPatientsFromPatientListEntries(patients);

            //If the list changes, then all patients in the new list are new, don't complete a second audit on the patient list
            if (!AuditListChanged(module, updatedPatientList, listName, listID))
            {
                //If changing up the patient order, notify user of new patients added only
                List<AuditedPatient> newPatients = PatientsAddedToList(_lastAuditedPatients, updatedPatientList);
                //Don't create any audit event log unless there's a change in patients
                if (newPatients.Count > 0)
                {
                    //Post Audit with new patients added to the list
                    List<AuditEventMnemonic> auditEventMnemonics = new List<AuditEventMnemonic>();
                    auditEventMnemonics.Add(new AuditEventMnemonic("PAT_LST_NAME", listName));
                    AuditTrail.Audit(module, newPatients, auditEventMnemonics);
                }
            }

            // The baseline is replaced on every call, including after a list change, so the next
            // call diffs against this list rather than the previous one.
            _lastAuditedPatients = updatedPatientList;
            _lastAuditedListName = listName;
            _lastAuditedListID = listID;
        }

        /// <summary>
        /// Audits the name of the patient list when the patient list is loaded for the first time, or when the list ID has changed
        /// </summary>
        /// <param name="module">the audit trail event</param>
        /// <param name="patientList">A list of the patients as AuditedPatient objects</param>
        /// <param name="listName">The list name</param>
        /// <param name="listID">the ID of the new list</param>
        /// <returns>if the list was audited due to a change in the listID</returns>
        private bool AuditListChanged(AuditTrailModuleEnum module, List<AuditedPatient> patientList, string listName, string listID)
        {
            bool isHistoricalLoad = false;
            //List ID changed, a new list was loaded, don't diff, create a new audit event
            if (listID != _lastAuditedListID)
            {
                isHistoricalLoad = true;
                List<AuditEventMnemonic> auditEventMnemonics = new List<AuditEventMnemonic>();
                auditEventMnemonics.Add(new AuditEventMnemonic("PAT_LST_NAME", listName));
                AuditTrail.Audit(module, patientList, auditEventMnemonics);
            }

            return isHistoricalLoad;
        }

        /// <summary>
        /// A comparer for lists of patients, to find the patients in the updated list that were not in the original list.
        /// </summary>
        private List<AuditedPatient> PatientsAddedToList(List<AuditedPatient> originalPatients, List<AuditedPatient> updatedPatients)
        {
            return ValuesThatAreInFirstListButNotSecond(updatedPatients, originalPatients);
        }

        /// <summary>
        /// A comparer for lists of patients, to find the original patients that are no longer in the updated list.
        /// </summary>
        private List<AuditedPatient> PatientsRemovedFromList(List<AuditedPatient> originalPatients, List<AuditedPatient> updatedPatients)
        {
            return ValuesThatAreInFirstListButNotSecond(originalPatients, updatedPatients);
        }
        
        /// <summary>
        /// Comparer, we want to find any values in List A that are not present in List B
        /// Helpful in creating a NOT IN relationship between to sets of values across two lists to verify that List A values have been added/removed from List B
        /// </summary>
        /// <param name="first">List A</param>
        /// <param name="second">List B</param>
        private List<AuditedPatient> ValuesThatAreInFirstListButNotSecond(List<AuditedPatient> first, List<AuditedPatient> second)
        {
            // Except removes duplicates and compares with AuditedPatient's own equality, so the
            // result depends on how that type defines Equals and GetHashCode.
            return first.Except(second).ToList();
        }

        public override void CleanUpOnViewUnload()
        {
            // Only the patients are cleared; the list ID is kept, so reloading the same list
            // afterwards diffs against an empty baseline and audits every patient as newly added.
            _lastAuditedPatients.Clear();
        }
    }
}
