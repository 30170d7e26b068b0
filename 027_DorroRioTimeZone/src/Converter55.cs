/*
 * Converts between UTC and local wall-clock time for one zone whose offset changes once, from -968
 * s to 0, and describes that change as cached threshold tables. UtcToLocal and LocalToUtc compare
 * raw ticks with one hard-coded switch point and shift by a fixed tick amount or, after the
 * switch, only relabel the Kind. GetNextDSTChange first routes non-UTC input through LocalToUtc.
 * The UTC table, local table and info object are each built at most once per instance, under their
 * own lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;
namespace DorroRio.TimeZone
{
    internal sealed class Converter55 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Null until GetUtcThresholds first runs; then the same list is returned.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
        public string TimeZoneId
        {
            get { return "55"; }
        }
        public string TimeZoneName
        {
            get { return "Africa/Lome"; }
        }
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            var ticks = utc.Ticks;
            // The offset is negative here: 9680000000 ticks is 968 s (16 min 8 s) subtracted, so
            // the result is clamped at tick 0 because DateTime rejects negative ticks.
            if (ticks < 603052137680000000L)
            {
                return new DateTime(Math.Max(ticks - 9680000000L, 0L), DateTimeKind.Unspecified);
            }
            // With a zero offset the ticks pass through unchanged; only the Kind becomes
            // Unspecified.
            return new DateTime(ticks, DateTimeKind.Unspecified);
        }
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            var ticks = local.Ticks;
            // The same switch point serves both directions because the new offset is zero; local
            // times from S-968 s to S (S being the switch) never occur but still take this branch,
            // so local S-500 s gives UTC S+468 s.
            if (ticks < 603052137680000000L)
            {
                return new DateTime(ticks + 9680000000L, DateTimeKind.Utc);
            }
            return new DateTime(ticks, DateTimeKind.Utc);
        }
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified input are both read as this zone's wall-clock time, including
            // Unspecified results of UtcToLocal.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            var ticks = current.Ticks;
            if (ticks < 603052137680000000L)
            {
                return new DateTime(603052137680000000L, DateTimeKind.Utc);
            }
            // Every input at or after the switch gets this same fixed instant, even one already
            // past it.
            return new DateTime(642815136000000000L, DateTimeKind.Utc);
        }
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The outer test skips the lock once the list exists; the inner test stops two threads
            // that both saw null from building twice.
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
            offsets.Add(new TimeZoneOffset(-968, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2240525768L, offsets);
            thresholds.Add(threshold);
            // A new list per threshold keeps the two thresholds from sharing one offsets list.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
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
            offsets.Add(new TimeZoneOffset(-968, "LMT"));
            // Unlike a zone with a nonzero new offset, these local thresholds are identical to the
            // UTC ones (2240525768 and 6216825600).
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2240525768L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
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
                            // Built from this converter and cached, one info object per instance.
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
