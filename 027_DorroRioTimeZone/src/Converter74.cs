/*
 * Converts instants between UTC and local wall time for one zone, using hard-coded tick cut
 * points, and also describes the same history as lists of second-based offset thresholds.
 * UtcToLocal and LocalToUtc each take the first branch whose cut point is above the input and
 * shift it by a fixed number of ticks. GetNextDSTChange first runs input that is not UTC through
 * LocalToUtc, then returns the next UTC cut point where the offset changes. The two threshold
 * lists and the TimeZoneThresholdInfo built from this instance are each created once, on first
 * use, behind their own lock, and then reused.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;
using DorroRio.TimeZone;


namespace DorroRio.TimeZone
{
    /// <summary>
    /// This implements the ITimeZoneThresholdInfoProvider interface for timezone 74 (America/Bogota) (COT5).
    /// </summary>
    internal sealed class Converter74 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Each lazily built value has its own lock object, so building one never waits on building
        /// another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        private readonly object _lockLocalObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj;

        public string TimeZoneId
        {
            get { return "74"; }
        }

        public string TimeZoneName
        {
            get { return "America/Bogota"; }
        }

        /// <summary>
        /// A second is 10,000,000 ticks, so the 177760000000-tick shift is the 17776 s offset of
        /// the LMT and BMT thresholds, and 180000000000 is 18000 s. The Kind of the input is not
        /// read, and each result has Kind Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            // Math.Max keeps a UTC value within 17776 s of DateTime.MinValue from giving negative
            // ticks, which the DateTime constructor rejects.
            if (ticks < 594279249760000000L) return new DateTime(Math.Max(ticks - 177760000000L, 0L));


            // The shift is the same as in the branch above, so the cut point between them is not
            // an offset change, and GetNextDSTChange does not report it.
            if (ticks < 603965553760000000L) return new DateTime(ticks - 177760000000L);


            if (ticks < 628404660000000000L) return new DateTime(ticks - 180000000000L);


            if (ticks < 628694928000000000L) return new DateTime(ticks - 144000000000L);


            return new DateTime(ticks - 180000000000L);
        }

        /// <summary>
        /// Each local cut point is a UTC cut point minus an offset. For example, 603965373760000000
        /// is 603965553760000000 minus the new 18000 s, and 603965376000000000 is the same instant
        /// minus the old 17776 s. Every result is marked Utc.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            if (ticks < 594279072000000000L) return new DateTime(ticks + 177760000000L, DateTimeKind.Utc);


            if (ticks < 603965373760000000L) return new DateTime(ticks + 177760000000L, DateTimeKind.Utc);


            // Local times in the 224 s between these two cut points occur under both offsets, and
            // they are converted with the earlier 17776 s offset.
            if (ticks < 603965376000000000L) return new DateTime(ticks + 177760000000L, DateTimeKind.Utc);


            // Local times from 628404480000000000 up to this cut point never appear on the clock;
            // they land here and are shifted by 18000 s.
            if (ticks < 628404516000000000L) return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);


            if (ticks < 628694748000000000L) return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);


            // The 3600 s from 628694748000000000 up to this cut point repeat on the clock, and
            // they are converted with the earlier 14400 s offset.
            if (ticks < 628694784000000000L) return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);


            return new DateTime(ticks + 180000000000L, DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified input are both read as wall time, so a result of UtcToLocal
            // can be passed in directly.
            if (current.Kind != DateTimeKind.Utc) current = ((ITimeConverter)this).LocalToUtc(current);


            long ticks = current.Ticks;
            if (ticks < 603965553760000000L) return new DateTime(603965553760000000L, DateTimeKind.Utc);


            if (ticks < 628404660000000000L) return new DateTime(628404660000000000L, DateTimeKind.Utc);


            if (ticks < 628694928000000000L) return new DateTime(628694928000000000L, DateTimeKind.Utc);


            // Past the last cut point, this fixed instant is returned whatever the input is. It
            // lies 1412038800 s after 628694928000000000, the same as the gap between the last two
            // UTC thresholds.
            return new DateTime(642815316000000000L, DateTimeKind.Utc);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    // The check is repeated inside the lock, so a thread that waited while another
                    // thread built the list returns that list instead of building a second one.
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            return _utcThresholds;
        }

        /// <summary>
        /// Thresholds count seconds and are spaced like the UtcToLocal cut points: 2331867376 −
        /// 1363236976 = 968630400 s, and 603965553760000000 − 594279249760000000 ticks is also
        /// 968630400 s. Each entry pairs a threshold with the offset in use up to it.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-17776, "LMT"));


            ITimeZoneThreshold threshold = new TimeZoneThreshold(1363236976L, offsets);
            thresholds.Add(threshold);
            // A new offsets list is started for each entry, so a list already passed to an earlier
            // TimeZoneThreshold is never changed later.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-17776, "BMT"));


            threshold = new TimeZoneThreshold(2331867376L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "COT5"));


            threshold = new TimeZoneThreshold(4775778000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "COST4"));


            threshold = new TimeZoneThreshold(4804804800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "COT5"));


            threshold = new TimeZoneThreshold(6216843600L, offsets);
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
        /// Local thresholds are the UTC thresholds minus an offset. An entry that carries two
        /// offsets marks a span of local time that maps to both of them, here the 224 s from
        /// 2331849376 to 2331849600.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-17776, "LMT"));


            ITimeZoneThreshold threshold = new TimeZoneThreshold(1363219200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-17776, "BMT"));


            threshold = new TimeZoneThreshold(2331849376L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-17776, "BMT"));


            offsets.Add(new TimeZoneOffset(-18000, "COT5"));


            threshold = new TimeZoneThreshold(2331849600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "COT5"));


            // This value is 4775778000 minus the new 14400 s, so the skipped hour has no entry of
            // its own and falls inside this COT5 span.
            threshold = new TimeZoneThreshold(4775763600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "COST4"));


            threshold = new TimeZoneThreshold(4804786800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "COST4"));


            offsets.Add(new TimeZoneOffset(-18000, "COT5"));


            // The span from 4804786800 to 4804790400 is the 3600 s repeated hour when COST4 gives
            // way to COT5.
            threshold = new TimeZoneThreshold(4804790400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "COT5"));


            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// The info object is given this converter and built once; later reads return the same
        /// object.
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
