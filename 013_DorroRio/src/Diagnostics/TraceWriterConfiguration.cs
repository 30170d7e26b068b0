namespace DorroRio.Diagnostics
{
    /// <summary>
    /// Switches of TraceWriter: whether it traces at all, and whether it also writes to
    /// System.Diagnostics.Trace.
    /// </summary>
    public static class TraceWriterConfiguration
    {
        static TraceWriterConfiguration()
        {
            Enabled = true;
        }

        public static bool Enabled { get; set; }

        public static bool SyncWithSystemDiagnosticsTrace { get; set; }
    }
}
