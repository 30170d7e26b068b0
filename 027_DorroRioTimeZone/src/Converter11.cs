/*
 * Converts DateTime values between UTC and local time for one zone, and exposes the same
 * transitions as lists of thresholds. UtcToLocal and LocalToUtc compare a value's raw tick count
 * against ascending, hard-coded bounds and add or subtract the offset for the span it falls in.
 * GetNextDSTChange uses the UTC bounds to return the next instant where that offset changes. The
 * two threshold lists are built by static factories on first request and cached in instance
 * fields, each behind its own lock object. ThresholdInfo wraps the converter itself and is cached
 * the same way.
 */
namespace DorroRio.TimeZone
{
    /// <summary>
    /// Holds no per-instance data except the three lazily filled caches, so the conversion methods
    /// need no locking and can run concurrently.
    /// </summary>
    internal sealed class Converter11 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Each cache has its own lock, so building one list never blocks a caller waiting on
        /// another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Fixed identifier, returned unchanged on every call.
        /// </summary>
        public string TimeZoneId => "11";
        public string TimeZoneName => "America/Phoenix";

        /// <summary>
        /// Walks the bounds from smallest to largest and subtracts the offset of the first span
        /// whose bound exceeds the input. Offsets are in ticks of 100 ns: 252000000000 ticks is
        /// 25,200 s, or 7 h; 216000000000 is 21,600 s, or 6 h; and 268980000000 is 26,898 s, the
        /// magnitude of the LMT offset in the threshold lists.
        /// </summary>
        System.DateTime ITimeConverter.UtcToLocal(System.DateTime utc)
        {
            // Kind is not checked, so a Local or Unspecified input is treated as if its ticks were
            // UTC.
            var epochTicks = utc.Ticks;
            // Splits the ordered bounds in two so later inputs skip the first block. Each inner
            // test relies on all earlier tests having failed, so the tests must stay in ascending
            // order.
            if (epochTicks < 613387512600000000l)
            {
                // Only the earliest span is clamped: subtracting 268980000000 from a tick count
                // below that amount would be negative, and the DateTime constructor throws on
                // negative ticks, so such inputs return tick 0 instead.
                if (epochTicks < 594179532000000000l) return new System.DateTime(System.Math.Max((epochTicks - 268980000000l), 0L), System.DateTimeKind.Unspecified);
                // This bound and the next both subtract 252000000000, so the local result is
                // continuous across 604946268000000000.
                if (epochTicks < 604946268000000000l) return new System.DateTime((epochTicks - 252000000000l), System.DateTimeKind.Unspecified);
                if (epochTicks < 605023236000000000l) return new System.DateTime((epochTicks - 252000000000l), System.DateTimeKind.Unspecified);
                if (epochTicks < 605204640000000000l) return new System.DateTime((epochTicks - 216000000000l), System.DateTimeKind.Unspecified);
                if (epochTicks < 605337732000000000l) return new System.DateTime((epochTicks - 252000000000l), System.DateTimeKind.Unspecified);
                if (epochTicks < 605519136000000000l) return new System.DateTime((epochTicks - 216000000000l), System.DateTimeKind.Unspecified);
                if (epochTicks < 612553860000000000l) return new System.DateTime((epochTicks - 252000000000l), System.DateTimeKind.Unspecified);
                if (epochTicks < 613150776600000000l) return new System.DateTime((epochTicks - 216000000000l), System.DateTimeKind.Unspecified);
                if (epochTicks < 613229436600000000l) return new System.DateTime((epochTicks - 252000000000l), System.DateTimeKind.Unspecified);
                // Inputs from 613229436600000000 up to the split point at 613387512600000000 fall
                // through to here and get the 6 h offset.
                return new System.DateTime((epochTicks - 216000000000l), System.DateTimeKind.Unspecified);
            }
            if (epochTicks < 620409276000000000l) return new System.DateTime((epochTicks - 252000000000l), System.DateTimeKind.Unspecified);
            if (epochTicks < 620512164000000000l) return new System.DateTime((epochTicks - 252000000000l), System.DateTimeKind.Unspecified);
            if (epochTicks < 620669376000000000l) return new System.DateTime((epochTicks - 216000000000l), System.DateTimeKind.Unspecified);
            // Every input at or past 620669376000000000 gets the 7 h offset, up to
            // DateTime.MaxValue.
            return new System.DateTime((epochTicks - 252000000000l), System.DateTimeKind.Unspecified);
        }

        System.DateTime ITimeConverter.LocalToUtc(System.DateTime local)
        {
            // Kind is ignored here as well; the result is always marked Utc.
            var epochTicks = local.Ticks;
            // Outer split for the same reason as in UtcToLocal. It sits at a different value
            // because the bounds are shifted by the local offset.
            if (epochTicks < 613150524600000000l)
            {
                // No clamp is needed, because adding a positive offset cannot go below zero.
                if (epochTicks < 594179280000000000l) return new System.DateTime((epochTicks + 268980000000l), System.DateTimeKind.Utc);
                if (epochTicks < 604946016000000000l) return new System.DateTime((epochTicks + 252000000000l), System.DateTimeKind.Utc);
                if (epochTicks < 605023020000000000l) return new System.DateTime((epochTicks + 252000000000l), System.DateTimeKind.Utc);
                if (epochTicks < 605204388000000000l) return new System.DateTime((epochTicks + 216000000000l), System.DateTimeKind.Utc);
                if (epochTicks < 605204424000000000l) return new System.DateTime((epochTicks + 216000000000l), System.DateTimeKind.Utc);
                if (epochTicks < 605337516000000000l) return new System.DateTime((epochTicks + 252000000000l), System.DateTimeKind.Utc);
                if (epochTicks < 605518884000000000l) return new System.DateTime((epochTicks + 216000000000l), System.DateTimeKind.Utc);
                if (epochTicks < 605518920000000000l) return new System.DateTime((epochTicks + 216000000000l), System.DateTimeKind.Utc);
                if (epochTicks < 612553644000000000l) return new System.DateTime((epochTicks + 252000000000l), System.DateTimeKind.Utc);
                // Local readings from 612553644000000000 up to the split point are converted with
                // the 6 h offset.
                return new System.DateTime((epochTicks + 216000000000l), System.DateTimeKind.Utc);
            }
            if (epochTicks < 613150560600000000l) return new System.DateTime((epochTicks + 216000000000l), System.DateTimeKind.Utc);
            if (epochTicks < 613229220600000000l) return new System.DateTime((epochTicks + 252000000000l), System.DateTimeKind.Utc);
            // Paired with the next check: the two bounds are one hour apart and return the same
            // offset, so the window between them resolves to +216000000000.
            if (epochTicks < 613387260600000000l) return new System.DateTime((epochTicks + 216000000000l), System.DateTimeKind.Utc);
            if (epochTicks < 613387296600000000l) return new System.DateTime((epochTicks + 216000000000l), System.DateTimeKind.Utc);
            if (epochTicks < 620409024000000000l) return new System.DateTime((epochTicks + 252000000000l), System.DateTimeKind.Utc);
            if (epochTicks < 620511948000000000l) return new System.DateTime((epochTicks + 252000000000l), System.DateTimeKind.Utc);
            if (epochTicks < 620669124000000000l) return new System.DateTime((epochTicks + 216000000000l), System.DateTimeKind.Utc);
            if (epochTicks < 620669160000000000l) return new System.DateTime((epochTicks + 216000000000l), System.DateTimeKind.Utc);
            // The last span adds 7 h without a clamp, so a tick count within 252000000000 of
            // DateTime.MaxValue makes the constructor throw.
            return new System.DateTime((epochTicks + 252000000000l), System.DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the first UTC bound strictly greater than the input, listing only bounds where
        /// the offset differs on each side. Bounds such as 604946268000000000 and
        /// 620409276000000000, where UtcToLocal subtracts the same amount before and after, are
        /// left out.
        /// </summary>
        System.DateTime ITimeConverter.GetNextDSTChange(System.DateTime current)
        {
            // Any Kind other than Utc, including Unspecified, is first run through LocalToUtc, so
            // an Unspecified value is read as local time, not UTC.
            if (current.Kind != System.DateTimeKind.Utc) current = ((ITimeConverter)this).LocalToUtc(current);
            var epochTicks = current.Ticks;
            // Inputs below 620512164000000000 go to the inner block. Among these, anything at or
            // past 613387512600000000 skips all inner tests and lands on the final return.
            if (epochTicks < 620512164000000000l)
            {
                if (epochTicks < 594179532000000000l) return new System.DateTime(594179532000000000l, System.DateTimeKind.Utc);
                if (epochTicks < 605023236000000000l) return new System.DateTime(605023236000000000l, System.DateTimeKind.Utc);
                if (epochTicks < 605204640000000000l) return new System.DateTime(605204640000000000l, System.DateTimeKind.Utc);
                if (epochTicks < 605337732000000000l) return new System.DateTime(605337732000000000l, System.DateTimeKind.Utc);
                if (epochTicks < 605519136000000000l) return new System.DateTime(605519136000000000l, System.DateTimeKind.Utc);
                if (epochTicks < 612553860000000000l) return new System.DateTime(612553860000000000l, System.DateTimeKind.Utc);
                if (epochTicks < 613150776600000000l) return new System.DateTime(613150776600000000l, System.DateTimeKind.Utc);
                if (epochTicks < 613229436600000000l) return new System.DateTime(613229436600000000l, System.DateTimeKind.Utc);
                if (epochTicks < 613387512600000000l) return new System.DateTime(613387512600000000l, System.DateTimeKind.Utc);
                // Because 620409276000000000 is not an offset change, inputs between
                // 613387512600000000 and 620512164000000000 all map to 620512164000000000.
                return new System.DateTime(620512164000000000l, System.DateTimeKind.Utc);
            }
            if (epochTicks < 620669376000000000l) return new System.DateTime(620669376000000000l, System.DateTimeKind.Utc);
            // Every input at or past 620669376000000000 gets this same fixed value, whatever the
            // input is.
            return new System.DateTime(642815388000000000l, System.DateTimeKind.Utc);
        }

        /// <summary>
        /// Double-checked lazy initialization. Only the first callers take the lock; once the field
        /// is set, later calls return the cached list without locking.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The inner null test, made while holding the lock, stops a second thread that waited
            // on the lock from building the list again.
            if (_utcThresholds == null) lock (_lockUtcObj)
                    if (_utcThresholds == null) _utcThresholds = InitializeUtcThresholds();

            return _utcThresholds;
        }
        private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Builds the UTC threshold list in ascending order. Each entry pairs a start value with
        /// the offsets, in seconds, that apply from there on. The result is wrapped read-only, so
        /// callers cannot change the shared cached list.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new System.Collections.Generic.List<DorroRio.ITimeZoneThreshold>();
            System.Collections.Generic.List<DorroRio.ITimeZoneOffset> offsets;
            DorroRio.ITimeZoneThreshold threshold;
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            // The first entry uses the -26898 second offset, which matches the 268980000000-tick
            // shift used for the earliest span in UtcToLocal.
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-26898, "LMT"));
            threshold = new TimeZoneThreshold(1353265200, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(2429938800, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            // Consecutive entries can repeat the same offset and abbreviation, so a new entry does
            // not always mean a new offset.
            threshold = new TimeZoneThreshold(2437635600, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(2455776000, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(2469085200, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(2487225600, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(3190698000, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MWT6"));
            threshold = new TimeZoneThreshold(3250389660, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(3258255660, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MWT6"));
            threshold = new TimeZoneThreshold(3274063260, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(3976239600, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(3986528400, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(4002249600, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(4014687600, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            // The last entry has no successor, so its offset holds for every value past it.
            threshold = new TimeZoneThreshold(6216850800, offsets);
            thresholds.Add(threshold);



            return new System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(thresholds);
        }

        System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null) lock (_lockLocalObj)
                    if (_localThresholds == null) _localThresholds = InitializeLocalThresholds();

            return _localThresholds;
        }
        private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Builds the local-time counterpart of the UTC list. Values sit below their UTC partners
        /// by the magnitude of an offset: for example, 2429938800 and 2429913600 differ by 25,200,
        /// and 2437635600 and 2437614000 differ by 21,600.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new System.Collections.Generic.List<DorroRio.ITimeZoneThreshold>();
            System.Collections.Generic.List<DorroRio.ITimeZoneOffset> offsets;
            DorroRio.ITimeZoneThreshold threshold;
            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-26898, "LMT"));
            threshold = new TimeZoneThreshold(1353240000, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(2429913600, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(2437614000, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(2455750800, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MDT"));
            // Unlike the UTC list, some local entries carry two offsets, keeping the order in
            // which they are added, so a reading in that span can match more than one offset.
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(2455754400, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(2469063600, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(2487200400, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(2487204000, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(3190676400, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MWT6"));
            threshold = new TimeZoneThreshold(3250364460, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MWT6"));
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(3250368060, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(3258234060, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MWT6"));
            threshold = new TimeZoneThreshold(3274038060, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MWT6"));
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(3274041660, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(3976214400, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(3986506800, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MDT"));
            threshold = new TimeZoneThreshold(4002224400, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(4002228000, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(4014662400, offsets);
            thresholds.Add(threshold);

            offsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-25200, "MST"));
            // Like the UTC list, this list ends with a single-offset MST entry that applies to all
            // later values.
            threshold = new TimeZoneThreshold(6216825600, offsets);
            thresholds.Add(threshold);



            return new System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Lazily creates one TimeZoneThresholdInfo that wraps this converter, using the same
        /// double-checked pattern as the threshold lists so every caller gets the same instance.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null) lock (_lockInfoObj)
                        if (_infoObj == null) _infoObj = new TimeZoneThresholdInfo(this);
                return _infoObj;
            }
        }
        private TimeZoneThresholdInfo _infoObj;
    }
}
