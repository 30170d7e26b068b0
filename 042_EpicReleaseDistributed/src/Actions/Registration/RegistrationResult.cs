namespace Epic.Release.Distributed.Actions.Registration
{
    /// <summary>
    /// Registration result type
    /// </summary>
    public enum RegistrationResult
    {
        /// <summary>
        /// The registration was successful.
        /// </summary>
        RegistrationOk,

        /// <summary>
        /// The registration was not successful. Registration should NOT be retried.
        /// </summary>
        RegistrationFailedNoRetry,

        /// <summary>
        /// The registration was not successful. Registration should be retried.
        /// </summary>
        RegistrationFailedAllowRetry
    }
}
