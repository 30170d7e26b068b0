namespace DorroRio.Diagnostics
{
    /// <summary>
    /// The kind of alert TraceWriter.TriggerAlert raises (traced as its number, event id 10).
    /// </summary>
    public enum AlertType
    {
        UnhandledException = 1,
        Warning = 2,
    }

    /// <summary>
    /// How loudly a silent TraceX is reported, inside and outside the internal environment.
    /// </summary>
    public enum NotificationLevel
    {
        Trace = 0,
        SilentInternalSilentExternal = 1,
        LoudInternalSilentExternal = 2,
        Experimental = 3,
    }

    /// <summary>
    /// The kind of a TraceX, as its error code ends (p, w, x).
    /// </summary>
    public enum TraceXType
    {
        Default = 0,
        Proactive = 1,
        Warning = 2,
        Experimental = 3,
    }
}
