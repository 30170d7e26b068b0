/*
 * Converts between UTC and one fixed zone's local time using hard-coded tick boundaries, and
 * exposes the same history as lists of threshold records. UtcToLocal and GetNextDSTChange walk one
 * ascending set of UTC tick boundaries. LocalToUtc walks a second set shifted into local time,
 * with extra branches for local ranges that two offsets cover. The two Initialize methods describe
 * the same periods in seconds. The Get methods and ThresholdInfo each build their result once
 * under their own lock and cache it in a field. The branch tables and the threshold lists carry
 * the same numbers in two units, so a change to one must be mirrored in the other.
 */
namespace DorroRio.TimeZone
{
    using System;

    /// <summary>
    /// Both interfaces are implemented explicitly, so the conversion and threshold members are
    /// reachable only through an ITimeConverter or ITimeZoneThresholdInfoProvider reference, while
    /// TimeZoneId and TimeZoneName stay public.
    /// </summary>
    internal sealed class Converter112 : DorroRio.TimeZone.ITimeConverter, DorroRio.TimeZone.ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// There are three separate lock objects, so building the UTC list, the local list or the
        /// info object never waits on the other two.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Null until the first GetUtcThresholds call; after that it holds the read-only list
        /// returned to every caller.
        /// </summary>
        private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Null until the first GetLocalThresholds call, then cached the same way.
        /// </summary>
        private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Null until ThresholdInfo is first read, then reused for every later read.
        /// </summary>
        private DorroRio.TimeZone.TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Gets the time zone identifier.
        /// </summary>
        public string TimeZoneId
        {
            // Both identifying properties return constants, so every instance reports the same
            // values.
            get { return "112"; }
        }

        /// <summary>
        /// Gets the time zone name.
        /// </summary>
        public string TimeZoneName
        {
            get { return "Asia/Colombo"; }
        }

        /// <summary>
        /// Finds the first UTC boundary above the input's ticks and adds the offset in force before
        /// it; the input's Kind is not examined. Offsets are in 100 ns ticks, so 191640000000 is
        /// 19164 seconds, 5 h 19 min 24 s, the same amount InitializeUtcThresholds lists first.
        /// Example: 600000000000000000 lies between the first two boundaries, gains 191720000000
        /// ticks (19172 s) and becomes 600000191720000000. The result is marked Unspecified.
        /// </summary>
        DateTime DorroRio.TimeZone.ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;

            // The comparisons are strict, so an instant exactly on a boundary already takes the
            // newer offset.
            if (ticks < 592954368360000000L)
            {
                return new DateTime(ticks + 191640000000L, DateTimeKind.Unspecified);
            }

            if (ticks < 601158912280000000L)
            {
                return new DateTime(ticks + 191720000000L, DateTimeKind.Unspecified);
            }

            if (ticks < 612523098000000000L)
            {
                return new DateTime(ticks + 198000000000L, DateTimeKind.Unspecified);
            }

            if (ticks < 612729576000000000L)
            {
                return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }

            if (ticks < 613715454000000000L)
            {
                return new DateTime(ticks + 234000000000L, DateTimeKind.Unspecified);
            }

            if (ticks < 629685594000000000L)
            {
                return new DateTime(ticks + 198000000000L, DateTimeKind.Unspecified);
            }

            if (ticks < 629818632000000000L)
            {
                return new DateTime(ticks + 234000000000L, DateTimeKind.Unspecified);
            }

            if (ticks < 632806362000000000L)
            {
                return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }

            // From 632806362000000000 on, every instant gets 19800 s, 5 h 30 min.
            return new DateTime(ticks + 198000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Inverts UtcToLocal by comparing local ticks with boundaries that each equal a UTC
        /// boundary plus the offset starting there, then subtracting that range's offset. Where the
        /// offset grows, local times in the skipped span land in the earlier branch and use the
        /// older offset. Where it shrinks, a local range maps to two instants. The extra branches
        /// that repeat the previous subtraction cover those ranges and pick the larger offset,
        /// which gives the earlier instant. Results are always Utc kind.
        /// </summary>
        DateTime DorroRio.TimeZone.ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;

            // Splits the table: values below this are resolved inside the block, and the last
            // overlap window and the final offset are handled after it.
            if (ticks < 632806560000000000L)
            {
                // The first local boundary is the first UTC boundary plus 19172 s, the offset that
                // begins there: 592954368360000000 + 191720000000 = 592954560080000000.
                if (ticks < 592954560080000000L)
                {
                    // Math.Max keeps the result at tick 0 or above, since DateTime rejects
                    // negative ticks, so a local value within 19164 s of DateTime.MinValue maps to
                    // MinValue.
                    return new DateTime(Math.Max(ticks - 191640000000L, 0L), DateTimeKind.Utc);
                }

                if (ticks < 601159110280000000L)
                {
                    return new DateTime(ticks - 191720000000L, DateTimeKind.Utc);
                }

                if (ticks < 612523314000000000L)
                {
                    return new DateTime(ticks - 198000000000L, DateTimeKind.Utc);
                }

                if (ticks < 612729810000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 613715652000000000L)
                {
                    return new DateTime(ticks - 234000000000L, DateTimeKind.Utc);
                }

                // Local ticks from 613715652000000000 up to this value exist twice, at 23400 s and
                // at 19800 s, as InitializeLocalThresholds records. This branch picks 23400 s. The
                // window is 36000000000 ticks, 3600 s, the difference of the two offsets.
                if (ticks < 613715688000000000L)
                {
                    return new DateTime(ticks - 234000000000L, DateTimeKind.Utc);
                }

                if (ticks < 629685828000000000L)
                {
                    return new DateTime(ticks - 198000000000L, DateTimeKind.Utc);
                }

                if (ticks < 629818848000000000L)
                {
                    return new DateTime(ticks - 234000000000L, DateTimeKind.Utc);
                }

                // Same rule for the window where 23400 s falls to 21600 s: 629818866000000000 -
                // 629818848000000000 = 18000000000 ticks, 1800 s.
                if (ticks < 629818866000000000L)
                {
                    return new DateTime(ticks - 234000000000L, DateTimeKind.Utc);
                }

                // Local time from the end of that overlap up to the block limit uses 21600 s.
                return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }

            // Overlap where 21600 s falls to 19800 s: another 1800 s of local time, resolved with
            // 21600 s.
            if (ticks < 632806578000000000L)
            {
                return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }

            // Example: 632806578000000000 minus 198000000000 gives 632806380000000000, which lies
            // 1800 s after the last UTC boundary, so the two sides of the overlap join up.
            return new DateTime(ticks - 198000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the first UTC boundary strictly after the given instant, as a Utc DateTime. The
        /// boundaries are the ones UtcToLocal tests, so the result is where UtcToLocal next changes
        /// offset.
        /// </summary>
        DateTime DorroRio.TimeZone.ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified inputs are both read as local time of this zone and moved to
            // UTC through LocalToUtc, including its choice of the earlier instant in an overlap.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((DorroRio.TimeZone.ITimeConverter) this).LocalToUtc(current);
            }

            long ticks = current.Ticks;

            // An input exactly on a boundary fails this strict test and moves on, so these
            // branches return a value later than the input.
            if (ticks < 592954368360000000L)
            {
                return new DateTime(592954368360000000L, DateTimeKind.Utc);
            }

            if (ticks < 601158912280000000L)
            {
                return new DateTime(601158912280000000L, DateTimeKind.Utc);
            }

            if (ticks < 612523098000000000L)
            {
                return new DateTime(612523098000000000L, DateTimeKind.Utc);
            }

            if (ticks < 612729576000000000L)
            {
                return new DateTime(612729576000000000L, DateTimeKind.Utc);
            }

            if (ticks < 613715454000000000L)
            {
                return new DateTime(613715454000000000L, DateTimeKind.Utc);
            }

            if (ticks < 629685594000000000L)
            {
                return new DateTime(629685594000000000L, DateTimeKind.Utc);
            }

            if (ticks < 629818632000000000L)
            {
                return new DateTime(629818632000000000L, DateTimeKind.Utc);
            }

            if (ticks < 632806362000000000L)
            {
                return new DateTime(632806362000000000L, DateTimeKind.Utc);
            }

            // Every input from 632806362000000000 on gets this value. It equals the last
            // InitializeUtcThresholds entry, 6216805800 s, converted to ticks by the rule given
            // there.
            return new DateTime(642814938000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Double-checked lazy load: the unlocked test skips the lock once the list exists, and the
        /// second test inside the lock keeps two racing first callers from both building it.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> DorroRio.TimeZone.ITimeZoneThresholdInfoProvider.GetUtcThresholds()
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
        /// Builds the UTC thresholds in ascending order, one per period, each pairing the period's
        /// end with the offset that applies up to it. Each second count plus 58064688000, times
        /// 10^7, gives the matching tick boundary in UtcToLocal and GetNextDSTChange: (1230748836 +
        /// 58064688000) × 10^7 = 592954368360000000. Offsets are in seconds, the same amounts
        /// UtcToLocal adds as ticks.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeUtcThresholds()
        {
            System.Collections.Generic.List<DorroRio.ITimeZoneThreshold> list = new System.Collections.Generic.List<DorroRio.ITimeZoneThreshold>();
            System.Collections.Generic.List<DorroRio.ITimeZoneOffset> offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(19164, "LMT"));
            DorroRio.ITimeZoneThreshold utcThreshold = new DorroRio.TimeZone.TimeZoneThreshold(1230748836L, offsets);
            list.Add(utcThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(19172, "MMT"));
            utcThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2051203228L, offsets);
            list.Add(utcThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(19800, "IST-5H"));
            utcThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3187621800L, offsets);
            list.Add(utcThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "IHST-6"));
            utcThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3208269600L, offsets);
            list.Add(utcThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(23400, "IST-6H"));
            utcThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3306857400L, offsets);
            list.Add(utcThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(19800, "IST-5H"));
            // The 19800 s offset returns here as a separate period, so equal offsets still get one
            // entry each.
            utcThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4903871400L, offsets);
            list.Add(utcThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(23400, "LKT-6H"));
            utcThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4917175200L, offsets);
            list.Add(utcThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "LKT-6"));
            utcThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5215948200L, offsets);
            list.Add(utcThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(19800, "IST-5H"));
            utcThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6216805800L, offsets);
            list.Add(utcThreshold);

            // Wrapped in ReadOnlyCollection so callers cannot add or remove thresholds through the
            // returned list.
            return new System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Same lazy pattern as GetUtcThresholds, with its own lock and field.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> DorroRio.TimeZone.ITimeZoneThresholdInfoProvider.GetLocalThresholds()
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
        /// Builds the local-time thresholds, where each boundary is the UTC boundary plus the
        /// offset that starts there, e.g. 1230748836 + 19172 = 1230768008. Where the offset falls,
        /// an extra entry closes the overlapping local range and lists both offsets, older first.
        /// Where it rises, no extra entry appears. Adding 58064688000 and multiplying by 10^7 gives
        /// the LocalToUtc tick boundaries.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeLocalThresholds()
        {
            System.Collections.Generic.List<DorroRio.ITimeZoneThreshold> list = new System.Collections.Generic.List<DorroRio.ITimeZoneThreshold>();
            System.Collections.Generic.List<DorroRio.ITimeZoneOffset> offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(19164, "LMT"));
            DorroRio.ITimeZoneThreshold localThreshold = new DorroRio.TimeZone.TimeZoneThreshold(1230768008L, offsets);
            list.Add(localThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(19172, "MMT"));
            localThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2051223028L, offsets);
            list.Add(localThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(19800, "IST-5H"));
            localThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3187643400L, offsets);
            list.Add(localThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "IHST-6"));
            localThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3208293000L, offsets);
            list.Add(localThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(23400, "IST-6H"));
            localThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3306877200L, offsets);
            list.Add(localThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            // Overlap entry: local times from 3306877200 up to 3306880800 occur under 23400 s and
            // again under 19800 s.
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(23400, "IST-6H"));
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(19800, "IST-5H"));
            localThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3306880800L, offsets);
            list.Add(localThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(19800, "IST-5H"));
            localThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4903894800L, offsets);
            list.Add(localThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(23400, "LKT-6H"));
            localThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4917196800L, offsets);
            list.Add(localThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            // A 1800 s overlap from 23400 s to 21600 s, which LocalToUtc resolves with 23400 s.
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(23400, "LKT-6H"));
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "LKT-6"));
            localThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4917198600L, offsets);
            list.Add(localThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "LKT-6"));
            localThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5215968000L, offsets);
            list.Add(localThreshold);

            // Last overlap, from 21600 s to 19800 s, 1800 s wide.
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "LKT-6"));
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(19800, "IST-5H"));
            localThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5215969800L, offsets);
            list.Add(localThreshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(19800, "IST-5H"));
            localThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6216825600L, offsets);
            list.Add(localThreshold);

            return new System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Created on first read with this converter passed in and then cached, using the same
        /// double-checked locking as the threshold lists.
        /// </summary>
        DorroRio.TimeZone.TimeZoneThresholdInfo DorroRio.TimeZone.ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            _infoObj = new DorroRio.TimeZone.TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }
    }
}
