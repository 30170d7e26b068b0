/*
 * Bit flags, stored in a long, that describe a layout view box. Members combine with bitwise OR;
 * for example, ListensForZoomEvents | NeedsViewBoxScale is 2 + 8 = 10.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {

    /// <summary>
    /// Flags that apply to a LayoutViewBox.
    /// </summary>
    [System.Flags]
    public enum FragmentContext : long {
        None = 0,
        HasAccordionReport = 1 << 0,
        ListensForZoomEvents = 1 << 1,
        BlockIdleTimerAction = 1 << 2,
        NeedsViewBoxScale = 1 << 3,
        ContentIsPriority = 1 << 4,
        /// <summary>
        /// This sits at bit 5. WidgetArrangementContext has no such member, so each later flag here
        /// is one bit higher than its namesake there.
        /// </summary>
        TwoWayVideoIsActive = 1 << 5,
        UseLowPerformanceTransition = 1 << 6,
        DoesNotUseEllipsis = 1 << 7,
        ListensForCodeNarratorEvents = 1 << 8,
        PatientHasActiveCode = 1 << 9,
        VideoShownInView = 1 << 10
    }
}
