/*
 * Converts between UTC and Asia/Kuwait wall time around a single boundary. Tick counts below it
 * use 11212 s (3 h 6 min 52 s) and later ones use 10800 s (3 h), both applied as ticks (seconds
 * times 10,000,000). GetNextDSTChange reports that boundary or a fixed later instant, converting
 * non-Utc input through LocalToUtc first. The two threshold lists restate the change in seconds
 * with offset objects, and each list and the info object is built once per instance on first use.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    #region TimeZone126

    /// <summary>
    /// A time zone converter for Asia/Kuwait.
    /// </summary>
    internal sealed class Converter126 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly Object _lockUtcObj = new Object();
        private readonly Object _lockLocalObj = new Object();
        private readonly Object _lockInfoObj = new Object();

        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        private TimeZoneThresholdInfo _infoObj;

        public string TimeZoneId
        {
            get { return "126"; }
        }

        public string TimeZoneName
        {
            get { return "Asia/Kuwait"; }
        }

        /// <summary>
        /// Adds 11212 s before the boundary and 10800 s from it on; the result is Unspecified wall
        /// time.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            Int64 ticks = utc.Ticks;
            
            if (ticks < 614159599880000000L)
            {
                return new DateTime(ticks + 112120000000, DateTimeKind.Unspecified);
            }

            return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
        }
        
        /// <summary>
        /// The local boundary is the UTC one plus the new 10800 s. Local times in the 412 s just
        /// after it occurred twice, once under each offset, and this method resolves them to the
        /// later 10800 s. Example: 614159710000000000 minus 108000000000 gives 614159602000000000,
        /// after the UTC boundary.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            Int64 ticks = local.Ticks;
            
            if (ticks < 614159707880000000L)
            {
                // Clamped at 0 so local times within 3 h 6 min 52 s of DateTime.MinValue do not
                // give negative ticks, which the DateTime constructor rejects.
                return new DateTime(Math.Max(ticks - 112120000000, 0L), DateTimeKind.Utc);
            }

            return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Instants before the boundary get the boundary, and all others get the fixed
        /// 642815028000000000, which matches the last UTC threshold entry. Non-Utc input is first
        /// treated as wall time in this zone.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            Int64 ticks = current.Ticks;

            if (ticks < 614159599880000000L)
                return new DateTime(614159599880000000L, DateTimeKind.Utc);

            return new DateTime(642815028000000000L, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Double-checked lazy setup under a dedicated lock; later calls return the cached list
        /// without locking.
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
        /// Two entries, each pairing a boundary in seconds with the offset in force until it.
        /// 3351271988 + 58064688000 = 61415959988, the UtcToLocal boundary divided by 10,000,000.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            
            // DST change or territory change thresholds
            {
                List<ITimeZoneOffset> offsets;

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(11212, "LMT"));
                ITimeZoneThreshold t1 = new TimeZoneThreshold(3351271988, offsets);
                list.Add(t1);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(10800, "AST-3"));
                ITimeZoneThreshold t2 = new TimeZoneThreshold(6216814800, offsets);
                list.Add(t2);
            }
            
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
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
        /// Each local boundary is the UTC one plus 10800 s (3351282788 = 3351271988 + 10800). The
        /// 412 s repeated window has no separate two-offset entry.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();

            // DST change or territory change thresholds
            {
                List<ITimeZoneOffset> offsets;

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(11212, "LMT"));
                ITimeZoneThreshold t1 = new TimeZoneThreshold(3351282788, offsets);
                list.Add(t1);

                offsets = new List<ITimeZoneOffset>();
                offsets.Add(new TimeZoneOffset(10800, "AST-3"));
                ITimeZoneThreshold t2 = new TimeZoneThreshold(6216825600, offsets);
                list.Add(t2);
            }

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Created once with this converter as its argument, under its own lock, and then cached.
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
