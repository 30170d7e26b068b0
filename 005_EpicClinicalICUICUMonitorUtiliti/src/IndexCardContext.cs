using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.Utilities {

    /// <summary>
    /// Flags that apply to an IndexCard.
    /// </summary>
    [System.Flags]
    public enum IndexCardContext : long {
        None = 0,
        /// <summary>
        /// Only two bits are used; VideoShownInView is bit 1 here, while FragmentContext uses bit
        /// 10.
        /// </summary>
        HasOpenPLNTooltip = 1 << 0,
        VideoShownInView = 1 << 1
    }
}
