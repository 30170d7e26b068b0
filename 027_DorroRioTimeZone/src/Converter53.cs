/*
 * Converts between UTC and local wall-clock time for one zone whose offset changes once, from 816
 * s to 3600 s, and describes that change as lazily built threshold tables. UtcToLocal and
 * LocalToUtc compare raw ticks with one fixed switch point each and shift by a fixed tick offset,
 * without reading the argument's Kind. GetNextDSTChange sends non-UTC input through LocalToUtc
 * first. The UTC table, local table and info object are each cached per instance and guarded by
 * separate locks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;
namespace DorroRio.TimeZone
{
    internal sealed class Converter53 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Stays null until GetUtcThresholds first runs, then holds the shared read-only list.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
        public string TimeZoneId
        {
            get { return "53"; }
        }
        public string TimeZoneName
        {
            get { return "Africa/Lagos"; }
        }
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            var ticks = utc.Ticks;
            // With 100 ns ticks, 8160000000 is 816 s (the LMT offset in the tables) and
            // 36000000000 is 3600 s; the strict comparison gives a value exactly at the switch the
            // new 3600 s offset.
            if (ticks < 605471319840000000L)
            {
                return new DateTime(ticks + 8160000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        }
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            var ticks = local.Ticks;
            // The local switch point is the UTC switch S plus 3600 s of ticks; local times from
            // S+816 s to S+3600 s are skipped by the clocks but still land here, so local S+2000 s
            // yields UTC S+1184 s.
            if (ticks < 605471355840000000L)
            {
                // Clamped at tick 0 because DateTime rejects negative ticks, which any local value
                // under 816 s would otherwise produce.
                return new DateTime(Math.Max(ticks - 8160000000L, 0L), DateTimeKind.Utc);
            }
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified input count as this zone's wall-clock time, including
            // Unspecified values produced by UtcToLocal.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            var ticks = current.Ticks;
            if (ticks < 605471319840000000L)
            {
                return new DateTime(605471319840000000L, DateTimeKind.Utc);
            }
            // This fixed instant is returned for every input at or after the switch, even one
            // already later than it.
            return new DateTime(642815100000000000L, DateTimeKind.Utc);
        }
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Double-checked locking: the outer test skips locking once built, the inner one
            // prevents a second build when two threads race past the first test.
            if (_utcThresholds is null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds is null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            return _utcThresholds;
        }
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(816, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2482443984L, offsets);
            thresholds.Add(threshold);
            // Reassigned to a fresh list so the second threshold does not share the first one's
            // offsets.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6216822000L, offsets);
            thresholds.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds is null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds is null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(816, "LMT"));
            // Local thresholds sit 3600 above the UTC ones (2482447584 vs 2482443984, 6216825600
            // vs 6216822000).
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2482447584L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj is null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj is null)
                        {
                            // Created from this converter on first access and cached, one per
                            // instance.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
        /// <summary>
        /// Initialized before the constructor body runs, so they are ready before any getter
        /// despite appearing last.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
    }
}
