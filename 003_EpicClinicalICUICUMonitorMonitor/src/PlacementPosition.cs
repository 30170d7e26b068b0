namespace Epic.Clinical.ICU.ICUMonitor.MonitorView
{
    /// <summary>
    /// Placement settings for the arrangement
    /// of PatientFrame & EncounterFrame & PrimaryPatientNav.
    /// EncounterFrame is placed in the body of the frame with 
    /// MonitorView, and pushes it down
    /// </summary>
    public enum PlacementPosition
    {
        /// <summary>
        /// None Setting
        /// </summary>
        None = 0,
        /// <summary>
        /// Position Center in MonitorView
        /// </summary>    
        Center,
        /// <summary>
        /// Position TopCenter in MonitorView
        /// </summary>       
        TopCenter
    }
}
