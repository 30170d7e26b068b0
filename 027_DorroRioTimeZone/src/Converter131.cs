/*
 * Maps instants between UTC and Asia/Qatar wall time through ordered tick cutoffs, and publishes
 * the same history as UTC and local threshold lists. The offset runs +3:26:08, then +4:00 from the
 * end of 1919, then +3:00 from 1972-05-31T20:00:00Z. The 1972 step back repeats an hour of wall
 * time, so LocalToUtc and the local list carry an extra boundary. Threshold lists and
 * ThresholdInfo are built lazily once, under separate locks, and shared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter131 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
    
        public string TimeZoneId { get { return "131"; } }
        public string TimeZoneName { get { return "Asia/Qatar"; } }
        
        /// <summary>
        /// Ticks are read as UTC whatever the Kind; the result is Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            
            // Based on UTC ticks, offset from UTC by to get to Local Time
            if (ticks < 605576612320000000) //1919-12-31T20:33:52Z
            {
                // 123680000000 ticks is 12368 s, +3:26:08.
                return new DateTime(ticks + 123680000000, DateTimeKind.Unspecified);
            }
            if (ticks < 622117872000000000) //1972-05-31T20:00:00Z
            {
                // At 1972-05-31T20:00:00Z local time goes back from 24:00 to 23:00, so 23:00 to
                // 24:00 that evening comes out twice.
                return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
            }
            return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
        }
        
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            
            // Based on Local ticks, offset from Local Time by to get to UTC
            if (ticks < 605576756320000000) //1920-01-01T00:33:52Z
            {
                // Clamped at tick 0 because the DateTime constructor rejects the negative ticks
                // that an input within 3:26:08 of MinValue would give.
                return new DateTime(Math.Max(ticks - 123680000000, 0L), DateTimeKind.Utc);
            }
            // This cutoff is the 1919 change plus the new +4:00. Skipped local 00:00 to 00:33:52
            // keeps −3:26:08, so 00:10:00 gives 20:43:52Z, which UtcToLocal shows as 00:43:52.
            if (ticks < 622117980000000000) //1972-05-31T23:00:00Z
            {
                return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
            }
            // This branch and the previous one both subtract +4:00, so the repeated hour takes the
            // earlier offset: local 23:30 gives 19:30Z, though 20:30Z also shows 23:30.
            if (ticks < 622118016000000000) //1972-06-01T00:00:00Z
            {
                return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
            }
            return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Non-Utc input is taken as Qatar wall time first. Both earlier cutoffs change the offset
        /// value, so each is returned while still ahead of the input; an input exactly at a cutoff
        /// gets the next one, and from 1972 on the fixed end instant.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            long ticks = current.Ticks;
            if (ticks < 605576612320000000) //1919-12-31T20:33:52Z
            {
                return new DateTime(605576612320000000, DateTimeKind.Utc); //1919-12-31T20:33:52Z
            }
            if (ticks < 622117872000000000) //1972-05-31T20:00:00Z
            {
                return new DateTime(622117872000000000, DateTimeKind.Utc); //1972-05-31T20:00:00Z
            }
            return new DateTime(642815028000000000, DateTimeKind.Utc); //2037-12-31T21:00:00Z
        }
    
        /// <summary>
        /// Double-checked: the inner test keeps a thread that waited for the lock from replacing a
        /// list another thread already built.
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
        /// Thresholds are span ends in seconds, each with the offset before it. Adding 58064688000
        /// gives the tick cutoffs in seconds, e.g. 4147099200 becomes 62211787200, the 1972 cutoff.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(12368, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2492973232L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(14400, "GST"));
            threshold = new TimeZoneThreshold(4147099200L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(10800, "AST-3"));
            threshold = new TimeZoneThreshold(6216814800L, offsets);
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
        /// Local thresholds are wall-time ends: 2492973232 + 14400 = 2492987632 is the
        /// 1920-01-01T00:33:52 cutoff. The 1972 change yields two entries: 4147099200 + 10800 =
        /// 4147110000 where the repeated hour starts, and + 14400 = 4147113600 where it ends.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(12368, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2492987632L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(14400, "GST"));
            threshold = new TimeZoneThreshold(4147110000L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            // Listing both offsets, GST first, marks wall times in that hour as having two UTC
            // readings; LocalToUtc uses the first.
            offsets.Add(new TimeZoneOffset(14400, "GST"));
            offsets.Add(new TimeZoneOffset(10800, "AST-3"));
            threshold = new TimeZoneThreshold(4147113600L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(10800, "AST-3"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
            
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
    
        /// <summary>
        /// Created once with this converter passed in, then shared by all later reads.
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
