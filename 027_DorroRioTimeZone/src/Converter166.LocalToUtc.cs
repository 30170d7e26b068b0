/*
 * Converts a local wall-clock DateTime to UTC by comparing its raw tick count with a fixed,
 * ascending list of thresholds and subtracting one of three constant offsets: 29960000000 ticks
 * (0:49:56), 36000000000 ticks (one hour) or 72000000000 ticks (two hours). Nested upper bounds
 * first pick a block, and then a linear chain inside that block picks the interval. The first
 * threshold that the input falls below decides the offset. The method reads no fields and keeps no
 * state, so the result depends only on the input ticks. Every result is built with
 * DateTimeKind.Utc.
 */
using DorroRio.TimeZone;
using DorroRio;
using System;

namespace  DorroRio.TimeZone {
internal sealed partial class Converter166 : ITimeConverter, ITimeZoneThresholdInfoProvider
{
    /// <summary>
    /// This is an explicit implementation of ITimeConverter, so callers can reach it only through a
    /// reference typed as that interface. The input's Kind is never examined. A value already
    /// marked Utc or Unspecified is still read as local wall-clock time, and the offset for its
    /// tick count is subtracted.
    /// </summary>
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {
        // Only the tick count drives the search. Each test uses strict less-than, so an input
        // exactly equal to a threshold falls into the next interval. For example, ticks of
        // 604447524000000000 fail the 604447524000000000 test, take the two-hour branch after it
        // and become 604447452000000000.
        long ticks = local.Ticks;
        // This is the first split. Inputs below 626324076000000000, including the 0:49:56 and
        // clamped cases, are resolved in this block, and larger values go on to the later blocks.
        // The thresholds must stay in ascending order everywhere, because each test relies on all
        // earlier tests having failed to supply its lower bound.
        if (ticks < 626324076000000000L)
        {
            // This earliest block covers the 0:49:56 period and the first changes between one and
            // two hours. A clamping example: ticks of 10000000000 minus 29960000000 gives
            // -19960000000, so Math.Max returns 0. Without that clamp, the DateTime constructor
            // would throw ArgumentOutOfRangeException for negative ticks.
            if (ticks < 605186208000000000L)
            {
                // Before this first threshold, +0:49:56 applies with no lower limit. A result below
                // zero ticks is clamped to DateTime.MinValue.
                if (ticks < 588765024000000000L)
                    return new DateTime(Math.Max(ticks - 29960000000L, 0L), DateTimeKind.Utc);
                // From 588765024000000000 onward, subtracting 29960000000 can no longer go below
                // zero, so this and every later branch build the DateTime without a clamp. For
                // example, 590000000000000000 - 29960000000 = 589999970040000000.
                if (ticks < 597320358040000000L)
                    return new DateTime(ticks - 29960000000L, DateTimeKind.Utc);
                // From 597320358040000000 the offset becomes one hour. For example,
                // 600000000000000000 - 36000000000 = 599999964000000000.
                if (ticks < 604447524000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                // From 604447524000000000 the offset is two hours. The next two thresholds are
                // exactly 36000000000 ticks (one hour) apart, and both branches subtract two
                // hours. So the split at 604551168000000000 does not change the result, and the
                // offset returns to one hour only at 604551204000000000. This paired pattern
                // repeats throughout the method.
                if (ticks < 604551168000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 604551204000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                // For inputs in [604551204000000000, 604708452000000000) the offset is one hour.
                // For example, 604600000000000000 becomes 604599964000000000.
                if (ticks < 604708452000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                // This is another two-hour stretch. Its last hour, [604865664000000000,
                // 604865700000000000), is a separate branch with the same offset.
                if (ticks < 604865664000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 604865700000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 605004804000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                // This final branch of the block gives two hours from 604005004800000000… more
                // precisely from 605004804000000000, and the stretch does not end at this block's
                // bound of 605186208000000000. It continues in the next block's first branch up to
                // 605186244000000000, so a change to one block's edge must match its neighbour.
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // The second block holds values from 605186208000000000 up to 612783468000000000.
            if (ticks < 612783468000000000L)
            {
                if (ticks < 605186244000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                // For example, 605400000000000000 falls past 605313252000000000, takes the next
                // two-hour branch and becomes 605399928000000000.
                if (ticks < 605313252000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 605500704000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 605500740000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 605645892000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 605803104000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 605803140000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                // This one-hour interval runs from 605803140000000000 to 612031716000000000. That
                // is 6228576000000000 ticks, exactly 7209 days, with no two-hour interval inside
                // it.
                if (ticks < 612031716000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                // Two hours apply up to the block bound of 612783468000000000, and the next block
                // continues with one hour.
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // For example, 613000000000000000 passes 612910476000000000, stops at
            // 613073736000000000 and becomes 612999928000000000.
            if (ticks < 613688868000000000L)
            {
                if (ticks < 612910476000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 613073736000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 613073772000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 613231020000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                // Three consecutive branches here all subtract two hours, so the whole range
                // [613231020000000000, 613375236000000000) maps with the same offset. The inner
                // splits do not change any result.
                if (ticks < 613307808000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 613375200000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 613375236000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 613545516000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // This block holds values up to 620215524000000000. The one-hour stretch in it, ending
            // at 620215524000000000, closes the block through its final return.
            if (ticks < 620215524000000000L)
            {
                if (ticks < 613847052000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 614022408000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 614022444000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 614161476000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 614336832000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 614336868000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 614463948000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 614651400000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 614651436000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                // Inputs from 614651436000000000 up to the block bound take one hour. This is a
                // long stretch, and the next block starts with two hours.
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            // For example, 620400000000000000 passes the two-hour pair ending at
            // 620324352000000000 and takes one hour, giving 620399964000000000.
            if (ticks < 621273852000000000L)
            {
                if (ticks < 620324316000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 620324352000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 620536068000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 620638812000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 620638848000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 620850564000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 620953308000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 620953344000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 621171108000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // This block keeps the same alternation of one hour, two hours and a one-hour-wide
            // two-hour tail, up to 622223424000000000.
            if (ticks < 622223424000000000L)
            {
                if (ticks < 621273888000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 621485604000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 621588348000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 621588384000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 621794052000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 621902880000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 621902916000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 622114596000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // This block runs up to 623378628000000000 and ends on a one-hour interval.
            if (ticks < 623378628000000000L)
            {
                if (ticks < 622435140000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 622537884000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 622537920000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 622743588000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 622852380000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 622852416000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 623064132000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 623166912000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 623166948000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            // This block runs up to 624430944000000000. Its last branch gives two hours, which
            // continues into the next block's first test.
            if (ticks < 624430944000000000L)
            {
                if (ticks < 623481408000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 623481444000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 623687076000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 623795904000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 623795940000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 624007620000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 624116448000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 624116484000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 624322116000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625374504000000000L)
            {
                if (ticks < 624430980000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                // The two one-hour branches on either side of 624511296000000000 give the same
                // result, so one hour covers all of [624430980000000000, 624594348000000000).
                if (ticks < 624511296000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 624594348000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 624745512000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 624745548000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 624902796000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 625060008000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 625060044000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 625217292000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // Beyond the nested blocks, the rest of this section is a flat chain with one braced
            // test per interval. It follows the same ascending-order and strict less-than rules.
            // For example, 625400000000000000 fails the 625374540000000000 test, stops at
            // 625531788000000000 and becomes 625399964000000000.
            if (ticks < 625374540000000000L)
            {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625531788000000000L)
            {
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625689000000000000L)
            {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625689036000000000L)
            {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // This is the one-hour stretch between the two-hour pairs ending at 625689036000000000
            // and 626009580000000000.
            if (ticks < 625846284000000000L)
            {
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626009544000000000L)
            {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626009580000000000L)
            {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626166828000000000L)
            {
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            // Inputs in [626166828000000000, 626324076000000000) take two hours. Anything at or
            // above 626324076000000000 has already gone to the second section.
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // The second top-level section covers [626324076000000000, 636895980000000000). It uses
        // the same nested grouping, where each block bound is the upper limit of that block's
        // final branch.
        if (ticks < 636895980000000000L)
        {
            if (ticks < 627424812000000000L)
            {
                if (ticks < 626481324000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 626638536000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 626638572000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 626795820000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 626953032000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 626953068000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 627110316000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 627267528000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 627267564000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                // One hour applies up to 627424812000000000, and the next block continues straight
                // into two hours.
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            if (ticks < 628531560000000000L)
            {
                if (ticks < 627582024000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 627582060000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 627739308000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 627902568000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 627902604000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 628059852000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 628217064000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 628217100000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 628374348000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // This block runs up to 629475084000000000 and ends on a two-hour interval.
            if (ticks < 629475084000000000L)
            {
                if (ticks < 628531596000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 628688844000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 628846056000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 628846092000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 629003340000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 629160552000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 629160588000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 629317836000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // For example, 630000000000000000 passes the tests at 629638380000000000,
            // 629819784000000000, 629819820000000000 and 629952876000000000. It then stops at
            // 630134280000000000, takes two hours and becomes 629999928000000000.
            if (ticks < 630581868000000000L)
            {
                if (ticks < 629638380000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 629819784000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 629819820000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 629952876000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 630134280000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 630134316000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 630267372000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 630448776000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 630448812000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            if (ticks < 631712808000000000L)
            {
                if (ticks < 630769320000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 630769356000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 630896364000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 631083816000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 631083852000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 631210860000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 631398312000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 631398348000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 631531404000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // This block runs up to 632662380000000000. Its final two-hour branch hands over to a
            // one-hour interval in the next block.
            if (ticks < 632662380000000000L)
            {
                if (ticks < 631712844000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 631845900000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 632027304000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 632027340000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 632160396000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 632347848000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 632347884000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 632474892000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            if (ticks < 633738924000000000L)
            {
                if (ticks < 632789388000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 632976840000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 632976876000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 633103884000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 633291336000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 633291372000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 633424428000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 633605832000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 633605868000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            if (ticks < 634869864000000000L)
            {
                if (ticks < 633920328000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 633920364000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 634053420000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 634240872000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 634240908000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 634367916000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 634555368000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 634555404000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 634682412000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // This block runs up to 635813388000000000. It is followed by a flat run of braced
            // tests that finish the section.
            if (ticks < 635813388000000000L)
            {
                if (ticks < 634869900000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 635002956000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 635184360000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 635184396000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 635317452000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                if (ticks < 635498856000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 635498892000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 635631948000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // The flat tail of the second section works as before. For example, 636000000000000000
            // fails 635946444000000000, stops at 636133896000000000 and becomes
            // 635999928000000000.
            if (ticks < 635946444000000000L)
            {
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            if (ticks < 636133896000000000L)
            {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            if (ticks < 636133932000000000L)
            {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            if (ticks < 636260940000000000L)
            {
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            if (ticks < 636448392000000000L)
            {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            if (ticks < 636448428000000000L)
            {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            if (ticks < 636575436000000000L)
            {
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            if (ticks < 636762888000000000L)
            {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            if (ticks < 636762924000000000L)
            {
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // Inputs in [636762924000000000, 636895980000000000) take one hour. The section bound
            // tested before this block keeps larger values out of this return.
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        // From here on there is no enclosing block. Each top-level test bounds one linear chain,
        // and values that pass all of them reach the flat tests and the final return. For example,
        // 637000000000000000 stops at 637077384000000000 and becomes 636999928000000000.
        if (ticks < 638026920000000000L)
        {
            if (ticks < 637077384000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 637077420000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 637210476000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            if (ticks < 637391880000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 637391916000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 637524972000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            if (ticks < 637712424000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 637712460000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 637839468000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // This chain covers [638026920000000000, 638970444000000000). It opens with the last hour
        // of the two-hour stretch carried over from the previous chain.
        if (ticks < 638970444000000000L)
        {
            if (ticks < 638026956000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 638153964000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            if (ticks < 638341416000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 638341452000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 638474508000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            if (ticks < 638655912000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 638655948000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 638789004000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // This chain covers values up to 640046988000000000 and ends on one hour.
        if (ticks < 640046988000000000L)
        {
            if (ticks < 639103500000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            if (ticks < 639284904000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 639284940000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 639417996000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            if (ticks < 639605448000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 639605484000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 639732492000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            if (ticks < 639919944000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 639919980000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        // This chain covers values up to 641183976000000000, ending on two hours that run into the
        // next chain's first branch.
        if (ticks < 641183976000000000L)
        {
            if (ticks < 640234440000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 640234476000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 640367532000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            if (ticks < 640548936000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 640548972000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 640682028000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            if (ticks < 640863432000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 640863468000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 640996524000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // This chain covers values up to 642127500000000000, using the same paired two-hour
        // branches.
        if (ticks < 642127500000000000L)
        {
            if (ticks < 641184012000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 641311020000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            if (ticks < 641498472000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 641498508000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 641625516000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            if (ticks < 641812968000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 641813004000000000L)
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            if (ticks < 641940012000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // The last few intervals are flat braced tests. For example, 642300000000000000 fails
        // 642260556000000000, stops at 642441960000000000 and becomes 642299928000000000.
        if (ticks < 642260556000000000L)
        {
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        if (ticks < 642441960000000000L)
        {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        if (ticks < 642441996000000000L)
        {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        if (ticks < 642575052000000000L)
        {
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        if (ticks < 642756456000000000L)
        {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // This is the final two-hour tail. Its bound, 642756492000000000, is the largest threshold
        // in the method.
        if (ticks < 642756492000000000L)
        {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Every input at or above 642756492000000000 takes one hour, with no later threshold. For
        // example, 650000000000000000 becomes 649999964000000000. Because all offsets are positive
        // and are subtracted, even DateTime.MaxValue.Ticks, 3155378975999999999, becomes
        // 3155378939999999999, which is still a valid DateTime.
        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
    }
}
}
