namespace DorroRio.Diagnostics.Internal
{
    using System.Diagnostics;

    /// <summary>
    /// Reads the high resolution performance counter.
    /// </summary>
    internal static class PerformanceCounterUtility
    {
        /// <summary>
        /// Gets the counter in milliseconds.
        /// </summary>
        internal static double GetValue()
        {
            return Stopwatch.GetTimestamp() * 1000.0 / Stopwatch.Frequency;
        }
    }
}
