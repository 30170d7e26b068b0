/*
 * Converts between UTC and local time for a zone whose offset goes from -2588 s to -2670 s, then
 * to 0, using fixed tick boundaries. LocalToUtc must also handle an 82 s stretch of local time
 * that occurs twice. GetNextDSTChange reuses the UTC boundaries and calls LocalToUtc for inputs
 * that are not Utc. The UTC list, the local list and the info object are each built lazily, once
 * per instance, under separate locks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    internal sealed class Converter179 : ITimeConverter,
        ITimeZoneThresholdInfoProvider
    {

        public string TimeZoneId { get { return "179"; } }
        public string TimeZoneName { get { return "Africa/Monrovia"; } }

        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long utcTicks = utc.Ticks;
            // The first two spans subtract the same 2588 s. They are kept apart to line up with
            // the LMT and MMT thresholds. Math.Max keeps the tick count at 0 or above near
            // DateTime.MinValue.
            if (utcTicks < 593586169880000000L)
            {
                return new DateTime(Math.Max(utcTicks - 25880000000L, 0L), DateTimeKind.Unspecified);
            }
            if (utcTicks < 605312377880000000L)
            {
                return new DateTime(utcTicks - 25880000000L, DateTimeKind.Unspecified);
            }
            // From this boundary on, the offset is 0 and ticks pass through unchanged, with
            // Unspecified kind.
            if (utcTicks < 622091258700000000L)
            {
                return new DateTime(utcTicks - 26700000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long localTicks = local.Ticks;
            // Each local boundary is the UTC boundary shifted by an offset in force. For example,
            // 593586169880000000 - 25880000000 = 593586144000000000.
            if (localTicks < 593586144000000000L)
            {
                return new DateTime(localTicks + 25880000000L, DateTimeKind.Utc);
            }
            if (localTicks < 605312351180000000L)
            {
                return new DateTime(localTicks + 25880000000L, DateTimeKind.Utc);
            }
            // Local readings from 605312351180000000 up to 605312352000000000 span 82 s (820000000
            // ticks). They are the UTC boundary minus 2670 s and minus 2588 s, so each reading
            // happens twice. Adding 2588 s picks the earlier UTC instant. Example: a reading 2600
            // s before boundary B maps to B - 12 s, not to B + 70 s.
            if (localTicks < 605312352000000000L)
            {
                return new DateTime(localTicks + 25880000000L, DateTimeKind.Utc);
            }
            // The final offset is 0, so the last local boundary equals the UTC one. Readings below
            // it add 2670 s.
            if (localTicks < 622091258700000000L)
            {
                return new DateTime(localTicks + 26700000000L, DateTimeKind.Utc);
            }
            return new DateTime(localTicks, DateTimeKind.Utc);
        }

        /// <summary>
        /// The comparisons are strict, so an input lying exactly on a boundary gets the next
        /// boundary. After the last boundary, a fixed constant is returned.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long utcTicks = current.Ticks;
            if (utcTicks < 605312377880000000L)
            {
                return new DateTime(605312377880000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 622091258700000000L)
            {
                return new DateTime(622091258700000000L, DateTimeKind.Utc);
            }
            return new DateTime(642815136000000000L, DateTimeKind.Utc);
        }

        private readonly object _lockUtcObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;

        /// <summary>
        /// Double-checked locking: InitializeUtcThresholds runs at most once per instance.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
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
        /// Four entries in ascending order, with offsets in seconds that match UtcToLocal: -2588
        /// (LMT), -2588 (MMT), -2670 (LRT), then 0.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            var offlist = new List<ITimeZoneOffset>();
            offlist.Add(
                new TimeZoneOffset(-2588, "LMT"));
            ITimeZoneThreshold thresholdobj = new TimeZoneThreshold(1293928988L, offlist);
            list.Add(thresholdobj);
            offlist = new List<ITimeZoneOffset>();
            offlist.Add(
                new TimeZoneOffset(-2588, "MMT"));
            thresholdobj = new TimeZoneThreshold(2466549788L, offlist);
            list.Add(thresholdobj);
            offlist = new List<ITimeZoneOffset>();
            offlist.Add(
                new TimeZoneOffset(-2670, "LRT"));
            thresholdobj = new TimeZoneThreshold(4144437870L, offlist);
            list.Add(thresholdobj);
            offlist = new List<ITimeZoneOffset>();
            offlist.Add(
                new TimeZoneOffset(0, "GMT0"));
            thresholdobj = new TimeZoneThreshold(6216825600L, offlist);
            list.Add(thresholdobj);
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        private readonly object _lockLocalObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;

        /// <summary>
        /// Same once-per-instance lazy build as GetUtcThresholds, under its own lock.
        /// </summary>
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
        /// Local thresholds are the UTC ones moved by an offset. The third entry carries both MMT
        /// and LRT, and it covers 2466547118 to 2466547200. That is 2466549788 - 2670 up to
        /// 2466549788 - 2588, the 82 s of local time that LocalToUtc sees twice.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            var offlist = new List<ITimeZoneOffset>();
            offlist.Add(
                new TimeZoneOffset(-2588, "LMT"));
            ITimeZoneThreshold thresholdobj = new TimeZoneThreshold(1293926400L, offlist);
            list.Add(thresholdobj);
            offlist = new List<ITimeZoneOffset>();
            offlist.Add(
                new TimeZoneOffset(-2588, "MMT"));
            thresholdobj = new TimeZoneThreshold(2466547118L, offlist);
            list.Add(thresholdobj);
            offlist = new List<ITimeZoneOffset>();
            offlist.Add(
                new TimeZoneOffset(-2588, "MMT"));
            offlist.Add(
                new TimeZoneOffset(-2670, "LRT"));
            thresholdobj = new TimeZoneThreshold(2466547200L, offlist);
            list.Add(thresholdobj);
            offlist = new List<ITimeZoneOffset>();
            offlist.Add(
                new TimeZoneOffset(-2670, "LRT"));
            thresholdobj = new TimeZoneThreshold(4144437870L, offlist);
            list.Add(thresholdobj);
            offlist = new List<ITimeZoneOffset>();
            offlist.Add(
                new TimeZoneOffset(0, "GMT0"));
            thresholdobj = new TimeZoneThreshold(6216825600L, offlist);
            list.Add(thresholdobj);
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj = null;

        /// <summary>
        /// Created on first read from this converter. Later reads return the cached instance.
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
