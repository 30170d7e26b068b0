/*
 * Converts instants between UTC and local time for the Atlantic/Cape_Verde zone using hard-coded
 * tick boundaries, and reports the same history as lists of thresholds. UtcToLocal and LocalToUtc
 * each walk an ascending chain of tick comparisons and apply the offset of the first range that
 * holds the input; GetNextDSTChange reuses the UTC boundaries. The threshold lists, counted in
 * seconds rather than ticks, and the info object are built on first request and cached in fields,
 * each guarded by its own lock object.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter146 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Each lazily built field has its own lock, so building one never waits on building
        /// another.
        /// </summary>
        private readonly Object _lockUtcObj = new Object();
        private readonly Object _lockLocalObj = new Object();
        private readonly Object _lockInfoObj = new Object();

        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        public String TimeZoneId => "146";
        public String TimeZoneName => "Atlantic/Cape_Verde";

        #region ITimeConverter implementation

        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long utcTicks = utc.Ticks;
            // Offsets are applied in ticks: 56440000000 ticks is 5644 s, 72000000000 is 2 h and
            // 36000000000 is 1 h, so local time here is UTC minus that amount.
            if (utcTicks < 601474520440000000)
            {
                // The 5644 s shift is clamped at 0 because inputs near DateTime.MinValue would
                // otherwise give negative ticks, which the DateTime constructor rejects.
                return new DateTime(Math.Max(utcTicks - 56440000000, 0L), DateTimeKind.Unspecified);
            }
            if (utcTicks < 612729864000000000)
            {
                return new DateTime(utcTicks - 72000000000, DateTimeKind.Unspecified);
            }
            if (utcTicks < 613714788000000000)
            {
                return new DateTime(utcTicks - 36000000000, DateTimeKind.Unspecified);
            }
            if (utcTicks < 623217168000000000)
            {
                return new DateTime(utcTicks - 72000000000, DateTimeKind.Unspecified);
            }

            return new DateTime(utcTicks - 36000000000, DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long localTicks = local.Ticks;
            // Each local boundary is the UTC boundary minus the offset that starts there. For
            // example, 601474520440000000 - 72000000000 = 601474448440000000.
            if (localTicks < 601474448440000000)
            {
                return new DateTime(localTicks + 56440000000, DateTimeKind.Utc);
            }
            // At this change the clock jumps from -2 h to -1 h, so local readings in
            // [612729792000000000, 612729828000000000) never occur; they still get +2 h.
            if (localTicks < 612729828000000000)
            {
                return new DateTime(localTicks + 72000000000, DateTimeKind.Utc);
            }
            if (localTicks < 613714716000000000)
            {
                return new DateTime(localTicks + 36000000000, DateTimeKind.Utc);
            }
            // At this change the clock goes from -1 h back to -2 h, so local readings in
            // [613714716000000000, 613714752000000000) occur twice. This branch maps that hour to
            // the earlier instant by adding 1 h, the same as the range before it.
            if (localTicks < 613714752000000000)
            {
                return new DateTime(localTicks + 36000000000, DateTimeKind.Utc);
            }
            if (localTicks < 623217132000000000)
            {
                return new DateTime(localTicks + 72000000000, DateTimeKind.Utc);
            }

            return new DateTime(localTicks + 36000000000, DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any kind other than Utc, including Local, is read as this zone's wall-clock time and
            // converted first, so the comparisons below always run on UTC ticks.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long currentTicks = current.Ticks;
            // Returns the first UTC boundary strictly after current. An input equal to a boundary
            // moves on to the next boundary.
            if (currentTicks < 601474520440000000)
            {
                return new DateTime(601474520440000000, DateTimeKind.Utc);
            }
            if (currentTicks < 612729864000000000)
            {
                return new DateTime(612729864000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 613714788000000000)
            {
                return new DateTime(613714788000000000, DateTimeKind.Utc);
            }
            if (currentTicks < 623217168000000000)
            {
                return new DateTime(623217168000000000, DateTimeKind.Utc);
            }

            // 642815172000000000 ticks equals the last UTC threshold (6216829200 s). It is
            // returned for every input from the last UtcToLocal boundary onward, even when current
            // is already past it.
            return new DateTime(642815172000000000, DateTimeKind.Utc);
        }

        #endregion

        #region ITimeZoneThresholdInfoProvider implementation

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Double-checked lazy build: the unlocked test skips the lock once the list exists,
            // and the repeated test inside the lock stops two racing first callers from both
            // building it.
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
        /// Each threshold pairs a second count with the offset in effect up to that instant,
        /// matching the ranges in UtcToLocal. For example, LMT (-5644 s) lasts until 2082764044,
        /// then -2 h until 3208298400. To turn a tick boundary into a threshold, divide by
        /// 10,000,000 and subtract 58064688000; for example, 60147452044 - 58064688000 =
        /// 2082764044.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-5644, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2082764044, offsets);
            thresholds.Add(threshold);
            // Each threshold gets a new offsets list, so no two thresholds share one list
            // instance.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "CVT2"));
            threshold = new TimeZoneThreshold(3208298400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-3600, "CVST1"));
            threshold = new TimeZoneThreshold(3306790800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "CVT2"));
            threshold = new TimeZoneThreshold(4257028800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-3600, "CVT1"));
            threshold = new TimeZoneThreshold(6216829200, offsets);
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
        /// Local thresholds are the UTC ones shifted by the offset that follows them. For example,
        /// 2082764044 - 7200 = 2082756844, and 3306790800 - 3600 = 3306787200.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-5644, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2082756844, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "CVT2"));
            threshold = new TimeZoneThreshold(3208294800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-3600, "CVST1"));
            threshold = new TimeZoneThreshold(3306783600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Two offsets mark the repeated local hour ending at 3306787200, which matches the
            // duplicate-hour branch in LocalToUtc. The -1 h offset is listed first, the same order
            // LocalToUtc prefers.
            offsets.Add(new TimeZoneOffset(-3600, "CVST1"));
            offsets.Add(new TimeZoneOffset(-7200, "CVT2"));
            threshold = new TimeZoneThreshold(3306787200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "CVT2"));
            threshold = new TimeZoneThreshold(4257025200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-3600, "CVT1"));
            threshold = new TimeZoneThreshold(6216825600, offsets);
            thresholds.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Uses the same double-checked pattern as the threshold lists, with its own lock.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            // The info object is built around this provider once and then shared
                            // by every caller.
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
