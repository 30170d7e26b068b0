/*
 * Converts DateTime values between UTC and the local time of the zone with id "136" by comparing
 * raw tick counts against hard-coded boundaries, and exposes the same boundaries as threshold
 * tables. UtcToLocal and LocalToUtc each walk an ascending chain of strict less-than tests and
 * apply the offset of the first range that matches, with the offset in seconds times 10,000,000
 * ticks. GetNextDSTChange converts non-UTC input through LocalToUtc and then returns the next
 * boundary where the offset value changes. The UTC threshold list, the local threshold list and
 * the info object are each built once on first request under their own lock and then cached in
 * instance fields.
 */
using DorroRio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    #region Converter

    /// <summary>
    /// This is the code for the "Asia/Singapore" time converter.
    /// </summary>
    internal sealed class Converter136 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region ITimeConverter

        #region Public Properties

        /// <inheritdoc/>
        public string TimeZoneId { get { return "136"; } }

        /// <inheritdoc/>
        public string TimeZoneName { get { return "Asia/Singapore"; } }

        #endregion Public Properties

        #region Public Methods

        /// <inheritdoc/>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // The Kind of the input is not checked, so its ticks are read as UTC whatever the Kind
            // says; e.g. a 24925 s offset becomes 249250000000 ticks.
            var utcRaw = utc.Ticks;
            // The first two branches apply the same 24925 s offset; they stay apart because the
            // threshold tables list a boundary at this tick count between two entries with equal
            // offsets.
            if (utcRaw < 599581190750000000)
            {   // DST: 24925, GMT: 24925
                return new DateTime(utcRaw + 249250000000, DateTimeKind.Unspecified);
            }
            if (utcRaw < 600973958750000000)
            {   // DST: 24925, GMT: 24925
                return new DateTime(utcRaw + 249250000000, DateTimeKind.Unspecified);
            }
            if (utcRaw < 609679620000000000)
            {   // DST: 25200, GMT: 25200
                return new DateTime(utcRaw + 252000000000, DateTimeKind.Unspecified);
            }
            if (utcRaw < 610625688000000000)
            {   // DST: 26400, GMT: 26400
                return new DateTime(utcRaw + 264000000000, DateTimeKind.Unspecified);
            }
            if (utcRaw < 612414168000000000)
            {   // DST: 26400, GMT: 26400
                return new DateTime(utcRaw + 264000000000, DateTimeKind.Unspecified);
            }
            if (utcRaw < 612559314000000000)
            {   // DST: 27000, GMT: 27000
                return new DateTime(utcRaw + 270000000000, DateTimeKind.Unspecified);
            }
            if (utcRaw < 613685916000000000)
            {   // DST: 32400, GMT: 32400
                return new DateTime(utcRaw + 324000000000, DateTimeKind.Unspecified);
            }
            if (utcRaw < 619968114000000000)
            {   // DST: 27000, GMT: 27000
                return new DateTime(utcRaw + 270000000000, DateTimeKind.Unspecified);
            }
            // Anything from 625142610000000000 on falls through to the final 28800 s offset; a utc
            // within 8 hours of DateTime.MaxValue pushes that sum past the maximum tick count, and
            // the DateTime constructor throws ArgumentOutOfRangeException.
            if (utcRaw < 625142610000000000)
            {   // DST: 27000, GMT: 27000
                return new DateTime(utcRaw + 270000000000, DateTimeKind.Unspecified);
            }
            // DST: 28800, GMT: 28800
            return new DateTime(utcRaw + 288000000000, DateTimeKind.Unspecified);
        }

        /// <inheritdoc/>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Local boundaries here are the UTC boundaries from UtcToLocal plus the offset that
            // starts there, e.g. 600973958750000000 + 252000000000 = 600974210750000000; a local
            // time inside a forward jump, which no UTC instant produces, therefore still gets the
            // earlier, smaller offset.
            var localRaw = local.Ticks;
            // The outer test splits off everything from the last boundary on (625142610000000000 +
            // 288000000000), so the most recent range takes a single comparison.
            if (localRaw < 625142898000000000)
            {
                // Only this earliest range is clamped at 0, since a local value below 249250000000
                // ticks would otherwise give a negative tick count and make the DateTime
                // constructor throw.
                if (localRaw < 599581440000000000)
                {   // DST: 24925, GMT: 24925
                    return new DateTime(Math.Max(localRaw - 249250000000, 0L), DateTimeKind.Utc);
                }
                if (localRaw < 600974210750000000)
                {   // DST: 24925, GMT: 24925
                    return new DateTime(localRaw - 249250000000, DateTimeKind.Utc);
                }
                if (localRaw < 609679884000000000)
                {   // DST: 25200, GMT: 25200
                    return new DateTime(localRaw - 252000000000, DateTimeKind.Utc);
                }
                if (localRaw < 610625952000000000)
                {   // DST: 26400, GMT: 26400
                    return new DateTime(localRaw - 264000000000, DateTimeKind.Utc);
                }
                if (localRaw < 612414438000000000)
                {   // DST: 26400, GMT: 26400
                    return new DateTime(localRaw - 264000000000, DateTimeKind.Utc);
                }
                if (localRaw < 612559638000000000)
                {   // DST: 27000, GMT: 27000
                    return new DateTime(localRaw - 270000000000, DateTimeKind.Utc);
                }
                if (localRaw < 613686186000000000)
                {   // DST: 32400, GMT: 32400
                    return new DateTime(localRaw - 324000000000, DateTimeKind.Utc);
                }
                // Local values from 613686186000000000 up to 613686240000000000 occur twice, once
                // under 32400 s and again under 27000 s after the offset drops by 5400 s; this
                // window resolves them to the earlier 32400 s reading.
                if (localRaw < 613686240000000000)
                {
                    return new DateTime(localRaw - 324000000000, DateTimeKind.Utc);
                }
                // DST: 27000, GMT: 27000
                return new DateTime(localRaw - 270000000000, DateTimeKind.Utc);
            }
            // DST: 28800, GMT: 28800
            return new DateTime(localRaw - 288000000000, DateTimeKind.Utc);
        }

        /// <inheritdoc/>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified kinds are taken as local time of this zone, not of the
            // machine, and converted to UTC first.
            if (current.Kind != DateTimeKind.Utc) 
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            var raw = current.Ticks;
            // Only boundaries where the offset value changes are returned, so 599581190750000000,
            // 610625688000000000 and 619968114000000000, which separate equal offsets, are
            // skipped. The tests are strict, so a current exactly on a boundary gets the following
            // one; e.g. raw 600973958750000000 returns 609679620000000000.
            if (raw < 600973958750000000)
            {
                return new DateTime(600973958750000000, DateTimeKind.Utc);
            }
            if (raw < 609679620000000000)
            {
                return new DateTime(609679620000000000, DateTimeKind.Utc);
            }
            if (raw < 612414168000000000)
            {
                return new DateTime(612414168000000000, DateTimeKind.Utc);
            }
            if (raw < 612559314000000000)
            {
                return new DateTime(612559314000000000, DateTimeKind.Utc);
            }
            if (raw < 613685916000000000)
            {
                return new DateTime(613685916000000000, DateTimeKind.Utc);
            }
            if (raw < 625142610000000000)
            {
                return new DateTime(625142610000000000, DateTimeKind.Utc);
            }
            // Every input from 625142610000000000 on gets this same value, the tick count that
            // matches the last threshold entry, 6216796800.
            return new DateTime(642814848000000000, DateTimeKind.Utc);
        }

        #endregion Public Methods

        #endregion ITimeConverter

        #region Internal stuff

        #region ITimeZoneThresholdInfoProvider

        #region UtcThresholds

        /// <summary>
        /// Guards only the first build of _utcThresholds; each cache has its own lock object, so
        /// building one list never waits on another.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        /// <summary>
        /// The outer null test skips locking once the list exists, and the inner test stops a
        /// thread that was waiting on the lock from building the list a second time.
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
        /// Entries are in ascending order, and each value in seconds marks the end of the range in
        /// which its listed offset applies; adding 58064688000 s and multiplying by 10,000,000
        /// gives the tick boundaries in UtcToLocal, e.g. 1893431075 maps to 599581190750000000.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> tl = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> ol = new List<ITimeZoneOffset>();

            ol.Add(new TimeZoneOffset(24925, "LMT"));
            ITimeZoneThreshold tzt = new TimeZoneThreshold(1893431075L, ol);
            tl.Add(tzt);

            // A fresh list is made for each entry instead of clearing the previous one, so no two
            // entries hold the same list object.
            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(24925, "SMT"));
            tzt = new TimeZoneThreshold(2032707875L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(25200, "MALT-7"));
            tzt = new TimeZoneThreshold(2903274000L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(26400, "MALST"));
            tzt = new TimeZoneThreshold(2997880800L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(26400, "MALT"));
            tzt = new TimeZoneThreshold(3176728800L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(27000, "MALT-7H"));
            tzt = new TimeZoneThreshold(3191243400L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(32400, "JST-9"));
            tzt = new TimeZoneThreshold(3303903600L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(27000, "MALT-7H"));
            tzt = new TimeZoneThreshold(3932123400L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(27000, "SGT-7H"));
            tzt = new TimeZoneThreshold(4449573000L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(28800, "SGT-8"));
            tzt = new TimeZoneThreshold(6216796800L, ol);
            tl.Add(tzt);
            // The wrapper keeps callers from adding or removing entries through the returned list.
            return new ReadOnlyCollection<ITimeZoneThreshold>(tl);
        }

        #endregion UtcThresholds

        #region LocalThresholds

        /// <summary>
        /// Guards only the first build of _localThresholds, apart from the UTC list's lock.
        /// </summary>
        private readonly object _lockLocalObj = new object();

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
        /// Each local value is the UTC value of the same entry plus the offset in force just after
        /// it, e.g. 2032707875 + 25200 = 2032733075 and 3303903600 + 27000 = 3303930600.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> tl = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> ol = new List<ITimeZoneOffset>();

            ol.Add(new TimeZoneOffset(24925, "LMT"));
            ITimeZoneThreshold tzt = new TimeZoneThreshold(1893456000L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(24925, "SMT"));
            tzt = new TimeZoneThreshold(2032733075L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(25200, "MALT-7"));
            tzt = new TimeZoneThreshold(2903300400L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(26400, "MALST"));
            tzt = new TimeZoneThreshold(2997907200L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(26400, "MALT"));
            tzt = new TimeZoneThreshold(3176755800L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(27000, "MALT-7H"));
            tzt = new TimeZoneThreshold(3191275800L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(32400, "JST-9"));
            tzt = new TimeZoneThreshold(3303930600L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            // This extra entry closes the 5400 s window from 3303930600 to 3303936000 (3303903600
            // + 32400), in which a local time can mean either offset, so both are listed with the
            // earlier one first; LocalToUtc resolves the same window to 32400 s.
            ol.Add(new TimeZoneOffset(32400, "JST-9"));
            ol.Add(new TimeZoneOffset(27000, "MALT-7H"));
            tzt = new TimeZoneThreshold(3303936000L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(27000, "MALT-7H"));
            tzt = new TimeZoneThreshold(3932150400L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(27000, "SGT-7H"));
            tzt = new TimeZoneThreshold(4449601800L, ol);
            tl.Add(tzt);

            ol = new List<ITimeZoneOffset>();
            ol.Add(new TimeZoneOffset(28800, "SGT-8"));
            tzt = new TimeZoneThreshold(6216825600L, ol);
            tl.Add(tzt);
            return new ReadOnlyCollection<ITimeZoneThreshold>(tl);
        }

        #endregion LocalThresholds

        #region ITimeZoneThresholdInfoProvider Property

        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Built from this provider on first read and then reused, with the same double-checked
        /// pattern and its own lock as the threshold lists.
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
        private TimeZoneThresholdInfo _infoObj;
        #endregion ITimeZoneThresholdInfoProvider Property

        #endregion ITimeZoneThresholdInfoProvider

        #endregion Internal stuff

        #region Helper properties

        /// <summary>
        /// Null until first requested, filled only through the getters above and never reset
        /// afterwards.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        #endregion Helper properties
    }

    #endregion Converter
}
