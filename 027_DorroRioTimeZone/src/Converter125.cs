/*
 * Converts between UTC and Asia/Kuala_Lumpur wall time through ascending tick-count boundaries,
 * each mapped to one offset in ticks (seconds times 10,000,000). UtcToLocal and GetNextDSTChange
 * test the same UTC boundaries, except where the offset does not change. LocalToUtc tests those
 * instants moved forward by the offset that starts at each. GetNextDSTChange converts non-Utc
 * input with LocalToUtc before searching. The two threshold lists give the same changes as second
 * counts with offset and abbreviation objects, and both lists and the info object are created on
 * first use and cached per instance under their own locks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    #region TimeZone125

    /// <summary>
    /// A time zone converter for Asia/Kuala_Lumpur.
    /// </summary>
    internal sealed class Converter125 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// There is one lock per lazy cache, so building one cache does not block the others.
        /// </summary>
        private readonly Object _lockUtcObj = new Object();
        private readonly Object _lockLocalObj = new Object();
        private readonly Object _lockInfoObj = new Object();

        /// <summary>
        /// Null until first requested; then it holds one shared read-only list.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        private TimeZoneThresholdInfo _infoObj;

        public string TimeZoneId
        {
            get { return "125"; }
        }

        public string TimeZoneName
        {
            get { return "Asia/Kuala_Lumpur"; }
        }

        /// <summary>
        /// Tests boundaries in ascending order and adds the offset of the first period whose end
        /// lies beyond the tick count. The result's Kind is Unspecified. Example: ticks
        /// 612500000000000000 is not below 612414168000000000 but is below 612559314000000000, so
        /// 270000000000 ticks (27000 s, 7 h 30 min) are added.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            Int64 ticks = utc.Ticks;
            
            if (ticks < 599581195940000000L)
            {
                return new DateTime(ticks + 244060000000, DateTimeKind.Unspecified);
            }
            if (ticks < 600973958750000000L)
            {
                return new DateTime(ticks + 249250000000, DateTimeKind.Unspecified);
            }
            if (ticks < 609679620000000000L)
            {
                return new DateTime(ticks + 252000000000, DateTimeKind.Unspecified);
            }
            // This branch and the next both add 26400 s. Only the abbreviation changes at this
            // boundary (MALST to MALT in the threshold lists), so GetNextDSTChange does not report
            // it.
            if (ticks < 610625688000000000L)
            {
                return new DateTime(ticks + 264000000000, DateTimeKind.Unspecified);
            }
            if (ticks < 612414168000000000L)
            {
                return new DateTime(ticks + 264000000000, DateTimeKind.Unspecified);
            }
            if (ticks < 612559314000000000L)
            {
                return new DateTime(ticks + 270000000000, DateTimeKind.Unspecified);
            }
            // The 32400 s (9 h) period, labelled JST-9 in the threshold lists, ends here, and the
            // offset falls back to 27000 s.
            if (ticks < 613685916000000000L)
            {
                return new DateTime(ticks + 324000000000, DateTimeKind.Unspecified);
            }
            if (ticks < 625142610000000000L)
            {
                return new DateTime(ticks + 270000000000, DateTimeKind.Unspecified);
            }

            // From the last boundary on, 28800 s (8 h) applies with no upper limit.
            return new DateTime(ticks + 288000000000, DateTimeKind.Unspecified);
        }
        
        /// <summary>
        /// Each local boundary is a UTC boundary plus the offset beginning there
        /// (599581445190000000 = 599581195940000000 + 249250000000). The result is marked Utc
        /// regardless of the input Kind.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            Int64 ticks = local.Ticks;
            
            if (ticks < 599581445190000000L)
            {
                // Clamped at 0 so local times within 6 h 46 min 46 s of DateTime.MinValue do not
                // give negative ticks, which the DateTime constructor rejects.
                return new DateTime(Math.Max(ticks - 244060000000, 0L), DateTimeKind.Utc);
            }
            if (ticks < 600974210750000000L)
            {
                return new DateTime(ticks - 249250000000, DateTimeKind.Utc);
            }
            if (ticks < 609679884000000000L)
            {
                return new DateTime(ticks - 252000000000, DateTimeKind.Utc);
            }
            if (ticks < 610625952000000000L)
            {
                return new DateTime(ticks - 264000000000, DateTimeKind.Utc);
            }
            // This subtracts the same 26400 s as the branch before it, because the boundary
            // between them changes only the abbreviation.
            if (ticks < 612414438000000000L)
            {
                return new DateTime(ticks - 264000000000, DateTimeKind.Utc);
            }
            // Local times in the 1 h 30 min gap after the offset jumped from 27000 s to 32400 s
            // never occurred. They are converted with the earlier 27000 s and land at or after the
            // UTC boundary 612559314000000000.
            if (ticks < 612559638000000000L)
            {
                return new DateTime(ticks - 270000000000, DateTimeKind.Utc);
            }
            if (ticks < 613686186000000000L)
            {
                return new DateTime(ticks - 324000000000, DateTimeKind.Utc);
            }
            // The 1 h 30 min window ending here occurs twice after 32400 s dropped to 27000 s, and
            // this branch resolves it to the earlier 32400 s. Example: local 613686200000000000
            // minus 324000000000 gives 613685876000000000, just before the UTC boundary
            // 613685916000000000.
            if (ticks < 613686240000000000L)
            {
                return new DateTime(ticks - 324000000000, DateTimeKind.Utc);
            }
            // Local times in the 30 min gap when 27000 s rose to 28800 s also use 27000 s here.
            if (ticks < 625142898000000000L)
            {
                return new DateTime(ticks - 270000000000, DateTimeKind.Utc);
            }

            return new DateTime(ticks - 288000000000, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Returns the first UTC boundary strictly after the instant, after converting non-Utc
        /// input as wall time in this zone. It skips 610625688000000000, where the offset stays
        /// 26400 s. Example: input 610625688000000000 is not below 609679620000000000 but is below
        /// 612414168000000000, which is returned.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            Int64 ticks = current.Ticks;

            if (ticks < 599581195940000000L)
                return new DateTime(599581195940000000L, DateTimeKind.Utc);
            if (ticks < 600973958750000000L)
                return new DateTime(600973958750000000L, DateTimeKind.Utc);
            if (ticks < 609679620000000000L)
                return new DateTime(609679620000000000L, DateTimeKind.Utc);
            if (ticks < 612414168000000000L)
                return new DateTime(612414168000000000L, DateTimeKind.Utc);
            if (ticks < 612559314000000000L)
                return new DateTime(612559314000000000L, DateTimeKind.Utc);
            if (ticks < 613685916000000000L)
                return new DateTime(613685916000000000L, DateTimeKind.Utc);
            if (ticks < 625142610000000000L)
                return new DateTime(625142610000000000L, DateTimeKind.Utc);

            // When no change remains, a fixed instant is returned; it matches the last UTC
            // threshold entry.
            return new DateTime(642814848000000000L, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Double-checked lazy setup. The inner null test stops a second thread that waited on the
        /// lock from rebuilding the list.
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
        /// Nine entries in ascending order, each pairing a boundary in seconds with the offset in
        /// force until it. The UtcToLocal tick boundaries divided by 10,000,000 are these values
        /// plus 58064688000 (1893431594 + 58064688000 = 59958119594). t4 and t5 carry the same
        /// 26400 s and differ only in abbreviation.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            
            // DST change or territory change thresholds
            {
                List<ITimeZoneOffset> offsets;

                offsets = new List<ITimeZoneOffset>();
                // Offsets are seconds east of UTC. 24406 s is 6 h 46 min 46 s, the 244060000000
                // ticks that UtcToLocal adds first.
                offsets.Add(new TimeZoneOffset(24406, "LMT"));
                ITimeZoneThreshold t1 = new TimeZoneThreshold(1893431594, offsets);
                list.Add(t1);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(24925, "SMT"));
                ITimeZoneThreshold t2 = new TimeZoneThreshold(2032707875, offsets);
                list.Add(t2);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(25200, "MALT-7"));
                ITimeZoneThreshold t3 = new TimeZoneThreshold(2903274000, offsets);
                list.Add(t3);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(26400, "MALST"));
                ITimeZoneThreshold t4 = new TimeZoneThreshold(2997880800, offsets);
                list.Add(t4);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(26400, "MALT"));
                ITimeZoneThreshold t5 = new TimeZoneThreshold(3176728800, offsets);
                list.Add(t5);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(27000, "MALT-7H"));
                ITimeZoneThreshold t6 = new TimeZoneThreshold(3191243400, offsets);
                list.Add(t6);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(32400, "JST-9"));
                ITimeZoneThreshold t7 = new TimeZoneThreshold(3303903600, offsets);
                list.Add(t7);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(27000, "MALT-7H"));
                ITimeZoneThreshold t8 = new TimeZoneThreshold(4449573000, offsets);
                list.Add(t8);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(28800, "MYT-8"));
                // Final entry. 6216796800 + 28800 gives 6216825600, the last local threshold, and
                // 6216796800 + 58064688000 is the instant GetNextDSTChange returns when no change
                // remains.
                ITimeZoneThreshold t9 = new TimeZoneThreshold(6216796800, offsets);
                list.Add(t9);
            }
            
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Same double-checked pattern as GetUtcThresholds, with its own lock.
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
        /// Ten entries: each UTC boundary moved by the offset starting there (1893456519 =
        /// 1893431594 + 24925), plus one extra entry closing the window where clocks went back.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();

            // DST change or territory change thresholds
            {
                List<ITimeZoneOffset> offsets;

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(24406, "LMT"));
                ITimeZoneThreshold t1 = new TimeZoneThreshold(1893456519, offsets);
                list.Add(t1);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(24925, "SMT"));
                ITimeZoneThreshold t2 = new TimeZoneThreshold(2032733075, offsets);
                list.Add(t2);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(25200, "MALT-7"));
                ITimeZoneThreshold t3 = new TimeZoneThreshold(2903300400, offsets);
                list.Add(t3);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(26400, "MALST"));
                ITimeZoneThreshold t4 = new TimeZoneThreshold(2997907200, offsets);
                list.Add(t4);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(26400, "MALT"));
                ITimeZoneThreshold t5 = new TimeZoneThreshold(3176755800, offsets);
                list.Add(t5);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(27000, "MALT-7H"));
                ITimeZoneThreshold t6 = new TimeZoneThreshold(3191275800, offsets);
                list.Add(t6);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(32400, "JST-9"));
                ITimeZoneThreshold t7 = new TimeZoneThreshold(3303930600, offsets);
                list.Add(t7);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(32400, "JST-9"));
                // Closes the 5400 s window from 3303930600 to 3303936000 that occurs twice when
                // 32400 s fell to 27000 s. Both offsets are listed, the earlier first, matching
                // the window LocalToUtc resolves to 32400 s.
                offsets.Add(new TimeZoneOffset(27000, "MALT-7H"));
                ITimeZoneThreshold t8 = new TimeZoneThreshold(3303936000, offsets);
                list.Add(t8);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(27000, "MALT-7H"));
                ITimeZoneThreshold t9 = new TimeZoneThreshold(4449601800, offsets);
                list.Add(t9);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(28800, "MYT-8"));
                ITimeZoneThreshold t10 = new TimeZoneThreshold(6216825600, offsets);
                list.Add(t10);
            }

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Created once with this converter passed in, under its own lock, and then returned from
        /// the cache.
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

    #endregion
}
