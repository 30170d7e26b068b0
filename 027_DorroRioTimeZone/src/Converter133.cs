/*
 * Maps instants between UTC and Asia/Riyadh wall time, where the only offset change is from
 * +3:06:52 to +3:00 at 1947-03-13T20:53:08Z. It also publishes that history as UTC and local
 * threshold lists. The step back repeats 6:52 of wall time just before midnight, and LocalToUtc
 * gives those times the new offset. Threshold lists and ThresholdInfo are built lazily once and
 * shared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter133 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
    
        public string TimeZoneId { get { return "133"; } }
        public string TimeZoneName { get { return "Asia/Riyadh"; } }
        
        /// <summary>
        /// Ticks are read as UTC regardless of Kind; the result is Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            
            // Based on UTC ticks, offset from UTC by to get to Local Time
            if (ticks < 614159599880000000) //1947-03-13T20:53:08Z
            {
                // 112120000000 ticks is 11212 s, +3:06:52. From the cutoff on the offset is +3:00,
                // so local 23:53:08 to 24:00 on 13 March 1947 is produced twice.
                return new DateTime(ticks + 112120000000, DateTimeKind.Unspecified);
            }
            return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
        }
        
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            
            // Based on Local ticks, offset from Local Time by to get to UTC
            if (ticks < 614159707880000000) //1947-03-13T23:53:08Z
            {
                // Clamped at tick 0 since the DateTime constructor rejects the negative ticks that
                // a value within 3:06:52 of MinValue would give.
                return new DateTime(Math.Max(ticks - 112120000000, 0L), DateTimeKind.Utc);
            }
            // The cutoff is the change plus the new +3:00, so repeated wall times take +3:00:
            // local 23:56:00 gives 20:56:00Z, though 20:49:08Z also shows 23:56:00.
            return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Non-Utc input is taken as Riyadh wall time first. Before the 1947 cutoff that cutoff is
        /// returned, and from it on the fixed 2037 end instant.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            long ticks = current.Ticks;
            if (ticks < 614159599880000000) //1947-03-13T20:53:08Z
            {
                return new DateTime(614159599880000000, DateTimeKind.Utc); //1947-03-13T20:53:08Z
            }
            return new DateTime(642815028000000000, DateTimeKind.Utc); //2037-12-31T21:00:00Z
        }
    
        /// <summary>
        /// Double-checked: only the first caller builds the list under the lock, and the inner test
        /// stops a thread that waited from building it again.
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
        /// Thresholds are span ends in seconds, each with the offset before it: 3351271988 +
        /// 58064688000 = 61415959988, the 1947 cutoff in seconds.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(11212, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(3351271988L, offsets);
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
        /// Local thresholds add the offset in force after each instant: 3351271988 + 10800 =
        /// 3351282788, the 1947-03-13T23:53:08 LocalToUtc cutoff. No entry lists both offsets for
        /// the repeated span.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(11212, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(3351282788L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(10800, "AST-3"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
            
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
    
        /// <summary>
        /// Built once with this converter passed in, then returned to every caller.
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
