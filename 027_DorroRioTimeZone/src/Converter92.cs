/*
 * Converts between UTC and this zone's wall-clock time by comparing raw DateTime tick counts
 * against fixed boundaries, with one constant offset applied in each range. GetNextDSTChange uses
 * the same UTC boundaries, and first turns any non-UTC input into UTC through LocalToUtc. The two
 * threshold lists repeat those offsets in seconds, one keyed in UTC and one in local time. Each
 * list, and the info object, is built on first request and then shared by every later caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter92 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// These stay null until first requested. Each cache has its own lock object, so building
        /// one never waits on another.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        public string TimeZoneId
        {
            get { return "92"; }
        }

        public string TimeZoneName
        {
            get { return "America/Panama"; }
        }

        /// <summary>
        /// The offset is chosen by the first boundary the tick count falls below, so each range is
        /// half-open: a tick count of exactly 596110942880000000 already gets the second offset.
        /// The input Kind is not checked, and the result is always Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long time = utc.Ticks;

            if (time < 596110942880000000)
            {
                // Subtracting 190880000000 ticks (19088 s, the LMT offset listed below) from a
                // very small tick count would give a negative value, which the DateTime
                // constructor rejects. Math.Max clamps such results to tick 0.
                return new DateTime(Math.Max(time - 190880000000, 0L), DateTimeKind.Unspecified);
            }
            if (time < 601886783760000000)
            {
                return new DateTime(time - 191760000000, DateTimeKind.Unspecified);
            }
            return new DateTime(time - 180000000000, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Each local boundary is the UTC boundary minus the offset that applies after it:
        /// 596110942880000000 - 191760000000 = 596110751120000000, and 601886783760000000 -
        /// 180000000000 = 601886603760000000. A wall time is therefore sorted by the offset it will
        /// be read under.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long time = local.Ticks;

            if (time < 596110751120000000)
            {
                return new DateTime(time + 190880000000, DateTimeKind.Utc);
            }
            if (time < 601886603760000000)
            {
                return new DateTime(time + 191760000000, DateTimeKind.Utc);
            }
            return new DateTime(time + 180000000000, DateTimeKind.Utc);
        }

        /// <summary>
        /// Both Local and Unspecified inputs are treated as this zone's wall time. The result is
        /// the first UTC boundary strictly above the input, so a time exactly on a boundary gets
        /// the next one.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = (this as ITimeConverter).LocalToUtc(current);
            }

            long time = current.Ticks;

            if (time < 596110942880000000)
            {
                return new DateTime(596110942880000000, DateTimeKind.Utc);
            }
            if (time < 601886783760000000)
            {
                return new DateTime(601886783760000000, DateTimeKind.Utc);
            }
            // Every input at or past the last boundary gets this same fixed value.
            return new DateTime(642815316000000000, DateTimeKind.Utc);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The null check runs once outside the lock to avoid locking after the list exists. It
            // runs again inside the lock so that two threads racing on the first call build the
            // list only once.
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
        /// Entries are in ascending order, one per offset period. Each TimeZoneOffset holds
        /// seconds, which equal the tick offsets above divided by 10,000,000. The
        /// ReadOnlyCollection wrapper stops callers from changing the shared cache.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-19088, "LMT"));
            var threshold = new TimeZoneThreshold(1546406288, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-19176, "CMT"));
            threshold = new TimeZoneThreshold(2123990376, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6216843600, offsets);
            thresholds.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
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
        /// The offsets match the UTC list. Each threshold is shifted by the offset in force after
        /// it: 1546406288 - 19176 = 1546387112, 2123990376 - 18000 = 2123972376, and 6216843600 -
        /// 18000 = 6216825600.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-19088, "LMT"));
            var threshold = new TimeZoneThreshold(1546387112, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-19176, "CMT"));
            threshold = new TimeZoneThreshold(2123972376, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6216825600, offsets);
            thresholds.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Built once from this converter on first access, using the same double-checked
                // pattern as the threshold lists.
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
    }
}
