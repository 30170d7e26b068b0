/*
 * Bit flags, stored in a long, for a widget. Same-named flags sit at other bits than in the other
 * context enums: NeedsViewBoxScale is 1 << 9 = 512 here but 8 in FragmentContext.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {

    /// <summary>
    /// Flags that apply to a Widget.
    /// </summary>
    [System.Flags]
    public enum WidgetContext : long {
        None = 0,
        /// <summary>
        /// Bits 1 and 4 carry no member in this enum, so the values jump from 1 to 4 and from 8 to
        /// 32.
        /// </summary>
        HasAccordionReport = 1 << 0,
        BlockIdleTimerAction = 1 << 2,
        HasSpotlightMode = 1 << 3,
        ListensForCodeNarratorEvents = 1 << 5,
        ListensForZoomWidgetEvents = 1 << 6,
        IsAnimating = 1 << 7,
        NeedsToKnowIfDisplayIsStretched = 1 << 8,
        NeedsViewBoxScale = 1 << 9,
        ContentIsPriority = 1 << 10,
        PatientHasActiveCode = 1 << 11,
        TwoWayVideoIsActive = 1 << 12,
        UseLowPerformanceTransition = 1 << 13,
        VideoCanMoveWithinADashboard = 1 << 14,
        VideoShownInView = 1 << 15,
        /// <summary>
        /// From bit 16 on, shifts use 1L, so values are long. For example, HasSpotlightMode |
        /// SpotlightView is 8 + 134217728 = 134217736.
        /// </summary>
        Body = 1L << 16,
        CodeStatus = 1L << 17,
        CommunityHealth = 1L << 18,
        DashboardView = 1L << 19,
        DisplayStretching = 1L << 20,
        ExpandedSpotlightView = 1L << 21,
        HospitalMedicine = 1L << 22,
        HospitalMedicineNoPatient = 1L << 23,
        ICUNoLayout = 1L << 24,
        MonitorSelection = 1L << 25,
        OutpatientMedicine = 1L << 26,
        SpotlightView = 1L << 27,
        SuppressSpotlightAnimation = 1L << 28,
        ViewBoxScaling = 1L << 29
    }
}
