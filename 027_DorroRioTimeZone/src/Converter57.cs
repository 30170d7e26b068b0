/*
 * Converts between UTC and local time for a zone with one recorded offset change: 7820 s
 * (78200000000 ticks) before a fixed UTC tick count and 7200 s (72000000000 ticks) from it on. The
 * conversion methods hard-code that boundary as tick constants. The threshold lists describe the
 * same two periods as seconds-based entries for ITimeZoneThresholdInfoProvider. The UTC list, the
 * local list and TimeZoneThresholdInfo are each built on first request under their own lock, then
 * cached for the life of the instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter57 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        {
            get { return "57"; }
        }

        public string TimeZoneName
        {
            get { return "Africa/Lusaka"; }
        }

        /// <summary>
        /// Chooses the offset by comparing raw ticks with the switch moment: ticks at or after
        /// 600263057800000000 get 2 h added, earlier ones 7820 s. The input's Kind is ignored, and
        /// the result is Unspecified because it is this zone's wall time.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            if (ticks >= 600263057800000000L)
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            
            return new DateTime(ticks + 78200000000L, DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            // The local cutover is the UTC switch plus the new offset (600263057800000000 +
            // 72000000000 = 600263129800000000). Local values from there up to the old-offset
            // image 600263136000000000 occur twice, and this branch maps them with the 2 h offset,
            // giving the later instant.
            if (ticks >= 600263129800000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            
            // Math.Max clamps to tick 0, so local values within the first 7820 s of DateTime's
            // range do not produce negative ticks, which the DateTime constructor rejects.
            return new DateTime(Math.Max(ticks - 78200000000L, 0L), DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any non-UTC input, Local or Unspecified, is read as this zone's wall time and
            // converted first, so the comparison below runs on UTC ticks.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            long ticks = current.Ticks;
            
            // Strict less-than means a value exactly on the switch already counts as past it and
            // gets the final constant, which is returned for every later input.
            if (ticks < 600263057800000000L)
                return new DateTime(600263057800000000L, DateTimeKind.Utc);
                
            return new DateTime(642815064000000000L, DateTimeKind.Utc);
        }

        private readonly object _lockUtcObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The unlocked test skips the lock once the list exists. The second test stops a
            // thread that waited on the lock from building the list again.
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
        /// Entry values sit a fixed 58064688000 s below tick constants divided by 10^7: 1961617780
        /// + 58064688000 = 60026305780, the UtcToLocal switch where 7820 s gives way. Likewise
        /// 6216818400 matches 642815064000000000, the value GetNextDSTChange returns last.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
        List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
        List<ITimeZoneOffset> offsets;

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(7820, "LMT"));
        ITimeZoneThreshold threshold = new TimeZoneThreshold(1961617780L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
        threshold = new TimeZoneThreshold(6216818400L, offsets);
        thresholds.Add(threshold);

        return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }

        private readonly object _lockLocalObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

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
        /// Each local entry is its UTC entry shifted by the 7200 s offset that follows: 1961617780
        /// + 7200 = 1961624980 and 6216818400 + 7200 = 6216825600.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
        List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
        List<ITimeZoneOffset> offsets;

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(7820, "LMT"));
        ITimeZoneThreshold threshold = new TimeZoneThreshold(1961624980L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
        threshold = new TimeZoneThreshold(6216825600L, offsets);
        thresholds.Add(threshold);

        return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }

        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Created once per instance with this converter passed in, using the same double-checked
        /// locking as the threshold lists.
        /// </summary>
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
    }
}
