using System;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// A monitor event that also carries the text and the source for the Patient List Activity
    /// page.
    /// </summary>
    public class MonitorEventWithActivity : MonitorEvent
    {
        public string MonitorActivityMessage { get; protected set; }
        public MonitorPatientChangeSource PatientChangeSource { get; protected set; }
        
        /// <summary>
        /// Constructor with an ActivityMessage for the Patient List Activity Page.
        /// </summary>
        public MonitorEventWithActivity(MonitorEventTypes type, PatientIdentification patient, string message, DateTime instant, PatientContextEnum context, string internalPatientID, string monitorActivityMessage, MonitorPatientChangeSource source)
            : base(type, patient, message, instant, context, internalPatientID)
        {
            MonitorActivityMessage = monitorActivityMessage;
            PatientChangeSource = source;
        }
        /// <summary>
        /// Constructor with an ActivityMessage for the Patient List Activity Page for Non-Patient Changes.
        /// </summary>
        public MonitorEventWithActivity(MonitorEventTypes type, PatientIdentification patient, string message, string monitorActivityMessage, MonitorPatientChangeSource source)
            : base(type, patient, message, Utilities.TimeUtilities.Now, PatientContextEnum.Null)
        {
            MonitorActivityMessage = monitorActivityMessage;
            PatientChangeSource = source;
        }

    }
}
