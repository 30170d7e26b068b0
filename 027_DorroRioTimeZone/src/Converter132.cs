/*
 * Maps instants between UTC and Asia/Rangoon wall time through ordered tick cutoffs, and publishes
 * the same history as threshold lists. The offset goes +6:24:40, then +6:30 from the end of 1919,
 * +9:00 from 1942-04-30T17:30:00Z, and back to +6:30 at 1945-05-02T15:00:00Z. The first two steps
 * skip wall time and the last repeats 2:30 of it. UtcToLocal, LocalToUtc and GetNextDSTChange walk
 * the same cutoffs in ascending order, while the threshold lists and ThresholdInfo are built
 * lazily and shared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter132 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
    
        public string TimeZoneId { get { return "132"; } }
        public string TimeZoneName { get { return "Asia/Rangoon"; } }
        
        /// <summary>
        /// Kind is ignored; ticks are treated as UTC and the result is Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            
            // Based on UTC ticks, offset from UTC by to get to Local Time
            if (ticks < 592954329200000000) //1879-12-31T17:35:20Z
            {
                // 230800000000 ticks is 23080 s, +6:24:40; the 1879 cutoff keeps this offset and
                // only the threshold label changes from LMT to RMT.
                return new DateTime(ticks + 230800000000, DateTimeKind.Unspecified);
            }
            if (ticks < 605576505200000000) //1919-12-31T17:35:20Z
            {
                return new DateTime(ticks + 230800000000, DateTimeKind.Unspecified);
            }
            // From the end of 1919 the offset is +6:30, so local 00:00 to 00:05:20 on 1920-01-01
            // is never produced.
            if (ticks < 612623286000000000) //1942-04-30T17:30:00Z
            {
                return new DateTime(ticks + 234000000000, DateTimeKind.Unspecified);
            }
            if (ticks < 613571868000000000) //1945-05-02T15:00:00Z
            {
                return new DateTime(ticks + 324000000000, DateTimeKind.Unspecified);
            }
            // After 1945-05-02T15:00:00Z the offset returns to +6:30, so local 21:30 on 2 May to
            // 00:00 on 3 May 1945 comes out twice.
            return new DateTime(ticks + 234000000000, DateTimeKind.Unspecified);
        }
        
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            
            // Based on Local ticks, offset from Local Time by to get to UTC
            if (ticks < 592954560000000000) //1880-01-01T00:00:00Z
            {
                // Clamped at tick 0, since the DateTime constructor rejects the negative ticks
                // that a value within 6:24:40 of MinValue would give.
                return new DateTime(Math.Max(ticks - 230800000000, 0L), DateTimeKind.Utc);
            }
            if (ticks < 605576739200000000) //1920-01-01T00:05:20Z
            {
                return new DateTime(ticks - 230800000000, DateTimeKind.Utc);
            }
            // This cutoff is the 1942 change plus the new +9:00. Skipped local times before it
            // keep −6:30, so 1942-05-01T01:00 gives 18:30Z on 30 April, which UtcToLocal shows as
            // 03:30.
            if (ticks < 612623610000000000) //1942-05-01T02:30:00Z
            {
                return new DateTime(ticks - 234000000000, DateTimeKind.Utc);
            }
            // Local 21:30 is the 1945 change plus the new +6:30, where the repeated span begins.
            if (ticks < 613572102000000000) //1945-05-02T21:30:00Z
            {
                return new DateTime(ticks - 324000000000, DateTimeKind.Utc);
            }
            // Repeated wall times up to 1945-05-03T00:00 still subtract +9:00, so they take the
            // earlier offset: local 22:00 gives 13:00Z, though 15:30Z also shows 22:00.
            if (ticks < 613572192000000000) //1945-05-03T00:00:00Z
            {
                return new DateTime(ticks - 324000000000, DateTimeKind.Utc);
            }
            return new DateTime(ticks - 234000000000, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Non-Utc input is taken as Rangoon wall time first. The 1879 cutoff is not returned
        /// because the offset stays the same there. The three real changes are returned in order,
        /// an input exactly on one gets the next, and later inputs get the fixed end instant.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            long ticks = current.Ticks;
            if (ticks < 605576505200000000) //1919-12-31T17:35:20Z
            {
                return new DateTime(605576505200000000, DateTimeKind.Utc); //1919-12-31T17:35:20Z
            }
            if (ticks < 612623286000000000) //1942-04-30T17:30:00Z
            {
                return new DateTime(612623286000000000, DateTimeKind.Utc); //1942-04-30T17:30:00Z
            }
            if (ticks < 613571868000000000) //1945-05-02T15:00:00Z
            {
                return new DateTime(613571868000000000, DateTimeKind.Utc); //1945-05-02T15:00:00Z
            }
            return new DateTime(642814902000000000, DateTimeKind.Utc); //2037-12-31T17:30:00Z
        }
    
        /// <summary>
        /// Double-checked lazy build: the outer test avoids the lock once the list exists, and the
        /// inner one keeps a waiting thread from building it twice.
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
        /// Each threshold is the end of a span in seconds, paired with the offset in force before
        /// it. Adding 58064688000 gives the matching cutoff in seconds, e.g. 3292498800 +
        /// 58064688000 = 61357186800, the 1945 cutoff.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(23080, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1230744920L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(23080, "RMT"));
            threshold = new TimeZoneThreshold(2492962520L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            // 23400 s is +6:30, the span from the end of 1919 to the 1942 change.
            offsets.Add(new TimeZoneOffset(23400, "BURT-6H"));
            threshold = new TimeZoneThreshold(3197640600L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(32400, "JST-9"));
            threshold = new TimeZoneThreshold(3292498800L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(23400, "MMT-6H"));
            threshold = new TimeZoneThreshold(6216802200L, offsets);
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
        /// Local thresholds add the offset in force just after each instant: 3197640600 + 32400 =
        /// 3197673000 is the 1942-05-01T02:30 cutoff. The 1945 change gives two entries: + 23400 =
        /// 3292522200 where the repeated span begins, and + 32400 = 3292531200 where it ends.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(23080, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1230768000L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(23080, "RMT"));
            threshold = new TimeZoneThreshold(2492985920L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(23400, "BURT-6H"));
            threshold = new TimeZoneThreshold(3197673000L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(32400, "JST-9"));
            threshold = new TimeZoneThreshold(3292522200L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            // This entry holds both offsets, JST-9 first, for wall times in the repeated span;
            // LocalToUtc resolves them with the first.
            offsets.Add(new TimeZoneOffset(32400, "JST-9"));
            offsets.Add(new TimeZoneOffset(23400, "MMT-6H"));
            threshold = new TimeZoneThreshold(3292531200L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(23400, "MMT-6H"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
            
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
    
        /// <summary>
        /// Built once from this converter and shared by all later reads.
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
