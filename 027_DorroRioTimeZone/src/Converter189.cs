/*
 * Converts DateTime tick counts between UTC and one zone's wall-clock time, and finds the next UTC
 * instant at which that zone's offset changes, all through fixed comparison ladders. UtcToLocal
 * and GetNextDSTChange test nearly the same UTC bounds, LocalToUtc tests a parallel set of
 * wall-clock bounds, and GetNextDSTChange sends any non-UTC input through LocalToUtc first. The
 * same transitions are also exposed as two threshold lists, one in UTC seconds and one in
 * wall-clock seconds, plus an info object. Each of these is built on first request under its own
 * lock and then shared, and the conversions keep no state, so calls may come in any order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

// This file was generated.
// time zone = 189
// name = Europe/Podgorica
namespace DorroRio.TimeZone
{
    /// <summary>
    /// Only TimeZoneId and TimeZoneName are public members. The conversions, the threshold
    /// accessors and ThresholdInfo are explicit interface implementations, reachable only through
    /// an ITimeConverter or ITimeZoneThresholdInfoProvider reference. Every transition appears
    /// twice: once as tick bounds in the three ladders and once as seconds in the two threshold
    /// builders. The two forms are linked by adding 58064688000 seconds and multiplying by
    /// 10,000,000, so editing one form without the other leaves them disagreeing.
    /// </summary>
    internal sealed class Converter189 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Lock object used only by GetUtcThresholds. Each cache has its own lock object, so a
        /// thread building the UTC list never waits behind a thread building the local list or the
        /// info object. The lock is private, so no outside code can take it and stall these builds.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Lock object used only by GetLocalThresholds, so that InitializeLocalThresholds runs once
        /// per instance even when several threads ask for the wall-clock list at the same moment.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Lock object used only by the ThresholdInfo getter, so creating the info object never
        /// contends with building either threshold list.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Cache for the UTC threshold list. It is null until GetUtcThresholds first runs and is
        /// then set once to the ReadOnlyCollection from InitializeUtcThresholds. Nothing in the
        /// class clears or replaces it afterwards, so every caller shares one list for the lifetime
        /// of the instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Cache for the wall-clock threshold list, filled the same way by GetLocalThresholds. It
        /// is independent of _utcThresholds, so either list can exist without the other having been
        /// built.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Cache for the TimeZoneThresholdInfo built from this instance. It is null until
        /// ThresholdInfo is first read, and after that the same object is returned on every read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Returns the same constant string on every read. None of the conversion or threshold
        /// members reads it, so changing it affects only how callers identify this converter, not
        /// any computed result.
        /// </summary>
        public string TimeZoneId
        {
            get
            {
                return "189";
            }
        }

        /// <summary>
        /// Returns a constant zone name string. Like TimeZoneId, it is independent of the tick
        /// ladders and threshold lists; those would have to be edited separately to describe a
        /// different zone.
        /// </summary>
        public string TimeZoneName
        {
            get
            {
                return "Europe/Podgorica";
            }
        }

        /// <summary>
        /// Finds which UTC interval holds the input's ticks and adds that interval's fixed offset.
        /// The offset is 49200000000 ticks (4920 seconds) before the first bound, and otherwise
        /// 36000000000 ticks (one hour) or 72000000000 ticks (two hours). Each test is a strict
        /// less-than, so an instant exactly on a bound already takes the offset of the interval
        /// that starts there. Thirteen outer range tests pick a group of up to ten intervals, and
        /// an else-if chain inside the group picks the interval, so no input needs more than 21
        /// comparisons.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only Ticks is read; the Kind of the argument is never checked, so a Local or
            // Unspecified value is converted as though it were UTC. Every return below builds its
            // result with DateTimeKind.Unspecified.
            var value = utc.Ticks;

            // First outer range: all ticks below 613689732000000000, which is UTC threshold10
            // (3304285200 seconds) in tick form. It holds the 4920-second period, the switch to
            // one hour, and the first uneven run of one-hour and two-hour intervals.
            if (value < 613689732000000000)
            {
                // Bound 594216814800000000 is UTC threshold1 (1356993480 seconds) plus 58064688000
                // seconds, times 10,000,000. Every bound in this method relates to the values in
                // InitializeUtcThresholds the same way.
                if (value < 594216814800000000)
                {
                    // Adds 4920 seconds, the offset stored with threshold1. Tick 0, which is
                    // DateTime.MinValue, becomes tick 49200000000, so the low end cannot go out of
                    // range.
                    return new DateTime(value + 49200000000, DateTimeKind.Unspecified);
                }
                else if (value < 612297720000000000)
                {
                    // One hour from 594216814800000000 up to 612297720000000000, the tick form of
                    // threshold2 (3165084000 seconds, offset 3600). The offset drops by 1320
                    // seconds at the lower bound, so results from 594216850800000000 up to
                    // 594216864000000000 are produced both by the branch above and by this one.
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 612783396000000000)
                {
                    // Two hours from 612297720000000000. The offset rises here, so the results
                    // skip a full hour. UTC 612297719999999999 gives 612297755999999999 through
                    // the branch above, while UTC 612297720000000000 gives 612297792000000000. No
                    // wall-clock value in between is ever returned.
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 612910404000000000)
                {
                    // One hour again from 612783396000000000. Because the offset falls here,
                    // results from 612783432000000000 up to 612783468000000000 come out twice:
                    // once from the end of the two-hour branch above and once from the start of
                    // this one. This is why LocalToUtc needs a separate branch for that hour.
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 613073700000000000)
                {
                    // Two hours. Each bound in this range follows the UTC threshold list in order,
                    // so adding a transition means inserting a branch at the matching position and
                    // keeping the sequence ascending.
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 613230948000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 613388196000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 613466748000000000)
                {
                    // This branch and the next both add one hour because UTC thresholds 8 and 9
                    // both carry 3600. The split at 613466748000000000 mirrors the threshold list
                    // without changing any result, and GetNextDSTChange never returns that value.
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 613576548000000000)
                {
                    // Second one-hour piece, ending at 613576548000000000 (threshold9), where two
                    // hours resume.
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    // Two hours up to 613689732000000000. The outer test already bounds this else,
                    // so it needs no comparison of its own.
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
            }

            // Second outer range, below 626795748000000000. Its first two branches both add one
            // hour, matching UTC thresholds 11 and 12 (both 3600). Together they cover the long
            // span after 613689732000000000, in which this ladder has no other bound.
            if (value < 626795748000000000)
            {
                if (value < 625427964000000000)
                {
                    // One hour up to 625427964000000000 (threshold11). Every instant from
                    // 613689732000000000 up to here shifts by exactly one hour.
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 625531716000000000)
                {
                    // Still one hour, up to 625531716000000000 (threshold12). GetNextDSTChange
                    // omits 625427964000000000, so it jumps straight to this bound.
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 625688964000000000)
                {
                    // Two hours from 625531716000000000. From here the branches alternate, so the
                    // first test that passes gives the right offset only while the bounds stay in
                    // ascending order.
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 625846212000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 626009508000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 626166756000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 626324004000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 626481252000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 626638500000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    // Last interval of the range: one hour from 626638500000000000 up to the outer
                    // bound 626795748000000000.
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
            }

            // Third outer range, below 628374276000000000. From here on, every outer range except
            // the last holds exactly ten intervals that strictly alternate two hours and one hour,
            // starting with two hours.
            if (value < 628374276000000000)
            {
                if (value < 626952996000000000)
                {
                    // Example: UTC 626900000000000000 is not below 626795748000000000, but it is
                    // below 628374276000000000 and below 626952996000000000. It therefore lands
                    // here and becomes 626900072000000000.
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 627110244000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 627267492000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 627424740000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 627581988000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 627739236000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 627902532000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 628059780000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 628217028000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
            }

            // Fourth outer range, below 629952804000000000, with the same ten-interval
            // alternation.
            if (value < 629952804000000000)
            {
                if (value < 628531524000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 628688772000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 628846020000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 629003268000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 629160516000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 629317764000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 629475012000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 629638308000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 629819748000000000)
                {
                    // This two-hour interval, from 629638308000000000 to 629819748000000000, spans
                    // 181440000000000 ticks (210 days). The two-hour intervals earlier in this
                    // range span 157248000000000 ticks (182 days). The ladder stores every bound
                    // explicitly, so nothing here assumes a repeating interval length.
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
            }

            // Fifth outer range, below 631531332000000000. Example: UTC 630000000000000000 fails
            // the earlier outer tests, then passes this one and the first inner test (below
            // 630134244000000000), and becomes 630000072000000000.
            if (value < 631531332000000000)
            {
                if (value < 630134244000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 630267300000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 630448740000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 630581796000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 630769284000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 630896292000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 631083780000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 631210788000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 631398276000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
            }

            // Sixth outer range, below 633103812000000000. Example: UTC 631600000000000000 is
            // below 631712772000000000, so two hours are added, giving 631600072000000000.
            if (value < 633103812000000000)
            {
                if (value < 631712772000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 631845828000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 632027268000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 632160324000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 632347812000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 632474820000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 632662308000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 632789316000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 632976804000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
            }

            // Seventh outer range, below 634682340000000000. Example: UTC 633350000000000000 fails
            // the first inner test (633291300000000000) and passes the second
            // (633424356000000000), so it gains one hour and becomes 633350036000000000.
            if (value < 634682340000000000)
            {
                if (value < 633291300000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 633424356000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 633605796000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 633738852000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 633920292000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 634053348000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 634240836000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 634367844000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 634555332000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
            }

            // Eighth outer range, below 636260868000000000. Example: UTC 634700000000000000 is
            // below 634869828000000000 and becomes 634700072000000000.
            if (value < 636260868000000000)
            {
                if (value < 634869828000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 635002884000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 635184324000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 635317380000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 635498820000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 635631876000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 635813316000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 635946372000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 636133860000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
            }

            // Ninth outer range, below 637839396000000000. Example: UTC 636500000000000000 lies
            // between 636448356000000000 and 636575364000000000, a one-hour interval, giving
            // 636500036000000000.
            if (value < 637839396000000000)
            {
                if (value < 636448356000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 636575364000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 636762852000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 636895908000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 637077348000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 637210404000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 637391844000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 637524900000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 637712388000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
            }

            // Tenth outer range, below 639417924000000000. Example: UTC 638200000000000000 lies
            // between 638153892000000000 and 638341380000000000, a two-hour interval, giving
            // 638200072000000000.
            if (value < 639417924000000000)
            {
                if (value < 638026884000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 638153892000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 638341380000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 638474436000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 638655876000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 638788932000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 638970372000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 639103428000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 639284868000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
            }

            // Eleventh outer range, below 640996452000000000. Example: UTC 640000000000000000 lies
            // between 639919908000000000 and 640046916000000000, a one-hour interval, giving
            // 640000036000000000.
            if (value < 640996452000000000)
            {
                if (value < 639605412000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 639732420000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 639919908000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 640046916000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 640234404000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 640367460000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 640548900000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 640681956000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 640863396000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
            }

            // Twelfth and last full outer range, below 642574980000000000. Example: UTC
            // 642500000000000000 fails every inner test, the last one being against
            // 642441924000000000, so the else adds one hour and gives 642500036000000000.
            if (value < 642574980000000000)
            {
                if (value < 641183940000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 641310948000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 641498436000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 641625444000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 641812932000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 641939940000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 642127428000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else if (value < 642260484000000000)
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
                else if (value < 642441924000000000)
                {
                    return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
                }
            }

            // Past 642574980000000000 only one bound is left: two hours until 642756420000000000
            // (threshold121), then one hour. UTC threshold122 has no branch here, so the one-hour
            // offset continues unchanged past its tick value 642815100000000000.
            if (value < 642756420000000000)
            {
                return new DateTime(value + 72000000000, DateTimeKind.Unspecified);
            }
            else
            {
                // Open-ended branch: every tick from 642756420000000000 upward gains one hour. For
                // inputs within one hour of DateTime.MaxValue, the sum exceeds the largest valid
                // tick count, and the DateTime constructor throws ArgumentOutOfRangeException
                // instead of returning.
                return new DateTime(value + 36000000000, DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// Reverse of UtcToLocal: finds the wall-clock interval holding the input's ticks and
        /// subtracts that interval's offset. Its bounds are the seconds from
        /// InitializeLocalThresholds plus 58064688000, times 10,000,000. After each drop from two
        /// hours to one there is an extra interval for the wall-clock hour that occurs twice, and
        /// that hour is always resolved with two hours. Wall-clock values skipped by a rise from
        /// one hour to two are not rejected; they are read with the one-hour offset, which gives a
        /// UTC instant just after the rise.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Only Ticks is read, so even a value marked DateTimeKind.Utc is treated as wall-clock
            // time. Every return below marks its result DateTimeKind.Utc.
            var value = local.Ticks;

            // First outer test, below 634367916000000000. Unlike UtcToLocal, this method nests a
            // second level of ranges inside this test before the innermost chains. After the last
            // nested range the chain continues flat.
            if (value < 634367916000000000)
            {
                // Earliest range, below 613388268000000000. That bound is the tick form of local
                // threshold10 (3274138800 seconds), which marks the end of a repeated hour.
                if (value < 613388268000000000)
                {
                    // Local times before the first local bound are treated as local mean time and
                    // reduced by 1:22:00. A result below zero ticks is clamped to DateTime.MinValue.
                    if (value < 594216850800000000)
                    {
                        // Only values below 594216850800000000 reach this return. Wall-clock
                        // values from 594216850800000000 up to 594216864000000000 were also shown
                        // by the 4920-second clock, but they fall to the next branch and are read
                        // with one hour.
                        return new DateTime(Math.Max(value - 49200000000, 0L), DateTimeKind.Utc);
                    }
                    else if (value < 612297792000000000)
                    {
                        // One hour up to 612297792000000000 (local threshold2, 3165091200
                        // seconds), which includes the hour skipped when the offset rose at UTC
                        // 612297720000000000. Example: the skipped wall-clock value
                        // 612297774000000000 gives UTC 612297738000000000, and UtcToLocal turns
                        // that back into 612297810000000000, one hour later than the input.
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 612783432000000000)
                    {
                        // Two hours up to 612783432000000000 (local threshold3). That is the first
                        // wall-clock value the one-hour clock shows again after the drop at UTC
                        // 612783396000000000.
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 612783468000000000)
                    {
                        // The repeated hour, from 612783432000000000 up to 612783468000000000,
                        // matches local threshold4, whose list holds 7200 before 3600. Taking two
                        // hours selects the earlier of the two possible instants. Example:
                        // 612783450000000000 gives UTC 612783378000000000, not the equally valid
                        // 612783414000000000.
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 612910476000000000)
                    {
                        // One hour from the end of the repeated hour up to 612910476000000000
                        // (local threshold5).
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 613073736000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 613073772000000000)
                    {
                        // Second repeated hour, handled like the first: a branch of its own that
                        // subtracts two hours, placed between the two-hour branch and the
                        // following one-hour branch.
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 613231020000000000)
                    {
                        // One hour up to 613231020000000000 (local threshold8, 3258414000
                        // seconds).
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Two hours from 613231020000000000 up to the range bound
                        // 613388268000000000. Here a single branch covers both the two-hour
                        // interval and the repeated hour after it, since both subtract the same
                        // amount.
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                }
                else if (value < 626009544000000000)
                {
                    // Range below 626009544000000000. Its first two branches both subtract one
                    // hour. Local thresholds 11 and 12, like 15 and 16 further on, both carry 3600
                    // and mirror UTC thresholds whose offset does not change across the boundary.
                    if (value < 613466784000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 613576620000000000)
                    {
                        // Second one-hour piece, ending at 613576620000000000 (local threshold12).
                        // It includes the hour skipped before the rise at UTC 613576548000000000,
                        // from 613576584000000000 onward.
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 613689768000000000)
                    {
                        // Two hours up to 613689768000000000; the repeated hour that follows, up
                        // to 613689804000000000, has its own two-hour branch next.
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 613689804000000000)
                    {
                        // Repeated hour after the drop at UTC 613689732000000000, resolved with
                        // two hours like the others.
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 625428000000000000)
                    {
                        // One hour up to 625428000000000000 (local threshold15), covering the long
                        // stretch with no change. Local threshold15 is UTC threshold11 plus 3600.
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 625531788000000000)
                    {
                        // Still one hour, up to 625531788000000000 (local threshold16, which is
                        // UTC threshold12 plus 7200), so the hour skipped before the next rise is
                        // read with one hour.
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 625689000000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 625689036000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 625846284000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Two hours from 625846284000000000 up to this range's bound
                        // 626009544000000000, where the next repeated hour starts.
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                }
                else if (value < 626953068000000000)
                {
                    // Range below 626953068000000000. Its first branch is the repeated hour that
                    // follows 626009544000000000. The range split falls between a two-hour
                    // interval and its repeated hour, which changes nothing because both subtract
                    // two hours.
                    if (value < 626009580000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 626166828000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 626324040000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 626324076000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 626481324000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 626638536000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 626638572000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 626795820000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                }
                else if (value < 628059852000000000)
                {
                    // Range below 628059852000000000. Example: wall-clock 627000000000000000 is
                    // below 627110316000000000, so one hour is subtracted, giving UTC
                    // 626999964000000000. UtcToLocal maps that straight back to the input.
                    if (value < 627110316000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 627267528000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 627267564000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 627424812000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 627582024000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 627582060000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 627739308000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 627902568000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 627902604000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                }
                else if (value < 629160552000000000)
                {
                    // Range below 629160552000000000. Example: the repeated-hour value
                    // 628217080000000000 passes the second test and gives UTC 628217008000000000,
                    // below the UTC bound 628217028000000000. UTC 628217044000000000, on the
                    // one-hour side, shows the same wall-clock value but is never returned.
                    if (value < 628217064000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 628217100000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 628374348000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 628531560000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 628531596000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 628688844000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 628846056000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 628846092000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 629003340000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                }
                else if (value < 630134316000000000)
                {
                    // Range below 630134316000000000. Example: wall-clock 629300000000000000 fails
                    // the first test (629160588000000000) and passes the second
                    // (629317836000000000), giving UTC 629299964000000000.
                    if (value < 629160588000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 629317836000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 629475048000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 629475084000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 629638380000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 629819784000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 629819820000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 629952876000000000)
                    {
                        // One hour up to 629952876000000000. This includes the wall-clock values
                        // 629952840000000000 up to 629952876000000000, which were skipped by the
                        // rise at UTC 629952804000000000.
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Two hours from 629952876000000000 up to 630134316000000000. As before,
                        // this one branch covers both the two-hour interval and the repeated hour
                        // after the drop at UTC 630134244000000000.
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                }
                else if (value < 631210860000000000)
                {
                    // Range below 631210860000000000. Example: wall-clock 630200000000000000 is
                    // below 630267372000000000 and gives UTC 630199964000000000.
                    if (value < 630267372000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 630448776000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 630448812000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 630581868000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 630769320000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 630769356000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 630896364000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 631083816000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 631083852000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                }
                else if (value < 632347848000000000)
                {
                    // Range below 632347848000000000. Example: the repeated-hour value
                    // 631398330000000000 fails the first test (631398312000000000), passes the
                    // second, and gives UTC 631398258000000000, just before the UTC drop at
                    // 631398276000000000.
                    if (value < 631398312000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 631398348000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 631531404000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 631712808000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 631712844000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 631845900000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 632027304000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 632027340000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 632160396000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                }
                else if (value < 633291372000000000)
                {
                    // Range below 633291372000000000. Its first branch, below 632347884000000000,
                    // is the repeated hour after the drop at UTC 632347812000000000. For example,
                    // wall-clock 632347860000000000 gives UTC 632347788000000000.
                    if (value < 632347884000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 632474892000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 632662344000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 632662380000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 632789388000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else if (value < 632976840000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 632976876000000000)
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                    else if (value < 633103884000000000)
                    {
                        return new DateTime(value - 36000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(value - 72000000000, DateTimeKind.Utc);
                    }
                }
                else if (value < 633424428000000000)
                {
                    // After the last nested range, the first outer test continues as a flat chain
                    // from 633291372000000000 up to 634367916000000000, starting with one hour.
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 633605832000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 633605868000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 633738924000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 633920328000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 633920364000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 634053420000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 634240872000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 634240908000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else
                {
                    // One hour up to 634367916000000000, where the first outer test ends.
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
            }

            // Second outer test, below 635498856000000000. From here on the ranges form one flat
            // else-if sequence with no enclosing test. Example: wall-clock 634600000000000000
            // fails the first two tests and passes the third (634682412000000000), giving UTC
            // 634599964000000000.
            if (value < 635498856000000000)
            {
                if (value < 634555368000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 634555404000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 634682412000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 634869864000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 634869900000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 635002956000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 635184360000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 635184396000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 635317452000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 636448428000000000)
            {
                if (value < 635498892000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 635631948000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 635813352000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 635813388000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 635946444000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 636133896000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 636133932000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 636260940000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 637524972000000000)
            {
                // Range below 637524972000000000. Example: 637000000000000000 first passes the
                // test against 637077384000000000 and gives UTC 636999928000000000.
                if (value < 636575436000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 636762888000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 636762924000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 636895980000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 637077384000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 637077420000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 637210476000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 637391880000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 637391916000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 638655912000000000)
            {
                // Range below 638655912000000000. Example: 638000000000000000 first passes the
                // test against 638026920000000000 and gives UTC 637999928000000000.
                if (value < 637712424000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 637712460000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 637839468000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 638026920000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 638026956000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 638153964000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 638341416000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 638341452000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 638474508000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 639605484000000000)
            {
                // Range below 639605484000000000. Example: 639200000000000000 first passes the
                // test against 639284904000000000 and gives UTC 639199928000000000.
                if (value < 638655948000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 638789004000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 638970408000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 638970444000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 639103500000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 639284904000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 639284940000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 639417996000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 640682028000000000)
            {
                // Range below 640682028000000000. Example: 640400000000000000 first passes the
                // test against 640548936000000000 and gives UTC 640399928000000000.
                if (value < 639732492000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 639919944000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 639919980000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 640046988000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 640234440000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 640234476000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 640367532000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 640548936000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 640548972000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 641812968000000000)
            {
                // Range below 641812968000000000. Example: 641300000000000000 first passes the
                // test against 641311020000000000, a one-hour interval, and gives UTC
                // 641299964000000000.
                if (value < 640863432000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 640863468000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 640996524000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 641183976000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 641184012000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 641311020000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 641498472000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 641498508000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 641625516000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 642756492000000000)
            {
                // Last range, below 642756492000000000. Example: 642200000000000000 first passes
                // the test against 642260556000000000, a one-hour interval, and gives UTC
                // 642199964000000000.
                if (value < 641813004000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 641940012000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 642127464000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 642127500000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 642260556000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else if (value < 642441960000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 642441996000000000)
                {
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
                else if (value < 642575052000000000)
                {
                    return new DateTime(value - 36000000000, DateTimeKind.Utc);
                }
                else
                {
                    // Two hours from 642575052000000000 up to 642756492000000000 (local
                    // threshold180), covering both the final two-hour interval and its repeated
                    // hour.
                    return new DateTime(value - 72000000000, DateTimeKind.Utc);
                }
            }
            else
            {
                // Every wall-clock value from 642756492000000000 upward loses one hour. This
                // includes values past local threshold181 (tick 642815136000000000), for which no
                // bound exists here. Values this large stay far above zero, so unlike the first
                // branch no clamp is needed.
                return new DateTime(value - 36000000000, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns, marked DateTimeKind.Utc, the first bound strictly greater than the input
        /// instant. The bounds match UtcToLocal's with two exceptions: 613466748000000000 and
        /// 625427964000000000, where one hour is followed by one hour, are left out, and one extra
        /// bound closes the list. Every earlier result is therefore an instant where UtcToLocal's
        /// offset changes. An input exactly on a bound counts as past it and gets the following
        /// bound.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Convert to UTC first
            if (current.Kind != DateTimeKind.Utc)
            {
                // Unspecified and Local values are both read as this zone's wall-clock time
                // through LocalToUtc. The cast is needed because LocalToUtc is an explicit
                // interface member. Example: wall-clock 612297792000000000 becomes UTC
                // 612297720000000000, exactly the first rise to two hours, so the method returns
                // the next change, 612783396000000000.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // Whichever path was taken, value is now a UTC tick count.
            var value = current.Ticks;

            // First outer range, inputs below 625531716000000000. These grouping bounds differ
            // from UtcToLocal's because the two bounds left out here shift every group of ten.
            if (value < 625531716000000000)
            {
                if (value < 594216814800000000)
                {
                    // Any instant before the first change, down to tick 0, gets that first change:
                    // the end of the 4920-second period.
                    return new DateTime(594216814800000000, DateTimeKind.Utc);
                }
                else if (value < 612297720000000000)
                {
                    // Before 612297720000000000, the next change is the first rise to two hours.
                    // For example, UTC 600000000000000000 gets 612297720000000000.
                    return new DateTime(612297720000000000, DateTimeKind.Utc);
                }
                else if (value < 612783396000000000)
                {
                    return new DateTime(612783396000000000, DateTimeKind.Utc);
                }
                else if (value < 612910404000000000)
                {
                    return new DateTime(612910404000000000, DateTimeKind.Utc);
                }
                else if (value < 613073700000000000)
                {
                    return new DateTime(613073700000000000, DateTimeKind.Utc);
                }
                else if (value < 613230948000000000)
                {
                    return new DateTime(613230948000000000, DateTimeKind.Utc);
                }
                else if (value < 613388196000000000)
                {
                    return new DateTime(613388196000000000, DateTimeKind.Utc);
                }
                else if (value < 613576548000000000)
                {
                    // No test exists for 613466748000000000, so an input such as
                    // 613400000000000000 skips that one-hour-to-one-hour boundary and gets
                    // 613576548000000000, where two hours begin.
                    return new DateTime(613576548000000000, DateTimeKind.Utc);
                }
                else if (value < 613689732000000000)
                {
                    return new DateTime(613689732000000000, DateTimeKind.Utc);
                }
                else
                {
                    // Inputs from 613689732000000000 get 625531716000000000. The value
                    // 625427964000000000, the second boundary with one hour on both sides, is
                    // skipped the same way.
                    return new DateTime(625531716000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 627110244000000000)
            {
                // Second outer range, below 627110244000000000. Each inner test returns exactly
                // the bound it compares against, so tested values and returned values must be
                // edited together.
                if (value < 625688964000000000)
                {
                    return new DateTime(625688964000000000, DateTimeKind.Utc);
                }
                else if (value < 625846212000000000)
                {
                    return new DateTime(625846212000000000, DateTimeKind.Utc);
                }
                else if (value < 626009508000000000)
                {
                    return new DateTime(626009508000000000, DateTimeKind.Utc);
                }
                else if (value < 626166756000000000)
                {
                    return new DateTime(626166756000000000, DateTimeKind.Utc);
                }
                else if (value < 626324004000000000)
                {
                    return new DateTime(626324004000000000, DateTimeKind.Utc);
                }
                else if (value < 626481252000000000)
                {
                    return new DateTime(626481252000000000, DateTimeKind.Utc);
                }
                else if (value < 626638500000000000)
                {
                    return new DateTime(626638500000000000, DateTimeKind.Utc);
                }
                else if (value < 626795748000000000)
                {
                    return new DateTime(626795748000000000, DateTimeKind.Utc);
                }
                else if (value < 626952996000000000)
                {
                    return new DateTime(626952996000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(627110244000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 628688772000000000)
            {
                // Third outer range, below 628688772000000000. Example: UTC 627500000000000000
                // fails the tests against 627267492000000000 and 627424740000000000 and gets
                // 627581988000000000.
                if (value < 627267492000000000)
                {
                    return new DateTime(627267492000000000, DateTimeKind.Utc);
                }
                else if (value < 627424740000000000)
                {
                    return new DateTime(627424740000000000, DateTimeKind.Utc);
                }
                else if (value < 627581988000000000)
                {
                    return new DateTime(627581988000000000, DateTimeKind.Utc);
                }
                else if (value < 627739236000000000)
                {
                    return new DateTime(627739236000000000, DateTimeKind.Utc);
                }
                else if (value < 627902532000000000)
                {
                    return new DateTime(627902532000000000, DateTimeKind.Utc);
                }
                else if (value < 628059780000000000)
                {
                    return new DateTime(628059780000000000, DateTimeKind.Utc);
                }
                else if (value < 628217028000000000)
                {
                    return new DateTime(628217028000000000, DateTimeKind.Utc);
                }
                else if (value < 628374276000000000)
                {
                    return new DateTime(628374276000000000, DateTimeKind.Utc);
                }
                else if (value < 628531524000000000)
                {
                    return new DateTime(628531524000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(628688772000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 630267300000000000)
            {
                // Fourth outer range, below 630267300000000000. Example: UTC 629700000000000000
                // first passes the test against 629819748000000000 and gets that value.
                if (value < 628846020000000000)
                {
                    return new DateTime(628846020000000000, DateTimeKind.Utc);
                }
                else if (value < 629003268000000000)
                {
                    return new DateTime(629003268000000000, DateTimeKind.Utc);
                }
                else if (value < 629160516000000000)
                {
                    return new DateTime(629160516000000000, DateTimeKind.Utc);
                }
                else if (value < 629317764000000000)
                {
                    return new DateTime(629317764000000000, DateTimeKind.Utc);
                }
                else if (value < 629475012000000000)
                {
                    return new DateTime(629475012000000000, DateTimeKind.Utc);
                }
                else if (value < 629638308000000000)
                {
                    return new DateTime(629638308000000000, DateTimeKind.Utc);
                }
                else if (value < 629819748000000000)
                {
                    return new DateTime(629819748000000000, DateTimeKind.Utc);
                }
                else if (value < 629952804000000000)
                {
                    return new DateTime(629952804000000000, DateTimeKind.Utc);
                }
                else if (value < 630134244000000000)
                {
                    return new DateTime(630134244000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(630267300000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 631845828000000000)
            {
                // Fifth outer range, below 631845828000000000. Example: UTC 631000000000000000
                // first passes the test against 631083780000000000 and gets that value.
                if (value < 630448740000000000)
                {
                    return new DateTime(630448740000000000, DateTimeKind.Utc);
                }
                else if (value < 630581796000000000)
                {
                    return new DateTime(630581796000000000, DateTimeKind.Utc);
                }
                else if (value < 630769284000000000)
                {
                    return new DateTime(630769284000000000, DateTimeKind.Utc);
                }
                else if (value < 630896292000000000)
                {
                    return new DateTime(630896292000000000, DateTimeKind.Utc);
                }
                else if (value < 631083780000000000)
                {
                    return new DateTime(631083780000000000, DateTimeKind.Utc);
                }
                else if (value < 631210788000000000)
                {
                    return new DateTime(631210788000000000, DateTimeKind.Utc);
                }
                else if (value < 631398276000000000)
                {
                    return new DateTime(631398276000000000, DateTimeKind.Utc);
                }
                else if (value < 631531332000000000)
                {
                    return new DateTime(631531332000000000, DateTimeKind.Utc);
                }
                else if (value < 631712772000000000)
                {
                    return new DateTime(631712772000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(631845828000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 633424356000000000)
            {
                // Sixth outer range, below 633424356000000000. Example: UTC 632500000000000000
                // first passes the test against 632662308000000000 and gets that value.
                if (value < 632027268000000000)
                {
                    return new DateTime(632027268000000000, DateTimeKind.Utc);
                }
                else if (value < 632160324000000000)
                {
                    return new DateTime(632160324000000000, DateTimeKind.Utc);
                }
                else if (value < 632347812000000000)
                {
                    return new DateTime(632347812000000000, DateTimeKind.Utc);
                }
                else if (value < 632474820000000000)
                {
                    return new DateTime(632474820000000000, DateTimeKind.Utc);
                }
                else if (value < 632662308000000000)
                {
                    return new DateTime(632662308000000000, DateTimeKind.Utc);
                }
                else if (value < 632789316000000000)
                {
                    return new DateTime(632789316000000000, DateTimeKind.Utc);
                }
                else if (value < 632976804000000000)
                {
                    return new DateTime(632976804000000000, DateTimeKind.Utc);
                }
                else if (value < 633103812000000000)
                {
                    return new DateTime(633103812000000000, DateTimeKind.Utc);
                }
                else if (value < 633291300000000000)
                {
                    return new DateTime(633291300000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(633424356000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 635002884000000000)
            {
                // Seventh outer range, below 635002884000000000. Example: UTC 634000000000000000
                // first passes the test against 634053348000000000 and gets that value.
                if (value < 633605796000000000)
                {
                    return new DateTime(633605796000000000, DateTimeKind.Utc);
                }
                else if (value < 633738852000000000)
                {
                    return new DateTime(633738852000000000, DateTimeKind.Utc);
                }
                else if (value < 633920292000000000)
                {
                    return new DateTime(633920292000000000, DateTimeKind.Utc);
                }
                else if (value < 634053348000000000)
                {
                    return new DateTime(634053348000000000, DateTimeKind.Utc);
                }
                else if (value < 634240836000000000)
                {
                    return new DateTime(634240836000000000, DateTimeKind.Utc);
                }
                else if (value < 634367844000000000)
                {
                    return new DateTime(634367844000000000, DateTimeKind.Utc);
                }
                else if (value < 634555332000000000)
                {
                    return new DateTime(634555332000000000, DateTimeKind.Utc);
                }
                else if (value < 634682340000000000)
                {
                    return new DateTime(634682340000000000, DateTimeKind.Utc);
                }
                else if (value < 634869828000000000)
                {
                    return new DateTime(634869828000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(635002884000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 636575364000000000)
            {
                // Eighth outer range, below 636575364000000000. Example: UTC 636000000000000000
                // first passes the test against 636133860000000000 and gets that value.
                if (value < 635184324000000000)
                {
                    return new DateTime(635184324000000000, DateTimeKind.Utc);
                }
                else if (value < 635317380000000000)
                {
                    return new DateTime(635317380000000000, DateTimeKind.Utc);
                }
                else if (value < 635498820000000000)
                {
                    return new DateTime(635498820000000000, DateTimeKind.Utc);
                }
                else if (value < 635631876000000000)
                {
                    return new DateTime(635631876000000000, DateTimeKind.Utc);
                }
                else if (value < 635813316000000000)
                {
                    return new DateTime(635813316000000000, DateTimeKind.Utc);
                }
                else if (value < 635946372000000000)
                {
                    return new DateTime(635946372000000000, DateTimeKind.Utc);
                }
                else if (value < 636133860000000000)
                {
                    return new DateTime(636133860000000000, DateTimeKind.Utc);
                }
                else if (value < 636260868000000000)
                {
                    return new DateTime(636260868000000000, DateTimeKind.Utc);
                }
                else if (value < 636448356000000000)
                {
                    return new DateTime(636448356000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(636575364000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 638153892000000000)
            {
                // Ninth outer range, below 638153892000000000. Example: UTC 637600000000000000
                // first passes the test against 637712388000000000 and gets that value.
                if (value < 636762852000000000)
                {
                    return new DateTime(636762852000000000, DateTimeKind.Utc);
                }
                else if (value < 636895908000000000)
                {
                    return new DateTime(636895908000000000, DateTimeKind.Utc);
                }
                else if (value < 637077348000000000)
                {
                    return new DateTime(637077348000000000, DateTimeKind.Utc);
                }
                else if (value < 637210404000000000)
                {
                    return new DateTime(637210404000000000, DateTimeKind.Utc);
                }
                else if (value < 637391844000000000)
                {
                    return new DateTime(637391844000000000, DateTimeKind.Utc);
                }
                else if (value < 637524900000000000)
                {
                    return new DateTime(637524900000000000, DateTimeKind.Utc);
                }
                else if (value < 637712388000000000)
                {
                    return new DateTime(637712388000000000, DateTimeKind.Utc);
                }
                else if (value < 637839396000000000)
                {
                    return new DateTime(637839396000000000, DateTimeKind.Utc);
                }
                else if (value < 638026884000000000)
                {
                    return new DateTime(638026884000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(638153892000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 639732420000000000)
            {
                // Tenth outer range, below 639732420000000000. Example: UTC 639000000000000000
                // first passes the test against 639103428000000000 and gets that value.
                if (value < 638341380000000000)
                {
                    return new DateTime(638341380000000000, DateTimeKind.Utc);
                }
                else if (value < 638474436000000000)
                {
                    return new DateTime(638474436000000000, DateTimeKind.Utc);
                }
                else if (value < 638655876000000000)
                {
                    return new DateTime(638655876000000000, DateTimeKind.Utc);
                }
                else if (value < 638788932000000000)
                {
                    return new DateTime(638788932000000000, DateTimeKind.Utc);
                }
                else if (value < 638970372000000000)
                {
                    return new DateTime(638970372000000000, DateTimeKind.Utc);
                }
                else if (value < 639103428000000000)
                {
                    return new DateTime(639103428000000000, DateTimeKind.Utc);
                }
                else if (value < 639284868000000000)
                {
                    return new DateTime(639284868000000000, DateTimeKind.Utc);
                }
                else if (value < 639417924000000000)
                {
                    return new DateTime(639417924000000000, DateTimeKind.Utc);
                }
                else if (value < 639605412000000000)
                {
                    return new DateTime(639605412000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(639732420000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 641310948000000000)
            {
                // Eleventh outer range, below 641310948000000000. Example: UTC 640700000000000000
                // first passes the test against 640863396000000000 and gets that value.
                if (value < 639919908000000000)
                {
                    return new DateTime(639919908000000000, DateTimeKind.Utc);
                }
                else if (value < 640046916000000000)
                {
                    return new DateTime(640046916000000000, DateTimeKind.Utc);
                }
                else if (value < 640234404000000000)
                {
                    return new DateTime(640234404000000000, DateTimeKind.Utc);
                }
                else if (value < 640367460000000000)
                {
                    return new DateTime(640367460000000000, DateTimeKind.Utc);
                }
                else if (value < 640548900000000000)
                {
                    return new DateTime(640548900000000000, DateTimeKind.Utc);
                }
                else if (value < 640681956000000000)
                {
                    return new DateTime(640681956000000000, DateTimeKind.Utc);
                }
                else if (value < 640863396000000000)
                {
                    return new DateTime(640863396000000000, DateTimeKind.Utc);
                }
                else if (value < 640996452000000000)
                {
                    return new DateTime(640996452000000000, DateTimeKind.Utc);
                }
                else if (value < 641183940000000000)
                {
                    return new DateTime(641183940000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(641310948000000000, DateTimeKind.Utc);
                }
            }
            else if (value < 641498436000000000)
            {
                // From 641310948000000000 the remaining tests run as one flat chain with no
                // grouping range, and each test returns its own bound.
                return new DateTime(641498436000000000, DateTimeKind.Utc);
            }
            else if (value < 641625444000000000)
            {
                return new DateTime(641625444000000000, DateTimeKind.Utc);
            }
            else if (value < 641812932000000000)
            {
                return new DateTime(641812932000000000, DateTimeKind.Utc);
            }
            else if (value < 641939940000000000)
            {
                return new DateTime(641939940000000000, DateTimeKind.Utc);
            }
            else if (value < 642127428000000000)
            {
                return new DateTime(642127428000000000, DateTimeKind.Utc);
            }
            else if (value < 642260484000000000)
            {
                return new DateTime(642260484000000000, DateTimeKind.Utc);
            }
            else if (value < 642441924000000000)
            {
                return new DateTime(642441924000000000, DateTimeKind.Utc);
            }
            else if (value < 642574980000000000)
            {
                return new DateTime(642574980000000000, DateTimeKind.Utc);
            }
            else if (value < 642756420000000000)
            {
                return new DateTime(642756420000000000, DateTimeKind.Utc);
            }
            else
            {
                // Inputs at or above 642756420000000000 all get 642815100000000000, the tick form
                // of UTC threshold122 (6216822000 seconds). UtcToLocal has no bound there and adds
                // one hour on both sides of it, so this is the only returned instant at which the
                // conversion offset stays the same.
                return new DateTime(642815100000000000, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns the UTC threshold list, building it on the first call. The null test outside the
        /// lock lets every later call return without locking. The repeated test inside the lock
        /// makes a thread that waited while another built the list reuse that result, instead of
        /// building and storing a second list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                    {
                        // InitializeUtcThresholds is static and reads no fields, so calling it
                        // while holding _lockUtcObj cannot re-enter this method or take another
                        // lock of this class. If it threw, the field would stay null and a later
                        // call would try again.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // All callers get the same ReadOnlyCollection instance. It offers no way to add,
            // remove or replace entries, so one caller cannot change what another sees through it.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds 122 UTC thresholds in ascending order, each with exactly one offset entry. Read
        /// against UtcToLocal, each entry's offset is the one applied to instants below that
        /// entry's bound; the bound is the entry's seconds value plus 58064688000, times
        /// 10,000,000. The offsets equal UtcToLocal's tick offsets divided by 10,000,000: 4920,
        /// 3600 or 7200. Every entry gets a fresh offsets list, so no two thresholds share one.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Filled only in this method and not stored anywhere else; it leaves the method only
            // inside the ReadOnlyCollection built at the end.
            var utcThresholds = new List<ITimeZoneThreshold>();

            var offsets1 = new List<ITimeZoneOffset>();

            // 4920 is UtcToLocal's first offset, 49200000000 ticks, divided by 10,000,000.
            offsets1.Add(new TimeZoneOffset(4920, "LMT"));

            // 1356993480 plus 58064688000 is 59421681480 seconds, which is tick
            // 594216814800000000, UtcToLocal's first bound. The 4920 offset applies below it.
            var threshold1 = new TimeZoneThreshold(1356993480L, offsets1);

            utcThresholds.Add(threshold1);

            var offsets2 = new List<ITimeZoneOffset>();

            offsets2.Add(new TimeZoneOffset(3600, "CET"));

            // 3165084000 becomes tick 612297720000000000, where UtcToLocal changes from one hour
            // to two. The 3600 entry here is the offset used before that instant.
            var threshold2 = new TimeZoneThreshold(3165084000L, offsets2);

            utcThresholds.Add(threshold2);

            var offsets3 = new List<ITimeZoneOffset>();

            offsets3.Add(new TimeZoneOffset(7200, "CEST"));

            // Threshold3 closes the first two-hour interval at tick 612783396000000000.
            var threshold3 = new TimeZoneThreshold(3213651600L, offsets3);

            utcThresholds.Add(threshold3);

            var offsets4 = new List<ITimeZoneOffset>();

            offsets4.Add(new TimeZoneOffset(3600, "CET"));

            var threshold4 = new TimeZoneThreshold(3226352400L, offsets4);

            utcThresholds.Add(threshold4);

            var offsets5 = new List<ITimeZoneOffset>();

            offsets5.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold5 = new TimeZoneThreshold(3242682000L, offsets5);

            utcThresholds.Add(threshold5);

            var offsets6 = new List<ITimeZoneOffset>();

            offsets6.Add(new TimeZoneOffset(3600, "CET"));

            var threshold6 = new TimeZoneThreshold(3258406800L, offsets6);

            utcThresholds.Add(threshold6);

            var offsets7 = new List<ITimeZoneOffset>();

            offsets7.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold7 = new TimeZoneThreshold(3274131600L, offsets7);

            utcThresholds.Add(threshold7);

            var offsets8 = new List<ITimeZoneOffset>();

            offsets8.Add(new TimeZoneOffset(3600, "CET"));

            // Thresholds 8 and 9 both carry 3600. Their shared boundary, tick 613466748000000000,
            // splits one UtcToLocal interval in two and is one of the two values GetNextDSTChange
            // never returns; the offset is the same on both sides.
            var threshold8 = new TimeZoneThreshold(3281986800L, offsets8);

            utcThresholds.Add(threshold8);

            var offsets9 = new List<ITimeZoneOffset>();

            offsets9.Add(new TimeZoneOffset(3600, "CET"));

            // Threshold9 ends that one-hour stretch at tick 613576548000000000, where two hours
            // resume.
            var threshold9 = new TimeZoneThreshold(3292966800L, offsets9);

            utcThresholds.Add(threshold9);

            var offsets10 = new List<ITimeZoneOffset>();

            offsets10.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold10 = new TimeZoneThreshold(3304285200L, offsets10);

            utcThresholds.Add(threshold10);

            var offsets11 = new List<ITimeZoneOffset>();

            offsets11.Add(new TimeZoneOffset(3600, "CET"));

            // Thresholds 11 and 12 again both carry 3600 and span the long unchanged stretch up to
            // tick 625531716000000000. The boundary between them, tick 625427964000000000, is the
            // other value GetNextDSTChange never returns.
            var threshold11 = new TimeZoneThreshold(4478108400L, offsets11);

            utcThresholds.Add(threshold11);

            var offsets12 = new List<ITimeZoneOffset>();

            offsets12.Add(new TimeZoneOffset(3600, "CET"));

            var threshold12 = new TimeZoneThreshold(4488483600L, offsets12);

            utcThresholds.Add(threshold12);

            var offsets13 = new List<ITimeZoneOffset>();

            offsets13.Add(new TimeZoneOffset(7200, "CEST"));

            // From threshold13 on, the entries strictly alternate 7200 and 3600, one per interval,
            // matching the alternating UtcToLocal branches.
            var threshold13 = new TimeZoneThreshold(4504208400L, offsets13);

            utcThresholds.Add(threshold13);

            var offsets14 = new List<ITimeZoneOffset>();

            offsets14.Add(new TimeZoneOffset(3600, "CET"));

            var threshold14 = new TimeZoneThreshold(4519933200L, offsets14);

            utcThresholds.Add(threshold14);

            var offsets15 = new List<ITimeZoneOffset>();

            offsets15.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold15 = new TimeZoneThreshold(4536262800L, offsets15);

            utcThresholds.Add(threshold15);

            var offsets16 = new List<ITimeZoneOffset>();

            offsets16.Add(new TimeZoneOffset(3600, "CET"));

            var threshold16 = new TimeZoneThreshold(4551987600L, offsets16);

            utcThresholds.Add(threshold16);

            var offsets17 = new List<ITimeZoneOffset>();

            offsets17.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold17 = new TimeZoneThreshold(4567712400L, offsets17);

            utcThresholds.Add(threshold17);

            var offsets18 = new List<ITimeZoneOffset>();

            offsets18.Add(new TimeZoneOffset(3600, "CET"));

            var threshold18 = new TimeZoneThreshold(4583437200L, offsets18);

            utcThresholds.Add(threshold18);

            var offsets19 = new List<ITimeZoneOffset>();

            offsets19.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold19 = new TimeZoneThreshold(4599162000L, offsets19);

            utcThresholds.Add(threshold19);

            var offsets20 = new List<ITimeZoneOffset>();

            offsets20.Add(new TimeZoneOffset(3600, "CET"));

            var threshold20 = new TimeZoneThreshold(4614886800L, offsets20);

            utcThresholds.Add(threshold20);

            var offsets21 = new List<ITimeZoneOffset>();

            offsets21.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold21 = new TimeZoneThreshold(4630611600L, offsets21);

            utcThresholds.Add(threshold21);

            var offsets22 = new List<ITimeZoneOffset>();

            offsets22.Add(new TimeZoneOffset(3600, "CET"));

            var threshold22 = new TimeZoneThreshold(4646336400L, offsets22);

            utcThresholds.Add(threshold22);

            var offsets23 = new List<ITimeZoneOffset>();

            offsets23.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold23 = new TimeZoneThreshold(4662061200L, offsets23);

            utcThresholds.Add(threshold23);

            var offsets24 = new List<ITimeZoneOffset>();

            offsets24.Add(new TimeZoneOffset(3600, "CET"));

            var threshold24 = new TimeZoneThreshold(4677786000L, offsets24);

            utcThresholds.Add(threshold24);

            var offsets25 = new List<ITimeZoneOffset>();

            offsets25.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold25 = new TimeZoneThreshold(4693510800L, offsets25);

            utcThresholds.Add(threshold25);

            var offsets26 = new List<ITimeZoneOffset>();

            offsets26.Add(new TimeZoneOffset(3600, "CET"));

            var threshold26 = new TimeZoneThreshold(4709235600L, offsets26);

            utcThresholds.Add(threshold26);

            var offsets27 = new List<ITimeZoneOffset>();

            offsets27.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold27 = new TimeZoneThreshold(4725565200L, offsets27);

            utcThresholds.Add(threshold27);

            var offsets28 = new List<ITimeZoneOffset>();

            offsets28.Add(new TimeZoneOffset(3600, "CET"));

            var threshold28 = new TimeZoneThreshold(4741290000L, offsets28);

            utcThresholds.Add(threshold28);

            var offsets29 = new List<ITimeZoneOffset>();

            offsets29.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold29 = new TimeZoneThreshold(4757014800L, offsets29);

            utcThresholds.Add(threshold29);

            var offsets30 = new List<ITimeZoneOffset>();

            offsets30.Add(new TimeZoneOffset(3600, "CET"));

            var threshold30 = new TimeZoneThreshold(4772739600L, offsets30);

            utcThresholds.Add(threshold30);

            var offsets31 = new List<ITimeZoneOffset>();

            offsets31.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold31 = new TimeZoneThreshold(4788464400L, offsets31);

            utcThresholds.Add(threshold31);

            var offsets32 = new List<ITimeZoneOffset>();

            offsets32.Add(new TimeZoneOffset(3600, "CET"));

            var threshold32 = new TimeZoneThreshold(4804189200L, offsets32);

            utcThresholds.Add(threshold32);

            var offsets33 = new List<ITimeZoneOffset>();

            offsets33.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold33 = new TimeZoneThreshold(4819914000L, offsets33);

            utcThresholds.Add(threshold33);

            var offsets34 = new List<ITimeZoneOffset>();

            offsets34.Add(new TimeZoneOffset(3600, "CET"));

            // Threshold34 (4835638800 seconds) becomes tick 629003268000000000, one of the inner
            // bounds in UtcToLocal's fourth outer range.
            var threshold34 = new TimeZoneThreshold(4835638800L, offsets34);

            utcThresholds.Add(threshold34);

            var offsets35 = new List<ITimeZoneOffset>();

            offsets35.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold35 = new TimeZoneThreshold(4851363600L, offsets35);

            utcThresholds.Add(threshold35);

            var offsets36 = new List<ITimeZoneOffset>();

            offsets36.Add(new TimeZoneOffset(3600, "CET"));

            var threshold36 = new TimeZoneThreshold(4867088400L, offsets36);

            utcThresholds.Add(threshold36);

            var offsets37 = new List<ITimeZoneOffset>();

            offsets37.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold37 = new TimeZoneThreshold(4882813200L, offsets37);

            utcThresholds.Add(threshold37);

            var offsets38 = new List<ITimeZoneOffset>();

            offsets38.Add(new TimeZoneOffset(3600, "CET"));

            var threshold38 = new TimeZoneThreshold(4899142800L, offsets38);

            utcThresholds.Add(threshold38);

            var offsets39 = new List<ITimeZoneOffset>();

            offsets39.Add(new TimeZoneOffset(7200, "CEST"));

            // Threshold39 lies 18144000 seconds after threshold38, while thresholds 36 and 37 are
            // only 15724800 seconds apart. That longer gap is the 210-day two-hour interval that
            // UtcToLocal ends at tick 629819748000000000.
            var threshold39 = new TimeZoneThreshold(4917286800L, offsets39);

            utcThresholds.Add(threshold39);

            var offsets40 = new List<ITimeZoneOffset>();

            offsets40.Add(new TimeZoneOffset(3600, "CET"));

            // Threshold40 (4930592400 seconds) becomes tick 629952804000000000, the bound that
            // closes UtcToLocal's fourth outer range.
            var threshold40 = new TimeZoneThreshold(4930592400L, offsets40);

            utcThresholds.Add(threshold40);

            var offsets41 = new List<ITimeZoneOffset>();

            offsets41.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold41 = new TimeZoneThreshold(4948736400L, offsets41);

            utcThresholds.Add(threshold41);

            var offsets42 = new List<ITimeZoneOffset>();

            offsets42.Add(new TimeZoneOffset(3600, "CET"));

            var threshold42 = new TimeZoneThreshold(4962042000L, offsets42);

            utcThresholds.Add(threshold42);

            var offsets43 = new List<ITimeZoneOffset>();

            offsets43.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold43 = new TimeZoneThreshold(4980186000L, offsets43);

            utcThresholds.Add(threshold43);

            var offsets44 = new List<ITimeZoneOffset>();

            offsets44.Add(new TimeZoneOffset(3600, "CET"));

            var threshold44 = new TimeZoneThreshold(4993491600L, offsets44);

            utcThresholds.Add(threshold44);

            var offsets45 = new List<ITimeZoneOffset>();

            offsets45.Add(new TimeZoneOffset(7200, "CEST"));

            // Threshold45 becomes tick 630769284000000000. Together with threshold44 (tick
            // 630581796000000000) it delimits one two-hour UtcToLocal branch, and its 7200 matches
            // the two hours that branch adds.
            var threshold45 = new TimeZoneThreshold(5012240400L, offsets45);

            utcThresholds.Add(threshold45);

            var offsets46 = new List<ITimeZoneOffset>();

            offsets46.Add(new TimeZoneOffset(3600, "CET"));

            var threshold46 = new TimeZoneThreshold(5024941200L, offsets46);

            utcThresholds.Add(threshold46);

            var offsets47 = new List<ITimeZoneOffset>();

            offsets47.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold47 = new TimeZoneThreshold(5043690000L, offsets47);

            utcThresholds.Add(threshold47);

            var offsets48 = new List<ITimeZoneOffset>();

            offsets48.Add(new TimeZoneOffset(3600, "CET"));

            var threshold48 = new TimeZoneThreshold(5056390800L, offsets48);

            utcThresholds.Add(threshold48);

            var offsets49 = new List<ITimeZoneOffset>();

            offsets49.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold49 = new TimeZoneThreshold(5075139600L, offsets49);

            utcThresholds.Add(threshold49);

            var offsets50 = new List<ITimeZoneOffset>();

            offsets50.Add(new TimeZoneOffset(3600, "CET"));

            var threshold50 = new TimeZoneThreshold(5088445200L, offsets50);

            utcThresholds.Add(threshold50);

            var offsets51 = new List<ITimeZoneOffset>();

            offsets51.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold51 = new TimeZoneThreshold(5106589200L, offsets51);

            utcThresholds.Add(threshold51);

            var offsets52 = new List<ITimeZoneOffset>();

            offsets52.Add(new TimeZoneOffset(3600, "CET"));

            var threshold52 = new TimeZoneThreshold(5119894800L, offsets52);

            utcThresholds.Add(threshold52);

            var offsets53 = new List<ITimeZoneOffset>();

            offsets53.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold53 = new TimeZoneThreshold(5138038800L, offsets53);

            utcThresholds.Add(threshold53);

            var offsets54 = new List<ITimeZoneOffset>();

            offsets54.Add(new TimeZoneOffset(3600, "CET"));

            var threshold54 = new TimeZoneThreshold(5151344400L, offsets54);

            utcThresholds.Add(threshold54);

            var offsets55 = new List<ITimeZoneOffset>();

            offsets55.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold55 = new TimeZoneThreshold(5170093200L, offsets55);

            utcThresholds.Add(threshold55);

            var offsets56 = new List<ITimeZoneOffset>();

            offsets56.Add(new TimeZoneOffset(3600, "CET"));

            var threshold56 = new TimeZoneThreshold(5182794000L, offsets56);

            utcThresholds.Add(threshold56);

            var offsets57 = new List<ITimeZoneOffset>();

            offsets57.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold57 = new TimeZoneThreshold(5201542800L, offsets57);

            utcThresholds.Add(threshold57);

            var offsets58 = new List<ITimeZoneOffset>();

            offsets58.Add(new TimeZoneOffset(3600, "CET"));

            var threshold58 = new TimeZoneThreshold(5214243600L, offsets58);

            utcThresholds.Add(threshold58);

            var offsets59 = new List<ITimeZoneOffset>();

            offsets59.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold59 = new TimeZoneThreshold(5232992400L, offsets59);

            utcThresholds.Add(threshold59);

            var offsets60 = new List<ITimeZoneOffset>();

            offsets60.Add(new TimeZoneOffset(3600, "CET"));

            var threshold60 = new TimeZoneThreshold(5245693200L, offsets60);

            utcThresholds.Add(threshold60);

            var offsets61 = new List<ITimeZoneOffset>();

            offsets61.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold61 = new TimeZoneThreshold(5264442000L, offsets61);

            utcThresholds.Add(threshold61);

            var offsets62 = new List<ITimeZoneOffset>();

            offsets62.Add(new TimeZoneOffset(3600, "CET"));

            var threshold62 = new TimeZoneThreshold(5277747600L, offsets62);

            utcThresholds.Add(threshold62);

            var offsets63 = new List<ITimeZoneOffset>();

            offsets63.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold63 = new TimeZoneThreshold(5295891600L, offsets63);

            utcThresholds.Add(threshold63);

            var offsets64 = new List<ITimeZoneOffset>();

            offsets64.Add(new TimeZoneOffset(3600, "CET"));

            var threshold64 = new TimeZoneThreshold(5309197200L, offsets64);

            utcThresholds.Add(threshold64);

            var offsets65 = new List<ITimeZoneOffset>();

            offsets65.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold65 = new TimeZoneThreshold(5327341200L, offsets65);

            utcThresholds.Add(threshold65);

            var offsets66 = new List<ITimeZoneOffset>();

            offsets66.Add(new TimeZoneOffset(3600, "CET"));

            var threshold66 = new TimeZoneThreshold(5340646800L, offsets66);

            utcThresholds.Add(threshold66);

            var offsets67 = new List<ITimeZoneOffset>();

            offsets67.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold67 = new TimeZoneThreshold(5359395600L, offsets67);

            utcThresholds.Add(threshold67);

            var offsets68 = new List<ITimeZoneOffset>();

            offsets68.Add(new TimeZoneOffset(3600, "CET"));

            var threshold68 = new TimeZoneThreshold(5372096400L, offsets68);

            utcThresholds.Add(threshold68);

            var offsets69 = new List<ITimeZoneOffset>();

            offsets69.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold69 = new TimeZoneThreshold(5390845200L, offsets69);

            utcThresholds.Add(threshold69);

            var offsets70 = new List<ITimeZoneOffset>();

            offsets70.Add(new TimeZoneOffset(3600, "CET"));

            var threshold70 = new TimeZoneThreshold(5403546000L, offsets70);

            utcThresholds.Add(threshold70);

            var offsets71 = new List<ITimeZoneOffset>();

            offsets71.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold71 = new TimeZoneThreshold(5422294800L, offsets71);

            utcThresholds.Add(threshold71);

            var offsets72 = new List<ITimeZoneOffset>();

            offsets72.Add(new TimeZoneOffset(3600, "CET"));

            var threshold72 = new TimeZoneThreshold(5435600400L, offsets72);

            utcThresholds.Add(threshold72);

            var offsets73 = new List<ITimeZoneOffset>();

            offsets73.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold73 = new TimeZoneThreshold(5453744400L, offsets73);

            utcThresholds.Add(threshold73);

            var offsets74 = new List<ITimeZoneOffset>();

            offsets74.Add(new TimeZoneOffset(3600, "CET"));

            var threshold74 = new TimeZoneThreshold(5467050000L, offsets74);

            utcThresholds.Add(threshold74);

            var offsets75 = new List<ITimeZoneOffset>();

            offsets75.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold75 = new TimeZoneThreshold(5485194000L, offsets75);

            utcThresholds.Add(threshold75);

            var offsets76 = new List<ITimeZoneOffset>();

            offsets76.Add(new TimeZoneOffset(3600, "CET"));

            var threshold76 = new TimeZoneThreshold(5498499600L, offsets76);

            utcThresholds.Add(threshold76);

            var offsets77 = new List<ITimeZoneOffset>();

            offsets77.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold77 = new TimeZoneThreshold(5516643600L, offsets77);

            utcThresholds.Add(threshold77);

            var offsets78 = new List<ITimeZoneOffset>();

            offsets78.Add(new TimeZoneOffset(3600, "CET"));

            var threshold78 = new TimeZoneThreshold(5529949200L, offsets78);

            utcThresholds.Add(threshold78);

            var offsets79 = new List<ITimeZoneOffset>();

            offsets79.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold79 = new TimeZoneThreshold(5548698000L, offsets79);

            utcThresholds.Add(threshold79);

            var offsets80 = new List<ITimeZoneOffset>();

            offsets80.Add(new TimeZoneOffset(3600, "CET"));

            var threshold80 = new TimeZoneThreshold(5561398800L, offsets80);

            utcThresholds.Add(threshold80);

            var offsets81 = new List<ITimeZoneOffset>();

            offsets81.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold81 = new TimeZoneThreshold(5580147600L, offsets81);

            utcThresholds.Add(threshold81);

            var offsets82 = new List<ITimeZoneOffset>();

            offsets82.Add(new TimeZoneOffset(3600, "CET"));

            var threshold82 = new TimeZoneThreshold(5592848400L, offsets82);

            utcThresholds.Add(threshold82);

            var offsets83 = new List<ITimeZoneOffset>();

            offsets83.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold83 = new TimeZoneThreshold(5611597200L, offsets83);

            utcThresholds.Add(threshold83);

            var offsets84 = new List<ITimeZoneOffset>();

            offsets84.Add(new TimeZoneOffset(3600, "CET"));

            var threshold84 = new TimeZoneThreshold(5624902800L, offsets84);

            utcThresholds.Add(threshold84);

            var offsets85 = new List<ITimeZoneOffset>();

            offsets85.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold85 = new TimeZoneThreshold(5643046800L, offsets85);

            utcThresholds.Add(threshold85);

            var offsets86 = new List<ITimeZoneOffset>();

            offsets86.Add(new TimeZoneOffset(3600, "CET"));

            var threshold86 = new TimeZoneThreshold(5656352400L, offsets86);

            utcThresholds.Add(threshold86);

            var offsets87 = new List<ITimeZoneOffset>();

            offsets87.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold87 = new TimeZoneThreshold(5674496400L, offsets87);

            utcThresholds.Add(threshold87);

            var offsets88 = new List<ITimeZoneOffset>();

            offsets88.Add(new TimeZoneOffset(3600, "CET"));

            var threshold88 = new TimeZoneThreshold(5687802000L, offsets88);

            utcThresholds.Add(threshold88);

            var offsets89 = new List<ITimeZoneOffset>();

            offsets89.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold89 = new TimeZoneThreshold(5706550800L, offsets89);

            utcThresholds.Add(threshold89);

            var offsets90 = new List<ITimeZoneOffset>();

            offsets90.Add(new TimeZoneOffset(3600, "CET"));

            var threshold90 = new TimeZoneThreshold(5719251600L, offsets90);

            utcThresholds.Add(threshold90);

            var offsets91 = new List<ITimeZoneOffset>();

            offsets91.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold91 = new TimeZoneThreshold(5738000400L, offsets91);

            utcThresholds.Add(threshold91);

            var offsets92 = new List<ITimeZoneOffset>();

            offsets92.Add(new TimeZoneOffset(3600, "CET"));

            var threshold92 = new TimeZoneThreshold(5750701200L, offsets92);

            utcThresholds.Add(threshold92);

            var offsets93 = new List<ITimeZoneOffset>();

            offsets93.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold93 = new TimeZoneThreshold(5769450000L, offsets93);

            utcThresholds.Add(threshold93);

            var offsets94 = new List<ITimeZoneOffset>();

            offsets94.Add(new TimeZoneOffset(3600, "CET"));

            var threshold94 = new TimeZoneThreshold(5782755600L, offsets94);

            utcThresholds.Add(threshold94);

            var offsets95 = new List<ITimeZoneOffset>();

            offsets95.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold95 = new TimeZoneThreshold(5800899600L, offsets95);

            utcThresholds.Add(threshold95);

            var offsets96 = new List<ITimeZoneOffset>();

            offsets96.Add(new TimeZoneOffset(3600, "CET"));

            var threshold96 = new TimeZoneThreshold(5814205200L, offsets96);

            utcThresholds.Add(threshold96);

            var offsets97 = new List<ITimeZoneOffset>();

            offsets97.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold97 = new TimeZoneThreshold(5832349200L, offsets97);

            utcThresholds.Add(threshold97);

            var offsets98 = new List<ITimeZoneOffset>();

            offsets98.Add(new TimeZoneOffset(3600, "CET"));

            var threshold98 = new TimeZoneThreshold(5845654800L, offsets98);

            utcThresholds.Add(threshold98);

            var offsets99 = new List<ITimeZoneOffset>();

            offsets99.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold99 = new TimeZoneThreshold(5863798800L, offsets99);

            utcThresholds.Add(threshold99);

            var offsets100 = new List<ITimeZoneOffset>();

            offsets100.Add(new TimeZoneOffset(3600, "CET"));

            var threshold100 = new TimeZoneThreshold(5877104400L, offsets100);

            utcThresholds.Add(threshold100);

            var offsets101 = new List<ITimeZoneOffset>();

            offsets101.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold101 = new TimeZoneThreshold(5895853200L, offsets101);

            utcThresholds.Add(threshold101);

            var offsets102 = new List<ITimeZoneOffset>();

            offsets102.Add(new TimeZoneOffset(3600, "CET"));

            var threshold102 = new TimeZoneThreshold(5908554000L, offsets102);

            utcThresholds.Add(threshold102);

            var offsets103 = new List<ITimeZoneOffset>();

            offsets103.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold103 = new TimeZoneThreshold(5927302800L, offsets103);

            utcThresholds.Add(threshold103);

            var offsets104 = new List<ITimeZoneOffset>();

            offsets104.Add(new TimeZoneOffset(3600, "CET"));

            var threshold104 = new TimeZoneThreshold(5940003600L, offsets104);

            utcThresholds.Add(threshold104);

            var offsets105 = new List<ITimeZoneOffset>();

            offsets105.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold105 = new TimeZoneThreshold(5958752400L, offsets105);

            utcThresholds.Add(threshold105);

            var offsets106 = new List<ITimeZoneOffset>();

            offsets106.Add(new TimeZoneOffset(3600, "CET"));

            var threshold106 = new TimeZoneThreshold(5972058000L, offsets106);

            utcThresholds.Add(threshold106);

            var offsets107 = new List<ITimeZoneOffset>();

            offsets107.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold107 = new TimeZoneThreshold(5990202000L, offsets107);

            utcThresholds.Add(threshold107);

            var offsets108 = new List<ITimeZoneOffset>();

            offsets108.Add(new TimeZoneOffset(3600, "CET"));

            var threshold108 = new TimeZoneThreshold(6003507600L, offsets108);

            utcThresholds.Add(threshold108);

            var offsets109 = new List<ITimeZoneOffset>();

            offsets109.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold109 = new TimeZoneThreshold(6021651600L, offsets109);

            utcThresholds.Add(threshold109);

            var offsets110 = new List<ITimeZoneOffset>();

            offsets110.Add(new TimeZoneOffset(3600, "CET"));

            var threshold110 = new TimeZoneThreshold(6034957200L, offsets110);

            utcThresholds.Add(threshold110);

            var offsets111 = new List<ITimeZoneOffset>();

            offsets111.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold111 = new TimeZoneThreshold(6053706000L, offsets111);

            utcThresholds.Add(threshold111);

            var offsets112 = new List<ITimeZoneOffset>();

            offsets112.Add(new TimeZoneOffset(3600, "CET"));

            var threshold112 = new TimeZoneThreshold(6066406800L, offsets112);

            utcThresholds.Add(threshold112);

            var offsets113 = new List<ITimeZoneOffset>();

            offsets113.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold113 = new TimeZoneThreshold(6085155600L, offsets113);

            utcThresholds.Add(threshold113);

            var offsets114 = new List<ITimeZoneOffset>();

            offsets114.Add(new TimeZoneOffset(3600, "CET"));

            var threshold114 = new TimeZoneThreshold(6097856400L, offsets114);

            utcThresholds.Add(threshold114);

            var offsets115 = new List<ITimeZoneOffset>();

            offsets115.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold115 = new TimeZoneThreshold(6116605200L, offsets115);

            utcThresholds.Add(threshold115);

            var offsets116 = new List<ITimeZoneOffset>();

            offsets116.Add(new TimeZoneOffset(3600, "CET"));

            var threshold116 = new TimeZoneThreshold(6129306000L, offsets116);

            utcThresholds.Add(threshold116);

            var offsets117 = new List<ITimeZoneOffset>();

            offsets117.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold117 = new TimeZoneThreshold(6148054800L, offsets117);

            utcThresholds.Add(threshold117);

            var offsets118 = new List<ITimeZoneOffset>();

            offsets118.Add(new TimeZoneOffset(3600, "CET"));

            var threshold118 = new TimeZoneThreshold(6161360400L, offsets118);

            utcThresholds.Add(threshold118);

            var offsets119 = new List<ITimeZoneOffset>();

            offsets119.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold119 = new TimeZoneThreshold(6179504400L, offsets119);

            utcThresholds.Add(threshold119);

            var offsets120 = new List<ITimeZoneOffset>();

            offsets120.Add(new TimeZoneOffset(3600, "CET"));

            var threshold120 = new TimeZoneThreshold(6192810000L, offsets120);

            utcThresholds.Add(threshold120);

            var offsets121 = new List<ITimeZoneOffset>();

            offsets121.Add(new TimeZoneOffset(7200, "CEST"));

            // Threshold121 (6210954000 seconds, 7200) becomes tick 642756420000000000, the last
            // bound UtcToLocal tests. Its offset is the two hours UtcToLocal applies just below
            // that bound.
            var threshold121 = new TimeZoneThreshold(6210954000L, offsets121);

            utcThresholds.Add(threshold121);

            var offsets122 = new List<ITimeZoneOffset>();

            offsets122.Add(new TimeZoneOffset(3600, "CET"));

            // The final entry, 6216822000 seconds with 3600, becomes tick 642815100000000000.
            // UtcToLocal has no bound there, while GetNextDSTChange returns it for every input at
            // or above 642756420000000000.
            var threshold122 = new TimeZoneThreshold(6216822000L, offsets122);

            utcThresholds.Add(threshold122);

            // The ReadOnlyCollection wraps this list rather than copying it. Since the method
            // keeps no other reference, the contents stay as built.
            return new ReadOnlyCollection<ITimeZoneThreshold>(utcThresholds);
        }

        /// <summary>
        /// Same lazy build as GetUtcThresholds, with its own lock and field, so the wall-clock list
        /// can be built while the UTC list is being built. Once set, the same 181-entry
        /// ReadOnlyCollection is returned to every caller.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                    {
                        // Runs InitializeLocalThresholds once per instance as long as it
                        // completes; a thrown exception leaves the field null for a later retry.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            // Returned without copying, so all callers share one list.
            return _localThresholds;
        }

        /// <summary>
        /// Builds 181 wall-clock thresholds in ascending order, on the same seconds scale as the
        /// UTC list; adding 58064688000 and multiplying by 10,000,000 gives the bounds LocalToUtc
        /// tests. There are 122 entries matching the UTC thresholds plus 59 one-hour entries. Each
        /// extra entry sits right after a drop from 7200 to 3600 and holds both offsets, 7200
        /// first, for the hour that occurs twice. Hours skipped by a rise from 3600 to 7200 have no
        /// entry of their own; they stay inside the preceding 3600 entry.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Entries are added in ascending order of their seconds values, the same order as the
            // LocalToUtc branches.
            var localThresholds = new List<ITimeZoneThreshold>();

            var offsets1 = new List<ITimeZoneOffset>();

            offsets1.Add(new TimeZoneOffset(4920, "LMT"));

            // 1356997080 is UTC threshold1 plus 3600, the wall-clock reading of that instant on
            // the following one-hour clock, not plus 4920. The 1320 seconds of wall-clock time
            // between the two readings therefore fall under the next entry and are read with 3600.
            var threshold1 = new TimeZoneThreshold(1356997080L, offsets1);

            localThresholds.Add(threshold1);

            var offsets2 = new List<ITimeZoneOffset>();

            offsets2.Add(new TimeZoneOffset(3600, "CET"));

            // 3165091200 is UTC threshold2 plus 7200. At a rise, the 3600 entry runs to the
            // reading on the new two-hour clock, so the skipped hour from 3165087600 to 3165091200
            // stays under 3600.
            var threshold2 = new TimeZoneThreshold(3165091200L, offsets2);

            localThresholds.Add(threshold2);

            var offsets3 = new List<ITimeZoneOffset>();

            offsets3.Add(new TimeZoneOffset(7200, "CEST"));

            // 3213655200 is UTC threshold3 plus 3600. At a drop, the 7200 entry stops at the
            // reading on the new one-hour clock, where the repeated hour begins.
            var threshold3 = new TimeZoneThreshold(3213655200L, offsets3);

            localThresholds.Add(threshold3);

            var offsets4 = new List<ITimeZoneOffset>();

            // Two offsets mark the repeated hour, wall-clock 3213655200 to 3213658800, which both
            // clocks show. LocalToUtc resolves it with the first of them, subtracting two hours.
            offsets4.Add(new TimeZoneOffset(7200, "CEST"));
            offsets4.Add(new TimeZoneOffset(3600, "CET"));

            // 3213658800 is UTC threshold3 plus 7200, the reading on the old two-hour clock. The
            // repeated hour ends there, and after it only 3600 applies.
            var threshold4 = new TimeZoneThreshold(3213658800L, offsets4);

            localThresholds.Add(threshold4);

            var offsets5 = new List<ITimeZoneOffset>();

            offsets5.Add(new TimeZoneOffset(3600, "CET"));

            var threshold5 = new TimeZoneThreshold(3226359600L, offsets5);

            localThresholds.Add(threshold5);

            var offsets6 = new List<ITimeZoneOffset>();

            offsets6.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold6 = new TimeZoneThreshold(3242685600L, offsets6);

            localThresholds.Add(threshold6);

            var offsets7 = new List<ITimeZoneOffset>();

            offsets7.Add(new TimeZoneOffset(7200, "CEST"));
            offsets7.Add(new TimeZoneOffset(3600, "CET"));

            var threshold7 = new TimeZoneThreshold(3242689200L, offsets7);

            localThresholds.Add(threshold7);

            var offsets8 = new List<ITimeZoneOffset>();

            offsets8.Add(new TimeZoneOffset(3600, "CET"));

            var threshold8 = new TimeZoneThreshold(3258414000L, offsets8);

            localThresholds.Add(threshold8);

            var offsets9 = new List<ITimeZoneOffset>();

            offsets9.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold9 = new TimeZoneThreshold(3274135200L, offsets9);

            localThresholds.Add(threshold9);

            var offsets10 = new List<ITimeZoneOffset>();

            offsets10.Add(new TimeZoneOffset(7200, "CEST"));
            offsets10.Add(new TimeZoneOffset(3600, "CET"));

            var threshold10 = new TimeZoneThreshold(3274138800L, offsets10);

            localThresholds.Add(threshold10);

            var offsets11 = new List<ITimeZoneOffset>();

            offsets11.Add(new TimeZoneOffset(3600, "CET"));

            // Local thresholds 11 and 12 mirror UTC thresholds 8 and 9, both 3600. 3281990400 is
            // UTC threshold8 plus 3600, since the offset does not change there.
            var threshold11 = new TimeZoneThreshold(3281990400L, offsets11);

            localThresholds.Add(threshold11);

            var offsets12 = new List<ITimeZoneOffset>();

            offsets12.Add(new TimeZoneOffset(3600, "CET"));

            // 3292974000 is UTC threshold9 plus 7200, the later reading, since a rise follows this
            // one-hour stretch.
            var threshold12 = new TimeZoneThreshold(3292974000L, offsets12);

            localThresholds.Add(threshold12);

            var offsets13 = new List<ITimeZoneOffset>();

            offsets13.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold13 = new TimeZoneThreshold(3304288800L, offsets13);

            localThresholds.Add(threshold13);

            var offsets14 = new List<ITimeZoneOffset>();

            offsets14.Add(new TimeZoneOffset(7200, "CEST"));
            offsets14.Add(new TimeZoneOffset(3600, "CET"));

            var threshold14 = new TimeZoneThreshold(3304292400L, offsets14);

            localThresholds.Add(threshold14);

            var offsets15 = new List<ITimeZoneOffset>();

            offsets15.Add(new TimeZoneOffset(3600, "CET"));

            // Local thresholds 15 and 16 mirror UTC thresholds 11 and 12: 4478112000 is UTC
            // threshold11 plus 3600, and 4488490800 is UTC threshold12 plus 7200.
            var threshold15 = new TimeZoneThreshold(4478112000L, offsets15);

            localThresholds.Add(threshold15);

            var offsets16 = new List<ITimeZoneOffset>();

            offsets16.Add(new TimeZoneOffset(3600, "CET"));

            var threshold16 = new TimeZoneThreshold(4488490800L, offsets16);

            localThresholds.Add(threshold16);

            var offsets17 = new List<ITimeZoneOffset>();

            // From here the list repeats a three-entry cycle: a 7200 entry, a one-hour entry
            // holding both offsets, and a 3600 entry. There is one cycle per two-hour interval in
            // the UTC list from threshold13 on.
            offsets17.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold17 = new TimeZoneThreshold(4504212000L, offsets17);

            localThresholds.Add(threshold17);

            var offsets18 = new List<ITimeZoneOffset>();

            // Entry 18 covers 4504212000 to 4504215600, the repeated hour after UTC threshold13
            // (4504208400); these are that instant plus 3600 and plus 7200.
            offsets18.Add(new TimeZoneOffset(7200, "CEST"));
            offsets18.Add(new TimeZoneOffset(3600, "CET"));

            var threshold18 = new TimeZoneThreshold(4504215600L, offsets18);

            localThresholds.Add(threshold18);

            var offsets19 = new List<ITimeZoneOffset>();

            offsets19.Add(new TimeZoneOffset(3600, "CET"));

            var threshold19 = new TimeZoneThreshold(4519940400L, offsets19);

            localThresholds.Add(threshold19);

            var offsets20 = new List<ITimeZoneOffset>();

            offsets20.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold20 = new TimeZoneThreshold(4536266400L, offsets20);

            localThresholds.Add(threshold20);

            var offsets21 = new List<ITimeZoneOffset>();

            offsets21.Add(new TimeZoneOffset(7200, "CEST"));
            offsets21.Add(new TimeZoneOffset(3600, "CET"));

            var threshold21 = new TimeZoneThreshold(4536270000L, offsets21);

            localThresholds.Add(threshold21);

            var offsets22 = new List<ITimeZoneOffset>();

            offsets22.Add(new TimeZoneOffset(3600, "CET"));

            var threshold22 = new TimeZoneThreshold(4551994800L, offsets22);

            localThresholds.Add(threshold22);

            var offsets23 = new List<ITimeZoneOffset>();

            offsets23.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold23 = new TimeZoneThreshold(4567716000L, offsets23);

            localThresholds.Add(threshold23);

            var offsets24 = new List<ITimeZoneOffset>();

            offsets24.Add(new TimeZoneOffset(7200, "CEST"));
            offsets24.Add(new TimeZoneOffset(3600, "CET"));

            var threshold24 = new TimeZoneThreshold(4567719600L, offsets24);

            localThresholds.Add(threshold24);

            var offsets25 = new List<ITimeZoneOffset>();

            offsets25.Add(new TimeZoneOffset(3600, "CET"));

            var threshold25 = new TimeZoneThreshold(4583444400L, offsets25);

            localThresholds.Add(threshold25);

            var offsets26 = new List<ITimeZoneOffset>();

            offsets26.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold26 = new TimeZoneThreshold(4599165600L, offsets26);

            localThresholds.Add(threshold26);

            var offsets27 = new List<ITimeZoneOffset>();

            offsets27.Add(new TimeZoneOffset(7200, "CEST"));
            offsets27.Add(new TimeZoneOffset(3600, "CET"));

            var threshold27 = new TimeZoneThreshold(4599169200L, offsets27);

            localThresholds.Add(threshold27);

            var offsets28 = new List<ITimeZoneOffset>();

            offsets28.Add(new TimeZoneOffset(3600, "CET"));

            var threshold28 = new TimeZoneThreshold(4614894000L, offsets28);

            localThresholds.Add(threshold28);

            var offsets29 = new List<ITimeZoneOffset>();

            offsets29.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold29 = new TimeZoneThreshold(4630615200L, offsets29);

            localThresholds.Add(threshold29);

            var offsets30 = new List<ITimeZoneOffset>();

            offsets30.Add(new TimeZoneOffset(7200, "CEST"));
            offsets30.Add(new TimeZoneOffset(3600, "CET"));

            var threshold30 = new TimeZoneThreshold(4630618800L, offsets30);

            localThresholds.Add(threshold30);

            var offsets31 = new List<ITimeZoneOffset>();

            offsets31.Add(new TimeZoneOffset(3600, "CET"));

            var threshold31 = new TimeZoneThreshold(4646343600L, offsets31);

            localThresholds.Add(threshold31);

            var offsets32 = new List<ITimeZoneOffset>();

            offsets32.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold32 = new TimeZoneThreshold(4662064800L, offsets32);

            localThresholds.Add(threshold32);

            var offsets33 = new List<ITimeZoneOffset>();

            offsets33.Add(new TimeZoneOffset(7200, "CEST"));
            offsets33.Add(new TimeZoneOffset(3600, "CET"));

            var threshold33 = new TimeZoneThreshold(4662068400L, offsets33);

            localThresholds.Add(threshold33);

            var offsets34 = new List<ITimeZoneOffset>();

            offsets34.Add(new TimeZoneOffset(3600, "CET"));

            var threshold34 = new TimeZoneThreshold(4677793200L, offsets34);

            localThresholds.Add(threshold34);

            var offsets35 = new List<ITimeZoneOffset>();

            offsets35.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold35 = new TimeZoneThreshold(4693514400L, offsets35);

            localThresholds.Add(threshold35);

            var offsets36 = new List<ITimeZoneOffset>();

            offsets36.Add(new TimeZoneOffset(7200, "CEST"));
            offsets36.Add(new TimeZoneOffset(3600, "CET"));

            var threshold36 = new TimeZoneThreshold(4693518000L, offsets36);

            localThresholds.Add(threshold36);

            var offsets37 = new List<ITimeZoneOffset>();

            offsets37.Add(new TimeZoneOffset(3600, "CET"));

            var threshold37 = new TimeZoneThreshold(4709242800L, offsets37);

            localThresholds.Add(threshold37);

            var offsets38 = new List<ITimeZoneOffset>();

            offsets38.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold38 = new TimeZoneThreshold(4725568800L, offsets38);

            localThresholds.Add(threshold38);

            var offsets39 = new List<ITimeZoneOffset>();

            offsets39.Add(new TimeZoneOffset(7200, "CEST"));
            offsets39.Add(new TimeZoneOffset(3600, "CET"));

            var threshold39 = new TimeZoneThreshold(4725572400L, offsets39);

            localThresholds.Add(threshold39);

            var offsets40 = new List<ITimeZoneOffset>();

            offsets40.Add(new TimeZoneOffset(3600, "CET"));

            var threshold40 = new TimeZoneThreshold(4741297200L, offsets40);

            localThresholds.Add(threshold40);

            var offsets41 = new List<ITimeZoneOffset>();

            offsets41.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold41 = new TimeZoneThreshold(4757018400L, offsets41);

            localThresholds.Add(threshold41);

            var offsets42 = new List<ITimeZoneOffset>();

            offsets42.Add(new TimeZoneOffset(7200, "CEST"));
            offsets42.Add(new TimeZoneOffset(3600, "CET"));

            var threshold42 = new TimeZoneThreshold(4757022000L, offsets42);

            localThresholds.Add(threshold42);

            var offsets43 = new List<ITimeZoneOffset>();

            offsets43.Add(new TimeZoneOffset(3600, "CET"));

            var threshold43 = new TimeZoneThreshold(4772746800L, offsets43);

            localThresholds.Add(threshold43);

            var offsets44 = new List<ITimeZoneOffset>();

            offsets44.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold44 = new TimeZoneThreshold(4788468000L, offsets44);

            localThresholds.Add(threshold44);

            var offsets45 = new List<ITimeZoneOffset>();

            offsets45.Add(new TimeZoneOffset(7200, "CEST"));
            offsets45.Add(new TimeZoneOffset(3600, "CET"));

            var threshold45 = new TimeZoneThreshold(4788471600L, offsets45);

            localThresholds.Add(threshold45);

            var offsets46 = new List<ITimeZoneOffset>();

            offsets46.Add(new TimeZoneOffset(3600, "CET"));

            var threshold46 = new TimeZoneThreshold(4804196400L, offsets46);

            localThresholds.Add(threshold46);

            var offsets47 = new List<ITimeZoneOffset>();

            offsets47.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold47 = new TimeZoneThreshold(4819917600L, offsets47);

            localThresholds.Add(threshold47);

            var offsets48 = new List<ITimeZoneOffset>();

            offsets48.Add(new TimeZoneOffset(7200, "CEST"));
            offsets48.Add(new TimeZoneOffset(3600, "CET"));

            var threshold48 = new TimeZoneThreshold(4819921200L, offsets48);

            localThresholds.Add(threshold48);

            var offsets49 = new List<ITimeZoneOffset>();

            offsets49.Add(new TimeZoneOffset(3600, "CET"));

            var threshold49 = new TimeZoneThreshold(4835646000L, offsets49);

            localThresholds.Add(threshold49);

            var offsets50 = new List<ITimeZoneOffset>();

            offsets50.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold50 = new TimeZoneThreshold(4851367200L, offsets50);

            localThresholds.Add(threshold50);

            var offsets51 = new List<ITimeZoneOffset>();

            offsets51.Add(new TimeZoneOffset(7200, "CEST"));
            offsets51.Add(new TimeZoneOffset(3600, "CET"));

            var threshold51 = new TimeZoneThreshold(4851370800L, offsets51);

            localThresholds.Add(threshold51);

            var offsets52 = new List<ITimeZoneOffset>();

            offsets52.Add(new TimeZoneOffset(3600, "CET"));

            var threshold52 = new TimeZoneThreshold(4867095600L, offsets52);

            localThresholds.Add(threshold52);

            var offsets53 = new List<ITimeZoneOffset>();

            offsets53.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold53 = new TimeZoneThreshold(4882816800L, offsets53);

            localThresholds.Add(threshold53);

            var offsets54 = new List<ITimeZoneOffset>();

            offsets54.Add(new TimeZoneOffset(7200, "CEST"));
            offsets54.Add(new TimeZoneOffset(3600, "CET"));

            var threshold54 = new TimeZoneThreshold(4882820400L, offsets54);

            localThresholds.Add(threshold54);

            var offsets55 = new List<ITimeZoneOffset>();

            offsets55.Add(new TimeZoneOffset(3600, "CET"));

            var threshold55 = new TimeZoneThreshold(4899150000L, offsets55);

            localThresholds.Add(threshold55);

            var offsets56 = new List<ITimeZoneOffset>();

            offsets56.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold56 = new TimeZoneThreshold(4917290400L, offsets56);

            localThresholds.Add(threshold56);

            var offsets57 = new List<ITimeZoneOffset>();

            offsets57.Add(new TimeZoneOffset(7200, "CEST"));
            offsets57.Add(new TimeZoneOffset(3600, "CET"));

            var threshold57 = new TimeZoneThreshold(4917294000L, offsets57);

            localThresholds.Add(threshold57);

            var offsets58 = new List<ITimeZoneOffset>();

            offsets58.Add(new TimeZoneOffset(3600, "CET"));

            var threshold58 = new TimeZoneThreshold(4930599600L, offsets58);

            localThresholds.Add(threshold58);

            var offsets59 = new List<ITimeZoneOffset>();

            offsets59.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold59 = new TimeZoneThreshold(4948740000L, offsets59);

            localThresholds.Add(threshold59);

            var offsets60 = new List<ITimeZoneOffset>();

            offsets60.Add(new TimeZoneOffset(7200, "CEST"));
            offsets60.Add(new TimeZoneOffset(3600, "CET"));

            var threshold60 = new TimeZoneThreshold(4948743600L, offsets60);

            localThresholds.Add(threshold60);

            var offsets61 = new List<ITimeZoneOffset>();

            offsets61.Add(new TimeZoneOffset(3600, "CET"));

            var threshold61 = new TimeZoneThreshold(4962049200L, offsets61);

            localThresholds.Add(threshold61);

            var offsets62 = new List<ITimeZoneOffset>();

            offsets62.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold62 = new TimeZoneThreshold(4980189600L, offsets62);

            localThresholds.Add(threshold62);

            var offsets63 = new List<ITimeZoneOffset>();

            offsets63.Add(new TimeZoneOffset(7200, "CEST"));
            offsets63.Add(new TimeZoneOffset(3600, "CET"));

            var threshold63 = new TimeZoneThreshold(4980193200L, offsets63);

            localThresholds.Add(threshold63);

            var offsets64 = new List<ITimeZoneOffset>();

            offsets64.Add(new TimeZoneOffset(3600, "CET"));

            var threshold64 = new TimeZoneThreshold(4993498800L, offsets64);

            localThresholds.Add(threshold64);

            var offsets65 = new List<ITimeZoneOffset>();

            offsets65.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold65 = new TimeZoneThreshold(5012244000L, offsets65);

            localThresholds.Add(threshold65);

            var offsets66 = new List<ITimeZoneOffset>();

            offsets66.Add(new TimeZoneOffset(7200, "CEST"));
            offsets66.Add(new TimeZoneOffset(3600, "CET"));

            var threshold66 = new TimeZoneThreshold(5012247600L, offsets66);

            localThresholds.Add(threshold66);

            var offsets67 = new List<ITimeZoneOffset>();

            offsets67.Add(new TimeZoneOffset(3600, "CET"));

            var threshold67 = new TimeZoneThreshold(5024948400L, offsets67);

            localThresholds.Add(threshold67);

            var offsets68 = new List<ITimeZoneOffset>();

            offsets68.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold68 = new TimeZoneThreshold(5043693600L, offsets68);

            localThresholds.Add(threshold68);

            var offsets69 = new List<ITimeZoneOffset>();

            offsets69.Add(new TimeZoneOffset(7200, "CEST"));
            offsets69.Add(new TimeZoneOffset(3600, "CET"));

            var threshold69 = new TimeZoneThreshold(5043697200L, offsets69);

            localThresholds.Add(threshold69);

            var offsets70 = new List<ITimeZoneOffset>();

            offsets70.Add(new TimeZoneOffset(3600, "CET"));

            var threshold70 = new TimeZoneThreshold(5056398000L, offsets70);

            localThresholds.Add(threshold70);

            var offsets71 = new List<ITimeZoneOffset>();

            offsets71.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold71 = new TimeZoneThreshold(5075143200L, offsets71);

            localThresholds.Add(threshold71);

            var offsets72 = new List<ITimeZoneOffset>();

            offsets72.Add(new TimeZoneOffset(7200, "CEST"));
            offsets72.Add(new TimeZoneOffset(3600, "CET"));

            var threshold72 = new TimeZoneThreshold(5075146800L, offsets72);

            localThresholds.Add(threshold72);

            var offsets73 = new List<ITimeZoneOffset>();

            offsets73.Add(new TimeZoneOffset(3600, "CET"));

            var threshold73 = new TimeZoneThreshold(5088452400L, offsets73);

            localThresholds.Add(threshold73);

            var offsets74 = new List<ITimeZoneOffset>();

            offsets74.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold74 = new TimeZoneThreshold(5106592800L, offsets74);

            localThresholds.Add(threshold74);

            var offsets75 = new List<ITimeZoneOffset>();

            offsets75.Add(new TimeZoneOffset(7200, "CEST"));
            offsets75.Add(new TimeZoneOffset(3600, "CET"));

            var threshold75 = new TimeZoneThreshold(5106596400L, offsets75);

            localThresholds.Add(threshold75);

            var offsets76 = new List<ITimeZoneOffset>();

            offsets76.Add(new TimeZoneOffset(3600, "CET"));

            var threshold76 = new TimeZoneThreshold(5119902000L, offsets76);

            localThresholds.Add(threshold76);

            var offsets77 = new List<ITimeZoneOffset>();

            offsets77.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold77 = new TimeZoneThreshold(5138042400L, offsets77);

            localThresholds.Add(threshold77);

            var offsets78 = new List<ITimeZoneOffset>();

            offsets78.Add(new TimeZoneOffset(7200, "CEST"));
            offsets78.Add(new TimeZoneOffset(3600, "CET"));

            var threshold78 = new TimeZoneThreshold(5138046000L, offsets78);

            localThresholds.Add(threshold78);

            var offsets79 = new List<ITimeZoneOffset>();

            offsets79.Add(new TimeZoneOffset(3600, "CET"));

            var threshold79 = new TimeZoneThreshold(5151351600L, offsets79);

            localThresholds.Add(threshold79);

            var offsets80 = new List<ITimeZoneOffset>();

            offsets80.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold80 = new TimeZoneThreshold(5170096800L, offsets80);

            localThresholds.Add(threshold80);

            var offsets81 = new List<ITimeZoneOffset>();

            offsets81.Add(new TimeZoneOffset(7200, "CEST"));
            offsets81.Add(new TimeZoneOffset(3600, "CET"));

            var threshold81 = new TimeZoneThreshold(5170100400L, offsets81);

            localThresholds.Add(threshold81);

            var offsets82 = new List<ITimeZoneOffset>();

            offsets82.Add(new TimeZoneOffset(3600, "CET"));

            var threshold82 = new TimeZoneThreshold(5182801200L, offsets82);

            localThresholds.Add(threshold82);

            var offsets83 = new List<ITimeZoneOffset>();

            offsets83.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold83 = new TimeZoneThreshold(5201546400L, offsets83);

            localThresholds.Add(threshold83);

            var offsets84 = new List<ITimeZoneOffset>();

            offsets84.Add(new TimeZoneOffset(7200, "CEST"));
            offsets84.Add(new TimeZoneOffset(3600, "CET"));

            var threshold84 = new TimeZoneThreshold(5201550000L, offsets84);

            localThresholds.Add(threshold84);

            var offsets85 = new List<ITimeZoneOffset>();

            offsets85.Add(new TimeZoneOffset(3600, "CET"));

            var threshold85 = new TimeZoneThreshold(5214250800L, offsets85);

            localThresholds.Add(threshold85);

            var offsets86 = new List<ITimeZoneOffset>();

            offsets86.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold86 = new TimeZoneThreshold(5232996000L, offsets86);

            localThresholds.Add(threshold86);

            var offsets87 = new List<ITimeZoneOffset>();

            offsets87.Add(new TimeZoneOffset(7200, "CEST"));
            offsets87.Add(new TimeZoneOffset(3600, "CET"));

            // 5232999600 is UTC threshold59 (5232992400) plus 7200, closing the repeated hour that
            // began at 5232996000. As ticks it is 632976876000000000, the upper bound of a
            // LocalToUtc branch that covers only that hour.
            var threshold87 = new TimeZoneThreshold(5232999600L, offsets87);

            localThresholds.Add(threshold87);

            var offsets88 = new List<ITimeZoneOffset>();

            offsets88.Add(new TimeZoneOffset(3600, "CET"));

            var threshold88 = new TimeZoneThreshold(5245700400L, offsets88);

            localThresholds.Add(threshold88);

            var offsets89 = new List<ITimeZoneOffset>();

            offsets89.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold89 = new TimeZoneThreshold(5264445600L, offsets89);

            localThresholds.Add(threshold89);

            var offsets90 = new List<ITimeZoneOffset>();

            offsets90.Add(new TimeZoneOffset(7200, "CEST"));
            offsets90.Add(new TimeZoneOffset(3600, "CET"));

            var threshold90 = new TimeZoneThreshold(5264449200L, offsets90);

            localThresholds.Add(threshold90);

            var offsets91 = new List<ITimeZoneOffset>();

            offsets91.Add(new TimeZoneOffset(3600, "CET"));

            var threshold91 = new TimeZoneThreshold(5277754800L, offsets91);

            localThresholds.Add(threshold91);

            var offsets92 = new List<ITimeZoneOffset>();

            offsets92.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold92 = new TimeZoneThreshold(5295895200L, offsets92);

            localThresholds.Add(threshold92);

            var offsets93 = new List<ITimeZoneOffset>();

            offsets93.Add(new TimeZoneOffset(7200, "CEST"));
            offsets93.Add(new TimeZoneOffset(3600, "CET"));

            var threshold93 = new TimeZoneThreshold(5295898800L, offsets93);

            localThresholds.Add(threshold93);

            var offsets94 = new List<ITimeZoneOffset>();

            offsets94.Add(new TimeZoneOffset(3600, "CET"));

            var threshold94 = new TimeZoneThreshold(5309204400L, offsets94);

            localThresholds.Add(threshold94);

            var offsets95 = new List<ITimeZoneOffset>();

            offsets95.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold95 = new TimeZoneThreshold(5327344800L, offsets95);

            localThresholds.Add(threshold95);

            var offsets96 = new List<ITimeZoneOffset>();

            offsets96.Add(new TimeZoneOffset(7200, "CEST"));
            offsets96.Add(new TimeZoneOffset(3600, "CET"));

            var threshold96 = new TimeZoneThreshold(5327348400L, offsets96);

            localThresholds.Add(threshold96);

            var offsets97 = new List<ITimeZoneOffset>();

            offsets97.Add(new TimeZoneOffset(3600, "CET"));

            var threshold97 = new TimeZoneThreshold(5340654000L, offsets97);

            localThresholds.Add(threshold97);

            var offsets98 = new List<ITimeZoneOffset>();

            offsets98.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold98 = new TimeZoneThreshold(5359399200L, offsets98);

            localThresholds.Add(threshold98);

            var offsets99 = new List<ITimeZoneOffset>();

            offsets99.Add(new TimeZoneOffset(7200, "CEST"));
            offsets99.Add(new TimeZoneOffset(3600, "CET"));

            var threshold99 = new TimeZoneThreshold(5359402800L, offsets99);

            localThresholds.Add(threshold99);

            var offsets100 = new List<ITimeZoneOffset>();

            offsets100.Add(new TimeZoneOffset(3600, "CET"));

            var threshold100 = new TimeZoneThreshold(5372103600L, offsets100);

            localThresholds.Add(threshold100);

            var offsets101 = new List<ITimeZoneOffset>();

            offsets101.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold101 = new TimeZoneThreshold(5390848800L, offsets101);

            localThresholds.Add(threshold101);

            var offsets102 = new List<ITimeZoneOffset>();

            offsets102.Add(new TimeZoneOffset(7200, "CEST"));
            offsets102.Add(new TimeZoneOffset(3600, "CET"));

            var threshold102 = new TimeZoneThreshold(5390852400L, offsets102);

            localThresholds.Add(threshold102);

            var offsets103 = new List<ITimeZoneOffset>();

            offsets103.Add(new TimeZoneOffset(3600, "CET"));

            var threshold103 = new TimeZoneThreshold(5403553200L, offsets103);

            localThresholds.Add(threshold103);

            var offsets104 = new List<ITimeZoneOffset>();

            offsets104.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold104 = new TimeZoneThreshold(5422298400L, offsets104);

            localThresholds.Add(threshold104);

            var offsets105 = new List<ITimeZoneOffset>();

            offsets105.Add(new TimeZoneOffset(7200, "CEST"));
            offsets105.Add(new TimeZoneOffset(3600, "CET"));

            var threshold105 = new TimeZoneThreshold(5422302000L, offsets105);

            localThresholds.Add(threshold105);

            var offsets106 = new List<ITimeZoneOffset>();

            offsets106.Add(new TimeZoneOffset(3600, "CET"));

            var threshold106 = new TimeZoneThreshold(5435607600L, offsets106);

            localThresholds.Add(threshold106);

            var offsets107 = new List<ITimeZoneOffset>();

            offsets107.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold107 = new TimeZoneThreshold(5453748000L, offsets107);

            localThresholds.Add(threshold107);

            var offsets108 = new List<ITimeZoneOffset>();

            offsets108.Add(new TimeZoneOffset(7200, "CEST"));
            offsets108.Add(new TimeZoneOffset(3600, "CET"));

            var threshold108 = new TimeZoneThreshold(5453751600L, offsets108);

            localThresholds.Add(threshold108);

            var offsets109 = new List<ITimeZoneOffset>();

            offsets109.Add(new TimeZoneOffset(3600, "CET"));

            var threshold109 = new TimeZoneThreshold(5467057200L, offsets109);

            localThresholds.Add(threshold109);

            var offsets110 = new List<ITimeZoneOffset>();

            offsets110.Add(new TimeZoneOffset(7200, "CEST"));

            // 5485197600 becomes tick 635498856000000000, where LocalToUtc's second outer test
            // ends. The repeated hour that follows, entry 111, falls to the first branch of the
            // next range.
            var threshold110 = new TimeZoneThreshold(5485197600L, offsets110);

            localThresholds.Add(threshold110);

            var offsets111 = new List<ITimeZoneOffset>();

            offsets111.Add(new TimeZoneOffset(7200, "CEST"));
            offsets111.Add(new TimeZoneOffset(3600, "CET"));

            var threshold111 = new TimeZoneThreshold(5485201200L, offsets111);

            localThresholds.Add(threshold111);

            var offsets112 = new List<ITimeZoneOffset>();

            offsets112.Add(new TimeZoneOffset(3600, "CET"));

            var threshold112 = new TimeZoneThreshold(5498506800L, offsets112);

            localThresholds.Add(threshold112);

            var offsets113 = new List<ITimeZoneOffset>();

            offsets113.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold113 = new TimeZoneThreshold(5516647200L, offsets113);

            localThresholds.Add(threshold113);

            var offsets114 = new List<ITimeZoneOffset>();

            offsets114.Add(new TimeZoneOffset(7200, "CEST"));
            offsets114.Add(new TimeZoneOffset(3600, "CET"));

            var threshold114 = new TimeZoneThreshold(5516650800L, offsets114);

            localThresholds.Add(threshold114);

            var offsets115 = new List<ITimeZoneOffset>();

            offsets115.Add(new TimeZoneOffset(3600, "CET"));

            var threshold115 = new TimeZoneThreshold(5529956400L, offsets115);

            localThresholds.Add(threshold115);

            var offsets116 = new List<ITimeZoneOffset>();

            offsets116.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold116 = new TimeZoneThreshold(5548701600L, offsets116);

            localThresholds.Add(threshold116);

            var offsets117 = new List<ITimeZoneOffset>();

            offsets117.Add(new TimeZoneOffset(7200, "CEST"));
            offsets117.Add(new TimeZoneOffset(3600, "CET"));

            var threshold117 = new TimeZoneThreshold(5548705200L, offsets117);

            localThresholds.Add(threshold117);

            var offsets118 = new List<ITimeZoneOffset>();

            offsets118.Add(new TimeZoneOffset(3600, "CET"));

            var threshold118 = new TimeZoneThreshold(5561406000L, offsets118);

            localThresholds.Add(threshold118);

            var offsets119 = new List<ITimeZoneOffset>();

            offsets119.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold119 = new TimeZoneThreshold(5580151200L, offsets119);

            localThresholds.Add(threshold119);

            var offsets120 = new List<ITimeZoneOffset>();

            offsets120.Add(new TimeZoneOffset(7200, "CEST"));
            offsets120.Add(new TimeZoneOffset(3600, "CET"));

            var threshold120 = new TimeZoneThreshold(5580154800L, offsets120);

            localThresholds.Add(threshold120);

            var offsets121 = new List<ITimeZoneOffset>();

            offsets121.Add(new TimeZoneOffset(3600, "CET"));

            var threshold121 = new TimeZoneThreshold(5592855600L, offsets121);

            localThresholds.Add(threshold121);

            var offsets122 = new List<ITimeZoneOffset>();

            offsets122.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold122 = new TimeZoneThreshold(5611600800L, offsets122);

            localThresholds.Add(threshold122);

            var offsets123 = new List<ITimeZoneOffset>();

            offsets123.Add(new TimeZoneOffset(7200, "CEST"));
            offsets123.Add(new TimeZoneOffset(3600, "CET"));

            var threshold123 = new TimeZoneThreshold(5611604400L, offsets123);

            localThresholds.Add(threshold123);

            var offsets124 = new List<ITimeZoneOffset>();

            offsets124.Add(new TimeZoneOffset(3600, "CET"));

            var threshold124 = new TimeZoneThreshold(5624910000L, offsets124);

            localThresholds.Add(threshold124);

            var offsets125 = new List<ITimeZoneOffset>();

            offsets125.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold125 = new TimeZoneThreshold(5643050400L, offsets125);

            localThresholds.Add(threshold125);

            var offsets126 = new List<ITimeZoneOffset>();

            offsets126.Add(new TimeZoneOffset(7200, "CEST"));
            offsets126.Add(new TimeZoneOffset(3600, "CET"));

            var threshold126 = new TimeZoneThreshold(5643054000L, offsets126);

            localThresholds.Add(threshold126);

            var offsets127 = new List<ITimeZoneOffset>();

            offsets127.Add(new TimeZoneOffset(3600, "CET"));

            var threshold127 = new TimeZoneThreshold(5656359600L, offsets127);

            localThresholds.Add(threshold127);

            var offsets128 = new List<ITimeZoneOffset>();

            offsets128.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold128 = new TimeZoneThreshold(5674500000L, offsets128);

            localThresholds.Add(threshold128);

            var offsets129 = new List<ITimeZoneOffset>();

            offsets129.Add(new TimeZoneOffset(7200, "CEST"));
            offsets129.Add(new TimeZoneOffset(3600, "CET"));

            var threshold129 = new TimeZoneThreshold(5674503600L, offsets129);

            localThresholds.Add(threshold129);

            var offsets130 = new List<ITimeZoneOffset>();

            offsets130.Add(new TimeZoneOffset(3600, "CET"));

            var threshold130 = new TimeZoneThreshold(5687809200L, offsets130);

            localThresholds.Add(threshold130);

            var offsets131 = new List<ITimeZoneOffset>();

            offsets131.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold131 = new TimeZoneThreshold(5706554400L, offsets131);

            localThresholds.Add(threshold131);

            var offsets132 = new List<ITimeZoneOffset>();

            offsets132.Add(new TimeZoneOffset(7200, "CEST"));
            offsets132.Add(new TimeZoneOffset(3600, "CET"));

            var threshold132 = new TimeZoneThreshold(5706558000L, offsets132);

            localThresholds.Add(threshold132);

            var offsets133 = new List<ITimeZoneOffset>();

            offsets133.Add(new TimeZoneOffset(3600, "CET"));

            var threshold133 = new TimeZoneThreshold(5719258800L, offsets133);

            localThresholds.Add(threshold133);

            var offsets134 = new List<ITimeZoneOffset>();

            offsets134.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold134 = new TimeZoneThreshold(5738004000L, offsets134);

            localThresholds.Add(threshold134);

            var offsets135 = new List<ITimeZoneOffset>();

            offsets135.Add(new TimeZoneOffset(7200, "CEST"));
            offsets135.Add(new TimeZoneOffset(3600, "CET"));

            var threshold135 = new TimeZoneThreshold(5738007600L, offsets135);

            localThresholds.Add(threshold135);

            var offsets136 = new List<ITimeZoneOffset>();

            offsets136.Add(new TimeZoneOffset(3600, "CET"));

            var threshold136 = new TimeZoneThreshold(5750708400L, offsets136);

            localThresholds.Add(threshold136);

            var offsets137 = new List<ITimeZoneOffset>();

            offsets137.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold137 = new TimeZoneThreshold(5769453600L, offsets137);

            localThresholds.Add(threshold137);

            var offsets138 = new List<ITimeZoneOffset>();

            offsets138.Add(new TimeZoneOffset(7200, "CEST"));
            offsets138.Add(new TimeZoneOffset(3600, "CET"));

            var threshold138 = new TimeZoneThreshold(5769457200L, offsets138);

            localThresholds.Add(threshold138);

            var offsets139 = new List<ITimeZoneOffset>();

            offsets139.Add(new TimeZoneOffset(3600, "CET"));

            var threshold139 = new TimeZoneThreshold(5782762800L, offsets139);

            localThresholds.Add(threshold139);

            var offsets140 = new List<ITimeZoneOffset>();

            offsets140.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold140 = new TimeZoneThreshold(5800903200L, offsets140);

            localThresholds.Add(threshold140);

            var offsets141 = new List<ITimeZoneOffset>();

            offsets141.Add(new TimeZoneOffset(7200, "CEST"));
            offsets141.Add(new TimeZoneOffset(3600, "CET"));

            var threshold141 = new TimeZoneThreshold(5800906800L, offsets141);

            localThresholds.Add(threshold141);

            var offsets142 = new List<ITimeZoneOffset>();

            offsets142.Add(new TimeZoneOffset(3600, "CET"));

            var threshold142 = new TimeZoneThreshold(5814212400L, offsets142);

            localThresholds.Add(threshold142);

            var offsets143 = new List<ITimeZoneOffset>();

            offsets143.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold143 = new TimeZoneThreshold(5832352800L, offsets143);

            localThresholds.Add(threshold143);

            var offsets144 = new List<ITimeZoneOffset>();

            offsets144.Add(new TimeZoneOffset(7200, "CEST"));
            offsets144.Add(new TimeZoneOffset(3600, "CET"));

            var threshold144 = new TimeZoneThreshold(5832356400L, offsets144);

            localThresholds.Add(threshold144);

            var offsets145 = new List<ITimeZoneOffset>();

            offsets145.Add(new TimeZoneOffset(3600, "CET"));

            var threshold145 = new TimeZoneThreshold(5845662000L, offsets145);

            localThresholds.Add(threshold145);

            var offsets146 = new List<ITimeZoneOffset>();

            offsets146.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold146 = new TimeZoneThreshold(5863802400L, offsets146);

            localThresholds.Add(threshold146);

            var offsets147 = new List<ITimeZoneOffset>();

            offsets147.Add(new TimeZoneOffset(7200, "CEST"));
            offsets147.Add(new TimeZoneOffset(3600, "CET"));

            var threshold147 = new TimeZoneThreshold(5863806000L, offsets147);

            localThresholds.Add(threshold147);

            var offsets148 = new List<ITimeZoneOffset>();

            offsets148.Add(new TimeZoneOffset(3600, "CET"));

            var threshold148 = new TimeZoneThreshold(5877111600L, offsets148);

            localThresholds.Add(threshold148);

            var offsets149 = new List<ITimeZoneOffset>();

            offsets149.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold149 = new TimeZoneThreshold(5895856800L, offsets149);

            localThresholds.Add(threshold149);

            var offsets150 = new List<ITimeZoneOffset>();

            offsets150.Add(new TimeZoneOffset(7200, "CEST"));
            offsets150.Add(new TimeZoneOffset(3600, "CET"));

            var threshold150 = new TimeZoneThreshold(5895860400L, offsets150);

            localThresholds.Add(threshold150);

            var offsets151 = new List<ITimeZoneOffset>();

            offsets151.Add(new TimeZoneOffset(3600, "CET"));

            var threshold151 = new TimeZoneThreshold(5908561200L, offsets151);

            localThresholds.Add(threshold151);

            var offsets152 = new List<ITimeZoneOffset>();

            offsets152.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold152 = new TimeZoneThreshold(5927306400L, offsets152);

            localThresholds.Add(threshold152);

            var offsets153 = new List<ITimeZoneOffset>();

            offsets153.Add(new TimeZoneOffset(7200, "CEST"));
            offsets153.Add(new TimeZoneOffset(3600, "CET"));

            var threshold153 = new TimeZoneThreshold(5927310000L, offsets153);

            localThresholds.Add(threshold153);

            var offsets154 = new List<ITimeZoneOffset>();

            offsets154.Add(new TimeZoneOffset(3600, "CET"));

            var threshold154 = new TimeZoneThreshold(5940010800L, offsets154);

            localThresholds.Add(threshold154);

            var offsets155 = new List<ITimeZoneOffset>();

            offsets155.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold155 = new TimeZoneThreshold(5958756000L, offsets155);

            localThresholds.Add(threshold155);

            var offsets156 = new List<ITimeZoneOffset>();

            offsets156.Add(new TimeZoneOffset(7200, "CEST"));
            offsets156.Add(new TimeZoneOffset(3600, "CET"));

            var threshold156 = new TimeZoneThreshold(5958759600L, offsets156);

            localThresholds.Add(threshold156);

            var offsets157 = new List<ITimeZoneOffset>();

            offsets157.Add(new TimeZoneOffset(3600, "CET"));

            var threshold157 = new TimeZoneThreshold(5972065200L, offsets157);

            localThresholds.Add(threshold157);

            var offsets158 = new List<ITimeZoneOffset>();

            offsets158.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold158 = new TimeZoneThreshold(5990205600L, offsets158);

            localThresholds.Add(threshold158);

            var offsets159 = new List<ITimeZoneOffset>();

            offsets159.Add(new TimeZoneOffset(7200, "CEST"));
            offsets159.Add(new TimeZoneOffset(3600, "CET"));

            var threshold159 = new TimeZoneThreshold(5990209200L, offsets159);

            localThresholds.Add(threshold159);

            var offsets160 = new List<ITimeZoneOffset>();

            offsets160.Add(new TimeZoneOffset(3600, "CET"));

            var threshold160 = new TimeZoneThreshold(6003514800L, offsets160);

            localThresholds.Add(threshold160);

            var offsets161 = new List<ITimeZoneOffset>();

            offsets161.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold161 = new TimeZoneThreshold(6021655200L, offsets161);

            localThresholds.Add(threshold161);

            var offsets162 = new List<ITimeZoneOffset>();

            offsets162.Add(new TimeZoneOffset(7200, "CEST"));
            offsets162.Add(new TimeZoneOffset(3600, "CET"));

            var threshold162 = new TimeZoneThreshold(6021658800L, offsets162);

            localThresholds.Add(threshold162);

            var offsets163 = new List<ITimeZoneOffset>();

            offsets163.Add(new TimeZoneOffset(3600, "CET"));

            var threshold163 = new TimeZoneThreshold(6034964400L, offsets163);

            localThresholds.Add(threshold163);

            var offsets164 = new List<ITimeZoneOffset>();

            offsets164.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold164 = new TimeZoneThreshold(6053709600L, offsets164);

            localThresholds.Add(threshold164);

            var offsets165 = new List<ITimeZoneOffset>();

            offsets165.Add(new TimeZoneOffset(7200, "CEST"));
            offsets165.Add(new TimeZoneOffset(3600, "CET"));

            var threshold165 = new TimeZoneThreshold(6053713200L, offsets165);

            localThresholds.Add(threshold165);

            var offsets166 = new List<ITimeZoneOffset>();

            offsets166.Add(new TimeZoneOffset(3600, "CET"));

            var threshold166 = new TimeZoneThreshold(6066414000L, offsets166);

            localThresholds.Add(threshold166);

            var offsets167 = new List<ITimeZoneOffset>();

            offsets167.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold167 = new TimeZoneThreshold(6085159200L, offsets167);

            localThresholds.Add(threshold167);

            var offsets168 = new List<ITimeZoneOffset>();

            offsets168.Add(new TimeZoneOffset(7200, "CEST"));
            offsets168.Add(new TimeZoneOffset(3600, "CET"));

            var threshold168 = new TimeZoneThreshold(6085162800L, offsets168);

            localThresholds.Add(threshold168);

            var offsets169 = new List<ITimeZoneOffset>();

            offsets169.Add(new TimeZoneOffset(3600, "CET"));

            var threshold169 = new TimeZoneThreshold(6097863600L, offsets169);

            localThresholds.Add(threshold169);

            var offsets170 = new List<ITimeZoneOffset>();

            offsets170.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold170 = new TimeZoneThreshold(6116608800L, offsets170);

            localThresholds.Add(threshold170);

            var offsets171 = new List<ITimeZoneOffset>();

            offsets171.Add(new TimeZoneOffset(7200, "CEST"));
            offsets171.Add(new TimeZoneOffset(3600, "CET"));

            var threshold171 = new TimeZoneThreshold(6116612400L, offsets171);

            localThresholds.Add(threshold171);

            var offsets172 = new List<ITimeZoneOffset>();

            offsets172.Add(new TimeZoneOffset(3600, "CET"));

            var threshold172 = new TimeZoneThreshold(6129313200L, offsets172);

            localThresholds.Add(threshold172);

            var offsets173 = new List<ITimeZoneOffset>();

            offsets173.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold173 = new TimeZoneThreshold(6148058400L, offsets173);

            localThresholds.Add(threshold173);

            var offsets174 = new List<ITimeZoneOffset>();

            offsets174.Add(new TimeZoneOffset(7200, "CEST"));
            offsets174.Add(new TimeZoneOffset(3600, "CET"));

            var threshold174 = new TimeZoneThreshold(6148062000L, offsets174);

            localThresholds.Add(threshold174);

            var offsets175 = new List<ITimeZoneOffset>();

            offsets175.Add(new TimeZoneOffset(3600, "CET"));

            var threshold175 = new TimeZoneThreshold(6161367600L, offsets175);

            localThresholds.Add(threshold175);

            var offsets176 = new List<ITimeZoneOffset>();

            offsets176.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold176 = new TimeZoneThreshold(6179508000L, offsets176);

            localThresholds.Add(threshold176);

            var offsets177 = new List<ITimeZoneOffset>();

            offsets177.Add(new TimeZoneOffset(7200, "CEST"));
            offsets177.Add(new TimeZoneOffset(3600, "CET"));

            var threshold177 = new TimeZoneThreshold(6179511600L, offsets177);

            localThresholds.Add(threshold177);

            var offsets178 = new List<ITimeZoneOffset>();

            offsets178.Add(new TimeZoneOffset(3600, "CET"));

            var threshold178 = new TimeZoneThreshold(6192817200L, offsets178);

            localThresholds.Add(threshold178);

            var offsets179 = new List<ITimeZoneOffset>();

            offsets179.Add(new TimeZoneOffset(7200, "CEST"));

            var threshold179 = new TimeZoneThreshold(6210957600L, offsets179);

            localThresholds.Add(threshold179);

            var offsets180 = new List<ITimeZoneOffset>();

            offsets180.Add(new TimeZoneOffset(7200, "CEST"));
            offsets180.Add(new TimeZoneOffset(3600, "CET"));

            // Entry 180 ends the last repeated hour at 6210961200 seconds, tick
            // 642756492000000000, which is the highest bound LocalToUtc tests.
            var threshold180 = new TimeZoneThreshold(6210961200L, offsets180);

            localThresholds.Add(threshold180);

            var offsets181 = new List<ITimeZoneOffset>();

            offsets181.Add(new TimeZoneOffset(3600, "CET"));

            // The final entry, 6216825600 seconds with 3600, is UTC threshold122 plus 3600 and
            // becomes tick 642815136000000000. LocalToUtc has no bound there and subtracts one
            // hour on both sides.
            var threshold181 = new TimeZoneThreshold(6216825600L, offsets181);

            localThresholds.Add(threshold181);

            // Wrapped without copying, like the UTC list; no reference to the underlying list
            // survives outside the wrapper.
            return new ReadOnlyCollection<ITimeZoneThreshold>(localThresholds);
        }

        /// <summary>
        /// Creates one TimeZoneThresholdInfo from this instance on the first read and returns that
        /// object on every later read. It uses the same double-checked pattern as the list
        /// accessors, with its own lock. The getter itself does not call GetUtcThresholds or
        /// GetLocalThresholds.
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
                            // Created inside the lock, so if several threads read ThresholdInfo at
                            // once, only one constructor call happens and all of them get its
                            // result.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }
    }
}
