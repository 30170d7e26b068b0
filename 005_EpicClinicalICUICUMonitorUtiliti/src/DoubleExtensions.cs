namespace Epic.Clinical.ICU.ICUMonitor.Utilities
{
    /// <summary>
    /// MonitorUtilities' tolerant size comparisons, written as extension methods
    /// (width.XEqualsY(0)).
    /// </summary>
    public static class DoubleExtensions
    {
        public static bool XEqualsY(this double x, double y)
        {
            return MonitorUtilities.XEqualsY(x, y);
        }

        public static bool XLessThanY(this double x, double y)
        {
            return MonitorUtilities.XLessThanY(x, y);
        }

        public static bool XGreaterThanY(this double x, double y)
        {
            return MonitorUtilities.XGreaterThanY(x, y);
        }

        public static bool XLessThanOrEqualToY(this double x, double y)
        {
            return MonitorUtilities.XLessThanOrEqualToY(x, y);
        }
    }
}
