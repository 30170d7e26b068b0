/*
 * Bit flags, stored in a long, for the application window. Bit 2 carries no member, and from bit 6
 * on, shifts use 1L, so Theme is 1L << 15 = 32768.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {

    /// <summary>
    /// Flags that apply to an Application.
    /// </summary>
    [System.Flags]
    public enum WindowContext : long {
        None = 0,
        ListensForCodeNarratorEvents = 1 << 0,
        IsAnimating = 1 << 1,
        PatientHasActiveCode = 1 << 3,
        TwoWayVideoIsActive = 1 << 4,
        VideoCanMoveWithinADashboard = 1 << 5,
        Any = 1L << 6,
        AnyPreferOpen = 1L << 7,
        ApplicationIsActivelyMonitored = 1L << 8,
        HasActiveVideo = 1L << 9,
        Hidden = 1L << 10,
        IsInCriticalTask = 1L << 11,
        Login = 1L << 12,
        MainWindowIsActive = 1L << 13,
        Startup = 1L << 14,
        Theme = 1L << 15
    }
}
