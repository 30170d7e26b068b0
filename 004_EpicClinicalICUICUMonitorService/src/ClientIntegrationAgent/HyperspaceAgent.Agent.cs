using System;
using System.Diagnostics;
using EIPICUIntegAgent04;
using Epic.Clinical.ICU.ICUMonitor.Logging;

namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    /// <summary>
    /// Creating the charting client's agent (on the messaging thread, when the InitializeMonitor
    /// message is processed) and tearing it down.
    /// </summary>
    internal partial class HyperspaceAgent
    {
        /// <summary>
        /// Creates the COM agent, wires its events to the handlers that queue them as messages,
        /// initializes it for the session's environment and places the client window.
        /// </summary>
        private void Initialize(HyperspaceMessageArgs message)
        {
            HyperspaceInitializeMessageArgs args = message as HyperspaceInitializeMessageArgs;
            if (args == null)
            {
                return;
            }

            this.LogMessage(HyperspaceMessageLoggingType.ProcessingStarted, "Initialize");
            try
            {
                _agent = PICUIntegAgent.Create();
            }
            catch (Exception e)
            {
                MessageLogging.Log("Unable to create the integration agent: " + e.Message, TraceEventType.Error, LogEntryType.IntegrationAgent);
                return;
            }

            _agent.PatientReviewedWithEventID += _agent_PatientReviewedWithEventID;
            _agent.LaunchPatientChartReturn += _agent_LaunchPatientChartReturn;
            _agent.PatientRecordClosed += _agent_PatientRecordClosed;
            _agent.CloseWorkspaceReturn += _agent_CloseWorkspaceReturn;
            _agent.__IPICUIntegAgent_Event_LaunchActivityResponse += _agent___IPICUIntegAgent_Event_LaunchActivityResponse;
            _agent.ApplicationUnloaded += _agent_ApplicationUnloaded;
            _agent.DoMonitorAction += _agent_DoMonitorAction;
            _agent.HeartbeatMissed += _agent_HeartbeatMissed;
            _agent.Log += _agent_Log;
            _agent.__IPICUIntegAgent_Event_Secured += _agent___IPICUIntegAgent_Event_Secured;
            _agent.__IPICUIntegAgent_Event_LoggedOut += _agent___IPICUIntegAgent_Event_LoggedOut;
            _agent.UserUpdatedWithToken += _agent_UserUpdatedWithToken;

            string environment = ServiceLayer.Instance.DefaultEnvironment ?? string.Empty;
            if (!_agent.Initialize(ref environment))
            {
                MessageLogging.Log("The integration agent did not initialize: " + _agent.LastError + " " + _agent.LastErrorDescription, TraceEventType.Error, LogEntryType.IntegrationAgent);
                return;
            }

            WasClientRunningOnStartup = _agent.ConnectedOnStartup;
            _agent.SetHyperspacePosition(args.Left, args.Top, args.Width, args.Height);
            this.LogMessage(HyperspaceMessageLoggingType.ProcessingEnded, "Initialize");
        }

        /// <summary>
        /// Stops the messaging thread and lets go of the agent and its events.
        /// </summary>
        public void Destroy()
        {
            ShutdownMessagingThread();
            if (_agent != null)
            {
                _agent.PatientReviewedWithEventID -= _agent_PatientReviewedWithEventID;
                _agent.LaunchPatientChartReturn -= _agent_LaunchPatientChartReturn;
                _agent.PatientRecordClosed -= _agent_PatientRecordClosed;
                _agent.CloseWorkspaceReturn -= _agent_CloseWorkspaceReturn;
                _agent.__IPICUIntegAgent_Event_LaunchActivityResponse -= _agent___IPICUIntegAgent_Event_LaunchActivityResponse;
                _agent.ApplicationUnloaded -= _agent_ApplicationUnloaded;
                _agent.DoMonitorAction -= _agent_DoMonitorAction;
                _agent.HeartbeatMissed -= _agent_HeartbeatMissed;
                _agent.Log -= _agent_Log;
                _agent.__IPICUIntegAgent_Event_Secured -= _agent___IPICUIntegAgent_Event_Secured;
                _agent.__IPICUIntegAgent_Event_LoggedOut -= _agent___IPICUIntegAgent_Event_LoggedOut;
                _agent.UserUpdatedWithToken -= _agent_UserUpdatedWithToken;
                _agent = null;
            }
        }
    }
}
