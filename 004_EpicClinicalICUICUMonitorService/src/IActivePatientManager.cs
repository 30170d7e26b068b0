/*
 * Interface listing the members an active-patient manager must provide: methods for choosing a
 * default patient, handling MonitorEvent input, taking a snapshot, approval, clearing and change
 * requests, plus settable view, mode and user properties.
 */
using System.Collections.Generic;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System.Windows.Threading;
using System.ServiceModel;
using System.Windows;
using Epic.Clinical.ICU.ICUMonitor.Services.MPDM;
using Epic.Clinical.ICU.ServiceObjects;
using System.Security.Policy;
using EIPICUIntegAgent04;
using System.Runtime.Remoting.Messaging;
using Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent;
using static Epic.Clinical.ICU.ICUMonitor.Services.MonitorEvent;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    public interface IActivePatientManager
    {
        bool DetermineDefaultPatient(string debugLabel = "");
        void HandleMonitorEvent(MonitorEvent ev);
        ActivePatientSnapshot GetSnapshot();
        bool GrantHyperspaceApproval(PatientIdentification identifier);
        void ClearActivePatient();
        bool RequestPatientChange(RequestPatientChangeArgs args);

        List<View> AvailableViews { get; set; }

        bool IsBedsideMonitor { get; set; }

        /// <summary>
        /// IntegratedWithClient is the only property here without a setter, so implementations
        /// decide its value and callers can only read it.
        /// </summary>
        bool IntegratedWithClient { get; }

        LoginMechanism LoginMode { get; set; }

        bool PatientSpecificViewExistsAsDefault { get; set; }

        string UserID { get; set; }
    }
}
