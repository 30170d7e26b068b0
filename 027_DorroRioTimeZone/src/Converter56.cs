/*
 * Converts between UTC and local wall-clock time for one zone whose offset changes once, from 816
 * s to 3600 s, and publishes that change as lazily built threshold tables. UtcToLocal and
 * LocalToUtc compare raw ticks with a single fixed switch point each and add or subtract a fixed
 * tick offset, regardless of the argument's Kind. GetNextDSTChange converts non-UTC input through
 * LocalToUtc first. The UTC table, local table and info object are cached per instance, each
 * behind its own lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;
namespace DorroRio.TimeZone
{
    internal sealed class Converter56 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Null until GetUtcThresholds is first called, then reused.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
        public string TimeZoneId
        {
            get { return "56"; }
        }
        public string TimeZoneName
        {
            get { return "Africa/Luanda"; }
        }
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            var ticks = utc.Ticks;
            // Ticks are 100 ns, so 8160000000 ticks equals 816 s, the LMT offset in the tables,
            // and 36000000000 ticks equals 3600 s; the strict test sends a value exactly at the
            // switch to the 3600 s branch.
            if (ticks < 605471319840000000L)
            {
                return new DateTime(ticks + 8160000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        }
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            var ticks = local.Ticks;
            // The local switch point is the UTC switch S plus 3600 s; local times from S+816 s to
            // S+3600 s are skipped on the clock yet still use 816 s here, so local S+2000 s maps
            // to UTC S+1184 s.
            if (ticks < 605471355840000000L)
            {
                // DateTime rejects negative ticks, so local values below 816 s are clamped to tick
                // 0.
                return new DateTime(Math.Max(ticks - 8160000000L, 0L), DateTimeKind.Utc);
            }
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified values are both taken as this zone's wall-clock time, so
            // UtcToLocal output is converted back first.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            var ticks = current.Ticks;
            if (ticks < 605471319840000000L)
            {
                return new DateTime(605471319840000000L, DateTimeKind.Utc);
            }
            // The same fixed instant is returned for every input at or after the switch, even when
            // current is already later.
            return new DateTime(642815100000000000L, DateTimeKind.Utc);
        }
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The first check avoids locking after initialization; the second, inside the lock,
            // stops racing threads from building the list twice.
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
            // A fresh list per threshold so the two thresholds do not share offsets.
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
            // Each local threshold is 3600 above the UTC one (2482447584 vs 2482443984, 6216825600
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
                            // Created from this converter once and cached for the instance's
                            // lifetime.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
        /// <summary>
        /// Initialized before the constructor body, so these locks are ready before any getter
        /// runs, even though declared last.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
    }
}
