namespace Epic.Clinical.ICU.ICUMonitor.Utilities {

    /// <summary>
    /// Flags that apply to the whole application: the union of its windows' contexts.
    /// </summary>
    [System.Flags]
    public enum ApplicationContext : long {
        None = 0,
        IsInCriticalTask = 1 << 0,
        ApplicationIsActivelyMonitored = 1 << 1,
        MainWindowIsActive = 1 << 2,
        HasActiveVideo = 1 << 3
    }
}
