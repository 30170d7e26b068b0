/*
 * Builds the fixed, ordered table of zone thresholds that Converter5 exposes, and returns it
 * wrapped so callers cannot change it. Every entry pairs one 64-bit threshold value with a list
 * holding exactly one offset: a signed amount plus a short label such as "CST", "CDT" or "LMT".
 * The entries are appended in ascending order of threshold value, and the final list keeps that
 * order. The method is static and reads no shared state, so calling it again produces an equal
 * table made of new objects. Almost all offsets are -21600 or -18000, which are exactly 3600
 * apart; a single entry uses -21036.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// A lightweight, thread-safe, object that can convert between various 64-bit time
    /// representations to UTC time represented as a 64-bit value expressing seconds since
    /// 1/1/1970. Implements <see cref="ITimeConverter"/>. The timezone this object was
    /// built for is the CST timezone (including DST).
    /// </summary>
    internal sealed partial class Converter5 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        // Initializes the internal list of time zone thresholds
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Accumulates the thresholds in the order they are appended. Nothing sorts this list
            // afterwards, so the ascending order of threshold values holds only because each block
            // is written in sequence. A new entry must go at its sorted position, not at the end.
            // The table holds 242 blocks, one threshold per block, so the returned collection has
            // Count 242.
            List<ITimeZoneThreshold> listOfThresholds = new List<ITimeZoneThreshold>();

            // Each block follows the same four steps: make a new offset list, add one offset, wrap
            // the list in a threshold with its 64-bit value, then append that threshold. The
            // variable listOfOffsets is reassigned before each block, so no two thresholds receive
            // the same list object. If one list were reused and added to repeatedly, every
            // threshold built from it would share that one object, and its contents would keep
            // growing.
            List<ITimeZoneOffset> listOfOffsets = new List<ITimeZoneOffset>();
            // This is the only offset in the table that is not a whole multiple of 3600. Worked
            // out, -21036 = -(5 × 3600 + 50 × 60 + 36) = -(18000 + 3000 + 36). It also differs by
            // 564 from the -21600 used by the next entry.
            listOfOffsets.Add(new TimeZoneOffset(-21036, "LMT"));
            // 1353261600 is the smallest threshold value in the table. Later values start at
            // 2429935200, which leaves a gap of 2429935200 - 1353261600 = 1076673600 before the
            // second entry. That gap is far larger than any other gap between adjacent entries.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1353261600L, listOfOffsets);
            // The threshold is appended immediately after construction. The next block can
            // therefore reassign the local variable threshold without losing this object, because
            // the list now holds its own reference to it.
            listOfThresholds.Add(threshold);

            // The first -21600 "CST" entry. Compared with the previous -21036 entry, the offset
            // moves by 21600 - 21036 = 564 toward the more negative side.
            listOfOffsets = new List<ITimeZoneOffset>();
            // -21600 equals -6 × 3600. This value is paired with the label "CST" in every entry
            // where that label appears.
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2429935200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // This entry repeats the previous entry's offset and label exactly (-21600, "CST"). At
            // this boundary, the threshold value changes but the offset does not. Removing it
            // would still change the collection's Count and shift the position of every later
            // entry.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            // The gap from the previous threshold is 2437632000 - 2429935200 = 7696800.
            threshold = new TimeZoneThreshold(2437632000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The first -18000 "CDT" entry. -18000 equals -5 × 3600, exactly 3600 more than
            // -21600. From here the table mostly alternates between "CDT" and "CST", and that
            // alternation is why most adjacent entries differ in offset by 3600.
            listOfOffsets = new List<ITimeZoneOffset>();
            // The gap from the previous threshold is 2455772400 - 2437632000 = 18140400.
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2455772400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap after the preceding CDT entry is 2469081600 - 2455772400 = 13309200. The
            // next CDT entry then comes 2487222000 - 2469081600 = 18140400 later, the same gap as
            // the one ending at the previous CDT entry.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2469081600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2487222000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap after the CDT entry is 2493007200 - 2487222000 = 5785200, shorter than the
            // earlier gaps of 13309200 and 18140400.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2493007200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // A second consecutive (-21600, "CST") entry. The gap from the previous threshold is
            // 2507184000 - 2493007200 = 14176800, and the offset does not change across this
            // boundary.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2507184000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap from the previous CST entry is 2519276400 - 2507184000 = 12092400. Adjacent
            // offsets again differ by 3600.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2519276400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2531980800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap is 2550726000 - 2531980800 = 18745200. The following CST entry comes
            // 2566454400 - 2550726000 = 15728400 later.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2550726000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2566454400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2579151600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2597904000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2611206000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2629353600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2642655600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2660803200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2674105200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2692252800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2705554800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2723702400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap after the CST entry at 2723702400 is 2737004400 - 2723702400 = 13302000. The
            // following CST entry at 2755756800 comes 18752400 later.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2737004400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2755756800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2769058800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2787206400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2800508400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2818656000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2831958000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2850105600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2863407600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2881555200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2894857200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2913609600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2926306800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2945059200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2958361200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2976508800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(2989810800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap after the CDT entry at 2989810800 is 3003120000 - 2989810800 = 13309200.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3003120000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // This entry carries the label "EST" with an offset of -18000, the same amount used by
            // the "CDT" entries. Anything that compares labels will treat it as distinct from CDT,
            // while anything that compares only offsets will not. The gap is 3025494000 -
            // 3003120000 = 22374000.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(3025494000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap back to CST is 3039408000 - 3025494000 = 13914000. The regular CDT/CST
            // alternation resumes from this entry.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3039408000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3052710000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3070857600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3084159600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3102912000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3115609200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3134361600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3147663600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3165811200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3179113200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap after the CDT entry at 3179113200 is 3187317600 - 3179113200 = 8204400.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3187317600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // Another repeated (-21600, "CST") entry, only 3190694400 - 3187317600 = 3376800 after
            // the previous one. It is one of the shortest gaps in the table, and the offset stays
            // the same across it.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3190694400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap before this entry is 3301513200 - 3190694400 = 110818800, the largest in the
            // table apart from the gap after the first entry. The label "CWT5" is used with
            // -18000, the same offset as the CDT entries.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CWT5"));
            threshold = new TimeZoneThreshold(3301513200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The label changes to "CPT5" while the offset stays at -18000. Only the label differs
            // from the previous entry. The gap is 3305516400 - 3301513200 = 4003200.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CPT5"));
            threshold = new TimeZoneThreshold(3305516400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The offset returns to -21600 "CST", a change of 3600. The gap is 3313548000 -
            // 3305516400 = 8031600.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3313548000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // A repeated CST entry. The gap is 3323664000 - 3313548000 = 10116000, with no change
            // in offset or label.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3323664000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap to this CDT entry is 3336966000 - 3323664000 = 13302000, the same gap that
            // appears before the CDT entry at 2737004400.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3336966000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3355113600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3368415600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3386563200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3399865200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3418012800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3431314800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3450067200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3462764400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3481516800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3494818800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3512966400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3526268400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3544416000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3557718000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3575865600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3589167600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3607315200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap from the CST entry at 3607315200 is 3623641200 - 3607315200 = 16326000. The
            // following CST entry comes 3639369600 - 3623641200 = 15728400 later.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3623641200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3639369600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3655090800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3670819200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3686540400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3702268800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3717990000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3733718400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3749439600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3765168000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // This entry is another instance of the same alternation: 3781494000 - 3765168000 =
            // 16326000 since the previous CST entry, and 3797222400 - 3781494000 = 15728400 until
            // the next one.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3781494000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3797222400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3812943600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3828672000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3844393200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3860121600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3875842800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3891571200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3907292400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3923020800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3939346800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3954470400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(3970796400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap after the CDT entry at 3970796400 is 3976236000 - 3970796400 = 5439600.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3976236000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // A repeated CST entry: 3986524800 - 3976236000 = 10288800 after the previous CST
            // entry, with the same offset and label.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(3986524800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // Alternation resumes. The gap is 4002246000 - 3986524800 = 15721200, and the next CST
            // entry follows 4017974400 - 4002246000 = 15728400 later.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4002246000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4017974400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4033695600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4049424000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4065145200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4080873600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4096594800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4112323200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4128649200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4144377600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4160098800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4175827200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4191548400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap after the CDT entry at 4191548400 is 4197600000 - 4191548400 = 6051600,
            // shorter than the gaps around it.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4197600000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // This CDT entry comes 4222998000 - 4197600000 = 25398000 after the previous CST
            // entry, the longest gap between a CST entry and the CDT entry that follows it.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4222998000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap is 4233283200 - 4222998000 = 10285200, well below the 15728400 found between
            // many nearby CDT and CST entries.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4233283200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap is 4254447600 - 4233283200 = 21164400. After this entry the earlier pattern
            // of gaps returns.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4254447600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4270176000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4286502000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4301625600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4317951600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4333680000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4349401200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4365129600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4380850800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4396579200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4412300400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4428028800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4443750000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4459478400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4475804400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4490928000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4507254000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4522982400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4538703600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4554432000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4570153200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4585881600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4601602800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap after the CDT entry at 4601602800 is 4615516800 - 4601602800 = 13914000.
            // From here on, CDT-to-CST gaps of 13914000 recur.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4615516800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap is 4633052400 - 4615516800 = 17535600. Together with the 13914000 gap that
            // follows, it makes up the repeating pair in this stretch of the table.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4633052400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4646966400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4665106800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4678416000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4696556400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4709865600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4728006000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4741920000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4759455600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4773369600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4790905200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4804819200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4822959600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4836268800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4854409200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4867718400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4885858800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4899772800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4917308400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4931222400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4948758000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // This is part of the same pair pattern: 4962672000 - 4948758000 = 13914000 since the
            // previous CDT entry, and 4980207600 - 4962672000 = 17535600 until the next one.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4962672000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4980207600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4994121600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5012262000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5025571200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5043711600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5057020800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5075161200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5089075200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5106610800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5120524800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5138060400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5151974400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5170114800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5183424000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5201564400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5214873600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5233014000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap after the CDT entry at 5233014000 is 5244508800 - 5233014000 = 11494800.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5244508800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap is 5265068400 - 5244508800 = 20559600. The next CST entry follows 5275958400
            // - 5265068400 = 10890000 later, and the pair 20559600 / 10890000 repeats from here to
            // near the end.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5265068400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5275958400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5296518000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5307408000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5327967600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5339462400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5360022000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5370912000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5391471600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5402361600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5422921200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5433811200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5454370800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5465260800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5485820400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5496710400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5517270000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5528764800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5549324400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The same pair again: 5560214400 - 5549324400 = 10890000 since the previous CDT
            // entry, and 5580774000 - 5560214400 = 20559600 until the next one.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5560214400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5580774000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5591664000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5612223600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5623113600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5643673200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5654563200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5675122800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5686617600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5707177200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5718067200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5738626800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5749516800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5770076400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5780966400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5801526000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5812416000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5832975600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5843865600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5864425200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5875920000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5896479600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5907369600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5927929200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The gap is 5938819200 - 5927929200 = 10890000, matching the other CST entries in
            // this part of the table.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5938819200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5959378800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(5970268800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(5990828400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(6001718400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(6022278000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(6033772800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(6054332400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(6065222400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(6085782000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(6096672000L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(6117231600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(6128121600L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(6148681200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(6159571200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(6180130800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(6191020800L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The last CDT entry. It comes 6211580400 - 6191020800 = 20559600 after the preceding
            // CST entry.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(6211580400L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // The last entry, and the largest threshold value, 6216847200. It comes 6216847200 -
            // 6211580400 = 5266800 after the previous entry, and no later threshold follows it in
            // this table.
            listOfOffsets = new List<ITimeZoneOffset>();
            listOfOffsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(6216847200L, listOfOffsets);
            listOfThresholds.Add(threshold);

            // Wraps the accumulated list in a ReadOnlyCollection. Because listOfThresholds is
            // local and no other reference to it escapes, the returned wrapper offers no way to
            // add, remove or reorder entries. The order and the count of 242 are fixed once the
            // method returns.
            return new ReadOnlyCollection<ITimeZoneThreshold>(listOfThresholds);
        }
    }
}
