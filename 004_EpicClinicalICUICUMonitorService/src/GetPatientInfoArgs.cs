namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    using System.Linq;

    /// <summary>
    /// Class for constructing the args of the request of patient info
    /// </summary>
    public class RequestPatientChangeArgs
    {
        /// <summary>
        /// Initializes the isntance of the class
        /// </summary>
        public RequestPatientChangeArgs()
        {
            // Defaults mean a request that sets nothing skips the forced bed check and is
            // attributed to EpicMonitor in logs.
            this.ForcePatientInBedCheck = false;
            this.PatientChangeSource = MonitorPatientChangeSource.EpicMonitor;
        }

        /// <summary>
        /// Get or sets the patient identification of the patient.
        /// </summary>
        public PatientIdentification PatientIdentifier { get; set; }
        
        /// <summary>
        /// Gets or sets the extra argumetns of the request
        /// </summary>
        public string ExtraArguments { get; set; }

        /// <summary>
        /// Gets or sets a message for Patient Centric Monitor Activity Logging
        /// </summary>
        public string MonitorActivityMessage { get; set; }
        
        /// <summary>
        /// Gets or sets the patient change source.  Typically this will be that from which the request is coming.
        /// This value is also used for logging; thus, when additional supported KeyAccessPoints are added, they
        /// should be recognized in the value that is sent.
        /// </summary>
        public MonitorPatientChangeSource PatientChangeSource { get; set; }

        /// <summary>
        /// Carried into PatientChangeRequestPacket at construction, so it must be set before the
        /// packet is built.
        /// </summary>
        public bool ForcePatientInBedCheck { get; set; }

        public string DebugLabel { get; set; }
    }

    /// <summary>
    /// Class for constructing the args of the get of patient info
    /// </summary>
    public class GetPatientInfoArgs
    {
        /// <summary>
        /// Get or sets the patient identification of the patient.
        /// </summary>
        public PatientIdentification PatientIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the command parameters in the format used by bulk RPC. The caller MUST escape the parameters.
        /// </summary>
        public string CommandParameters { get; set; }
    }
}
