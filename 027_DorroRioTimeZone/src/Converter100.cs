/*
 * Converts instants between universal time and one zone's wall-clock time using only hard-coded
 * tables, with no calendar rules worked out at run time. UtcToLocal and LocalToUtc each walk a
 * nested chain of tick comparisons and then subtract or add a fixed offset. GetNextDSTChange walks
 * a similar chain of the instants where the offset value changes. Two lazily built lists give the
 * same schedule as threshold records in seconds. All five tables describe one schedule, so moving
 * or adding a boundary in one of them means editing the other four to match.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Holds no per-call state: its only fields are three caches and their lock objects, so the
    /// conversion methods never lock and need nothing set up first. Every interface member is
    /// implemented explicitly, so callers reach them only through ITimeConverter or
    /// ITimeZoneThresholdInfoProvider. Tick boundaries and threshold values are tied by one fixed
    /// shift: a threshold value plus 58064688000 s, times 10^7, gives the matching tick boundary.
    /// For example, 2556172800 + 58064688000 = 60620860800 s, which is 606208608000000000 ticks,
    /// the first bound in UtcToLocal.
    /// </summary>
    internal sealed class Converter100 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Returns the same fixed string on every call and reads no field. No conversion or
        /// threshold code in this class uses it, so changing it leaves every offset and boundary as
        /// it is.
        /// </summary>
        public string TimeZoneId
        {
            get { return "100"; }
        }

        /// <summary>
        /// Also a constant with no setter and no backing field. The tables below set the behaviour,
        /// so editing this string changes no result of UtcToLocal, LocalToUtc, GetNextDSTChange or
        /// either threshold list.
        /// </summary>
        public string TimeZoneName
        {
            get { return "America/Tijuana"; }
        }

        /// <summary>
        /// Reads only Ticks, so the input's Kind is ignored and the value is always taken as
        /// universal. Subtracts the offset in force at that instant and returns Kind Unspecified.
        /// 288000000000 ticks is 8 h, 252000000000 is 7 h and 280840000000 is 28084 s (7 h 48 min 4
        /// s). Example: 634041576000000000 - 288000000000 = 634041288000000000. A result below zero
        /// ticks is clamped to DateTime.MinValue.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Bounds are compared with a strict less-than, so an instant exactly on a bound
            // already belongs to the period after it: 606208608000000000 itself takes the -7 h
            // leaf, not the 28084 s one. The bounds are sorted in ascending order and split by
            // pivot tests into blocks of about ten leaves. A lookup therefore costs a few pivot
            // comparisons plus one block scan, not a walk over every bound. Which leaf a value
            // lands in depends only on its ticks.
            var ticks = utc.Ticks;
            // Splits the whole table at 633979296000000000. The pivot is itself a boundary, but
            // the offset is -8 h on both sides of it: the last leaf of the first half and the
            // first leaf of the second half both subtract 288000000000. Moving this split point
            // therefore changes no result, as long as each half stays sorted. Its threshold
            // counterpart is the -28800 entry with value 5333241600.
            if (ticks < 633979296000000000)
            {
                // Second-level split at 614495232000000000, where a -7 h period begins; the block
                // after it opens with that period. The leaves inside cover the earliest part of
                // the table, whose -7 h and -8 h periods have very different lengths. The first -7
                // h period alone is 630684000000000 ticks, while the -8 h period before
                // 612617760000000000 is 3334212000000000 ticks.
                if (ticks < 614495232000000000)
                {
                    // The only leaf whose result can fall below zero ticks, since it covers
                    // instants back to DateTime.MinValue. Every later leaf starts at
                    // 606208608000000000 ticks or more, far above 288000000000, so those leaves
                    // subtract without a guard. The offset here is 28084 s, not a whole number of
                    // hours, and it matches the -28084 entry at the head of the universal
                    // threshold list. Example: 606208600000000000 - 280840000000 =
                    // 606208319160000000.
                    if (ticks < 606208608000000000) return new DateTime(Math.Max(ticks - 280840000000, 0L), DateTimeKind.Unspecified);
                    // First -7 h period, [606208608000000000, 606839292000000000). It is
                    // 630684000000000 ticks long: 63068400 s, which is 730 days less one hour.
                    // Example: 606500000000000000 - 252000000000 = 606499748000000000. Its
                    // threshold counterpart is the second universal entry, offset -25200.
                    if (ticks < 606839292000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    // From here the leaves alternate between -8 h and -7 h at long, uneven
                    // intervals. Each test's bound is the next boundary, and its result is the
                    // offset in force up to that bound. That offset is the one carried by the
                    // universal threshold entry whose shifted value equals the bound, so each leaf
                    // can be checked against the list entry by entry.
                    if (ticks < 607925340000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 609007932000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    // A -8 h period of 118404000000000 ticks (11840400 s) between two -7 h
                    // periods. Its short length makes no difference to the lookup, which compares
                    // only against the bound. The bound 609126336000000000 is a change forward to
                    // -7 h, so LocalToUtc gives it a single local bound one hour of skipped
                    // readings later.
                    if (ticks < 609126336000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    // A -7 h period whose end at 609283548000000000 is a change back to -8 h.
                    // LocalToUtc therefore gives this end two local bounds one hour apart,
                    // 609283260000000000 and 609283296000000000, while the start at
                    // 609126336000000000, a change forward, gives just one.
                    if (ticks < 609283548000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    // Long -8 h period up to 612617760000000000, where the offset changes to -7 h.
                    // GetNextDSTChange returns that same bound for any instant in this range, and
                    // LocalToUtc's second-level split sits 7 h before it, at 612617508000000000.
                    if (ticks < 612617760000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    // Two adjacent -7 h leaves. 613662012000000000 matches the PWT7 entry and
                    // 613739196000000000 the PPT7 entry, both with offset -25200. The split
                    // changes only the abbreviation carried by the threshold lists. Both leaves
                    // subtract the same amount, and GetNextDSTChange does not report
                    // 613662012000000000 as a change.
                    if (ticks < 613662012000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 613739196000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    // Block fallback: -8 h from 613739196000000000 up to the pivot
                    // 614495232000000000. No value at or above the pivot reaches here, because the
                    // enclosing test has already sent those values on to the later blocks.
                    return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                }
                // Third-level split at 617488164000000000. From 614495232000000000 up to it, the
                // leaves cover one -7 h period, two back-to-back -8 h leaves, and then a steady
                // alternation of -8 h and -7 h leaves.
                if (ticks < 617488164000000000)
                {
                    // [614495232000000000, 614740572000000000) is -7 h, 245340000000000 ticks
                    // (24534000 s). Example: 614600000000000000 - 252000000000 =
                    // 614599748000000000.
                    if (ticks < 614740572000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    // Two -8 h leaves in a row: 616307040000000000 and 616405608000000000 match
                    // two consecutive -28800 entries, 3566016000 and 3575872800. The split at
                    // 616307040000000000 changes no result, and GetNextDSTChange goes straight
                    // from 614740572000000000 to 616405608000000000. LocalToUtc keeps both bounds:
                    // 616306752000000000 (the first minus 8 h) and 616405356000000000 (the second
                    // minus 7 h, since -7 h follows it).
                    if (ticks < 616307040000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 616405608000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    // The alternation starts here. This -7 h leaf is 133020000000000 ticks (154
                    // days less one hour) and the -8 h leaf after it 181476000000000 ticks (210
                    // days plus one hour). Later pairs vary, for example 187524000000000 ticks for
                    // the -8 h leaf ending at 617040648000000000, so the bounds cannot be derived
                    // from a fixed period.
                    if (ticks < 616538628000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 616720104000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 616853124000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 617040648000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 617173668000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 617355144000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    // Block fallback: -7 h from 617355144000000000 up to the pivot
                    // 617488164000000000. That pivot is a change to -8 h, handled by the first
                    // leaf of the next block.
                    return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                }
                // Block from 617488164000000000 to 623511972000000000. It contains an unbroken -8
                // h stretch, from 618431652000000000 to 623348712000000000, of 4917060000000000
                // ticks (491706000 s). Three boundaries fall inside that stretch, and none of them
                // changes the offset.
                if (ticks < 623511972000000000)
                {
                    if (ticks < 617669640000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 617802660000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 617984136000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 618117156000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 618298632000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 618431652000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    // Three consecutive -8 h leaves, bounded by 618516288000000000,
                    // 623249280000000000 and 623348712000000000. They match three consecutive
                    // -28800 entries: 3786940800, 4260240000 and 4270183200. Every instant from
                    // 618431652000000000 up to 623348712000000000 gets the same result, and
                    // GetNextDSTChange jumps from 618431652000000000 straight to
                    // 623348712000000000.
                    if (ticks < 618516288000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 623249280000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 623348712000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    // -7 h up to the pivot 623511972000000000. From here to the top-level split,
                    // -8 h and -7 h leaves alternate at every bound, apart from three bounds
                    // around which -8 h continues.
                    return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                }
                // Block of ten alternating leaves ending at 625084452000000000. Example:
                // 623700000000000000 lies in [623663208000000000, 623826468000000000), so the
                // second test passes: 623700000000000000 - 252000000000 = 623699748000000000.
                if (ticks < 625084452000000000)
                {
                    if (ticks < 623663208000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 623826468000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 623983752000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 624140964000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 624298248000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 624455460000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 624612744000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 624769956000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 624927240000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                }
                // Block of ten leaves up to 626662980000000000. The tests run in order and the
                // first that passes picks the leaf. So an instant exactly at 625241736000000000
                // fails the first test and gets -7 h from the second, which is the strict-bound
                // rule at work.
                if (ticks < 626662980000000000)
                {
                    if (ticks < 625241736000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 625404996000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 625556232000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 625719492000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 625876776000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 626033988000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 626191272000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 626348484000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 626505768000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                }
                // Block up to 628241508000000000. Here the spacing changes: the -7 h leaf
                // [626802120000000000, 626977476000000000) is 175356000000000 ticks long. The -7 h
                // leaves of the previous block are 163260000000000 or 157212000000000 ticks.
                if (ticks < 628241508000000000)
                {
                    if (ticks < 626802120000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 626977476000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 627116616000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 627298020000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 627431112000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 627612516000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 627745608000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 627927012000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 628066152000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                }
                // Block up to 629644680000000000. Its last leaf gives -8 h for all of
                // [629505540000000000, 629644680000000000). The universal list has a -28800 entry
                // with value 4891392000 inside this range, which in ticks is 629560800000000000.
                // Since the offset is -8 h on both sides, this table needs no test there, while
                // LocalToUtc keeps one at 629560512000000000.
                if (ticks < 629644680000000000)
                {
                    if (ticks < 628380648000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 628556004000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 628695144000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 628876548000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 629009640000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 629191044000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 629324136000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 629505540000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                }
                // Block up to 631139328000000000, a bound where -8 h continues on both sides. The
                // last leaf here and the first leaf of the next block both subtract 288000000000,
                // matching the -28800 entries 5049244800 and 5057028000.
                if (ticks < 631139328000000000)
                {
                    if (ticks < 629820036000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 629959176000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 630134532000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 630273672000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 630449028000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 630588168000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 630769572000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 630902664000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 631084068000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                }
                // Block up to 632481192000000000. Two -8 h leaves meet at 631497888000000000, the
                // shifted form of the -28800 entry 5085100800, so instants on either side of it
                // subtract the same 288000000000.
                if (ticks < 632481192000000000)
                {
                    if (ticks < 631217160000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 631398564000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 631497888000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 631537704000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 631713060000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 631852200000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 632027556000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    if (ticks < 632166696000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                    if (ticks < 632348100000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                    return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                }
                // Remaining leaves of the first half, tested in one flat run from
                // 632481192000000000 up to the top-level split. The last of them returns -8 h for
                // [633920580000000000, 633979296000000000).
                if (ticks < 632662596000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 632795688000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 632977092000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 633110184000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 633291588000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 633430728000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 633606084000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 633745224000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 633920580000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
            }
            // Second half: every instant at or after 633979296000000000, in blocks of ten leaves
            // that each end on a -7 h leaf. In this half every bound changes the offset, so the
            // results strictly alternate between -8 h and -7 h, and each bound also appears in
            // GetNextDSTChange.
            if (ticks < 635505156000000000)
            {
                // -8 h leaf that opens the second half. Example: 634000000000000000 - 288000000000
                // = 633999712000000000. For any instant in [633920580000000000,
                // 634041576000000000), GetNextDSTChange returns 634041576000000000, the bound of
                // this leaf.
                if (ticks < 634041576000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 634247172000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 634356072000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 634561668000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 634670568000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 634876164000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 634985064000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 635190660000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 635299560000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                // Block fallback: -7 h from 635299560000000000 up to the pivot 635505156000000000.
                // That pivot is a change back to -8 h, which LocalToUtc turns into the local pair
                // 635504868000000000 and 635504904000000000.
                return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
            }
            // Block up to 637083684000000000. In this half the leaf lengths repeat. For example,
            // -8 h leaves are 108900000000000 or 114948000000000 ticks and -7 h leaves
            // 205596000000000 ticks, as with [635614056000000000, 635819652000000000) and
            // [635819652000000000, 635934600000000000).
            if (ticks < 637083684000000000)
            {
                if (ticks < 635614056000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 635819652000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 635934600000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 636140196000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 636249096000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 636454692000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 636563592000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 636769188000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 636878088000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
            }
            // Block up to 638662212000000000. Example: 637500000000000000 lies in
            // [637398180000000000, 637513128000000000), so the third test passes:
            // 637500000000000000 - 288000000000 = 637499712000000000.
            if (ticks < 638662212000000000)
            {
                if (ticks < 637192584000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 637398180000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 637513128000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 637718724000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 637827624000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 638033220000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 638142120000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 638347716000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 638456616000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
            }
            // Block up to 640240740000000000. Example: 639700000000000000 lies in
            // [639611748000000000, 639720648000000000), so the seventh test passes:
            // 639700000000000000 - 288000000000 = 639699712000000000.
            if (ticks < 640240740000000000)
            {
                if (ticks < 638771112000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 638976708000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 639085608000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 639291204000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 639406152000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 639611748000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 639720648000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 639926244000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 640035144000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
            }
            // Last block, up to 641819268000000000. Like the others it ends with a -7 h leaf, so
            // the first flat test after it begins a -8 h period.
            if (ticks < 641819268000000000)
            {
                if (ticks < 640349640000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 640555236000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 640664136000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 640869732000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 640984680000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 641190276000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 641299176000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                if (ticks < 641504772000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
                if (ticks < 641613672000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
                return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
            }
            // Flat tail for instants at or after 641819268000000000. Example: 642000000000000000
            // lies in [641928168000000000, 642133764000000000), so the second test passes:
            // 642000000000000000 - 252000000000 = 641999748000000000.
            if (ticks < 641928168000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
            if (ticks < 642133764000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
            if (ticks < 642242664000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
            if (ticks < 642448260000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
            if (ticks < 642557160000000000) return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
            if (ticks < 642762756000000000) return new DateTime(ticks - 252000000000, DateTimeKind.Unspecified);
            // Every instant at or after 642762756000000000 gets -8 h, however far past the last
            // bound it lies; this table has no later change. Since this leaf only lowers the tick
            // count, its result can never pass DateTime.MaxValue.
            return new DateTime(ticks - 288000000000, DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Reads only Ticks, so the Kind is ignored and the value is always taken as wall time
            // in this zone; the result has Kind Utc and adds the offset back. Each bound is a
            // universal bound T from UtcToLocal minus the size of the offset that follows T. A
            // change back from -7 h to -8 h makes readings in [T - 8 h, T - 7 h) occur twice. This
            // method gives them +7 h, like the readings just before, sometimes through a separate
            // test and sometimes in the same leaf.
            var ticks = local.Ticks;
            // Top-level split at 629505288000000000, which is 629505540000000000 - 252000000000, a
            // change back from -7 h to -8 h shifted by 7 h. Changes back give up to two bounds
            // each here, so the split does not line up with UtcToLocal's.
            if (ticks < 629505288000000000)
            {
                // Second-level split at 612617508000000000 = 612617760000000000 - 252000000000.
                // This is the local start of the -7 h period that UtcToLocal begins at
                // 612617760000000000, a change forward, which gets a single bound.
                if (ticks < 612617508000000000)
                {
                    // Readings before 606208356000000000 use the 28084 s offset. The bound is
                    // 606208608000000000 - 252000000000. At that change the clock moved forward by
                    // 2884 s (28084 - 25200), so readings in [606208608000000000 - 280840000000,
                    // the bound) never occur, and they too get the old offset. Example:
                    // 606200000000000000 + 280840000000 = 606200280840000000.
                    if (ticks < 606208356000000000) return new DateTime(ticks + 280840000000, DateTimeKind.Utc);
                    if (ticks < 606839004000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    // One-hour window for the change back at 606839292000000000: readings in
                    // [606839004000000000, 606839040000000000) occur twice. This test gives them
                    // +7 h, the earlier of the two instants. Example: 606839010000000000 +
                    // 252000000000 = 606839262000000000, still below 606839292000000000, so
                    // UtcToLocal maps it back to 606839010000000000.
                    if (ticks < 606839040000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    // -8 h readings up to 607925088000000000 = 607925340000000000 - 252000000000.
                    // A change forward gives one bound, using the new -7 h offset, so the skipped
                    // hour [607925052000000000, 607925088000000000) still adds 8 h. Example:
                    // 607925070000000000 + 288000000000 = 607925358000000000, past the change;
                    // UtcToLocal turns that into 607925106000000000, one hour later than the
                    // input.
                    if (ticks < 607925088000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 609007644000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    // Same overlap pattern for the change back at 609007932000000000. Its two
                    // bounds are that instant minus 8 h and minus 7 h, and readings between them
                    // add 7 h.
                    if (ticks < 609007680000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    // The change forward at 609126336000000000 gives the single bound
                    // 609126084000000000. Example from the skipped hour: 609126060000000000 +
                    // 288000000000 = 609126348000000000, which UtcToLocal returns as
                    // 609126096000000000. That is 36000000000 ticks (one hour) later than the
                    // input, so a round trip through a skipped hour moves the reading forward.
                    if (ticks < 609126084000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 609283260000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 609283296000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    // Block fallback: +8 h from 609283296000000000 up to the pivot
                    // 612617508000000000. This covers the long -8 h period that UtcToLocal ends at
                    // 612617760000000000.
                    return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                }
                // Block up to 616538376000000000 = 616538628000000000 - 252000000000, the local
                // form of a change back whose first bound, minus 8 h, falls inside the block's
                // last leaf.
                if (ticks < 616538376000000000)
                {
                    // Bounds from the two -7 h periods that differ only in abbreviation, and from
                    // the change back that follows. 613661760000000000 is 613662012000000000 minus
                    // 7 h. The pair 613738908000000000 / 613738944000000000 is 613739196000000000
                    // minus 8 h and minus 7 h. All three leaves add 252000000000, so this split
                    // changes no result.
                    if (ticks < 613661760000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 613738908000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 613738944000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 614494980000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 614740284000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 614740320000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    // Two +8 h leaves. 616306752000000000 is 616307040000000000 minus 8 h, from a
                    // boundary where -8 h continues. 616405356000000000 is 616405608000000000
                    // minus 7 h, from a change forward.
                    if (ticks < 616306752000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 616405356000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    // +7 h up to the pivot 616538376000000000. Readings from here on belong to the
                    // alternating part of the table tested in the blocks below.
                    return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                // Block up to 617669388000000000. It follows one rhythm: one +8 h leaf ending at
                // each change forward, then a +7 h leaf and a one-hour +7 h overlap leaf around
                // each change back.
                if (ticks < 617669388000000000)
                {
                    if (ticks < 616719852000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 616852836000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 616852872000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 617040396000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 617173380000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 617173416000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 617354892000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 617487876000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 617487912000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                }
                // Block up to 623248992000000000 = 623249280000000000 - 288000000000. Its last
                // leaf adds 8 h for all of [618431400000000000, 623248992000000000). In universal
                // time that range crosses the boundary at 618516288000000000, where -8 h
                // continues, and that boundary needs no bound here.
                if (ticks < 623248992000000000)
                {
                    if (ticks < 617802372000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 617802408000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 617983884000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 618116868000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 618116904000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 618298380000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 618431364000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 618431400000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                }
                // Block up to 624297996000000000. Its first leaf covers [623248992000000000,
                // 623348460000000000), and the bound 623348460000000000 is 623348712000000000 -
                // 252000000000, a change forward. Both leaves touching the pivot add 8 h, so the
                // pivot itself changes no result.
                if (ticks < 624297996000000000)
                {
                    if (ticks < 623348460000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 623511684000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 623511720000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 623662956000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 623826180000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 623826216000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 623983500000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 624140676000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 624140712000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                }
                // Block up to 625404708000000000. Example: local 624700000000000000 lies in
                // [624612492000000000, 624769668000000000), so the fourth test passes and the
                // result is 624700252000000000. That instant lies inside the -7 h period that
                // UtcToLocal ends at 624769956000000000.
                if (ticks < 625404708000000000)
                {
                    if (ticks < 624455172000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 624455208000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 624612492000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 624769668000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 624769704000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 624926988000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 625084164000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 625084200000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 625241484000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                // Block up to 626348232000000000. The overlap leaves keep the pattern:
                // 625719204000000000 and 625719240000000000 are 625719492000000000 minus 8 h and
                // minus 7 h, and both add 7 h.
                if (ticks < 626348232000000000)
                {
                    if (ticks < 625404744000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 625555980000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 625719204000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 625719240000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 625876524000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 626033700000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 626033736000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 626191020000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                // Block up to 627430860000000000. Here the change back at 626977476000000000 gives
                // the overlap window [626977188000000000, 626977224000000000), resolved to +7 h
                // like the readings before it.
                if (ticks < 627430860000000000)
                {
                    if (ticks < 626505516000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 626662692000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 626662728000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 626801868000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 626977188000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 626977224000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 627116364000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 627297732000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 627297768000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                }
                // Block up to 628555716000000000. This pivot is the first of the pair
                // 628555716000000000 / 628555752000000000 from the change back at
                // 628556004000000000. The pair is split across the pivot and the flat tests below,
                // which give +7 h on both sides of it.
                if (ticks < 628555716000000000)
                {
                    if (ticks < 627612228000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 627612264000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 627745356000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 627926724000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 627926760000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 628065900000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 628241220000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 628241256000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 628380396000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                // Flat tests finishing the first half, from 628555716000000000 up to the top-level
                // split 629505288000000000.
                if (ticks < 628555752000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 628694892000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                if (ticks < 628876260000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 628876296000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 629009388000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                if (ticks < 629190756000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 629190792000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 629323884000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
            }
            // Second major range, readings from 629505288000000000 to 639611496000000000, again in
            // blocks. Readings at or above 639611496000000000 go on to the two later blocks and
            // the final +8 h leaf.
            if (ticks < 639611496000000000)
            {
                // Block up to 630448776000000000. Its first two leaves both add 8 h.
                // 629560512000000000 is 629560800000000000 minus 8 h, a boundary where -8 h
                // continues. 629644428000000000 is the change forward at 629644680000000000 minus
                // 7 h.
                if (ticks < 630448776000000000)
                {
                    if (ticks < 629560512000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 629644428000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 629819748000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 629819784000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 629958924000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 630134244000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 630134280000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 630273420000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                // Block up to 631398312000000000. 631139040000000000 is 631139328000000000 minus 8
                // h, a boundary where -8 h continues, so the leaves on both sides of it add the
                // same 288000000000.
                if (ticks < 631398312000000000)
                {
                    if (ticks < 630587916000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 630769284000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 630769320000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 630902412000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 631083780000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 631083816000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 631139040000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 631216908000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                // Block up to 632347848000000000. Likewise 631497600000000000 is
                // 631497888000000000 minus 8 h, with +8 h on both sides.
                if (ticks < 632347848000000000)
                {
                    if (ticks < 631497600000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 631537452000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 631712772000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 631712808000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 631851948000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 632027268000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 632027304000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 632166444000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                // Block up to 633430476000000000. Example: local 633000000000000000 lies in
                // [632976840000000000, 633109932000000000), so the seventh test passes:
                // 633000000000000000 + 288000000000 = 633000288000000000.
                if (ticks < 633430476000000000)
                {
                    if (ticks < 632480940000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 632662308000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 632662344000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 632795436000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 632976804000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 632976840000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 633109932000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 633291300000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 633291336000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                }
                // Block up to 634355820000000000. 633979008000000000 is UtcToLocal's top-level
                // split, 633979296000000000, minus 8 h, and both leaves around it add 8 h.
                // Example: 634000000000000000 + 288000000000 = 634000288000000000.
                if (ticks < 634355820000000000)
                {
                    if (ticks < 633605796000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 633605832000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 633744972000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 633920292000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 633920328000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 633979008000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 634041324000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 634246884000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 634246920000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                }
                // Block up to 635504868000000000. From here on, every bound comes from a change
                // forward (T - 7 h) or a change back (T - 8 h and T - 7 h). Where no other bound
                // separates them, the overlap window shares a leaf with the +7 h readings before
                // it.
                if (ticks < 635504868000000000)
                {
                    if (ticks < 634561380000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 634561416000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 634670316000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 634875876000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 634875912000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 634984812000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 635190372000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 635190408000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 635299308000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                // Block up to 636454440000000000, the change back at 636454692000000000 minus 7 h.
                // Its partner bound, minus 8 h, falls inside the last +7 h leaf, which already
                // adds the same amount.
                if (ticks < 636454440000000000)
                {
                    if (ticks < 635504904000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 635613804000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 635819364000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 635819400000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 635934348000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 636139908000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 636139944000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 636248844000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                // Block up to 637512876000000000 = 637513128000000000 - 252000000000, the single
                // local bound of a change forward.
                if (ticks < 637512876000000000)
                {
                    if (ticks < 636563340000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 636768900000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 636768936000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 636877836000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 637083396000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 637083432000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 637192332000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 637397892000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 637397928000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                }
                // Block up to 638661924000000000, the first bound of the overlap pair for the
                // change back at 638662212000000000. Its second bound, 638661960000000000, is the
                // first flat test after this block.
                if (ticks < 638661924000000000)
                {
                    if (ticks < 637718436000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 637718472000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 637827372000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 638032932000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 638032968000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 638141868000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    if (ticks < 638347428000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 638347464000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    if (ticks < 638456364000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                    return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                // Flat tests for readings from 638661924000000000 up to the split
                // 639611496000000000, continuing the alternation.
                if (ticks < 638661960000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 638770860000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                if (ticks < 638976420000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 638976456000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 639085356000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                if (ticks < 639290916000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 639290952000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 639405900000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
            }
            // Block up to 640663884000000000 = 640664136000000000 - 252000000000, a change
            // forward.
            if (ticks < 640663884000000000)
            {
                if (ticks < 639720396000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                if (ticks < 639925956000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 639925992000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 640034892000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                if (ticks < 640240452000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 640240488000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 640349388000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                if (ticks < 640554948000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 640554984000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
            }
            // Block up to 641818980000000000, which is 641819268000000000 minus 8 h. Its partner
            // 641819016000000000 is tested first in the next block.
            if (ticks < 641818980000000000)
            {
                if (ticks < 640869444000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 640869480000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 640984428000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                if (ticks < 641189988000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 641190024000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 641298924000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                if (ticks < 641504484000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 641504520000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 641613420000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
            }
            // Last block, up to 642762504000000000, the final change back at 642762756000000000
            // minus 7 h.
            if (ticks < 642762504000000000)
            {
                if (ticks < 641819016000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 641927916000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                if (ticks < 642133476000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 642133512000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 642242412000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                if (ticks < 642447972000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 642448008000000000) return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                if (ticks < 642556908000000000) return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
                return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
            }
            // Every reading at or after 642762504000000000 adds 8 h. Near DateTime.MaxValue the
            // sum can exceed the largest valid tick count, and then the DateTime constructor
            // throws ArgumentOutOfRangeException; no leaf of this method clamps.
            return new DateTime(ticks + 288000000000, DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, Local included, is read as wall time in this zone and
            // turned into universal time by this class's own LocalToUtc; the cast is needed
            // because that method is implemented explicitly. A value returned by UtcToLocal, which
            // has Kind Unspecified, is therefore converted back first. A reading in a skipped hour
            // maps to an instant at or after that change, so it reports the change after it.
            if(current.Kind != DateTimeKind.Utc) current = ((ITimeConverter)this).LocalToUtc(current);
            // Returns the first listed instant strictly greater than the input, as a Utc value. An
            // input equal to a listed instant gets the following one. Example: 634041576000000000
            // fails the test against 634041576000000000, so the result is 634247172000000000.
            var ticks = current.Ticks;
            // Top split at 635190660000000000. The list holds only bounds where the offset value
            // changes, so it is shorter than UtcToLocal's bound list in the first half but matches
            // it bound for bound after 634041576000000000.
            if (ticks < 635190660000000000)
            {
                if (ticks < 614740572000000000)
                {
                    // Before the first boundary the answer is 606208608000000000, for every
                    // earlier input down to DateTime.MinValue.
                    if (ticks < 606208608000000000) return new DateTime(606208608000000000, DateTimeKind.Utc);
                    if (ticks < 606839292000000000) return new DateTime(606839292000000000, DateTimeKind.Utc);
                    if (ticks < 607925340000000000) return new DateTime(607925340000000000, DateTimeKind.Utc);
                    if (ticks < 609007932000000000) return new DateTime(609007932000000000, DateTimeKind.Utc);
                    if (ticks < 609126336000000000) return new DateTime(609126336000000000, DateTimeKind.Utc);
                    if (ticks < 609283548000000000) return new DateTime(609283548000000000, DateTimeKind.Utc);
                    if (ticks < 612617760000000000) return new DateTime(612617760000000000, DateTimeKind.Utc);
                    // Jumps from 612617760000000000 to 613739196000000000. The boundary
                    // 613662012000000000 between the two -7 h periods is not listed, because the
                    // offset value does not change there.
                    if (ticks < 613739196000000000) return new DateTime(613739196000000000, DateTimeKind.Utc);
                    if (ticks < 614495232000000000) return new DateTime(614495232000000000, DateTimeKind.Utc);
                    return new DateTime(614740572000000000, DateTimeKind.Utc);
                }
                if (ticks < 617802660000000000)
                {
                    // Likewise 616307040000000000, with -8 h on both sides, is not listed. After
                    // 614740572000000000 the next reported change is 616405608000000000.
                    if (ticks < 616405608000000000) return new DateTime(616405608000000000, DateTimeKind.Utc);
                    if (ticks < 616538628000000000) return new DateTime(616538628000000000, DateTimeKind.Utc);
                    if (ticks < 616720104000000000) return new DateTime(616720104000000000, DateTimeKind.Utc);
                    if (ticks < 616853124000000000) return new DateTime(616853124000000000, DateTimeKind.Utc);
                    if (ticks < 617040648000000000) return new DateTime(617040648000000000, DateTimeKind.Utc);
                    if (ticks < 617173668000000000) return new DateTime(617173668000000000, DateTimeKind.Utc);
                    if (ticks < 617355144000000000) return new DateTime(617355144000000000, DateTimeKind.Utc);
                    if (ticks < 617488164000000000) return new DateTime(617488164000000000, DateTimeKind.Utc);
                    if (ticks < 617669640000000000) return new DateTime(617669640000000000, DateTimeKind.Utc);
                    return new DateTime(617802660000000000, DateTimeKind.Utc);
                }
                if (ticks < 624140964000000000)
                {
                    if (ticks < 617984136000000000) return new DateTime(617984136000000000, DateTimeKind.Utc);
                    if (ticks < 618117156000000000) return new DateTime(618117156000000000, DateTimeKind.Utc);
                    if (ticks < 618298632000000000) return new DateTime(618298632000000000, DateTimeKind.Utc);
                    if (ticks < 618431652000000000) return new DateTime(618431652000000000, DateTimeKind.Utc);
                    // The -8 h stretch from 618431652000000000, across the boundaries
                    // 618516288000000000 and 623249280000000000, is reported as one: any instant
                    // in it gets 623348712000000000.
                    if (ticks < 623348712000000000) return new DateTime(623348712000000000, DateTimeKind.Utc);
                    if (ticks < 623511972000000000) return new DateTime(623511972000000000, DateTimeKind.Utc);
                    if (ticks < 623663208000000000) return new DateTime(623663208000000000, DateTimeKind.Utc);
                    if (ticks < 623826468000000000) return new DateTime(623826468000000000, DateTimeKind.Utc);
                    if (ticks < 623983752000000000) return new DateTime(623983752000000000, DateTimeKind.Utc);
                    return new DateTime(624140964000000000, DateTimeKind.Utc);
                }
                if (ticks < 625719492000000000)
                {
                    if (ticks < 624298248000000000) return new DateTime(624298248000000000, DateTimeKind.Utc);
                    if (ticks < 624455460000000000) return new DateTime(624455460000000000, DateTimeKind.Utc);
                    if (ticks < 624612744000000000) return new DateTime(624612744000000000, DateTimeKind.Utc);
                    if (ticks < 624769956000000000) return new DateTime(624769956000000000, DateTimeKind.Utc);
                    if (ticks < 624927240000000000) return new DateTime(624927240000000000, DateTimeKind.Utc);
                    if (ticks < 625084452000000000) return new DateTime(625084452000000000, DateTimeKind.Utc);
                    if (ticks < 625241736000000000) return new DateTime(625241736000000000, DateTimeKind.Utc);
                    if (ticks < 625404996000000000) return new DateTime(625404996000000000, DateTimeKind.Utc);
                    if (ticks < 625556232000000000) return new DateTime(625556232000000000, DateTimeKind.Utc);
                    return new DateTime(625719492000000000, DateTimeKind.Utc);
                }
                if (ticks < 627298020000000000)
                {
                    if (ticks < 625876776000000000) return new DateTime(625876776000000000, DateTimeKind.Utc);
                    if (ticks < 626033988000000000) return new DateTime(626033988000000000, DateTimeKind.Utc);
                    if (ticks < 626191272000000000) return new DateTime(626191272000000000, DateTimeKind.Utc);
                    if (ticks < 626348484000000000) return new DateTime(626348484000000000, DateTimeKind.Utc);
                    if (ticks < 626505768000000000) return new DateTime(626505768000000000, DateTimeKind.Utc);
                    if (ticks < 626662980000000000) return new DateTime(626662980000000000, DateTimeKind.Utc);
                    if (ticks < 626802120000000000) return new DateTime(626802120000000000, DateTimeKind.Utc);
                    if (ticks < 626977476000000000) return new DateTime(626977476000000000, DateTimeKind.Utc);
                    if (ticks < 627116616000000000) return new DateTime(627116616000000000, DateTimeKind.Utc);
                    return new DateTime(627298020000000000, DateTimeKind.Utc);
                }
                if (ticks < 628876548000000000)
                {
                    if (ticks < 627431112000000000) return new DateTime(627431112000000000, DateTimeKind.Utc);
                    if (ticks < 627612516000000000) return new DateTime(627612516000000000, DateTimeKind.Utc);
                    if (ticks < 627745608000000000) return new DateTime(627745608000000000, DateTimeKind.Utc);
                    if (ticks < 627927012000000000) return new DateTime(627927012000000000, DateTimeKind.Utc);
                    if (ticks < 628066152000000000) return new DateTime(628066152000000000, DateTimeKind.Utc);
                    if (ticks < 628241508000000000) return new DateTime(628241508000000000, DateTimeKind.Utc);
                    if (ticks < 628380648000000000) return new DateTime(628380648000000000, DateTimeKind.Utc);
                    if (ticks < 628556004000000000) return new DateTime(628556004000000000, DateTimeKind.Utc);
                    if (ticks < 628695144000000000) return new DateTime(628695144000000000, DateTimeKind.Utc);
                    return new DateTime(628876548000000000, DateTimeKind.Utc);
                }
                if (ticks < 630449028000000000)
                {
                    if (ticks < 629009640000000000) return new DateTime(629009640000000000, DateTimeKind.Utc);
                    if (ticks < 629191044000000000) return new DateTime(629191044000000000, DateTimeKind.Utc);
                    if (ticks < 629324136000000000) return new DateTime(629324136000000000, DateTimeKind.Utc);
                    if (ticks < 629505540000000000) return new DateTime(629505540000000000, DateTimeKind.Utc);
                    // 629560800000000000, with -8 h on both sides, is not listed, so an instant at
                    // or after 629505540000000000 gets 629644680000000000.
                    if (ticks < 629644680000000000) return new DateTime(629644680000000000, DateTimeKind.Utc);
                    if (ticks < 629820036000000000) return new DateTime(629820036000000000, DateTimeKind.Utc);
                    if (ticks < 629959176000000000) return new DateTime(629959176000000000, DateTimeKind.Utc);
                    if (ticks < 630134532000000000) return new DateTime(630134532000000000, DateTimeKind.Utc);
                    if (ticks < 630273672000000000) return new DateTime(630273672000000000, DateTimeKind.Utc);
                    return new DateTime(630449028000000000, DateTimeKind.Utc);
                }
                if (ticks < 632027556000000000)
                {
                    if (ticks < 630588168000000000) return new DateTime(630588168000000000, DateTimeKind.Utc);
                    if (ticks < 630769572000000000) return new DateTime(630769572000000000, DateTimeKind.Utc);
                    if (ticks < 630902664000000000) return new DateTime(630902664000000000, DateTimeKind.Utc);
                    if (ticks < 631084068000000000) return new DateTime(631084068000000000, DateTimeKind.Utc);
                    // Neither 631139328000000000 nor 631497888000000000 appears. Both separate two
                    // -8 h periods, so the answers go from 631084068000000000 to
                    // 631217160000000000 and then on to 631537704000000000.
                    if (ticks < 631217160000000000) return new DateTime(631217160000000000, DateTimeKind.Utc);
                    if (ticks < 631398564000000000) return new DateTime(631398564000000000, DateTimeKind.Utc);
                    if (ticks < 631537704000000000) return new DateTime(631537704000000000, DateTimeKind.Utc);
                    if (ticks < 631713060000000000) return new DateTime(631713060000000000, DateTimeKind.Utc);
                    if (ticks < 631852200000000000) return new DateTime(631852200000000000, DateTimeKind.Utc);
                    return new DateTime(632027556000000000, DateTimeKind.Utc);
                }
                if (ticks < 633606084000000000)
                {
                    if (ticks < 632166696000000000) return new DateTime(632166696000000000, DateTimeKind.Utc);
                    if (ticks < 632348100000000000) return new DateTime(632348100000000000, DateTimeKind.Utc);
                    if (ticks < 632481192000000000) return new DateTime(632481192000000000, DateTimeKind.Utc);
                    if (ticks < 632662596000000000) return new DateTime(632662596000000000, DateTimeKind.Utc);
                    if (ticks < 632795688000000000) return new DateTime(632795688000000000, DateTimeKind.Utc);
                    if (ticks < 632977092000000000) return new DateTime(632977092000000000, DateTimeKind.Utc);
                    if (ticks < 633110184000000000) return new DateTime(633110184000000000, DateTimeKind.Utc);
                    if (ticks < 633291588000000000) return new DateTime(633291588000000000, DateTimeKind.Utc);
                    if (ticks < 633430728000000000) return new DateTime(633430728000000000, DateTimeKind.Utc);
                    return new DateTime(633606084000000000, DateTimeKind.Utc);
                }
                if (ticks < 633745224000000000) return new DateTime(633745224000000000, DateTimeKind.Utc);
                if (ticks < 633920580000000000) return new DateTime(633920580000000000, DateTimeKind.Utc);
                // UtcToLocal's top-level split, 633979296000000000, is passed over for the same
                // reason, so instants in [633920580000000000, 634041576000000000) get
                // 634041576000000000. Example: local 634000000000000000 becomes 634000288000000000
                // after line conversion and yields that value.
                if (ticks < 634041576000000000) return new DateTime(634041576000000000, DateTimeKind.Utc);
                if (ticks < 634247172000000000) return new DateTime(634247172000000000, DateTimeKind.Utc);
                if (ticks < 634356072000000000) return new DateTime(634356072000000000, DateTimeKind.Utc);
                if (ticks < 634561668000000000) return new DateTime(634561668000000000, DateTimeKind.Utc);
                if (ticks < 634670568000000000) return new DateTime(634670568000000000, DateTimeKind.Utc);
                if (ticks < 634876164000000000) return new DateTime(634876164000000000, DateTimeKind.Utc);
                if (ticks < 634985064000000000) return new DateTime(634985064000000000, DateTimeKind.Utc);
                return new DateTime(635190660000000000, DateTimeKind.Utc);
            }
            // From here the list holds every bound of UtcToLocal's second half, in the same order,
            // with no bound omitted.
            if (ticks < 636769188000000000)
            {
                if (ticks < 635299560000000000) return new DateTime(635299560000000000, DateTimeKind.Utc);
                if (ticks < 635505156000000000) return new DateTime(635505156000000000, DateTimeKind.Utc);
                if (ticks < 635614056000000000) return new DateTime(635614056000000000, DateTimeKind.Utc);
                if (ticks < 635819652000000000) return new DateTime(635819652000000000, DateTimeKind.Utc);
                if (ticks < 635934600000000000) return new DateTime(635934600000000000, DateTimeKind.Utc);
                if (ticks < 636140196000000000) return new DateTime(636140196000000000, DateTimeKind.Utc);
                if (ticks < 636249096000000000) return new DateTime(636249096000000000, DateTimeKind.Utc);
                if (ticks < 636454692000000000) return new DateTime(636454692000000000, DateTimeKind.Utc);
                if (ticks < 636563592000000000) return new DateTime(636563592000000000, DateTimeKind.Utc);
                return new DateTime(636769188000000000, DateTimeKind.Utc);
            }
            if (ticks < 638347716000000000)
            {
                if (ticks < 636878088000000000) return new DateTime(636878088000000000, DateTimeKind.Utc);
                if (ticks < 637083684000000000) return new DateTime(637083684000000000, DateTimeKind.Utc);
                if (ticks < 637192584000000000) return new DateTime(637192584000000000, DateTimeKind.Utc);
                if (ticks < 637398180000000000) return new DateTime(637398180000000000, DateTimeKind.Utc);
                if (ticks < 637513128000000000) return new DateTime(637513128000000000, DateTimeKind.Utc);
                if (ticks < 637718724000000000) return new DateTime(637718724000000000, DateTimeKind.Utc);
                if (ticks < 637827624000000000) return new DateTime(637827624000000000, DateTimeKind.Utc);
                if (ticks < 638033220000000000) return new DateTime(638033220000000000, DateTimeKind.Utc);
                if (ticks < 638142120000000000) return new DateTime(638142120000000000, DateTimeKind.Utc);
                return new DateTime(638347716000000000, DateTimeKind.Utc);
            }
            if (ticks < 639926244000000000)
            {
                if (ticks < 638456616000000000) return new DateTime(638456616000000000, DateTimeKind.Utc);
                if (ticks < 638662212000000000) return new DateTime(638662212000000000, DateTimeKind.Utc);
                if (ticks < 638771112000000000) return new DateTime(638771112000000000, DateTimeKind.Utc);
                if (ticks < 638976708000000000) return new DateTime(638976708000000000, DateTimeKind.Utc);
                if (ticks < 639085608000000000) return new DateTime(639085608000000000, DateTimeKind.Utc);
                if (ticks < 639291204000000000) return new DateTime(639291204000000000, DateTimeKind.Utc);
                if (ticks < 639406152000000000) return new DateTime(639406152000000000, DateTimeKind.Utc);
                if (ticks < 639611748000000000) return new DateTime(639611748000000000, DateTimeKind.Utc);
                if (ticks < 639720648000000000) return new DateTime(639720648000000000, DateTimeKind.Utc);
                return new DateTime(639926244000000000, DateTimeKind.Utc);
            }
            if (ticks < 641504772000000000)
            {
                if (ticks < 640035144000000000) return new DateTime(640035144000000000, DateTimeKind.Utc);
                if (ticks < 640240740000000000) return new DateTime(640240740000000000, DateTimeKind.Utc);
                if (ticks < 640349640000000000) return new DateTime(640349640000000000, DateTimeKind.Utc);
                if (ticks < 640555236000000000) return new DateTime(640555236000000000, DateTimeKind.Utc);
                if (ticks < 640664136000000000) return new DateTime(640664136000000000, DateTimeKind.Utc);
                if (ticks < 640869732000000000) return new DateTime(640869732000000000, DateTimeKind.Utc);
                if (ticks < 640984680000000000) return new DateTime(640984680000000000, DateTimeKind.Utc);
                if (ticks < 641190276000000000) return new DateTime(641190276000000000, DateTimeKind.Utc);
                if (ticks < 641299176000000000) return new DateTime(641299176000000000, DateTimeKind.Utc);
                return new DateTime(641504772000000000, DateTimeKind.Utc);
            }
            if (ticks < 641613672000000000) return new DateTime(641613672000000000, DateTimeKind.Utc);
            if (ticks < 641819268000000000) return new DateTime(641819268000000000, DateTimeKind.Utc);
            if (ticks < 641928168000000000) return new DateTime(641928168000000000, DateTimeKind.Utc);
            if (ticks < 642133764000000000) return new DateTime(642133764000000000, DateTimeKind.Utc);
            if (ticks < 642242664000000000) return new DateTime(642242664000000000, DateTimeKind.Utc);
            if (ticks < 642448260000000000) return new DateTime(642448260000000000, DateTimeKind.Utc);
            if (ticks < 642557160000000000) return new DateTime(642557160000000000, DateTimeKind.Utc);
            if (ticks < 642762756000000000) return new DateTime(642762756000000000, DateTimeKind.Utc);
            // At or after 642762756000000000 the answer is always 642815424000000000, whatever the
            // input. That value is the last universal threshold, 6216854400, after the fixed
            // shift. Neither conversion table has a bound there, and the offset is -8 h on both
            // sides of it.
            return new DateTime(642815424000000000, DateTimeKind.Utc);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Double-checked lazy build. The unlocked test lets every call after the first return
            // the cached list without taking the lock. The second test, inside the lock, makes a
            // thread that lost the race reuse the stored list instead of building another. The
            // field belongs to the instance even though the builder is static, so each converter
            // instance builds and keeps its own copy.
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                    {
                        // The builder fills its own local list and returns only once every entry
                        // is in it. This field is assigned after that return, so it is never
                        // pointed at a partly filled list.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // Returns the same collection object on every call once it is set, so all callers
            // share it. Its wrapped list is reachable only through this read-only wrapper.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the universal-time threshold list in ascending order of value, one entry per
        /// boundary of UtcToLocal, each with one offset in seconds and an abbreviation. Each
        /// entry's offset is the one UtcToLocal applies before that entry's value, not after it.
        /// For example, the first entry, -28084 at 2556172800, is the offset of the leaf below
        /// 606208608000000000.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;
            // A fresh offsets list for each entry, so no two thresholds are handed the same list
            // object.
            offsets = new List<ITimeZoneOffset>();
            // -28084 s equals the 280840000000 ticks that UtcToLocal subtracts before its first
            // bound. The sign is negative because local time here is behind universal time.
            offsets.Add(new TimeZoneOffset(-28084, "LMT"));
            threshold = new TimeZoneThreshold(2556172800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // The gap from the previous value, 2619241200 - 2556172800 = 63068400 s, equals the
            // tick gap 606839292000000000 - 606208608000000000 divided by 10^7, as the fixed shift
            // between values and ticks requires.
            threshold = new TimeZoneThreshold(2619241200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // -28800 until 2727846000, matching UtcToLocal's -8 h leaf below 607925340000000000.
            // The rise to -25200 at this value is a change forward, so the local list gets only
            // one entry for it.
            threshold = new TimeZoneThreshold(2727846000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(2836105200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(2847945600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            // -25200 until 2863666800 followed by -28800: the offset falls by 3600 s at this
            // value. That change back gives the local list a two-entry pair and LocalToUtc a
            // one-hour overlap window.
            threshold = new TimeZoneThreshold(2863666800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3197088000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PWT7"));
            // PWT7 and PPT7 both carry -25200, so UtcToLocal subtracts 7 h on both sides of
            // 3301513200, and GetNextDSTChange does not report that value; only the abbreviation
            // differs.
            threshold = new TimeZoneThreshold(3301513200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PPT7"));
            threshold = new TimeZoneThreshold(3309231600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3384835200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3409369200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // Two consecutive -28800 entries, 3566016000 and 3575872800. The first value is a
            // boundary where the offset stays at 8 h, matching the paired -8 h leaves of
            // UtcToLocal at 616307040000000000 and 616405608000000000.
            threshold = new TimeZoneThreshold(3566016000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3575872800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3589174800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3607322400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3620624400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3639376800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3652678800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3670826400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3684128400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3702276000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3715578000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3733725600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3747027600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3765175200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3778477200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // Three -28800 entries in a row: 3786940800, 4260240000 and 4270183200. The spans
            // between them, 473299200 s and 9943200 s, are all -8 h time in the converter, and
            // GetNextDSTChange treats the whole stretch as one period.
            threshold = new TimeZoneThreshold(3786940800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4260240000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4270183200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4286509200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // From here -28800 and -25200 entries mostly alternate, in pairs of uneven length. For
            // example, 4301632800 - 4270183200 = 31449600 s, while 4333687200 - 4301632800 =
            // 32054400 s.
            threshold = new TimeZoneThreshold(4301632800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4317958800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4333687200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4349408400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4365136800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4380858000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4396586400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4412307600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4428036000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4443757200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4459485600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4475811600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4490935200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4507261200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4522989600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4538710800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4554439200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4570160400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4585888800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4601610000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4615524000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4633059600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4646973600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4665114000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4678423200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4696563600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4709872800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4728013200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4741927200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4759462800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4773376800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4790912400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4804826400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4822966800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4836276000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4854416400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4867725600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4885866000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // Another pair of -28800 entries, 4891392000 then 4899780000. The first, shifted into
            // ticks, is 629560800000000000, the boundary where -8 h continues that LocalToUtc
            // tests 8 h earlier and GetNextDSTChange does not list.
            threshold = new TimeZoneThreshold(4891392000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4899780000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4917315600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4931229600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4948765200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4962679200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4980214800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4994128800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5012269200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5025578400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5043718800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // 5049244800 in ticks is 631139328000000000, UtcToLocal's block split, where -8 h
            // continues into the entry 5057028000 that follows.
            threshold = new TimeZoneThreshold(5049244800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5057028000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5075168400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // 5085100800 in ticks is 631497888000000000, the second place in this part of the
            // table where two -8 h leaves meet.
            threshold = new TimeZoneThreshold(5085100800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5089082400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5106618000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5120532000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5138067600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5151981600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5170122000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5183431200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5201571600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5214880800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5233021200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5246330400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5264470800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5278384800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5295920400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5309834400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5327370000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // 5333241600 in ticks is 633979296000000000, the top-level split of UtcToLocal. After
            // this entry, offsets strictly alternate between -25200 and -28800 to the end of the
            // list.
            threshold = new TimeZoneThreshold(5333241600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5339469600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5360029200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5370919200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5391478800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5402368800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5422928400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5433818400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5454378000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5465268000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5485827600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5496717600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5517277200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5528772000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5549331600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5560221600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5580781200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5591671200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5612230800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5623120800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5643680400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5654570400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5675130000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5686624800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5707184400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5718074400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5738634000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5749524000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5770083600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5780973600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5801533200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5812423200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5832982800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5843872800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5864432400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5875927200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5896486800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5907376800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5927936400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5938826400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5959386000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5970276000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5990835600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6001725600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6022285200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6033780000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6054339600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6065229600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6085789200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6096679200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6117238800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6128128800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6148688400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6159578400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6180138000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6191028000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6211587600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // The last entry: -28800 until 6216854400. Its tick form, 642815424000000000, is what
            // GetNextDSTChange returns for every instant at or after 642762756000000000, and
            // UtcToLocal gives -8 h on both sides of it.
            threshold = new TimeZoneThreshold(6216854400L, offsets);
            thresholds.Add(threshold);
            // Wraps the filled list for return. The list itself is a local variable whose
            // reference is not kept anywhere else, so the wrapper is the only way to reach it.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Same double-checked pattern as the universal list, with its own lock object, so
            // building one list never waits on the other.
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
        /// Builds the wall-clock threshold list. For each universal entry with value T whose offset
        /// O is followed by offset N, it adds one entry at T + N carrying O. When O is -25200 and N
        /// is -28800, a change back, it also adds an entry at T + O listing both O and N, marking
        /// local readings that occur twice. Shifted like the universal values, these values are
        /// LocalToUtc's bounds.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;
            offsets = new List<ITimeZoneOffset>();
            // 2556147600 = 2556172800 - 25200: the first universal value plus the offset that
            // follows it, not the -28084 of this entry. In ticks it is 606208356000000000,
            // LocalToUtc's first bound.
            offsets.Add(new TimeZoneOffset(-28084, "LMT"));
            threshold = new TimeZoneThreshold(2556147600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // The change back from -25200 to -28800 at universal 2619241200 gives two entries.
            // This one, at 2619241200 - 28800 = 2619212400, carries only MST. The next, at
            // 2619241200 - 25200 = 2619216000, lists MST and PST.
            threshold = new TimeZoneThreshold(2619212400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Listing both offsets marks [2619212400, 2619216000) as readings that occur once
            // under each offset. MST is listed first, and LocalToUtc resolves the matching tick
            // range, [606839004000000000, 606839040000000000), with the same 7 h.
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(2619216000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // A change forward, from -28800 to -25200 at 2727846000, gives the single entry
            // 2727846000 - 25200 = 2727820800. Readings in the skipped hour just before it fall
            // under PST here, as LocalToUtc adds 8 h to them.
            threshold = new TimeZoneThreshold(2727820800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            threshold = new TimeZoneThreshold(2836076400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(2836080000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(2847920400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(2863638000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // The same pair for the PDT-to-PST change at 2863666800: 2863638000 carries PDT alone,
            // and 2863641600 lists PDT then PST.
            threshold = new TimeZoneThreshold(2863641600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3197062800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PWT7"));
            // PWT7 to PPT7 keeps -25200, so there is only one entry, at 3301513200 - 25200 =
            // 3301488000. Its tick form, 613661760000000000, is a LocalToUtc bound that adds 7 h
            // on both sides.
            threshold = new TimeZoneThreshold(3301488000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PPT7"));
            threshold = new TimeZoneThreshold(3309202800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PPT7"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // PPT7 to PST is a change back, so 3309202800 and 3309206400 bracket the repeated
            // hour, with PPT7 listed before PST.
            threshold = new TimeZoneThreshold(3309206400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3384810000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3409340400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3409344000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // Two PST entries. 3565987200 is 3566016000 - 28800, since the next offset is again
            // -28800. 3575847600 is 3575872800 - 25200, since the next entry is PDT.
            threshold = new TimeZoneThreshold(3565987200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3575847600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3589146000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3589149600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3607297200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3620595600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3620599200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3639351600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3652650000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3652653600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3670801200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3684099600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3684103200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3702250800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3715549200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3715552800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3733700400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3746998800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3747002400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3765150000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(3778448400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(3778452000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // 3786912000, 4260211200 and 4270158000 follow the same rule for the three -28800
            // universal entries. The first two subtract 28800; the third subtracts 25200 because a
            // PDT entry follows.
            threshold = new TimeZoneThreshold(3786912000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4260211200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4270158000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4286480400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4286484000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4301607600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4317930000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4317933600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4333662000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4349379600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4349383200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4365111600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4380829200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4380832800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4396561200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4412278800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4412282400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4428010800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4443728400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4443732000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4459460400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4475782800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4475786400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4490910000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4507232400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4507236000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4522964400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4538682000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4538685600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4554414000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4570131600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4570135200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4585863600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4601581200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4601584800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4615498800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4633030800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4633034400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4646948400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4665085200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4665088800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4678398000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4696534800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4696538400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4709847600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4727984400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4727988000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4741902000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4759434000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4759437600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4773351600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4790883600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4790887200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4804801200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4822938000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4822941600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4836250800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4854387600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4854391200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4867700400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4885837200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4885840800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // 4891363200 = 4891392000 - 28800, the local form of a boundary where -8 h continues.
            // In ticks it is 629560512000000000, a LocalToUtc bound with +8 h on both sides.
            threshold = new TimeZoneThreshold(4891363200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4899754800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4917286800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4917290400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4931204400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4948736400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4948740000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4962654000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(4980186000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4980189600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(4994103600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5012240400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5012244000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5025553200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5043690000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5043693600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5049216000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5057002800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5075139600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5075143200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5085072000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5089057200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5106589200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5106592800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5120506800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5138038800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5138042400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5151956400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5170093200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5170096800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5183406000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5201542800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5201546400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5214855600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5232992400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5232996000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5246305200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5264442000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5264445600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5278359600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5295891600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5295895200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5309809200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5327341200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5327344800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // 5333212800 = 5333241600 - 28800. In ticks it is 633979008000000000, the LocalToUtc
            // bound that corresponds to UtcToLocal's top-level split.
            threshold = new TimeZoneThreshold(5333212800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5339444400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5360000400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5360004000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5370894000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5391450000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5391453600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5402343600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5422899600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5422903200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5433793200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5454349200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5454352800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5465242800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5485798800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5485802400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5496692400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5517248400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5517252000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5528746800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5549302800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5549306400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5560196400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5580752400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5580756000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5591646000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5612202000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5612205600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5623095600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5643651600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5643655200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5654545200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5675101200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5675104800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5686599600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5707155600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5707159200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5718049200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5738605200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5738608800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5749498800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5770054800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5770058400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5780948400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5801504400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5801508000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5812398000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5832954000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5832957600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5843847600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5864403600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5864407200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5875902000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5896458000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5896461600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5907351600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5927907600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5927911200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5938801200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5959357200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5959360800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5970250800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(5990806800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(5990810400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6001700400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6022256400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6022260000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6033754800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6054310800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6054314400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6065204400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6085760400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6085764000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6096654000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6117210000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6117213600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6128103600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6148659600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6148663200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6159553200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6180109200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6180112800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6191002800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            threshold = new TimeZoneThreshold(6211558800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "PDT"));
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            threshold = new TimeZoneThreshold(6211562400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-28800, "PST"));
            // The last entry has no universal entry after it. Its value is 6216854400 - 28800,
            // using the entry's own offset. No LocalToUtc bound matches it, since that method adds
            // 8 h to every reading at or after 642762504000000000.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
            // Wrapped in a read-only collection like the universal list. The offsets lists handed
            // to each threshold are not referenced anywhere after their entry is added.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Lazily creates one TimeZoneThresholdInfo per converter, handing it this instance, with
        /// the same double-checked locking as the threshold lists. Later reads return the same
        /// object.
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
                            // Created inside the lock, so two threads that both pass the outer
                            // test cannot each construct and store a different object.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }

        /// <summary>
        /// One lock object per cache, created with the instance and never reassigned, so the three
        /// lazy builds do not contend with each other.
        /// </summary>
        private  readonly object _lockUtcObj = new object();
        private  readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Null until the first GetUtcThresholds call. After that it holds the read-only collection
        /// and is never reset, since that call is the only place that assigns it.
        /// </summary>
        private  IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Null until the first GetLocalThresholds call, then fixed for the life of the instance.
        /// </summary>
        private  IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Null until ThresholdInfo is first read. It is assigned only inside that getter's lock.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
    }
}
