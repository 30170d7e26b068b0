using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Static helpers that log feature use and audit the active patient.
    /// </summary>
    public static class HostSystem
    {
        /// <summary>
        /// Logs a usage of a feature to the drive critical for usage reports.
        /// </summary>
        /// <param name="featureId">should be a dotted string of file/class/location in the file where the code is called; used later for grouping the usage in reports</param>
        /// <param name="userToken">The user token of the current user.</param>
        public static void LogFeatureUse(string featureId, string userToken = null)
        {
            // Each call adds a count of 1; userToken is not used.
            FeatureTracking.Store(featureId, 1);
        }

        /// <summary>
        /// This method will log most activity via a single call and is intended to maintain consistency in logging.
        /// The data that is extracted from the snapshop is the active patient (EMPI) and also the current data
        /// for history (DAT) and contact serial number (CSN).
        /// </summary>
        /// <param name="module">The enum that identifies the module from which the logging occurred.</param>
        public static void LogAuditEvent(AuditTrailModuleEnum module)
        {
            // The snapshot is read once, so the audit uses one consistent patient even if the
            // active patient changes during the call.
            ActivePatientSnapshot activePatientSnapShot = ActivePatientManager.Instance.GetSnapshot();
            List<AuditedPatient> patientList = new List<AuditedPatient>();
            // Always exactly one patient, so Audit never skips for an empty list, even when the
            // snapshot has no patient. The mnemonic list is empty.
            patientList.Add(new AuditedPatient(activePatientSnapShot.ActivePatient));

            AuditTrail.Audit(module, patientList, new List<AuditEventMnemonic>());
        }
    }
}
