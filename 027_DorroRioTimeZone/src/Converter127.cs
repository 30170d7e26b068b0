/*
 * Maps instants between UTC and the Asia/Manila wall clock using hard-coded tick boundaries, and
 * publishes the same history as lists of thresholds. UtcToLocal and GetNextDSTChange share one set
 * of UTC boundaries. LocalToUtc uses its own bounds in local ticks, with extra cut points around
 * repeated hours. Threshold seconds become tick boundaries by adding 58064688000 and multiplying
 * by 10^7: 126287760 + 58064688000 = 58190975760 s, which is the first UTC boundary,
 * 581909757600000000. The two lists and the info object are each built lazily, once per instance,
 * behind a separate lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    internal sealed class Converter127 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Each lazily built value has its own lock object, so building one never waits on building
        /// another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Null until the first GetUtcThresholds call; after that, every call returns the same
        /// read-only list.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        private readonly object _lockLocalObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj;

        public string TimeZoneId { get { return "127"; } }
        public string TimeZoneName { get { return "Asia/Manila"; } }

        /// <summary>
        /// Walks the UTC boundaries in ascending order and adds the offset of the first span whose
        /// end the instant falls below. A tick exactly on a boundary takes the later span's offset.
        /// The input's Kind is never examined, and the result is Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            // From 624107484000000000 onward the offset is +8h (288000000000 ticks), so the nested
            // tests only run for older instants.
            if (ticks < 624107484000000000L)
                {
                    // Before the first boundary the offset is negative: 573600000000 ticks is
                    // 57360 s, or -15h56m. A result below zero ticks is clamped to DateTime.MinValue.
                    if (ticks < 581909757600000000L)
                            return new DateTime(Math.Max(ticks - 573600000000L, 0L), DateTimeKind.Unspecified);
                        
                    
                    // 290400000000 ticks is 29040 s, or +8h04m.
                    if (ticks < 599062749600000000L)
                            return new DateTime(ticks + 290400000000L, DateTimeKind.Unspecified);
                        
                    
                    // From here the offset alternates between +8h (288000000000) and +9h
                    // (324000000000), and each bound is where the preceding span ends.
                    if (ticks < 610889184000000000L)
                            return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
                        
                    
                    if (ticks < 610968636000000000L)
                            return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
                        
                    
                    if (ticks < 612623232000000000L)
                            return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
                        
                    
                    // The +9h span ending at 613413756000000000 is the one the threshold lists
                    // label JST-9; the other +9h spans are labelled PHST-9.
                    if (ticks < 613413756000000000L)
                            return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
                        
                    
                    if (ticks < 616393728000000000L)
                            return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
                        
                    
                    if (ticks < 616462812000000000L)
                            return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
                        
                    
                    if (ticks < 623949408000000000L)
                            return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
                        
                    
                    return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
                }
                
            return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Reverses UtcToLocal using local-tick bounds, where each bound is a UTC boundary shifted
        /// by the offset that begins there. Local times skipped by a forward jump keep the older
        /// offset. Local times repeated by a one-hour backward jump resolve to +9h, the earlier of
        /// the two instants. The result is marked Utc.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            // 616463100000000000 is where the repeated hour before the 616462812000000000 UTC
            // boundary begins; both sides of this split still subtract 9h until
            // 616463136000000000.
            if (ticks < 616463100000000000L)
                {
                    // The UTC boundary 581909757600000000 is local 581909184000000000 under
                    // -15h56m but 581910048000000000 under +8h04m, so a whole day (864000000000
                    // ticks) is skipped. This bound keeps that day on the old offset by adding
                    // 15h56m.
                    if (ticks < 581910048000000000L)
                            return new DateTime(ticks + 573600000000L, DateTimeKind.Utc);
                        
                    
                    // Going from +8h04m to +8h repeats four local minutes, 599063037600000000 up
                    // to 599063040000000000; this bound sends them to the +8h branch below.
                    if (ticks < 599063037600000000L)
                            return new DateTime(ticks - 290400000000L, DateTimeKind.Utc);
                        
                    
                    // At the UTC boundary 610889184000000000, local time is 610889472000000000
                    // under +8h and 610889508000000000 under +9h; local times between those two
                    // are still converted with -8h.
                    if (ticks < 610889508000000000L)
                            return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
                        
                    
                    if (ticks < 610968924000000000L)
                            return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                        
                    
                    // This second -9h test covers the repeated hour, 610968924000000000 to
                    // 610968960000000000, which the local threshold list marks with both PHST-9
                    // and PHT-8.
                    if (ticks < 610968960000000000L)
                            return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                        
                    
                    if (ticks < 612623556000000000L)
                            return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
                        
                    
                    if (ticks < 613414044000000000L)
                            return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                        
                    
                    // Same repeated-hour pattern for the end of the JST-9 span.
                    if (ticks < 613414080000000000L)
                            return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                        
                    
                    if (ticks < 616394052000000000L)
                            return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
                        
                    
                    return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                }
                
            if (ticks < 616463136000000000L)
                    return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                
            
            if (ticks < 623949732000000000L)
                    return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
                
            
            if (ticks < 624107772000000000L)
                    return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                
            
            // The repeated hour before the final return to +8h; from 624107808000000000 on, -8h
            // applies with no further bound.
            if (ticks < 624107808000000000L)
                    return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                
            
            return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the first UTC boundary strictly later than the instant, so an instant exactly on
        /// a boundary gets the next one. Any Kind other than Utc, including Local, is first treated
        /// as this zone's wall time and converted through LocalToUtc.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            long ticks = current.Ticks;
            if (ticks < 624107484000000000L)
                {
                    if (ticks < 581909757600000000L)
                            return new DateTime(581909757600000000L, DateTimeKind.Utc);
                        
                    
                    if (ticks < 599062749600000000L)
                            return new DateTime(599062749600000000L, DateTimeKind.Utc);
                        
                    
                    if (ticks < 610889184000000000L)
                            return new DateTime(610889184000000000L, DateTimeKind.Utc);
                        
                    
                    if (ticks < 610968636000000000L)
                            return new DateTime(610968636000000000L, DateTimeKind.Utc);
                        
                    
                    if (ticks < 612623232000000000L)
                            return new DateTime(612623232000000000L, DateTimeKind.Utc);
                        
                    
                    if (ticks < 613413756000000000L)
                            return new DateTime(613413756000000000L, DateTimeKind.Utc);
                        
                    
                    if (ticks < 616393728000000000L)
                            return new DateTime(616393728000000000L, DateTimeKind.Utc);
                        
                    
                    if (ticks < 616462812000000000L)
                            return new DateTime(616462812000000000L, DateTimeKind.Utc);
                        
                    
                    if (ticks < 623949408000000000L)
                            return new DateTime(623949408000000000L, DateTimeKind.Utc);
                        
                    
                    return new DateTime(624107484000000000L, DateTimeKind.Utc);
                }
                
            // At or after 624107484000000000 the result is always 642814848000000000, the second
            // named by the last UTC threshold (6216796800 + 58064688000), even for instants later
            // than it.
            return new DateTime(642814848000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Double-checked lazy initialization: the unlocked test skips the lock once the list
        /// exists, and the test inside the lock stops two threads that both passed the first test
        /// from each building a list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                        _utcThresholds = InitializeUtcThresholds();
                }
            }
            return _utcThresholds;
        }

        /// <summary>
        /// Each entry pairs an offset with the second at which it stops applying. For example,
        /// -57360 s holds until 126287760, exactly where UtcToLocal stops subtracting 15h56m.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();

            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-57360, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(126287760L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(29040, "LMT"));
            threshold = new TimeZoneThreshold(1841586960L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            threshold = new TimeZoneThreshold(3024230400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "PHST-9"));
            threshold = new TimeZoneThreshold(3032175600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            threshold = new TimeZoneThreshold(3197635200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // This +9h span is labelled JST-9 rather than PHST-9; the offset value is the same.
            offsets.Add(new TimeZoneOffset(32400, "JST-9"));
            threshold = new TimeZoneThreshold(3276687600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            threshold = new TimeZoneThreshold(3574684800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "PHST-9"));
            threshold = new TimeZoneThreshold(3581593200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            threshold = new TimeZoneThreshold(4330252800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "PHST-9"));
            threshold = new TimeZoneThreshold(4346060400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            // 6216796800 is the value GetNextDSTChange returns after the last boundary, while
            // UtcToLocal keeps applying +8h past it without limit.
            threshold = new TimeZoneThreshold(6216796800L, offsets);
            thresholds.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Same double-checked lazy pattern as GetUtcThresholds, guarded by its own lock.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                        _localThresholds = InitializeLocalThresholds();
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Local thresholds are the UTC ones shifted into local seconds, plus an extra entry
        /// wherever an hour repeats. They line up with LocalToUtc's bounds: 3024262800 +
        /// 58064688000 = 61088950800 s, the 610889508000000000 bound that ends the skipped hour.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();

            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-57360, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(126316800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(29040, "LMT"));
            // 1841615760 is the local end of the +8h04m span; the four repeated minutes after it
            // get no two-offset entry.
            threshold = new TimeZoneThreshold(1841615760L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            threshold = new TimeZoneThreshold(3024262800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "PHST-9"));
            threshold = new TimeZoneThreshold(3032204400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "PHST-9"));
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            // The two offsets mark the repeated hour from 3032204400 to 3032208000, which
            // LocalToUtc converts with the first listed offset, +9h.
            threshold = new TimeZoneThreshold(3032208000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            threshold = new TimeZoneThreshold(3197667600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "JST-9"));
            threshold = new TimeZoneThreshold(3276716400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "JST-9"));
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            threshold = new TimeZoneThreshold(3276720000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            threshold = new TimeZoneThreshold(3574717200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "PHST-9"));
            threshold = new TimeZoneThreshold(3581622000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "PHST-9"));
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            threshold = new TimeZoneThreshold(3581625600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            threshold = new TimeZoneThreshold(4330285200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "PHST-9"));
            threshold = new TimeZoneThreshold(4346089200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "PHST-9"));
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            threshold = new TimeZoneThreshold(4346092800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "PHT-8"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Built lazily with the same double-checked pattern, passing this converter to the
        /// TimeZoneThresholdInfo constructor; one instance is kept per converter.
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
}
