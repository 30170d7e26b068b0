/*
 * Pairs a patient identifier with a patient info response, and works out from that response alone
 * whether a patient, or an admitted patient, is present.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    public class ActivePatientSnapshot
    {
        public ActivePatientSnapshot(PatientIdentification identifier, GetPatientInfoResponse patientInfo)
        {
            ActivePatient = identifier;
            ActivePatientInfo = patientInfo;
        }

        public PatientIdentification ActivePatient { get; private set; }
        public GetPatientInfoResponse ActivePatientInfo { get; private set; }

        /// <summary>
        /// Helper property to know whether or not the patient is a Patient with Encounter, or just a Patient
        /// </summary>
        public bool HasAdmittedPatient
        {
            get
            {
                if (ActivePatientInfo == null)
                {
                    return false;
                }
                // Admitted needs PatientID, PatientDAT and PatientCSN all non-empty; an ID without
                // a CSN counts as a patient but not as admitted.
                return !string.IsNullOrEmpty(ActivePatientInfo.PatientID) && !string.IsNullOrEmpty(ActivePatientInfo.PatientDAT) && !(string.IsNullOrEmpty(ActivePatientInfo.PatientCSN));
            }
        }

        public bool HasPatient
        {
            get
            {
                if (ActivePatientInfo == null)
                {
                    return false;
                }
                // Only PatientID is checked, so any admitted snapshot also has a patient;
                // ActivePatient is not consulted.
                return !string.IsNullOrEmpty(ActivePatientInfo.PatientID);
            }
        }
    }
}
