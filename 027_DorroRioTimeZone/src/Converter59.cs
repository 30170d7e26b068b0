/*
 * Converts between UTC and local time for a zone that goes from LMT (6720 s) to 5400 s, then 7200
 * s, with two spans at 10800 s separated by a return to 7200 s. The conversion methods encode
 * those boundaries as descending tick comparisons where the first match wins. The threshold lists
 * give the same history as seconds-based entries, and the local list adds entries carrying two
 * offsets for wall times that occur twice. The UTC list, the local list and TimeZoneThresholdInfo
 * are each built lazily under separate locks and cached per instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter59 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        {
            get { return "59"; }
        }

        public string TimeZoneName
        {
            get { return "Africa/Maseru"; }
        }

        /// <summary>
        /// Tests run from the newest boundary to the oldest, so the first constant the input
        /// reaches decides the offset. For example, ticks between 613060704000000000 and
        /// 613217916000000000 fail the first test and match the second, adding 3 h.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            if (ticks >= 613217916000000000L)
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); // +7200 = SAST
            if (ticks >= 613060704000000000L)
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified); // +10800 = SAST-3
            if (ticks >= 612903420000000000L)
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); // +7200 = SAST
            if (ticks >= 612746208000000000L)
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified); // +10800 = SAST-3
            if (ticks >= 600263082000000000L)
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); // +7200 = SAST
            if (ticks >= 596774236800000000L)
                return new DateTime(ticks + 54000000000L, DateTimeKind.Unspecified); // +5400 = SAST-1H
            
            return new DateTime(ticks + 67200000000L, DateTimeKind.Unspecified); // +6720 = LMT
        }

        /// <summary>
        /// Local boundaries are the UTC ones shifted by the offsets on either side. When the offset
        /// grows, a span of wall time is skipped; when it shrinks, a span repeats. Skipped values
        /// match the older branch and use the earlier offset; for example, local 613060776000000000
        /// to 613060812000000000 falls through to subtracting 2 h.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            if (ticks >= 613218024000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            // 613217988000000000 up to 613218024000000000 is the hour repeated when 3 h drops back
            // to 2 h (the UTC switch 613217916000000000 plus 2 h and plus 3 h). It is resolved
            // with 3 h, giving the earlier instant, and the following test applies the same offset
            // beyond it.
            if (ticks >= 613217988000000000L)
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            if (ticks >= 613060812000000000L)
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            if (ticks >= 612903528000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            // This is the repeated hour at the earlier drop from 3 h to 2 h: 612903420000000000 +
            // 72000000000 = 612903492000000000 up to + 108000000000 = 612903528000000000, again
            // resolved with 3 h.
            if (ticks >= 612903492000000000L)
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            if (ticks >= 612746316000000000L)
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            if (ticks >= 600263154000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            // Here the offset fell from 6720 s to 5400 s, so local 596774290800000000 up to
            // 596774304000000000 repeats. This span is resolved with the newer 5400 s offset,
            // giving the later instant.
            if (ticks >= 596774290800000000L)
                return new DateTime(ticks - 54000000000L, DateTimeKind.Utc);
            
            // Clamped at tick 0 so the earliest local values cannot yield negative ticks, which
            // DateTime rejects.
            return new DateTime(Math.Max(ticks - 67200000000L, 0L), DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified inputs are both read as this zone's wall time and converted to
            // UTC before the comparisons.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            long ticks = current.Ticks;
            
            // Boundaries are checked in ascending order with strict less-than, so the result is
            // the first change after current, and an input exactly on a boundary moves to the next
            // one. Every offset change counts, not only the 3 h spans; 600263082000000000 is the
            // 5400 s to 7200 s step.
            if (ticks < 596774236800000000L)
                return new DateTime(596774236800000000L, DateTimeKind.Utc);
            if (ticks < 600263082000000000L)
                return new DateTime(600263082000000000L, DateTimeKind.Utc);
            if (ticks < 612746208000000000L)
                return new DateTime(612746208000000000L, DateTimeKind.Utc);
            if (ticks < 612903420000000000L)
                return new DateTime(612903420000000000L, DateTimeKind.Utc);
            if (ticks < 613060704000000000L)
                return new DateTime(613060704000000000L, DateTimeKind.Utc);
            if (ticks < 613217916000000000L)
                return new DateTime(613217916000000000L, DateTimeKind.Utc);
                
            // Past the last change, the fixed value 642815064000000000 is returned, the moment the
            // final threshold entry also marks.
            return new DateTime(642815064000000000L, DateTimeKind.Utc);
        }

        private readonly object _lockUtcObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The unlocked check skips the lock after the first build. The locked re-check keeps a
            // thread that waited on the lock from rebuilding the list.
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
        /// There are seven entries, oldest first, each pairing an offset with a seconds value
        /// 58064688000 below tick constants divided by 10^7. For example, 1612735680 + 58064688000
        /// = 59677423680, i.e. 596774236800000000, where 6720 s gives way to 5400 s.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
        List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
        List<ITimeZoneOffset> offsets;

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(6720, "LMT"));
        ITimeZoneThreshold threshold = new TimeZoneThreshold(1612735680L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(5400, "SAST-1H"));
        threshold = new TimeZoneThreshold(1961620200L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(7200, "SAST"));
        threshold = new TimeZoneThreshold(3209932800L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
        threshold = new TimeZoneThreshold(3225654000L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(7200, "SAST"));
        threshold = new TimeZoneThreshold(3241382400L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
        threshold = new TimeZoneThreshold(3257103600L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(7200, "SAST"));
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
        /// Local entries are UTC entries shifted by the offset that follows, e.g. 1612735680 + 5400
        /// = 1612741080. Each drop from 10800 s to 7200 s yields two entries instead of one.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
        List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
        List<ITimeZoneOffset> offsets;

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(6720, "LMT"));
        ITimeZoneThreshold threshold = new TimeZoneThreshold(1612741080L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(5400, "SAST-1H"));
        threshold = new TimeZoneThreshold(1961627400L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(7200, "SAST"));
        threshold = new TimeZoneThreshold(3209943600L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
        threshold = new TimeZoneThreshold(3225661200L, offsets);
        thresholds.Add(threshold);

        // 3225654000 + 7200 = 3225661200 ends the wall time that maps only to 10800 s. Up to
        // 3225654000 + 10800 = 3225664800, each wall time maps to either offset, so this entry
        // lists both, 10800 s first.
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
        offsets.Add(new TimeZoneOffset(7200, "SAST"));
        threshold = new TimeZoneThreshold(3225664800L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(7200, "SAST"));
        threshold = new TimeZoneThreshold(3241393200L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
        threshold = new TimeZoneThreshold(3257110800L, offsets);
        thresholds.Add(threshold);

        // Same pattern at the second drop: only 10800 s until 3257103600 + 7200, then both offsets
        // until 3257103600 + 10800.
        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
        offsets.Add(new TimeZoneOffset(7200, "SAST"));
        threshold = new TimeZoneThreshold(3257114400L, offsets);
        thresholds.Add(threshold);

        offsets = new List<ITimeZoneOffset>();
        offsets.Add(new TimeZoneOffset(7200, "SAST"));
        threshold = new TimeZoneThreshold(6216825600L, offsets);
        thresholds.Add(threshold);

        return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }

        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Created once per instance with this converter passed in, using the same double-checked
        /// locking.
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
