using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    sealed partial class Converter10 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Returns, as a Utc value, the first change of offset in the UTC thresholds strictly after
        /// the given moment, as the sibling converters do; the table's last instant counts as a
        /// change, and a moment at or after it gets that last instant. Local and Unspecified
        /// inputs are read as wall time of this zone and go through LocalToUtc first.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // Each threshold holds its offset up to (not including) its instant, so the offset
            // changes at an instant whose offset differs from the next threshold's.
            var thresholds = ((ITimeZoneThresholdInfoProvider)this).GetUtcThresholds();
            var changeTicks = 0L;
            for (var i = 0; i < thresholds.Count; i++)
            {
                if (i + 1 < thresholds.Count && thresholds[i].Offsets[0].OffsetSeconds == thresholds[i + 1].Offsets[0].OffsetSeconds)
                {
                    continue;
                }

                changeTicks = Extensions.DateTimeExtensions.MEpochUTC.Ticks + thresholds[i].MInstant * TimeSpan.TicksPerSecond;
                if (current.Ticks < changeTicks)
                {
                    break;
                }
            }

            return new DateTime(changeTicks, DateTimeKind.Utc);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Double-checked: built once under the lock, later calls skip the lock.
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            return _utcThresholds;
        }
    }
}
