/*
 * Bit flags, stored in a long, for a widget arrangement. Because there is no TwoWayVideoIsActive
 * member, VideoShownInView is 1 << 9 = 512 here but 1024 in FragmentContext.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {

    /// <summary>
    /// Flags that apply to a WidgetArrangement.
    /// </summary>
    [System.Flags]
    public enum WidgetArrangementContext : long {
        None = 0,
        HasAccordionReport = 1 << 0,
        ListensForZoomEvents = 1 << 1,
        BlockIdleTimerAction = 1 << 2,
        NeedsViewBoxScale = 1 << 3,
        ContentIsPriority = 1 << 4,
        UseLowPerformanceTransition = 1 << 5,
        DoesNotUseEllipsis = 1 << 6,
        ListensForCodeNarratorEvents = 1 << 7,
        PatientHasActiveCode = 1 << 8,
        VideoShownInView = 1 << 9
    }
}
