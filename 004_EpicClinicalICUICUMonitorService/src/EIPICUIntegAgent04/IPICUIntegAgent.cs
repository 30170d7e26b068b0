using System;
using System.Runtime.InteropServices;

namespace EIPICUIntegAgent04
{
    public delegate void __IPICUIntegAgent_PatientReviewedWithEventIDEventHandler([In] string LEVID);
    public delegate void __IPICUIntegAgent_LaunchPatientChartReturnEventHandler([In] bool Succeeded);
    public delegate void __IPICUIntegAgent_PatientRecordClosedEventHandler([In] string PatientID);
    public delegate void __IPICUIntegAgent_DoMonitorActionEventHandler([In] string Action, [In] string Parameters);
    public delegate void __IPICUIntegAgent_LogEventHandler([In] string logContents);
    public delegate void __IPICUIntegAgent_UserUpdatedWithTokenEventHandler([In] string newUserID, [In] string token);

    /// <summary>
    /// The charting client's integration agent as the monitor uses it: the agent's methods
    /// (_IPICUIntegAgent) and the events it raises. The agent is the desktop host's COM component,
    /// created by its ProgID (ProgID below).
    /// </summary>
    public interface IPICUIntegAgent : _IPICUIntegAgent
    {
        event __IPICUIntegAgent_PatientReviewedWithEventIDEventHandler PatientReviewedWithEventID;
        event __IPICUIntegAgent_LaunchPatientChartReturnEventHandler LaunchPatientChartReturn;
        event __IPICUIntegAgent_PatientRecordClosedEventHandler PatientRecordClosed;
        event __IPICUIntegAgent_CloseWorkspaceReturnEventHandler CloseWorkspaceReturn;
        event __IPICUIntegAgent_LaunchActivityResponseEventHandler __IPICUIntegAgent_Event_LaunchActivityResponse;
        event __IPICUIntegAgent_ApplicationUnloadedEventHandler ApplicationUnloaded;
        event __IPICUIntegAgent_DoMonitorActionEventHandler DoMonitorAction;
        event __IPICUIntegAgent_HeartbeatMissedEventHandler HeartbeatMissed;
        event __IPICUIntegAgent_LogEventHandler Log;
        event __IPICUIntegAgent_SecuredEventHandler __IPICUIntegAgent_Event_Secured;
        event __IPICUIntegAgent_LoggedOutEventHandler __IPICUIntegAgent_Event_LoggedOut;
        event __IPICUIntegAgent_UserUpdatedWithTokenEventHandler UserUpdatedWithToken;
    }

    public static class PICUIntegAgent
    {
        public const string ProgID = "EIPICUIntegAgent04.IPICUIntegAgent";

        /// <summary>
        /// Creates the agent through COM.
        /// </summary>
        public static IPICUIntegAgent Create()
        {
            Type agentType = Type.GetTypeFromProgID(ProgID, false);
            if (agentType == null)
                throw new COMException("The integration agent " + ProgID + " is not registered on this machine.");
            return (IPICUIntegAgent)Activator.CreateInstance(agentType);
        }
    }
}
