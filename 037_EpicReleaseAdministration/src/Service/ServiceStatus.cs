namespace Epic.Release.Administration.Service
{
    /// <summary>
    /// Used to make job of displaying service status easier
    /// </summary>
    public enum ServiceStatus
    {
        /// <summary>
        /// NotFound is 0, so an unset value reads as NotFound rather than Unknown.
        /// </summary>
        NotFound = 0,
        Unknown,
        Stopped,
        Disabled,
        Running,
        StartPending,
        StopPending,
        ContinuePending,
        PausePending,
        Paused,
        RetrievingStatus,
        PleaseWait
    }
}
