/*
 * Gives this converter a fixed identifier and the America/St_Johns zone name, and holds threshold
 * fields; compiler warning 1591 for missing XML documentation is suppressed until the closing
 * restore.
 */
#pragma warning disable 1591

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter16 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private System.Collections.Generic.IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
        public string TimeZoneId => "16";
        public string TimeZoneName => "America/St_Johns";
    }
}

#pragma warning restore 1591
