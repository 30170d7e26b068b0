/*
 * Builds the fixed threshold table that Converter154 holds: 231 entries, each pairing one
 * threshold value with a list that holds exactly one offset value and its abbreviation. The static
 * method fills a local list in ascending threshold order and returns it wrapped in a
 * ReadOnlyCollection. It keeps no state between calls, and each call builds a new table from
 * scratch. After three early entries with uneven offsets, the table settles into 0 labelled "GMT0"
 * alternating with 3600 labelled first "BST-1" and later "IST-1". Every value is a literal and
 * nothing is computed, so changing the data means editing the entries themselves.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter154 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Takes no input, so it cannot fail on bad arguments, and its result changes only when the
        /// literal entries below are edited. Index order in the result follows the order of the Add
        /// calls: threshold 1249259100 is index 0 and 6216825600 is index 230. Each threshold value
        /// is larger than the one before it, so a new entry has to go between its numeric
        /// neighbours to keep that order.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Collects the 231 entries. It never leaves the method except inside the read-only
            // wrapper returned at the end, and that wrapper exposes no Add or Remove.
            List<ITimeZoneThreshold> finalResult = new List<ITimeZoneThreshold>();
            
            // Each entry gets its own offsets list, built just before the threshold that takes it.
            // This first list holds -1500 with "LMT", an offset and label that appear nowhere else
            // in the table.
            List<ITimeZoneOffset> timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(-1500, "LMT"));
            // 1249259100 is the smallest threshold in the table. The next one, 2378946321, lies
            // 1129687221 above it, which is the widest gap between any two neighbouring entries.
            ITimeZoneThreshold timeZoneThreshold = new TimeZoneThreshold(1249259100, timeZoneOffsets);
            // Each threshold is added straight after it is built, so list position follows source
            // order. Moving a block changes its entry's index, and inserting a block shifts every
            // later index up by one.
            finalResult.Add(timeZoneThreshold);
            
            // timeZoneOffsets is reassigned to a new List before every entry, so no two thresholds
            // are handed the same list object. The table is then correct whether or not
            // TimeZoneThreshold copies its argument. Clearing and reusing one list would make the
            // earlier entries depend on that copy being made.
            timeZoneOffsets = new List<ITimeZoneOffset>();
            // -1521 is 21 lower than the first offset. The entries at index 0 and 1 are the only
            // ones with negative offsets.
            timeZoneOffsets.Add(new TimeZoneOffset(-1521, "DMT"));
            // Index 1. Like the threshold after it, 2378946321 ends in 21 rather than in whole
            // hundreds. The difference between the two is exactly 11491200 (2390437521 −
            // 2378946321).
            timeZoneThreshold = new TimeZoneThreshold(2378946321, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            // 2079 is exactly 3600 above the preceding -1521 (−1521 + 3600 = 2079). That is the
            // same step later found between 0 "GMT0" and the 3600 entries. "IST" here has no "-1"
            // suffix, and no other entry carries 2079.
            timeZoneOffsets.Add(new TimeZoneOffset(2079, "IST"));
            // Index 2. The next threshold, 2406765600, comes 16328079 later, and there the offset
            // falls from 2079 to 0.
            timeZoneThreshold = new TimeZoneThreshold(2390437521, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            // From this entry to the end, every offset is either 0 with "GMT0" or 3600 with
            // "BST-1" or "IST-1". No other value or label appears in the remaining 228 entries,
            // indices 3 to 230.
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // Index 3, the first threshold in whole hundreds. 2406765600 is 668546 × 3600.
            timeZoneThreshold = new TimeZoneThreshold(2406765600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            // First "BST-1" entry, 13996800 after index 3 (2420762400 − 2406765600). From index 4
            // to index 12, "BST-1" with 3600 and "GMT0" with 0 strictly take turns.
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "BST-1"));
            timeZoneThreshold = new TimeZoneThreshold(2420762400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // Returns to 0 after 16243200 (2437005600 − 2420762400). This shape, one 0 entry
            // followed by one 3600 entry, makes up most of the table.
            timeZoneThreshold = new TimeZoneThreshold(2437005600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "BST-1"));
            // The "BST-1" thresholds 2420762400 and 2453421600 are 32659200 apart. The "GMT0"
            // thresholds before each of them, 2406765600 and 2437005600, are 30240000 apart. So
            // the distance between repeats of the same offset is not fixed in this part of the
            // table.
            timeZoneThreshold = new TimeZoneThreshold(2453421600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // 2469060000 − 2453421600 = 15638400, the gap from the previous 3600 entry to this 0
            // entry.
            timeZoneThreshold = new TimeZoneThreshold(2469060000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "BST-1"));
            // This 3600 entry at 2484871200 comes 15811200 after the 0 entry at 2469060000. The
            // next 0 entry follows 15638400 later, so neighbouring gaps here differ by only
            // 172800.
            timeZoneThreshold = new TimeZoneThreshold(2484871200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2500509600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "BST-1"));
            // 2518740000 − 2500509600 = 18230400, the largest step between neighbours from index 3
            // to index 13. The following "GMT0" threshold, 2532564000, comes only 13824000 after
            // it.
            timeZoneThreshold = new TimeZoneThreshold(2518740000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2532564000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "BST-1"));
            // Last "BST-1" entry, at 2548375200. From here on the 3600 offset appears only under
            // the label "IST-1".
            timeZoneThreshold = new TimeZoneThreshold(2548375200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // Index 13, only 5522400 after the last "BST-1" threshold. It is followed by another 0
            // "GMT0" entry at index 14, so the two neighbours share offset and label and differ
            // only in threshold, by 9511200.
            timeZoneThreshold = new TimeZoneThreshold(2553897600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // Index 14 repeats index 13's offset and abbreviation, so the table does not strictly
            // alternate between 0 and 3600. Code walking it cannot assume that neighbouring
            // entries always differ in offset.
            timeZoneThreshold = new TimeZoneThreshold(2563408800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            // First "IST-1" entry, at index 15, 16934400 after index 14. Its offset, 3600, equals
            // the "BST-1" offset and only the abbreviation differs. A check on abbreviations would
            // see a change here that a check on offset values would not.
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(2580343200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2597277600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // The first two "IST-1" thresholds are 29635200 apart (2609978400 − 2580343200). The
            // matching "GMT0" thresholds, 2597277600 and 2628122400, are 30844800 apart.
            timeZoneThreshold = new TimeZoneThreshold(2609978400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2628122400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 2642032800 − 2628122400 = 13910400 from the previous 0 entry. The gap from this 3600
            // entry to the next one is 18144000 (2660176800 − 2642032800), which is 4233600
            // longer.
            timeZoneThreshold = new TimeZoneThreshold(2642032800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2660176800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(2674692000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2691626400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(2706141600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2722471200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 2737591200 − 2722471200 = 15120000. The next "GMT0" threshold follows 17539200
            // later, at 2755130400.
            timeZoneThreshold = new TimeZoneThreshold(2737591200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2755130400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 2769645600 − 2755130400 = 14515200 from the previous 0 entry. The next 0 entry comes
            // 16934400 later, at 2786580000.
            timeZoneThreshold = new TimeZoneThreshold(2769645600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2786580000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(2801095200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2817424800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(2832544800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2849479200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(2863994400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2880928800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 2895444000 − 2880928800 = 14515200 again, followed by 16329600 to 2911773600. In
            // this stretch the gaps after a 0 entry keep falling near 14.5 to 15.7 million and the
            // gaps after a 3600 entry near 16.3 to 17.5 million.
            timeZoneThreshold = new TimeZoneThreshold(2895444000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2911773600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 2927498400 − 2911773600 = 15724800. The following 0 entry is 16934400 later, at
            // 2944432800.
            timeZoneThreshold = new TimeZoneThreshold(2927498400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2944432800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(2958948000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(2975277600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(2990397600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3007332000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 3021847200 − 3007332000 = 14515200. The next "GMT0" threshold is 16934400 later, at
            // 3038781600, the same split seen at 2769645600.
            timeZoneThreshold = new TimeZoneThreshold(3021847200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3038781600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3053296800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3069626400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3084746400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3101680800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 3120429600 − 3101680800 = 18748800. The gap from this 3600 entry to index 50
            // (3128896800) is only 8467200, well short of its neighbours' gaps.
            timeZoneThreshold = new TimeZoneThreshold(3120429600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // Index 50 has the largest gap after any "GMT0" entry: the next threshold, 3337549200
            // at index 51, is 208652400 later. That is about fifteen times the 13910400 step seen
            // after index 21.
            timeZoneThreshold = new TimeZoneThreshold(3128896800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 3337549200 is 927097 × 3600. The next "GMT0" entry is 13914000 later, and the
            // following "IST-1" entry comes 19954800 after that, at 3371418000.
            timeZoneThreshold = new TimeZoneThreshold(3337549200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3351463200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 3385936800 − 3371418000 = 14518800 from this "IST-1" entry to the next "GMT0" entry.
            timeZoneThreshold = new TimeZoneThreshold(3371418000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3385936800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3402871200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3416176800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3434320800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3448836000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 3465165600 − 3448836000 = 16329600. The next "GMT0" threshold comes 15120000 later,
            // at 3480285600.
            timeZoneThreshold = new TimeZoneThreshold(3465165600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3480285600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3496615200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3512340000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // The "IST-1" thresholds 3496615200 and 3528669600 are 32054400 apart. The same
            // distance between same-offset entries turns up again much later in the table.
            timeZoneThreshold = new TimeZoneThreshold(3528669600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3543789600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3558304800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3574634400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3589754400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3606688800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3621204000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3638743200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 3653258400 − 3638743200 = 14515200. The next 0 entry is 16329600 later, at
            // 3669588000.
            timeZoneThreshold = new TimeZoneThreshold(3653258400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3669588000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3684708000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3701642400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3716157600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3733092000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3747607200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3763936800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3779056800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3794176800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 3812925600 − 3794176800 = 18748800. The "GMT0" entry at 3825626400 follows only
            // 12700800 later, a more uneven split than in the earlier "IST-1" entries.
            timeZoneThreshold = new TimeZoneThreshold(3812925600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3825626400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3844375200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3857680800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3875824800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3888525600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 3907274400 − 3888525600 = 18748800, then 12700800 to 3919975200, the same split as
            // at 3812925600.
            timeZoneThreshold = new TimeZoneThreshold(3907274400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3919975200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3938724000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3951424800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(3970173600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(3982874400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 4002228000 − 3982874400 = 19353600. The gap to the next "GMT0" entry is only 9676800
            // (4011904800 − 4002228000).
            timeZoneThreshold = new TimeZoneThreshold(4002228000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4011904800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // Index 95, at 4033666800, 21762000 after index 94. The entry after it is also
            // "IST-1", so two neighbours in a row carry 3600.
            timeZoneThreshold = new TimeZoneThreshold(4033666800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // Index 96, 94964400 after index 95, repeats the offset 3600 and "IST-1". With index
            // 95 it is the second pair of neighbours that share an offset, like indices 13 and 14
            // but at 3600 instead of 0.
            timeZoneThreshold = new TimeZoneThreshold(4128631200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // A regular pattern begins here. 4140727200 − 4128631200 = 12096000, then 19353600 to
            // the next "IST-1" entry and 12096000 back to "GMT0", so each 0-and-3600 pair spans
            // 31449600.
            timeZoneThreshold = new TimeZoneThreshold(4140727200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4160080800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // 4172176800 − 4160080800 = 12096000, the same as at 4140727200. The entries at
            // indices 97 to 105 repeat the 19353600/12096000 split exactly.
            timeZoneThreshold = new TimeZoneThreshold(4172176800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4191530400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4203626400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4222980000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4235076000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4254429600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // The split changes at 4267130400: it is 12700800 after the previous entry, and the
            // next 3600 gap is 18748800. The pair still adds up to 31449600, and only the share of
            // each offset moves, by 604800.
            timeZoneThreshold = new TimeZoneThreshold(4267130400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4285879200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4298580000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4317328800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4330029600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4349383200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // Back to 19353600 and 12096000, at 4349383200 and 4361479200. The split moves between
            // the two forms while the pair total stays 31449600.
            timeZoneThreshold = new TimeZoneThreshold(4361479200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4380832800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4392928800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4412282400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // 4425584400 − 4412282400 = 13302000. From here a 18144000/13305600 split takes over:
            // 4443728400 − 4425584400 = 18144000 and 4457034000 − 4443728400 = 13305600.
            timeZoneThreshold = new TimeZoneThreshold(4425584400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4443728400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4457034000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4475178000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4488483600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4506627600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // 4538682000 − 4519933200 = 18748800 and 4551987600 − 4538682000 = 13305600. This pair
            // sums to 32054400, which is 604800 more than the usual 31449600.
            timeZoneThreshold = new TimeZoneThreshold(4519933200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4538682000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4551987600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4570131600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // 4601581200 − 4583437200 = 18144000. The "GMT0" entry at 4614886800 comes 13305600
            // later.
            timeZoneThreshold = new TimeZoneThreshold(4583437200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4601581200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4614886800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4633030800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4646336400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4664480400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4677786000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4696534800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // 4696534800 − 4677786000 = 18748800 and 4709235600 − 4696534800 = 12700800, a
            // 31449600 pair in its other split.
            timeZoneThreshold = new TimeZoneThreshold(4709235600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4727984400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4741290000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4759434000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4772739600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4790883600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // 4790883600 − 4772739600 = 18144000 and 4804189200 − 4790883600 = 13305600.
            timeZoneThreshold = new TimeZoneThreshold(4804189200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4822333200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4835638800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4853782800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4867088400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 4885232400 − 4867088400 = 18144000. The next entry is only 6130800 later.
            timeZoneThreshold = new TimeZoneThreshold(4885232400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // Index 145, at 4891363200. Like index 13, this "GMT0" entry is followed by another
            // "GMT0" entry.
            timeZoneThreshold = new TimeZoneThreshold(4891363200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // Index 146 repeats 0 and "GMT0" 7779600 after index 145. It is the third pair of
            // neighbours that share an offset. The two gaps, 6130800 and 7779600, add up to
            // 13910400.
            timeZoneThreshold = new TimeZoneThreshold(4899142800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 4917286800 − 4899142800 = 18144000, and the 18144000/13305600 split resumes.
            timeZoneThreshold = new TimeZoneThreshold(4917286800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4930592400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4948736400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4962042000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(4980186000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(4993491600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 5012240400 − 4993491600 = 18748800 and 5024941200 − 5012240400 = 12700800.
            timeZoneThreshold = new TimeZoneThreshold(5012240400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5024941200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5043690000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5056390800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5075139600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // 5075139600 − 5056390800 = 18748800 and 5088445200 − 5075139600 = 13305600. That
            // makes the "GMT0" thresholds 5056390800 and 5088445200 32054400 apart instead of
            // 31449600.
            timeZoneThreshold = new TimeZoneThreshold(5088445200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5106589200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5119894800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5138038800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5151344400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 5170093200 − 5151344400 = 18748800. The next "GMT0" threshold follows 12700800
            // later, at 5182794000.
            timeZoneThreshold = new TimeZoneThreshold(5170093200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5182794000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5201542800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5214243600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5232992400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5245693200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 5264442000 − 5245693200 = 18748800, then 13305600 to 5277747600. The pair sums to
            // 32054400.
            timeZoneThreshold = new TimeZoneThreshold(5264442000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5277747600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5295891600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5309197200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5327341200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5340646800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5359395600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5372096400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5390845200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5403546000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 5422294800 − 5403546000 = 18748800 and 5435600400 − 5422294800 = 13305600.
            timeZoneThreshold = new TimeZoneThreshold(5422294800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5435600400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5453744400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5467050000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5485194000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5498499600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5516643600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5529949200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5548698000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5561398800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 5580147600 − 5561398800 = 18748800 and 5592848400 − 5580147600 = 12700800.
            timeZoneThreshold = new TimeZoneThreshold(5580147600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5592848400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5611597200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5624902800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5643046800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5656352400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5674496400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5687802000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5706550800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5719251600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 5738000400 − 5719251600 = 18748800. The next "GMT0" entry follows 12700800 later, at
            // 5750701200.
            timeZoneThreshold = new TimeZoneThreshold(5738000400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5750701200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5769450000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5782755600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5800899600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5814205200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5832349200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5845654800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5863798800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5877104400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 5895853200 − 5877104400 = 18748800 and 5908554000 − 5895853200 = 12700800.
            timeZoneThreshold = new TimeZoneThreshold(5895853200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5908554000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5927302800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5940003600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5958752400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(5972058000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(5990202000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(6003507600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(6021651600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(6034957200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // 6053706000 − 6034957200 = 18748800 and 6066406800 − 6053706000 = 12700800.
            timeZoneThreshold = new TimeZoneThreshold(6053706000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(6066406800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(6085155600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(6097856400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(6116605200, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(6129306000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(6148054800, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(6161360400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            timeZoneThreshold = new TimeZoneThreshold(6179504400, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            timeZoneThreshold = new TimeZoneThreshold(6192810000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(3600, "IST-1"));
            // Index 229, 6210954000, the last entry with 3600 and "IST-1".
            timeZoneThreshold = new TimeZoneThreshold(6210954000, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(0, "GMT0"));
            // Index 230, the last and largest threshold. It comes only 5871600 after index 229,
            // far less than the 12700800 or 13305600 gaps after other "IST-1" entries, and no
            // later entry follows it.
            timeZoneThreshold = new TimeZoneThreshold(6216825600, timeZoneOffsets);
            finalResult.Add(timeZoneThreshold);
            
            // The ReadOnlyCollection wraps finalResult, and finalResult is not referenced anywhere
            // after this return, so callers cannot add, remove or replace entries. The wrapper
            // does not freeze the ITimeZoneThreshold objects themselves.
            return new ReadOnlyCollection<ITimeZoneThreshold>(finalResult);
        }
    }
}
