/*
 * Bit flags, stored in a long, for a layout view box containing video. Values combine with bitwise
 * OR; for example, IsAnimating | HoldRefresh is 16 + 32 = 48. The names carry different bit
 * positions from those in FragmentContext, so converting between the two must map by name rather
 * than by cast.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {

    /// <summary>
    /// Flags that apply to a LayoutViewBox containing video.
    /// </summary>
    [System.Flags]
    public enum LayoutViewContext : long {
        None = 0,
        BlockIdleTimerAction = 1 << 0,
        ListensForCodeNarratorEvents = 1 << 3,
        IsAnimating = 1 << 4,
        HoldRefresh = 1 << 5,
        PatientHasActiveCode = 1 << 6,
        TwoWayVideoIsActive = 1 << 7,
        VideoCanMoveWithinADashboard = 1 << 8,
        /// <summary>
        /// From here on, shifts use the long literal 1L, so each value is computed as a long; for
        /// example, Startup is 1L &lt;&lt; 21 = 2097152.
        /// </summary>
        Any = 1L << 9,
        AnyPreferOpen = 1L << 10,
        CodeStatus = 1L << 11,
        CommunityHealth = 1L << 12,
        FadingIn = 1L << 13,
        Hidden = 1L << 14,
        Hospital = 1L << 15,
        HospitalMedicineNoPatient = 1L << 16,
        ICUNoLayout = 1L << 17,
        Login = 1L << 18,
        OutpatientMedicine = 1L << 19,
        SpotlightTransition = 1L << 20,
        Startup = 1L << 21
    }
}
