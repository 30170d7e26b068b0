namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// The kinds of cleanup that are possible on a ContentFrame
    /// </summary>
    public enum CleanUpType
    {
        /// <summary>
        /// Reset widgets and remove remote room alarms
        /// </summary>
        CleanLayout = 1,
        /// <summary>
        /// Close any transition, return to the EncounterAccessView, and remove the remove room alarm
        /// </summary>
        LockScreen = 2
    }
}
