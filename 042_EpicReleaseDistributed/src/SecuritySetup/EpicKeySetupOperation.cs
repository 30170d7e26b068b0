namespace Epic.Release.Distributed.SecuritySetup
{
    /// <summary>
    /// Define different Operations when attempting to setup security setup with
    /// either a new Environment, Updating existing Environment, or activating a key
    /// </summary>
    public enum EpicKeySetupOperation
    {
        /// <summary>
        /// Creates a new key and saves it in the registry as Activated.
        /// This key will immediately be used on the very next scheduled task / Service run.
        /// </summary>
        CreateAndActivateNewKey,

        /// <summary>
        /// Creates a new key and saves in the registry as an inactive key as a new environment
        /// </summary>
        CreateInactiveNewKey,

        /// <summary>
        /// Activates the inactive key that exists in the registry
        /// </summary>
        ActivateSavedKey,

        /// <summary>
        /// Inactivates the current active key and activates the inactive key that should exist
        /// on machine. If there isn't an inactive key, a new key is created which is the same as
        /// <see cref="EpicKeySetupOperation.CreateAndActivateNewKey"/>
        /// </summary>
        RotateExistingKey,

        /// <summary>
        /// Does not create a new client key. This is usefull for updating a machine time zone
        /// without changing the client key
        /// </summary>
        UpdateTimeZonesOnly
    }
}
