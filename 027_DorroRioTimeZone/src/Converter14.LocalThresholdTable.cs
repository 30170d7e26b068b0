/*
 * Builds the fixed table of zone thresholds that Converter14 keeps privately, as one static
 * method. The method adds TimeZoneThreshold entries whose first argument rises strictly from
 * 2366755200 to 6216825600, and each entry holds one or two labelled TimeZoneOffset values. Most
 * entries fall into groups of three: a single higher offset, then an entry exactly 3600 later that
 * lists the higher offset before the lower one, then a single lower offset. In every two-offset
 * entry the offsets differ by 3600, the same width as the span between the single entry and the
 * two-offset entry. The labels move from AMT and NST through NEST and NET to CEST and CET, and the
 * finished list is returned behind a read-only wrapper.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter14 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Every call allocates new lists, so two calls produce two independent tables. The result
        /// is a ReadOnlyCollection over the local list. That list is reachable only through the
        /// wrapper once the method returns, so no caller holds a handle that can add, remove or
        /// reorder entries.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Entries stay in the order they are added, and that order is ascending by the first
            // TimeZoneThreshold argument. A new entry has to go between its numeric neighbours,
            // not at the end, to keep the ascent unbroken.
            var thresholds = new List<ITimeZoneThreshold>();
            // Holds the offsets for the entry being built. It is replaced by a new list before
            // each later entry, so no two thresholds are ever handed the same list object.
            var info = new List<ITimeZoneOffset>();

            // 1172 is the value paired with the AMT label. Every AMT entry below repeats this same
            // pair, so changing one occurrence on its own would leave AMT entries with different
            // values.
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // This is the smallest threshold in the table, and nothing precedes it. The variable
            // is typed as the interface and is reassigned for every entry after this one.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2366755200, info);
            // Added first, so it sits at index 0 of the returned collection.
            thresholds.Add(threshold);

            // Each entry follows the same steps: start a new list, add its offsets, construct the
            // threshold, append it. Then the next entry starts another new list.
            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // Repeats the single AMT offset of the entry before it. The two are 2377213200 −
            // 2366755200 = 10458000 apart, with no change of offset or label across that boundary.
            threshold = new TimeZoneThreshold(2377213200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            // 4772 with NST is the higher value of this stretch's pair. 4772 − 1172 = 3600, which
            // matches the width of every two-offset span while these labels are in use.
            info.Add(new TimeZoneOffset(4772, @"NST"));

            // First entry with the higher offset, 2390425200 − 2377213200 = 13212000 after the
            // second AMT entry.
            threshold = new TimeZoneThreshold(2390425200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            // Two offsets, the higher one first, as in every two-offset entry in the table. This
            // list gives its threshold both values where its neighbours have one.
            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // Starts 2390428800 − 2390425200 = 3600 after the NST-only entry. It also keeps the
            // order NST single < two-offset entry < AMT single: 2390425200 < 2390428800 <
            // 2407460400.
            threshold = new TimeZoneThreshold(2390428800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // Back to AMT alone, 2407460400 − 2390428800 = 17031600 after the two-offset entry.
            threshold = new TimeZoneThreshold(2407460400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // A second group of three begins, 2420762400 − 2407460400 = 13302000 after the
            // previous AMT entry.
            threshold = new TimeZoneThreshold(2420762400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // Again exactly 3600 after its NST single (2420766000 − 2420762400), so the width does
            // not vary from group to group.
            threshold = new TimeZoneThreshold(2420766000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // AMT resumes 2437700400 − 2420766000 = 16934400 after the two-offset entry. This is a
            // different span from the 17031600 in the group above, so the groups do not follow a
            // fixed period.
            threshold = new TimeZoneThreshold(2437700400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // Third group, 2453421600 − 2437700400 = 15721200 after the last AMT entry.
            threshold = new TimeZoneThreshold(2453421600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // Two-offset entry at 2453425200, 3600 after 2453421600.
            threshold = new TimeZoneThreshold(2453425200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2469754800 − 2453425200 = 16329600 from the two-offset entry to this AMT entry.
            threshold = new TimeZoneThreshold(2469754800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2484871200 − 2469754800 = 15116400. The next group repeats both this span and the
            // 16329600 that follows; the group after that repeats only this one.
            threshold = new TimeZoneThreshold(2484871200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2484874800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2501204400 − 2484874800 = 16329600, the same as in the group above.
            threshold = new TimeZoneThreshold(2501204400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // Again 15116400 after the AMT entry before it (2516320800 − 2501204400), followed by
            // 16329600 from its two-offset entry to the AMT entry at 2532654000.
            threshold = new TimeZoneThreshold(2516320800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2516324400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2532654000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2547770400 − 2532654000 = 15116400, as in the two groups above.
            threshold = new TimeZoneThreshold(2547770400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2547774000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // This AMT entry comes only 2563412400 − 2547774000 = 15638400 after the two-offset
            // entry, ending the run of 16329600 spans.
            threshold = new TimeZoneThreshold(2563412400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2580343200 − 2563412400 = 16930800 from the last AMT entry.
            threshold = new TimeZoneThreshold(2580343200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2580346800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2600737200 − 2580346800 = 20390400 from the two-offset entry.
            threshold = new TimeZoneThreshold(2600737200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // Only 2611792800 − 2600737200 = 11055600 after the AMT entry before it.
            threshold = new TimeZoneThreshold(2611792800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2611796400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2626916400 − 2611796400 = 15120000.
            threshold = new TimeZoneThreshold(2626916400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2643242400 − 2626916400 = 16326000 from the previous AMT entry.
            threshold = new TimeZoneThreshold(2643242400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2643246000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2664241200 − 2643246000 = 20995200, the widest span from a two-offset entry to its
            // AMT entry in this stretch.
            threshold = new TimeZoneThreshold(2664241200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2674692000 − 2664241200 = 10450800, the narrowest span from an AMT entry to the next
            // NST entry anywhere in the AMT/NST stretch.
            threshold = new TimeZoneThreshold(2674692000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2674695600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2693962800 − 2674695600 = 19267200. From here to the last AMT entry, this span stays
            // between 18921600 and 19958400.
            threshold = new TimeZoneThreshold(2693962800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2706141600 − 2693962800 = 12178800. From here to the last NST group, the span from
            // AMT to NST stays between 11487600 and 12610800.
            threshold = new TimeZoneThreshold(2706141600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2706145200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2725498800 − 2706145200 = 19353600.
            threshold = new TimeZoneThreshold(2725498800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2737591200 − 2725498800 = 12092400.
            threshold = new TimeZoneThreshold(2737591200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2737594800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2757121200 − 2737594800 = 19526400.
            threshold = new TimeZoneThreshold(2757121200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2769645600 − 2757121200 = 12524400.
            threshold = new TimeZoneThreshold(2769645600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2769649200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2788657200 − 2769649200 = 19008000.
            threshold = new TimeZoneThreshold(2788657200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2801095200 − 2788657200 = 12438000.
            threshold = new TimeZoneThreshold(2801095200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2801098800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2820193200 − 2801098800 = 19094400.
            threshold = new TimeZoneThreshold(2820193200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2832544800 − 2820193200 = 12351600.
            threshold = new TimeZoneThreshold(2832544800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2832548400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2851729200 − 2832548400 = 19180800.
            threshold = new TimeZoneThreshold(2851729200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2863994400 − 2851729200 = 12265200.
            threshold = new TimeZoneThreshold(2863994400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2863998000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2883956400 − 2863998000 = 19958400, the top of the 18921600 to 19958400 range.
            threshold = new TimeZoneThreshold(2883956400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2895444000 − 2883956400 = 11487600, the bottom of the 11487600 to 12610800 range.
            threshold = new TimeZoneThreshold(2895444000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2895447600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2914887600 − 2895447600 = 19440000.
            threshold = new TimeZoneThreshold(2914887600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2927498400 − 2914887600 = 12610800, the top of its range.
            threshold = new TimeZoneThreshold(2927498400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2927502000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2946423600 − 2927502000 = 18921600, the bottom of the 18921600 to 19958400 range.
            threshold = new TimeZoneThreshold(2946423600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2958948000 − 2946423600 = 12524400.
            threshold = new TimeZoneThreshold(2958948000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2958951600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 2977959600 − 2958951600 = 19008000.
            threshold = new TimeZoneThreshold(2977959600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // 2990397600 − 2977959600 = 12438000.
            threshold = new TimeZoneThreshold(2990397600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(2990401200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // 3009582000 − 2990401200 = 19180800.
            threshold = new TimeZoneThreshold(3009582000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // Last NST entry that is followed by an NST+AMT entry, 3021847200 − 3009582000 =
            // 12265200 after the AMT entry.
            threshold = new TimeZoneThreshold(3021847200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));
            info.Add(new TimeZoneOffset(1172, @"AMT"));

            threshold = new TimeZoneThreshold(3021850800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1172, @"AMT"));

            // Last AMT entry, 3041722800 − 3021850800 = 19872000 after its two-offset entry.
            threshold = new TimeZoneThreshold(3041722800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4772, @"NST"));

            // Single NST, 3045168028 − 3041722800 = 3445228 after the last AMT entry. The next
            // entry is not a two-offset entry: it carries NEST alone.
            threshold = new TimeZoneThreshold(3045168028, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            // 4800 with NEST. The pair 4800 and 1200 keeps the gap 4800 − 1200 = 3600, and each
            // value is 28 above its NST or AMT counterpart (4800 − 4772, 1200 − 1172).
            info.Add(new TimeZoneOffset(4800, @"NEST"));

            // 3053296800 − 3045168028 = 8128772 after the NST entry, so an NST entry and a NEST
            // entry sit next to each other with no two-offset entry between them.
            threshold = new TimeZoneThreshold(3053296800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            // NEST first, then NET, following the higher-then-lower order of the earlier pairs.
            // The entry starts 3053300400 − 3053296800 = 3600 after the NEST single.
            info.Add(new TimeZoneOffset(4800, @"NEST"));
            info.Add(new TimeZoneOffset(1200, @"NET"));

            threshold = new TimeZoneThreshold(3053300400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1200, @"NET"));

            // NET alone, 3072654000 − 3053300400 = 19353600 after the two-offset entry.
            threshold = new TimeZoneThreshold(3072654000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4800, @"NEST"));

            // 3084746400 − 3072654000 = 12092400 from NET back to NEST.
            threshold = new TimeZoneThreshold(3084746400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4800, @"NEST"));
            info.Add(new TimeZoneOffset(1200, @"NET"));

            // 3084750000 − 3084746400 = 3600, the same width as the NEST/NET offset gap.
            threshold = new TimeZoneThreshold(3084750000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1200, @"NET"));

            // 3104190000 − 3084750000 = 19440000.
            threshold = new TimeZoneThreshold(3104190000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4800, @"NEST"));

            // 3116800800 − 3104190000 = 12610800.
            threshold = new TimeZoneThreshold(3116800800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(4800, @"NEST"));
            info.Add(new TimeZoneOffset(1200, @"NET"));

            threshold = new TimeZoneThreshold(3116804400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(1200, @"NET"));

            // Last NET entry, 3135894000 − 3116804400 = 19089600 after its two-offset entry. The
            // next entry switches to the CEST and CET labels.
            threshold = new TimeZoneThreshold(3135894000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            // 7200 with CEST. 7200 − 3600 = 3600, so the offset gap of the earlier pairs carries
            // over to the new labels.
            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 3213655200 − 3135894000 = 77761200 after the last NET entry, wider than any gap
            // between neighbouring entries before it.
            threshold = new TimeZoneThreshold(3213655200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            // CEST first, CET second, matching the higher-then-lower order used throughout.
            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 3213658800 − 3213655200 = 3600.
            threshold = new TimeZoneThreshold(3213658800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 3226359600 − 3213658800 = 12700800 from the two-offset entry to CET.
            threshold = new TimeZoneThreshold(3226359600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 3242685600 − 3226359600 = 16326000.
            threshold = new TimeZoneThreshold(3242685600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(3242689200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 3258414000 − 3242689200 = 15724800.
            threshold = new TimeZoneThreshold(3258414000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 3274135200 − 3258414000 = 15721200.
            threshold = new TimeZoneThreshold(3274135200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(3274138800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 3289863600 − 3274138800 = 15724800.
            threshold = new TimeZoneThreshold(3289863600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 3304288800 − 3289863600 = 14425200.
            threshold = new TimeZoneThreshold(3304288800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            // This two-offset entry at 3304292400 is followed by no CEST entry for the longest
            // stretch in the table.
            threshold = new TimeZoneThreshold(3304292400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // CET at 4291833600, 4291833600 − 3304292400 = 987541200 after the entry above. This
            // is by far the widest gap between neighbouring entries.
            threshold = new TimeZoneThreshold(4291833600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // A second CET-only entry, 4299793200 − 4291833600 = 7959600 later. As with the first
            // two AMT entries, two neighbouring thresholds carry the same single offset.
            threshold = new TimeZoneThreshold(4299793200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // CEST resumes 4314909600 − 4299793200 = 15116400 after the second CET entry.
            threshold = new TimeZoneThreshold(4314909600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 4314913200 − 4314909600 = 3600.
            threshold = new TimeZoneThreshold(4314913200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 4331242800 − 4314913200 = 16329600.
            threshold = new TimeZoneThreshold(4331242800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 4346964000 − 4331242800 = 15721200. Successive CEST singles are 4346964000 −
            // 4314909600 = 32054400 apart here and 4378413600 − 4346964000 = 31449600 apart for
            // the next one.
            threshold = new TimeZoneThreshold(4346964000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4346967600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 4362692400 − 4346967600 = 15724800.
            threshold = new TimeZoneThreshold(4362692400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 4378413600 − 4362692400 = 15721200.
            threshold = new TimeZoneThreshold(4378413600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4378417200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4394746800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 4409863200 − 4394746800 = 15116400.
            threshold = new TimeZoneThreshold(4409863200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4409866800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 4425591600 − 4409866800 = 15724800.
            threshold = new TimeZoneThreshold(4425591600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 4441312800 − 4425591600 = 15721200.
            threshold = new TimeZoneThreshold(4441312800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4441316400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 4457041200 − 4441316400 = 15724800. From 4346964000 up to 4899150000, the span from
            // a two-offset entry to its CET entry is either 15724800 or 16329600.
            threshold = new TimeZoneThreshold(4457041200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(4472762400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4472766000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4488490800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(4504212000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4504215600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4519940400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 4536266400 − 4519940400 = 16326000, one of the few CET-to-CEST spans in this stretch
            // that is not 15721200.
            threshold = new TimeZoneThreshold(4536266400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4536270000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 4551994800 − 4536270000 = 15724800.
            threshold = new TimeZoneThreshold(4551994800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(4567716000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4567719600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4583444400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(4599165600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4599169200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4614894000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(4630615200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4630618800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4646343600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(4662064800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4662068400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4677793200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(4693514400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4693518000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4709242800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 4725568800 − 4709242800 = 16326000.
            threshold = new TimeZoneThreshold(4725568800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4725572400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4741297200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(4757018400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4757022000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4772746800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(4788468000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4788471600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4804196400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(4819917600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4819921200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4835646000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(4851367200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4851370800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4867095600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(4882816800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4882820400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 4899150000 − 4882820400 = 16329600.
            threshold = new TimeZoneThreshold(4899150000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 4917290400 − 4899150000 = 18140400. This is longer than every CET-to-CEST span from
            // 4314909600 up to here, which run from 15116400 to 16326000.
            threshold = new TimeZoneThreshold(4917290400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 4917294000 − 4917290400 = 3600. The two-offset width stays fixed even where the
            // other spans change.
            threshold = new TimeZoneThreshold(4917294000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 4930599600 − 4917294000 = 13305600, shorter than the 15724800 to 16329600 seen
            // before. From here on the span from a two-offset entry to CET is 12700800 or
            // 13305600, except for the last one.
            threshold = new TimeZoneThreshold(4930599600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 4948740000 − 4930599600 = 18140400. From here to 6210957600, each CET-to-CEST span
            // is either 18140400 or 18745200, which differ by 604800.
            threshold = new TimeZoneThreshold(4948740000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4948743600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 4962049200 − 4930599600 = 31449600 between consecutive CET singles, which is
            // 18140400 + 3600 + 13305600.
            threshold = new TimeZoneThreshold(4962049200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(4980189600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4980193200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(4993498800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 5012244000 − 4993498800 = 18745200.
            threshold = new TimeZoneThreshold(5012244000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5012247600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 5024948400 − 5012247600 = 12700800. The group totals 18745200 + 3600 + 12700800 =
            // 31449600, the same as the groups that use 18140400 and 13305600.
            threshold = new TimeZoneThreshold(5024948400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 5043693600 − 5024948400 = 18745200.
            threshold = new TimeZoneThreshold(5043693600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5043697200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 5056398000 − 5043697200 = 12700800, giving 31449600 from CET 5024948400 to this CET
            // entry.
            threshold = new TimeZoneThreshold(5056398000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 5075143200 − 5056398000 = 18745200.
            threshold = new TimeZoneThreshold(5075143200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5075146800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 5088452400 − 5075146800 = 13305600. The 18745200 before and this 13305600 make
            // 5088452400 − 5056398000 = 32054400, not 31449600.
            threshold = new TimeZoneThreshold(5088452400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 5106592800 − 5088452400 = 18140400.
            threshold = new TimeZoneThreshold(5106592800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5106596400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 5119902000 − 5106596400 = 13305600.
            threshold = new TimeZoneThreshold(5119902000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 5138042400 − 5119902000 = 18140400.
            threshold = new TimeZoneThreshold(5138042400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5138046000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5151351600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5170096800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5170100400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 5182801200 − 5170100400 = 12700800.
            threshold = new TimeZoneThreshold(5182801200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5201546400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5201550000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5214250800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 5232996000 − 5214250800 = 18745200.
            threshold = new TimeZoneThreshold(5232996000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5232999600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5245700400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5264445600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5264449200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 5277754800 − 5264449200 = 13305600, after an 18745200 CET-to-CEST span: the two
            // shorter and longer variants do not always pair up.
            threshold = new TimeZoneThreshold(5277754800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 5295895200 − 5277754800 = 18140400.
            threshold = new TimeZoneThreshold(5295895200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5295898800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5309204400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5327344800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5327348400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5340654000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5359399200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5359402800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5372103600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 5390848800 − 5372103600 = 18745200.
            threshold = new TimeZoneThreshold(5390848800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5390852400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5403553200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 5422298400 − 5403553200 = 18745200.
            threshold = new TimeZoneThreshold(5422298400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5422302000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 5435607600 − 5422302000 = 13305600.
            threshold = new TimeZoneThreshold(5435607600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5453748000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5453751600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5467057200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5485197600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5485201200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5498506800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5516647200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5516650800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5529956400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 5548701600 − 5529956400 = 18745200.
            threshold = new TimeZoneThreshold(5548701600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5548705200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 5561406000 − 5548705200 = 12700800.
            threshold = new TimeZoneThreshold(5561406000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5580151200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5580154800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5592855600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5611600800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5611604400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 5624910000 − 5611604400 = 13305600.
            threshold = new TimeZoneThreshold(5624910000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5643050400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5643054000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5656359600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5674500000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5674503600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5687809200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5706554400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5706558000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5719258800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 5738004000 − 5719258800 = 18745200.
            threshold = new TimeZoneThreshold(5738004000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5738007600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5750708400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5769453600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5769457200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 5782762800 − 5769457200 = 13305600.
            threshold = new TimeZoneThreshold(5782762800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5800903200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5800906800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5814212400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5832352800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5832356400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5845662000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5863802400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5863806000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5877111600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 5895856800 − 5877111600 = 18745200.
            threshold = new TimeZoneThreshold(5895856800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5895860400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 5908561200 − 5895860400 = 12700800.
            threshold = new TimeZoneThreshold(5908561200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5927306400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5927310000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5940010800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(5958756000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5958759600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5972065200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 5990205600 − 5972065200 = 18140400.
            threshold = new TimeZoneThreshold(5990205600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(5990209200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(6003514800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(6021655200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(6021658800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(6034964400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // 6053709600 − 6034964400 = 18745200.
            threshold = new TimeZoneThreshold(6053709600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(6053713200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(6066414000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(6085159200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(6085162800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(6097863600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(6116608800, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(6116612400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 6129313200 − 6116612400 = 12700800.
            threshold = new TimeZoneThreshold(6129313200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(6148058400, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(6148062000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(6161367600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            threshold = new TimeZoneThreshold(6179508000, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            threshold = new TimeZoneThreshold(6179511600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // 6192817200 − 6179511600 = 13305600.
            threshold = new TimeZoneThreshold(6192817200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));

            // Last CEST single, 6210957600 − 6192817200 = 18140400 after the CET entry before it.
            threshold = new TimeZoneThreshold(6210957600, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(7200, @"CEST"));
            info.Add(new TimeZoneOffset(3600, @"CET"));

            // Last two-offset entry, 6210961200 − 6210957600 = 3600.
            threshold = new TimeZoneThreshold(6210961200, info);
            thresholds.Add(threshold);

            info = new List<ITimeZoneOffset>();

            info.Add(new TimeZoneOffset(3600, @"CET"));

            // Closing CET entry, the largest threshold and the last one added. It comes 6216825600
            // − 6210961200 = 5864400 after the two-offset entry, well short of the 12700800 or
            // 13305600 used elsewhere in this stretch.
            threshold = new TimeZoneThreshold(6216825600, info);
            thresholds.Add(threshold);

            // AsReadOnly wraps the list without copying it. The list itself is no longer
            // referenced after the return, so the table cannot change from here on.
            return thresholds.AsReadOnly();
        }
    }
}
