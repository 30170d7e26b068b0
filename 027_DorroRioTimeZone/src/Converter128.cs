/*
 * Converts between UTC and the Asia/Muscat wall clock, which here has a single change: from +13272
 * s (3h41m12s) to +4h at UTC tick 605576603280000000. UtcToLocal and GetNextDSTChange test that
 * UTC boundary, while LocalToUtc tests a local one. The threshold lists express the same change in
 * seconds, which map to ticks by adding 58064688000 and multiplying by 10^7. The lists and the
 * info object are built lazily, once per instance, under separate locks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    internal sealed class Converter128 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly object _lockUtcObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        private readonly object _lockLocalObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj;

        public string TimeZoneId { get { return "128"; } }
        public string TimeZoneName { get { return "Asia/Muscat"; } }

        /// <summary>
        /// Adds 132720000000 ticks (13272 s) before the boundary and 144000000000 (4h) from it on;
        /// the result is Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            if (ticks < 605576603280000000L)
                    return new DateTime(ticks + 132720000000L, DateTimeKind.Unspecified);
                
            
            return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            // This bound is the UTC boundary plus 4h. Under the old offset, local time only
            // reaches 605576736000000000, so the 1128 s between that and 605576747280000000 never
            // occur and are converted with the old offset. Math.Max clamps local times in the
            // first 3h41m12s of year 1 to tick 0 instead of producing a negative tick count.
            if (ticks < 605576747280000000L)
                    return new DateTime(Math.Max(ticks - 132720000000L, 0L), DateTimeKind.Utc);
                
            
            return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Inputs whose Kind is not Utc go through LocalToUtc first. The result is the boundary if
        /// the instant is before it, otherwise 642814992000000000, the second named by the last UTC
        /// threshold (6216811200 + 58064688000).
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            long ticks = current.Ticks;
            if (ticks < 605576603280000000L)
                    return new DateTime(605576603280000000L, DateTimeKind.Utc);
                
            
            return new DateTime(642814992000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Double-checked lazy initialization: the second null test inside the lock keeps racing
        /// threads from each assigning a list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                        _utcThresholds = InitializeUtcThresholds();
                }
            }
            return _utcThresholds;
        }

        /// <summary>
        /// One entry per span: LMT until 2492972328 s, the boundary UtcToLocal uses, then GST until
        /// 6216811200.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();

            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(13272, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2492972328L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GST"));
            threshold = new TimeZoneThreshold(6216811200L, offsets);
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
                        _localThresholds = InitializeLocalThresholds();
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Local seconds are UTC seconds plus the span's offset: 2492972328 + 14400 = 2492986728,
        /// the end of the skipped local stretch, matching LocalToUtc's bound; likewise 6216811200 +
        /// 14400 = 6216825600.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();

            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(13272, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2492986728L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GST"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Built once per converter with the same double-checked pattern, handing this converter to
        /// the TimeZoneThresholdInfo constructor.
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
                            _infoObj = new TimeZoneThresholdInfo(this);
                    }
                }
                return _infoObj;
            }
        }
    }
}
