/*
 * Converts between UTC and local wall-clock time for one zone whose offset changes once, from 7820
 * s to 7200 s, and describes that change as cached threshold tables. UtcToLocal and LocalToUtc
 * compare raw ticks with one hard-coded switch point each and add or subtract a fixed tick offset,
 * without looking at the argument's Kind. GetNextDSTChange first routes non-UTC input through
 * LocalToUtc. The UTC table, local table and info object are each built at most once per instance,
 * under their own lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;
namespace DorroRio.TimeZone
{
    internal sealed class Converter51 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Null until the first GetUtcThresholds call; after that the same list is returned each
        /// time.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
        public string TimeZoneId
        {
            get { return "51"; }
        }
        public string TimeZoneName
        {
            get { return "Africa/Kigali"; }
        }
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            var ticks = utc.Ticks;
            // A tick is 100 ns, so 78200000000 ticks is 7820 s (2 h 10 min 20 s), matching the LMT
            // offset in the tables, and 72000000000 ticks is 7200 s; the test is strict, so a
            // value exactly at the switch already gets 7200 s.
            if (ticks < 600263057800000000L)
            {
                return new DateTime(ticks + 78200000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            var ticks = local.Ticks;
            // The local switch point is the UTC one plus 72000000000 ticks; since the offset falls
            // by 620 s, local times from S+7200 s to S+7820 s (S being the UTC switch) occur
            // twice, and all take the second branch, so local S+7500 s gives UTC S+300 s, never
            // S-320 s.
            if (ticks < 600263129800000000L)
            {
                // DateTime rejects negative ticks, so local values under 7820 s are clamped to
                // tick 0 instead of going negative.
                return new DateTime(Math.Max(ticks - 78200000000L, 0L), DateTimeKind.Utc);
            }
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified values are both read as this zone's wall-clock time, so an
            // Unspecified result of UtcToLocal is converted back here before the comparison.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            var ticks = current.Ticks;
            if (ticks < 600263057800000000L)
            {
                return new DateTime(600263057800000000L, DateTimeKind.Utc);
            }
            // Every input at or after the switch gets this same fixed instant, even when current
            // is already later than it.
            return new DateTime(642815064000000000L, DateTimeKind.Utc);
        }
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The unlocked test skips the lock once the list exists; the second test inside stops
            // two threads that both saw null from building it twice.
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
            offsets.Add(new TimeZoneOffset(7820, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1961617780L, offsets);
            thresholds.Add(threshold);
            // A new list per threshold keeps the two thresholds from sharing one offsets list.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(6216818400L, offsets);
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
            offsets.Add(new TimeZoneOffset(7820, "LMT"));
            // Each local threshold is 7200 above its UTC counterpart (1961624980 vs 1961617780,
            // 6216825600 vs 6216818400).
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1961624980L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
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
                            // Built from this converter and cached, so there is one info object
                            // per instance.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
        /// <summary>
        /// Field initializers run before the constructor body, so these locks exist before any
        /// getter can use them, even though they are declared last.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
    }
}
