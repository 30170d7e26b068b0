/*
 * Exposes a COM-visible class that forwards each call to one agent API object obtained at
 * construction. Each method fixes the application argument, so COM callers pass only a major
 * version string or a timeout.
 */
using Epic.Release.Distributed.ClientApi;
using System;
using System.Runtime.InteropServices;

namespace Epic.Release.Distributed.COMClientAPI
{
    /// <summary>
    /// COM clients locate this class through the fixed Guid and ProgId, so changing either breaks
    /// existing registrations.
    /// </summary>
    [Guid("E8E3D0D4-8521-418A-826A-39E0F7630C1C")]
    [ComVisible(true)]
    [ProgId("ERELDistributedAgentCOMApi04.DistributedAgentCOMClientAPI")]
    public class DistributedAgentCOMClientAPI
    {
        /// <summary>
        /// Assigned only in the constructor and shared by every method.
        /// </summary>
        private IDistributedAgentApi _distributedAgentApi;

        /// <summary>
        /// COM activation needs this public parameterless constructor.
        /// </summary>
        public DistributedAgentCOMClientAPI()
        {
            _distributedAgentApi = DistributedAgentApi.GetDistributedAgentApi();
        }

        public bool IsAgentInstalled()
        {
            return _distributedAgentApi.IsAgentInstalled();
        }

        public bool IsAgentWaitingForRemoteClientToClose(string majorVersion)
        {
            return _distributedAgentApi.IsAgentWaitingForApplicationClose(Application.EpicCareRemoteClient, majorVersion);
        }

        public bool IsAgentWaitingForWarpDriveToClose(string majorVersion)
        {
            return _distributedAgentApi.IsAgentWaitingForApplicationClose(Application.WarpDrive, majorVersion);
        }

        public bool IsUpdateCurrentlyInProgressForEpicMonitor(string majorVersion)
        {
            return _distributedAgentApi.IsUpdateInProgress(Application.EpicMonitor, majorVersion);
        }

        /// <summary>
        /// The timeout is passed through unchanged, in milliseconds.
        /// </summary>
        public void TriggerUpdateForRemoteClient(int millisecondsTimeout)
        {
            _distributedAgentApi.TriggerUpdateForApplication(Application.EpicCareRemoteClient, millisecondsTimeout);
        }

        public void TriggerUpdateForWarpDrive(int millisecondsTimeout)
        {
            _distributedAgentApi.TriggerUpdateForApplication(Application.WarpDrive, millisecondsTimeout);
        }
    }
}
