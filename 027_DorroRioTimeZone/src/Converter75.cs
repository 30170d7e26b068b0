/*
 * Maps instants between UTC and local wall time for one zone through fixed tick cut points, with
 * the matching offset history also given as second-based threshold lists. Both conversions take
 * the first branch whose cut point is above the input and add or subtract that span's offset in
 * ticks. GetNextDSTChange treats input that is not UTC as local time, converts it, and reports the
 * next UTC cut point. Because every cut point here changes the offset, all four are reported. The
 * threshold lists and the info object are built on first request under separate locks and then
 * cached.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;
using DorroRio.TimeZone;


namespace DorroRio.TimeZone
{
    /// <summary>
    /// This implements the ITimeZoneThresholdInfoProvider interface for timezone 75 (America/Caracas) (VET4H).
    /// </summary>
    internal sealed class Converter75 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly object _lockUtcObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        private readonly object _lockLocalObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj;

        public string TimeZoneId
        {
            get { return "75"; }
        }

        public string TimeZoneName
        {
            get { return "America/Caracas"; }
        }

        /// <summary>
        /// The shifts of 160640000000, 160600000000, 162000000000 and 144000000000 ticks are the
        /// 16064, 16060, 16200 and 14400 s offsets named in the thresholds. The result's Kind is
        /// Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            // Only this branch clamps at zero ticks, so a UTC value near DateTime.MinValue does
            // not go negative and make the DateTime constructor throw.
            if (ticks < 596110912640000000L) return new DateTime(Math.Max(ticks - 160640000000L, 0L));


            if (ticks < 603088576600000000L) return new DateTime(ticks - 160600000000L);


            if (ticks < 619778466000000000L) return new DateTime(ticks - 162000000000L);


            if (ticks < 633327804000000000L) return new DateTime(ticks - 144000000000L);


            return new DateTime(ticks - 162000000000L);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            // 596110752040000000 is 596110912640000000 minus the new 16060 s. The 4 s from
            // 596110752000000000 up to it occur under both LMT and CMT, and they are converted
            // here with 16064 s.
            if (ticks < 596110752040000000L) return new DateTime(ticks + 160640000000L, DateTimeKind.Utc);


            if (ticks < 603088414600000000L) return new DateTime(ticks + 160600000000L, DateTimeKind.Utc);


            // The 140 s from 603088414600000000 up to this cut point map to both CMT and VET4H,
            // and they are resolved with the earlier 16060 s.
            if (ticks < 603088416000000000L) return new DateTime(ticks + 160600000000L, DateTimeKind.Utc);


            // Local times from 619778304000000000 up to this cut point are the 1800 s the clock
            // skips; they are shifted by 16200 s.
            if (ticks < 619778322000000000L) return new DateTime(ticks + 162000000000L, DateTimeKind.Utc);


            if (ticks < 633327642000000000L) return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);


            // The 1800 s from 633327642000000000 up to this cut point repeat on the clock, and
            // they are converted with the earlier 14400 s.
            if (ticks < 633327660000000000L) return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);


            return new DateTime(ticks + 162000000000L, DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified input are both read as wall time, so a result of UtcToLocal
            // can be passed straight back.
            if (current.Kind != DateTimeKind.Utc) current = ((ITimeConverter)this).LocalToUtc(current);


            long ticks = current.Ticks;
            if (ticks < 596110912640000000L) return new DateTime(596110912640000000L, DateTimeKind.Utc);


            if (ticks < 603088576600000000L) return new DateTime(603088576600000000L, DateTimeKind.Utc);


            if (ticks < 619778466000000000L) return new DateTime(619778466000000000L, DateTimeKind.Utc);


            if (ticks < 633327804000000000L) return new DateTime(633327804000000000L, DateTimeKind.Utc);


            // Past the last cut point, this fixed instant is returned whatever the input is. It
            // lies 948749400 s after 633327804000000000, the same as the gap between the last two
            // UTC thresholds.
            return new DateTime(642815298000000000L, DateTimeKind.Utc);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    // The second null check stops a thread that waited on the lock from building
                    // the list again.
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            return _utcThresholds;
        }

        /// <summary>
        /// Thresholds count seconds and are spaced like the UtcToLocal cut points: 2244169660 −
        /// 1546403264 = 697766396 s, and 603088576600000000 − 596110912640000000 ticks is also
        /// 697766396 s. Each entry pairs a threshold with the offset in use up to it.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-16064, "LMT"));


            ITimeZoneThreshold threshold = new TimeZoneThreshold(1546403264L, offsets);
            thresholds.Add(threshold);
            // A new offsets list is started for each entry, so a list already passed to an earlier
            // threshold is never changed later.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-16060, "CMT"));


            threshold = new TimeZoneThreshold(2244169660L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-16200, "VET4H"));


            threshold = new TimeZoneThreshold(3913158600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "VET4"));


            threshold = new TimeZoneThreshold(5268092400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-16200, "VET4H"));


            threshold = new TimeZoneThreshold(6216841800L, offsets);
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
        /// 1546387204 is 1546403264 minus the new 16060 s. The 4 s overlap from LMT to CMT has no
        /// two-offset entry, but the 140 s overlap from 2244153460 to 2244153600 does.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-16064, "LMT"));


            ITimeZoneThreshold threshold = new TimeZoneThreshold(1546387204L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-16060, "CMT"));


            threshold = new TimeZoneThreshold(2244153460L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-16060, "CMT"));


            offsets.Add(new TimeZoneOffset(-16200, "VET4H"));


            threshold = new TimeZoneThreshold(2244153600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-16200, "VET4H"));


            // This value is 3913158600 minus 14400 s, so the skipped half hour falls inside this
            // VET4H span.
            threshold = new TimeZoneThreshold(3913144200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "VET4"));


            threshold = new TimeZoneThreshold(5268076200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "VET4"));


            offsets.Add(new TimeZoneOffset(-16200, "VET4H"));


            // The span from 5268076200 to 5268078000 is the 1800 s repeated when VET4 gives way to
            // VET4H.
            threshold = new TimeZoneThreshold(5268078000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-16200, "VET4H"));


            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// The info object wraps this converter and is created once; every later read returns it.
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
