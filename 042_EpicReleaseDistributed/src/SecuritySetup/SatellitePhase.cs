namespace Epic.Release.Distributed.SecuritySetup
{
    /// <summary>
    /// Starts at 1, so default(SatellitePhase), which is 0, matches no named phase.
    /// </summary>
    public enum SatellitePhase
    {
        /// <summary>
        /// Construct a new key pair.
        /// This key will be pending and both keys will be valid until a change is detected.
        /// </summary>
        SatelliteCreatesKey = 1,

        /// <summary>
        /// Calls to rotate keys on Epic-level services
        /// </summary>
        SatelliteRotatesKey,

        /// <summary>
        /// Save this key to the registry and utilize it
        /// </summary>
        SatelliteSavesKey
    }
}
