using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {

    /// <summary>
    /// Flags that apply to an Application.
    /// </summary>
    [System.Flags]
    public enum WindowContext : long {
        /// <summary>
        /// Bit 2 is unused; ListensForCodeNarratorEvents is bit 0 here but bit 3 in
        /// LayoutViewContext, so conversions must go by name.
        /// </summary>
        None = 0,
        ListensForCodeNarratorEvents = 1 << 0,
        IsAnimating = 1 << 1,
        PatientHasActiveCode = 1 << 3,
        TwoWayVideoIsActive = 1 << 4,
        VideoCanMoveWithinADashboard = 1 << 5
    }
}
