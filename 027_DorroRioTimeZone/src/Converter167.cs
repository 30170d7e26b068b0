/*
 * Converts instants between UTC and one zone's wall-clock time via literal tick bounds, and
 * exposes those bounds as two lazily built threshold lists. UtcToLocal and LocalToUtc each walk an
 * ascending chain of tick comparisons to pick the offset for the input's range, then add or
 * subtract it; GetNextDSTChange sends non-UTC input through LocalToUtc and walks a similar chain
 * to return the next bound where the offset changes. The UTC list, the local list and the info
 * object are each built on first request under their own lock and then cached. Chains and lists
 * share these bounds in different units, so an edit to one must be mirrored in the others.
 */
namespace DorroRio.TimeZone
{
    using DorroRio;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Implements both interfaces explicitly, so every member except TimeZoneId and TimeZoneName is
    /// reachable only through an ITimeConverter or ITimeZoneThresholdInfoProvider reference. No
    /// zone data is held in fields: all conversion bounds are literals inside the methods, and the
    /// instance state exists only to memoize the two threshold lists and the info object. The
    /// caches are per instance, so two instances each build their own lists on first use.
    /// </summary>
    internal sealed class Converter167 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Cache for the UTC threshold list. It is null until GetUtcThresholds first runs
        /// InitializeUtcThresholds, and it is never reassigned after that, so every later call
        /// returns the same read-only collection instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Cache for the local-time threshold list, filled once by GetLocalThresholds. It is
        /// independent of the UTC cache: asking for one list never builds the other, and each list
        /// has its own lock object, so the two can be built at the same time.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Cache for the TimeZoneThresholdInfo that ThresholdInfo builds around this instance. It
        /// is null until that property is first read and is fixed for the life of the object
        /// afterwards.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Constant identifier, returned unchanged on every read. None of the conversion code below
        /// reads it, so it selects nothing inside this class; the numeric behaviour comes entirely
        /// from the literal bounds.
        /// </summary>
        public string TimeZoneId => "167";

        /// <summary>
        /// Zone name in Area/City form. Like TimeZoneId it is only reported; no conversion path
        /// consults it, so renaming it would not change any result.
        /// </summary>
        public string TimeZoneName => "Europe/Sofia";

        /// <summary>
        /// Reads only the input's Ticks, so its Kind is ignored: a Local or Unspecified value is
        /// treated as if it were already UTC. The result is marked Unspecified because it is a wall
        /// time of this zone, not of the machine. Ranges are half-open, from the previous bound up
        /// to but excluding the next, so a value exactly on a bound gets the offset that starts
        /// there: 612783396000000000 gets one hour and gives 612783432000000000, while one tick
        /// earlier gets two hours and gives 612783467999999999.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc) {
            // Captured once, so every comparison below works on the same raw 100-nanosecond count.
            // No Kind-based adjustment is applied before or after the lookup.
            long ticks = utc.Ticks;

            // Outer test of a two-level lookup. Each outer bound selects a block of about ten
            // bounds, and only that block's inner chain is checked, so one input costs the outer
            // tests plus one short chain instead of a walk through every bound. Each inner chain
            // takes the previous outer bound as its lower limit, so all bounds must stay strictly
            // ascending in source order; a bound inserted out of order would leave some range
            // unreachable or give it the wrong offset.
            if (ticks < 624273588000000000L)
            {
                // The earliest range has no lower limit, so every tick count down to zero,
                // DateTime.MinValue included, lands here. A tick bound and a list threshold are
                // tied by a fixed rule: divide the bound by 10,000,000 and subtract
                // 58,064,688,000. Here that gives 59,295,450,404 − 58,064,688,000 = 1,230,762,404,
                // exactly the threshold of the first entry in InitializeUtcThresholds.
                if (ticks < 592954504040000000L)
                {
                    // 55960000000 ticks is 5596 seconds at 10,000,000 ticks per second, the offset
                    // of the first threshold entry. It is not a whole number of minutes (5596 = 93
                    // × 60 + 16), so local values from this range carry a 16-second remainder.
                    // Adding it to a value this small cannot exceed DateTime.MaxValue.
                    return new DateTime(ticks + 55960000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 597660697840000000L)
                {
                    // Second range, starting at 592954504040000000, adds 70160000000 ticks, that
                    // is 7016 seconds, the offset of the second list entry. It is again not a
                    // whole number of minutes (7016 = 116 × 60 + 56), and crossing the bound into
                    // it moves the local clock forward by 7016 − 5596 = 1420 seconds.
                    return new DateTime(ticks + 70160000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 612783396000000000L)
                {
                    // From here on every offset is a whole number of hours: 72000000000 ticks is
                    // 7200 seconds, 36000000000 is 3600 and 108000000000 is 10800. Entering this
                    // range moves the local clock forward by 7200 − 7016 = 184 seconds.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 612910404000000000L)
                {
                    // First drop to a one-hour offset. At 612783396000000000 the local clock moves
                    // back an hour, so local results from 612783432000000000 up to
                    // 612783468000000000 are produced twice, once just before the bound and once
                    // just after it. LocalToUtc resolves that repeated window by keeping the
                    // two-hour offset.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613073700000000000L)
                {
                    // Back to two hours, a forward jump of one hour in local time. The last
                    // one-hour result before the bound is just under 612910440000000000 and the
                    // first two-hour result is 612910476000000000, so local values between them
                    // are never produced by this method.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613230948000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613388196000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613466748000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613545480000000000L)
                {
                    // This range and the one above both add one hour. The bound 613466748000000000
                    // between them separates two consecutive one-hour entries in the UTC list, so
                    // crossing it changes nothing in the result, and GetNextDSTChange leaves it
                    // out for that reason.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Last range of the first block, running up to the block's outer bound
                    // 624273588000000000. It returns to a two-hour offset over a long span with no
                    // further bounds, so no more splitting is needed inside it.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 625688928000000000L)
            {
                // Second block, where two- and three-hour ranges alternate. Just below
                // 624431736000000000 the result is three hours ahead and from that bound on it is
                // two: 624431735999999999 gives 624431843999999999, while 624431736000000000 gives
                // 624431808000000000. Local values in between are produced twice, and LocalToUtc
                // maps them back to the earlier instant.
                if (ticks < 624431736000000000L)
                {
                    // This range begins at the outer bound 624273588000000000, where the offset
                    // rises from two to three hours. The last result before it is just under
                    // 624273660000000000 and the first inside it is 624273696000000000, so the
                    // hour between never appears as output, although LocalToUtc still accepts
                    // values in that hour.
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 624594132000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 624746232000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 624908628000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625059900000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625223124000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625374396000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625374432000000000L)
                {
                    // The bound 625374396000000000 above splits two ranges that both add three
                    // hours, mirroring two consecutive three-hour entries in the UTC list. Results
                    // are continuous across it, and GetNextDSTChange returns 625374432000000000,
                    // the bound after it, instead.
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625531680000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 627267456000000000L)
            {
                // Third block, entered at 625688928000000000 with a two-hour range. Trace:
                // 626700000000000000 fails every test up to 626638464000000000, passes the test
                // against 626795712000000000 and gets two hours, giving 626700072000000000.
                if (ticks < 625846176000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 626009472000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 626166720000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 626323968000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 626481216000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 626638464000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 626795712000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 626952960000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627110208000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 628688664000000000L)
            {
                // Fourth block. Trace: 627500000000000000 fails the test against
                // 627424704000000000, passes the one against 627581952000000000 and gets three
                // hours, giving 627608000000000000. As elsewhere, the inner tests rely on the
                // block's outer bound as their lower limit.
                if (ticks < 627424704000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627581952000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627739200000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627902496000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627982776000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 628059672000000000L)
                {
                    // The bound 627982776000000000 above separates two consecutive two-hour
                    // ranges, mirroring two equal EET-2 entries in the UTC list. Output is
                    // continuous here, and GetNextDSTChange goes from 627902496000000000 straight
                    // to 628059672000000000.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 628216884000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 628374168000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 628531380000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 630134244000000000L)
            {
                // Fifth block. Trace: 629500000000000000 fails the tests through
                // 629474868000000000, passes the one against 629638200000000000 and gets two
                // hours, giving 629500072000000000.
                if (ticks < 628845876000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629003160000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629160372000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629317656000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629474868000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629638200000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629819604000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629876664000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629952804000000000L)
                {
                    // As at 627982776000000000, the bound 629876664000000000 above joins two
                    // ranges that both add two hours, matching two equal EET-2 entries in the UTC
                    // list; GetNextDSTChange skips it and returns 629952804000000000.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 631712772000000000L)
            {
                // Sixth block. Trace: 631000000000000000 fails the tests through
                // 630896292000000000, passes the one against 631083780000000000 and gets three
                // hours, giving 631000108000000000.
                if (ticks < 630267300000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 630448740000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 630581796000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 630769284000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 630896292000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631083780000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631210788000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631398276000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631531332000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 633291300000000000L)
            {
                // Seventh block. Trace: 632500000000000000 fails the tests through
                // 632474820000000000, passes the one against 632662308000000000 and gets three
                // hours, giving 632500108000000000.
                if (ticks < 631845828000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632027268000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632160324000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632347812000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632474820000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632662308000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632789316000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632976804000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633103812000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 634869828000000000L)
            {
                // Eighth block. Trace: 634000000000000000 fails the tests through
                // 633920292000000000, passes the one against 634053348000000000 and gets two
                // hours, giving 634000072000000000.
                if (ticks < 633424356000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633605796000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633738852000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633920292000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634053348000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634240836000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634367844000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634555332000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634682340000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 636448356000000000L)
            {
                // Ninth block. Trace: 636000000000000000 fails the tests through
                // 635946372000000000, passes the one against 636133860000000000 and gets three
                // hours, giving 636000108000000000.
                if (ticks < 635002884000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635184324000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635317380000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635498820000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635631876000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635813316000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635946372000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 636133860000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 636260868000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 638026884000000000L)
            {
                // Tenth block. Trace: 637000000000000000 fails the tests through
                // 636895908000000000, passes the one against 637077348000000000 and gets three
                // hours, giving 637000108000000000.
                if (ticks < 636575364000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 636762852000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 636895908000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637077348000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637210404000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637391844000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637524900000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637712388000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637839396000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 639605412000000000L)
            {
                // Eleventh block. Trace: 638500000000000000 fails the tests through
                // 638474436000000000, passes the one against 638655876000000000 and gets three
                // hours, giving 638500108000000000.
                if (ticks < 638153892000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638341380000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638474436000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638655876000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638788932000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638970372000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 639103428000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 639284868000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 639417924000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 641183940000000000L)
            {
                // Twelfth block. Trace: 640100000000000000 fails the tests through
                // 640046916000000000, passes the one against 640234404000000000 and gets three
                // hours, giving 640100108000000000.
                if (ticks < 639732420000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 639919908000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640046916000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640234404000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640367460000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640548900000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640681956000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640863396000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640996452000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 642756420000000000L)
            {
                // Last nested block, ending at 642756420000000000. Trace: 642000000000000000 fails
                // the tests through 641939940000000000, passes the one against 642127428000000000
                // and gets three hours, giving 642000108000000000.
                if (ticks < 641310948000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641498436000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641625444000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641812932000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641939940000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 642127428000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 642260484000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 642441924000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 642574980000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
            }
            else
            {
                // Every input from 642756420000000000 upward gets two hours with no further bound,
                // so later instants still convert. Within two hours of DateTime.MaxValue the sum
                // exceeds the largest allowed tick count, and the DateTime constructor throws
                // ArgumentOutOfRangeException.
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// Maps local wall time back to UTC. The input Kind is ignored and the result is marked
        /// Utc. A result below zero ticks is clamped to DateTime.MinValue.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // The lookup runs over local wall-clock bounds, each equal to a UTC bound plus one of
            // the offsets on either side of it. Where the clock goes back, the repeated hour is
            // covered by two adjacent ranges that both subtract the earlier, larger offset, so the
            // earlier of the two candidate instants is returned. Where the clock goes forward, the
            // skipped hour falls into the range before the bound and is converted with the old
            // offset.
            long ticks = local.Ticks;

            // The outer split differs from UtcToLocal's: one large first block, itself divided
            // into nested groups, then flat blocks of about ten bounds. The same ordering rule
            // holds: bounds must ascend in source order, and each inner chain takes the previous
            // test as its lower limit.
            if (ticks < 633291372000000000L)
            {
                // Nested group for the earliest local values, up to 613388268000000000: the 5596-
                // and 7016-second ranges and the one-hour and two-hour swings that follow them.
                if (ticks < 613388268000000000L)
                {
                    // 592954574200000000 is the UTC bound 592954504040000000 plus 70160000000, the
                    // offset that begins there, so local values below it belong to the 5596-second
                    // range.
                    if (ticks < 592954574200000000L)
                    {
                        // The clamp matters only in this first range because it is the only one
                        // with no lower limit: a local value of 30000000000 ticks would give
                        // −25960000000 and becomes 0 instead. Every later range starts far above
                        // its offset, so its subtraction cannot go negative.
                        return new DateTime(Math.Max(ticks - 55960000000L, 0L), DateTimeKind.Utc);
                    }
                    else if (ticks < 597660769840000000L)
                    {
                        // The lower bound of this range sits 7016 seconds after the UTC change
                        // rather than 5596, so the 1420-second stretch before it, which UtcToLocal
                        // never produces, is converted with the older 5596-second offset by the
                        // branch above.
                        return new DateTime(ticks - 70160000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612783432000000000L)
                    {
                        // This branch and the next subtract the same two hours and together span
                        // the repeated window created by the drop to one hour at UTC
                        // 612783396000000000. Local 612783450000000000 falls in the second one and
                        // returns 612783378000000000, the instant before the change, not
                        // 612783414000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612783468000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612910476000000000L)
                    {
                        // The one-hour range runs up to 612910476000000000, which is UTC
                        // 612910404000000000 plus two hours, so it also takes the skipped hour
                        // from 612910440000000000. Local 612910458000000000 gives
                        // 612910422000000000, which UtcToLocal would turn into 612910494000000000,
                        // one hour later than the input.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613073736000000000L)
                    {
                        // The same repeated-hour layout, for the drop to one hour at UTC
                        // 613073700000000000: both branches keep two hours, so every local value
                        // below 613073772000000000 resolves to an instant before that UTC bound.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613073772000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613231020000000000L)
                    {
                        // One-hour range up to 613231020000000000, which is UTC 613230948000000000
                        // plus two hours; it includes the hour skipped when the offset rises back
                        // to two hours there.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 625059972000000000L)
                {
                    // Second nested group, up to 625059972000000000. The bounds 613466784000000000
                    // and 613545552000000000 both lead to a one-hour subtraction; the first
                    // mirrors the UTC bound between two equal one-hour ranges, so splitting there
                    // changes no result.
                    if (ticks < 613466784000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613545552000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624273696000000000L)
                    {
                        // Long two-hour range up to 624273696000000000. Its top holds the hour
                        // skipped when the offset rises to three hours: local 624273678000000000
                        // gives 624273606000000000, which lies after the change at
                        // 624273588000000000, so converting back yields 624273714000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624431808000000000L)
                    {
                        // The repeated hour after the drop from three to two hours at UTC
                        // 624431736000000000: values below 624431808000000000 and those up to
                        // 624431844000000000 both subtract three hours. Local 624431820000000000
                        // gives 624431712000000000 and round-trips through UtcToLocal; the other
                        // candidate, 624431748000000000, is never returned.
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624431844000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624594240000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624746304000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624746340000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624908736000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 626009580000000000L)
                {
                    // Third nested group, up to 626009580000000000, with the same layout: each
                    // three-hour range ends in a pair of bounds 36000000000 ticks apart, the
                    // second closing the repeated hour, followed by a two-hour range whose top
                    // holds the next skipped hour.
                    if (ticks < 625060008000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625223232000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625374504000000000L)
                    {
                        // These two bounds, 625374504000000000 and 625374540000000000, are the UTC
                        // drop at 625374432000000000 plus two and plus three hours. The
                        // equal-offset UTC bound 625374396000000000 needs no local bound of its
                        // own because nothing changes there.
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625374540000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625531788000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625689000000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625689036000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625846284000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 627110316000000000L)
                {
                    // Fourth nested group, up to 627110316000000000. Trace: 626500000000000000
                    // fails the tests through 626481324000000000, passes the one against
                    // 626638536000000000 and loses three hours, giving 626499892000000000.
                    if (ticks < 626166828000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626324040000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626324076000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626481324000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626638536000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626638572000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626795820000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626953032000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626953068000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 628059780000000000L)
                {
                    // Fifth nested group, up to 628059780000000000. Trace: 627800000000000000
                    // fails the tests through 627739308000000000, passes the one against
                    // 627902568000000000 and loses three hours, giving 627799892000000000.
                    if (ticks < 627267528000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627267564000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627424812000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627582024000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627582060000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627739308000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627902568000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627902604000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // This range, from 627902604000000000 to 628059780000000000, subtracts two
                        // hours across both equal two-hour UTC ranges around 627982776000000000;
                        // unlike the UTC chain there is no bound between them, and the result is
                        // the same either way.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 629160444000000000L)
                {
                    // Sixth nested group, up to 629160444000000000. Trace: 628400000000000000
                    // fails the test against 628374276000000000, passes the one against
                    // 628531452000000000 and loses three hours, giving 628399892000000000.
                    if (ticks < 628216956000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628216992000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628374276000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628531452000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628531488000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628688772000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628845948000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628845984000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629003268000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 630134316000000000L)
                {
                    // Seventh nested group, up to 630134316000000000. Trace: 629700000000000000
                    // fails the tests through 629638308000000000, passes the one against
                    // 629819676000000000 and loses three hours, giving 629699892000000000.
                    if (ticks < 629160480000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629317764000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629474940000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629474976000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629638308000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629819676000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629819712000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629876736000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629952912000000000L)
                    {
                        // The bound 629876736000000000 separates two ranges that both subtract two
                        // hours, mirroring the equal pair of UTC ranges split at
                        // 629876664000000000; a value on either side converts the same way.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 631083888000000000L)
                {
                    // Eighth nested group, up to 631083888000000000. Trace: 630700000000000000
                    // fails the tests through 630581904000000000, passes the one against
                    // 630769356000000000 and loses three hours, giving 630699892000000000.
                    if (ticks < 630134352000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630267408000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630448812000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630448848000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630581904000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630769356000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630769392000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630896400000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 632160432000000000L)
                {
                    // Ninth nested group, up to 632160432000000000. Trace: 631600000000000000
                    // fails the tests through 631531440000000000, passes the one against
                    // 631712844000000000 and loses three hours, giving 631599892000000000.
                    if (ticks < 631210896000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631398348000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631398384000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631531440000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631712844000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631712880000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631845936000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632027340000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632027376000000000L)
                    {
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 632347884000000000L)
                {
                    // Past the nested groups, the rest of the first block is a flat chain whose
                    // lower limit is 632160432000000000. Trace: 632200000000000000 passes this
                    // first test and loses three hours, giving 632199892000000000.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632347920000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632474928000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632662380000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632662416000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632789424000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632976876000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632976912000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633103920000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 634240944000000000L)
            {
                // Second outer block, from 633291372000000000 up to 634240944000000000. Trace:
                // 633700000000000000 fails the tests through 633605904000000000, passes the one
                // against 633738960000000000 and loses two hours, giving 633699928000000000.
                if (ticks < 633291408000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633424464000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633605868000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633605904000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633738960000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633920364000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633920400000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634053456000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 635317488000000000L)
            {
                // Third outer block. Trace: 635100000000000000 fails the tests through
                // 635002992000000000, passes the one against 635184396000000000 and loses three
                // hours, giving 635099892000000000.
                if (ticks < 634367952000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634555404000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634555440000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634682448000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634869900000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634869936000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635002992000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635184396000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635184432000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 636448428000000000L)
            {
                // Fourth outer block. Trace: 636300000000000000 fails every inner test, the last
                // against 636260976000000000, and takes the final branch, losing three hours to
                // give 636299892000000000.
                if (ticks < 635498892000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635498928000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635631984000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635813388000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635813424000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635946480000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636133932000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636133968000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636260976000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 637391952000000000L)
            {
                // Fifth outer block. Trace: 636600000000000000 fails the tests against
                // 636448464000000000 and 636575472000000000, passes the one against
                // 636762924000000000 and loses three hours, giving 636599892000000000.
                if (ticks < 636448464000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636575472000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636762924000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636762960000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636896016000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637077420000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637077456000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637210512000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 638474544000000000L)
            {
                // Sixth outer block. Trace: 638100000000000000 fails the tests through
                // 638026992000000000, passes the one against 638154000000000000 and loses two
                // hours, giving 638099928000000000.
                if (ticks < 637525008000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637712460000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637712496000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637839504000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638026956000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638026992000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638154000000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638341452000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638341488000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 639605484000000000L)
            {
                // Seventh outer block. Trace: 639000000000000000 fails the tests through
                // 638970480000000000, passes the one against 639103536000000000 and loses two
                // hours, giving 638999928000000000.
                if (ticks < 638655948000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638655984000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638789040000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638970444000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638970480000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639103536000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639284940000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639284976000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639418032000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 640549008000000000L)
            {
                // Eighth outer block. Trace: 640300000000000000 fails the tests through
                // 640234512000000000, passes the one against 640367568000000000 and loses two
                // hours, giving 640299928000000000.
                if (ticks < 639605520000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639732528000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639919980000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639920016000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640047024000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640234476000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640234512000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640367568000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 641625552000000000L)
            {
                // Ninth outer block. Trace: 641000000000000000 fails the tests through
                // 640996560000000000, passes the one against 641184012000000000 and loses three
                // hours, giving 640999892000000000.
                if (ticks < 640682064000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640863468000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640863504000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640996560000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641184012000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641184048000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641311056000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641498508000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641498544000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 642756492000000000L)
            {
                // Tenth outer block. Trace: 642300000000000000 fails the tests through
                // 642260592000000000, passes the one against 642441996000000000 and loses three
                // hours, giving 642299892000000000.
                if (ticks < 641813004000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641813040000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641940048000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642127500000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642127536000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642260592000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642441996000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642442032000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642575088000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 642756528000000000L)
            {
                // The last repeated hour in the chain: local values from 642756492000000000 up to
                // 642756528000000000 recur after the drop to two hours at UTC 642756420000000000,
                // and like the earlier pairs they keep three hours, so 642756510000000000 gives
                // 642756402000000000.
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            }
            else
            {
                // Every later local value subtracts two hours with no upper limit, continuing past
                // the local list's last threshold. The subtraction cannot go below zero here, so
                // no clamp is needed.
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns, as a Utc-kind value, the first bound strictly after the input at which the UTC
        /// offset changes. Bounds with the same offset on both sides, such as 613466748000000000,
        /// 625374396000000000, 627982776000000000 and 629876664000000000 in UtcToLocal, are left
        /// out, so this chain is a subset of that one. Because the tests are strict, an input
        /// exactly on a bound gets the following one: 624431736000000000 returns
        /// 624594132000000000.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current) {
            // Both Local and Unspecified inputs are taken as wall time of this zone and converted
            // first; a Local-kind value is therefore not read through the machine's own zone.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast is needed because LocalToUtc is an explicit interface implementation
                // and cannot be called on this directly. A local value in a repeated hour resolves
                // to the earlier instant, so local 624431820000000000 becomes 624431712000000000
                // and the answer is 624431736000000000, even if the caller meant the second pass
                // through that hour.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // From here the value is always a UTC tick count. Each branch returns the bound it
            // tested against, and each block's final branch returns that block's outer bound.
            long ticks = current.Ticks;

            // Same two-level layout as UtcToLocal, with its own outer bounds. Strictly ascending
            // order is again what makes each inner chain correct, since each assumes the previous
            // outer bound as its floor.
            if (ticks < 624431736000000000L)
            {
                if (ticks < 592954504040000000L)
                {
                    // Any input before the first bound, DateTime.MinValue included, gets
                    // 592954504040000000, where the 5596-second offset ends.
                    return new DateTime(592954504040000000L, DateTimeKind.Utc);
                }
                else if (ticks < 597660697840000000L)
                {
                    return new DateTime(597660697840000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612783396000000000L)
                {
                    return new DateTime(612783396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612910404000000000L)
                {
                    return new DateTime(612910404000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613073700000000000L)
                {
                    return new DateTime(613073700000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613230948000000000L)
                {
                    return new DateTime(613230948000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613388196000000000L)
                {
                    return new DateTime(613388196000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613545480000000000L)
                {
                    // Jumps from 613388196000000000 to 613545480000000000: the bound
                    // 613466748000000000 between them joins two one-hour ranges, so no change
                    // occurs there and inputs on either side of it get this value.
                    return new DateTime(613545480000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624273588000000000L)
                {
                    // Covers the whole long two-hour span: any input from 613545480000000000 up to
                    // just below 624273588000000000 gets 624273588000000000, where the offset
                    // rises from two to three hours.
                    return new DateTime(624273588000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // An input in the three-hour range that starts at 624273588000000000, or
                    // exactly on that bound, gets the next drop, 624431736000000000, which is also
                    // this block's outer bound.
                    return new DateTime(624431736000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 626009472000000000L)
            {
                // Second block. Trace: 625000000000000000 fails the tests through
                // 624908628000000000 and passes the one against 625059900000000000, which is
                // returned.
                if (ticks < 624594132000000000L)
                {
                    return new DateTime(624594132000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624746232000000000L)
                {
                    return new DateTime(624746232000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624908628000000000L)
                {
                    return new DateTime(624908628000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625059900000000000L)
                {
                    return new DateTime(625059900000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625223124000000000L)
                {
                    return new DateTime(625223124000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625374432000000000L)
                {
                    // Returns 625374432000000000, not 625374396000000000: the earlier value
                    // separates two three-hour ranges and is skipped, so an input of
                    // 625374400000000000 also maps here.
                    return new DateTime(625374432000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625531680000000000L)
                {
                    return new DateTime(625531680000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625688928000000000L)
                {
                    return new DateTime(625688928000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625846176000000000L)
                {
                    return new DateTime(625846176000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(626009472000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 627581952000000000L)
            {
                // Third block. Trace: 627000000000000000 fails the tests through
                // 626952960000000000 and passes the one against 627110208000000000, which is
                // returned.
                if (ticks < 626166720000000000L)
                {
                    return new DateTime(626166720000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626323968000000000L)
                {
                    return new DateTime(626323968000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626481216000000000L)
                {
                    return new DateTime(626481216000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626638464000000000L)
                {
                    return new DateTime(626638464000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626795712000000000L)
                {
                    return new DateTime(626795712000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626952960000000000L)
                {
                    return new DateTime(626952960000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627110208000000000L)
                {
                    return new DateTime(627110208000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627267456000000000L)
                {
                    return new DateTime(627267456000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627424704000000000L)
                {
                    return new DateTime(627424704000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(627581952000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 629160372000000000L)
            {
                if (ticks < 627739200000000000L)
                {
                    return new DateTime(627739200000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627902496000000000L)
                {
                    return new DateTime(627902496000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628059672000000000L)
                {
                    // The bound 627982776000000000 is absent between these tests, so any input
                    // from 627902496000000000 up to just below 628059672000000000,
                    // 628000000000000000 for example, gets 628059672000000000.
                    return new DateTime(628059672000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628216884000000000L)
                {
                    return new DateTime(628216884000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628374168000000000L)
                {
                    return new DateTime(628374168000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628531380000000000L)
                {
                    return new DateTime(628531380000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628688664000000000L)
                {
                    return new DateTime(628688664000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628845876000000000L)
                {
                    return new DateTime(628845876000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629003160000000000L)
                {
                    return new DateTime(629003160000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(629160372000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 630769284000000000L)
            {
                // Fifth block. Trace: 630000000000000000 fails the tests through
                // 629952804000000000 and passes the one against 630134244000000000, which is
                // returned.
                if (ticks < 629317656000000000L)
                {
                    return new DateTime(629317656000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629474868000000000L)
                {
                    return new DateTime(629474868000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629638200000000000L)
                {
                    return new DateTime(629638200000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629819604000000000L)
                {
                    return new DateTime(629819604000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629952804000000000L)
                {
                    // Skips 629876664000000000, the join of two two-hour ranges: inputs from
                    // 629819604000000000 up to just below 629952804000000000 all get
                    // 629952804000000000.
                    return new DateTime(629952804000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 630134244000000000L)
                {
                    return new DateTime(630134244000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 630267300000000000L)
                {
                    return new DateTime(630267300000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 630448740000000000L)
                {
                    return new DateTime(630448740000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 630581796000000000L)
                {
                    return new DateTime(630581796000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(630769284000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 632347812000000000L)
            {
                // Sixth block. Trace: 631500000000000000 fails the tests through
                // 631398276000000000 and passes the one against 631531332000000000, which is
                // returned.
                if (ticks < 630896292000000000L)
                {
                    return new DateTime(630896292000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 631083780000000000L)
                {
                    return new DateTime(631083780000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 631210788000000000L)
                {
                    return new DateTime(631210788000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 631398276000000000L)
                {
                    return new DateTime(631398276000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 631531332000000000L)
                {
                    return new DateTime(631531332000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 631712772000000000L)
                {
                    return new DateTime(631712772000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 631845828000000000L)
                {
                    return new DateTime(631845828000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632027268000000000L)
                {
                    return new DateTime(632027268000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632160324000000000L)
                {
                    return new DateTime(632160324000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(632347812000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 633920292000000000L)
            {
                // Seventh block. Trace: 633300000000000000 fails the tests through
                // 633291300000000000 and passes the one against 633424356000000000, which is
                // returned.
                if (ticks < 632474820000000000L)
                {
                    return new DateTime(632474820000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632662308000000000L)
                {
                    return new DateTime(632662308000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632789316000000000L)
                {
                    return new DateTime(632789316000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632976804000000000L)
                {
                    return new DateTime(632976804000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633103812000000000L)
                {
                    return new DateTime(633103812000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633291300000000000L)
                {
                    return new DateTime(633291300000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633424356000000000L)
                {
                    return new DateTime(633424356000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633605796000000000L)
                {
                    return new DateTime(633605796000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633738852000000000L)
                {
                    return new DateTime(633738852000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(633920292000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 635498820000000000L)
            {
                // Eighth block. Trace: 635000000000000000 fails the tests through
                // 634869828000000000 and passes the one against 635002884000000000, which is
                // returned.
                if (ticks < 634053348000000000L)
                {
                    return new DateTime(634053348000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634240836000000000L)
                {
                    return new DateTime(634240836000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634367844000000000L)
                {
                    return new DateTime(634367844000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634555332000000000L)
                {
                    return new DateTime(634555332000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634682340000000000L)
                {
                    return new DateTime(634682340000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634869828000000000L)
                {
                    return new DateTime(634869828000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635002884000000000L)
                {
                    return new DateTime(635002884000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635184324000000000L)
                {
                    return new DateTime(635184324000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635317380000000000L)
                {
                    return new DateTime(635317380000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(635498820000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 637077348000000000L)
            {
                // Ninth block. Trace with an input on a bound: 636448356000000000 is not below
                // 636448356000000000, so it passes on to the next test and gets
                // 636575364000000000.
                if (ticks < 635631876000000000L)
                {
                    return new DateTime(635631876000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635813316000000000L)
                {
                    return new DateTime(635813316000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635946372000000000L)
                {
                    return new DateTime(635946372000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636133860000000000L)
                {
                    return new DateTime(636133860000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636260868000000000L)
                {
                    return new DateTime(636260868000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636448356000000000L)
                {
                    return new DateTime(636448356000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636575364000000000L)
                {
                    return new DateTime(636575364000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636762852000000000L)
                {
                    return new DateTime(636762852000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636895908000000000L)
                {
                    return new DateTime(636895908000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(637077348000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 638655876000000000L)
            {
                // Tenth block. Trace: 638000000000000000 fails the tests through
                // 637839396000000000 and passes the one against 638026884000000000, which is
                // returned.
                if (ticks < 637210404000000000L)
                {
                    return new DateTime(637210404000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637391844000000000L)
                {
                    return new DateTime(637391844000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637524900000000000L)
                {
                    return new DateTime(637524900000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637712388000000000L)
                {
                    return new DateTime(637712388000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637839396000000000L)
                {
                    return new DateTime(637839396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638026884000000000L)
                {
                    return new DateTime(638026884000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638153892000000000L)
                {
                    return new DateTime(638153892000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638341380000000000L)
                {
                    return new DateTime(638341380000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638474436000000000L)
                {
                    return new DateTime(638474436000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(638655876000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 640234404000000000L)
            {
                // Eleventh block. Trace: 639500000000000000 fails the tests through
                // 639417924000000000 and passes the one against 639605412000000000, which is
                // returned.
                if (ticks < 638788932000000000L)
                {
                    return new DateTime(638788932000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638970372000000000L)
                {
                    return new DateTime(638970372000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639103428000000000L)
                {
                    return new DateTime(639103428000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639284868000000000L)
                {
                    return new DateTime(639284868000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639417924000000000L)
                {
                    return new DateTime(639417924000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639605412000000000L)
                {
                    return new DateTime(639605412000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639732420000000000L)
                {
                    return new DateTime(639732420000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639919908000000000L)
                {
                    return new DateTime(639919908000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640046916000000000L)
                {
                    return new DateTime(640046916000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(640234404000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 641812932000000000L)
            {
                // Twelfth block. Trace: 641400000000000000 fails the tests through
                // 641310948000000000 and passes the one against 641498436000000000, which is
                // returned.
                if (ticks < 640367460000000000L)
                {
                    return new DateTime(640367460000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640548900000000000L)
                {
                    return new DateTime(640548900000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640681956000000000L)
                {
                    return new DateTime(640681956000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640863396000000000L)
                {
                    return new DateTime(640863396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640996452000000000L)
                {
                    return new DateTime(640996452000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641183940000000000L)
                {
                    return new DateTime(641183940000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641310948000000000L)
                {
                    return new DateTime(641310948000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641498436000000000L)
                {
                    return new DateTime(641498436000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641625444000000000L)
                {
                    return new DateTime(641625444000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(641812932000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 641939940000000000L)
            {
                // Past the last outer block the remaining bounds are tested one at a time without
                // nesting, each returning its own bound.
                return new DateTime(641939940000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 642127428000000000L)
            {
                return new DateTime(642127428000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 642260484000000000L)
            {
                return new DateTime(642260484000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 642441924000000000L)
            {
                return new DateTime(642441924000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 642574980000000000L)
            {
                return new DateTime(642574980000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 642756420000000000L)
            {
                return new DateTime(642756420000000000L, DateTimeKind.Utc);
            }
            else
            {
                // Every input at or after 642756420000000000 gets this fixed value. It equals the
                // last UTC list threshold in ticks: (6,216,818,400 + 58,064,688,000) × 10,000,000
                // = 642815064000000000. UtcToLocal and LocalToUtc keep a two-hour offset on both
                // sides of it.
                return new DateTime(642815064000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Double-checked lazy creation: the unlocked null test lets every call after the first
        /// return without taking the lock, and the second test inside the lock stops a thread that
        /// lost the race from building and storing a second list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
            if (_utcThresholds == null) {
                // Locks a dedicated private object rather than this, so no outside code holding
                // the converter can take the same lock; the UTC and local lists use different lock
                // objects.
                lock(_lockUtcObj){
                    if (_utcThresholds == null) {
                        // InitializeUtcThresholds is static and builds a fresh list each time it
                        // runs; storing it in the field is what makes later calls reuse it, so
                        // this is the only place this instance's UTC list is created.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // The collection is a ReadOnlyCollection wrapper, so callers cannot add, remove or
            // replace entries through it, and every caller receives the same instance.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC view of the bounds used by the tick chains. Each entry pairs an offset in
        /// seconds with a threshold in whole seconds; the offset applies to instants below that
        /// threshold and at or above the previous one, so entries must stay ascending. A threshold
        /// converts to ticks by adding 58,064,688,000 and multiplying by 10,000,000.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() { 
            // Collects the entries in order; only the ReadOnlyCollection wrapper around it is
            // returned, so no caller receives the List itself.
            var localList = new List<ITimeZoneThreshold>();

            // A new offsets list is created for every threshold, so no two entries are handed the
            // same list instance.
            var offsets = new List<ITimeZoneOffset>();
            // 5596 matches the 55960000000-tick addition in UtcToLocal's first range, confirming
            // that offsets here are in seconds.
            offsets.Add(new TimeZoneOffset(5596, "LMT"));
            ITimeZoneThreshold item = new TimeZoneThreshold(1230762404L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7016, "IMT"));
            item = new TimeZoneThreshold(1701381784L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // EET-2 with 7200 seconds applies up to 3213651600, which in ticks is
            // 612783396000000000, the bound where UtcToLocal drops to one hour.
            item = new TimeZoneThreshold(3213651600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // CET with 3600 seconds up to 3226352400, in ticks 612910404000000000, where
            // UtcToLocal returns to two hours.
            item = new TimeZoneThreshold(3226352400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            item = new TimeZoneThreshold(3242682000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            item = new TimeZoneThreshold(3258406800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            item = new TimeZoneThreshold(3274131600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            item = new TimeZoneThreshold(3281986800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // Second CET entry in a row: 3281986800 and 3289860000 both carry 3600 seconds, so the
            // offset is unchanged across 3281986800, the bound GetNextDSTChange leaves out.
            item = new TimeZoneThreshold(3289860000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // EET-2 up to 4362670800, the long two-hour span that ends at UtcToLocal's outer bound
            // 624273588000000000.
            item = new TimeZoneThreshold(4362670800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // From here EEST-3 at 10800 seconds and EET-2 at 7200 seconds mostly alternate, so
            // most thresholds below mark a rise or drop of one hour; the exceptions are the
            // equal-offset pairs noted further on.
            item = new TimeZoneThreshold(4378485600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4394725200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4409935200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4426174800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4441302000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4457624400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4472751600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // Two EEST-3 entries in a row, 3600 seconds apart: 4472751600 and 4472755200 are the
            // UTC bounds 625374396000000000 and 625374432000000000. Only the second changes the
            // offset.
            item = new TimeZoneThreshold(4472755200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4488480000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4504204800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4519929600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4536259200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4551984000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4567708800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4583433600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4599158400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4614883200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4630608000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4646332800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4662057600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4677782400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4693507200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4709232000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4725561600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4733589600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Two EET-2 entries in a row; their thresholds 4733589600 and 4741279200 are
            // UtcToLocal's bounds 627982776000000000 and 628059672000000000.
            item = new TimeZoneThreshold(4741279200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4757000400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4772728800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4788450000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4804178400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4819899600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4835628000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4851349200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4867077600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4882798800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4899132000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4917272400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4922978400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Another pair of consecutive EET-2 entries, at 4922978400 and 4930592400, matching
            // the bounds 629876664000000000 and 629952804000000000.
            item = new TimeZoneThreshold(4930592400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4948736400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4962042000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4980186000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4993491600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5012240400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5024941200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5043690000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5056390800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5075139600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5088445200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5106589200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5119894800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5138038800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5151344400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5170093200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5182794000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5201542800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5214243600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5232992400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5245693200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5264442000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5277747600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5295891600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5309197200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5327341200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5340646800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5359395600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5372096400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5390845200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5403546000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5422294800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5435600400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5453744400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5467050000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5485194000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5498499600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5516643600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5529949200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5548698000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5561398800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5580147600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5592848400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5611597200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5624902800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5643046800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5656352400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5674496400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5687802000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5706550800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5719251600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5738000400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5750701200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5769450000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5782755600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5800899600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5814205200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5832349200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5845654800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5863798800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5877104400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5895853200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5908554000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5927302800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5940003600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5958752400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5972058000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5990202000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6003507600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6021651600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6034957200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6053706000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6066406800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6085155600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6097856400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6116605200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6129306000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6148054800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6161360400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6179504400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6192810000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6210954000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Last entry: EET-2 up to 6216818400, which is 642815064000000000 ticks and also the
            // final value GetNextDSTChange returns. Nothing later is listed, while the tick chains
            // keep a two-hour offset beyond it.
            item = new TimeZoneThreshold(6216818400L, offsets);
            localList.Add(item);

            // Wraps the built list as an IReadOnlyList without copying it.
            return new ReadOnlyCollection<ITimeZoneThreshold>(localList);
        }

        /// <summary>
        /// Same double-checked lazy pattern as the UTC list, guarded by its own lock object so
        /// building one list never waits on the other.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() {
            if (_localThresholds == null) {
                lock(_lockLocalObj){
                    if (_localThresholds == null) {
                        // Runs at most once per instance under the lock; InitializeLocalThresholds
                        // builds a new list on every call, so the cache is what keeps callers on
                        // one shared instance.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            // Every call after the first returns the cached read-only collection.
            return _localThresholds;
        }

        /// <summary>
        /// Builds the wall-clock view: thresholds are local times in the same seconds scale, and an
        /// entry's offsets apply to local times below its threshold and at or above the previous
        /// one. A threshold is the UTC change plus the offset after it; where the clock goes back,
        /// an extra entry at the UTC change plus the offset before it lists both offsets for the
        /// repeated hour. Example: UTC 3213651600 gives 3213655200 (plus 3600) and 3213658800 (plus
        /// 7200).
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() { 
            var localList = new List<ITimeZoneThreshold>();

            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(5596, "LMT"));
            // 1230769420 is the UTC threshold 1230762404 plus 7016 seconds, the offset that begins
            // there, not plus 5596; in ticks it is LocalToUtc's first bound 592954574200000000.
            ITimeZoneThreshold item = new TimeZoneThreshold(1230769420L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7016, "IMT"));
            item = new TimeZoneThreshold(1701388984L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Ends at 3213655200: local times below it can only come from the EET-2 period.
            item = new TimeZoneThreshold(3213655200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // Two offsets for local times from 3213655200 up to 3213658800, each of which occurs
            // once under EET-2 and once under CET. The first listed is the earlier offset, the one
            // LocalToUtc applies; in ticks these bounds are 612783432000000000 and
            // 612783468000000000.
            item = new TimeZoneThreshold(3213658800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // CET up to 3226359600. That includes local times 3226356000 to 3226359600, which
            // never occur because the clock jumps forward at UTC 3226352400; no entry marks them,
            // so they read as CET.
            item = new TimeZoneThreshold(3226359600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            item = new TimeZoneThreshold(3242685600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // Repeated-hour pair for the drop from CEST to CET at UTC 3242682000: the single entry
            // ends at 3242685600 and this two-offset entry covers 3242685600 up to 3242689200,
            // with CEST listed first.
            item = new TimeZoneThreshold(3242689200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            item = new TimeZoneThreshold(3258414000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            item = new TimeZoneThreshold(3274135200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            item = new TimeZoneThreshold(3274138800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            item = new TimeZoneThreshold(3281990400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // Two CET entries in a row, at 3281990400 and 3289867200; the first corresponds to the
            // UTC bound where the offset does not change.
            item = new TimeZoneThreshold(3289867200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // EET-2 up to 4362681600, the UTC threshold 4362670800 plus 10800. Local times from
            // 4362678000 up to it are skipped at the switch to EEST-3 but still read as EET-2.
            item = new TimeZoneThreshold(4362681600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4378492800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Repeated-hour pair for the drop from EEST-3 to EET-2 at UTC 4378485600: the single
            // entry ends at 4378492800 (plus 7200) and this one covers up to 4378496400 (plus
            // 10800). In ticks these are 624431808000000000 and 624431844000000000.
            item = new TimeZoneThreshold(4378496400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4394736000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4409942400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4409946000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4426185600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4441309200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4441312800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4457635200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // Only one EEST-3 single entry precedes this pair although the UTC list has two EEST-3
            // entries here, because 4472751600 + 10800 and 4472755200 + 7200 are the same value,
            // 4472762400.
            item = new TimeZoneThreshold(4472762400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4472766000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4488490800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4504212000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4504215600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4519940400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4536266400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4536270000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4551994800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4567716000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4567719600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4583444400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4599165600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4599169200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4614894000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4630615200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4630618800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4646343600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4662064800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4662068400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4677793200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4693514400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4693518000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4709242800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4725568800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4725572400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4733596800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Two EET-2 entries in a row, 4733596800 and 4741290000, matching the consecutive
            // EET-2 pair in the UTC list. LocalToUtc does not split its range at the first of
            // them, and either way the result subtracts two hours.
            item = new TimeZoneThreshold(4741290000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4757007600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4757011200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4772739600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4788457200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4788460800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4804189200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4819906800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4819910400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4835638800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4851356400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4851360000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4867088400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4882806000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4882809600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4899142800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4917279600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4917283200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4922985600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Another EET-2 pair, 4922985600 and 4930603200; here LocalToUtc does split at
            // 629876736000000000, with the same two-hour result on both sides.
            item = new TimeZoneThreshold(4930603200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4948743600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4948747200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4962052800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(4980193200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4980196800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(4993502400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5012247600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5012251200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5024952000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5043697200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5043700800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5056401600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5075146800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5075150400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5088456000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5106596400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5106600000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5119905600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5138046000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5138049600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5151355200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5170100400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5170104000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5182804800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5201550000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5201553600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5214254400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5232999600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5233003200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5245704000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5264449200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5264452800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5277758400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5295898800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5295902400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5309208000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5327348400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5327352000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5340657600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5359402800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5359406400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5372107200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5390852400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5390856000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5403556800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5422302000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5422305600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5435611200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5453751600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5453755200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5467060800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5485201200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5485204800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5498510400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5516650800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5516654400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5529960000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5548705200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5548708800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5561409600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5580154800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5580158400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5592859200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5611604400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5611608000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5624913600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5643054000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5643057600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5656363200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5674503600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5674507200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5687812800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5706558000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5706561600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5719262400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5738007600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5738011200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5750712000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5769457200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5769460800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5782766400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5800906800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5800910400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5814216000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5832356400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5832360000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5845665600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5863806000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5863809600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5877115200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5895860400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5895864000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5908564800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5927310000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5927313600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5940014400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5958759600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5958763200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5972068800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(5990209200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(5990212800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6003518400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6021658800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6021662400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6034968000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6053713200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6053716800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6066417600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6085162800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6085166400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6097867200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6116612400L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6116616000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6129316800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6148062000L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6148065600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6161371200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6179511600L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6179515200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            item = new TimeZoneThreshold(6192820800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            item = new TimeZoneThreshold(6210961200L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Last repeated-hour pair: 6210961200 and 6210964800 are UTC 6210954000 plus 7200 and
            // plus 10800, in ticks LocalToUtc's bounds 642756492000000000 and 642756528000000000.
            item = new TimeZoneThreshold(6210964800L, offsets);
            localList.Add(item);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Final entry, 6216818400 plus 7200; local times beyond it are not listed, though
            // LocalToUtc keeps subtracting two hours for them.
            item = new TimeZoneThreshold(6216825600L, offsets);
            localList.Add(item);

            // Same read-only wrapping as the UTC list; GetLocalThresholds stores it once.
            return new ReadOnlyCollection<ITimeZoneThreshold>(localList);
        }

        /// <summary>
        /// Instance field initializers run before any member can be called, so each lock object
        /// exists before the first lazy getter runs; readonly keeps the locked object from being
        /// swapped between the check and the lock.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        /// <summary>
        /// Guards only the local list, so building it never blocks a thread building the UTC list.
        /// </summary>
        private readonly object _lockLocalObj = new object();

        /// <summary>
        /// Guards only the info object, separate from both list locks.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Lazily creates one TimeZoneThresholdInfo for this converter with the same double-checked
        /// pattern, so a single object is stored even when several threads read the property at
        /// once.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
            get {
                if (_infoObj == null) {
                    lock(_lockInfoObj){
                        if (_infoObj == null) {
                            // Built with this converter as its argument, at most once per
                            // converter instance.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                // Every read after the first returns the cached object without locking.
                return _infoObj;
            }
        }
    }
}
