#pragma warning disable 1591

namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Provides the functionality for converting between UTC and Atlantic time.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal sealed partial class Converter3 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Private Methods

        /// <summary>
        /// Takes no arguments and reads no fields, so every call builds an identical, brand-new
        /// table from the literals below, and nothing in this method caches it. The result is never
        /// empty, because the LMT entry is always appended first. No element is null, because each
        /// one is a freshly constructed TimeZoneThreshold. A caller that wants one shared table has
        /// to keep the returned object itself.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Holds the entries until the method returns. The only reference to this list that
            // leaves the method is the one captured by the ReadOnlyCollection at the end, which
            // wraps the list instead of copying it, so no outside code can add, remove or reorder
            // entries afterwards.
            var utcThresholds = new List<ITimeZoneThreshold>();

            // Every block starts by building a one-element offset list, so each threshold carries
            // exactly one offset. This first one is the only entry in the table with -15264 and
            // LMT. The -14400 used from the next entry on is 864 greater.
            var utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-15264, "LMT")
            };
            // 1939263264 is the smallest threshold and the only one that fits in a 32-bit int.
            // Later literals exceed 2147483647, and the largest, 6216840000, exceeds even the
            // unsigned 32-bit maximum of 4294967295. The constructor's first parameter must
            // therefore accept a 64-bit or floating value, and narrowing it would stop this method
            // from compiling.
            var utcThreshold = new TimeZoneThreshold(1939263264, utcOffsets);
            // Append order is the table order. Nothing here sorts, so the ascending sequence
            // exists only because each block is written after the block with the next smaller
            // threshold. A new entry must go between the two blocks whose thresholds bracket its
            // value.
            utcThresholds.Add(utcThreshold);

            // The variable is pointed at a new list rather than cleared and refilled, so no two
            // thresholds built in this method are ever given the same list instance.
            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // The first AST threshold, 2366769600, lies 2366769600 - 1939263264 = 427506336 above
            // the LMT one. That is the largest gap between neighbours anywhere in the table; the
            // next largest, 110826000, comes just before the AWT3 entry further down.
            utcThreshold = new TimeZoneThreshold(2366769600, utcOffsets);
            // Add always appends at the end, so index 0 of the result is the LMT entry and index 1
            // is this AST entry.
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // Same -14400 and AST as the entry just added, so the offset value stays the same
            // across 2374632000, which is 2374632000 - 2366769600 = 7862400 above its predecessor.
            // The same back-to-back AST repetition appears again at 2438834400, 2504145600,
            // 3323656800 and 4207269600.
            utcThreshold = new TimeZoneThreshold(2374632000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // First -10800 entry, labelled ADT. Every ADT in the table uses -10800 and every AST
            // uses -14400, so each switch between the two moves the offset by exactly 3600. This
            // threshold, 2390439600, sits 15807600 above 2374632000.
            utcThreshold = new TimeZoneThreshold(2390439600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // Returns to -14400 at 2429928000, which is 2429928000 - 2390439600 = 39488400 above
            // the ADT threshold. In this early stretch the gaps vary widely instead of following a
            // repeating pair.
            utcThreshold = new TimeZoneThreshold(2429928000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // Second repeated AST, 2438834400 - 2429928000 = 8906400 after its predecessor. As
            // with the first repeat, the offset value does not change at this threshold.
            utcThreshold = new TimeZoneThreshold(2438834400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // ADT again at 2455765200, which is 16930800 after 2438834400.
            utcThreshold = new TimeZoneThreshold(2455765200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // AST at 2461464000, only 5698800 after the ADT threshold. That is one of the shortest
            // spans following an ADT entry in the whole table.
            utcThreshold = new TimeZoneThreshold(2461464000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // Third repeated AST: 2504145600 lies 42681600 after 2461464000, and both entries
            // carry -14400 with AST.
            utcThreshold = new TimeZoneThreshold(2504145600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // From this ADT entry on, ADT and AST strictly alternate down to the AST at
            // 3190687200, so every threshold in that run moves the offset by 3600. The gap here is
            // 2513818800 - 2504145600 = 9673200.
            utcThreshold = new TimeZoneThreshold(2513818800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 2535422400 is 21603600 after the ADT threshold. Through most of this run, the gap
            // after an ADT entry is the long one and the gap after an AST entry is the short one,
            // as in 21603600 here against 10537200 next.
            utcThreshold = new TimeZoneThreshold(2535422400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 2545959600 - 2535422400 = 10537200.
            utcThreshold = new TimeZoneThreshold(2545959600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 2566440000 is 20480400 after the ADT threshold at 2545959600.
            utcThreshold = new TimeZoneThreshold(2566440000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 2577495600 is 11055600 after the AST threshold. The span from the previous ADT at
            // 2545959600 is therefore 20480400 + 11055600 = 31536000.
            utcThreshold = new TimeZoneThreshold(2577495600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 2598494400 - 2577495600 = 20998800.
            utcThreshold = new TimeZoneThreshold(2598494400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 2608945200 is 10450800 after 2598494400. The AST gaps on either side of it are both
            // 20998800.
            utcThreshold = new TimeZoneThreshold(2608945200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(2629944000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 2641518000 - 2629944000 = 11574000.
            utcThreshold = new TimeZoneThreshold(2641518000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 2661393600 is 19875600 after the ADT threshold. The same ADT-to-AST gap recurs at
            // 2694052800, 2724292800, 2756952000, 2946859200 and 3039998400, while the AST-to-ADT
            // gaps between them vary.
            utcThreshold = new TimeZoneThreshold(2661393600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 2674177200 - 2661393600 = 12783600. The same gap also appears at 2737076400,
            // 2894929200 and 3052782000, among others.
            utcThreshold = new TimeZoneThreshold(2674177200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(2694052800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 2704417200 is 10364400 after 2694052800. The same gap returns at 2989882800 and
            // 3115681200.
            utcThreshold = new TimeZoneThreshold(2704417200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(2724292800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(2737076400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(2756952000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 2767230000 is 10278000 after 2756952000, the same gap as at 2957137200.
            utcThreshold = new TimeZoneThreshold(2767230000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 2788401600 is 21171600 after the ADT threshold, a gap that repeats at 3011054400.
            utcThreshold = new TimeZoneThreshold(2788401600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 2798247600 - 2788401600 = 9846000.
            utcThreshold = new TimeZoneThreshold(2798247600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 2819851200 is 21603600 after 2798247600, the gap already seen at 2535422400.
            utcThreshold = new TimeZoneThreshold(2819851200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 2830820400 - 2819851200 = 10969200.
            utcThreshold = new TimeZoneThreshold(2830820400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 2851300800 - 2830820400 = 20480400, equal to the gap at 2566440000.
            utcThreshold = new TimeZoneThreshold(2851300800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 2863479600 is 12178800 after 2851300800.
            utcThreshold = new TimeZoneThreshold(2863479600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 2882145600 is 18666000 after the ADT threshold. The same gap returns at 2913595200,
            // 3071448000 and 3166401600, and it is the narrowest gap after an ADT entry until the
            // run's last entry.
            utcThreshold = new TimeZoneThreshold(2882145600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(2894929200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(2913595200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 2926983600 is 13388400 after 2913595200. That is the widest AST-to-ADT gap in this
            // alternating run.
            utcThreshold = new TimeZoneThreshold(2926983600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(2946859200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(2957137200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 2979518400 is 22381200 after 2957137200. That is the widest ADT-to-AST gap in the
            // run.
            utcThreshold = new TimeZoneThreshold(2979518400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(2989882800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3011054400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 3020122800 - 3011054400 = 9068400. That is the narrowest AST-to-ADT gap in the run.
            utcThreshold = new TimeZoneThreshold(3020122800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3039998400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3052782000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3071448000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3084231600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 3105316800 is 21085200 after 3084231600.
            utcThreshold = new TimeZoneThreshold(3105316800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3115681200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 3134952000 is 19270800 after 3115681200.
            utcThreshold = new TimeZoneThreshold(3134952000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3147735600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3166401600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3179185200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // The AST at 3190687200 ends the alternating run. Its gap of 11502000 from 3179185200
            // is far shorter than the run's other ADT-to-AST gaps, which all lie between 18666000
            // and 22381200.
            utcThreshold = new TimeZoneThreshold(3190687200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "AWT3")
            };
            // 3301513200 is 110826000 after 3190687200, the second largest gap in the table. AWT3
            // carries -10800, the same number as ADT, so code that reads only the offset value
            // sees the same number here as at any ADT entry; only the abbreviation differs.
            utcThreshold = new TimeZoneThreshold(3301513200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "APT3")
            };
            // APT3 at 3305509200, 3996000 later, also carries -10800. The offset value is
            // unchanged across this threshold, and only the abbreviation switches from AWT3 to
            // APT3.
            utcThreshold = new TimeZoneThreshold(3305509200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // Back to -14400 with AST at 3313540800, 8031600 after the APT3 threshold. AWT3 and
            // APT3 appear nowhere else in the table.
            utcThreshold = new TimeZoneThreshold(3313540800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // Fourth repeated AST, 10116000 after 3313540800. The fifth repeat, at 4207269600, has
            // exactly the same gap from its predecessor.
            utcThreshold = new TimeZoneThreshold(3323656800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 3336958800 is 13302000 after 3323656800. From here to 3431307600, each ADT entry
            // follows its AST by 13302000 and each AST follows its ADT by 18147600, so one
            // ADT-to-ADT cycle spans 31449600.
            utcThreshold = new TimeZoneThreshold(3336958800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 3355106400 - 3336958800 = 18147600, the first of that run's ADT-to-AST gaps.
            utcThreshold = new TimeZoneThreshold(3355106400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3368408400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3386556000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3399858000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3418005600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3431307600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 3481509600 is 50202000 after 3431307600, breaking the 18147600 pattern. The same
            // 50202000 gap reappears at 3639362400.
            utcThreshold = new TimeZoneThreshold(3481509600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 3494811600 is 13302000 after 3481509600. The 13302000 and 18147600 alternation then
            // resumes unchanged through 3589160400.
            utcThreshold = new TimeZoneThreshold(3494811600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3512959200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3526261200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3544408800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3557710800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3575858400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3589160400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 3639362400 - 3589160400 = 50202000, the same gap as at 3481509600. The 13302000 and
            // 18147600 alternation follows again through 3747013200.
            utcThreshold = new TimeZoneThreshold(3639362400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3652664400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3670812000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3684114000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3702261600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3715563600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3733711200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3747013200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 3828664800 lies 81651600 after 3747013200, the third largest gap in the table. After
            // it the gaps settle into a new pair, 15721200 into ADT and 15728400 into AST; these
            // differ by 7200, twice the 3600 between the two offsets.
            utcThreshold = new TimeZoneThreshold(3828664800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 3844386000 - 3828664800 = 15721200.
            utcThreshold = new TimeZoneThreshold(3844386000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 3860114400 is 15728400 after 3844386000. The span from the ADT at 3844386000 to the
            // ADT at 3875835600 is 31449600, the same cycle length as in the run starting at
            // 3336958800.
            utcThreshold = new TimeZoneThreshold(3860114400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3875835600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3891564000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3907285200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(3923013600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 3939339600 is 16326000 after 3923013600 instead of the usual 15721200, so the span
            // from the ADT at 3907285200 grows to 32054400.
            utcThreshold = new TimeZoneThreshold(3939339600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 3954463200 is only 15123600 after 3939339600. The next ADT, at 3970789200, again
            // follows by 16326000, so that cycle returns to 31449600.
            utcThreshold = new TimeZoneThreshold(3954463200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(3970789200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 3986517600 is 15728400 after 3970789200, back to the usual gap into AST. Gaps of
            // 16326000 into ADT occur again at 4128642000, 4286494800 and 4475797200.
            utcThreshold = new TimeZoneThreshold(3986517600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4002238800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4017967200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4033688400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4049416800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4065138000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4080866400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4096587600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4112316000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4128642000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4144370400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4160091600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4175820000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 4191541200 - 4175820000 = 15721200.
            utcThreshold = new TimeZoneThreshold(4191541200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // This AST, at 4197153600, is only 5612400 after 4191541200.
            utcThreshold = new TimeZoneThreshold(4197153600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // Fifth and last repeated AST, 10116000 after 4197153600, matching the gap at
            // 3323656800. The offset value stays at -14400 across it.
            utcThreshold = new TimeZoneThreshold(4207269600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 4222990800 is 15721200 after 4207269600. From here ADT and AST entries alternate
            // without a break to the end of the table.
            utcThreshold = new TimeZoneThreshold(4222990800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4238719200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4254440400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4270168800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4286494800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 4301618400 is 15123600 after 4286494800, following the 16326000 gap into that ADT
            // entry.
            utcThreshold = new TimeZoneThreshold(4301618400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4317944400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4333672800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4349394000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4365122400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4380843600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4396572000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4412293200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4428021600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4443742800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4459471200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4475797200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 4490920800 - 4475797200 = 15123600, the same pairing as at 4286494800 and
            // 4301618400.
            utcThreshold = new TimeZoneThreshold(4490920800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4507246800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4522975200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4538696400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4554424800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4570146000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4585874400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4601595600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 4615509600 is 13914000 after 4601595600. From here the gaps into AST shrink and
            // those into ADT grow, here 13914000 and then 17535600, still totalling 31449600 per
            // ADT-to-ADT cycle.
            utcThreshold = new TimeZoneThreshold(4615509600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4633045200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4646959200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 4665099600 is 18140400 after 4646959200. Together with the 13309200 at 4678408800,
            // this forms a second pair that also totals 31449600. The 13914000 and 17535600 pair
            // and the 13309200 and 18140400 pair both recur below.
            utcThreshold = new TimeZoneThreshold(4665099600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4678408800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4696549200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4709858400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4727998800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 4741912800 - 4727998800 = 13914000, and the next ADT follows by 17535600.
            utcThreshold = new TimeZoneThreshold(4741912800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4759448400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4773362400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4790898000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4804812000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4822952400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4836261600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4854402000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4867711200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4885851600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4899765600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4917301200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4931215200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4948750800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4962664800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(4980200400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(4994114400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5012254800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5025564000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5043704400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5057013600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5075154000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5089068000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5106603600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5120517600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5138053200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5151967200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5170107600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5183416800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5201557200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5214866400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // 5233006800 - 5214866400 = 18140400, the last gap of that size.
            utcThreshold = new TimeZoneThreshold(5233006800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 5244501600 is 11494800 after 5233006800. From here, each gap into ADT is 20559600,
            // and each gap into AST up to 6191013600 is either 11494800 or 10890000, so a cycle
            // spans 32054400 or 31449600.
            utcThreshold = new TimeZoneThreshold(5244501600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5265061200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 5275951200 - 5265061200 = 10890000, the shorter and more frequent of the two gaps
            // into AST.
            utcThreshold = new TimeZoneThreshold(5275951200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5296510800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5307400800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5327960400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5339455200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5360014800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5370904800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5391464400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5402354400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5422914000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5433804000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5454363600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5465253600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5485813200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5496703200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5517262800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 5528757600 is 11494800 after 5517262800, as at 5244501600 and 5339455200. The longer
            // gap makes the span between the ADT entries at 5517262800 and 5549317200 equal to
            // 32054400.
            utcThreshold = new TimeZoneThreshold(5528757600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5549317200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5560207200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5580766800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5591656800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5612216400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5623106400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5643666000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5654556000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5675115600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5686610400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5707170000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5718060000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5738619600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5749509600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5770069200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5780959200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5801518800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5812408800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5832968400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5843858400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5864418000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5875912800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5896472400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5907362400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5927922000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5938812000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5959371600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(5970261600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(5990821200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(6001711200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(6022270800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // 6033765600 - 6022270800 = 11494800, the last of the longer gaps into AST.
            utcThreshold = new TimeZoneThreshold(6033765600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(6054325200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(6065215200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(6085774800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(6096664800, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(6117224400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(6128114400, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(6148674000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(6159564000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            utcThreshold = new TimeZoneThreshold(6180123600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            utcThreshold = new TimeZoneThreshold(6191013600, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-10800, "ADT")
            };
            // Last ADT, 6211573200, which is 20559600 after 6191013600.
            utcThreshold = new TimeZoneThreshold(6211573200, utcOffsets);
            utcThresholds.Add(utcThreshold);

            utcOffsets = new List<ITimeZoneOffset>
            {
                new TimeZoneOffset(-14400, "AST")
            };
            // Final entry: 6216840000 is the largest threshold, only 5266800 after the last ADT.
            // That is far shorter than the 10890000 or 11494800 before each earlier AST in this
            // closing run. The table ends on -14400 with AST, and no entry follows it.
            utcThreshold = new TimeZoneThreshold(6216840000, utcOffsets);
            utcThresholds.Add(utcThreshold);

            // The wrapper exposes the entries in append order through Count and the indexer. Its
            // IList and ICollection mutators throw NotSupportedException, so the returned object
            // cannot be used to change the table.
            return new ReadOnlyCollection<ITimeZoneThreshold>(utcThresholds);
        }
        #endregion
    }
}
