/*
 * Enumerations for which sparkline value to show, whether the value or the sparkline takes
 * priority, and size steps for sparklines and monitor objects.
 */
namespace Epic.Clinical.ICU.ICUMonitor.Utilities {
    /// <summary>
    /// The variation of a sparkline value to show.
    /// </summary>
    public enum SparklineValueEnum {
        LastValue = 1,
        MaxValue = 2,
        /// <summary>
        /// Without explicit values, Last and Max take 3 and 4, distinct from LastValue (1) and
        /// MaxValue (2).
        /// </summary>
        Last,
        Max
    }

    public enum SparklineContentPrioritization {
        Value = 1,
        Sparkline = 2
    }

    public enum SparklineSize {
        small = 0,
        medium = 1,
        large = 2,
        xlarge = 3,
        xxlarge = 4,
        xxxlarge = 5,
        none = 6,
        dynamicheight = 7
    }

    /// <summary>
    /// Members small through none share their names and values 0 to 6 with SparklineSize, so a cast
    /// between the two keeps those names.
    /// </summary>
    public enum MonitorObjectSize {
        small = 0,
        medium = 1,
        large = 2,
        xlarge = 3,
        xxlarge = 4,
        xxxlarge = 5,
        none = 6,
        /// <summary>
        /// These follow none, so SIZETYPELARGE is 7 and SIZETYPENORMAL is 8.
        /// </summary>
        SIZETYPELARGE,
        SIZETYPENORMAL
    }
}
