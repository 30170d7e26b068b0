/*
 * Maps instants between UTC and Asia/Phnom_Penh wall time using hard-coded tick cutoffs, and
 * exposes the same history as threshold lists. UtcToLocal and LocalToUtc compare raw ticks against
 * ascending cutoffs and apply the offset of the first span that holds them. GetNextDSTChange
 * returns the next UTC cutoff where the offset value changes. The two threshold lists and the
 * ThresholdInfo object are each built on first request under their own lock, then shared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter130 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Separate locks, so building one cached value never waits on another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
    
        public string TimeZoneId { get { return "130"; } }
        public string TimeZoneName { get { return "Asia/Phnom_Penh"; } }
        
        /// <summary>
        /// The input Kind is not checked: its ticks are taken as UTC and the result comes back
        /// Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            
            // Based on UTC ticks, offset from UTC by to get to Local Time
            if (ticks < 592954318760000000) //1879-12-31T17:17:56Z
            {
                // 241240000000 ticks is 24124 s, +6:42:04; this span and the next share it and
                // differ only in their threshold label.
                return new DateTime(ticks + 241240000000, DateTimeKind.Unspecified);
            }
            if (ticks < 605655118760000000) //1920-03-31T17:17:56Z
            {
                return new DateTime(ticks + 241240000000, DateTimeKind.Unspecified);
            }
            // From 1920-03-31T17:17:56Z the offset is +7:00, so local 00:00 to 00:17:56 on
            // 1920-04-01 never comes out of this method.
            return new DateTime(ticks + 252000000000, DateTimeKind.Unspecified);
        }
        
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            
            // Based on Local ticks, offset from Local Time by to get to UTC
            if (ticks < 592954560000000000) //1880-01-01T00:00:00Z
            {
                // Clamped at tick 0, since a local value within 6:42:04 of DateTime.MinValue would
                // give negative ticks, which the DateTime constructor rejects.
                return new DateTime(Math.Max(ticks - 241240000000, 0L), DateTimeKind.Utc);
            }
            // This cutoff is the UTC change plus the new +7:00. Skipped local times before it keep
            // −6:42:04, so 00:10:00 gives 17:27:56Z, which UtcToLocal returns as 00:27:56.
            if (ticks < 605655370760000000) //1920-04-01T00:17:56Z
            {
                return new DateTime(ticks - 241240000000, DateTimeKind.Utc);
            }
            return new DateTime(ticks - 252000000000, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Any non-Utc Kind, Local included, is read as this zone's wall time. The 1879 cutoff is
        /// never returned because the offset stays the same there. Input at or after the 1920
        /// cutoff gets the fixed end instant, equal to the last UTC threshold.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            long ticks = current.Ticks;
            if (ticks < 605655118760000000) //1920-03-31T17:17:56Z
            {
                return new DateTime(605655118760000000, DateTimeKind.Utc); //1920-03-31T17:17:56Z
            }
            return new DateTime(642814884000000000, DateTimeKind.Utc); //2037-12-31T17:00:00Z
        }
    
        /// <summary>
        /// Double-checked: the outer test skips the lock once the list is built, and the inner one
        /// stops a thread that waited on the lock from building it again.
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
        /// Each threshold pairs the instant, in seconds, where a span ends with the offset in force
        /// before it. Adding 58064688000 gives the tick cutoffs above in seconds, e.g. 1230743876 +
        /// 58064688000 = 59295431876. The 24124 is that offset in seconds.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(24124, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1230743876L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(24124, "BMT"));
            threshold = new TimeZoneThreshold(2500823876L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            threshold = new TimeZoneThreshold(6216800400L, offsets);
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
        /// Local thresholds are the UTC ones shifted by the offset in force just after each
        /// instant, e.g. 2500823876 + 25200 = 2500849076, the 1920-04-01T00:17:56 LocalToUtc
        /// cutoff.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(24124, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1230768000L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(24124, "BMT"));
            threshold = new TimeZoneThreshold(2500849076L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
            
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
    
        /// <summary>
        /// Created once with this converter passed to it; every later read returns that instance.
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
