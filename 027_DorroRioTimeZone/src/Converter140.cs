/*
 * Converts DateTime values between UTC and one fixed zone's local time using hard-coded tick
 * boundaries, and exposes the same history as threshold lists. UtcToLocal and LocalToUtc each walk
 * a nested if/else chain on the input's ticks and add or subtract one of three offsets: 33539,
 * 32400 or 36000 seconds, written as ticks at 10,000,000 per second. GetNextDSTChange reuses the
 * UTC boundaries, sending non-UTC input through LocalToUtc first. The two threshold lists and the
 * info object are each built lazily, once per instance, under a separate lock, and the info object
 * is handed this converter.
 */
namespace DorroRio.TimeZone
{
    /// <summary>
    /// Implements both interfaces explicitly, so the conversion and threshold members are reachable
    /// only through an interface reference; only the id, the name and the constructor are public on
    /// the class itself.
    /// </summary>
    internal sealed class Converter140 : DorroRio.TimeZone.ITimeConverter, DorroRio.TimeZone.ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Lazily filled cache for GetUtcThresholds; null until the first call builds it.
        /// </summary>
        private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Lazily filled cache for GetLocalThresholds; null until the first call builds it.
        /// </summary>
        private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Lazily created ThresholdInfo object; null until the property is first read.
        /// </summary>
        private DorroRio.TimeZone.TimeZoneThresholdInfo _infoObj;
        public string TimeZoneId
        {
            get
            {
                return "140";
            }
        }
        public string TimeZoneName
        {
            get
            {
                return "Asia/Tokyo";
            }
        }
        System.DateTime DorroRio.TimeZone.ITimeConverter.UtcToLocal(System.DateTime utc)
        {
            long ticks = utc.Ticks;
            // The first test splits the boundaries into an early nested group and three later
            // ones, so most inputs pass fewer comparisons than a flat chain would need.
            if ((ticks < 615261024000000000L)) 
            {
                if ((ticks < 595478844000000000L)) 
                {
                    // Before the first boundary the offset is 33539 s, that is 335390000000 ticks,
                    // or 9 h 18 min 59 s.
                    return new System.DateTime(ticks + 335390000000, System.DateTimeKind.Unspecified);
                }
                else if ((ticks < 598003452000000000L)) 
                {
                    return new System.DateTime(ticks + 324000000000, System.DateTimeKind.Unspecified);
                }
                else if ((ticks < 611177724000000000L)) 
                {
                    return new System.DateTime(ticks + 324000000000, System.DateTimeKind.Unspecified);
                }
                else if ((ticks < 614412540000000000L)) 
                {
                    return new System.DateTime(ticks + 324000000000, System.DateTimeKind.Unspecified);
                }
                else if ((ticks < 614518020000000000L)) 
                {
                    return new System.DateTime(ticks + 324000000000, System.DateTimeKind.Unspecified);
                }
                else if ((ticks < 614632032000000000L)) 
                {
                    // A 10 h band: UTC times from 614518020000000000 up to but not including
                    // 614632032000000000 gain 360000000000 ticks.
                    return new System.DateTime(ticks + 360000000000, System.DateTimeKind.Unspecified);
                }
                else if ((ticks < 614808324000000000L)) 
                {
                    return new System.DateTime(ticks + 324000000000, System.DateTimeKind.Unspecified);
                }
                else if ((ticks < 614946528000000000L)) 
                {
                    return new System.DateTime(ticks + 360000000000, System.DateTimeKind.Unspecified);
                }
                else if ((ticks < 615153060000000000L)) 
                {
                    return new System.DateTime(ticks + 324000000000, System.DateTimeKind.Unspecified);
                }
                else 
                {
                    return new System.DateTime(ticks + 360000000000, System.DateTimeKind.Unspecified);
                }
            }
            else if ((ticks < 615467556000000000L)) 
            {
                return new System.DateTime(ticks + 324000000000, System.DateTimeKind.Unspecified);
            }
            else if ((ticks < 615575520000000000L)) 
            {
                return new System.DateTime(ticks + 360000000000, System.DateTimeKind.Unspecified);
            }
            else 
            {
                // Every UTC time at or after 615575520000000000 gets 9 h, with no upper limit.
                return new System.DateTime(ticks + 324000000000, System.DateTimeKind.Unspecified);
            }
        }
        /// <summary>
        /// Bounds here are in local ticks and are the UTC bounds shifted by the offset in force on
        /// each side, which leaves two kinds of narrow band. Local times skipped when the clock
        /// jumps forward fall in the next 9 h band. Local times that occur twice when it falls back
        /// get their own one-hour band and are resolved with 10 h, giving the earlier of the two
        /// UTC instants. The result is always Kind Utc.
        /// </summary>
        System.DateTime DorroRio.TimeZone.ITimeConverter.LocalToUtc(System.DateTime local)
        {
            long ticks = local.Ticks;
            // The top-level split point differs from UtcToLocal's because the local chain has more
            // branches.
            if ((ticks < 614946888000000000L)) 
            {
                if ((ticks < 595479168000000000L)) 
                {
                    // Only this first band clamps at zero, so a local time less than 33539 s after
                    // DateTime.MinValue maps to tick 0 rather than a negative tick count.
                    return new System.DateTime(System.Math.Max((ticks - 335390000000), 0L), System.DateTimeKind.Utc);
                }
                else if ((ticks < 598003776000000000L)) 
                {
                    return new System.DateTime((ticks - 324000000000), System.DateTimeKind.Utc);
                }
                else if ((ticks < 611178048000000000L)) 
                {
                    return new System.DateTime((ticks - 324000000000), System.DateTimeKind.Utc);
                }
                else if ((ticks < 614412864000000000L)) 
                {
                    return new System.DateTime((ticks - 324000000000), System.DateTimeKind.Utc);
                }
                else if ((ticks < 614518380000000000L)) 
                {
                    // Skipped hour: UTC 614518020000000000 reads 614518344000000000 local just
                    // before the change and 614518380000000000 just after. Local values between
                    // those two never come out of UtcToLocal and are converted here with −9 h.
                    return new System.DateTime((ticks - 324000000000), System.DateTimeKind.Utc);
                }
                else if ((ticks < 614632356000000000L)) 
                {
                    // Bound 614632356000000000 is UTC 614632032000000000 plus 9 h, the local
                    // reading just after the fall-back.
                    return new System.DateTime((ticks - 360000000000), System.DateTimeKind.Utc);
                }
                else if ((ticks < 614632392000000000L)) 
                {
                    // Repeated hour: local times from 614632356000000000 to 614632392000000000
                    // occur at both offsets. This branch and the one above both subtract 10 h, so
                    // the later occurrence cannot be produced here.
                    return new System.DateTime((ticks - 360000000000), System.DateTimeKind.Utc);
                }
                else if ((ticks < 614808684000000000L)) 
                {
                    return new System.DateTime((ticks - 324000000000), System.DateTimeKind.Utc);
                }
                else 
                {
                    // Covers 614808684000000000 up to the top-level split at 614946888000000000,
                    // the local start of the next 10 h period.
                    return new System.DateTime((ticks - 360000000000), System.DateTimeKind.Utc);
                }
            }
            else if ((ticks < 615153420000000000L)) 
            {
                return new System.DateTime((ticks - 324000000000), System.DateTimeKind.Utc);
            }
            else if ((ticks < 615261348000000000L)) 
            {
                return new System.DateTime((ticks - 360000000000), System.DateTimeKind.Utc);
            }
            else if ((ticks < 615261384000000000L)) 
            {
                return new System.DateTime((ticks - 360000000000), System.DateTimeKind.Utc);
            }
            else if ((ticks < 615467916000000000L)) 
            {
                return new System.DateTime((ticks - 324000000000), System.DateTimeKind.Utc);
            }
            else if ((ticks < 615575844000000000L)) 
            {
                return new System.DateTime((ticks - 360000000000), System.DateTimeKind.Utc);
            }
            else if ((ticks < 615575880000000000L)) 
            {
                return new System.DateTime((ticks - 360000000000), System.DateTimeKind.Utc);
            }
            else 
            {
                // Every local time at or after 615575880000000000 subtracts 9 h.
                return new System.DateTime((ticks - 324000000000), System.DateTimeKind.Utc);
            }
        }
        /// <summary>
        /// Returns the first boundary strictly after the input, as a Kind Utc value. Boundaries
        /// where the offset stays at 9 h (598003452000000000, 611177724000000000 and
        /// 614412540000000000) are left out, so a time between the first boundary and
        /// 614518020000000000 reports 614518020000000000.
        /// </summary>
        System.DateTime DorroRio.TimeZone.ITimeConverter.GetNextDSTChange(System.DateTime current)
        {
            // Local and Unspecified inputs are both read as this zone's local time, not the
            // machine's, and a repeated local hour is resolved the way LocalToUtc resolves it.
            if ((current.Kind != System.DateTimeKind.Utc)) 
            {
                current = ((DorroRio.TimeZone.ITimeConverter)(this)).LocalToUtc(current);
            }
            long ticks = current.Ticks;
            // A time exactly on a boundary is not below it, so the next boundary is returned. For
            // example, 614518020000000000 returns 614632032000000000.
            if ((ticks < 595478844000000000L)) 
            {
                return new System.DateTime(595478844000000000L, System.DateTimeKind.Utc);
            }
            else if ((ticks < 614518020000000000L)) 
            {
                return new System.DateTime(614518020000000000L, System.DateTimeKind.Utc);
            }
            else if ((ticks < 614632032000000000L)) 
            {
                return new System.DateTime(614632032000000000L, System.DateTimeKind.Utc);
            }
            else if ((ticks < 614808324000000000L)) 
            {
                return new System.DateTime(614808324000000000L, System.DateTimeKind.Utc);
            }
            else if ((ticks < 614946528000000000L)) 
            {
                return new System.DateTime(614946528000000000L, System.DateTimeKind.Utc);
            }
            else if ((ticks < 615153060000000000L)) 
            {
                return new System.DateTime(615153060000000000L, System.DateTimeKind.Utc);
            }
            else if ((ticks < 615261024000000000L)) 
            {
                return new System.DateTime(615261024000000000L, System.DateTimeKind.Utc);
            }
            else if ((ticks < 615467556000000000L)) 
            {
                return new System.DateTime(615467556000000000L, System.DateTimeKind.Utc);
            }
            else if ((ticks < 615575520000000000L)) 
            {
                return new System.DateTime(615575520000000000L, System.DateTimeKind.Utc);
            }
            else 
            {
                // Every time at or after 615575520000000000, including times past
                // 642814812000000000 itself, gets this same value. It matches the last entry of
                // the UTC threshold list.
                return new System.DateTime(642814812000000000L, System.DateTimeKind.Utc);
            }
        }
        /// <summary>
        /// Check, lock, check again: the unlocked test skips the lock once the list exists, and the
        /// second test stops a thread that waited on the lock from building the list a second time.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> DorroRio.TimeZone.ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if ((_utcThresholds == null)) 
            {
                // Each cache has its own lock object, so building one list never waits on another.
                System.Threading.Monitor.Enter(_lockUtcObj);
                try
                {
                    if ((_utcThresholds == null)) 
                    {
                        _utcThresholds = DorroRio.TimeZone.Converter140.InitializeUtcThresholds();
                    }
                }
                finally
                {
                    // The release sits in finally so an exception while building does not leave
                    // the lock held; the field then stays null and a later call tries again.
                    System.Threading.Monitor.Exit(_lockUtcObj);
                }
            }
            return _utcThresholds;
        }
        /// <summary>
        /// Builds 13 entries in ascending order, each with one offset. The values are seconds on
        /// the same scale as the tick bounds: the gap between the first two, 252,460,800 s, equals
        /// the gap from 595478844000000000 to 598003452000000000 ticks. Each entry carries the
        /// offset UtcToLocal applies just before its matching boundary.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeUtcThresholds()
        {
            System.Collections.Generic.List<DorroRio.ITimeZoneThreshold> list = new System.Collections.Generic.List<DorroRio.ITimeZoneThreshold>();
            System.Collections.Generic.List<DorroRio.ITimeZoneOffset> offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            // The offset argument is in seconds: 33539 here matches the 335390000000 ticks added
            // in UtcToLocal's first band.
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(33539, "LMT"));
            DorroRio.ITimeZoneThreshold threshold = new DorroRio.TimeZone.TimeZoneThreshold(1483196400L, offsets);
            list.Add(threshold);
            // A new list is allocated for each entry, so no two thresholds share an offset list.
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(1735657200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JCST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3053084400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3376566000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3387114000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            // 36000 s is the 10 h offset, paired with the value that lines up with the tick
            // boundary 614632032000000000.
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(36000, "JDT-10"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3398515200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3416144400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(36000, "JDT-10"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3429964800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3450618000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(36000, "JDT-10"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3461414400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3482067600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(36000, "JDT-10"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3492864000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            // The last entry lines up with 642814812000000000, the value GetNextDSTChange returns
            // for all late times.
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(6216793200L, offsets);
            list.Add(threshold);
            // Wrapped read-only, so callers of the interface cannot add or remove entries in the
            // shared cached list.
            return new System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(list);
        }
        /// <summary>
        /// Same double-checked pattern as GetUtcThresholds, with its own cache field and lock
        /// object.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> DorroRio.TimeZone.ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if ((_localThresholds == null)) 
            {
                System.Threading.Monitor.Enter(_lockLocalObj);
                try
                {
                    if ((_localThresholds == null)) 
                    {
                        _localThresholds = DorroRio.TimeZone.Converter140.InitializeLocalThresholds();
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(_lockLocalObj);
                }
            }
            return _localThresholds;
        }
        /// <summary>
        /// Builds 17 entries whose values line up with the LocalToUtc bounds rather than the UTC
        /// ones. For example, the first is 32400 s above the first UTC entry, just as
        /// 595479168000000000 is 9 h above 595478844000000000.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeLocalThresholds()
        {
            System.Collections.Generic.List<DorroRio.ITimeZoneThreshold> list = new System.Collections.Generic.List<DorroRio.ITimeZoneThreshold>();
            System.Collections.Generic.List<DorroRio.ITimeZoneOffset> offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(33539, "LMT"));
            DorroRio.ITimeZoneThreshold threshold = new DorroRio.TimeZone.TimeZoneThreshold(1483228800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(1735689600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JCST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3053116800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3376598400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3387150000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(36000, "JDT-10"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3398547600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            // This entry comes 3600 s after the previous one and lists both the 10 h and 9 h
            // offsets. It lines up with the one-hour band ending at 614632392000000000, where a
            // local time can come from either offset; JDT comes first.
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(36000, "JDT-10"));
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3398551200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3416180400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(36000, "JDT-10"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3429997200L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(36000, "JDT-10"));
            // Second two-offset entry, again one hour after the preceding 10 h entry.
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3430000800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3450654000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(36000, "JDT-10"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3461446800L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(36000, "JDT-10"));
            // Third two-offset entry, matching the repeated hour that ends at local tick
            // 615261384000000000.
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3461450400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3482103600L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(36000, "JDT-10"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3492896400L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(36000, "JDT-10"));
            // Last two-offset entry, matching the repeated hour that ends at 615575880000000000.
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(3492900000L, offsets);
            list.Add(threshold);
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
            threshold = new DorroRio.TimeZone.TimeZoneThreshold(6216825600L, offsets);
            list.Add(threshold);
            return new System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(list);
        }
        /// <summary>
        /// Built on first read with the same check, lock, check again pattern, using a third lock
        /// object.
        /// </summary>
        DorroRio.TimeZone.TimeZoneThresholdInfo DorroRio.TimeZone.ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if ((_infoObj == null)) 
                {
                    System.Threading.Monitor.Enter(_lockInfoObj);
                    try
                    {
                        if ((_infoObj == null)) 
                        {
                            // The info object receives this instance and may call back into the
                            // threshold methods, which take different locks from the one held
                            // here.
                            _infoObj = new DorroRio.TimeZone.TimeZoneThresholdInfo(this);
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(_lockInfoObj);
                    }
                }
                return _infoObj;
            }
        }
        /// <summary>
        /// The lock objects are declared after the methods but are instance field initializers, so
        /// they exist before any member can be called on a constructed object.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// The constructor does no work; all caches start null and fill on demand.
        /// </summary>
        public Converter140()
        {
        }
    }
}
