/*
 * Converts between UTC and the wall-clock time of the zone named Europe/Zurich by testing DateTime
 * ticks against hard-coded boundaries, and exposes the same transitions as two lazily built
 * threshold tables. UtcToLocal and GetNextDSTChange search the UTC boundaries. LocalToUtc searches
 * local bounds derived from them by adding an offset, so a change to one boundary has to be
 * carried into all three chains and both tables. GetNextDSTChange first sends non-UTC input
 * through LocalToUtc. The UTC table, the local table and the ThresholdInfo object are each built
 * once per instance, each under its own lock.
 */
namespace DorroRio.TimeZone
{
    using DorroRio;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    //converter for time zone 174
    //Europe/Zurich
    internal sealed class Converter174 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region public methods
        /// <summary>
        /// Converts a datetime in UTC to local time for the zone represented by this instance.
        /// </summary>
        /// <param name="utc">The UTC datetime to convert.</param>
        /// <returns>The converted local datetime.</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Ticks are tested against UTC bounds in ascending order, and the first bound the
            // value is below selects the offset to add. The sum is returned as wall-clock ticks
            // with Kind Unspecified. The input Kind is not looked at, so a Local or Unspecified
            // value is treated as if it were UTC. Offsets are in ticks of 100 ns: 36000000000 is 1
            // h, 72000000000 is 2 h, 20480000000 is 2048 s and 17860000000 is 1786 s, the same
            // seconds as the LMT and BMT entries in the threshold tables.
            long ticks = utc.Ticks;
            // This is a two-level search: the outer chain picks a block of about ten bounds and
            // the inner chain walks it, so one lookup takes at most about two dozen comparisons.
            // Every test is strict, so a tick equal to a bound belongs to the span after it. The
            // chain has 122 return branches, the same count as the entries in the UTC threshold
            // table. A new bound must go into the block whose outer range contains it, or its
            // branch is never reached.
            if (ticks < 625217220000000000L)
            {
                // Below 584603979520000000, the tick form of the first UTC table entry 395709952,
                // the offset is 2048 s. Tick 0 also lands here and becomes 20480000000, 34 min 8 s
                // after DateTime.MinValue, so this direction needs no clamp.
                if (ticks < 584603979520000000L)
                {
                    return new DateTime(ticks + 20480000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 597503502140000000L)
                {
                    // The 1786 s span runs from 584603979520000000 to 597503502140000000. Example:
                    // 590000000000000000 + 17860000000 = 590000017860000000, which is 29 min 46 s
                    // ahead.
                    return new DateTime(ticks + 17860000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 612311616000000000L)
                {
                    // The first 1 h span ends at 612311616000000000, the UTC table entry
                    // 3166473600 with CET. Past this point every offset is a whole 1 h or 2 h.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 612444672000000000L)
                {
                    // The first 2 h span is 612444672000000000 − 612311616000000000 =
                    // 133056000000000 ticks, or 154 days. That is the same length as 3179779200 −
                    // 3166473600 = 13305600 s between the matching table entries.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 612626112000000000L)
                {
                    // The offset is 1 h again for 181440000000000 ticks (210 days), up to
                    // 612626112000000000.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 612759168000000000L)
                {
                    // The second 2 h span also lasts 154 days and ends at 612759168000000000.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 624827484000000000L)
                {
                    // This span and the next both add 1 h. Their shared bound 624827484000000000
                    // matches two CET entries in a row in the UTC table, 4418060400 and then
                    // 4425584400, so the offset does not change there. GetNextDSTChange never
                    // returns this bound, and LocalToUtc has no split for it.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 624902724000000000L)
                {
                    // This is the second half of the unchanged 1 h stretch, up to
                    // 624902724000000000. From here on the offset alternates between 2 h and 1 h
                    // at every bound to the end of the chain.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625059972000000000L)
                {
                    // The offset is 2 h for 157248000000000 ticks (182 days) after
                    // 624902724000000000.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // The rest of the first block is at 1 h. A tick equal to the outer bound
                    // 625217220000000000 fails the strict outer test and is handled in the next
                    // block.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 626795748000000000L)
            {
                // The second block covers 625217220000000000 up to 626795748000000000 with ten
                // alternating spans, starting with 2 h.
                if (ticks < 625374468000000000L)
                {
                    // This 182-day 2 h span is 157248000000000 ticks long and ends at
                    // 625374468000000000.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625531716000000000L)
                {
                    // Example: UTC 625400000000000000 is not below 625374468000000000 but is below
                    // 625531716000000000, so this branch adds 36000000000 and returns
                    // 625400036000000000.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625688964000000000L)
                {
                    // A tick exactly at 625531716000000000 fails the test above and passes this
                    // one, so the switch to 2 h takes effect on the boundary tick itself.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625846212000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 626009508000000000L)
                {
                    // This 2 h span is 163296000000000 ticks (189 days), against 182 days for its
                    // neighbours. The bounds follow no fixed period, so each one has to be listed.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 626166756000000000L)
                {
                    // The offset returns to 1 h for 182 days, until 626166756000000000.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 626324004000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 626481252000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 626638500000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // The block ends at 1 h. Its upper limit is the outer bound
                    // 626795748000000000, which is tested before the third block.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 628374276000000000L)
            {
                // The third block runs from 626795748000000000 to 628374276000000000.
                // GetNextDSTChange uses the same bounds as both test and result, so a change here
                // must be copied there, and into LocalToUtc shifted by the offset.
                if (ticks < 626952996000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627110244000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627267492000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627424740000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627581988000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627739236000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627902532000000000L)
                {
                    // The 2 h span ending at 627902532000000000 is 163296000000000 ticks (189
                    // days), a week longer than the 182-day spans around it.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 628059780000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 628217028000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // The last span of the third block is 1 h, up to 628374276000000000.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 629952804000000000L)
            {
                // The fourth block runs from 628374276000000000 to 629952804000000000. Its first
                // seven spans keep the 182-day length.
                if (ticks < 628531524000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 628688772000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 628846020000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629003268000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629160516000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629317764000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629475012000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629638308000000000L)
                {
                    // This 1 h span is 163296000000000 ticks (189 days) and ends at
                    // 629638308000000000.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 629819748000000000L)
                {
                    // From here the 2 h spans get longer. This one is 181440000000000 ticks (210
                    // days), and the 1 h span after it is only 133056000000000 ticks (154 days).
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // The offset is 1 h up to the outer bound 629952804000000000.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 631531332000000000L)
            {
                // The fifth block runs from 629952804000000000 to 631531332000000000 and opens
                // with another 210-day 2 h span.
                if (ticks < 630134244000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 630267300000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 630448740000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 630581796000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 630769284000000000L)
                {
                    // The offset is 2 h for 187488000000000 ticks (217 days), from
                    // 630581796000000000 to 630769284000000000. After this, 2 h spans of 210 or
                    // 217 days follow each other with no regular pattern.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 630896292000000000L)
                {
                    // This 1 h span lasts 127008000000000 ticks (147 days), the shorter partner of
                    // a 217-day span. Together the two add up to 314496000000000 ticks, or 364
                    // days.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631083780000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631210788000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631398276000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // This 1 h span lasts 154 days and ends at 631531332000000000.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 633103812000000000L)
            {
                // The sixth block runs from 631531332000000000 to 633103812000000000. It
                // alternates 2 h spans of 210 or 217 days with 1 h spans of 154 or 147 days.
                if (ticks < 631712772000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631845828000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632027268000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632160324000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632347812000000000L)
                {
                    // This is an example of a 217-day 2 h span: 632347812000000000 −
                    // 632160324000000000 = 187488000000000 ticks.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632474820000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632662308000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632789316000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632976804000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // The offset is 1 h for 127008000000000 ticks (147 days), up to
                    // 633103812000000000.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 634682340000000000L)
            {
                // The seventh block runs from 633103812000000000 to 634682340000000000.
                if (ticks < 633291300000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633424356000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633605796000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633738852000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 633920292000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634053348000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634240836000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634367844000000000L)
                {
                    // The offset is 1 h until 634367844000000000. LocalToUtc's top-level split,
                    // 634367916000000000, is this bound plus the 2 h that follows it.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634555332000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 636260868000000000L)
            {
                // The eighth block runs from 634682340000000000 to 636260868000000000.
                if (ticks < 634869828000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635002884000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635184324000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635317380000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635498820000000000L)
                {
                    // The offset is 2 h until 635498820000000000. LocalToUtc splits its flat chain
                    // at 635498856000000000, this bound plus 1 h, where the repeated local hour
                    // begins.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635631876000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635813316000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635946372000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 636133860000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 637839396000000000L)
            {
                // The ninth block runs from 636260868000000000 to 637839396000000000.
                if (ticks < 636448356000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 636575364000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 636762852000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 636895908000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637077348000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637210404000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637391844000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637524900000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637712388000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 639417924000000000L)
            {
                // The tenth block runs from 637839396000000000 to 639417924000000000.
                if (ticks < 638026884000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638153892000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638341380000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638474436000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638655876000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638788932000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638970372000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 639103428000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 639284868000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 640996452000000000L)
            {
                // The eleventh block runs from 639417924000000000 to 640996452000000000.
                if (ticks < 639605412000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 639732420000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 639919908000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640046916000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640234404000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640367460000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640548900000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640681956000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640863396000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 642574980000000000L)
            {
                // The twelfth and last full block runs from 640996452000000000 to
                // 642574980000000000.
                if (ticks < 641183940000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641310948000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641498436000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641625444000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641812932000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641939940000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 642127428000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 642260484000000000L)
                {
                    // This 1 h span of 133056000000000 ticks follows a 217-day 2 h span. The pair
                    // adds up to 320544000000000 ticks, 371 days, instead of the usual 364.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 642441924000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 642756420000000000L)
            {
                // The last 2 h span ends at 642756420000000000, the tick form of the UTC table
                // entry 6210954000 (CEST).
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
            else
            {
                // Every later tick keeps 1 h, including ticks past 642815100000000000, the last
                // UTC table entry. Within 1 h of DateTime.MaxValue the sum exceeds MaxValue.Ticks,
                // and the DateTime constructor throws ArgumentOutOfRangeException.
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
        }


        /// <summary>
        /// Converts a datetime in local time to UTC for the zone represented by this instance.
        /// </summary>
        /// <param name="local">The local datetime to convert.</param>
        /// <returns>The converted UTC datetime.</returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // The input Kind is never checked, and the result is always Kind Utc. Bounds here are
            // local ticks, not UTC ticks. Each one is a UTC boundary plus the offset in force after
            // it, so these chains cannot be copied from UtcToLocal. A result below zero ticks is
            // clamped to DateTime.MinValue.
            long ticks = local.Ticks;
            // The outer split is at 634367916000000000 (634367844000000000 + 2 h). Older local
            // values go through a nested chain of ten blocks and newer ones through the flat chain
            // below. As in UtcToLocal, each test is strict, so a value equal to a bound takes the
            // offset of the span after it.
            if (ticks < 634367916000000000L)
            {
                // The first block ends at 624902796000000000, which is the UTC boundary
                // 624902724000000000 plus the 2 h in force after it.
                if (ticks < 624902796000000000L)
                {
                    // The bound 584603997380000000 is 584603979520000000 + 17860000000. Below it
                    // the 2048 s offset is removed.
                    if (ticks < 584603997380000000L)
                    {
                        // Math.Max is used only in this branch, the one that can reach zero.
                        // Example: local ticks 10000000000 give −10480000000, which is returned as
                        // 0.
                        return new DateTime(Math.Max(ticks - 20480000000L, 0L), DateTimeKind.Utc);
                    }
                    else if (ticks < 597503538140000000L)
                    {
                        // Here 1786 s is removed, up to 597503538140000000 (597503502140000000 + 1
                        // h). Local values from 584603997380000000 up to 584604000000000000 occur
                        // under both the 2048 s and the 1786 s offset; they come here and take the
                        // 1786 s reading.
                        return new DateTime(ticks - 17860000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612311688000000000L)
                    {
                        // Here 1 h is removed, up to 612311688000000000 (612311616000000000 + 2
                        // h). The hour skipped by that switch also lands here. Example: local
                        // 612311670000000000 gives UTC 612311634000000000, which UtcToLocal turns
                        // into 612311706000000000, not the input.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612444708000000000L)
                    {
                        // This pair of bounds lies 1 h apart around the UTC boundary
                        // 612444672000000000. 612444708000000000 adds the 1 h that follows the
                        // boundary, and 612444744000000000 adds the 2 h that precedes it. Both
                        // branches remove 2 h: the first covers plain 2 h times and the second the
                        // repeated hour.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612444744000000000L)
                    {
                        // In the repeated hour, local 612444720000000000 is produced by both UTC
                        // 612444648000000000 and UTC 612444684000000000. Removing 2 h picks the
                        // earlier one, the same choice as the first offset of the matching
                        // two-offset entry in the local table.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612626184000000000L)
                    {
                        // Here 1 h is removed, until 612626184000000000, which is the next UTC
                        // boundary plus 2 h.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612759204000000000L)
                    {
                        // The same pair pattern sits around the UTC boundary 612759168000000000.
                        // 612759204000000000 is that boundary + 1 h, and the next bound is the
                        // boundary + 2 h.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612759240000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Here 1 h is removed from 612759240000000000 up to 624902796000000000.
                        // The CET-to-CET bound 624827484000000000 needs no local split because 1 h
                        // applies on both sides of it.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 626009544000000000L)
                {
                    // The second block covers local 624902796000000000 to 626009544000000000. It
                    // starts by removing 2 h, followed by the pair around 625059972000000000.
                    if (ticks < 625060008000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625060044000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625217292000000000L)
                    {
                        // 625217292000000000 is 625217220000000000 + 2 h, the top of the hour
                        // skipped at that boundary, so skipped local values have 1 h removed.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625374504000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625374540000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625531788000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625689000000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625689036000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625846284000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Here 2 h is removed from 625846284000000000 up to the outer bound
                        // 626009544000000000. That bound is 626009508000000000 + 1 h, the start of
                        // a repeated hour whose second bound opens the next block.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 626953068000000000L)
                {
                    // This closes that repeated hour: up to 626009580000000000 (626009508000000000
                    // + 2 h), 2 h is still removed.
                    if (ticks < 626009580000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626166828000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626324040000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626324076000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626481324000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626638536000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626638572000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626795820000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // The tail runs up to 626953068000000000, which is 626952996000000000 + 2
                        // h. This single 2 h branch covers both plain 2 h times and the repeated
                        // hour at that boundary; a separate pair would remove the same 2 h.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 628059852000000000L)
                {
                    // The fourth block covers local 626953068000000000 to 628059852000000000 and
                    // opens by removing 1 h.
                    if (ticks < 627110316000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627267528000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627267564000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627424812000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627582024000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627582060000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627739308000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627902568000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627902604000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Here 1 h is removed, up to 628059852000000000, which is
                        // 628059780000000000 + 2 h at the next switch to 2 h.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 629160552000000000L)
                {
                    // This block ends at 629160552000000000, which is 629160516000000000 + 1 h.
                    // That is the start of a repeated hour, which the first test of the next block
                    // finishes.
                    if (ticks < 628217064000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628217100000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628374348000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628531560000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628531596000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628688844000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628846056000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628846092000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629003340000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 630134316000000000L)
                {
                    // This ends the repeated hour begun in the previous block: 629160588000000000
                    // is 629160516000000000 + 2 h.
                    if (ticks < 629160588000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629317836000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629475048000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629475084000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629638380000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629819784000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629819820000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629952876000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Here 2 h is removed from 629952876000000000 up to 630134316000000000,
                        // which is 630134244000000000 + 2 h. This one branch also covers the
                        // repeated hour at that boundary.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 631210860000000000L)
                {
                    // The seventh block covers local 630134316000000000 to 631210860000000000 and
                    // opens by removing 1 h.
                    if (ticks < 630267372000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630448776000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630448812000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630581868000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630769320000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630769356000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630896364000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631083816000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631083852000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Here 1 h is removed, up to 631210860000000000, the boundary
                        // 631210788000000000 + 2 h.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 632347848000000000L)
                {
                    // The pair 631398312000000000 and 631398348000000000 lies around the UTC
                    // boundary 631398276000000000, and both branches remove 2 h.
                    if (ticks < 631398312000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631398348000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631531404000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631712808000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631712844000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631845900000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632027304000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632027340000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632160396000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Here 2 h is removed from 632160396000000000 up to 632347848000000000,
                        // which is 632347812000000000 + 1 h. The next block's first test finishes
                        // that repeated hour.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 633291372000000000L)
                {
                    // 632347884000000000 is 632347812000000000 + 2 h, the end of the repeated
                    // hour.
                    if (ticks < 632347884000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632474892000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632662344000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632662380000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632789388000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632976840000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632976876000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633103884000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // One 2 h branch runs up to 633291372000000000, which is
                        // 633291300000000000 + 2 h, and also covers the repeated hour there.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else
                {
                    // The last nested block runs up to the top-level split 634367916000000000.
                    if (ticks < 633424428000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633605832000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633605868000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633738924000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633920328000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633920364000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634053420000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634240872000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634240908000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Here 1 h is removed from 634240908000000000 up to 634367916000000000.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                }
            }
            else if (ticks < 635498856000000000L)
            {
                // The flat chain starts at 634367916000000000, and each group in it is one block.
                // This group opens with the pair 634555368000000000 and 634555404000000000 around
                // the UTC boundary 634555332000000000.
                if (ticks < 634555368000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634555404000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634682412000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634869864000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634869900000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635002956000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635184360000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635184396000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635317452000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Here 2 h is removed from 635317452000000000 up to 635498856000000000, which
                    // is 635498820000000000 + 1 h.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 636448428000000000L)
            {
                // This finishes the repeated hour at 635498820000000000; its upper bound is that
                // boundary + 2 h.
                if (ticks < 635498892000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635631948000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635813352000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635813388000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635946444000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636133896000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636133932000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636260940000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // One 2 h branch runs from 636260940000000000 up to 636448428000000000, which
                    // is 636448356000000000 + 2 h, and covers the repeated hour at the group edge.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 637524972000000000L)
            {
                // This group runs up to 637524972000000000, which is 637524900000000000 + 2 h, the
                // top of a skipped hour.
                if (ticks < 636575436000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636762888000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636762924000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636895980000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637077384000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637077420000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637210476000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637391880000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637391916000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Here 1 h is removed from 637391916000000000 up to 637524972000000000.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 638655912000000000L)
            {
                // This group runs up to 638655912000000000, which is 638655876000000000 + 1 h. Its
                // repeated hour ends in the next group's first test, at 638655948000000000.
                if (ticks < 637712424000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637712460000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637839468000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638026920000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638026956000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638153964000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638341416000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638341452000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638474508000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 639605484000000000L)
            {
                // This finishes that repeated hour: 638655948000000000 is 638655876000000000 + 2
                // h.
                if (ticks < 638655948000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638789004000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638970408000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638970444000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639103500000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639284904000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639284940000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639417996000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Here 2 h is removed from 639417996000000000 up to 639605484000000000, which
                    // is 639605412000000000 + 2 h.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 640682028000000000L)
            {
                // This group runs from 639605484000000000 to 640682028000000000, which is
                // 640681956000000000 + 2 h.
                if (ticks < 639732492000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639919944000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639919980000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640046988000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640234440000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640234476000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640367532000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640548936000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640548972000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Here 1 h is removed from 640548972000000000 up to 640682028000000000.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 641812968000000000L)
            {
                // This group runs up to 641812968000000000, which is 641812932000000000 + 1 h. The
                // next group's first test finishes that repeated hour.
                if (ticks < 640863432000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640863468000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640996524000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641183976000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641184012000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641311020000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641498472000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641498508000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641625516000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 642756492000000000L)
            {
                // The last group runs up to 642756492000000000, which is 642756420000000000 + 2 h,
                // the final switch back to 1 h in these tables.
                if (ticks < 641813004000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641940012000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642127464000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642127500000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642260556000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642441960000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642441996000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642575052000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Here 2 h is removed from 642575052000000000 up to 642756492000000000. This
                    // includes the last repeated hour, local 642756456000000000 to
                    // 642756492000000000.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else
            {
                // Every later local value has 1 h removed. Subtraction only lowers the ticks and
                // the input is at least 642756492000000000, so the result cannot leave the
                // DateTime range.
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
        }


        /// <summary>
        /// Gets the next date/time that a daylight saving time change will occur in UTC.
        /// </summary>
        /// <param name="current">The current date/time to reference (UTC or local).</param>
        /// <returns>The next date/time that a daylight saving time change will occur in UTC.</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Local, is read as wall-clock time of this zone.
            // It is mapped through this class's own LocalToUtc, not through the machine's time
            // zone. The cast is needed because LocalToUtc is an explicit interface implementation.
            if (current.Kind != DateTimeKind.Utc)
            {
                // Example: local 612444720000000000, inside the repeated hour, becomes
                // 612444648000000000, the earlier reading. The search below then returns
                // 612444672000000000, 40 min later.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // The search returns the first UTC bound strictly greater than the input, with Kind
            // Utc. An input exactly on a boundary gets the following one: 612311616000000000
            // returns 612444672000000000.
            long ticks = current.Ticks;
            // The blocks here are shifted one bound against UtcToLocal because this chain has 121
            // possible results, one fewer than UtcToLocal has spans. The value left out is
            // 624827484000000000, where the offset is 1 h on both sides, so it is not a change.
            if (ticks < 625374468000000000L)
            {
                if (ticks < 584603979520000000L)
                {
                    // Inputs before the first boundary, DateTime.MinValue included, get the switch
                    // from 2048 s to 1786 s. Any change of offset counts as a result, not only a
                    // switch between 1 h and 2 h.
                    return new DateTime(584603979520000000L, DateTimeKind.Utc);
                }
                else if (ticks < 597503502140000000L)
                {
                    return new DateTime(597503502140000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612311616000000000L)
                {
                    return new DateTime(612311616000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612444672000000000L)
                {
                    return new DateTime(612444672000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612626112000000000L)
                {
                    return new DateTime(612626112000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612759168000000000L)
                {
                    return new DateTime(612759168000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624902724000000000L)
                {
                    // This branch jumps from 612759168000000000 straight to 624902724000000000,
                    // passing over the bound where the offset stays the same.
                    return new DateTime(624902724000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625059972000000000L)
                {
                    return new DateTime(625059972000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625217220000000000L)
                {
                    return new DateTime(625217220000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Example: local 625374500000000000 with Kind Unspecified becomes UTC
                    // 625374428000000000 through LocalToUtc and lands here. The next change is
                    // 625374468000000000, 66 min 40 s later.
                    return new DateTime(625374468000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 626952996000000000L)
            {
                // In every branch of this chain the returned constant equals the constant just
                // tested, so editing a boundary means changing both numbers.
                if (ticks < 625531716000000000L)
                {
                    return new DateTime(625531716000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625688964000000000L)
                {
                    return new DateTime(625688964000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625846212000000000L)
                {
                    return new DateTime(625846212000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626009508000000000L)
                {
                    return new DateTime(626009508000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626166756000000000L)
                {
                    return new DateTime(626166756000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626324004000000000L)
                {
                    return new DateTime(626324004000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626481252000000000L)
                {
                    return new DateTime(626481252000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626638500000000000L)
                {
                    return new DateTime(626638500000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626795748000000000L)
                {
                    return new DateTime(626795748000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(626952996000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 628531524000000000L)
            {
                // The third block yields results 627110244000000000 through 628531524000000000.
                if (ticks < 627110244000000000L)
                {
                    return new DateTime(627110244000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627267492000000000L)
                {
                    return new DateTime(627267492000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627424740000000000L)
                {
                    return new DateTime(627424740000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627581988000000000L)
                {
                    return new DateTime(627581988000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627739236000000000L)
                {
                    return new DateTime(627739236000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627902532000000000L)
                {
                    return new DateTime(627902532000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628059780000000000L)
                {
                    return new DateTime(628059780000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628217028000000000L)
                {
                    return new DateTime(628217028000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628374276000000000L)
                {
                    return new DateTime(628374276000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(628531524000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 630134244000000000L)
            {
                if (ticks < 628688772000000000L)
                {
                    return new DateTime(628688772000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 628846020000000000L)
                {
                    return new DateTime(628846020000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629003268000000000L)
                {
                    return new DateTime(629003268000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629160516000000000L)
                {
                    return new DateTime(629160516000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629317764000000000L)
                {
                    return new DateTime(629317764000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629475012000000000L)
                {
                    return new DateTime(629475012000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629638308000000000L)
                {
                    return new DateTime(629638308000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629819748000000000L)
                {
                    return new DateTime(629819748000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629952804000000000L)
                {
                    return new DateTime(629952804000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // The outer bound of each block is also the block's last result, returned by
                    // its else branch; here both are 630134244000000000.
                    return new DateTime(630134244000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 631712772000000000L)
            {
                if (ticks < 630267300000000000L)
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
                else if (ticks < 630769284000000000L)
                {
                    return new DateTime(630769284000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 630896292000000000L)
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
                else
                {
                    // Example: UTC 631600000000000000 fails every inner test of this block,
                    // including the one against 631531332000000000, so it returns
                    // 631712772000000000.
                    return new DateTime(631712772000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 633291300000000000L)
            {
                if (ticks < 631845828000000000L)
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
                else if (ticks < 632347812000000000L)
                {
                    return new DateTime(632347812000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632474820000000000L)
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
                else
                {
                    return new DateTime(633291300000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 634869828000000000L)
            {
                if (ticks < 633424356000000000L)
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
                else if (ticks < 633920292000000000L)
                {
                    return new DateTime(633920292000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634053348000000000L)
                {
                    // Example: UTC 634000000000000000 is not below 633920292000000000 but is below
                    // 634053348000000000, so this branch returns 634053348000000000.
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
                else
                {
                    return new DateTime(634869828000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 636448356000000000L)
            {
                if (ticks < 635002884000000000L)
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
                else if (ticks < 635498820000000000L)
                {
                    return new DateTime(635498820000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635631876000000000L)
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
                else
                {
                    return new DateTime(636448356000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 638026884000000000L)
            {
                if (ticks < 636575364000000000L)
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
                else if (ticks < 637077348000000000L)
                {
                    return new DateTime(637077348000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637210404000000000L)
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
                else
                {
                    return new DateTime(638026884000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 639605412000000000L)
            {
                if (ticks < 638153892000000000L)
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
                else if (ticks < 638655876000000000L)
                {
                    return new DateTime(638655876000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638788932000000000L)
                {
                    return new DateTime(638788932000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638970372000000000L)
                {
                    return new DateTime(638970372000000000L, DateTimeKind.Utc);
                } else if (ticks < 639103428000000000L)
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
                else
                {
                    return new DateTime(639605412000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 641183940000000000L)
            {
                if (ticks < 639732420000000000L)
                {
                    return new DateTime(639732420000000000L, DateTimeKind.Utc);
                } else if (ticks < 639919908000000000L)
                {
                    return new DateTime(639919908000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640046916000000000L)
                {
                    return new DateTime(640046916000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640234404000000000L)
                {
                    return new DateTime(640234404000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640367460000000000L)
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
                else
                {
                    return new DateTime(641183940000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 642756420000000000L)
            {
                if (ticks < 641310948000000000L)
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
                else if (ticks < 641812932000000000L)
                {
                    return new DateTime(641812932000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641939940000000000L)
                {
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
                else
                {
                    return new DateTime(642756420000000000L, DateTimeKind.Utc);
                }
            }
            else
            {
                // From 642756420000000000 onward the result is fixed at 642815100000000000, the
                // tick form of the last UTC table entry 6216822000. UtcToLocal keeps 1 h on both
                // sides of it, and inputs at or past it get the same value.
                return new DateTime(642815100000000000L, DateTimeKind.Utc);
            }
        }
        #endregion
        #region private methods

        /// <summary>
        /// Returns the UTC table and builds it on the first call. Later calls hand back the same
        /// read-only list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // This unlocked check comes first, so calls made after the table exists never take the
            // lock.
            if (_utcThresholds == null)
            {
                lock(_lockUtcObj)
                {
                    // The value is checked again inside the lock. Two threads that both saw null
                    // wait here, and only the first one builds the table.
                    if ( _utcThresholds == null )
                    {
                        // InitializeUtcThresholds is static and keeps nothing. Its result is
                        // stored in an instance field, so each Converter174 object builds and
                        // holds its own copy.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            return _utcThresholds;
        }

        /// <summary>
        /// Builds the 122 UTC entries in ascending order; each pairs a value in seconds with the
        /// offsets in force up to it. Example: 3166473600 + 58064688000 = 61231161600 s, or
        /// 612311616000000000 ticks, the bound below which UtcToLocal adds 1 h, matching the CET
        /// 3600 entry here.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // This local list has the same name as the field and hides it inside this method. The
            // field is assigned only by GetUtcThresholds.
            List<ITimeZoneThreshold> _utcThresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // TimeZoneOffset takes seconds: 2048 × 10000000 = 20480000000 ticks, the amount
            // UtcToLocal adds below the first bound.
            offsets.Add(new TimeZoneOffset(2048, "LMT"));
            // 395709952 + 58064688000 = 58460397952 s, which is 584603979520000000 ticks, the
            // first bound in UtcToLocal.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(395709952L, offsets);
            _utcThresholds.Add(threshold);
            // A new List is created for every entry, so no two thresholds receive the same list
            // object.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(1786, "BMT"));
            // 1685662214 − 395709952 = 1289952262 s under the 1786 s offset. That equals
            // 597503502140000000 − 584603979520000000 ticks divided by 10000000.
            threshold = new TimeZoneThreshold(1685662214L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // Up to 3166473600 the offset is 3600 s, matching the 1 h branch below
            // 612311616000000000.
            threshold = new TimeZoneThreshold(3166473600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // This entry closes 13305600 s (154 days) at 7200 s, as in UtcToLocal's first 2 h
            // branch.
            threshold = new TimeZoneThreshold(3179779200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3197923200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3211228800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 4418060400 and the next entry, 4425584400, are both 3600 s, so the offset does not
            // change between them. GetNextDSTChange has no branch returning 624827484000000000,
            // the tick form of this value.
            threshold = new TimeZoneThreshold(4418060400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4425584400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4441309200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4457034000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4472758800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4488483600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4504208400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4519933200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 4536262800 − 4519933200 = 16329600 s, a 189-day span at 7200 s, the same as
            // UtcToLocal's span ending at 626009508000000000.
            threshold = new TimeZoneThreshold(4536262800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4551987600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4567712400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4583437200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4599162000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4614886800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4630611600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4646336400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4662061200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4677786000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4693510800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4709235600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4725565200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4741290000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4757014800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4772739600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4788464400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4804189200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4819914000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4835638800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4851363600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4867088400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4882813200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4899142800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 4917286800 − 4899142800 = 18144000 s. From here, spans at 7200 s last 210 days
            // instead of 182.
            threshold = new TimeZoneThreshold(4917286800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4930592400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4948736400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4962042000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4980186000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4993491600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 5012240400 − 4993491600 = 18748800 s, the first 217-day span at 7200 s.
            threshold = new TimeZoneThreshold(5012240400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5024941200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5043690000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5056390800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5075139600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5088445200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5106589200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5119894800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5138038800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5151344400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5170093200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5182794000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5201542800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5214243600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5232992400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5245693200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5264442000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5277747600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5295891600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5309197200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5327341200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5340646800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5359395600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5372096400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5390845200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5403546000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5422294800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5435600400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5453744400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5467050000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5485194000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5498499600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5516643600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5529949200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5548698000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5561398800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5580147600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5592848400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5611597200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5624902800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5643046800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5656352400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5674496400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5687802000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5706550800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5719251600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5738000400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5750701200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5769450000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5782755600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5800899600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5814205200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5832349200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5845654800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5863798800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5877104400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5895853200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5908554000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5927302800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5940003600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5958752400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5972058000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5990202000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6003507600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6021651600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6034957200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6053706000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6066406800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6085155600L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6097856400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6116605200L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6129306000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6148054800L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6161360400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6179504400L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6192810000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // This is the last 7200 s entry, 6210954000. Its tick bound is 642756420000000000,
            // after which UtcToLocal adds 1 h to all later ticks.
            threshold = new TimeZoneThreshold(6210954000L, offsets);
            _utcThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // The final entry, 6216822000, comes 5868000 s after the previous one. Its tick form
            // 642815100000000000 is what GetNextDSTChange returns for every input from
            // 642756420000000000 on.
            threshold = new TimeZoneThreshold(6216822000L, offsets);
            _utcThresholds.Add(threshold);


            // ReadOnlyCollection throws NotSupportedException on any change made through its IList
            // interface. The List it wraps is never handed out, so the table stays as built.
            return(new ReadOnlyCollection<ITimeZoneThreshold>(_utcThresholds));
        }

        /// <summary>
        /// This uses the same lazy, double-checked pattern as GetUtcThresholds, with its own lock
        /// and field.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                // The lock is separate from the UTC one, so building one table never waits for the
                // other.
                lock(_lockLocalObj)
                {
                    if ( _localThresholds == null )
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }

        /// <summary>
        /// Builds the local table from the same transitions. Each value is the UTC entry plus the
        /// offset in force after it: 395709952 + 1786 = 395711738 and 3166473600 + 7200 =
        /// 3166480800. After each switch from 7200 s to 3600 s, an extra entry holding both offsets
        /// covers the local hour that occurs twice.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // This is the same name-hiding local as in InitializeUtcThresholds; the field is set
            // by GetLocalThresholds.
            List<ITimeZoneThreshold> _localThresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(2048, "LMT"));
            // Local seconds below 395711738 read as 2048 s. This is the value LocalToUtc compares
            // as 584603997380000000 ticks.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(395711738L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(1786, "BMT"));
            // This value is 1685662214 + 3600. The 1786 s reading stays in force up to the top of
            // the local stretch skipped when 3600 s begins, as LocalToUtc does at
            // 597503538140000000 ticks.
            threshold = new TimeZoneThreshold(1685665814L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3166473600 + 7200 = 3166480800, which in ticks is LocalToUtc's 612311688000000000.
            threshold = new TimeZoneThreshold(3166480800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 3179779200 + 3600 = 3179782800. Below this value, only the 7200 s offset produces
            // the local time.
            threshold = new TimeZoneThreshold(3179782800L, offsets);
            _localThresholds.Add(threshold);
            // This is the two-offset entry for the repeated hour, local 3179782800 up to
            // 3179786400 (3179779200 + 7200). CEST is listed before CET, and LocalToUtc removes 2
            // h for these values, the first of the two. In ticks 3179786400 is LocalToUtc's
            // 612444744000000000.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3179786400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3197923200 + 7200: the next skipped hour again ends the 3600 s entry.
            threshold = new TimeZoneThreshold(3197930400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3211232400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3211236000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // These are 4418060400 + 3600 and then 4425584400 + 7200. Nothing is skipped or
            // repeated at the first of these, so it gets no two-offset entry.
            threshold = new TimeZoneThreshold(4418064000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4425591600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4441312800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // This is the repeated hour from 4441312800 up to 4441316400, again with CEST listed
            // first.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4441316400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4457041200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4472762400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4472766000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4488490800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4504212000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4504215600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4519940400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4536266400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4536270000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4551994800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4567716000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4567719600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4583444400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4599165600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4599169200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4614894000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4630615200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4630618800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4646343600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4662064800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4662068400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4677793200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4693514400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4693518000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4709242800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4725568800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4725572400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4741297200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4757018400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4757022000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4772746800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4788468000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4788471600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4804196400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4819917600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4819921200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4835646000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4851367200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4851370800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4867095600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4882816800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4882820400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4899150000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 4917286800 + 3600 marks the end of the first 210-day span at 7200 s. The repeated
            // hour, up to 4917294000, follows.
            threshold = new TimeZoneThreshold(4917290400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4917294000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4930599600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4948740000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4948743600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4962049200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4980189600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4980193200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4993498800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 5012240400 + 3600 marks the end of the first 217-day span at 7200 s.
            threshold = new TimeZoneThreshold(5012244000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5012247600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5024948400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5043693600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5043697200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5056398000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5075143200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5075146800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5088452400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5106592800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5106596400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5119902000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5138042400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5138046000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5151351600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5170096800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5170100400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5182801200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5201546400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5201550000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5214250800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5232996000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5232999600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5245700400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5264445600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5264449200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5277754800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5295895200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5295898800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5309204400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5327344800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5327348400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5340654000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5359399200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5359402800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5372103600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5390848800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5390852400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5403553200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5422298400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5422302000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5435607600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5453748000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5453751600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5467057200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5485197600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5485201200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5498506800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5516647200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5516650800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5529956400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5548701600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5548705200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5561406000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5580151200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5580154800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5592855600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5611600800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5611604400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5624910000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5643050400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5643054000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5656359600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5674500000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5674503600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5687809200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5706554400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5706558000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5719258800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5738004000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5738007600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5750708400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5769453600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5769457200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5782762800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5800903200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5800906800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5814212400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5832352800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5832356400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5845662000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5863802400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5863806000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5877111600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5895856800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5895860400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5908561200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5927306400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5927310000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5940010800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5958756000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5958759600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5972065200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5990205600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5990209200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6003514800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6021655200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6021658800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6034964400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6053709600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6053713200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6066414000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6085159200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6085162800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6097863600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6116608800L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6116612400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6129313200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6148058400L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6148062000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6161367600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6179508000L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6179511600L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6192817200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 6210954000 + 3600: this is the last single-offset 7200 s entry.
            threshold = new TimeZoneThreshold(6210957600L, offsets);
            _localThresholds.Add(threshold);
            // This is the last repeated hour, 6210957600 up to 6210961200. LocalToUtc covers it in
            // its final 2 h branch, which ends at 642756492000000000, the tick form of 6210961200.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6210961200L, offsets);
            _localThresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // The final local entry is 6216822000 + 3600, since 3600 s stays in force after it.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            _localThresholds.Add(threshold);

            // The list is wrapped the same way as the UTC table.
            return(new ReadOnlyCollection<ITimeZoneThreshold>(_localThresholds));
        }

        /// <summary>
        /// Creates one TimeZoneThresholdInfo per instance on the first read and passes this
        /// converter to it. It uses the same double-checked locking as the two tables.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    // This lock object is separate from the two table locks.
                    lock(_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            // Only the first caller that still finds null inside the lock creates
                            // the object. Every later read returns that same instance.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }

        /// <summary>
        /// The lock objects are private and readonly, one per lazily built member, so outside code
        /// cannot lock on them and the three initialisations do not block each other.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// This field is null until the first GetUtcThresholds call. After that it holds the same
        /// read-only list for the life of the instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// This field is null until the first GetLocalThresholds call.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// This field is null until ThresholdInfo is first read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// The string identifier of the time zone.
        /// </summary>
        public string TimeZoneId
        {
            get
            {
                // This constant identifier is not read anywhere in the class.
                return "174";
            }
        }

        /// <summary>
        /// The  name of the time zone.
        /// </summary>
        public string TimeZoneName
        {
            get
            {
                // This is a constant zone name. The boundaries in every chain and table above
                // belong to this zone only.
                return "Europe/Zurich";
            }
        }
        #endregion
    }
}
