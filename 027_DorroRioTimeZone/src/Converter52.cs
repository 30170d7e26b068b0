/*
 * Converts between UTC and local wall-clock time for one zone whose offset changes once, from 816
 * s to 3600 s, and describes that change as cached threshold tables. UtcToLocal and LocalToUtc
 * compare raw ticks with one hard-coded switch point each and add or subtract a fixed tick offset,
 * ignoring the argument's Kind. GetNextDSTChange first routes non-UTC input through LocalToUtc.
 * The UTC table, local table and info object are each built at most once per instance, under their
 * own lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;
namespace DorroRio.TimeZone
{
    internal sealed class Converter52 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Null until the first GetUtcThresholds call; after that the cached list is returned.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
        public string TimeZoneId
        {
            get { return "52"; }
        }
        public string TimeZoneName
        {
            get { return "Africa/Kinshasa"; }
        }
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            var ticks = utc.Ticks;
            // At 100 ns per tick, 8160000000 ticks is 816 s (13 min 36 s), the LMT offset in the
            // tables, and 36000000000 ticks is 3600 s; because the test is strict, a value exactly
            // at the switch already gets 3600 s.
            if (ticks < 605471319840000000L)
            {
                return new DateTime(ticks + 8160000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        }
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            var ticks = local.Ticks;
            // The local switch point is the UTC one S plus 36000000000 ticks; the offset rises by
            // 2784 s, so local times from S+816 s to S+3600 s never occur, yet they take this
            // branch: local S+2000 s gives UTC S+1184 s.
            if (ticks < 605471355840000000L)
            {
                // DateTime rejects negative ticks, so local values under 816 s are clamped to tick
                // 0.
                return new DateTime(Math.Max(ticks - 8160000000L, 0L), DateTimeKind.Utc);
            }
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified values are both read as this zone's wall-clock time, so an
            // Unspecified result of UtcToLocal is converted back before comparing.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            var ticks = current.Ticks;
            if (ticks < 605471319840000000L)
            {
                return new DateTime(605471319840000000L, DateTimeKind.Utc);
            }
            // Every input at or after the switch gets this same fixed instant, even when current
            // is already past it.
            return new DateTime(642815100000000000L, DateTimeKind.Utc);
        }
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The outer test avoids the lock once the list exists; the inner test stops two
            // threads that both saw null from each building a list.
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
            // A new list per threshold keeps the two thresholds from sharing one offsets list.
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
            // Each local threshold is 3600 above its UTC counterpart (2482447584 vs 2482443984,
            // 6216825600 vs 6216822000).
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
                            // Built from this converter and cached, giving one info object per
                            // instance.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
        /// <summary>
        /// Field initializers run before the constructor body, so these locks exist before any
        /// getter uses them despite being declared last.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
    }
}
