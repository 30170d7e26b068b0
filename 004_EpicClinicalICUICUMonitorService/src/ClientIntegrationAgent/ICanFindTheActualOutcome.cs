namespace Epic.Clinical.ICU.ICUMonitor.Services.ClientIntegrationAgent
{
    /// <summary>
    /// Gives access to the ID of the affected event.
    /// </summary>
    public interface ICanFindAffectedEventId
    {
        /// <summary>
        /// Gets the ID of the affected event.
        /// </summary>
        /// <returns></returns>
        string GetAffectedEventId();
    }

    /// <summary>
    /// Gives access to the actual outcome.
    /// </summary>
    public interface ICanFindTheActualOutcome
    {
        /// <summary>
        /// Gets the actual outcome.
        /// </summary>
        /// <returns></returns>
        ICanFindAffectedEventId GetTheActualOutcome();
    }
}
