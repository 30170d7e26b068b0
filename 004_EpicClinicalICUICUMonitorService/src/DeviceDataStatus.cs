namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Whether waveform data can currently be shown for a device.
    /// </summary>
    public enum DeviceDataStatus
    {
        /// <summary>
        /// device waveform data is not available
        /// </summary>
        Unavailable,
        /// <summary>
        /// device waveform data is available
        /// </summary>
        Available
    }
}
