namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Epic.Clinical.ICU.ICUMonitor.Utilities;

    /// <summary>
    /// Interface for exposing necessary functions for hyperdrive communication.
    /// </summary>
    public interface IHyperdriveCommunicator
    {
        /// <summary>
        /// True if subscribed to hyperdrive and can receive events.
        /// </summary>
        bool SubscribedToHyperdrive { get; }

        /// <summary>
        /// Occurs when hyperdrive state change.
        /// </summary>
        event Action<HyperdriveInstance, HyperdriveState> HyperdriveStateChanged;

        /// <summary>
        /// Complete information about hyperspace client session.
        /// </summary>
        HyperdriveInstance Session { get; }

        /// <summary>
        /// Dispose in process routine to hyperdrive.
        /// </summary>
        void Dispose();

        /// <summary>
        /// Clear the review heartbeat! 
        /// This clear of the reivew heartbeat will stop the 30
        /// second hearbeat being sent to hyperdrive asking for markasreviewed
        /// events.  This timer is created when it is time to ask for markasreviewed
        /// events, generally when a patient is closing (I.e. thumpers)
        /// </summary>
        void ClearMarkedAsReviewed();

        /// <summary>
        /// Unsubscribe from hyperspace.
        /// </summary>
        void Unsubscribe();

        /// <summary>
        /// Subscribe the monitor/session to hyperspace.
        /// </summary>
        /// <returns>Newly subscribed hyperdrive instance data</returns>
        Task Subscribe();

        /// <summary>
        /// Send command to hyperdrive to know that initialization is complete
        /// and ready for receiving other commands.
        /// </summary>
        void InitializationComplete();

        /// <summary>
        /// Send command to reset the inactivity timer to zero.
        /// </summary>
        void SendCommand_ResetInactivity();

        /// <summary>
        /// Send command to shut down or end hyperdrive/target instance.
        /// </summary>
        void SendCommand_Shutdown();

        /// <summary>
        /// Send command to open a patient.
        /// The monitor will be notified by an AcknowledgeSubscription with command of "PatientOpen"
        /// when the request is successful. If the monitor does not find out within the
        /// specified time period it will try to open the patient again.
        /// </summary>
        /// <param name="patientID">PatientID for which the monitor will take actions.</param>
        /// <param name="encounterDAT">DAT for the encounter</param>
        /// <param name="activityDescriptor">Activity in which patient need to be opened.</param>
        /// <param name="viewParameters">View Parameters needed by the activity.</param>
        /// <param name="patientIDToClose">patient to be close</param>
        void SendCommand_PatientOpen(string patientID, string encounterDAT, string activityDescriptor = "",
            Dictionary<string, object> viewParameters = null, string patientIDToClose = "");

        /// <summary>
        /// Send a patient close command without opening anything else.
        /// </summary>
        /// <param name="patientID">patientID that needs to be closed.</param>
        void SendCommand_PatientClose(string patientID);

        /// <summary>
        /// Send command to focus on the current instance.
        /// </summary>
        /// <param name="left">left co-ordinate position</param>
        /// <param name="top">top co-ordinate position</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        /// <param name="maximize">True to maximize</param>
        void SendCommand_MoveWindow(int left, int top, int width, int height, bool maximize = false);

        /// <summary>
        /// Function to determine if the hyperdrive is currently sending messages and we are in the handler and processing them.
        /// </summary>
        /// <returns></returns>
        bool IsProcessingHyperdriveMessagesNow();
    }
}
