/*
 * Finds the next daylight-saving transition after a given instant by comparing it against a fixed,
 * ascending table of UTC tick values, and lazily builds and caches the converter's list of UTC
 * thresholds. GetNextDSTChange first moves any non-UTC input onto the UTC axis through this
 * converter's own LocalToUtc. It then narrows the tick count with coarse pivot comparisons before
 * scanning a short run of candidates, and returns the first table value strictly greater than the
 * input. GetUtcThresholds shares the _utcThresholds field and _lockUtcObj with the rest of the
 * partial class. It fills the field through InitializeUtcThresholds under the lock when it is
 * still null, and hands the cached list back on later calls.
 */
using System;
using System.Collections
.
Generic;
using DorroRio;
using DorroRio.TimeZone;

namespace DorroRio.TimeZone {
    internal sealed partial class Converter154 : ITimeConverter, ITimeZoneThresholdInfoProvider {

        /// <summary>
        /// Every return in this method builds its DateTime with DateTimeKind.Utc, so callers always
        /// get a UTC instant whatever Kind they passed in. The answer is the smallest table value
        /// strictly greater than the input's UTC ticks. The table is written as nested if-chains
        /// rather than an array: a few outer pivots split the range, and each branch then scans its
        /// candidates in ascending order. Finding a value therefore takes a handful of comparisons
        /// per level instead of a scan of the whole table.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current) {
            // Both Local and Unspecified kinds take this path, so an Unspecified value is read as
            // wall-clock time in this zone rather than as UTC. Without the conversion, raw
            // wall-clock ticks would be compared against UTC ticks, and near a transition the
            // result would be shifted by the zone's offset.
            if (current.Kind != DateTimeKind.Utc) {
                // The conversion goes through the explicit interface member on this same instance,
                // so the zone rules used for the input are the converter's own. Any exception or
                // clamping inside LocalToUtc reaches this method's caller unchanged.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // Ticks are 100-nanosecond units counted from the DateTime epoch, so one hour is
            // 36,000,000,000 ticks. Every comparison below is a strict less-than. An input exactly
            // equal to a table value is therefore treated as already past that transition and gets
            // the next one.
            var tickCount = current.Ticks;
            // This top-level pivot splits the table into an earlier half, handled by the nested
            // blocks down to the return of 622683144000000000, and a later half handled from the
            // next top-level test onward. The pivot value is also the last candidate of the
            // earlier half. That way, a tick below it that clears every earlier candidate still
            // gets the pivot itself as its next change.
            if (tickCount < 622683144000000000) {
                // Each second-level test guards a block whose final return equals the guard value.
                // For example, tick 605600000000000000 passes this test, fails every inner test
                // because it is not below 605495592000000000, and reaches the block's last line,
                // which returns 605651976000000000.
                if (tickCount < 605651976000000000) {
                    // This is the lowest value in the table, so any earlier input, for example
                    // tick 500000000000000000, gets it as its next change. An input of exactly
                    // 593139471000000000 fails this strict test and falls through to the next
                    // candidate, 604436343210000000.
                    if (tickCount < 593139471000000000) {
                        return new DateTime(593139471000000000, DateTimeKind.Utc);
                    }
                    // Worked trace: tick 600000000000000000 passes the two outer tests, is not
                    // below 593139471000000000, but is below this value, so 604436343210000000 is
                    // returned. Unlike most entries, this value is not a whole multiple of
                    // 36,000,000,000 ticks, so it does not fall on an hour boundary.
                    if (tickCount < 604436343210000000) {
                        return new DateTime(604436343210000000, DateTimeKind.Utc);
                    }
                    // The candidates inside a block must stay in ascending order. Because each
                    // test returns as soon as it matches, a smaller value placed after a larger
                    // one could never be reached.
                    if (tickCount < 604551255210000000) {
                        return new DateTime(604551255210000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 604714536000000000) {
                        return new DateTime(604714536000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 604854504000000000) {
                        return new DateTime(604854504000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 605016936000000000) {
                        return new DateTime(605016936000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 605181096000000000) {
                        return new DateTime(605181096000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 605337480000000000) {
                        return new DateTime(605337480000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 605495592000000000) {
                        return new DateTime(605495592000000000, DateTimeKind.Utc);
                    }
                    // Reaching this line means the tick is at least 605495592000000000 but below
                    // the guard 605651976000000000. The guard value itself is therefore the next
                    // change.
                    return new DateTime(605651976000000000, DateTimeKind.Utc);
                }
                // Worked trace: tick 605700000000000000 fails the earlier guard because it is not
                // below 605651976000000000, passes this one, and is below the first inner
                // candidate. It returns 605834280000000000.
                if (tickCount < 607248648000000000) {
                    if (tickCount < 605834280000000000) {
                        return new DateTime(605834280000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 605972520000000000) {
                        return new DateTime(605972520000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 606130632000000000) {
                        return new DateTime(606130632000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 606280968000000000) {
                        return new DateTime(606280968000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 606450312000000000) {
                        return new DateTime(606450312000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 606619656000000000) {
                        return new DateTime(606619656000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 606746664000000000) {
                        return new DateTime(606746664000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 606928104000000000) {
                        return new DateTime(606928104000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 607067208000000000) {
                        return new DateTime(607067208000000000, DateTimeKind.Utc);
                    }
                    // The block's final return repeats its guard value. Adding or removing a table
                    // entry means keeping this pairing, or a tick between the last inner candidate
                    // and the guard would be sent to a later value than the true next one.
                    return new DateTime(607248648000000000, DateTimeKind.Utc);
                }
                // The guards down to the flat tail grow in steps of roughly 1,500,000,000,000,000
                // ticks. Each guard bounds about ten candidates, so an input costs at most about
                // ten guard tests plus about ten inner tests.
                if (tickCount < 608821128000000000) {
                    if (tickCount < 607393800000000000) {
                        return new DateTime(607393800000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 607563144000000000) {
                        return new DateTime(607563144000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 607708296000000000) {
                        return new DateTime(607708296000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 607871592000000000) {
                        return new DateTime(607871592000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 608022792000000000) {
                        return new DateTime(608022792000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 608198184000000000) {
                        return new DateTime(608198184000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 608343336000000000) {
                        return new DateTime(608343336000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 608512680000000000) {
                        return new DateTime(608512680000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 608657832000000000) {
                        return new DateTime(608657832000000000, DateTimeKind.Utc);
                    }
                    // As in the other blocks, the last candidate is the guard itself, so an input
                    // between 608657832000000000 and 608821128000000000 returns
                    // 608821128000000000.
                    return new DateTime(608821128000000000, DateTimeKind.Utc);
                }
                // Ticks from 608821128000000000 up to just below this guard are resolved in this
                // block. Anything at or above it moves on to the next guard.
                if (tickCount < 610399656000000000) {
                    if (tickCount < 608972328000000000) {
                        return new DateTime(608972328000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 609141672000000000) {
                        return new DateTime(609141672000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 609286824000000000) {
                        return new DateTime(609286824000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 609456168000000000) {
                        return new DateTime(609456168000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 609601320000000000) {
                        return new DateTime(609601320000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 609764616000000000) {
                        return new DateTime(609764616000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 609921864000000000) {
                        return new DateTime(609921864000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 610091208000000000) {
                        return new DateTime(610091208000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 610236360000000000) {
                        return new DateTime(610236360000000000, DateTimeKind.Utc);
                    }
                    // The final return of this block closes the range that the guard at the
                    // block's head opened.
                    return new DateTime(610399656000000000, DateTimeKind.Utc);
                }
                // Within this block, most consecutive candidates differ by between
                // 145,152,000,000,000 and 188,000,000,000,000 ticks. The last two are much closer:
                // 611935848000000000 minus 611851176000000000 is only 84,672,000,000,000 ticks.
                if (tickCount < 611935848000000000) {
                    if (tickCount < 610550856000000000) {
                        return new DateTime(610550856000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 610720200000000000) {
                        return new DateTime(610720200000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 610865352000000000) {
                        return new DateTime(610865352000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 611034696000000000) {
                        return new DateTime(611034696000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 611179848000000000) {
                        return new DateTime(611179848000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 611343144000000000) {
                        return new DateTime(611343144000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 611494344000000000) {
                        return new DateTime(611494344000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 611663688000000000) {
                        return new DateTime(611663688000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 611851176000000000) {
                        return new DateTime(611851176000000000, DateTimeKind.Utc);
                    }
                    // Reached for ticks from 611851176000000000 up to just below
                    // 611935848000000000.
                    return new DateTime(611935848000000000, DateTimeKind.Utc);
                }
                // The first candidate in this block, 614022372000000000, lies
                // 2,086,524,000,000,000 ticks after the previous guard. Every input in that span
                // gets 614022372000000000 as its next change.
                if (tickCount < 615449736000000000) {
                    // Worked trace: tick 613000000000000000 fails every earlier guard, passes this
                    // block's guard, and is below 614022372000000000, so that value is returned.
                    if (tickCount < 614022372000000000) {
                        return new DateTime(614022372000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 614161512000000000) {
                        return new DateTime(614161512000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 614361060000000000) {
                        return new DateTime(614361060000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 614506248000000000) {
                        return new DateTime(614506248000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 614675592000000000) {
                        return new DateTime(614675592000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 614808648000000000) {
                        return new DateTime(614808648000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 614990088000000000) {
                        return new DateTime(614990088000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 615135240000000000) {
                        return new DateTime(615135240000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 615298536000000000) {
                        return new DateTime(615298536000000000, DateTimeKind.Utc);
                    }
                    // Closes the block: ticks from 615298536000000000 up to just below
                    // 615449736000000000 return the guard value.
                    return new DateTime(615449736000000000, DateTimeKind.Utc);
                }
                // The guard for the next run. Because the earlier guards all failed, the tick here
                // is already at least 615449736000000000.
                if (tickCount < 617034312000000000) {
                    if (tickCount < 615613032000000000) {
                        return new DateTime(615613032000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 615770280000000000) {
                        return new DateTime(615770280000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 615933576000000000) {
                        return new DateTime(615933576000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 616084776000000000) {
                        return new DateTime(616084776000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 616229928000000000) {
                        return new DateTime(616229928000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 616393224000000000) {
                        return new DateTime(616393224000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 616544424000000000) {
                        return new DateTime(616544424000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 616713768000000000) {
                        return new DateTime(616713768000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 616858920000000000) {
                        return new DateTime(616858920000000000, DateTimeKind.Utc);
                    }
                    // Returns the guard 617034312000000000 for ticks not below 616858920000000000.
                    return new DateTime(617034312000000000, DateTimeKind.Utc);
                }
                // Same two-level pattern: one guard test, then an ascending scan that ends by
                // returning the guard.
                if (tickCount < 618588648000000000) {
                    if (tickCount < 617179464000000000) {
                        return new DateTime(617179464000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 617342760000000000) {
                        return new DateTime(617342760000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 617493960000000000) {
                        return new DateTime(617493960000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 617663304000000000) {
                        return new DateTime(617663304000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 617808456000000000) {
                        return new DateTime(617808456000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 617977800000000000) {
                        return new DateTime(617977800000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 618122952000000000) {
                        return new DateTime(618122952000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 618286248000000000) {
                        return new DateTime(618286248000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 618437448000000000) {
                        return new DateTime(618437448000000000, DateTimeKind.Utc);
                    }
                    // Ticks from 618437448000000000 up to just below 618588648000000000 end here.
                    return new DateTime(618588648000000000, DateTimeKind.Utc);
                }
                // Candidates in this block alternate between longer and shorter gaps, for example
                // 187,488,000,000,000 ticks followed by 127,008,000,000,000 ticks. Each inner test
                // must still be strictly greater than the one before it.
                if (tickCount < 620161128000000000) {
                    if (tickCount < 618776136000000000) {
                        return new DateTime(618776136000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 618903144000000000) {
                        return new DateTime(618903144000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 619090632000000000) {
                        return new DateTime(619090632000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 619223688000000000) {
                        return new DateTime(619223688000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 619405128000000000) {
                        return new DateTime(619405128000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 619532136000000000) {
                        return new DateTime(619532136000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 619719624000000000) {
                        return new DateTime(619719624000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 619846632000000000) {
                        return new DateTime(619846632000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 620034120000000000) {
                        return new DateTime(620034120000000000, DateTimeKind.Utc);
                    }
                    // Returns the guard 620161128000000000 when no inner candidate was above the
                    // tick.
                    return new DateTime(620161128000000000, DateTimeKind.Utc);
                }
                // From here to the end of the earlier half, candidates are tested one after
                // another with no inner guard. Worked trace: tick 620200000000000000 is not below
                // 620161128000000000, so every block above is skipped, and this test returns
                // 620348616000000000.
                if (tickCount < 620348616000000000) {
                    return new DateTime(620348616000000000, DateTimeKind.Utc);
                }
                if (tickCount < 620475624000000000) {
                    return new DateTime(620475624000000000, DateTimeKind.Utc);
                }
                if (tickCount < 620669160000000000) {
                    return new DateTime(620669160000000000, DateTimeKind.Utc);
                }
                if (tickCount < 620765928000000000) {
                    return new DateTime(620765928000000000, DateTimeKind.Utc);
                }
                // The gap from 620765928000000000 to 621933192000000000 is 1,167,264,000,000,000
                // ticks, several times larger than the neighbouring gaps. Every input in that span
                // maps to 621933192000000000.
                if (tickCount < 621933192000000000) {
                    return new DateTime(621933192000000000, DateTimeKind.Utc);
                }
                if (tickCount < 622054152000000000) {
                    return new DateTime(622054152000000000, DateTimeKind.Utc);
                }
                if (tickCount < 622247688000000000) {
                    return new DateTime(622247688000000000, DateTimeKind.Utc);
                }
                if (tickCount < 622368648000000000) {
                    return new DateTime(622368648000000000, DateTimeKind.Utc);
                }
                if (tickCount < 622562184000000000) {
                    return new DateTime(622562184000000000, DateTimeKind.Utc);
                }
                // Reached for ticks from 622562184000000000 up to just below the top-level pivot
                // 622683144000000000, which is returned.
                return new DateTime(622683144000000000, DateTimeKind.Utc);
            }
            // This is the second top-level pivot; ticks at or above 622683144000000000 arrive
            // here. Inputs below 638474436000000000 are resolved by the nested blocks that follow.
            // Later ones skip to the top-level runs further down.
            if (tickCount < 638474436000000000) {
                // Worked trace: tick 622700000000000000 fails the first top-level test, passes
                // this guard and the second-level guard, and is below 622876680000000000, so that
                // value is returned.
                if (tickCount < 624261672000000000) {
                    if (tickCount < 622876680000000000) {
                        return new DateTime(622876680000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 622997640000000000) {
                        return new DateTime(622997640000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 623191176000000000) {
                        return new DateTime(623191176000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 623318184000000000) {
                        return new DateTime(623318184000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 623505672000000000) {
                        return new DateTime(623505672000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 623632680000000000) {
                        return new DateTime(623632680000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 623820168000000000) {
                        return new DateTime(623820168000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 623947176000000000) {
                        return new DateTime(623947176000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 624140712000000000) {
                        return new DateTime(624140712000000000, DateTimeKind.Utc);
                    }
                    // Returns the guard 624261672000000000 for ticks at or above
                    // 624140712000000000.
                    return new DateTime(624261672000000000, DateTimeKind.Utc);
                }
                // From this block on, candidates mostly alternate between gaps of
                // 181,440,000,000,000 and 133,056,000,000,000 ticks. That regular rhythm is useful
                // when checking a newly added entry against its neighbours.
                if (tickCount < 625846212000000000) {
                    if (tickCount < 624455208000000000) {
                        return new DateTime(624455208000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 624576168000000000) {
                        return new DateTime(624576168000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 624769704000000000) {
                        return new DateTime(624769704000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 624902724000000000) {
                        return new DateTime(624902724000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 625084164000000000) {
                        return new DateTime(625084164000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 625217220000000000) {
                        return new DateTime(625217220000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 625398660000000000) {
                        return new DateTime(625398660000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 625531716000000000) {
                        return new DateTime(625531716000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 625713156000000000) {
                        return new DateTime(625713156000000000, DateTimeKind.Utc);
                    }
                    // Closes the range begun by the guard 625846212000000000.
                    return new DateTime(625846212000000000, DateTimeKind.Utc);
                }
                // Ticks at or above 625846212000000000 that reach this guard are scanned from
                // 626033700000000000 upward.
                if (tickCount < 627424740000000000) {
                    if (tickCount < 626033700000000000) {
                        return new DateTime(626033700000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 626166756000000000) {
                        return new DateTime(626166756000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 626348196000000000) {
                        return new DateTime(626348196000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 626481252000000000) {
                        return new DateTime(626481252000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 626662692000000000) {
                        return new DateTime(626662692000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 626795748000000000) {
                        return new DateTime(626795748000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 626977188000000000) {
                        return new DateTime(626977188000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 627110244000000000) {
                        return new DateTime(627110244000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 627291684000000000) {
                        return new DateTime(627291684000000000, DateTimeKind.Utc);
                    }
                    // Returns the guard 627424740000000000 when the tick is at or above
                    // 627291684000000000.
                    return new DateTime(627424740000000000, DateTimeKind.Utc);
                }
                // The guard for the next run of about ten candidates, built the same way as the
                // blocks above.
                if (tickCount < 629003268000000000) {
                    if (tickCount < 627612228000000000) {
                        return new DateTime(627612228000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 627739236000000000) {
                        return new DateTime(627739236000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 627926724000000000) {
                        return new DateTime(627926724000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 628059780000000000) {
                        return new DateTime(628059780000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 628241220000000000) {
                        return new DateTime(628241220000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 628374276000000000) {
                        return new DateTime(628374276000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 628555716000000000) {
                        return new DateTime(628555716000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 628688772000000000) {
                        return new DateTime(628688772000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 628870212000000000) {
                        return new DateTime(628870212000000000, DateTimeKind.Utc);
                    }
                    // Ticks from 628870212000000000 up to just below 629003268000000000 return the
                    // guard value.
                    return new DateTime(629003268000000000, DateTimeKind.Utc);
                }
                // Worked trace: tick 630000000000000000 fails every earlier guard and passes this
                // one. It then fails each inner test up to 629952804000000000 and stops at the
                // test below, returning 630134244000000000.
                if (tickCount < 630581796000000000) {
                    if (tickCount < 629184708000000000) {
                        return new DateTime(629184708000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 629317764000000000) {
                        return new DateTime(629317764000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 629499204000000000) {
                        return new DateTime(629499204000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 629638308000000000) {
                        return new DateTime(629638308000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 629819748000000000) {
                        return new DateTime(629819748000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 629952804000000000) {
                        return new DateTime(629952804000000000, DateTimeKind.Utc);
                    }
                    // This is where the trace for tick 630000000000000000 ends, because
                    // 630000000000000000 is below 630134244000000000.
                    if (tickCount < 630134244000000000) {
                        return new DateTime(630134244000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 630267300000000000) {
                        return new DateTime(630267300000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 630448740000000000) {
                        return new DateTime(630448740000000000, DateTimeKind.Utc);
                    }
                    // Returns the guard 630581796000000000 for ticks at or above
                    // 630448740000000000.
                    return new DateTime(630581796000000000, DateTimeKind.Utc);
                }
                // The next guarded run. The guards keep rising in steps of 1,578,528,000,000,000
                // ticks through this half.
                if (tickCount < 632160324000000000) {
                    if (tickCount < 630769284000000000) {
                        return new DateTime(630769284000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 630896292000000000) {
                        return new DateTime(630896292000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 631083780000000000) {
                        return new DateTime(631083780000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 631210788000000000) {
                        return new DateTime(631210788000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 631398276000000000) {
                        return new DateTime(631398276000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 631531332000000000) {
                        return new DateTime(631531332000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 631712772000000000) {
                        return new DateTime(631712772000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 631845828000000000) {
                        return new DateTime(631845828000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 632027268000000000) {
                        return new DateTime(632027268000000000, DateTimeKind.Utc);
                    }
                    // Closes the block at its guard value.
                    return new DateTime(632160324000000000, DateTimeKind.Utc);
                }
                // Same structure; ticks at or above 632160324000000000 and below
                // 633738852000000000 are resolved here.
                if (tickCount < 633738852000000000) {
                    if (tickCount < 632347812000000000) {
                        return new DateTime(632347812000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 632474820000000000) {
                        return new DateTime(632474820000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 632662308000000000) {
                        return new DateTime(632662308000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 632789316000000000) {
                        return new DateTime(632789316000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 632976804000000000) {
                        return new DateTime(632976804000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 633103812000000000) {
                        return new DateTime(633103812000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 633291300000000000) {
                        return new DateTime(633291300000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 633424356000000000) {
                        return new DateTime(633424356000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 633605796000000000) {
                        return new DateTime(633605796000000000, DateTimeKind.Utc);
                    }
                    // Returns 633738852000000000 for ticks at or above 633605796000000000.
                    return new DateTime(633738852000000000, DateTimeKind.Utc);
                }
                // The guarded run ending at 635317380000000000.
                if (tickCount < 635317380000000000) {
                    if (tickCount < 633920292000000000) {
                        return new DateTime(633920292000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 634053348000000000) {
                        return new DateTime(634053348000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 634240836000000000) {
                        return new DateTime(634240836000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 634367844000000000) {
                        return new DateTime(634367844000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 634555332000000000) {
                        return new DateTime(634555332000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 634682340000000000) {
                        return new DateTime(634682340000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 634869828000000000) {
                        return new DateTime(634869828000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 635002884000000000) {
                        return new DateTime(635002884000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 635184324000000000) {
                        return new DateTime(635184324000000000, DateTimeKind.Utc);
                    }
                    // Ticks from 635184324000000000 up to just below 635317380000000000 end here.
                    return new DateTime(635317380000000000, DateTimeKind.Utc);
                }
                // This is the last guarded block of the second half. After it, the remaining
                // values below 638474436000000000 are scanned flat.
                if (tickCount < 636895908000000000) {
                    if (tickCount < 635498820000000000) {
                        return new DateTime(635498820000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 635631876000000000) {
                        return new DateTime(635631876000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 635813316000000000) {
                        return new DateTime(635813316000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 635946372000000000) {
                        return new DateTime(635946372000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 636133860000000000) {
                        return new DateTime(636133860000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 636260868000000000) {
                        return new DateTime(636260868000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 636448356000000000) {
                        return new DateTime(636448356000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 636575364000000000) {
                        return new DateTime(636575364000000000, DateTimeKind.Utc);
                    }
                    if (tickCount < 636762852000000000) {
                        return new DateTime(636762852000000000, DateTimeKind.Utc);
                    }
                    // Returns the guard 636895908000000000.
                    return new DateTime(636895908000000000, DateTimeKind.Utc);
                }
                // Flat run: each test is reached only if all earlier ones failed, so the tick is
                // already at least 636895908000000000 here.
                if (tickCount < 637077348000000000) {
                    return new DateTime(637077348000000000, DateTimeKind.Utc);
                }
                if (tickCount < 637210404000000000) {
                    return new DateTime(637210404000000000, DateTimeKind.Utc);
                }
                if (tickCount < 637391844000000000) {
                    return new DateTime(637391844000000000, DateTimeKind.Utc);
                }
                if (tickCount < 637524900000000000) {
                    return new DateTime(637524900000000000, DateTimeKind.Utc);
                }
                if (tickCount < 637712388000000000) {
                    return new DateTime(637712388000000000, DateTimeKind.Utc);
                }
                if (tickCount < 637839396000000000) {
                    return new DateTime(637839396000000000, DateTimeKind.Utc);
                }
                if (tickCount < 638026884000000000) {
                    return new DateTime(638026884000000000, DateTimeKind.Utc);
                }
                if (tickCount < 638153892000000000) {
                    return new DateTime(638153892000000000, DateTimeKind.Utc);
                }
                if (tickCount < 638341380000000000) {
                    return new DateTime(638341380000000000, DateTimeKind.Utc);
                }
                // Reached for ticks from 638341380000000000 up to just below 638474436000000000,
                // and returns the second top-level pivot.
                return new DateTime(638474436000000000, DateTimeKind.Utc);
            }
            // Ticks at or above 638474436000000000 come through these last top-level runs. Each
            // run is scanned flat and ends by returning its own bound.
            if (tickCount < 640046916000000000) {
                // Worked trace: tick 638500000000000000 fails both top-level pivots, passes this
                // test and the next, and returns 638655876000000000.
                if (tickCount < 638655876000000000) {
                    return new DateTime(638655876000000000, DateTimeKind.Utc);
                }
                if (tickCount < 638788932000000000) {
                    return new DateTime(638788932000000000, DateTimeKind.Utc);
                }
                if (tickCount < 638970372000000000) {
                    return new DateTime(638970372000000000, DateTimeKind.Utc);
                }
                if (tickCount < 639103428000000000) {
                    return new DateTime(639103428000000000, DateTimeKind.Utc);
                }
                if (tickCount < 639284868000000000) {
                    return new DateTime(639284868000000000, DateTimeKind.Utc);
                }
                if (tickCount < 639417924000000000) {
                    return new DateTime(639417924000000000, DateTimeKind.Utc);
                }
                if (tickCount < 639605412000000000) {
                    return new DateTime(639605412000000000, DateTimeKind.Utc);
                }
                if (tickCount < 639732420000000000) {
                    return new DateTime(639732420000000000, DateTimeKind.Utc);
                }
                if (tickCount < 639919908000000000) {
                    return new DateTime(639919908000000000, DateTimeKind.Utc);
                }
                // Returns 640046916000000000 for ticks from 639919908000000000 up to just below
                // it.
                return new DateTime(640046916000000000, DateTimeKind.Utc);
            }
            // The second flat run after the top-level pivots. Its final return,
            // 641625444000000000, equals this bound.
            if (tickCount < 641625444000000000) {
                if (tickCount < 640234404000000000) {
                    return new DateTime(640234404000000000, DateTimeKind.Utc);
                }
                if (tickCount < 640367460000000000) {
                    return new DateTime(640367460000000000, DateTimeKind.Utc);
                }
                if (tickCount < 640548900000000000) {
                    return new DateTime(640548900000000000, DateTimeKind.Utc);
                }
                if (tickCount < 640681956000000000) {
                    return new DateTime(640681956000000000, DateTimeKind.Utc);
                }
                if (tickCount < 640863396000000000) {
                    return new DateTime(640863396000000000, DateTimeKind.Utc);
                }
                if (tickCount < 640996452000000000) {
                    return new DateTime(640996452000000000, DateTimeKind.Utc);
                }
                if (tickCount < 641183940000000000) {
                    return new DateTime(641183940000000000, DateTimeKind.Utc);
                }
                if (tickCount < 641310948000000000) {
                    return new DateTime(641310948000000000, DateTimeKind.Utc);
                }
                if (tickCount < 641498436000000000) {
                    return new DateTime(641498436000000000, DateTimeKind.Utc);
                }
                // Ticks from 641498436000000000 up to just below 641625444000000000 end here.
                return new DateTime(641625444000000000, DateTimeKind.Utc);
            }
            // The remaining candidates are tested without any enclosing range check. Each one
            // catches the ticks left over after all earlier tests failed.
            if (tickCount < 641812932000000000) {
                return new DateTime(641812932000000000, DateTimeKind.Utc);
            }
            if (tickCount < 641939940000000000) {
                return new DateTime(641939940000000000, DateTimeKind.Utc);
            }
            if (tickCount < 642127428000000000) {
                return new DateTime(642127428000000000, DateTimeKind.Utc);
            }
            if (tickCount < 642260484000000000) {
                return new DateTime(642260484000000000, DateTimeKind.Utc);
            }
            if (tickCount < 642441924000000000) {
                return new DateTime(642441924000000000, DateTimeKind.Utc);
            }
            if (tickCount < 642574980000000000) {
                return new DateTime(642574980000000000, DateTimeKind.Utc);
            }
            if (tickCount < 642756420000000000) {
                return new DateTime(642756420000000000, DateTimeKind.Utc);
            }
            // Every tick at or above 642756420000000000 falls through to this last line, which
            // returns 642815136000000000 whatever the input's value.
            return new DateTime(642815136000000000, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the converter's UTC threshold list, building it on first use. The null check,
        /// lock and second null check form double-checked initialization. Once the field is set,
        /// calls return it without taking the lock, and every caller receives the same list
        /// instance.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
            // This unlocked check is the fast path. After the first successful initialization, no
            // later call enters the lock.
            if (this._utcThresholds == null) {
                // _lockUtcObj serializes initialization, so two threads that both saw null do not
                // run the builder at the same time.
                lock (this._lockUtcObj) {
                    // The second check matters because another thread may have finished
                    // initialization while this one waited for the lock. Without it,
                    // InitializeUtcThresholds would run again and replace the list that earlier
                    // callers already hold.
                    if (this._utcThresholds == null) {
                        // If InitializeUtcThresholds throws, the field stays null and the
                        // exception reaches the caller. A later call then tries to build the list
                        // again.
                        this._utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // The field is read once more here, outside the lock, and returned.
            return this._utcThresholds;
        }
    }
}
