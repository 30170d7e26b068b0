/*
 * Converts DateTime values between UTC and one zone's wall-clock time using hard-coded tick
 * bounds, and exposes the same bounds as threshold tables counted in seconds. UtcToLocal,
 * LocalToUtc and GetNextDSTChange each walk ordered strict less-than tests over DateTime.Ticks.
 * Each test takes its lower limit from the tests that failed before it, and the method then adds
 * an offset, subtracts one, or returns the bound. GetNextDSTChange sends any non-Utc input through
 * LocalToUtc first. The two tables and ThresholdInfo are each built once per instance under a
 * private lock and then cached. No conversion reads the tables, so the constants and the entries
 * agree only when both are edited together.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// The TimeConverter class. Encapsulates methods to convert times to and from UTC.
    /// For converting between two time zones, convert to UTC in one and then back to the local time in the other.
    /// </summary>
    internal sealed class Converter113 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Lazy loaded UTC thresholds.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Lazy loaded local thresholds.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Lazy loaded information object.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Lock guarding the UTC thresholds.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        /// <summary>
        /// Lock guarding the local thresholds.
        /// </summary>
        private readonly object _lockLocalObj = new object();

        /// <summary>
        /// Lock guarding the information object.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// TimeZone ID on Cache TimeZone table.
        /// </summary>
        public string TimeZoneId
        {
            // Returns the same literal on every call and does no lookup. No member of this class
            // reads it. The conversion branches and threshold tables below carry their own
            // constants, so this value and those constants are tied together only by living in the
            // same class; changing it alters no conversion result produced here.
            get { return "113"; }
        }

        /// <summary>
        /// TimeZone Name.
        /// </summary>
        public string TimeZoneName
        {
            // Also a fixed literal. It is not resolved against the operating system's time zone
            // data, and no method here compares it with anything. Every offset this class applies
            // comes from the numeric constants in its own methods, so the string and those
            // constants stay consistent only if both are edited together.
            get { return "Asia/Damascus"; }
        }

        /// <summary>
        /// Converts a time to the local time zone from UTC. 
        /// </summary>
        /// <param name="utc">A UTC time.</param>
        /// <returns>The time converted to the local time zone.</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // The argument's Kind is never examined, so a Local or Unspecified value is read as
            // UTC by its raw tick count, and the result is tagged Unspecified. Adding an offset
            // never overflows a long. However, for utc ticks above DateTime.MaxValue.Ticks minus
            // 72000000000, the sum passes the largest valid tick count and the DateTime
            // constructor throws ArgumentOutOfRangeException. At the low end, tick 0 gives
            // 87120000000, which stays in range.
            long current = utc.Ticks;

            // Two-level search. Tests at this depth pick a block of bounds, and inside a block the
            // tests run in ascending order, so each if is reached only after every earlier bound
            // in its chain has failed. The failed test above supplies the inclusive lower limit
            // and the test's own constant the exclusive upper one. Reordering the tests, or
            // inserting a bound out of order, would let a branch catch ticks outside its intended
            // span, with no error to show it.
            if (current < 634686552000000000L)
            {
                // Every block ends with a two-hour span and the next block opens with a three-hour
                // span. So each block-level bound in this method is a tick where the added offset
                // rises from 72000000000 to 108000000000 ticks. A block's final return needs no
                // test of its own, because the enclosing bound already caps it and the next block
                // starts exactly there.
                if (current < 618933312000000000L)
                {
                    // Only the first branch uses the 87120000000-tick offset. It covers every tick
                    // from 0 up to 605576648880000000, and no later span returns to that offset.
                    // The constant is also the first UTC table entry, 2492976888 seconds,
                    // converted with the seconds-to-ticks rule described where that table is
                    // built.
                    if (current < 605576648880000000L)
                    {
                        // Worked numbers: 605576648879999999 becomes 605576735999999999 here. The
                        // next tick, 605576648880000000, fails this test and becomes
                        // 605576720880000000 in the branch below. So at this bound the output
                        // steps back by 15120000000 ticks, which is the difference between the
                        // 87120000000 and 72000000000 offsets.
                        return new DateTime(current + 87120000000L, DateTimeKind.Unspecified);
                    }

                    // Reached only for ticks at or above 605576648880000000. This test and its
                    // return cover the half-open span up to 605670048000000000. Every branch in
                    // the method reads the same way, inclusive below and exclusive above, so an
                    // input exactly equal to a bound takes the offset of the span that starts at
                    // that bound.
                    if (current < 605670048000000000L)
                    {
                        // At the top of this span the offset grows. 605670047999999999 yields
                        // 605670119999999999, but 605670048000000000 yields 605670156000000000 in
                        // the next branch. So local ticks from 605670120000000000 through
                        // 605670155999999999 are never produced. LocalToUtc still accepts them and
                        // subtracts two hours, because its bound for this change sits at
                        // 605670156000000000.
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    // The reverse case: at 605815164000000000 the offset drops from 108000000000
                    // to 72000000000 ticks. Inputs from 605815128000000000 up to just below this
                    // bound produce 605815236000000000 through 605815271999999999. Inputs from the
                    // bound up to just below 605815200000000000 produce that same hour again, so
                    // one local hour has two UTC sources.
                    if (current < 605815164000000000L)
                    {
                        // Results from this branch run from 605670156000000000 to
                        // 605815271999999999. LocalToUtc reverses them with two consecutive
                        // three-hour branches, bounded at 605815236000000000 and
                        // 605815272000000000. That is why that method has one more test than this
                        // one for every drop in the offset.
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    // From here the first block alternates: each bound is either a rise to three
                    // hours or a drop to two, and the two kinds take turns. Every bound equals an
                    // entry of the UTC table converted to ticks. Recording a new change therefore
                    // means adding a test here and in GetNextDSTChange, one or two tests in
                    // LocalToUtc, and entries in both tables.
                    if (current < 605984544000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    // This bound is a drop, so LocalToUtc tests it twice: at 606129732000000000
                    // (plus two hours) and at 606129768000000000 (plus three). The rise at
                    // 605984544000000000 just above appears there only once, as 605984652000000000
                    // (plus three hours), since a rise leaves a skipped hour, not a repeated one.
                    if (current < 606129660000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    // An input of exactly 606129660000000000 fails the test above and is converted
                    // here to 606129732000000000, while the tick before it gives
                    // 606129767999999999. Feeding 606129732000000000 to LocalToUtc returns
                    // 606129624000000000, the earlier instant with the same wall-clock reading,
                    // not this input.
                    if (current < 606299040000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    // Three-hour span from 606299040000000000 to 606444156000000000. LocalToUtc
                    // ends its first block at 606444264000000000, which is this bound plus
                    // 108000000000. So the two methods group their tests at different edges, and a
                    // block in one does not line up with a block in the other.
                    if (current < 606444156000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 606613536000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    // The last three-hour span of the block ends at 606764700000000000. The return
                    // after this test then covers everything up to 618933312000000000 at two
                    // hours, with no bound in between. It is the counterpart of the UTC table
                    // going straight from 2611782000 to 3828643200 seconds.
                    if (current < 606764700000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    // Example from that long stretch: 612000000000000000 is at or above
                    // 606764700000000000 and below 618933312000000000, so it returns
                    // 612000072000000000. LocalToUtc maps that result back to 612000000000000000
                    // exactly, and GetNextDSTChange gives 618933312000000000 for the same UTC
                    // input.
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // Second block, entered for 618933312000000000 and above. The previous block ended
                // on a two-hour span, so this one opens at three hours. Sample: 619000000000000000
                // is below 619067196000000000, so the first branch returns 619000108000000000.
                // LocalToUtc's three-hour test below 619067268000000000 turns that back into
                // 619000000000000000.
                if (current < 620512704000000000L)
                {
                    if (current < 619067196000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    // Two-hour span starting at 619067196000000000, a drop. LocalToUtc covers its
                    // repeated hour with tests at 619067268000000000 and 619067304000000000, both
                    // subtracting three hours. GetNextDSTChange returns 619250400000000000 for any
                    // UTC tick in this span, which is where this method starts adding three hours
                    // again.
                    if (current < 619250400000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 619381692000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 619566624000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 619698780000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 619881984000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 620013276000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 620191296000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 620329500000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    // Two-hour span from 620329500000000000 up to just below the block bound
                    // 620512704000000000. Like every block's closing return, it has no test of its
                    // own: the enclosing if already caps it, and the next block starts exactly at
                    // that bound with a three-hour span.
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // Third block, 620512704000000000 up to 622091232000000000. Like the two before
                // it, it holds nine inner tests and a closing return, ten spans in all. So within
                // the block, at most nine comparisons follow the block-level ones before a result
                // is built.
                if (current < 622091232000000000L)
                {
                    if (current < 620644860000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 620828928000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    // Sample: 620900000000000000 passes 620828928000000000 and is below
                    // 620961084000000000, so this branch adds three hours and returns
                    // 620900108000000000. LocalToUtc returns it to 620900000000000000 through its
                    // test at 620961156000000000. GetNextDSTChange reports 620961084000000000, the
                    // drop that ends this span.
                    if (current < 620961084000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 621144288000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 621276444000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 621459648000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 621591804000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 621775008000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 621907164000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // Fourth block, 622091232000000000 up to 623668896000000000. Sample:
                // 623000000000000000 passes 622854108000000000 and is below 623037312000000000, so
                // the two-hour branch returns 623000072000000000. LocalToUtc's two-hour test below
                // 623037420000000000 maps that back to the input.
                if (current < 623668896000000000L)
                {
                    if (current < 622223388000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 622406592000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 622538748000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    // The two-hour span up to 622721952000000000 matches LocalToUtc's two-hour
                    // test ending at 622722060000000000, which is this bound plus 108000000000.
                    // That method also uses the same tick as one of its block edges, so its blocks
                    // and this method's blocks split the timeline at different points.
                    if (current < 622721952000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 622854108000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 623037312000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 623169468000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 623353536000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 623485692000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // Fifth block, up to 626771520000000000. Its spans are uneven: the two-hour span
                // from 624090492000000000 to 625542912000000000 is far longer than its neighbours,
                // mirroring the UTC table's jump from 4344361200 to 4489603200. So the bounds here
                // are not spaced at a fixed interval, and each has to be read from the table
                // rather than computed.
                if (current < 626771520000000000L)
                {
                    // The three-hour span from 623668896000000000 to 623775132000000000 opens the
                    // block. Because it ends in a drop, LocalToUtc treats local ticks from
                    // 623775204000000000 to 623775240000000000 as the repeated hour and converts
                    // them with three hours, giving the UTC instants before this bound.
                    if (current < 623775132000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 623984256000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 624090492000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    // Sample from the long two-hour span: 625000000000000000 passes
                    // 624090492000000000 and is below 625542912000000000, so it returns
                    // 625000072000000000. LocalToUtc maps that back exactly, and GetNextDSTChange
                    // reports 625542912000000000 however far the input lies from it.
                    if (current < 625542912000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 625694076000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 625859136000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 626010300000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    // Two-hour span from 626010300000000000 to 626444928000000000, followed by a
                    // three-hour span up to 626647932000000000. The block's closing return then
                    // covers 626647932000000000 up to the block bound 626771520000000000 at two
                    // hours.
                    if (current < 626444928000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 626647932000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // Sixth block, 626771520000000000 up to 628382808000000000. Three-hour spans begin
                // at 626771520000000000, 627099840000000000, 627429024000000000,
                // 627745248000000000 and 628060536000000000. Each of these is the exclusive upper
                // limit of a two-hour branch.
                if (current < 628382808000000000L)
                {
                    if (current < 626982300000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    // Two-hour span from 626982300000000000 to 627099840000000000. LocalToUtc's
                    // matching two-hour test ends at 627099948000000000, this bound plus
                    // 108000000000. The hour between 627099912000000000 and that test is produced
                    // by no UTC input.
                    if (current < 627099840000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 627298524000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 627429024000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 627587964000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 627745248000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 627902460000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 628060536000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 628218612000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // Seventh block, 628382808000000000 up to 629953560000000000. A tick equal to a
                // tested bound fails that test, so exactly 628534836000000000 takes the two-hour
                // branch below and returns 628534908000000000. LocalToUtc maps that value to
                // 628534800000000000, the earlier instant that shows the same wall-clock reading.
                if (current < 629953560000000000L)
                {
                    if (current < 628534836000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 628686936000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 628845012000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 629007480000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 629165556000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    // Bound 629322840000000000 is the UTC table entry 4867596000, the one carrying
                    // 7200 seconds: 4867596000 plus 58064688000, times 10,000,000. The two-hour
                    // offset used below this bound is the offset that entry lists.
                    if (current < 629322840000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 629480916000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 629639064000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 629797140000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // Eighth block, 629953560000000000 up to 631532088000000000. Three-hour spans open
                // at 629953560000000000, 630268056000000000, 630585144000000000,
                // 630901368000000000 and 631216728000000000, and each three-hour span is closed by
                // a drop one test later.
                if (current < 631532088000000000L)
                {
                    if (current < 630112500000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 630268056000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    // Sample: 630400000000000000 passes 630268056000000000 and is below
                    // 630427860000000000, so three hours are added, giving 630400108000000000.
                    // LocalToUtc's three-hour test below 630427932000000000 returns it to the
                    // input, and GetNextDSTChange reports 630427860000000000.
                    if (current < 630427860000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 630585144000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 630743220000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 630901368000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 631059444000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 631216728000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 631374804000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // Ninth block, 631532088000000000 up to 633108024000000000. Sample:
                // 632700000000000000 passes 632637108000000000 and is below 632794392000000000, so
                // the two-hour branch returns 632700072000000000. LocalToUtc maps it back through
                // its test at 632794500000000000.
                if (current < 633108024000000000L)
                {
                    if (current < 631690164000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 631847448000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 632005524000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 632163672000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 632321748000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 632479032000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 632637108000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 632794392000000000L)
                    {
                        return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                    }

                    if (current < 632944692000000000L)
                    {
                        return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                    }

                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // After the nine nested blocks, the span from 633108024000000000 to the top-level
                // bound 634686552000000000 is a flat chain at this depth. It has nine tests and a
                // closing return, the same ten spans a block holds, just without the extra
                // block-level comparison.
                if (current < 633295476000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 633428568000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 633610836000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 633737016000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // Three-hour span from 633737016000000000 to 633924468000000000. GetNextDSTChange
                // returns 633924468000000000 for any UTC tick in it. LocalToUtc treats local
                // 633924540000000000 to 633924576000000000 as the hour repeated after this drop
                // and converts it with three hours.
                if (current < 633924468000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 634057560000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 634238964000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 634372056000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 634553460000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                // Two-hour span from 634553460000000000 to just below 634686552000000000, the
                // top-level bound. Input 634600000000000000 lands here and returns
                // 634600072000000000, which LocalToUtc's test below 634686660000000000 maps back
                // to the input.
                return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
            }

            // Past the first top-level bound, each top-level test opens a flat chain of nine tests
            // and a closing return, with no inner block split. Five such chains cover
            // 634686552000000000 to 642573144000000000. One final test and a return follow them.
            if (current < 636265080000000000L)
            {
                if (current < 634867956000000000L)
                {
                    // Example: 634700000000000000 is at or above 634686552000000000 and below
                    // 634867956000000000, so this branch adds three hours and returns
                    // 634700108000000000. LocalToUtc sends that through its three-hour branch back
                    // to 634700000000000000, and GetNextDSTChange reports 634867956000000000.
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 635001048000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 635182452000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 635315544000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // Three-hour span ending at 635502996000000000. The UTC table holds this bound as
                // 5485611600 with 10800 seconds; 5485611600 plus 58064688000, times 10,000,000,
                // gives this constant.
                if (current < 635502996000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 635630040000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 635817492000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 635944536000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 636131988000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
            }

            // Chain covering 636265080000000000 to 637837560000000000. Each chain opens at three
            // hours because the previous chain's closing return is a two-hour span, and within a
            // chain the offsets alternate test by test.
            if (current < 637837560000000000L)
            {
                if (current < 636446484000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 636579576000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 636760980000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 636894072000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // An input of exactly 636894072000000000 fails the test above and returns
                // 636894180000000000 here. That result is the tick LocalToUtc uses as the upper
                // edge of one of its blocks, and LocalToUtc maps it back to 636894072000000000.
                if (current < 637075476000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 637208568000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 637396020000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 637523064000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 637710516000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
            }

            // Chain covering 637837560000000000 to 639416088000000000. Input 638500000000000000
            // passes 638472600000000000 and is below 638654004000000000, so it takes the
            // three-hour branch and returns 638500108000000000. LocalToUtc's test below
            // 638654076000000000 returns it to the input.
            if (current < 639416088000000000L)
            {
                if (current < 638025012000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 638158104000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 638339508000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 638472600000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 638654004000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                // Two-hour span from 638654004000000000 to 638787096000000000. GetNextDSTChange
                // gives 638787096000000000 for any UTC tick here. LocalToUtc's test for the same
                // change sits at 638787204000000000, the change plus three hours.
                if (current < 638787096000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 638974548000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 639101592000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 639289044000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
            }

            // Chain covering 639416088000000000 to 640994616000000000. The UTC table holds the
            // same bounds in seconds, for instance 5895666000 for 639603540000000000 and
            // 5908975200 for 639736632000000000.
            if (current < 640994616000000000L)
            {
                if (current < 639603540000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 639736632000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 639918036000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 640051128000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // Three-hour span from 640051128000000000. That bound plus 108000000000 is
                // 640051236000000000, the point where LocalToUtc moves from nested blocks below it
                // to flat chains above it.
                if (current < 640232532000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 640365624000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 640547028000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 640680120000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 640867572000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
            }

            // Last chain, 640994616000000000 to 642573144000000000. Input exactly
            // 642446100000000000 fails the test at that value and reaches the chain's closing
            // return, giving 642446172000000000 at two hours. LocalToUtc maps that to
            // 642446064000000000, the earlier instant with the same reading.
            if (current < 642573144000000000L)
            {
                if (current < 641182068000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 641309112000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 641496564000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 641629656000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                // Three-hour span from 641629656000000000 to 641811060000000000. Sample:
                // 641700000000000000 returns 641700108000000000, and LocalToUtc's test below
                // 641811132000000000 turns it back into 641700000000000000.
                if (current < 641811060000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 641944152000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 642125556000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                if (current < 642258648000000000L)
                {
                    return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
                }

                if (current < 642446100000000000L)
                {
                    return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
                }

                return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
            }

            // Only one more change is encoded: three hours up to 642760596000000000. This is the
            // UTC table entry 6211371600, the one with 10800 seconds.
            if (current < 642760596000000000L)
            {
                return new DateTime(current + 108000000000L, DateTimeKind.Unspecified);
            }

            // Every tick from 642760596000000000 on takes two hours. The final UTC table entry,
            // 6216818400 (642815064000000000 in ticks), needs no test here because the offset is
            // two hours on both sides of it. Later instants keep this offset until the sum leaves
            // the DateTime range.
            return new DateTime(current + 72000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Converts a time to the UTC time from the local time zone. 
        /// </summary>
        /// <remarks>
        /// In cases where the local time occurs both before and after a change 
        /// from advanced time, the earlier instance of the time is assumed.
        /// </remarks>
        /// <param name="local">A local time.</param>
        /// <returns>The time converted to the UTC time zone.</returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Mirror of UtcToLocal over wall-clock ticks. It also ignores Kind, and its result is
            // tagged Utc. Each bound is a UTC change tick plus an offset. A rise to three hours
            // appears once, at the change plus 108000000000. A drop to two hours appears twice, at
            // the change plus 72000000000 and at the change plus 108000000000, and both of those
            // branches subtract three hours.
            long current = local.Ticks;

            // Top-level split at 629481024000000000, the UTC drop at 629480916000000000 plus
            // 108000000000, where one repeated hour ends. Below it sit nine nested blocks and a
            // flat chain. Above it come a second nested group up to 640051236000000000, then two
            // flat chains and a flat run, so the grouping does not follow UtcToLocal's.
            if (current < 629481024000000000L)
            {
                // First block, up to 606444264000000000. That bound is the drop at
                // 606444156000000000 plus 108000000000, so the block's closing return covers that
                // repeated hour together with the three-hour span before it.
                if (current < 606444264000000000L)
                {
                    // 605576720880000000 is the first UTC bound, 605576648880000000, plus
                    // 72000000000, the offset in force after it. The same change-plus-new-offset
                    // rule produces the first or only bound for every later change in this method.
                    if (current < 605576720880000000L)
                    {
                        // 87120000000 ticks is 8712 s, the LMT entry. A result below zero ticks is
                        // clamped to DateTime.MinValue.
                        return new DateTime(Math.Max(current - 87120000000L, 0L), DateTimeKind.Utc);
                    }

                    // Rise to three hours: 605670156000000000 is UTC 605670048000000000 plus the
                    // new 108000000000 offset. Local ticks from 605670120000000000 up to that
                    // bound never come out of UtcToLocal, yet they still take this two-hour
                    // branch. For example, 605670138000000000 gives 605670066000000000, and
                    // UtcToLocal maps that to 605670174000000000, not back to the input.
                    if (current < 605670156000000000L)
                    {
                        // No branch after the first can go below zero. Each one is reached only
                        // with current at or above 605576720880000000, which is far more than the
                        // largest offset subtracted, so none of these branches needs a clamp.
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    // First of two bounds for the drop at UTC 605815164000000000. This one,
                    // 605815236000000000, is that tick plus the new 72000000000 offset. Below it,
                    // and at or above 605670156000000000, every local tick occurs only once and
                    // maps back with three hours.
                    if (current < 605815236000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    // Second bound, 605815272000000000, is the drop plus the old 108000000000
                    // offset. Local ticks between the two bounds occur twice. This branch keeps
                    // three hours and so picks the earlier UTC instant: 605815240000000000 gives
                    // 605815132000000000 rather than the later 605815168000000000. The split
                    // mirrors the local table entry that lists both offsets for this hour.
                    if (current < 605815272000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    // Two-hour span up to 605984652000000000, which is the rise at UTC
                    // 605984544000000000 plus 108000000000. From here on the method repeats the
                    // pattern of one test per rise and two per drop.
                    if (current < 605984652000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 606129732000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    // The repeated hour from 606129732000000000 to 606129768000000000 again has
                    // its own test with the same result. Local 606129750000000000 gives UTC
                    // 606129642000000000, which is before the drop at 606129660000000000.
                    if (current < 606129768000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 606299148000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    // The first block's closing return takes both the single-valued three-hour
                    // span from 606299148000000000 and the repeated hour up to 606444264000000000.
                    // Because the block bound falls at the end of that hour, the pair of tests
                    // used elsewhere collapses into this one return.
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                // Second block, 606444264000000000 up to 619566732000000000. It holds the long
                // two-hour stretch from 606764808000000000 to 618933420000000000, which is the
                // local image of the gap between UTC bounds 606764700000000000 and
                // 618933312000000000.
                if (current < 619566732000000000L)
                {
                    if (current < 606613644000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 606764772000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 606764808000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    // Example from that stretch: local 612000000000000000 is at or above
                    // 606764808000000000 and below 618933420000000000, so it returns UTC
                    // 611999928000000000. UtcToLocal sends that value straight back to
                    // 612000000000000000.
                    if (current < 618933420000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 619067268000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 619067304000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    // Two-hour span up to 619250508000000000, the rise at UTC 619250400000000000
                    // plus 108000000000. Local 619250490000000000 lies in the hour UtcToLocal
                    // skips there, yet it still subtracts two hours, giving UTC
                    // 619250418000000000.
                    if (current < 619250508000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 619381764000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 619381800000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    // Two-hour span from 619381800000000000 to the block bound 619566732000000000,
                    // which is UTC 619566624000000000 plus 108000000000. As in UtcToLocal, the
                    // enclosing test caps this closing return.
                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                // Third block, up to 620644932000000000. It opens with the three-hour span from
                // 619566732000000000 and the repeated hour that ends at 619698888000000000, which
                // is the drop at 619698780000000000 plus 108000000000.
                if (current < 620644932000000000L)
                {
                    if (current < 619698852000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 619698888000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 619882092000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 620013348000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 620013384000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 620191404000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 620329572000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 620329608000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 620512812000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    // Closing return: three hours from 620512812000000000 to 620644932000000000.
                    // That bound is UTC 620644860000000000 plus 72000000000, only the first of the
                    // drop's two bounds. So the repeated hour after it is picked up by the next
                    // block's first test.
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                // Fourth block, 620644932000000000 up to 621591912000000000. It starts inside a
                // repeated hour: its first test, 620644968000000000, ends that hour. The
                // three-hour result is the same on both sides of the block edge, so no tick
                // changes offset there.
                if (current < 621591912000000000L)
                {
                    if (current < 620644968000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 620829036000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 620961156000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 620961192000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 621144396000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 621276516000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 621276552000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 621459756000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                // Fifth block, up to 622722060000000000. Sample: local 622300000000000000 is at or
                // above 622223496000000000 and below 622406700000000000, so the two-hour branch
                // returns UTC 622299928000000000.
                if (current < 622722060000000000L)
                {
                    if (current < 621775116000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 621907236000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 621907272000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 622091340000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 622223460000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 622223496000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 622406700000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 622538820000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 622538856000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                // Sixth block, 622722060000000000 up to 623775204000000000. Its upper bound is UTC
                // 623775132000000000 plus 72000000000, so the block closes at the start of a
                // repeated hour. The next block's first test, 623775240000000000, closes that
                // hour.
                if (current < 623775204000000000L)
                {
                    if (current < 622854180000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 622854216000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 623037420000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 623169540000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 623169576000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 623353644000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 623485764000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 623485800000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 623669004000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                // Seventh block, up to 626010408000000000. The two-hour stretch from
                // 624090600000000000 to 625543020000000000 mirrors the gap between UTC bounds
                // 624090492000000000 and 625542912000000000, each bound here being the UTC one
                // plus 108000000000.
                if (current < 626010408000000000L)
                {
                    if (current < 623775240000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 623984364000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 624090564000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 624090600000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    // Example: local 625000000000000000 lands in that stretch and returns UTC
                    // 624999928000000000. UtcToLocal maps that straight back to
                    // 625000000000000000.
                    if (current < 625543020000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 625694148000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 625694184000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 625859244000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                // Eighth block, 626010408000000000 up to 627429132000000000 (UTC
                // 627429024000000000 plus 108000000000). Because 626010408000000000 ends a
                // repeated hour, the block opens directly with a two-hour span up to
                // 626445036000000000.
                if (current < 627429132000000000L)
                {
                    if (current < 626445036000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 626648004000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 626648040000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 626771628000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 626982372000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 626982408000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 627099948000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 627298596000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 627298632000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                // Ninth block, up to 628534908000000000, which is UTC 628534836000000000 plus
                // 72000000000. The repeated hour after it is closed by the first test of the flat
                // chain that follows.
                if (current < 628534908000000000L)
                {
                    if (current < 627588036000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 627588072000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 627745356000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 627902532000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 627902568000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 628060644000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 628218684000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 628218720000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 628382916000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                // Flat chain closing the lower half, from 628534908000000000 up to
                // 629481024000000000. Three of its tests end repeated hours, at
                // 628534944000000000, 628845120000000000 and 629165664000000000, and its closing
                // return covers a fourth.
                if (current < 628534944000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 628687044000000000L)
                {
                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                if (current < 628845084000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 628845120000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 629007588000000000L)
                {
                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                if (current < 629165628000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 629165664000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 629322948000000000L)
                {
                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                // Closing return of the lower half: the three-hour span from 629322948000000000
                // and the repeated hour before 629481024000000000 both land here. Local
                // 629481000000000000, inside that hour, gives 629480892000000000, which is before
                // the UTC drop at 629480916000000000.
                return new DateTime(current - 108000000000L, DateTimeKind.Utc);
            }

            // Upper half, nested blocks up to 640051236000000000 (UTC 640051128000000000 plus
            // 108000000000). Ticks at or above that bound go on to the flat chains that follow.
            if (current < 640051236000000000L)
            {
                // First block of the upper half, up to 630585252000000000. It opens with a
                // two-hour span because the next change after 629481024000000000 is a rise at UTC
                // 629639064000000000, and that rise's local bound, 629639172000000000, is the
                // first test.
                if (current < 630585252000000000L)
                {
                    if (current < 629639172000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 629797212000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 629797248000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 629953668000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 630112572000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 630112608000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 630268164000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 630427932000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 630427968000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                if (current < 631690236000000000L)
                {
                    if (current < 630743292000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 630743328000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    // Sample: local 630800000000000000 is at or above 630743328000000000 and below
                    // 630901476000000000, so it returns UTC 630799928000000000.
                    if (current < 630901476000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 631059516000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 631059552000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 631216836000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 631374876000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 631374912000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 631532196000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                // Block from 631690236000000000 to 632637216000000000. Sample: local
                // 632100000000000000 is at or above 632005632000000000 and below
                // 632163780000000000, so it returns UTC 632099928000000000.
                if (current < 632637216000000000L)
                {
                    if (current < 631690272000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 631847556000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 632005596000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 632005632000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 632163780000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 632321820000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 632321856000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 632479140000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                // Block up to 633737124000000000. The tests at 632944764000000000 and
                // 632944800000000000 return the same value, so the range below the second one
                // behaves as a single three-hour span. The split only marks where the local table
                // switches from one offset to two.
                if (current < 633737124000000000L)
                {
                    if (current < 632794500000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 632944764000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 632944800000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 633108132000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 633295548000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 633295584000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 633428676000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 633610908000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 633610944000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                // Block from 633737124000000000 to 634868028000000000, the latter being UTC
                // 634867956000000000 plus 72000000000. Sample: local 634500000000000000 is at or
                // above 634372164000000000 and below 634553532000000000, so it returns UTC
                // 634499892000000000.
                if (current < 634868028000000000L)
                {
                    if (current < 633924540000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 633924576000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 634057668000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 634239036000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 634239072000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 634372164000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 634553532000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 634553568000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 634686660000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                // Block from 634868028000000000 to 635817600000000000. It opens inside the
                // repeated hour whose first bound closed the previous block. Its closing return
                // ends at another repeated hour, since 635817600000000000 is UTC
                // 635817492000000000 plus 108000000000.
                if (current < 635817600000000000L)
                {
                    if (current < 634868064000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 635001156000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 635182524000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 635182560000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 635315652000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 635503068000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 635503104000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 635630148000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                // Block up to 636894180000000000 (UTC 636894072000000000 plus 108000000000). Local
                // 636132080000000000 lies in the repeated hour from 636132060000000000 to
                // 636132096000000000 and returns UTC 636131972000000000, just before the drop at
                // 636131988000000000.
                if (current < 636894180000000000L)
                {
                    if (current < 635944644000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 636132060000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 636132096000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 636265188000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 636446556000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 636446592000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 636579684000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 636761052000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 636761088000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                // Block up to 638025084000000000, which is UTC 638025012000000000 plus
                // 72000000000. So its closing return is the three-hour span before that repeated
                // hour, and the hour itself is left to the next block.
                if (current < 638025084000000000L)
                {
                    if (current < 637075548000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 637075584000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 637208676000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 637396092000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 637396128000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 637523172000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 637710588000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 637710624000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 637837668000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                // Last nested block, 638025084000000000 to 638974656000000000. It opens inside the
                // repeated hour that ends at 638025120000000000. Local 638400000000000000 reaches
                // the two-hour test at 638472708000000000 and gives UTC 638399928000000000.
                if (current < 638974656000000000L)
                {
                    if (current < 638025120000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 638158212000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 638339580000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 638339616000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 638472708000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    if (current < 638654076000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 638654112000000000L)
                    {
                        return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                    }

                    if (current < 638787204000000000L)
                    {
                        return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                // Flat chain from 638974656000000000 to the upper half's bound 640051236000000000.
                // It starts with a two-hour span up to 639101700000000000; for example, local
                // 639050000000000000 gives UTC 639049928000000000 here.
                if (current < 639101700000000000L)
                {
                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                if (current < 639289116000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 639289152000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 639416196000000000L)
                {
                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                if (current < 639603612000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 639603648000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 639736740000000000L)
                {
                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                if (current < 639918108000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 639918144000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                // Two-hour span from 639918144000000000 up to 640051236000000000, the bound of the
                // nested group. The enclosing test caps it, and the next chain starts exactly
                // there.
                return new DateTime(current - 72000000000L, DateTimeKind.Utc);
            }

            // Flat chain from 640051236000000000 up to 641182140000000000, which is UTC
            // 641182068000000000 plus 72000000000. It keeps the pair of tests for each drop even
            // without nested blocks.
            if (current < 641182140000000000L)
            {
                if (current < 640232604000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 640232640000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 640365732000000000L)
                {
                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                if (current < 640547100000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 640547136000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 640680228000000000L)
                {
                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                if (current < 640867644000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 640867680000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 640994724000000000L)
                {
                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                // Three-hour span from 640994724000000000 to 641182140000000000. The repeated hour
                // that begins there is closed by the next chain's first test, at
                // 641182176000000000.
                return new DateTime(current - 108000000000L, DateTimeKind.Utc);
            }

            // Chain from 641182140000000000 up to 642125664000000000. Local 642000000000000000 is
            // at or above 641944260000000000 and reaches the chain's closing return, giving UTC
            // 641999892000000000.
            if (current < 642125664000000000L)
            {
                if (current < 641182176000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 641309220000000000L)
                {
                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                if (current < 641496636000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 641496672000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 641629764000000000L)
                {
                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                if (current < 641811132000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 641811168000000000L)
                {
                    return new DateTime(current - 108000000000L, DateTimeKind.Utc);
                }

                if (current < 641944260000000000L)
                {
                    return new DateTime(current - 72000000000L, DateTimeKind.Utc);
                }

                return new DateTime(current - 108000000000L, DateTimeKind.Utc);
            }

            // Flat run for the last encoded changes. It gives two hours up to 642258756000000000,
            // then three hours and a repeated hour up to 642446208000000000. After that come two
            // hours up to 642573252000000000, then three hours and a repeated hour up to
            // 642760704000000000.
            if (current < 642258756000000000L)
            {
                return new DateTime(current - 72000000000L, DateTimeKind.Utc);
            }

            if (current < 642446172000000000L)
            {
                return new DateTime(current - 108000000000L, DateTimeKind.Utc);
            }

            if (current < 642446208000000000L)
            {
                return new DateTime(current - 108000000000L, DateTimeKind.Utc);
            }

            if (current < 642573252000000000L)
            {
                return new DateTime(current - 72000000000L, DateTimeKind.Utc);
            }

            if (current < 642760668000000000L)
            {
                return new DateTime(current - 108000000000L, DateTimeKind.Utc);
            }

            // Repeated hour of the last encoded drop: local 642760680000000000 gives UTC
            // 642760572000000000, which is before the change at 642760596000000000.
            if (current < 642760704000000000L)
            {
                return new DateTime(current - 108000000000L, DateTimeKind.Utc);
            }

            // All later wall-clock ticks take two hours, with no upper test. Even
            // DateTime.MaxValue stays in range here, since subtracting 72000000000 only lowers the
            // tick count.
            return new DateTime(current - 72000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Gets the next time a time zone is changing its offset (i.e. the next start/end of DST offset).
        /// </summary>
        /// <param name="current">The current time.</param>
        /// <returns>The next time a zone is changing its offset.</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, Local included, is read as wall time in this zone and passed
            // through LocalToUtc, so a time in a repeated hour counts as its earlier instance.
            // Local 605815254000000000 becomes UTC 605815146000000000, which is still before the
            // change at 605815164000000000, so that change is returned. A non-Utc value near
            // DateTime.MinValue is clamped to DateTime.MinValue by LocalToUtc.
            if (current.Kind != DateTimeKind.Utc) 
            { 
                // LocalToUtc is an explicit interface implementation, so it can only be reached
                // through an ITimeConverter reference; that is why the call casts this. Its result
                // is tagged Utc, though the search below reads only the ticks.
                current = ((ITimeConverter)this).LocalToUtc(current); 
            }

            // From here the ticks are compared against the same UTC bounds UtcToLocal tests, in
            // the same order. Each test is strict, so an input exactly at a change does not return
            // that change: 605670048000000000 fails its own test and returns 605815164000000000.
            long cur = current.Ticks;

            // The test constants here equal UtcToLocal's, block for block. If a bound is added or
            // moved in one method but not the other, this method would report a change at a tick
            // where UtcToLocal changes nothing, or miss one where it does.
            if (cur < 634686552000000000L)
            {
                if (cur < 618933312000000000L)
                {
                    // Anything before the first change, from tick 0 upward, gets
                    // 605576648880000000.
                    if (cur < 605576648880000000L)
                    {
                        // Every result is built with Kind Utc, whatever Kind came in. A caller who
                        // wants the wall-clock instant has to pass the result through UtcToLocal.
                        return new DateTime(605576648880000000L, DateTimeKind.Utc);
                    }

                    if (cur < 605670048000000000L)
                    {
                        return new DateTime(605670048000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 605815164000000000L)
                    {
                        return new DateTime(605815164000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 605984544000000000L)
                    {
                        return new DateTime(605984544000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 606129660000000000L)
                    {
                        return new DateTime(606129660000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 606299040000000000L)
                    {
                        return new DateTime(606299040000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 606444156000000000L)
                    {
                        return new DateTime(606444156000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 606613536000000000L)
                    {
                        return new DateTime(606613536000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 606764700000000000L)
                    {
                        return new DateTime(606764700000000000L, DateTimeKind.Utc);
                    }

                    // Returned for 606764700000000000 up to just below 618933312000000000. Unlike
                    // the branches above, this return gives back the bound of the enclosing test,
                    // because the block's last span has no test of its own. Every block's closing
                    // return here does the same.
                    return new DateTime(618933312000000000L, DateTimeKind.Utc);
                }

                // Sample: UTC 619000000000000000 is below 619067196000000000, so the next change
                // returned is 619067196000000000. That is exactly where UtcToLocal stops adding
                // three hours for that input.
                if (cur < 620512704000000000L)
                {
                    if (cur < 619067196000000000L)
                    {
                        return new DateTime(619067196000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 619250400000000000L)
                    {
                        return new DateTime(619250400000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 619381692000000000L)
                    {
                        return new DateTime(619381692000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 619566624000000000L)
                    {
                        return new DateTime(619566624000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 619698780000000000L)
                    {
                        return new DateTime(619698780000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 619881984000000000L)
                    {
                        return new DateTime(619881984000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 620013276000000000L)
                    {
                        return new DateTime(620013276000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 620191296000000000L)
                    {
                        return new DateTime(620191296000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 620329500000000000L)
                    {
                        return new DateTime(620329500000000000L, DateTimeKind.Utc);
                    }

                    // Closing return for 620329500000000000 up to just below 620512704000000000:
                    // the enclosing block bound is the answer, matching UtcToLocal's switch back
                    // to three hours there.
                    return new DateTime(620512704000000000L, DateTimeKind.Utc);
                }

                if (cur < 622091232000000000L)
                {
                    if (cur < 620644860000000000L)
                    {
                        return new DateTime(620644860000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 620828928000000000L)
                    {
                        return new DateTime(620828928000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 620961084000000000L)
                    {
                        return new DateTime(620961084000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 621144288000000000L)
                    {
                        return new DateTime(621144288000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 621276444000000000L)
                    {
                        return new DateTime(621276444000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 621459648000000000L)
                    {
                        return new DateTime(621459648000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 621591804000000000L)
                    {
                        return new DateTime(621591804000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 621775008000000000L)
                    {
                        return new DateTime(621775008000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 621907164000000000L)
                    {
                        return new DateTime(621907164000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(622091232000000000L, DateTimeKind.Utc);
                }

                if (cur < 623668896000000000L)
                {
                    if (cur < 622223388000000000L)
                    {
                        return new DateTime(622223388000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 622406592000000000L)
                    {
                        return new DateTime(622406592000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 622538748000000000L)
                    {
                        return new DateTime(622538748000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 622721952000000000L)
                    {
                        return new DateTime(622721952000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 622854108000000000L)
                    {
                        return new DateTime(622854108000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 623037312000000000L)
                    {
                        return new DateTime(623037312000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 623169468000000000L)
                    {
                        return new DateTime(623169468000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 623353536000000000L)
                    {
                        return new DateTime(623353536000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 623485692000000000L)
                    {
                        return new DateTime(623485692000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(623668896000000000L, DateTimeKind.Utc);
                }

                // This block holds the long gap: any instant from 624090492000000000 up to just
                // below 625542912000000000 reports 625542912000000000 as the next change, however
                // far away it is.
                if (cur < 626771520000000000L)
                {
                    if (cur < 623775132000000000L)
                    {
                        return new DateTime(623775132000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 623984256000000000L)
                    {
                        return new DateTime(623984256000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 624090492000000000L)
                    {
                        return new DateTime(624090492000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 625542912000000000L)
                    {
                        return new DateTime(625542912000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 625694076000000000L)
                    {
                        return new DateTime(625694076000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 625859136000000000L)
                    {
                        return new DateTime(625859136000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 626010300000000000L)
                    {
                        return new DateTime(626010300000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 626444928000000000L)
                    {
                        return new DateTime(626444928000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 626647932000000000L)
                    {
                        return new DateTime(626647932000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(626771520000000000L, DateTimeKind.Utc);
                }

                if (cur < 628382808000000000L)
                {
                    if (cur < 626982300000000000L)
                    {
                        return new DateTime(626982300000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 627099840000000000L)
                    {
                        return new DateTime(627099840000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 627298524000000000L)
                    {
                        return new DateTime(627298524000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 627429024000000000L)
                    {
                        return new DateTime(627429024000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 627587964000000000L)
                    {
                        return new DateTime(627587964000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 627745248000000000L)
                    {
                        return new DateTime(627745248000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 627902460000000000L)
                    {
                        return new DateTime(627902460000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 628060536000000000L)
                    {
                        return new DateTime(628060536000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 628218612000000000L)
                    {
                        return new DateTime(628218612000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(628382808000000000L, DateTimeKind.Utc);
                }

                if (cur < 629953560000000000L)
                {
                    if (cur < 628534836000000000L)
                    {
                        return new DateTime(628534836000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 628686936000000000L)
                    {
                        return new DateTime(628686936000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 628845012000000000L)
                    {
                        return new DateTime(628845012000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 629007480000000000L)
                    {
                        return new DateTime(629007480000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 629165556000000000L)
                    {
                        return new DateTime(629165556000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 629322840000000000L)
                    {
                        return new DateTime(629322840000000000L, DateTimeKind.Utc);
                    }

                    // Sample: 629400000000000000 is at or above 629322840000000000 and below
                    // 629480916000000000, so 629480916000000000 comes back.
                    if (cur < 629480916000000000L)
                    {
                        return new DateTime(629480916000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 629639064000000000L)
                    {
                        return new DateTime(629639064000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 629797140000000000L)
                    {
                        return new DateTime(629797140000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(629953560000000000L, DateTimeKind.Utc);
                }

                if (cur < 631532088000000000L)
                {
                    if (cur < 630112500000000000L)
                    {
                        return new DateTime(630112500000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 630268056000000000L)
                    {
                        return new DateTime(630268056000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 630427860000000000L)
                    {
                        return new DateTime(630427860000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 630585144000000000L)
                    {
                        return new DateTime(630585144000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 630743220000000000L)
                    {
                        return new DateTime(630743220000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 630901368000000000L)
                    {
                        return new DateTime(630901368000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 631059444000000000L)
                    {
                        return new DateTime(631059444000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 631216728000000000L)
                    {
                        return new DateTime(631216728000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 631374804000000000L)
                    {
                        return new DateTime(631374804000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(631532088000000000L, DateTimeKind.Utc);
                }

                if (cur < 633108024000000000L)
                {
                    if (cur < 631690164000000000L)
                    {
                        return new DateTime(631690164000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 631847448000000000L)
                    {
                        return new DateTime(631847448000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 632005524000000000L)
                    {
                        return new DateTime(632005524000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 632163672000000000L)
                    {
                        return new DateTime(632163672000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 632321748000000000L)
                    {
                        return new DateTime(632321748000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 632479032000000000L)
                    {
                        return new DateTime(632479032000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 632637108000000000L)
                    {
                        return new DateTime(632637108000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 632794392000000000L)
                    {
                        return new DateTime(632794392000000000L, DateTimeKind.Utc);
                    }

                    if (cur < 632944692000000000L)
                    {
                        return new DateTime(632944692000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(633108024000000000L, DateTimeKind.Utc);
                }

                // Flat chain matching UtcToLocal's chain after the nested blocks. Each test
                // returns the same constant it compares against, so within the encoded range the
                // returned tick is strictly greater than cur.
                if (cur < 633295476000000000L)
                {
                    return new DateTime(633295476000000000L, DateTimeKind.Utc);
                }

                if (cur < 633428568000000000L)
                {
                    return new DateTime(633428568000000000L, DateTimeKind.Utc);
                }

                if (cur < 633610836000000000L)
                {
                    return new DateTime(633610836000000000L, DateTimeKind.Utc);
                }

                if (cur < 633737016000000000L)
                {
                    return new DateTime(633737016000000000L, DateTimeKind.Utc);
                }

                if (cur < 633924468000000000L)
                {
                    return new DateTime(633924468000000000L, DateTimeKind.Utc);
                }

                if (cur < 634057560000000000L)
                {
                    return new DateTime(634057560000000000L, DateTimeKind.Utc);
                }

                if (cur < 634238964000000000L)
                {
                    return new DateTime(634238964000000000L, DateTimeKind.Utc);
                }

                if (cur < 634372056000000000L)
                {
                    return new DateTime(634372056000000000L, DateTimeKind.Utc);
                }

                if (cur < 634553460000000000L)
                {
                    return new DateTime(634553460000000000L, DateTimeKind.Utc);
                }

                // Closing return of the lower half: for cur from 634553460000000000 up to just
                // below 634686552000000000, the answer is the top-level bound itself.
                return new DateTime(634686552000000000L, DateTimeKind.Utc);
            }

            // The later chains follow the same rule: each test returns its own bound, and each
            // closing return gives the chain's upper bound. Sample: cur 634700000000000000 is
            // below 634867956000000000 and gets that value.
            if (cur < 636265080000000000L)
            {
                if (cur < 634867956000000000L)
                {
                    return new DateTime(634867956000000000L, DateTimeKind.Utc);
                }

                if (cur < 635001048000000000L)
                {
                    return new DateTime(635001048000000000L, DateTimeKind.Utc);
                }

                if (cur < 635182452000000000L)
                {
                    return new DateTime(635182452000000000L, DateTimeKind.Utc);
                }

                if (cur < 635315544000000000L)
                {
                    return new DateTime(635315544000000000L, DateTimeKind.Utc);
                }

                if (cur < 635502996000000000L)
                {
                    return new DateTime(635502996000000000L, DateTimeKind.Utc);
                }

                if (cur < 635630040000000000L)
                {
                    return new DateTime(635630040000000000L, DateTimeKind.Utc);
                }

                if (cur < 635817492000000000L)
                {
                    return new DateTime(635817492000000000L, DateTimeKind.Utc);
                }

                if (cur < 635944536000000000L)
                {
                    return new DateTime(635944536000000000L, DateTimeKind.Utc);
                }

                if (cur < 636131988000000000L)
                {
                    return new DateTime(636131988000000000L, DateTimeKind.Utc);
                }

                return new DateTime(636265080000000000L, DateTimeKind.Utc);
            }

            // Sample: cur 637000000000000000 passes 636894072000000000 and is below
            // 637075476000000000, so 637075476000000000 is returned.
            if (cur < 637837560000000000L)
            {
                if (cur < 636446484000000000L)
                {
                    return new DateTime(636446484000000000L, DateTimeKind.Utc);
                }

                if (cur < 636579576000000000L)
                {
                    return new DateTime(636579576000000000L, DateTimeKind.Utc);
                }

                if (cur < 636760980000000000L)
                {
                    return new DateTime(636760980000000000L, DateTimeKind.Utc);
                }

                if (cur < 636894072000000000L)
                {
                    return new DateTime(636894072000000000L, DateTimeKind.Utc);
                }

                if (cur < 637075476000000000L)
                {
                    return new DateTime(637075476000000000L, DateTimeKind.Utc);
                }

                if (cur < 637208568000000000L)
                {
                    return new DateTime(637208568000000000L, DateTimeKind.Utc);
                }

                if (cur < 637396020000000000L)
                {
                    return new DateTime(637396020000000000L, DateTimeKind.Utc);
                }

                if (cur < 637523064000000000L)
                {
                    return new DateTime(637523064000000000L, DateTimeKind.Utc);
                }

                if (cur < 637710516000000000L)
                {
                    return new DateTime(637710516000000000L, DateTimeKind.Utc);
                }

                return new DateTime(637837560000000000L, DateTimeKind.Utc);
            }

            // Chain from 637837560000000000 to 639416088000000000. A Local or Unspecified
            // 638400000000000000 first becomes UTC 638399928000000000 through LocalToUtc. That
            // value passes 638339508000000000 and stops at 638472600000000000, which is returned.
            if (cur < 639416088000000000L)
            {
                if (cur < 638025012000000000L)
                {
                    return new DateTime(638025012000000000L, DateTimeKind.Utc);
                }

                if (cur < 638158104000000000L)
                {
                    return new DateTime(638158104000000000L, DateTimeKind.Utc);
                }

                if (cur < 638339508000000000L)
                {
                    return new DateTime(638339508000000000L, DateTimeKind.Utc);
                }

                if (cur < 638472600000000000L)
                {
                    return new DateTime(638472600000000000L, DateTimeKind.Utc);
                }

                if (cur < 638654004000000000L)
                {
                    return new DateTime(638654004000000000L, DateTimeKind.Utc);
                }

                if (cur < 638787096000000000L)
                {
                    return new DateTime(638787096000000000L, DateTimeKind.Utc);
                }

                if (cur < 638974548000000000L)
                {
                    return new DateTime(638974548000000000L, DateTimeKind.Utc);
                }

                if (cur < 639101592000000000L)
                {
                    return new DateTime(639101592000000000L, DateTimeKind.Utc);
                }

                if (cur < 639289044000000000L)
                {
                    return new DateTime(639289044000000000L, DateTimeKind.Utc);
                }

                return new DateTime(639416088000000000L, DateTimeKind.Utc);
            }

            // Chain up to 640994616000000000. A non-Utc 640547110000000000 falls in a repeated
            // hour and converts to the earlier UTC 640547002000000000. It therefore reports
            // 640547028000000000, the drop after which that hour occurs a second time.
            if (cur < 640994616000000000L)
            {
                if (cur < 639603540000000000L)
                {
                    return new DateTime(639603540000000000L, DateTimeKind.Utc);
                }

                if (cur < 639736632000000000L)
                {
                    return new DateTime(639736632000000000L, DateTimeKind.Utc);
                }

                if (cur < 639918036000000000L)
                {
                    return new DateTime(639918036000000000L, DateTimeKind.Utc);
                }

                if (cur < 640051128000000000L)
                {
                    return new DateTime(640051128000000000L, DateTimeKind.Utc);
                }

                if (cur < 640232532000000000L)
                {
                    return new DateTime(640232532000000000L, DateTimeKind.Utc);
                }

                if (cur < 640365624000000000L)
                {
                    return new DateTime(640365624000000000L, DateTimeKind.Utc);
                }

                if (cur < 640547028000000000L)
                {
                    return new DateTime(640547028000000000L, DateTimeKind.Utc);
                }

                if (cur < 640680120000000000L)
                {
                    return new DateTime(640680120000000000L, DateTimeKind.Utc);
                }

                if (cur < 640867572000000000L)
                {
                    return new DateTime(640867572000000000L, DateTimeKind.Utc);
                }

                return new DateTime(640994616000000000L, DateTimeKind.Utc);
            }

            // Last full chain. For cur 642300000000000000 the answer is 642446100000000000, the
            // first bound it is below.
            if (cur < 642573144000000000L)
            {
                if (cur < 641182068000000000L)
                {
                    return new DateTime(641182068000000000L, DateTimeKind.Utc);
                }

                if (cur < 641309112000000000L)
                {
                    return new DateTime(641309112000000000L, DateTimeKind.Utc);
                }

                if (cur < 641496564000000000L)
                {
                    return new DateTime(641496564000000000L, DateTimeKind.Utc);
                }

                if (cur < 641629656000000000L)
                {
                    return new DateTime(641629656000000000L, DateTimeKind.Utc);
                }

                if (cur < 641811060000000000L)
                {
                    return new DateTime(641811060000000000L, DateTimeKind.Utc);
                }

                if (cur < 641944152000000000L)
                {
                    return new DateTime(641944152000000000L, DateTimeKind.Utc);
                }

                if (cur < 642125556000000000L)
                {
                    return new DateTime(642125556000000000L, DateTimeKind.Utc);
                }

                if (cur < 642258648000000000L)
                {
                    return new DateTime(642258648000000000L, DateTimeKind.Utc);
                }

                if (cur < 642446100000000000L)
                {
                    return new DateTime(642446100000000000L, DateTimeKind.Utc);
                }

                return new DateTime(642573144000000000L, DateTimeKind.Utc);
            }

            // At or above 642573144000000000 and below 642760596000000000, the next change is
            // 642760596000000000.
            if (cur < 642760596000000000L)
            {
                return new DateTime(642760596000000000L, DateTimeKind.Utc);
            }

            // For cur from 642760596000000000 on, the answer is 642815064000000000, the last UTC
            // table entry. There is no later bound to compare against, so no other value comes out
            // here.
            return new DateTime(642815064000000000L, DateTimeKind.Utc);
        }

        #region ** Utc Thresholds **

        /// <summary>
        /// Returns one shared read-only list per instance. No conversion method reads it, so the
        /// list and the branch constants agree only as far as both are edited together.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Unlocked fast path: once the field is set, every call returns the cached list
            // without taking the lock.
            if (_utcThresholds == null)
            {
                // Locks on a private object used only for this cache. Building the UTC list
                // therefore never waits on the local list or on ThresholdInfo, and code outside
                // the class cannot lock on the same object.
                lock (_lockUtcObj)
                {
                    // Checked again under the lock, so a thread that waited while another built
                    // the list finds it set and does not build a second one.
                    if (_utcThresholds == null)
                    {
                        // The field is written only after InitializeUtcThresholds returns the
                        // finished list. If that method throws, the field stays null and a later
                        // call tries again.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // Every caller gets the same ReadOnlyCollection. Its list interface rejects adds and
            // removes, so callers cannot change the cached entries through it.
            return _utcThresholds;
        }

        /// <summary>
        /// Static and reads no instance fields, so the list it returns does not depend on which
        /// instance builds it. Each call allocates a fresh set of objects, and it runs only from
        /// the locked null check.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Build the up-to-date UTC thresholds.
            List<ITimeZoneThreshold> thresholdList = new List<ITimeZoneThreshold>();
            // Reused for every entry, but only the reference is reassigned. The list created
            // before each entry is passed once to TimeZoneThreshold and is never modified
            // afterwards.
            List<ITimeZoneOffset> offsetList;
            ITimeZoneThreshold th;
            
            offsetList = new List<ITimeZoneOffset>();
            // Offsets are in seconds: 8712, 7200 and 10800 equal the converters' 87120000000,
            // 72000000000 and 108000000000 tick offsets divided by 10,000,000.
            offsetList.Add(new TimeZoneOffset(8712, "LMT"));
            // Threshold values are seconds counted from a different origin than DateTime ticks.
            // Adding 58064688000 and multiplying by 10,000,000 gives the tick constant, so
            // 2492976888 becomes 605576648880000000, the first bound in UtcToLocal. Read against
            // that method, each entry's offset applies below its threshold and at or above the
            // previous entry's threshold.
            th = new TimeZoneThreshold(2492976888L, offsetList);
            thresholdList.Add(th);

            // 2502316800 converts to 605670048000000000. The 7200-second offset here is what
            // UtcToLocal adds between 605576648880000000 and that tick, and GetNextDSTChange
            // returns this tick for any UTC time in that span.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(2502316800L, offsetList);
            thresholdList.Add(th);

            // 2516828400 converts to 605815164000000000, where UtcToLocal drops from three hours
            // to two. From here on the 10800 and 7200 entries alternate, one per span, in
            // ascending order.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(2516828400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(2533766400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(2548278000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(2565216000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(2579727600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(2596665600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(2611782000L, offsetList);
            thresholdList.Add(th);

            // 3828643200 (618933312000000000) follows 2611782000 (606764700000000000) with no
            // entry between them. That is the long two-hour stretch that shows up in all three
            // conversion methods.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3828643200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(3842031600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3860352000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(3873481200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3891974400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(3905190000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3923510400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(3936639600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3954441600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(3968262000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3986582400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(3999798000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4018204800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4031420400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4049740800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4062956400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4081276800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4094492400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4112812800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4126028400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4144435200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4157650800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4175971200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4189186800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4207507200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4220722800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4239043200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4252258800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4270665600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4283881200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4302201600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4312825200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4333737600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4344361200L, offsetList);
            thresholdList.Add(th);

            // No entry lies between 4344361200 and 4489603200. In ticks that is the two-hour span
            // from 624090492000000000 to 625542912000000000 in UtcToLocal and GetNextDSTChange.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4489603200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4504719600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4521225600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4536342000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4579804800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4600105200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4612464000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4633542000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4645296000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4665164400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4678214400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4694108400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4709836800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4725558000L, offsetList);
            thresholdList.Add(th);

            // 4741365600 converts to 628060536000000000, the point where UtcToLocal's sixth block
            // starts a three-hour span. The entry carries 7200 seconds because that is the offset
            // in force just before it.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4741365600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4757173200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4773592800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4788795600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4804005600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4819813200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4836060000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4851867600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4867596000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4883403600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4899218400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4915026000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4930668000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4946562000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4962117600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4978098000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4993826400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5009634000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5025448800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5041256400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5056984800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5072792400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5088520800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5104328400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5120056800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5135864400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5151679200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5167486800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5183215200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5199022800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5214751200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5229781200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5246114400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5264859600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5278168800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5296395600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5309013600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5327758800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5341068000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5359208400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5372517600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5390658000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5403967200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5422107600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5435416800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5453557200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5466866400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5485611600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5498316000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5517061200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5529765600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5548510800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5561820000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5579960400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5593269600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5611410000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5624719200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5642859600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5656168800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5674914000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5687618400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5706363600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5719068000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5737813200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5751122400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5769262800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5782572000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5800712400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5814021600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5832766800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5845471200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5864216400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5876920800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5895666000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5908975200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5927115600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5940424800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5958565200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5971874400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5990014800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6003324000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6022069200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6034773600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6053518800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6066223200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6084968400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6098277600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6116418000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6129727200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6147867600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6161176800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6179922000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6192626400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6211371600L, offsetList);
            thresholdList.Add(th);

            // Last UTC entry: 6216818400, or 642815064000000000 in ticks. No conversion branch
            // tests it, since the offset is two hours on both sides of it. It appears only as
            // GetNextDSTChange's answer for every time from 642760596000000000 on.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6216818400L, offsetList);
            thresholdList.Add(th);

            // AsReadOnly wraps thresholdList instead of copying it. thresholdList goes out of
            // scope on return, so the wrapper is the only way left to reach these entries.
            return thresholdList.AsReadOnly();
        }

        #endregion

        #region ** Local Thresholds **

        /// <summary>
        /// Same lazy pattern as GetUtcThresholds, with its own field and lock. The two tables are
        /// therefore built independently, and asking for one never builds the other.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Fast path without the lock once the table exists.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Checked again under the lock, so two first callers cannot both build and
                    // store a table; the later one finds the stored value.
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }

        /// <summary>
        /// Wall-clock counterpart of the UTC table, using the same seconds and origin. After the
        /// first change, each rise to three hours gives one entry and each drop to two hours gives
        /// two. The second of those two lists both offsets for the hour that occurs twice.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Build the up-to-date local thresholds.
            List<ITimeZoneThreshold> thresholdList = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsetList;
            ITimeZoneThreshold th;
            
            // The rule used for the UTC table turns each value here into a LocalToUtc bound:
            // 2492984088 plus 58064688000, times 10,000,000, is 605576720880000000, that method's
            // first test.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(8712, "LMT"));
            // 2492984088 is the UTC value 2492976888 plus 7200, the offset after the change, not
            // plus 8712. That matches where LocalToUtc stops using the 87120000000-tick offset.
            th = new TimeZoneThreshold(2492984088L, offsetList);
            thresholdList.Add(th);

            // 2502327600 is 2502316800 plus 10800, the larger offset that follows. So the local
            // seconds from 2502324000 up to just below 2502327600, which no UTC time produces, are
            // still listed under the 7200-second offset.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(2502327600L, offsetList);
            thresholdList.Add(th);

            // 2516835600 is 2516828400 plus 7200: three-hour local time has only one UTC source up
            // to the drop plus the new, smaller offset.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(2516835600L, offsetList);
            thresholdList.Add(th);

            // This entry covers 2516835600 up to 2516839200, the hour that occurs twice.
            // 2516839200 is the drop plus the old 10800 offset.
            offsetList = new List<ITimeZoneOffset>();
            // The 10800-second offset is listed first, and LocalToUtc's branch for the same range
            // subtracts three hours, so the offset listed first is the one that method applies.
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(2516839200L, offsetList);
            thresholdList.Add(th);

            // 2533777200 is 2533766400 plus 10800, so this 7200-second entry runs until local
            // three-hour time begins, as in LocalToUtc's test at 605984652000000000.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(2533777200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(2548285200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(2548288800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(2565226800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(2579734800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(2579738400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(2596676400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(2611789200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(2611792800L, offsetList);
            thresholdList.Add(th);

            // 3828654000 is 3828643200 plus 10800. With no entry between it and 2611792800, this
            // is the local side of the long two-hour stretch.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3828654000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(3842038800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3842042400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3860362800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(3873488400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3873492000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3891985200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(3905197200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3905200800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3923521200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(3936646800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3936650400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3954452400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(3968269200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3968272800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3986593200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(3999805200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(3999808800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4018215600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4031427600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4031431200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4049751600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4062963600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4062967200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4081287600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4094499600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4094503200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4112823600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4126035600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4126039200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4144446000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4157658000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4157661600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4175982000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4189194000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4189197600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4207518000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4220730000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4220733600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4239054000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4252266000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4252269600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4270676400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4283888400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4283892000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4302212400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4312832400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4312836000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4333748400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4344368400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4344372000L, offsetList);
            thresholdList.Add(th);

            // 4489614000 is 4489603200 plus 10800, closing the second long two-hour stretch, which
            // began at 4344372000.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4489614000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4504726800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4504730400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4521236400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4536349200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4536352800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4579815600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4600112400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4600116000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4612474800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4633549200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4633552800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4645306800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4665171600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4665175200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4678225200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4694115600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4694119200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4709847600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4725565200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4725568800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4741376400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4757180400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4757184000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4773603600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4788802800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4788806400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4804016400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4819820400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4819824000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4836070800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4851874800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4851878400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4867606800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4883410800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4883414400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4899229200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4915033200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4915036800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4930678800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4946569200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4946572800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4962128400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(4978105200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4978108800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(4993837200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5009641200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5009644800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5025459600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5041263600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5041267200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5056995600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5072799600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5072803200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5088531600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5104335600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5104339200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5120067600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5135871600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5135875200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5151690000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5167494000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5167497600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5183226000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5199030000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5199033600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5214762000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5229788400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5229792000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5246125200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5264866800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5264870400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5278179600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5296402800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5296406400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5309024400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5327766000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5327769600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5341078800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5359215600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5359219200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5372528400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5390665200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5390668800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5403978000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5422114800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5422118400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5435427600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5453564400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5453568000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5466877200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5485618800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5485622400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5498326800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5517068400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5517072000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5529776400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5548518000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5548521600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5561830800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5579967600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5579971200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5593280400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5611417200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5611420800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5624730000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5642866800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5642870400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5656179600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5674921200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5674924800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5687629200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5706370800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5706374400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5719078800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5737820400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5737824000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5751133200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5769270000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5769273600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5782582800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5800719600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5800723200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5814032400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5832774000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5832777600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5845482000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5864223600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5864227200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5876931600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5895673200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5895676800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5908986000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5927122800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5927126400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5940435600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5958572400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5958576000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5971885200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(5990022000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(5990025600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6003334800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6022076400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6022080000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6034784400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6053526000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6053529600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6066234000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6084975600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6084979200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6098288400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6116425200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6116428800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6129738000L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6147874800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6147878400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6161187600L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6179929200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6179932800L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6192637200L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            th = new TimeZoneThreshold(6211378800L, offsetList);
            thresholdList.Add(th);

            // Last two-offset entry: the hour from 6211378800 to 6211382400 occurs twice. It
            // matches LocalToUtc's final pair of three-hour tests at 642760668000000000 and
            // 642760704000000000.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            th = new TimeZoneThreshold(6211382400L, offsetList);
            thresholdList.Add(th);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(7200, "EET-2"));
            // 6216825600 is 6216818400 plus 7200. LocalToUtc has no test for it, because the
            // two-hour offset applies on both sides.
            th = new TimeZoneThreshold(6216825600L, offsetList);
            thresholdList.Add(th);

            // The wrapper returned here is what GetLocalThresholds stores and hands to every later
            // caller.
            return thresholdList.AsReadOnly();
        }

        #endregion

        /// <summary>
        /// Built from this converter on the first read and then cached. Like the two tables, it
        /// uses a null check, a lock, and a second null check, with a lock object of its own.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Unlocked check first, so reads after the object exists never take the lock.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Checked again inside the lock, so concurrent first readers create only
                        // one instance.
                        if (_infoObj == null)
                        {
                            // The constructor receives this converter itself, not the cached
                            // tables. The field is assigned only after the constructor returns, so
                            // if it throws, _infoObj stays null and the next read tries again.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                // Every read after the first returns this same object.
                return _infoObj;
            }
        }
    }
}
