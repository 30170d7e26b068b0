using System;
using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// This is a struct for different patient contexts that may exist
    /// currently this is only the 'RemoteBCU' for requesting sub-patients
    /// to be treated as top-level patients
    /// </summary>
    public struct PatientSubscription
    {
        /// <summary>
        /// array of patients
        /// </summary>
        private PatientIdentification[] _patients;

        /// <summary>
        /// list of patient contexts
        /// </summary>
        public IList<PatientContextEnum> Contexts;

        /// <summary>
        /// property accessor for patient identification array
        /// </summary>
        public PatientIdentification[] Patients
        {
            get { return _patients; }
            set { _patients = value; }
        }
        /// <summary>
        /// Constructor for PatientSubscription
        /// </summary>
        /// <param name="patients"></param>
        /// <param name="PatientContext"></param>
        public PatientSubscription(PatientIdentification[] patients, IList<PatientContextEnum> PatientContext)
            : this()
        {
            // Substituting an empty array lets the loop run safely on a null argument.
            if (patients == null) patients = new PatientIdentification[0];

            List<PatientIdentification> listPatients = new List<PatientIdentification>();

            foreach (PatientIdentification patient in patients)
            {
                // Entries with a null or empty PatientID are dropped. Duplicates are kept in
                // order.
                if (!String.IsNullOrEmpty(patient.PatientID))
                {
                    listPatients.Add(patient);
                }
            }

            // Patients only ever holds entries with a non-empty PatientID; a null input yields an
            // empty array, so readers never see null after construction. The setter bypasses this
            // filter.
            Patients = listPatients.ToArray();
            // Contexts is stored as given, so it may be null.
            Contexts = PatientContext;
        }
    }
}
