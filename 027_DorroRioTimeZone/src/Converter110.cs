/*
 * Converts instants between UTC and one fixed zone's local clock by comparing raw DateTime ticks
 * against hard-coded ascending boundaries, and reports the next UTC instant at which the zone's
 * offset changes. The three ITimeConverter methods share no state: each runs its own nested
 * if-chain, first narrowing to a group of about ten boundaries and then testing them in order. The
 * same transitions are also exposed as two lazily built, cached read-only threshold lists, one in
 * UTC seconds and one in local seconds, each entry carrying the offset or offsets in effect before
 * it. Changing a transition means changing all five tables consistently.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// The only instance state is the three lock objects and the three lazily filled caches; the
    /// conversion methods read none of it, so they can be called from any thread without
    /// coordination. All interface members are implemented explicitly, so callers reach them
    /// through ITimeConverter or ITimeZoneThresholdInfoProvider, not through the class type.
    /// </summary>
    internal sealed class Converter110 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Fixed identifier with no backing field, so every instance reports the same id; the
        /// conversion rules live entirely in the tick constants below, not in this value.
        /// </summary>
        public string TimeZoneId
        {
            get { return "110"; }
        }

        /// <summary>
        /// Fixed zone name; none of the conversion or threshold code below reads it, so changing it
        /// alters no computed result.
        /// </summary>
        public string TimeZoneName
        {
            get { return "Asia/Bishkek"; }
        }

        /// <summary>
        /// Converts the given datetime (assuming it is in UTC timezone) to 110 (Asia/Bishkek) local time.
        /// </summary>
        /// <param name="utc">The datetime in UTC</param>
        /// <returns>The datetime in 110 (Asia/Bishkek) local time.</returns>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only Ticks is read and Kind is ignored, so a value marked Local or Unspecified is
            // still treated as a UTC instant. The result is marked Unspecified rather than Local,
            // because it is this zone's wall clock, not the machine's.
            var ticks = utc.Ticks;
            // Boundaries are UTC ticks in ascending order, and every test is strict less-than, so
            // an input exactly on a boundary already gets the offset that follows it. The outer
            // test picks a group of about ten boundaries and the inner chain finds the first one
            // above the input. Example: 625000000000000000 passes this test, fails the tests
            // against 606944268960000000, 608880492000000000 and 624905064000000000, passes the
            // one against 625063140000000000 and returns 625000000000000000 + 252000000000 =
            // 625000252000000000.
            if (ticks < 626009328000000000L)
            {
                // Earliest interval; any tick count down to zero lands here, so no input falls
                // below the table.
                if (ticks < 606944268960000000L)
                {
                    // 179040000000 ticks at 10,000,000 ticks per second is 17904 seconds (4 h 58
                    // min 24 s), the same value as the "LMT" offset at the head of both threshold
                    // lists.
                    return new DateTime(ticks + 179040000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 608880492000000000L)
                {
                    // 180000000000 ticks is 18000 seconds, or 5 hours, matching the 18000 offset
                    // in the second threshold entry.
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 624905064000000000L)
                {
                    // 216000000000 ticks is 6 hours (21600 seconds); from here the offset
                    // alternates between this and 7 hours.
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625063140000000000L)
                {
                    // 252000000000 ticks is 7 hours (25200 seconds); these intervals pair with the
                    // 25200 entries in the UTC threshold list.
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625220424000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625378500000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625535784000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625693860000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 625852008000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                // Everything from 625852008000000000 up to the outer limit of 626009328000000000
                // gets 7 hours.
                return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            // Second group, still alternating 6 and 7 hours, with each boundary a UTC instant
            // where the offset changes.
            if (ticks < 627581808000000000L)
            {
                if (ticks < 626166576000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 626323824000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 626481072000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 626638320000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 626795568000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 626952816000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 627110064000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 627267312000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 627424560000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                // Upper end of this group, from 627424560000000000 to 627581808000000000, is a
                // 7-hour interval.
                return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            // Third group; inside it the zone drops from a 6/7-hour pattern to a 5/6-hour one.
            if (ticks < 629160264000000000L)
            {
                if (ticks < 627739056000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 627902352000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
                }
                // The intervals on either side of 628059600000000000 both add 6 hours: only the
                // abbreviation changes there (FRUT-6 to FRUST-6 in the threshold lists), which is
                // why GetNextDSTChange does not return this tick.
                if (ticks < 628059600000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 628191792000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                // From 628191792000000000 the offset falls to 5 hours, matching the KGT-5 entries,
                // and then alternates between 5 and 6 hours.
                if (ticks < 628386156000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 628531272000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 628700652000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 628845768000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 629015148000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                // Upper end of this group, from 629015148000000000 to 629160264000000000, is a
                // 6-hour interval.
                return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            // Fourth group, alternating 5 and 6 hours with boundaries that no longer fall on whole
            // hours of ticks.
            if (ticks < 630769122000000000L)
            {
                if (ticks < 629329644000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 629474760000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 629644140000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 629795304000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 629952678000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 630134082000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 630267174000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 630448578000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 630581670000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                // Upper end of this group, from 630581670000000000 to 630769122000000000, is a
                // 6-hour interval.
                return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            // Fifth group, the same 5/6-hour alternation.
            if (ticks < 632347650000000000L)
            {
                if (ticks < 630896166000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631083618000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631210662000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631398114000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631531206000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631712610000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631845702000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 632027106000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 632160198000000000L)
                {
                    return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
                }
                // Upper end of this group, from 632160198000000000 to 632347650000000000, is a
                // 6-hour interval.
                return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            // Final change: from 632347650000000000 to 632474694000000000 the offset is 5 hours.
            if (ticks < 632474694000000000L)
            {
                return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
            }
            // Every later instant gets a fixed 6 hours. An input within 6 hours of
            // DateTime.MaxValue makes the DateTime constructor throw ArgumentOutOfRangeException,
            // because the sum exceeds the largest valid tick count.
            return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Converts the given datetime (assuming it is in 110 (Asia/Bishkek) local time) to UTC.
        /// </summary>
        /// <param name="local">The datetime in 110 (Asia/Bishkek) local time.</param>
        /// <returns>The datetime in UTC.</returns>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // As in UtcToLocal only Ticks is read, so the input's Kind is ignored and any value is
            // taken as this zone's wall clock; the result is always marked Utc.
            var ticks = local.Ticks;
            // Boundaries here are local ticks derived from the UTC boundaries: each UTC boundary
            // plus the offset that follows it, and, for each change to a smaller offset, a second
            // boundary at that UTC boundary plus the earlier offset. Example: the 7-to-6-hour
            // change at UTC 625063140000000000 yields 625063140000000000 + 216000000000 =
            // 625063356000000000 and 625063140000000000 + 252000000000 = 625063392000000000.
            if (ticks < 625694076000000000L)
            {
                // 606944268960000000 + 180000000000 = 606944448960000000: the first UTC boundary
                // plus the 5-hour offset that follows it. Local times between the first boundary
                // plus 17904 seconds and this value never occur on the clock and are converted
                // with the earlier offset.
                if (ticks < 606944448960000000L)
                {
                    // Math.Max keeps the tick count at zero or above for inputs under 179040000000
                    // ticks. Example: 100000000000 - 179040000000 is negative, so the result is
                    // tick 0, DateTime.MinValue marked Utc. Every later branch only sees inputs
                    // large enough that the subtraction stays positive.
                    return new DateTime(Math.Max(ticks - 179040000000L, 0L), DateTimeKind.Utc);
                }
                // 608880492000000000 + 216000000000 = 608880708000000000, the second UTC boundary
                // plus the 6-hour offset that follows it.
                if (ticks < 608880708000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                // Forward change at UTC 624905064000000000 from 6 to 7 hours. Local times from
                // 624905280000000000 up to 624905316000000000 never appear on the clock; they fall
                // in this branch and use 6 hours. Example: 624905300000000000 gives UTC
                // 624905084000000000, which UtcToLocal maps back to 624905336000000000, one hour
                // later than the input.
                if (ticks < 624905316000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                // Up to 625063356000000000 (the UTC boundary plus the later 6-hour offset) the
                // local time is unique and uses 7 hours.
                if (ticks < 625063356000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                // Local times from 625063356000000000 up to 625063392000000000 occur twice, once
                // before and once after the UTC change. Both branches subtract 7 hours, so the
                // earlier UTC instant is chosen. Example: 625063370000000000 gives
                // 625063118000000000, just before the change; 6 hours would give
                // 625063154000000000. The separate test keeps this table aligned with the
                // two-offset entries in the local threshold list.
                if (ticks < 625063392000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                // After the repeated hour the 6-hour offset applies until the next forward change,
                // whose local boundary is 625220424000000000 + 252000000000 = 625220676000000000.
                if (ticks < 625220676000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625378716000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                // Another repeated hour, resolved like the earlier one by taking the 7-hour offset
                // and so the earlier UTC instant.
                if (ticks < 625378752000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625536036000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                // Everything from 625536036000000000 up to the outer limit of 625694076000000000
                // is on 7 hours.
                return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            // Second group of local boundaries. Its split points differ from those in UtcToLocal
            // because each repeated hour adds a boundary here.
            if (ticks < 626638572000000000L)
            {
                // 625693860000000000 + 252000000000 = 625694112000000000 closes the repeated hour
                // that began at the outer boundary 625693860000000000 + 216000000000.
                if (ticks < 625694112000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625852260000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626009544000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                // Repeated hour after the UTC change at 626009328000000000, still resolved with 7
                // hours.
                if (ticks < 626009580000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626166828000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626324040000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626324076000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626481324000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                // Everything from 626481324000000000 up to the outer limit of 626638572000000000
                // is on 7 hours.
                return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            // Third group, continuing the 6/7-hour pairs: a one-boundary gap after each forward
            // change and a two-boundary repeated hour after each backward change.
            if (ticks < 627739308000000000L)
            {
                if (ticks < 626795820000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626953032000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626953068000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627110316000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627267528000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627267564000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627424812000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627582024000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                // Last repeated hour of the 6/7-hour period; from 627582060000000000 to
                // 627739308000000000 the offset is 6 hours.
                if (ticks < 627582060000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            // Fourth group, covering the label-only boundary and the switch to the 5/6-hour
            // pattern.
            if (ticks < 628845948000000000L)
            {
                if (ticks < 627902568000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627902604000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
                }
                if (ticks < 628059816000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                // The UTC boundary 628059600000000000 changes only the abbreviation, so no local
                // boundary is needed for it; both sides use 6 hours and the chain moves on to the
                // next real change.
                if (ticks < 628191972000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                // Change from 6 to 5 hours at UTC 628191792000000000: local 628191972000000000
                // (plus 5 hours) to 628192008000000000 (plus 6 hours) is a repeated hour, resolved
                // with the earlier 6-hour offset.
                if (ticks < 628192008000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                // Five hours apply until 628386156000000000 + 216000000000 = 628386372000000000,
                // the local boundary of the next forward change.
                if (ticks < 628386372000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 628531452000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 628531488000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 628700868000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                // From 628700868000000000 to the outer limit of 628845948000000000 the offset is 6
                // hours.
                return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            // Fifth group of local boundaries; the repeated hours now take 6 hours and the gaps
            // take 5 hours.
            if (ticks < 629795520000000000L)
            {
                if (ticks < 628845984000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 629015364000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 629160444000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 629160480000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 629329860000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 629474940000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 629474976000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 629644356000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                // From 629644356000000000 to the outer limit of 629795520000000000 the offset is 6
                // hours.
                return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            // Sixth group; from here the UTC boundaries fall on half hours, so the derived local
            // boundaries do too.
            if (ticks < 630896382000000000L)
            {
                if (ticks < 629952894000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 630134262000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 630134298000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 630267390000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 630448758000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 630448794000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 630581886000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 630769302000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 630769338000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                // From 630769338000000000 to the outer limit of 630896382000000000 the offset is 5
                // hours.
                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
            }
            // Seventh group, with the same pattern: 6 hours before and through each repeated hour,
            // 5 hours after it.
            if (ticks < 632027286000000000L)
            {
                if (ticks < 631083798000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 631083834000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 631210878000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 631398294000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 631398330000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 631531422000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                if (ticks < 631712790000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 631712826000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
                }
                if (ticks < 631845918000000000L)
                {
                    return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
                }
                // From 631845918000000000 to the outer limit of 632027286000000000 the offset is 6
                // hours.
                return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            // Tail of the table, tested in plain order: the last repeated hour ends at
            // 632027106000000000 + 216000000000 = 632027322000000000.
            if (ticks < 632027322000000000L)
            {
                return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            // 632160198000000000 + 216000000000 = 632160414000000000: the forward change to 6
            // hours.
            if (ticks < 632160414000000000L)
            {
                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
            }
            if (ticks < 632347830000000000L)
            {
                return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            // The final repeated hour, from 632347830000000000 to 632347866000000000, resolved
            // with 6 hours.
            if (ticks < 632347866000000000L)
            {
                return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            // Last forward change: 632474694000000000 + 216000000000 = 632474910000000000; at and
            // after this local tick a fixed 6 hours is subtracted.
            if (ticks < 632474910000000000L)
            {
                return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
            }
            // A result below zero ticks is clamped to DateTime.MinValue.
            return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Gets the next time on or after the given reference time (which is in UTC) that a DST change occurs in 110 (Asia/Bishkek) time zone.
        /// </summary>
        /// <param name="current">The reference time in UTC.</param>
        /// <returns>The next time on or after the reference time that a DST change occurs in 110 (Asia/Bishkek) local time</returns>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Local, is taken as this zone's wall clock, not
            // the machine's, and converted through LocalToUtc, so a repeated hour resolves to its
            // earlier instant and a skipped hour uses the earlier offset.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // The boundaries are the UTC boundaries of UtcToLocal, except the label-only tick
            // 628059600000000000. The tests are strict less-than, so an input exactly on a
            // boundary gets the following one. Example: 625063140000000000 fails the test against
            // itself and returns 625220424000000000.
            var ticks = current.Ticks;
            // The outer split points here differ from those in UtcToLocal, so a boundary edit must
            // be placed separately in each chain.
            if (ticks < 626009328000000000L)
            {
                if (ticks < 606944268960000000L)
                {
                    // Before the first boundary the answer is that boundary itself, the end of the
                    // 17904-second interval.
                    return new DateTime(606944268960000000L, DateTimeKind.Utc);
                }
                if (ticks < 608880492000000000L)
                {
                    return new DateTime(608880492000000000L, DateTimeKind.Utc);
                }
                if (ticks < 624905064000000000L)
                {
                    return new DateTime(624905064000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625063140000000000L)
                {
                    return new DateTime(625063140000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625220424000000000L)
                {
                    return new DateTime(625220424000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625378500000000000L)
                {
                    return new DateTime(625378500000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625535784000000000L)
                {
                    return new DateTime(625535784000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625693860000000000L)
                {
                    return new DateTime(625693860000000000L, DateTimeKind.Utc);
                }
                if (ticks < 625852008000000000L)
                {
                    return new DateTime(625852008000000000L, DateTimeKind.Utc);
                }
                // Inputs from 625852008000000000 up to the outer limit get the outer limit,
                // 626009328000000000.
                return new DateTime(626009328000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627581808000000000L)
            {
                if (ticks < 626166576000000000L)
                {
                    return new DateTime(626166576000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626323824000000000L)
                {
                    return new DateTime(626323824000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626481072000000000L)
                {
                    return new DateTime(626481072000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626638320000000000L)
                {
                    return new DateTime(626638320000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626795568000000000L)
                {
                    return new DateTime(626795568000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626952816000000000L)
                {
                    return new DateTime(626952816000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627110064000000000L)
                {
                    return new DateTime(627110064000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627267312000000000L)
                {
                    return new DateTime(627267312000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627424560000000000L)
                {
                    return new DateTime(627424560000000000L, DateTimeKind.Utc);
                }
                // Inputs from 627424560000000000 up to the outer limit get the outer limit,
                // 627581808000000000.
                return new DateTime(627581808000000000L, DateTimeKind.Utc);
            }
            // This group's outer split is at 629329644000000000, one boundary later than the
            // matching group in UtcToLocal.
            if (ticks < 629329644000000000L)
            {
                if (ticks < 627739056000000000L)
                {
                    return new DateTime(627739056000000000L, DateTimeKind.Utc);
                }
                if (ticks < 627902352000000000L)
                {
                    return new DateTime(627902352000000000L, DateTimeKind.Utc);
                }
                // Moves straight from 627902352000000000 to 628191792000000000, so the label-only
                // tick in between is never returned.
                if (ticks < 628191792000000000L)
                {
                    return new DateTime(628191792000000000L, DateTimeKind.Utc);
                }
                if (ticks < 628386156000000000L)
                {
                    return new DateTime(628386156000000000L, DateTimeKind.Utc);
                }
                if (ticks < 628531272000000000L)
                {
                    return new DateTime(628531272000000000L, DateTimeKind.Utc);
                }
                if (ticks < 628700652000000000L)
                {
                    return new DateTime(628700652000000000L, DateTimeKind.Utc);
                }
                if (ticks < 628845768000000000L)
                {
                    return new DateTime(628845768000000000L, DateTimeKind.Utc);
                }
                if (ticks < 629015148000000000L)
                {
                    return new DateTime(629015148000000000L, DateTimeKind.Utc);
                }
                if (ticks < 629160264000000000L)
                {
                    return new DateTime(629160264000000000L, DateTimeKind.Utc);
                }
                // Inputs from 629160264000000000 up to the outer limit get the outer limit,
                // 629329644000000000.
                return new DateTime(629329644000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630896166000000000L)
            {
                if (ticks < 629474760000000000L)
                {
                    return new DateTime(629474760000000000L, DateTimeKind.Utc);
                }
                if (ticks < 629644140000000000L)
                {
                    return new DateTime(629644140000000000L, DateTimeKind.Utc);
                }
                if (ticks < 629795304000000000L)
                {
                    return new DateTime(629795304000000000L, DateTimeKind.Utc);
                }
                if (ticks < 629952678000000000L)
                {
                    return new DateTime(629952678000000000L, DateTimeKind.Utc);
                }
                if (ticks < 630134082000000000L)
                {
                    return new DateTime(630134082000000000L, DateTimeKind.Utc);
                }
                if (ticks < 630267174000000000L)
                {
                    return new DateTime(630267174000000000L, DateTimeKind.Utc);
                }
                if (ticks < 630448578000000000L)
                {
                    return new DateTime(630448578000000000L, DateTimeKind.Utc);
                }
                if (ticks < 630581670000000000L)
                {
                    return new DateTime(630581670000000000L, DateTimeKind.Utc);
                }
                if (ticks < 630769122000000000L)
                {
                    return new DateTime(630769122000000000L, DateTimeKind.Utc);
                }
                // Inputs from 630769122000000000 up to the outer limit get the outer limit,
                // 630896166000000000.
                return new DateTime(630896166000000000L, DateTimeKind.Utc);
            }
            if (ticks < 632474694000000000L)
            {
                if (ticks < 631083618000000000L)
                {
                    return new DateTime(631083618000000000L, DateTimeKind.Utc);
                }
                if (ticks < 631210662000000000L)
                {
                    return new DateTime(631210662000000000L, DateTimeKind.Utc);
                }
                if (ticks < 631398114000000000L)
                {
                    return new DateTime(631398114000000000L, DateTimeKind.Utc);
                }
                if (ticks < 631531206000000000L)
                {
                    return new DateTime(631531206000000000L, DateTimeKind.Utc);
                }
                if (ticks < 631712610000000000L)
                {
                    return new DateTime(631712610000000000L, DateTimeKind.Utc);
                }
                if (ticks < 631845702000000000L)
                {
                    return new DateTime(631845702000000000L, DateTimeKind.Utc);
                }
                if (ticks < 632027106000000000L)
                {
                    return new DateTime(632027106000000000L, DateTimeKind.Utc);
                }
                if (ticks < 632160198000000000L)
                {
                    return new DateTime(632160198000000000L, DateTimeKind.Utc);
                }
                if (ticks < 632347650000000000L)
                {
                    return new DateTime(632347650000000000L, DateTimeKind.Utc);
                }
                // Inputs from 632347650000000000 up to 632474694000000000 get that last offset
                // change.
                return new DateTime(632474694000000000L, DateTimeKind.Utc);
            }
            // Every input at or after the last offset change gets this fixed tick. It equals the
            // final UTC threshold 6216804000 plus 58064688000, times 10,000,000, a point where
            // UtcToLocal shows no change, since it adds 6 hours on both sides.
            return new DateTime(642814920000000000L, DateTimeKind.Utc);
        }

        #region ITimeZoneThresholdInfoProvider

        /// <summary>
        /// for thread safety while lazy loading the UTC and Local thresholds
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// The UTC and local lists have separate locks, so building one never waits for the other;
        /// the info object has a third.
        /// </summary>
        private readonly object _lockLocalObj = new object();

        /// <summary>
        /// for thread safety while lazy loading the ThresholdInfo property
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// memoized UTC thresholds
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// memoized local thresholds
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// memoized field to back ThresholdInfo property
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Gets the UTC time zone threshold information.
        /// </summary>
        /// <returns>A read-only list of <see cref="ITimeZoneThreshold" /> containing UTC time zone threshold information.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Unlocked check so that, once the list is set, later calls return it without taking
            // the lock.
            if (_utcThresholds == null)
            {
                // Only the first callers, while the field is still null, contend for this lock.
                lock (_lockUtcObj)
                {
                    // A thread that waited on the lock sees the list another thread has just
                    // stored and skips the rebuild, so the builder runs once in the normal case.
                    if (_utcThresholds == null)
                    {
                        // The builder is static and returns a new list per call, so the cached
                        // instance is the only one this object hands out.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // Every call after the first returns the same read-only instance, so callers may
            // compare or keep it by reference.
            return _utcThresholds;
        }

        /// <summary>
        /// Initializes the thresholds in UTC time-space.
        /// </summary>
        /// <returns>A read-only list of <see cref="ITimeZoneThreshold" /> containing UTC thresholds.</returns>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Entries run in ascending order. Each value is in seconds: adding 58064688000 and
            // multiplying by 10,000,000 gives the matching boundary in UtcToLocal. Example:
            // 2629738896 + 58064688000 = 60694426896, and 606944268960000000 is UtcToLocal's first
            // boundary. Each entry's offset is the one in effect before its instant, so the first
            // entry holds the 17904-second offset that UtcToLocal applies below that boundary.
            var utcThresholds = new List<ITimeZoneThreshold>();
            // A new offsets list is created for every entry, so no two thresholds receive the same
            // List instance.
            var offsets = new List<ITimeZoneOffset>();
            // Offsets are in seconds: 17904 here matches the 179040000000-tick offset in the
            // conversion methods.
            offsets.Add(new TimeZoneOffset(17904, "LMT"));
            var threshold = new TimeZoneThreshold(2629738896L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // 18000 seconds (5 hours) applies up to 2823361200, which maps to UtcToLocal's second
            // boundary, 608880492000000000.
            offsets.Add(new TimeZoneOffset(18000, "FRUT-5"));
            threshold = new TimeZoneThreshold(2823361200L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Six hours apply up to 4425818400, the first forward change to 7 hours; from here the
            // entries alternate between 25200 and 21600.
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4425818400L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Seven hours apply up to 4441626000, which maps to 625063140000000000, the first
            // backward change in the conversion tables.
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4441626000L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4457354400L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4473162000L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4488890400L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4504698000L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4520512800L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4536244800L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4551969600L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4567694400L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4583419200L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4599144000L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4614868800L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4630593600L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4646318400L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4662043200L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4677768000L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4693492800L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4709217600L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4725547200L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Ends the 6/7-hour alternation at 4741272000 (628059600000000000 in ticks); the next
            // entry keeps 21600 seconds with a different abbreviation.
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4741272000L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Label-only step: this entry has the same 21600-second offset as the one before, so
            // the conversion methods add or subtract 6 hours on both sides of 4741272000.
            offsets.Add(new TimeZoneOffset(21600, "FRUST-6"));
            threshold = new TimeZoneThreshold(4754491200L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // From 4754491200 up to 4773927600 the offset is 18000 seconds (5 hours); the entries
            // now alternate between 18000 and 21600.
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4773927600L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4788439200L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4805377200L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4819888800L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4836826800L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4851338400L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4868276400L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4882788000L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4899726000L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4914842400L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // From 4930579800 the instants fall on half hours, matching the half-hour tick
            // boundaries in the conversion tables.
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4930579800L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4948720200L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4962029400L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4980169800L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4993479000L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(5012224200L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5024928600L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(5043673800L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5056378200L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(5075123400L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5088432600L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(5106573000L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5119882200L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(5138022600L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5151331800L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(5170077000L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5182781400L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // 5194692000 maps to 632474694000000000, the last offset change the conversion methods
            // know.
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(5194692000L, offsets);
            utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Last entry, at 6216804000 (642814920000000000 in ticks), the fixed value
            // GetNextDSTChange returns for late inputs; it keeps the 21600-second offset under a
            // new abbreviation, and no entry follows it.
            offsets.Add(new TimeZoneOffset(21600, "KGT-6"));
            threshold = new TimeZoneThreshold(6216804000L, offsets);
            utcThresholds.Add(threshold);
            // The wrapper allows no Add or Remove, and the inner list is referenced only here, so
            // the cached thresholds cannot be changed through this provider.
            return new ReadOnlyCollection<ITimeZoneThreshold>(utcThresholds);
        }

        /// <summary>
        /// Gets the local time zone threshold information.
        /// </summary>
        /// <returns>A read-only list of <see cref="ITimeZoneThreshold" /> containing local time-zone threshold information.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Same check, lock and recheck sequence as the UTC list, on its own lock object.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                    {
                        // Built at most once per instance, under the lock; later calls skip the
                        // lock.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Initializes the thresholds in local time space.
        /// </summary>
        /// <returns>A read-only list of <see cref="ITimeZoneThreshold" /> containing thresholds in local time space.</returns>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Each value is a UTC threshold plus the offset that follows it, in seconds. A change
            // to a smaller offset also adds an entry one hour later (the threshold plus the
            // earlier offset) listing both offsets, earlier first, to mark the repeated hour.
            // Example: UTC 4441626000 (7 to 6 hours) gives 4441626000 + 21600 = 4441647600 and
            // 4441626000 + 25200 = 4441651200, the pair used for the repeated hour in LocalToUtc.
            var localThresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            // The first value is 2629738896 + 18000 = 2629756896. The 96 local seconds from
            // 2629738896 + 17904 up to it never appear on the clock, so a lookup for them falls in
            // this entry.
            offsets.Add(new TimeZoneOffset(17904, "LMT"));
            var threshold = new TimeZoneThreshold(2629756896L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "FRUT-5"));
            threshold = new TimeZoneThreshold(2823382800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            // Forward change: 4425818400 + 25200 = 4425843600. The hour from 4425818400 + 21600 up
            // to it is skipped on the clock and falls in this entry, as LocalToUtc does with its
            // 6-hour branch.
            threshold = new TimeZoneThreshold(4425843600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            // Local times before 4441647600 are unique and map with 7 hours only.
            threshold = new TimeZoneThreshold(4441647600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            // Local times from 4441647600 up to 4441651200 occur twice; both offsets are listed,
            // the 25200-second one first, the order in which they occurred.
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4441651200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // After the repeated hour, 6 hours apply until the next forward change, local
            // 4473162000 + 25200 = 4473183600.
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4457379600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4473183600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4473187200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4488915600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4504719600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4504723200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4520538000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4536266400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4536270000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4551994800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4567716000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4567719600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4583444400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4599165600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4599169200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4614894000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4630615200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4630618800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4646343600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4662064800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4662068400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4677793200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4693514400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4693518000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4709242800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            threshold = new TimeZoneThreshold(4725568800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "FRUST-7"));
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            threshold = new TimeZoneThreshold(4725572400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUT-6"));
            // 4741272000 + 21600 = 4741293600: the label-only change adds no repeated hour,
            // because the offset stays the same.
            threshold = new TimeZoneThreshold(4741293600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUST-6"));
            // 4754491200 + 18000 = 4754509200 ends the unique stretch before the change from 6 to
            // 5 hours.
            threshold = new TimeZoneThreshold(4754509200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "FRUST-6"));
            // Repeated hour from 4754509200 to 4754512800, with the 6-hour offset first, matching
            // LocalToUtc's choice of the earlier instant.
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4754512800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // From here the entries follow the 5/6-hour pattern: one entry per forward change and
            // a pair per backward change.
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4773949200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4788457200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4788460800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4805398800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4819906800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4819910400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4836848400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4851356400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4851360000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4868298000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4882806000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4882809600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4899747600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4914860400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4914864000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            // Half-hour values begin here, mirroring the half-hour UTC thresholds.
            threshold = new TimeZoneThreshold(4930601400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4948738200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4948741800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4962051000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(4980187800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4980191400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(4993500600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(5012242200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5012245800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5024950200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(5043691800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5043695400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5056399800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(5075141400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5075145000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5088454200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(5106591000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5106594600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5119903800L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(5138040600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5138044200L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5151353400L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            threshold = new TimeZoneThreshold(5170095000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5170098600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "KGT-5"));
            threshold = new TimeZoneThreshold(5182803000L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGST-6"));
            // 5194692000 + 21600 = 5194713600 is the local boundary of the last offset change.
            threshold = new TimeZoneThreshold(5194713600L, offsets);
            localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "KGT-6"));
            // 6216804000 + 21600 = 6216825600; the offset is the same on both sides, so no
            // repeated hour follows it.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            localThresholds.Add(threshold);
            // Read-only wrapper over a list referenced nowhere else, so the cached local
            // thresholds cannot be changed through this provider.
            return new ReadOnlyCollection<ITimeZoneThreshold>(localThresholds);
        }

        /// <summary>
        /// Gets the <see cref="TimeZoneThresholdInfo" /> which contains time zone threshold information.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Same lazy pattern as the threshold lists: an unlocked check, then a recheck
                // under _lockInfoObj, so one info object is normally built and then reused.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            // The provider passes itself in, so the info object is tied to this
                            // instance and its cached threshold lists.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                // After the first call every caller receives the same instance.
                return _infoObj;
            }
        }
        #endregion
    }
}
