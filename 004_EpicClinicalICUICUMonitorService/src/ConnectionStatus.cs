namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Connectivity status of a device
    /// </summary>
    public enum ConnectionStatus
    {
        /// <summary>
        /// Initial state before the first status is known.
        /// </summary>
        Initializing,
        Connected,
        Warning,
        Critical
    }
}
