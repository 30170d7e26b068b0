using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter182 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Converts a local wall-clock time to UTC with the offset of the first local threshold
        /// the time is below, as the sibling converters do; where a local hour occurs twice the
        /// threshold lists the daylight offset first, so a repeated time resolves to the earlier,
        /// daylight reading. Past the table the last offset holds. Only the Ticks are read; the
        /// result is always Utc.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            var thresholds = ((ITimeZoneThresholdInfoProvider)this).GetLocalThresholds();
            var offsetSeconds = thresholds[thresholds.Count - 1].Offsets[0].OffsetSeconds;
            for (var i = 0; i < thresholds.Count; i++)
            {
                if (local.Ticks < Extensions.DateTimeExtensions.MEpochUTC.Ticks + thresholds[i].MInstant * TimeSpan.TicksPerSecond)
                {
                    offsetSeconds = thresholds[i].Offsets[0].OffsetSeconds;
                    break;
                }
            }

            return new DateTime(local.Ticks - offsetSeconds * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
        }
    }
}
