/*
 * Converts between UTC and Asia/Kolkata wall-clock time by comparing a DateTime's tick count
 * against a fixed, ascending series of boundaries. Each branch adds or subtracts one offset in
 * ticks, which is seconds times 10,000,000. UtcToLocal and GetNextDSTChange test the same UTC
 * boundaries, while LocalToUtc tests those instants moved forward by the offset that starts at
 * each. GetNextDSTChange first sends non-Utc input through LocalToUtc. The two threshold lists
 * restate the same changes as second counts paired with offset and abbreviation objects, and they
 * and the info object are each built once per instance, on first use, under separate locks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    #region TimeZone124

    /// <summary>
    /// A time zone converter for Asia/Kolkata.
    /// </summary>
    internal sealed class Converter124 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// There are three lock objects, so each of the three lazy caches below can be built
        /// without waiting on the others.
        /// </summary>
        private readonly Object _lockUtcObj = new Object();
        private readonly Object _lockLocalObj = new Object();
        private readonly Object _lockInfoObj = new Object();

        /// <summary>
        /// Null until the first GetUtcThresholds call; after that it holds the same read-only list
        /// for the life of the instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Created on first read of ThresholdInfo and then reused.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        public string TimeZoneId
        {
            get { return "124"; }
        }

        public string TimeZoneName
        {
            get { return "Asia/Kolkata"; }
        }

        /// <summary>
        /// Finds the first boundary the tick count is below and adds that period's offset. The
        /// input Kind is not checked, and the result is Unspecified because it is wall time in this
        /// zone. Example: ticks 600000000000000000 is not below 592954347920000000 but is below
        /// 612440140000000000, so 212000000000 ticks (21200 s, 5 h 53 min 20 s) are added.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            Int64 ticks = utc.Ticks;
            
            // Everything before the first boundary uses 21208 s (5 h 53 min 28 s), the offset
            // paired with LMT in the threshold lists.
            if (ticks < 592954347920000000L)
            {
                return new DateTime(ticks + 212080000000, DateTimeKind.Unspecified);
            }
            if (ticks < 612440140000000000L)
            {
                return new DateTime(ticks + 212000000000, DateTimeKind.Unspecified);
            }
            if (ticks < 612635382000000000L)
            {
                return new DateTime(ticks + 234000000000, DateTimeKind.Unspecified);
            }
            if (ticks < 612729594000000000L)
            {
                return new DateTime(ticks + 198000000000, DateTimeKind.Unspecified);
            }
            if (ticks < 613714518000000000L)
            {
                return new DateTime(ticks + 234000000000, DateTimeKind.Unspecified);
            }

            // From the last boundary on, one 19800 s (5 h 30 min) offset applies with no upper
            // limit.
            return new DateTime(ticks + 198000000000, DateTimeKind.Unspecified);
        }
        
        /// <summary>
        /// Mirrors UtcToLocal. Each local boundary is a UTC boundary plus the offset that begins
        /// there, e.g. 592954559920000000 = 592954347920000000 + 212000000000. The result is marked
        /// Utc whatever Kind the input had.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            Int64 ticks = local.Ticks;
            
            if (ticks < 592954559920000000L)
            {
                // Clamped at 0 so that local times within 5 h 53 min 28 s of DateTime.MinValue do
                // not produce negative ticks, which the DateTime constructor rejects.
                return new DateTime(Math.Max(ticks - 212080000000, 0L), DateTimeKind.Utc);
            }
            // This branch also takes local times in the 2200 s gap where the offset rose from
            // 21200 s to 23400 s; those times never occurred on the wall clock.
            if (ticks < 612440374000000000L)
            {
                return new DateTime(ticks - 212000000000, DateTimeKind.Utc);
            }
            if (ticks < 612635580000000000L)
            {
                return new DateTime(ticks - 234000000000, DateTimeKind.Utc);
            }
            // The hour before 612635616000000000 occurs twice on the wall clock after the offset
            // fell from 23400 s to 19800 s, and this branch resolves it to the earlier 23400 s.
            // Example: local 612635590000000000 minus 234000000000 gives 612635356000000000,
            // before the UTC boundary 612635382000000000.
            if (ticks < 612635616000000000L)
            {
                return new DateTime(ticks - 234000000000, DateTimeKind.Utc);
            }
            if (ticks < 612729828000000000L)
            {
                return new DateTime(ticks - 198000000000, DateTimeKind.Utc);
            }
            if (ticks < 613714716000000000L)
            {
                return new DateTime(ticks - 234000000000, DateTimeKind.Utc);
            }
            // Same handling for the repeated hour when 23400 s falls back to 19800 s for the last
            // time.
            if (ticks < 613714752000000000L)
            {
                return new DateTime(ticks - 234000000000, DateTimeKind.Utc);
            }

            return new DateTime(ticks - 198000000000, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Returns the first UTC boundary strictly after the given instant. Input not marked Utc,
        /// including Unspecified results of UtcToLocal, is treated as wall time in this zone and
        /// converted first. Example: an instant exactly at 612440140000000000 is not below it, so
        /// 612635382000000000 is returned.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            Int64 ticks = current.Ticks;

            if (ticks < 592954347920000000L)
                return new DateTime(592954347920000000L, DateTimeKind.Utc);
            if (ticks < 612440140000000000L)
                return new DateTime(612440140000000000L, DateTimeKind.Utc);
            if (ticks < 612635382000000000L)
                return new DateTime(612635382000000000L, DateTimeKind.Utc);
            if (ticks < 612729594000000000L)
                return new DateTime(612729594000000000L, DateTimeKind.Utc);
            if (ticks < 613714518000000000L)
                return new DateTime(613714518000000000L, DateTimeKind.Utc);

            // Once no change remains, a fixed instant is returned; it matches the last entry of
            // the UTC threshold list.
            return new DateTime(642814938000000000L, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Double-checked lazy setup. The unlocked null test skips the lock once the list exists,
        /// and the test inside the lock keeps two racing first callers from both building and
        /// storing a list.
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
        /// Each entry pairs a boundary, counted in seconds, with the offset in force up to it, in
        /// ascending order. Adding 58064688000 gives the UtcToLocal tick boundary divided by
        /// 10,000,000, e.g. 1230746792 + 58064688000 = 59295434792.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            
            // DST change or territory change thresholds
            {
                List<ITimeZoneOffset> offsets;

                offsets = new List<ITimeZoneOffset>();
                // The first argument is seconds east of UTC, the same amount UtcToLocal adds as
                // ticks (21208 s = 212080000000 ticks).
                offsets.Add(new TimeZoneOffset(21208, "LMT"));
                ITimeZoneThreshold t1 = new TimeZoneThreshold(1230746792, offsets);
                list.Add(t1);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(21200, "HMT"));
                ITimeZoneThreshold t2 = new TimeZoneThreshold(3179326000, offsets);
                list.Add(t2);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(23400, "BURT-6H"));
                ITimeZoneThreshold t3 = new TimeZoneThreshold(3198850200, offsets);
                list.Add(t3);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
                ITimeZoneThreshold t4 = new TimeZoneThreshold(3208271400, offsets);
                list.Add(t4);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(23400, "IST-6H"));
                ITimeZoneThreshold t5 = new TimeZoneThreshold(3306763800, offsets);
                list.Add(t5);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
                ITimeZoneThreshold t6 = new TimeZoneThreshold(6216805800, offsets);
                list.Add(t6);
            }
            
            // The list is wrapped read-only because every caller receives the same cached
            // instance.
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
        /// Each local boundary is a UTC boundary shifted by the offset that starts there
        /// (1230767992 = 1230746792 + 21200). Where clocks went back by an hour, an extra entry at
        /// the UTC boundary plus the old offset closes a window that lists both offsets, so there
        /// are eight entries against six.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();

            // DST change or territory change thresholds
            {
                List<ITimeZoneOffset> offsets;

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(21208, "LMT"));
                ITimeZoneThreshold t1 = new TimeZoneThreshold(1230767992, offsets);
                list.Add(t1);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(21200, "HMT"));
                ITimeZoneThreshold t2 = new TimeZoneThreshold(3179349400, offsets);
                list.Add(t2);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(23400, "BURT-6H"));
                ITimeZoneThreshold t3 = new TimeZoneThreshold(3198870000, offsets);
                list.Add(t3);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(23400, "BURT-6H"));
                offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
                // Closes the hour from 3198870000 to 3198873600 that occurs twice when 23400 s
                // gave way to 19800 s. Both offsets are listed, the earlier first.
                ITimeZoneThreshold t4 = new TimeZoneThreshold(3198873600, offsets);
                list.Add(t4);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
                ITimeZoneThreshold t5 = new TimeZoneThreshold(3208294800, offsets);
                list.Add(t5);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(23400, "IST-6H"));
                ITimeZoneThreshold t6 = new TimeZoneThreshold(3306783600, offsets);
                list.Add(t6);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(23400, "IST-6H"));
                offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
                ITimeZoneThreshold t7 = new TimeZoneThreshold(3306787200, offsets);
                list.Add(t7);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
                ITimeZoneThreshold t8 = new TimeZoneThreshold(6216825600, offsets);
                list.Add(t8);
            }

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Built on first access with this converter as its argument, then cached. It uses its own
        /// lock, separate from the two list caches.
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
