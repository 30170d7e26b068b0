namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
/// <summary>
    /// Interface for exposing necessary functions for hyperdrive state manager.
    /// </summary>
    public interface IHyperdriveStateManager
    {
        /// <summary>
        /// Call to clean up data maintained for hyperdrive request.
        /// </summary>
        /// <param name="session">Hyperdrive instance</param>
        /// <param name="requestID">Request ID for the query. If request ID is null then
        /// delete all the pending queries for that user and that encounter.</param>
        void ResetPatientOpeningStatus(HyperdriveInstance session, string requestID);

        /// <summary>
        /// Call to clear the sync session cache
        /// </summary>
        /// <param name="session">Hyperdrive instance</param>
        void ResetSyncUserContext(HyperdriveInstance session);
    }

}
