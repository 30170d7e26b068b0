namespace Epic.Release.Distributed.Install
{
    /// <summary>
    /// Interface for things that can produce a status code and message.
    /// </summary>
    internal interface IHasStatusCode
    {
        /// <summary>
        /// Gets the status code.
        /// </summary>
        DistributedStatusCode StatusCode { get; }

        /// <summary>
        /// Gets the status message.
        /// </summary>
        string StatusMessage { get; }
    }
}
