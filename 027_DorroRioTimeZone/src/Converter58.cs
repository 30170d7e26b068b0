/*
 * Maps UTC to local time and back for a zone whose only recorded change moves the offset from 7820
 * s to 7200 s at one fixed UTC tick count. The conversion methods compare ticks directly against
 * that boundary. The two threshold lists restate the same history as seconds-based entries. The
 * lists and TimeZoneThresholdInfo are created lazily, each under a separate lock object, and
 * reused on every later call to the same instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter58 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        {
            get { return "58"; }
        }

        public string TimeZoneName
        {
            get { return "Africa/Maputo"; }
        }

        /// <summary>
        /// Ticks at or past 600263057800000000 receive 72000000000 ticks (2 h) and earlier ticks
        /// 78200000000 (2 h 10 min 20 s). The result is marked Unspecified as a wall-clock value.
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
            // 600263129800000000 is the UTC switch plus 2 h. Wall times up to 600263136000000000
            // (the switch plus 7820 s) occur twice and are resolved here with the newer 2 h
            // offset.
            if (ticks >= 600263129800000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            
            // Clamping at zero keeps the subtraction from producing negative ticks for the
            // earliest representable local values, which DateTime would reject.
            return new DateTime(Math.Max(ticks - 78200000000L, 0L), DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified inputs are both treated as this zone's wall time and turned
            // into UTC before comparison.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            long ticks = current.Ticks;
            
            // An input exactly at the switch is not before it, so it receives the fixed final
            // value, as does every input after it.
            if (ticks < 600263057800000000L)
                return new DateTime(600263057800000000L, DateTimeKind.Utc);
                
            return new DateTime(642815064000000000L, DateTimeKind.Utc);
        }

        private readonly object _lockUtcObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The outer null check avoids locking after initialization. The inner one prevents a
            // second build by a thread that queued on the lock.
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
        /// Offsets here are in seconds. The entry values equal tick constants divided by 10^7 minus
        /// 58064688000: 1961617780 matches 600263057800000000, where LMT ends, and 6216818400
        /// matches the final GetNextDSTChange result.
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
        /// Local values add the offset that takes over at each boundary, 7200 s in both cases:
        /// 1961617780 becomes 1961624980.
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
        /// Built on first access with the same lock pattern and handed this converter.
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
