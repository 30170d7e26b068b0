/*
 * Builds a hard-coded, read-only table of 182 thresholds for Converter14. Each threshold pairs one
 * numeric value with a list that holds exactly one offset value and abbreviation. The single
 * private static method reads and writes no fields. Every call allocates new List, TimeZoneOffset
 * and TimeZoneThreshold objects, appends them to a result list in strictly ascending order of
 * threshold value, and returns that list wrapped in a ReadOnlyCollection. The data falls into
 * three runs with alternating abbreviations (AMT/NST, then NEST/NET, then CEST/CET), and within
 * each run the two offset values differ by exactly 3600.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    internal sealed partial class Converter14 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Produces the table by straight-line construction, with no loop and no input, so the
        /// result depends only on the literals below. Nothing here caches it: two calls return two
        /// distinct collections with equal content. The returned order is the order of the blocks,
        /// running from index 0 with threshold 2366754028 to index 181 with threshold 6216822000.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // ret collects the entries in insertion order. List<T> keeps that order and the
            // ReadOnlyCollection built at the end exposes it unchanged, so moving a block changes
            // the index at which callers see that threshold.
            var ret = new List<ITimeZoneThreshold>();
            // offsets is reassigned to a brand-new list before every threshold instead of being
            // cleared and refilled. If TimeZoneThreshold keeps the reference it is given, adding
            // to or clearing one shared list would alter every earlier threshold at once. A new
            // instance per block keeps each entry's offsets separate. Each of these lists receives
            // exactly one TimeZoneOffset.
            var offsets = new List<ITimeZoneOffset>();

            // The first entry, offset 1172 with abbreviation AMT, sits at threshold 2366754028,
            // the smallest value in the table. The AMT/NST run that starts here continues through
            // threshold 3045163228, and within it NST's 4772 equals AMT's 1172 plus 3600.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            // The variable is typed as ITimeZoneThreshold so each later block can reuse it, and
            // every reassignment creates a new object while ret keeps the earlier ones. The
            // literal 2366754028 is already above int.MaxValue (2147483647), and later literals
            // pass uint.MaxValue (4294967295). The constructor's first parameter therefore needs a
            // wider type such as long, and narrowing it to int or uint would stop these lines from
            // compiling.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2366754028, offsets);
            // Add runs only after the constructor returns, so a constructor that throws leaves ret
            // without a partial entry. The exception then leaves the method and no collection is
            // returned.
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // This entry repeats the AMT 1172 pair of the first entry, so the first two thresholds
            // carry identical offset data and differ only in value: 2377208428 - 2366754028 =
            // 10454400.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2377208428, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // From here the run alternates NST (4772) and AMT (1172) on each entry. The gap from
            // the previous threshold is 2390424028 - 2377208428 = 13215600.
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2390424028, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // AMT again, at 2407455628 - 2390424028 = 17031600 after the NST entry. Every
            // threshold in this run ends in the digits 028, unlike the two later runs, whose
            // values all end in 00.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2407455628, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2420761228 - 2407455628 = 13305600, so the spacing between alternations is not
            // constant. Each threshold is written out explicitly rather than derived from a fixed
            // step, and an inserted entry must be placed between neighbours that bracket its
            // value.
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2420761228, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2437695628 - 2420761228 = 16934400 above the previous NST entry.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2437695628, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The gaps keep varying: this NST at 2453420428 is 15724800 above the previous AMT
            // entry.
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2453420428, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2469750028 - 2453420428 = 16329600.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2469750028, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2484870028 - 2469750028 = 15120000, which is 1209600 less than the step just before.
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2484870028, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2501199628 - 2484870028 = 16329600, the same as the step two entries earlier.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2501199628, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2516319628 - 2501199628 = 15120000, so the steps here alternate 16329600 and
            // 15120000 for several entries.
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2516319628, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2532649228 - 2516319628 = 16329600, continuing that alternation.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2532649228, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2547769228 - 2532649228 = 15120000.
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2547769228, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2563407628 - 2547769228 = 15638400, which breaks the alternation of the previous
            // four steps.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2563407628, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2580342028 - 2563407628 = 16934400.
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2580342028, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // This AMT at 2600732428 sits 20390400 above the NST at 2580342028, one of the wider
            // gaps in this run.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2600732428, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2611791628 - 2600732428 = 11059200, narrower than the gap before it, so the AMT span
            // here is longer than the NST span around it.
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2611791628, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2626911628 - 2611791628 = 15120000.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2626911628, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2643241228, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2664236428 - 2643241228 = 20995200 above the previous NST entry.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2664236428, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // This NST is 10454400 after the AMT entry, the same spacing as between the first two
            // entries of the table.
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2674690828, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2693958028 - 2674690828 = 19267200.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2693958028, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2706140428 - 2693958028 = 12182400. From here the AMT-to-NST steps stay shorter than
            // the NST-to-AMT steps around them for a while.
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2706140428, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2725494028, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2737590028, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2757116428, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2769644428, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2788652428 - 2769644428 = 19008000.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2788652428, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2801094028, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2820188428 - 2801094028 = 19094400.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2820188428, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2832543628 - 2820188428 = 12355200.
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2832543628, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2851724428, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2863993228, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2883951628 - 2863993228 = 19958400.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2883951628, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2895442828 - 2883951628 = 11491200.
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2895442828, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2914882828, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2927497228, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 2946418828 - 2927497228 = 18921600.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2946418828, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2958946828, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(2977954828, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(2990396428, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(3009577228, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(3021846028, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // This is the last AMT entry of the run, at 3041718028 - 3021846028 = 19872000.
            offsets.Add(new TimeZoneOffset(1172, "AMT"));
            threshold = new TimeZoneThreshold(3041718028, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The last NST entry and the last threshold ending in 028. It is only 3045163228 -
            // 3041718028 = 3445200 after the AMT entry, much shorter than the 19872000 step before
            // it.
            offsets.Add(new TimeZoneOffset(4772, "NST"));
            threshold = new TimeZoneThreshold(3045163228, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The run switches to NEST with offset 4800, which is 28 more than NST's 4772. NET's
            // 1200 below is likewise 28 more than AMT's 1172. The threshold 3053295600 is 8132372
            // above the previous entry, and from here on every threshold value ends in 00.
            offsets.Add(new TimeZoneOffset(4800, "NEST"));
            threshold = new TimeZoneThreshold(3053295600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // NET 1200 comes at 3072649200, 19353600 later. The NEST/NET run alternates for six
            // entries and ends at threshold 3135886800.
            offsets.Add(new TimeZoneOffset(1200, "NET"));
            threshold = new TimeZoneThreshold(3072649200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 3084745200 - 3072649200 = 12096000.
            offsets.Add(new TimeZoneOffset(4800, "NEST"));
            threshold = new TimeZoneThreshold(3084745200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 3104185200 - 3084745200 = 19440000, the widest step inside the NEST/NET run.
            offsets.Add(new TimeZoneOffset(1200, "NET"));
            threshold = new TimeZoneThreshold(3104185200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 3116799600 - 3104185200 = 12614400.
            offsets.Add(new TimeZoneOffset(4800, "NEST"));
            threshold = new TimeZoneThreshold(3116799600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The last NET entry: 3135886800 - 3116799600 = 19087200.
            offsets.Add(new TimeZoneOffset(1200, "NET"));
            threshold = new TimeZoneThreshold(3135886800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // This starts the CEST/CET run with offsets 7200 and 3600, again a pair 3600 apart.
            // The step 3213651600 - 3135886800 = 77764800 is far larger than any step within the
            // NEST/NET run.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3213651600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 3226352400 - 3213651600 = 12700800.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3226352400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 3242682000 - 3226352400 = 16329600 above the CET entry.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3242682000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 3258406800 - 3242682000 = 15724800.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3258406800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 3274131600 - 3258406800 = 15724800, the same gap as the step before.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3274131600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 3289856400 - 3274131600 = 15724800 again, so three consecutive steps share this
            // spacing.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3289856400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 3304285200 - 3289856400 = 14428800. This CEST entry is the last one before the large
            // gap that follows.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3304285200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // This CET at 4291830000 lies 987544800 above the previous entry, by far the largest
            // step in the table, so no threshold falls between 3304285200 and 4291830000.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4291830000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // A second CET entry in a row, with the same 3600/CET pair as the one before and
            // 7956000 later, so strict alternation resumes only from the next entry.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4299786000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // From here CEST and CET alternate on every entry to the end of the table, starting
            // 4314906000 - 4299786000 = 15120000 after this CET.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4314906000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 4331235600 - 4314906000 = 16329600. Together with the step before, 31449600
            // separates this CET from the CET at 4299786000.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4331235600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 4346960400 - 4331235600 = 15724800.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4346960400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 4362685200 - 4346960400 = 15724800.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4362685200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4378410000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4394739600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4409859600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4425584400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4441309200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4457034000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4472758800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4488483600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4504208400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4519933200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4536262800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4551987600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 4567712400 - 4551987600 = 15724800. Equal CET-to-CEST and CEST-to-CET steps of this
            // size recur through this stretch.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4567712400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 4583437200 - 4567712400 = 15724800.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4583437200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 4599162000 - 4583437200 = 15724800.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4599162000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4614886800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4630611600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4646336400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4662061200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4677786000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4693510800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4709235600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 4725565200 - 4709235600 = 16329600, breaking the run of equal 15724800 steps.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4725565200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 4741290000 - 4725565200 = 15724800.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4741290000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4757014800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4772739600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4788464400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4804189200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4819914000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4835638800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4851363600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4867088400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4882813200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // CET at 4899142800, 16329600 above the previous CEST.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4899142800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 4917286800 - 4899142800 = 18144000. In this stretch each CET-to-CEST step is longer
            // than the CEST-to-CET step that follows it.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4917286800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 4930592400 - 4917286800 = 13305600, and with the previous step 18144000 + 13305600 =
            // 31449600 separates this CET from the CET at 4899142800.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4930592400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4948736400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4962042000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4980186000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4993491600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 5012240400 - 4993491600 = 18748800.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5012240400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 5024941200 - 5012240400 = 12700800, so this cycle again totals 18748800 + 12700800 =
            // 31449600.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5024941200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5043690000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5056390800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5075139600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5088445200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5106589200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5119894800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5138038800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5151344400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5170093200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5182794000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5201542800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5214243600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 5232992400 - 5214243600 = 18748800.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5232992400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 5245693200 - 5232992400 = 12700800.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5245693200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5264442000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5277747600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5295891600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5309197200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5327341200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5340646800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5359395600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5372096400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5390845200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5403546000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5422294800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5435600400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5453744400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5467050000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5485194000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5498499600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5516643600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 5529949200 - 5516643600 = 13305600.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5529949200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 5548698000 - 5529949200 = 18748800.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5548698000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5561398800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5580147600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5592848400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5611597200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5624902800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5643046800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5656352400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5674496400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5687802000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5706550800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5719251600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5738000400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5750701200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5769450000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5782755600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5800899600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5814205200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5832349200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 5845654800 - 5832349200 = 13305600.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5845654800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 5863798800 - 5845654800 = 18144000.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5863798800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5877104400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5895853200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5908554000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5927302800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5940003600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5958752400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5972058000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5990202000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 6003507600 - 5990202000 = 13305600.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6003507600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6021651600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6034957200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6053706000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6066406800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6085155600, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6097856400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6116605200, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6129306000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6148054800, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6161360400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6179504400, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 6192810000 - 6179504400 = 13305600, and 6192810000 - 6161360400 = 31449600 across
            // one CEST/CET pair.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6192810000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The last CEST entry, 6210954000 - 6192810000 = 18144000 above the CET before it.
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(6210954000, offsets);
            ret.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The final entry, a CET at 6216822000, is the largest threshold. It is only
            // 6216822000 - 6210954000 = 5868000 above the last CEST, much less than the 12700800
            // or 13305600 CEST-to-CET steps seen elsewhere in this run.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(6216822000, offsets);
            ret.Add(threshold);


            // ReadOnlyCollection wraps ret rather than copying it. Because no other reference to
            // ret leaves the method, the 182 entries cannot be added, removed or replaced through
            // the returned object.
            return new ReadOnlyCollection<ITimeZoneThreshold>(ret);
        }
    }
}
