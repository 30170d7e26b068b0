/*
 * Converts instants between UTC and one zone's wall clock, finds the next UTC instant at which
 * that zone's offset changes, and exposes the same transitions as lists of threshold objects. The
 * three ITimeConverter methods work directly on DateTime.Ticks through hard-coded nested
 * comparisons and add or subtract a fixed offset; they share no state. The two threshold lists and
 * the info object are built lazily on first request and cached in fields, each behind its own
 * lock. Threshold values are in seconds, and each value times 10^7 plus 580646880000000000 gives
 * the matching tick constant in the converter methods (2629742788 becomes 606944307880000000).
 * Each threshold pairs an offset with the instant at which that offset stops applying.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace DorroRio.TimeZone
{
    /// <summary>
    ///   Converter for Asia/Ashgabat
    /// </summary>
    internal sealed class Converter104 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// One lock per lazily built value, so building the UTC list, the local list or the info
        /// object never waits on the lock of another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Null until the first GetUtcThresholds call; after that it holds the same read-only list
        /// for the life of the instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Null until the first GetLocalThresholds call, then reused in the same way as the UTC
        /// list.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Built on first access to ThresholdInfo and handed out unchanged afterwards.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        public string TimeZoneId { get { return "104"; } }
        public string TimeZoneName { get { return "Asia/Ashgabat"; } }

        /// <summary>
        /// Treats the input ticks as UTC whatever their Kind, finds the period that contains them,
        /// and adds that period's offset. Each boundary is the exclusive end of a period, so a
        /// value equal to a boundary already gets the next offset. For example, 625000000000000000
        /// fails the first three inner tests but is below 625063176000000000, so it gets
        /// +216000000000 ticks (6 hours) and becomes 625002160000000000.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            var ticks = utc.Ticks;
            // The first split sends ticks before this boundary to the inner block of early
            // periods, so any input is settled after a few comparisons rather than a walk through
            // every boundary.
            if (ticks < 626009364000000000L)
            {
                if (ticks < 606944307880000000L)
                {
                    // 140120000000 ticks is 14012 seconds (3 h 53 min 32 s), the same LMT offset
                    // as the first UTC threshold entry.
                    return new DateTime(ticks + 140120000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 608880528000000000L)
                {
                    // 144000000000 ticks is 4 hours; 180000000000 is 5 hours and 216000000000 is 6
                    // hours.
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 624905100000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                // From here on the offset alternates between 6 and 5 hours at each boundary, in
                // step with the ASHST-6 and ASHT-5 entries of the threshold lists.
                if (ticks < 625063176000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625220460000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625378536000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625535820000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625693896000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625852044000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                // Ticks from 625852044000000000 up to the outer split at 626009364000000000 fall
                // through to 6 hours.
                return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            // The second outer split covers the next run of alternating 5 and 6 hour periods.
            // Anything at or past 627581844000000000 skips the block and is handled by the flat
            // tests after it.
            if (ticks < 627581844000000000L)
            {
                if (ticks < 626166612000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 626323860000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 626481108000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 626638356000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 626795604000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 626952852000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 627110100000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 627267348000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 627424596000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                // Ticks from 627424596000000000 up to 627581844000000000 end here with 6 hours.
                return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 627739092000000000L)
            {
                return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 627902388000000000L)
            {
                return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            // This boundary and the next one both yield 5 hours: the threshold list changes only
            // the abbreviation here (ASHT-5 to ASHST-5), so the local time is continuous across
            // it.
            if (ticks < 628059636000000000L)
            {
                return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 628216920000000000L)
            {
                return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
            }
            // Between 628216920000000000 and 628313688000000000 the offset is 4 hours in two
            // periods that differ only by abbreviation (ASHT-4, then TMT-4).
            if (ticks < 628241040000000000L)
            {
                return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 628313688000000000L)
            {
                return new DateTime(ticks + 144000000000L, DateTimeKind.Unspecified);
            }
            // Every instant from 628313688000000000 onward, however late, gets 5 hours; there are
            // no later boundaries.
            return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
        }
        /// <summary>
        /// Treats the input ticks as wall-clock time in this zone, whatever their Kind, and
        /// subtracts the offset in force at that wall time. The local boundaries are the UTC
        /// boundaries shifted by an offset, so they are not evenly matched with the tests in
        /// UtcToLocal. Where the wall clock jumps forward, the skipped local times keep the old
        /// offset. Where it falls back, the repeated hour gets two consecutive branches that both
        /// use the earlier, larger offset.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            var ticks = local.Ticks;
            // The outer splits divide the local boundaries into three nested blocks plus a flat
            // tail, so every input takes only a few comparisons.
            if (ticks < 625694076000000000L)
            {
                if (ticks < 606944451880000000L)
                {
                    // Only the LMT branch clamps at zero: a wall time below 140120000000 ticks
                    // would otherwise give negative ticks, which the DateTime constructor rejects,
                    // so such inputs map to tick 0 instead.
                    return new DateTime(Math.Max(ticks - 140120000000L, 0L), DateTimeKind.Utc);
                }
                // This boundary is the UTC boundary 606944307880000000 plus the new 4 hour offset,
                // not the old LMT offset. Local times in the 388 second gap between the two
                // therefore still subtract the LMT offset.
                if (ticks < 608880708000000000L)
                {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
                }
                // Jump-forward example: local 624905300000000000 lies in the hour that 5→6 skips,
                // passes this test and subtracts 5 hours to give 624905120000000000. UtcToLocal
                // maps that back with 6 hours, to 624905336000000000, one hour later than the
                // input.
                if (ticks < 624905316000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                // From 625063356000000000 (UTC boundary plus 5 hours) to 625063392000000000 (plus
                // 6 hours) is the repeated hour. The two tests split it so the next branch handles
                // exactly that hour.
                if (ticks < 625063356000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                // Falls back inside the repeated hour: 625063370000000000 subtracts 6 hours to
                // 625063154000000000, which is before the UTC boundary 625063176000000000. So the
                // first of the two occurrences is chosen, matching the order of the offsets in the
                // local threshold entries.
                if (ticks < 625063392000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625220676000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625378716000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625378752000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625536036000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                // Local ticks from 625536036000000000 up to the outer split are in a 6 hour
                // period.
                return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626638572000000000L)
            {
                // The repeated hour that straddles the outer split is finished here with the same
                // 6 hour offset as the branch just before the split.
                if (ticks < 625694112000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625852260000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626009544000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                // Same one-hour overlap pattern as above: the pair of tests covers the repeated
                // hour, and both branches choose 6 hours.
                if (ticks < 626009580000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626166828000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626324040000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626324076000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626481324000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627739308000000000L)
            {
                if (ticks < 626795820000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626953032000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626953068000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627110316000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627267528000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627267564000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627424812000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627582024000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627582060000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                // Ticks from 627582060000000000 up to 627739308000000000 are in a 5 hour period.
                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627902568000000000L)
            {
                return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            // Last repeated hour with two 6 hour branches, from 627902568000000000 to
            // 627902604000000000.
            if (ticks < 627902604000000000L)
            {
                return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 628059816000000000L)
            {
                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
            }
            // These three branches all subtract 5 hours. They follow the local thresholds for the
            // ASHT-5 to ASHST-5 renaming and the 5→4 fall-back, whose extra hour
            // (628217064000000000 to 628217100000000000) keeps the earlier 5 hour offset.
            if (ticks < 628217064000000000L)
            {
                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
            }
            if (ticks < 628217100000000000L)
            {
                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
            }
            // The two 4 hour periods, separated by the ASHT-4 to TMT-4 renaming, use the same
            // subtraction.
            if (ticks < 628241184000000000L)
            {
                return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
            }
            if (ticks < 628313868000000000L)
            {
                return new DateTime(ticks - 144000000000L, DateTimeKind.Utc);
            }
            // Every local time from 628313868000000000 on subtracts 5 hours.
            return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
        }
        /// <summary>
        /// Returns, as a UTC DateTime, the first boundary strictly after the given instant at which
        /// the offset actually changes. The boundary list matches UtcToLocal's, minus the two
        /// boundaries where only the abbreviation changes. The result is always of Kind Utc, even
        /// when the input was local.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, Local included, is taken as this zone's wall clock and
            // converted through LocalToUtc first. A machine-local DateTime is therefore not
            // converted using the machine's own zone.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // Because the boundaries are exclusive ends, an input exactly on a boundary gets the
            // following boundary, never itself.
            var ticks = current.Ticks;
            if (ticks < 626009364000000000L)
            {
                if (ticks < 606944307880000000L)
                {
                    return new DateTime(606944307880000000L, DateTimeKind.Utc);
                }
                if (ticks < 608880528000000000L)
                {
                    return new DateTime(608880528000000000L, DateTimeKind.Utc);
                }
                if (ticks < 624905100000000000L)
                {
                    return new DateTime(624905100000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625063176000000000L)
                {
                    return new DateTime(625063176000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625220460000000000L)
                {
                    return new DateTime(625220460000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625378536000000000L)
                {
                    return new DateTime(625378536000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625535820000000000L)
                {
                    return new DateTime(625535820000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625693896000000000L)
                {
                    return new DateTime(625693896000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625852044000000000L)
                {
                    return new DateTime(625852044000000000L, DateTimeKind.Utc);
                }
                return new DateTime(626009364000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627581844000000000L)
            {
                if (ticks < 626166612000000000L)
                {
                    return new DateTime(626166612000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626323860000000000L)
                {
                    return new DateTime(626323860000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626481108000000000L)
                {
                    return new DateTime(626481108000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626638356000000000L)
                {
                    return new DateTime(626638356000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626795604000000000L)
                {
                    return new DateTime(626795604000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626952852000000000L)
                {
                    return new DateTime(626952852000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627110100000000000L)
                {
                    return new DateTime(627110100000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627267348000000000L)
                {
                    return new DateTime(627267348000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627424596000000000L)
                {
                    return new DateTime(627424596000000000L, DateTimeKind.Utc);
                }
                return new DateTime(627581844000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627739092000000000L)
            {
                return new DateTime(627739092000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627902388000000000L)
            {
                return new DateTime(627902388000000000L, DateTimeKind.Utc);
            }
            // 628059636000000000 and 628241040000000000 are left out here: at those instants
            // UtcToLocal keeps the same offset on both sides, so they are not changes.
            if (ticks < 628216920000000000L)
            {
                return new DateTime(628216920000000000L, DateTimeKind.Utc);
            }
            if (ticks < 628313688000000000L)
            {
                return new DateTime(628313688000000000L, DateTimeKind.Utc);
            }
            // Any instant at or after 628313688000000000 gets this constant, which is the tick
            // form of the last UTC threshold value, 6216807600 seconds.
            return new DateTime(642814956000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Double-checked lazy creation: the unlocked test skips the lock once the list exists. The
        /// second test inside the lock keeps a racing caller from building the list again after
        /// another thread assigned it.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (this._utcThresholds == null)
            {
                lock (this._lockUtcObj)
                {
                    if (this._utcThresholds == null)
                    {
                        this._utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            return this._utcThresholds;
        }

        /// <summary>
        /// Builds 27 UTC entries in time order. Each pairs one offset (seconds east of UTC plus
        /// abbreviation) with the UTC second at which that offset ends. Consecutive entries may
        /// share an offset and differ only in abbreviation.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var utcThresholds = new List<ITimeZoneThreshold>();
            // A fresh list is created before each entry, so no two thresholds share an offsets
            // list.
            var offsets = new List<ITimeZoneOffset>();
            // 14012 seconds is the same value that UtcToLocal and LocalToUtc apply as 140120000000
            // ticks before the first boundary.
            offsets.Add(new TimeZoneOffset(14012, "LMT"));
            // 2629742788 × 10^7 + 580646880000000000 = 606944307880000000, the first boundary in
            // UtcToLocal.
            ITimeZoneThreshold utcT0 = new TimeZoneThreshold(2629742788, offsets);
            utcThresholds.Add(utcT0);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "ASHT-4"));
            var utcT1 = new TimeZoneThreshold(2823364800, offsets);
            utcThresholds.Add(utcT1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var utcT2 = new TimeZoneThreshold(4425822000, offsets);
            utcThresholds.Add(utcT2);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var utcT3 = new TimeZoneThreshold(4441629600, offsets);
            utcThresholds.Add(utcT3);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var utcT4 = new TimeZoneThreshold(4457358000, offsets);
            utcThresholds.Add(utcT4);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var utcT5 = new TimeZoneThreshold(4473165600, offsets);
            utcThresholds.Add(utcT5);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var utcT6 = new TimeZoneThreshold(4488894000, offsets);
            utcThresholds.Add(utcT6);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var utcT7 = new TimeZoneThreshold(4504701600, offsets);
            utcThresholds.Add(utcT7);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var utcT8 = new TimeZoneThreshold(4520516400, offsets);
            utcThresholds.Add(utcT8);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var utcT9 = new TimeZoneThreshold(4536248400, offsets);
            utcThresholds.Add(utcT9);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var utcT10 = new TimeZoneThreshold(4551973200, offsets);
            utcThresholds.Add(utcT10);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var utcT11 = new TimeZoneThreshold(4567698000, offsets);
            utcThresholds.Add(utcT11);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var utcT12 = new TimeZoneThreshold(4583422800, offsets);
            utcThresholds.Add(utcT12);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var utcT13 = new TimeZoneThreshold(4599147600, offsets);
            utcThresholds.Add(utcT13);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var utcT14 = new TimeZoneThreshold(4614872400, offsets);
            utcThresholds.Add(utcT14);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var utcT15 = new TimeZoneThreshold(4630597200, offsets);
            utcThresholds.Add(utcT15);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var utcT16 = new TimeZoneThreshold(4646322000, offsets);
            utcThresholds.Add(utcT16);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var utcT17 = new TimeZoneThreshold(4662046800, offsets);
            utcThresholds.Add(utcT17);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var utcT18 = new TimeZoneThreshold(4677771600, offsets);
            utcThresholds.Add(utcT18);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var utcT19 = new TimeZoneThreshold(4693496400, offsets);
            utcThresholds.Add(utcT19);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var utcT20 = new TimeZoneThreshold(4709221200, offsets);
            utcThresholds.Add(utcT20);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var utcT21 = new TimeZoneThreshold(4725550800, offsets);
            utcThresholds.Add(utcT21);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var utcT22 = new TimeZoneThreshold(4741275600, offsets);
            utcThresholds.Add(utcT22);
            offsets = new List<ITimeZoneOffset>();
            // Same 18000 second offset as the previous entry under a different abbreviation. This
            // is the boundary GetNextDSTChange leaves out.
            offsets.Add(new TimeZoneOffset(18000, "ASHST-5"));
            var utcT23 = new TimeZoneThreshold(4757004000, offsets);
            utcThresholds.Add(utcT23);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "ASHT-4"));
            var utcT24 = new TimeZoneThreshold(4759416000, offsets);
            utcThresholds.Add(utcT24);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TMT-4"));
            var utcT25 = new TimeZoneThreshold(4766680800, offsets);
            utcThresholds.Add(utcT25);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TMT-5"));
            var utcT26 = new TimeZoneThreshold(6216807600, offsets);
            utcThresholds.Add(utcT26);
            // The list is wrapped read-only before being cached and shared with every caller.
            return new ReadOnlyCollection<ITimeZoneThreshold>(utcThresholds);
        }

        /// <summary>
        /// Same double-checked lazy pattern as GetUtcThresholds, but guarded by its own lock object
        /// and field.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (this._localThresholds == null)
            {
                lock (this._lockLocalObj)
                {
                    if (this._localThresholds == null)
                    {
                        this._localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return this._localThresholds;
        }

        /// <summary>
        /// Builds 38 entries in local wall-clock seconds. A local end is the UTC end plus the
        /// offset that follows. For a fall-back, an extra entry covers the repeated hour and lists
        /// both candidate offsets, larger one first. For example, localT0 is 2629742788 + 14400 =
        /// 2629757188.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var localThresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14012, "LMT"));
            // Uses the following ASHT-4 offset, not LMT, so the 388 skipped local seconds still
            // belong to the LMT entry, as they do in LocalToUtc.
            ITimeZoneThreshold localT0 = new TimeZoneThreshold(2629757188, offsets);
            localThresholds.Add(localT0);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "ASHT-4"));
            var localT1 = new TimeZoneThreshold(2823382800, offsets);
            localThresholds.Add(localT1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT2 = new TimeZoneThreshold(4425843600, offsets);
            localThresholds.Add(localT2);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            // For the 6→5 fall-back, ASHST-6 ends at UTC end 4441629600 + 18000 = 4441647600. The
            // next entry covers the repeated hour up to 4441629600 + 21600 = 4441651200.
            var localT3 = new TimeZoneThreshold(4441647600, offsets);
            localThresholds.Add(localT3);
            offsets = new List<ITimeZoneOffset>();
            // Two offsets mark the hour as ambiguous; listing ASHST-6 first matches LocalToUtc,
            // which subtracts 6 hours there.
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT4 = new TimeZoneThreshold(4441651200, offsets);
            localThresholds.Add(localT4);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT5 = new TimeZoneThreshold(4457379600, offsets);
            localThresholds.Add(localT5);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var localT6 = new TimeZoneThreshold(4473183600, offsets);
            localThresholds.Add(localT6);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT7 = new TimeZoneThreshold(4473187200, offsets);
            localThresholds.Add(localT7);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT8 = new TimeZoneThreshold(4488915600, offsets);
            localThresholds.Add(localT8);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var localT9 = new TimeZoneThreshold(4504719600, offsets);
            localThresholds.Add(localT9);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT10 = new TimeZoneThreshold(4504723200, offsets);
            localThresholds.Add(localT10);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT11 = new TimeZoneThreshold(4520538000, offsets);
            localThresholds.Add(localT11);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var localT12 = new TimeZoneThreshold(4536266400, offsets);
            localThresholds.Add(localT12);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT13 = new TimeZoneThreshold(4536270000, offsets);
            localThresholds.Add(localT13);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT14 = new TimeZoneThreshold(4551994800, offsets);
            localThresholds.Add(localT14);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var localT15 = new TimeZoneThreshold(4567716000, offsets);
            localThresholds.Add(localT15);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT16 = new TimeZoneThreshold(4567719600, offsets);
            localThresholds.Add(localT16);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT17 = new TimeZoneThreshold(4583444400, offsets);
            localThresholds.Add(localT17);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var localT18 = new TimeZoneThreshold(4599165600, offsets);
            localThresholds.Add(localT18);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT19 = new TimeZoneThreshold(4599169200, offsets);
            localThresholds.Add(localT19);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT20 = new TimeZoneThreshold(4614894000, offsets);
            localThresholds.Add(localT20);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var localT21 = new TimeZoneThreshold(4630615200, offsets);
            localThresholds.Add(localT21);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT22 = new TimeZoneThreshold(4630618800, offsets);
            localThresholds.Add(localT22);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT23 = new TimeZoneThreshold(4646343600, offsets);
            localThresholds.Add(localT23);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var localT24 = new TimeZoneThreshold(4662064800, offsets);
            localThresholds.Add(localT24);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT25 = new TimeZoneThreshold(4662068400, offsets);
            localThresholds.Add(localT25);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT26 = new TimeZoneThreshold(4677793200, offsets);
            localThresholds.Add(localT26);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var localT27 = new TimeZoneThreshold(4693514400, offsets);
            localThresholds.Add(localT27);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT28 = new TimeZoneThreshold(4693518000, offsets);
            localThresholds.Add(localT28);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT29 = new TimeZoneThreshold(4709242800, offsets);
            localThresholds.Add(localT29);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            var localT30 = new TimeZoneThreshold(4725568800, offsets);
            localThresholds.Add(localT30);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "ASHST-6"));
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT31 = new TimeZoneThreshold(4725572400, offsets);
            localThresholds.Add(localT31);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHT-5"));
            var localT32 = new TimeZoneThreshold(4741293600, offsets);
            localThresholds.Add(localT32);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "ASHST-5"));
            // A single offset: the change that ends here is only a renaming, so no wall-clock hour
            // repeats.
            var localT33 = new TimeZoneThreshold(4757018400, offsets);
            localThresholds.Add(localT33);
            offsets = new List<ITimeZoneOffset>();
            // Covers the hour repeated by the 5→4 fall-back: 4757004000 + 14400 = 4757018400 to
            // 4757004000 + 18000 = 4757022000, with the 5 hour offset first.
            offsets.Add(new TimeZoneOffset(18000, "ASHST-5"));
            offsets.Add(new TimeZoneOffset(14400, "ASHT-4"));
            var localT34 = new TimeZoneThreshold(4757022000, offsets);
            localThresholds.Add(localT34);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "ASHT-4"));
            var localT35 = new TimeZoneThreshold(4759430400, offsets);
            localThresholds.Add(localT35);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TMT-4"));
            var localT36 = new TimeZoneThreshold(4766698800, offsets);
            localThresholds.Add(localT36);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TMT-5"));
            var localT37 = new TimeZoneThreshold(6216825600, offsets);
            localThresholds.Add(localT37);
            // Returned read-only; GetLocalThresholds caches it in the field.
            return new ReadOnlyCollection<ITimeZoneThreshold>(localThresholds);
        }

        /// <summary>
        /// Lazily creates one info object per converter under its own lock, using the same double
        /// check as the two list getters.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (this._infoObj == null)
                {
                    lock (this._lockInfoObj)
                    {
                        if (this._infoObj == null)
                        {
                            // The info object receives this instance as its provider.
                            this._infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
