/*
 * Converts DateTime values between UTC and one zone's local clock over four offsets, and publishes
 * the same periods as UTC and local threshold tables. Two forward changes leave local gaps, which
 * take the earlier offset. The final change, from -03:00 back to -04:00, repeats an hour that
 * LocalToUtc resolves to -03:00 and that the local table lists with both offsets. GetNextDSTChange
 * converts non-UTC input through LocalToUtc and returns the next UTC point where the offset
 * changes. Tables and the info object are built lazily under separate locks.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using DorroRio;
namespace DorroRio.TimeZone
{
    internal sealed class Converter81 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        #region ITimeZone implementation

        public string TimeZoneId { get { return "81"; } }
        public string TimeZoneName { get { return "America/Guyana"; } }

        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            if (ticks < 604050187600000000L)
            {
                // A UTC value under 139600000000 ticks, such as DateTime.MinValue, would go
                // negative after subtracting 3:52:40, and the DateTime constructor would throw.
                // Math.Max returns tick 0 instead.
                return new DateTime(Math.Max(ticks - 139600000000L, 0L), DateTimeKind.Unspecified); // -03:52:40
            }
            else if (ticks < 620219079000000000L)
            {
                // This branch and the next both subtract 3:45. The bound 620219079000000000 only
                // moves from the GBGT3T entry to GYT3T, so GetNextDSTChange does not report it.
                return new DateTime(ticks - 135000000000L, DateTimeKind.Unspecified); // -03:45:00
            }
            else if (ticks < 623116071000000000L)
            {
                return new DateTime(ticks - 135000000000L, DateTimeKind.Unspecified); // -03:45:00
            }
            else if (ticks < 627982956000000000L)
            {
                return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified); // -03:00:00
            }
            else
            {
                return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified); // -04:00:00
            }
        }

        /// <summary>
        /// Local change points are the UTC ones less the offset that follows. The 460-second and
        /// 45-minute forward gaps fall into the branch before them and get the earlier offset.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            if (ticks < 604050052600000000L)
            {
                return new DateTime(ticks + 139600000000L, DateTimeKind.Utc); // -03:52:40
            }
            else if (ticks < 620218944000000000L)
            {
                return new DateTime(ticks + 135000000000L, DateTimeKind.Utc); // -03:45:00
            }
            else if (ticks < 623115963000000000L)
            {
                return new DateTime(ticks + 135000000000L, DateTimeKind.Utc); // -03:45:00
            }
            else if (ticks < 627982812000000000L)
            {
                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc); // -03:00:00
            }
            else if (ticks < 627982848000000000L) // transition ambiguity (1990-12-31 23:00:00)
            {
                // Example: local 627982830000000000 plus three hours gives 627982938000000000,
                // which is before the UTC change at 627982956000000000, so the earlier instant is
                // chosen. Four hours would give 627982974000000000.
                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc); // -03:00:00
            }
            else
            {
                // This last period is open-ended. For a local value within four hours of
                // DateTime.MaxValue, the DateTime constructor throws ArgumentOutOfRangeException.
                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc); // -04:00:00
            }
        }

        /// <summary>
        /// Non-UTC input, Unspecified included, is converted as local time first. The result is the
        /// next change point after the UTC ticks, skipping 620219079000000000, where the offset
        /// stays -3:45. After the last change it is 642815280000000000, which equals the last UTC
        /// table bound, 6216840000.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long ticks = current.Ticks;
            if (ticks < 604050187600000000L)
            {
                return new DateTime(604050187600000000L, DateTimeKind.Utc);
            }
            else if (ticks < 623116071000000000L)
            {
                return new DateTime(623116071000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 627982956000000000L)
            {
                return new DateTime(627982956000000000L, DateTimeKind.Utc);
            }
            else
            {
                return new DateTime(642815280000000000L, DateTimeKind.Utc);
            }
        }

        #endregion

        #region ITimeZoneThresholdInfoProvider implementation

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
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

        /// <summary>
        /// Bounds are ascending and exclusive, in seconds; each is the tick change point divided by
        /// 10,000,000 less 58,064,688,000, for example 627982956000000000 gives 4733607600. The
        /// -13500 offset is the 135000000000-tick shift.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-13960, "LMT"));
            threshold = new TimeZoneThreshold(2340330760L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-13500, "GBGT3T"));
            threshold = new TimeZoneThreshold(3957219900L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-13500, "GYT3T"));
            threshold = new TimeZoneThreshold(4246919100L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "GYT3"));
            threshold = new TimeZoneThreshold(4733607600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "GYT4"));
            threshold = new TimeZoneThreshold(6216840000L, offsets);
            list.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Bounds are wall-clock seconds: each UTC bound is moved by the offset taking over after
        /// it, for example 4246919100 minus 10800 is 4246908300.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-13960, "LMT"));
            threshold = new TimeZoneThreshold(2340317260L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-13500, "GBGT3T"));
            threshold = new TimeZoneThreshold(3957206400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-13500, "GYT3T"));
            threshold = new TimeZoneThreshold(4246908300L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "GYT3"));
            threshold = new TimeZoneThreshold(4733593200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "GYT3"));
            offsets.Add(new TimeZoneOffset(-14400, "GYT4"));
            // This entry covers local seconds 4733593200 to 4733596800, the hour read under both
            // -10800 and -14400. -10800 is listed first, which matches the -03:00 that LocalToUtc
            // applies there.
            threshold = new TimeZoneThreshold(4733596800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "GYT4"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            list.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }

        #endregion
    }
}
