namespace Epic.Release.Communication.OperationalDatabase.OAuth2
{
    /// <summary>
    /// Represents the result of attempting to read the registration token for an environment
    /// </summary>
    public enum RegistrationTokenState
    {
        /// <summary>
        /// The RegToken was retrieved successfully
        /// </summary>
        TokenRetrieved = 1,

        /// <summary>
        /// The registration token is set to an empty string
        /// </summary>
        TokenNotSet = 2,

        /// <summary>
        /// This environment does not support this feature
        /// </summary>
        EnvironmentNotSupported = 3,

        /// <summary>
        /// There was an error while fetching the registration token
        /// </summary>
        ErrorWhileFetching = 4,
    }
}
