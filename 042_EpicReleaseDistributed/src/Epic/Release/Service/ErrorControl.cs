namespace Epic.Release.Service
{
    /// <summary>
    /// An enum of error control flags that specify how an error encountered 
    /// while starting a service will affect the service
    /// </summary>
    public enum ErrorControl : uint
    {
        /// <summary>
        /// No warning will be reported and the error will not affect the service
        /// </summary>
        Ignore = 0x00000000,

        /// <summary>
        /// The error will be logged to the service, but no other action will be taken
        /// </summary>
        Normal = 0x00000001,

        /// <summary>
        /// The error will be logged to the service and a warning will be displayed 
        /// on the server. Windows will attempt to restart the service with the 
        /// last known good configuration
        /// </summary>
        Severe = 0x00000002,

        /// <summary>
        /// The error will be logged to the service and a warning will be displayed 
        /// on the server. If possible, Windows will apply the last known good 
        /// configuration unless the last known good configuration attempt failed,
        /// in which case restart will fail and Windows will revert to a bootable state
        /// </summary>
        Critical = 0x00000003
    }
}
