/*
 * Converts a local wall-clock DateTime to UTC. It finds which range of a fixed, ascending table of
 * tick thresholds the value falls in and subtracts that range's offset. The table is unrolled into
 * nested if statements: a few outer comparisons narrow the tick range to a block, and inside each
 * block a run of ascending tests returns at the first threshold the value lies below. Four offsets
 * occur, written in ticks: 50400000000 (1 h 24 min), 36000000000 (1 h), 72000000000 (2 h) and
 * 108000000000 (3 h). The method reads and writes no fields, so results depend only on the
 * argument and calls need no particular order.
 */
using System;
namespace DorroRio.TimeZone
{
    sealed internal partial class Converter173 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// As an explicit interface implementation, this method can only be called through an
        /// ITimeConverter reference, not through a Converter173 variable. Only local.Ticks is read,
        /// so the argument's Kind is never consulted, and every return builds a value of kind Utc.
        /// Each threshold is an exclusive upper bound: a tick count equal to it moves on to the
        /// next test. Within a run the tests must stay ascending, because the first true test
        /// returns and would hide any later, smaller threshold.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // One hour is 3600 s times 10,000,000 ticks per second, which gives 36000000000 ticks;
            // 72000000000 is therefore two hours and 108000000000 three hours.
            var ticks = local.Ticks;
            // Top-level split of the search. The range just below 627035904000000000 and the one
            // just above it both return 1 h, so this bound only steers the search and marks no
            // change of offset.
            if (ticks < 627035904000000000L)
            {
                // Earliest block, below 605035980000000000. It holds the only stretch that uses 1
                // h 24 min, followed by alternating 1 h and 2 h ranges.
                if (ticks < 605035980000000000L)
                {
                    // The earliest readings use a 1 h 24 min offset. A result below zero ticks is
                    // clamped to DateTime.MinValue.
                    if (ticks < 592954560000000000L) return new DateTime(Math.Max(ticks - 50400000000, 0L), DateTimeKind.Utc);
                    // From 592954560000000000 ticks up, subtracting 50400000000 cannot go below
                    // zero, so the clamp used in the test above is no longer needed.
                    if (ticks < 604185681600000000L) return new DateTime(ticks - 50400000000, DateTimeKind.Utc);
                    // The 24-minute window from 604185681600000000 to 604185696000000000
                    // (14400000000 ticks) keeps the 1 h 24 min offset. Local readings here could
                    // also be read with the following 1 h offset; subtracting the larger offset
                    // picks the earlier of the two UTC instants.
                    if (ticks < 604185696000000000L) return new DateTime(ticks - 50400000000, DateTimeKind.Utc);
                    // The next switch goes up, from 1 h to 2 h, and has no paired test: every
                    // value from 604418976000000000 up to the next bound takes the 2 h offset at
                    // once.
                    if (ticks < 604418976000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 604551168000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    // Paired test one hour (36000000000 ticks) after the previous threshold, with
                    // the same 2 h offset. Example: ticks = 604551180000000000 fails the test
                    // above, passes this one and yields 604551108000000000. A value one hour
                    // later, 604551216000000000, falls through to 1 h and yields
                    // 604551180000000000.
                    if (ticks < 604551204000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 604721484000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 604854504000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 604854540000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    // Block fallthrough: 1 h applies from 604854540000000000 up to the block bound
                    // 605035980000000000.
                    return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                }
                // Second block, up to 612910476000000000; it holds the only ranges that use 3 h.
                if (ticks < 612910476000000000L)
                {
                    if (ticks < 605169036000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    // This test gives the same 2 h result as the one before it, so the boundary at
                    // 605169036000000000 does not change the output. Together the two tests cover
                    // 2 h from 605035980000000000 to 605351340000000000.
                    if (ticks < 605351340000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    // 3 h applies only from 605351340000000000 up to 605484396000000000. The last
                    // hour of that span is the paired window before the drop to 2 h.
                    if (ticks < 605484360000000000L) return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    if (ticks < 605484396000000000L) return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
                    if (ticks < 606338748000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 606338784000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    // A single 1 h range of 5699916000000000 ticks, roughly 18 years, runs from
                    // 606338784000000000 to 612038700000000000.
                    if (ticks < 612038700000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 612783432000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 612783468000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                }
                // Third block, from 612910476000000000 up to 613871172000000000.
                if (ticks < 613871172000000000L)
                {
                    if (ticks < 613073736000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 613073772000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 613231020000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 613387296000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    // Three consecutive tests return 2 h. The bound at 613387296000000000 changes
                    // nothing, while 613389924000000000 and 613389960000000000 form the usual
                    // one-hour pair before the return to 1 h.
                    if (ticks < 613389924000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 613389960000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 613568772000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 613729404000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 613729440000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                }
                // Fourth block; unlike the blocks before it, it ends inside a 2 h range.
                if (ticks < 614965896000000000L)
                {
                    if (ticks < 614023272000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 614023308000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 614203884000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 614336904000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 614336940000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 614506284000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 614651400000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 614651436000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 614814732000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    // The fallthrough is 2 h because the block bound 614965896000000000 comes
                    // before the end of the paired window; the first test of the next block
                    // finishes that window.
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                }
                if (ticks < 618122952000000000L)
                {
                    // Completes the window begun in the previous block: 614965896000000000 to
                    // 614965932000000000 is one hour, still resolved with 2 h.
                    if (ticks < 614965932000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    // 1 h then holds for 2419164000000000 ticks, about 7.7 years, until
                    // 617385096000000000.
                    if (ticks < 617385096000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 617487876000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 617487912000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 617645160000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 617802372000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 617802408000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 618014088000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    // Here every value up to the block bound 618122952000000000 takes 2 h. The
                    // next block opens directly with 1 h, so no separate paired test follows.
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                }
                // Sixth block, from 618122952000000000 to 619272072000000000, starting in a 1 h
                // range.
                if (ticks < 619272072000000000L)
                {
                    if (ticks < 618280200000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 618437412000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 618437448000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 618643080000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 618751908000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 618751944000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 618957576000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 619066404000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 619066440000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                }
                // Seventh block, which holds a long 1 h range; the worked example further down
                // traces a value into it.
                if (ticks < 623959272000000000L)
                {
                    if (ticks < 619380900000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 619380936000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 619592616000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 619695396000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 619695432000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    // Worked example: ticks = 620000000000000000 passes the splits at
                    // 627035904000000000 and 623959272000000000, then stops here with a one-hour
                    // offset, giving UTC ticks 619999964000000000.
                    if (ticks < 623565216000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    // This test returns the same 1 h as the one before it. The bound
                    // 623565216000000000 does not change the result, and 1 h lasts until
                    // 623644776000000000.
                    if (ticks < 623644776000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 623795940000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 623795976000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                }
                // Eighth block. It ends inside a 2 h range whose paired window is closed by the
                // next block's first test (625059972000000000 to 625060008000000000).
                if (ticks < 625059972000000000L)
                {
                    if (ticks < 624116484000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 624116520000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 624273768000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 624430980000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 624431016000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 624594312000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 624745476000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 624745512000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 624902760000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                }
                if (ticks < 626009544000000000L)
                {
                    if (ticks < 625060008000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 625217256000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 625374468000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 625374504000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 625531752000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 625688964000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 625689000000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 625846248000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    // As in the block ending at 618122952000000000, the fallthrough keeps 2 h
                    // right up to the bound 626009544000000000, and the following test starts with
                    // 1 h.
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                }
                // Values from 626009544000000000 up to the top-level split are tested here without
                // a further nested block, ending on 1 h.
                if (ticks < 626166792000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 626324004000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 626324040000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 626481288000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 626638500000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 626638536000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 626795784000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 626952996000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 626953032000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
            }
            // Second tier, up to 637524972000000000; larger values skip past it and are handled by
            // the sibling blocks further down.
            if (ticks < 637524972000000000L)
            {
                // Ranges here recur on a near-yearly cycle: the successive 1 h ends at
                // 627110316000000000, 627424812000000000 and 627739308000000000 are
                // 314496000000000 ticks (364 days) apart.
                if (ticks < 628059852000000000L)
                {
                    // Example: ticks = 627200000000000000 passes the splits at 637524972000000000
                    // and 628059852000000000, fails this test and stops at the next one with 2 h,
                    // giving 627199928000000000.
                    if (ticks < 627110316000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 627267528000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 627267564000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 627424812000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 627582024000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 627582060000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 627739308000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    // This 2 h end sits 320544000000000 ticks (371 days) after the previous one at
                    // 627582024000000000. The spacing between like thresholds is therefore a whole
                    // number of weeks rather than a fixed year.
                    if (ticks < 627902568000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 627902604000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                }
                if (ticks < 629160552000000000L)
                {
                    if (ticks < 628217064000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 628217100000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 628374348000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 628531560000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 628531596000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 628688844000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 628846056000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 628846092000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 629003340000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                }
                if (ticks < 630134316000000000L)
                {
                    if (ticks < 629160588000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 629317836000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 629475048000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 629475084000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 629638380000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    // Here the 2 h range grows: it runs from 629638380000000000 to
                    // 629819784000000000, which is 181404000000000 ticks or about 210 days. In the
                    // earlier pattern it lasted about 182 days, for example 627424812000000000 to
                    // 627582024000000000.
                    if (ticks < 629819784000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 629819820000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 629952876000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                }
                if (ticks < 631210860000000000L)
                {
                    if (ticks < 630267372000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 630448776000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 630448812000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 630581868000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 630769320000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 630769356000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 630896364000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 631083816000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 631083852000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                }
                if (ticks < 632347848000000000L)
                {
                    if (ticks < 631398312000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 631398348000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 631531404000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 631712808000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 631712844000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 631845900000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 632027304000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 632027340000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 632160396000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                }
                if (ticks < 633291372000000000L)
                {
                    if (ticks < 632347884000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 632474892000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    // Another lengthening: 632474892000000000 to 632662344000000000 is
                    // 187452000000000 ticks, about 217 days of 2 h.
                    if (ticks < 632662344000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 632662380000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 632789388000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 632976840000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 632976876000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 633103884000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                }
                if (ticks < 634367916000000000L)
                {
                    if (ticks < 633424428000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 633605832000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 633605868000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 633738924000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 633920328000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 633920364000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 634053420000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 634240872000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 634240908000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                }
                if (ticks < 635498856000000000L)
                {
                    if (ticks < 634555368000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 634555404000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 634682412000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 634869864000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 634869900000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 635002956000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 635184360000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 635184396000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 635317452000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                }
                if (ticks < 636448428000000000L)
                {
                    if (ticks < 635498892000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 635631948000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 635813352000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 635813388000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 635946444000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    if (ticks < 636133896000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 636133932000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                    if (ticks < 636260940000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                    return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                }
                // Values from 636448428000000000 up to the tier bound are tested inline, like the
                // tail of the first half.
                if (ticks < 636575436000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 636762888000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 636762924000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 636895980000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 637077384000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 637077420000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 637210476000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 637391880000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 637391916000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
            }
            // Third tier. The bound 637524972000000000 is itself the step from 1 h to 2 h, so this
            // block opens in a 2 h range.
            if (ticks < 638655912000000000L)
            {
                if (ticks < 637712424000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 637712460000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 637839468000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 638026920000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 638026956000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 638153964000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 638341416000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 638341452000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 638474508000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
            }
            // This block opens with the paired window 638655912000000000 to 638655948000000000,
            // which completes the 2 h range left open by the previous block.
            if (ticks < 639605484000000000L)
            {
                if (ticks < 638655948000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 638789004000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 638970408000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 638970444000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 639103500000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 639284904000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 639284940000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 639417996000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
            }
            // The previous block keeps 2 h right up to 639605484000000000, so this one starts
            // directly with 1 h.
            if (ticks < 640682028000000000L)
            {
                if (ticks < 639732492000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 639919944000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 639919980000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 640046988000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 640234440000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 640234476000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 640367532000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 640548936000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 640548972000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
            }
            // This block ends inside a 2 h range; its window is completed by the first test of the
            // next block (641812968000000000 to 641813004000000000).
            if (ticks < 641812968000000000L)
            {
                if (ticks < 640863432000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 640863468000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 640996524000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 641183976000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 641184012000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 641311020000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 641498472000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 641498508000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 641625516000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
            }
            // Last block; its fallthrough keeps 2 h up to 642756492000000000, where the final 1 h
            // range begins.
            if (ticks < 642756492000000000L)
            {
                if (ticks < 641813004000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 641940012000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 642127464000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 642127500000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 642260556000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                if (ticks < 642441960000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 642441996000000000L) return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
                if (ticks < 642575052000000000L) return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
            }
            // Every value from 642756492000000000 up to DateTime.MaxValue takes 1 h, since the
            // table has no later switch. With a tick count this large, subtracting the offset
            // cannot produce a negative result.
            return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
        }
    }
}
