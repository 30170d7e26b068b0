/*
 * Returns the next stored transition instant after a given moment. When the input's Kind is Local
 * or Unspecified, it first passes through this object's own LocalToUtc. Its tick count is then run
 * down a hard-coded, ascending table of UTC tick values. The table is laid out as nested
 * if-chains: an outer test picks a range by its upper bound, and an inner chain of strict
 * less-than tests returns the first stored value greater than the input. This method reads no
 * fields and keeps nothing between calls, so calls may come in any order; its one dependency is
 * LocalToUtc on the same object.
 */
using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter17 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Implemented explicitly, so callers reach it only through an ITimeConverter reference,
        /// not through a Converter17 variable. Every return builds its result with
        /// DateTimeKind.Utc, so the Kind of the value handed back never depends on the Kind passed
        /// in.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // ReSharper disable once SwitchStatementMissingSomeCases
            switch (current.Kind)
            {
                // Local and Unspecified both fall into the same conversion. A Utc input matches no
                // case, skips the switch and keeps its ticks unchanged. This lets the raw ticks
                // below be compared against thresholds that are themselves built as UTC values.
                case DateTimeKind.Local:
                case DateTimeKind.Unspecified:
                        // The cast reaches the interface's LocalToUtc in the same way this method
                        // is itself exposed. The result overwrites the parameter, which is a
                        // DateTime struct passed by value, so the caller's own variable is not
                        // altered.
                        current = ((ITimeConverter)this).LocalToUtc(current);
                    break;
            }

            // All further work compares plain long values in 100-nanosecond units. No DateTime is
            // constructed until a match is found, and then only the one that is returned.
            var tick = current.Ticks;

            // First outer split. Ticks below 619532136000000000 enter a block made of nine inner
            // groups of ten candidates plus a final run of ten. Larger ticks skip the whole block
            // and move on to the next outer bound. Each outer bound equals the last value its
            // block can return.
            if (tick < 619532136000000000L)
            {
                // This inner guard covers everything below 605651976000000000. The ten candidates
                // inside it, from 582829344750000000 up to that bound, are tested from smallest to
                // largest.
                if (tick < 605651976000000000L)
                {
                    // Lowest entry in the table. Any tick under it, down to zero, returns
                    // 582829344750000000. Because every test uses strict less-than, a tick equal
                    // to an entry never returns that same entry.
                    if (tick < 582829344750000000L)
                        return new DateTime(582829344750000000L, DateTimeKind.Utc);
                    // Worked trace for tick 604500000000000000. It passes the two outer guards and
                    // fails against 582829344750000000 and 604436328000000000. It then succeeds
                    // against 604551240000000000, which is returned.
                    if (tick < 604436328000000000L)
                        return new DateTime(604436328000000000L, DateTimeKind.Utc);
                    if (tick < 604551240000000000L)
                        return new DateTime(604551240000000000L, DateTimeKind.Utc);
                    if (tick < 604714536000000000L)
                        return new DateTime(604714536000000000L, DateTimeKind.Utc);
                    if (tick < 604854504000000000L)
                        return new DateTime(604854504000000000L, DateTimeKind.Utc);
                    if (tick < 605016936000000000L)
                        return new DateTime(605016936000000000L, DateTimeKind.Utc);
                    if (tick < 605181096000000000L)
                        return new DateTime(605181096000000000L, DateTimeKind.Utc);
                    if (tick < 605337480000000000L)
                        return new DateTime(605337480000000000L, DateTimeKind.Utc);
                    if (tick < 605495592000000000L)
                        return new DateTime(605495592000000000L, DateTimeKind.Utc);
                    // Reached only for ticks in [605495592000000000, 605651976000000000). The
                    // closing return equals the guard that opened the group, so consecutive groups
                    // meet with no gap or overlap. Any edit to a group must keep its last value
                    // equal to its guard.
                    return new DateTime(605651976000000000L, DateTimeKind.Utc);
                }
                // Worked boundary case: a tick exactly equal to 605651976000000000 fails the
                // previous guard, because it is not strictly less. It arrives here and returns
                // 605834280000000000, the next entry up, rather than itself.
                if (tick < 607248648000000000L)
                {
                    if (tick < 605834280000000000L)
                        return new DateTime(605834280000000000L, DateTimeKind.Utc);
                    if (tick < 605972520000000000L)
                        return new DateTime(605972520000000000L, DateTimeKind.Utc);
                    if (tick < 606130632000000000L)
                        return new DateTime(606130632000000000L, DateTimeKind.Utc);
                    if (tick < 606280968000000000L)
                        return new DateTime(606280968000000000L, DateTimeKind.Utc);
                    if (tick < 606450312000000000L)
                        return new DateTime(606450312000000000L, DateTimeKind.Utc);
                    if (tick < 606619656000000000L)
                        return new DateTime(606619656000000000L, DateTimeKind.Utc);
                    if (tick < 606746664000000000L)
                        return new DateTime(606746664000000000L, DateTimeKind.Utc);
                    if (tick < 606928104000000000L)
                        return new DateTime(606928104000000000L, DateTimeKind.Utc);
                    if (tick < 607067208000000000L)
                        return new DateTime(607067208000000000L, DateTimeKind.Utc);
                    // Closing value of the second group, for ticks in [607067208000000000,
                    // 607248648000000000). It matches the guard of this group.
                    return new DateTime(607248648000000000L, DateTimeKind.Utc);
                }
                // Third group: ticks from 607248648000000000 up to, but not including,
                // 608821128000000000. As in every group, entries must stay in ascending order, or
                // a smaller later entry would never be reached.
                if (tick < 608821128000000000L)
                {
                    if (tick < 607393800000000000L)
                        return new DateTime(607393800000000000L, DateTimeKind.Utc);
                    if (tick < 607563144000000000L)
                        return new DateTime(607563144000000000L, DateTimeKind.Utc);
                    if (tick < 607708296000000000L)
                        return new DateTime(607708296000000000L, DateTimeKind.Utc);
                    if (tick < 607871592000000000L)
                        return new DateTime(607871592000000000L, DateTimeKind.Utc);
                    if (tick < 608022792000000000L)
                        return new DateTime(608022792000000000L, DateTimeKind.Utc);
                    if (tick < 608198184000000000L)
                        return new DateTime(608198184000000000L, DateTimeKind.Utc);
                    if (tick < 608343336000000000L)
                        return new DateTime(608343336000000000L, DateTimeKind.Utc);
                    if (tick < 608512680000000000L)
                        return new DateTime(608512680000000000L, DateTimeKind.Utc);
                    if (tick < 608657832000000000L)
                        return new DateTime(608657832000000000L, DateTimeKind.Utc);
                    return new DateTime(608821128000000000L, DateTimeKind.Utc);
                }
                // Fourth group: [608821128000000000, 610399656000000000). It has the same ten-test
                // shape, and the distance between neighbouring entries varies from one pair to the
                // next.
                if (tick < 610399656000000000L)
                {
                    if (tick < 608972328000000000L)
                        return new DateTime(608972328000000000L, DateTimeKind.Utc);
                    if (tick < 609141672000000000L)
                        return new DateTime(609141672000000000L, DateTimeKind.Utc);
                    if (tick < 609286824000000000L)
                        return new DateTime(609286824000000000L, DateTimeKind.Utc);
                    if (tick < 609456168000000000L)
                        return new DateTime(609456168000000000L, DateTimeKind.Utc);
                    if (tick < 609601320000000000L)
                        return new DateTime(609601320000000000L, DateTimeKind.Utc);
                    if (tick < 609764616000000000L)
                        return new DateTime(609764616000000000L, DateTimeKind.Utc);
                    if (tick < 609921864000000000L)
                        return new DateTime(609921864000000000L, DateTimeKind.Utc);
                    if (tick < 610091208000000000L)
                        return new DateTime(610091208000000000L, DateTimeKind.Utc);
                    if (tick < 610236360000000000L)
                        return new DateTime(610236360000000000L, DateTimeKind.Utc);
                    return new DateTime(610399656000000000L, DateTimeKind.Utc);
                }
                // Fifth group: [610399656000000000, 611935848000000000). Its last two entries,
                // 611851176000000000 and 611935848000000000, sit much closer together than the
                // earlier pairs in the group.
                if (tick < 611935848000000000L)
                {
                    if (tick < 610550856000000000L)
                        return new DateTime(610550856000000000L, DateTimeKind.Utc);
                    if (tick < 610720200000000000L)
                        return new DateTime(610720200000000000L, DateTimeKind.Utc);
                    if (tick < 610865352000000000L)
                        return new DateTime(610865352000000000L, DateTimeKind.Utc);
                    if (tick < 611034696000000000L)
                        return new DateTime(611034696000000000L, DateTimeKind.Utc);
                    if (tick < 611179848000000000L)
                        return new DateTime(611179848000000000L, DateTimeKind.Utc);
                    if (tick < 611343144000000000L)
                        return new DateTime(611343144000000000L, DateTimeKind.Utc);
                    if (tick < 611494344000000000L)
                        return new DateTime(611494344000000000L, DateTimeKind.Utc);
                    if (tick < 611663688000000000L)
                        return new DateTime(611663688000000000L, DateTimeKind.Utc);
                    if (tick < 611851176000000000L)
                        return new DateTime(611851176000000000L, DateTimeKind.Utc);
                    return new DateTime(611935848000000000L, DateTimeKind.Utc);
                }
                // Sixth group: [611935848000000000, 613635300000000000). Its entries fall at
                // uneven spacings, so the result can only come from the table and not from a
                // formula.
                if (tick < 613635300000000000L)
                {
                    if (tick < 612310788000000000L)
                        return new DateTime(612310788000000000L, DateTimeKind.Utc);
                    if (tick < 612395460000000000L)
                        return new DateTime(612395460000000000L, DateTimeKind.Utc);
                    if (tick < 612601092000000000L)
                        return new DateTime(612601092000000000L, DateTimeKind.Utc);
                    if (tick < 612709956000000000L)
                        return new DateTime(612709956000000000L, DateTimeKind.Utc);
                    if (tick < 612915588000000000L)
                        return new DateTime(612915588000000000L, DateTimeKind.Utc);
                    if (tick < 613030500000000000L)
                        return new DateTime(613030500000000000L, DateTimeKind.Utc);
                    if (tick < 613230084000000000L)
                        return new DateTime(613230084000000000L, DateTimeKind.Utc);
                    if (tick < 613375236000000000L)
                        return new DateTime(613375236000000000L, DateTimeKind.Utc);
                    if (tick < 613545444000000000L)
                        return new DateTime(613545444000000000L, DateTimeKind.Utc);
                    return new DateTime(613635300000000000L, DateTimeKind.Utc);
                }
                // Seventh group: [613635300000000000, 614808648000000000). It holds
                // 614161512000000000 and 614185668000000000 back to back. Ticks in the narrow band
                // between them return 614185668000000000.
                if (tick < 614808648000000000L)
                {
                    if (tick < 613707912000000000L)
                        return new DateTime(613707912000000000L, DateTimeKind.Utc);
                    if (tick < 613871208000000000L)
                        return new DateTime(613871208000000000L, DateTimeKind.Utc);
                    if (tick < 614022408000000000L)
                        return new DateTime(614022408000000000L, DateTimeKind.Utc);
                    if (tick < 614161512000000000L)
                        return new DateTime(614161512000000000L, DateTimeKind.Utc);
                    if (tick < 614185668000000000L)
                        return new DateTime(614185668000000000L, DateTimeKind.Utc);
                    if (tick < 614288484000000000L)
                        return new DateTime(614288484000000000L, DateTimeKind.Utc);
                    if (tick < 614361096000000000L)
                        return new DateTime(614361096000000000L, DateTimeKind.Utc);
                    if (tick < 614476008000000000L)
                        return new DateTime(614476008000000000L, DateTimeKind.Utc);
                    if (tick < 614675592000000000L)
                        return new DateTime(614675592000000000L, DateTimeKind.Utc);
                    return new DateTime(614808648000000000L, DateTimeKind.Utc);
                }
                // Eighth group: [614808648000000000, 616393224000000000). The search follows the
                // same path: first guard passes, this guard passes, then up to nine inner
                // comparisons.
                if (tick < 616393224000000000L)
                {
                    if (tick < 614990088000000000L)
                        return new DateTime(614990088000000000L, DateTimeKind.Utc);
                    if (tick < 615135240000000000L)
                        return new DateTime(615135240000000000L, DateTimeKind.Utc);
                    if (tick < 615298536000000000L)
                        return new DateTime(615298536000000000L, DateTimeKind.Utc);
                    if (tick < 615449736000000000L)
                        return new DateTime(615449736000000000L, DateTimeKind.Utc);
                    if (tick < 615613032000000000L)
                        return new DateTime(615613032000000000L, DateTimeKind.Utc);
                    if (tick < 615770280000000000L)
                        return new DateTime(615770280000000000L, DateTimeKind.Utc);
                    if (tick < 615933576000000000L)
                        return new DateTime(615933576000000000L, DateTimeKind.Utc);
                    if (tick < 616084776000000000L)
                        return new DateTime(616084776000000000L, DateTimeKind.Utc);
                    if (tick < 616229928000000000L)
                        return new DateTime(616229928000000000L, DateTimeKind.Utc);
                    return new DateTime(616393224000000000L, DateTimeKind.Utc);
                }
                // Ninth and last guarded group of the first outer block: [616393224000000000,
                // 617977800000000000).
                if (tick < 617977800000000000L)
                {
                    if (tick < 616544424000000000L)
                        return new DateTime(616544424000000000L, DateTimeKind.Utc);
                    if (tick < 616713768000000000L)
                        return new DateTime(616713768000000000L, DateTimeKind.Utc);
                    if (tick < 616858920000000000L)
                        return new DateTime(616858920000000000L, DateTimeKind.Utc);
                    if (tick < 617034312000000000L)
                        return new DateTime(617034312000000000L, DateTimeKind.Utc);
                    if (tick < 617179464000000000L)
                        return new DateTime(617179464000000000L, DateTimeKind.Utc);
                    if (tick < 617342760000000000L)
                        return new DateTime(617342760000000000L, DateTimeKind.Utc);
                    if (tick < 617493960000000000L)
                        return new DateTime(617493960000000000L, DateTimeKind.Utc);
                    if (tick < 617663304000000000L)
                        return new DateTime(617663304000000000L, DateTimeKind.Utc);
                    if (tick < 617808456000000000L)
                        return new DateTime(617808456000000000L, DateTimeKind.Utc);
                    return new DateTime(617977800000000000L, DateTimeKind.Utc);
                }
                // Ticks that reach here lie in [617977800000000000, 619532136000000000). This
                // final run of the first outer block has no inner guard of its own, so its ten
                // tests run directly.
                if (tick < 618122952000000000L)
                    return new DateTime(618122952000000000L, DateTimeKind.Utc);
                if (tick < 618286248000000000L)
                    return new DateTime(618286248000000000L, DateTimeKind.Utc);
                if (tick < 618437448000000000L)
                    return new DateTime(618437448000000000L, DateTimeKind.Utc);
                if (tick < 618588648000000000L)
                    return new DateTime(618588648000000000L, DateTimeKind.Utc);
                if (tick < 618776136000000000L)
                    return new DateTime(618776136000000000L, DateTimeKind.Utc);
                if (tick < 618903144000000000L)
                    return new DateTime(618903144000000000L, DateTimeKind.Utc);
                if (tick < 619090632000000000L)
                    return new DateTime(619090632000000000L, DateTimeKind.Utc);
                if (tick < 619223688000000000L)
                    return new DateTime(619223688000000000L, DateTimeKind.Utc);
                if (tick < 619405128000000000L)
                    return new DateTime(619405128000000000L, DateTimeKind.Utc);
                // Returned for ticks in [619405128000000000, 619532136000000000). This value
                // equals the first outer bound, so the first outer block hands over to the second
                // with no gap.
                return new DateTime(619532136000000000L, DateTimeKind.Utc);
            }
            // Second outer split, covering [619532136000000000, 636260868000000000). Like the
            // first, it holds nine inner groups of ten plus an unguarded run of ten.
            if (tick < 636260868000000000L)
            {
                // First group of the second block: [619532136000000000, 622054152000000000).
                if (tick < 622054152000000000L)
                {
                    if (tick < 619719624000000000L)
                        return new DateTime(619719624000000000L, DateTimeKind.Utc);
                    if (tick < 619846632000000000L)
                        return new DateTime(619846632000000000L, DateTimeKind.Utc);
                    if (tick < 620034120000000000L)
                        return new DateTime(620034120000000000L, DateTimeKind.Utc);
                    if (tick < 620161128000000000L)
                        return new DateTime(620161128000000000L, DateTimeKind.Utc);
                    if (tick < 620348616000000000L)
                        return new DateTime(620348616000000000L, DateTimeKind.Utc);
                    if (tick < 620475624000000000L)
                        return new DateTime(620475624000000000L, DateTimeKind.Utc);
                    if (tick < 620669160000000000L)
                        return new DateTime(620669160000000000L, DateTimeKind.Utc);
                    if (tick < 620765928000000000L)
                        return new DateTime(620765928000000000L, DateTimeKind.Utc);
                    // This step spans a far wider gap than its neighbours. Worked trace for tick
                    // 621000000000000000: it fails the first outer bound, passes
                    // 636260868000000000 and 622054152000000000, and fails every test up to
                    // 620765928000000000. It then returns 621933192000000000.
                    if (tick < 621933192000000000L)
                        return new DateTime(621933192000000000L, DateTimeKind.Utc);
                    return new DateTime(622054152000000000L, DateTimeKind.Utc);
                }
                // Second group of this block: [622054152000000000, 623632680000000000). From here
                // on, the entries alternate between longer and shorter spacings.
                if (tick < 623632680000000000L)
                {
                    if (tick < 622247688000000000L)
                        return new DateTime(622247688000000000L, DateTimeKind.Utc);
                    if (tick < 622368648000000000L)
                        return new DateTime(622368648000000000L, DateTimeKind.Utc);
                    if (tick < 622562184000000000L)
                        return new DateTime(622562184000000000L, DateTimeKind.Utc);
                    if (tick < 622683144000000000L)
                        return new DateTime(622683144000000000L, DateTimeKind.Utc);
                    if (tick < 622876680000000000L)
                        return new DateTime(622876680000000000L, DateTimeKind.Utc);
                    if (tick < 622997640000000000L)
                        return new DateTime(622997640000000000L, DateTimeKind.Utc);
                    if (tick < 623191176000000000L)
                        return new DateTime(623191176000000000L, DateTimeKind.Utc);
                    if (tick < 623318184000000000L)
                        return new DateTime(623318184000000000L, DateTimeKind.Utc);
                    if (tick < 623505672000000000L)
                        return new DateTime(623505672000000000L, DateTimeKind.Utc);
                    return new DateTime(623632680000000000L, DateTimeKind.Utc);
                }
                // Third group: [623632680000000000, 625217220000000000). Its closing return again
                // matches its guard.
                if (tick < 625217220000000000L)
                {
                    if (tick < 623820168000000000L)
                        return new DateTime(623820168000000000L, DateTimeKind.Utc);
                    if (tick < 623947176000000000L)
                        return new DateTime(623947176000000000L, DateTimeKind.Utc);
                    if (tick < 624140712000000000L)
                        return new DateTime(624140712000000000L, DateTimeKind.Utc);
                    if (tick < 624261672000000000L)
                        return new DateTime(624261672000000000L, DateTimeKind.Utc);
                    if (tick < 624455208000000000L)
                        return new DateTime(624455208000000000L, DateTimeKind.Utc);
                    if (tick < 624576168000000000L)
                        return new DateTime(624576168000000000L, DateTimeKind.Utc);
                    if (tick < 624769704000000000L)
                        return new DateTime(624769704000000000L, DateTimeKind.Utc);
                    if (tick < 624902724000000000L)
                        return new DateTime(624902724000000000L, DateTimeKind.Utc);
                    if (tick < 625084164000000000L)
                        return new DateTime(625084164000000000L, DateTimeKind.Utc);
                    return new DateTime(625217220000000000L, DateTimeKind.Utc);
                }
                // Fourth group: [625217220000000000, 626795748000000000).
                if (tick < 626795748000000000L)
                {
                    if (tick < 625398660000000000L)
                        return new DateTime(625398660000000000L, DateTimeKind.Utc);
                    if (tick < 625531716000000000L)
                        return new DateTime(625531716000000000L, DateTimeKind.Utc);
                    if (tick < 625713156000000000L)
                        return new DateTime(625713156000000000L, DateTimeKind.Utc);
                    if (tick < 625846212000000000L)
                        return new DateTime(625846212000000000L, DateTimeKind.Utc);
                    if (tick < 626033700000000000L)
                        return new DateTime(626033700000000000L, DateTimeKind.Utc);
                    if (tick < 626166756000000000L)
                        return new DateTime(626166756000000000L, DateTimeKind.Utc);
                    if (tick < 626348196000000000L)
                        return new DateTime(626348196000000000L, DateTimeKind.Utc);
                    if (tick < 626481252000000000L)
                        return new DateTime(626481252000000000L, DateTimeKind.Utc);
                    if (tick < 626662692000000000L)
                        return new DateTime(626662692000000000L, DateTimeKind.Utc);
                    return new DateTime(626795748000000000L, DateTimeKind.Utc);
                }
                // Fifth group: [626795748000000000, 628374276000000000). Inserting an entry here
                // would need the other values shifted so that 628374276000000000 stays last.
                if (tick < 628374276000000000L)
                {
                    if (tick < 626977188000000000L)
                        return new DateTime(626977188000000000L, DateTimeKind.Utc);
                    if (tick < 627110244000000000L)
                        return new DateTime(627110244000000000L, DateTimeKind.Utc);
                    if (tick < 627291684000000000L)
                        return new DateTime(627291684000000000L, DateTimeKind.Utc);
                    if (tick < 627424740000000000L)
                        return new DateTime(627424740000000000L, DateTimeKind.Utc);
                    if (tick < 627612228000000000L)
                        return new DateTime(627612228000000000L, DateTimeKind.Utc);
                    if (tick < 627739236000000000L)
                        return new DateTime(627739236000000000L, DateTimeKind.Utc);
                    if (tick < 627926724000000000L)
                        return new DateTime(627926724000000000L, DateTimeKind.Utc);
                    if (tick < 628059780000000000L)
                        return new DateTime(628059780000000000L, DateTimeKind.Utc);
                    if (tick < 628241220000000000L)
                        return new DateTime(628241220000000000L, DateTimeKind.Utc);
                    return new DateTime(628374276000000000L, DateTimeKind.Utc);
                }
                // Sixth group: [628374276000000000, 629952804000000000).
                if (tick < 629952804000000000L)
                {
                    if (tick < 628555716000000000L)
                        return new DateTime(628555716000000000L, DateTimeKind.Utc);
                    if (tick < 628688772000000000L)
                        return new DateTime(628688772000000000L, DateTimeKind.Utc);
                    if (tick < 628870212000000000L)
                        return new DateTime(628870212000000000L, DateTimeKind.Utc);
                    if (tick < 629003268000000000L)
                        return new DateTime(629003268000000000L, DateTimeKind.Utc);
                    if (tick < 629184708000000000L)
                        return new DateTime(629184708000000000L, DateTimeKind.Utc);
                    if (tick < 629317764000000000L)
                        return new DateTime(629317764000000000L, DateTimeKind.Utc);
                    if (tick < 629499204000000000L)
                        return new DateTime(629499204000000000L, DateTimeKind.Utc);
                    if (tick < 629638308000000000L)
                        return new DateTime(629638308000000000L, DateTimeKind.Utc);
                    if (tick < 629819748000000000L)
                        return new DateTime(629819748000000000L, DateTimeKind.Utc);
                    return new DateTime(629952804000000000L, DateTimeKind.Utc);
                }
                // Seventh group: [629952804000000000, 631531332000000000).
                if (tick < 631531332000000000L)
                {
                    if (tick < 630134244000000000L)
                        return new DateTime(630134244000000000L, DateTimeKind.Utc);
                    if (tick < 630267300000000000L)
                        return new DateTime(630267300000000000L, DateTimeKind.Utc);
                    if (tick < 630448740000000000L)
                        return new DateTime(630448740000000000L, DateTimeKind.Utc);
                    if (tick < 630581796000000000L)
                        return new DateTime(630581796000000000L, DateTimeKind.Utc);
                    if (tick < 630769284000000000L)
                        return new DateTime(630769284000000000L, DateTimeKind.Utc);
                    if (tick < 630896292000000000L)
                        return new DateTime(630896292000000000L, DateTimeKind.Utc);
                    if (tick < 631083780000000000L)
                        return new DateTime(631083780000000000L, DateTimeKind.Utc);
                    if (tick < 631210788000000000L)
                        return new DateTime(631210788000000000L, DateTimeKind.Utc);
                    if (tick < 631398276000000000L)
                        return new DateTime(631398276000000000L, DateTimeKind.Utc);
                    return new DateTime(631531332000000000L, DateTimeKind.Utc);
                }
                // Eighth group: [631531332000000000, 633103812000000000).
                if (tick < 633103812000000000L)
                {
                    if (tick < 631712772000000000L)
                        return new DateTime(631712772000000000L, DateTimeKind.Utc);
                    if (tick < 631845828000000000L)
                        return new DateTime(631845828000000000L, DateTimeKind.Utc);
                    if (tick < 632027268000000000L)
                        return new DateTime(632027268000000000L, DateTimeKind.Utc);
                    if (tick < 632160324000000000L)
                        return new DateTime(632160324000000000L, DateTimeKind.Utc);
                    if (tick < 632347812000000000L)
                        return new DateTime(632347812000000000L, DateTimeKind.Utc);
                    if (tick < 632474820000000000L)
                        return new DateTime(632474820000000000L, DateTimeKind.Utc);
                    if (tick < 632662308000000000L)
                        return new DateTime(632662308000000000L, DateTimeKind.Utc);
                    if (tick < 632789316000000000L)
                        return new DateTime(632789316000000000L, DateTimeKind.Utc);
                    if (tick < 632976804000000000L)
                        return new DateTime(632976804000000000L, DateTimeKind.Utc);
                    return new DateTime(633103812000000000L, DateTimeKind.Utc);
                }
                // Ninth group: [633103812000000000, 634682340000000000).
                if (tick < 634682340000000000L)
                {
                    if (tick < 633291300000000000L)
                        return new DateTime(633291300000000000L, DateTimeKind.Utc);
                    if (tick < 633424356000000000L)
                        return new DateTime(633424356000000000L, DateTimeKind.Utc);
                    if (tick < 633605796000000000L)
                        return new DateTime(633605796000000000L, DateTimeKind.Utc);
                    if (tick < 633738852000000000L)
                        return new DateTime(633738852000000000L, DateTimeKind.Utc);
                    if (tick < 633920292000000000L)
                        return new DateTime(633920292000000000L, DateTimeKind.Utc);
                    if (tick < 634053348000000000L)
                        return new DateTime(634053348000000000L, DateTimeKind.Utc);
                    if (tick < 634240836000000000L)
                        return new DateTime(634240836000000000L, DateTimeKind.Utc);
                    if (tick < 634367844000000000L)
                        return new DateTime(634367844000000000L, DateTimeKind.Utc);
                    if (tick < 634555332000000000L)
                        return new DateTime(634555332000000000L, DateTimeKind.Utc);
                    return new DateTime(634682340000000000L, DateTimeKind.Utc);
                }
                // Unguarded run for ticks in [634682340000000000, 636260868000000000). It is
                // tested directly after the nine groups of this outer block have been ruled out.
                if (tick < 634869828000000000L)
                    return new DateTime(634869828000000000L, DateTimeKind.Utc);
                if (tick < 635002884000000000L)
                    return new DateTime(635002884000000000L, DateTimeKind.Utc);
                if (tick < 635184324000000000L)
                    return new DateTime(635184324000000000L, DateTimeKind.Utc);
                if (tick < 635317380000000000L)
                    return new DateTime(635317380000000000L, DateTimeKind.Utc);
                if (tick < 635498820000000000L)
                    return new DateTime(635498820000000000L, DateTimeKind.Utc);
                if (tick < 635631876000000000L)
                    return new DateTime(635631876000000000L, DateTimeKind.Utc);
                if (tick < 635813316000000000L)
                    return new DateTime(635813316000000000L, DateTimeKind.Utc);
                if (tick < 635946372000000000L)
                    return new DateTime(635946372000000000L, DateTimeKind.Utc);
                if (tick < 636133860000000000L)
                    return new DateTime(636133860000000000L, DateTimeKind.Utc);
                // Closing value of the second outer block. It equals that block's outer bound,
                // 636260868000000000.
                return new DateTime(636260868000000000L, DateTimeKind.Utc);
            }
            // Past the second block, the outer level becomes a flat series of bounds, each
            // guarding a single run of ten. This covers [636260868000000000, 637839396000000000).
            if (tick < 637839396000000000L)
            {
                if (tick < 636448356000000000L)
                    return new DateTime(636448356000000000L, DateTimeKind.Utc);
                if (tick < 636575364000000000L)
                    return new DateTime(636575364000000000L, DateTimeKind.Utc);
                if (tick < 636762852000000000L)
                    return new DateTime(636762852000000000L, DateTimeKind.Utc);
                if (tick < 636895908000000000L)
                    return new DateTime(636895908000000000L, DateTimeKind.Utc);
                if (tick < 637077348000000000L)
                    return new DateTime(637077348000000000L, DateTimeKind.Utc);
                if (tick < 637210404000000000L)
                    return new DateTime(637210404000000000L, DateTimeKind.Utc);
                if (tick < 637391844000000000L)
                    return new DateTime(637391844000000000L, DateTimeKind.Utc);
                if (tick < 637524900000000000L)
                    return new DateTime(637524900000000000L, DateTimeKind.Utc);
                if (tick < 637712388000000000L)
                    return new DateTime(637712388000000000L, DateTimeKind.Utc);
                return new DateTime(637839396000000000L, DateTimeKind.Utc);
            }
            // Run for [637839396000000000, 639417924000000000). It has the same ten strict tests,
            // and the last one falls through to the bound.
            if (tick < 639417924000000000L)
            {
                if (tick < 638026884000000000L)
                    return new DateTime(638026884000000000L, DateTimeKind.Utc);
                if (tick < 638153892000000000L)
                    return new DateTime(638153892000000000L, DateTimeKind.Utc);
                if (tick < 638341380000000000L)
                    return new DateTime(638341380000000000L, DateTimeKind.Utc);
                if (tick < 638474436000000000L)
                    return new DateTime(638474436000000000L, DateTimeKind.Utc);
                if (tick < 638655876000000000L)
                    return new DateTime(638655876000000000L, DateTimeKind.Utc);
                if (tick < 638788932000000000L)
                    return new DateTime(638788932000000000L, DateTimeKind.Utc);
                if (tick < 638970372000000000L)
                    return new DateTime(638970372000000000L, DateTimeKind.Utc);
                if (tick < 639103428000000000L)
                    return new DateTime(639103428000000000L, DateTimeKind.Utc);
                if (tick < 639284868000000000L)
                    return new DateTime(639284868000000000L, DateTimeKind.Utc);
                return new DateTime(639417924000000000L, DateTimeKind.Utc);
            }
            // Run for [639417924000000000, 640996452000000000).
            if (tick < 640996452000000000L)
            {
                if (tick < 639605412000000000L)
                    return new DateTime(639605412000000000L, DateTimeKind.Utc);
                if (tick < 639732420000000000L)
                    return new DateTime(639732420000000000L, DateTimeKind.Utc);
                if (tick < 639919908000000000L)
                    return new DateTime(639919908000000000L, DateTimeKind.Utc);
                if (tick < 640046916000000000L)
                    return new DateTime(640046916000000000L, DateTimeKind.Utc);
                if (tick < 640234404000000000L)
                    return new DateTime(640234404000000000L, DateTimeKind.Utc);
                if (tick < 640367460000000000L)
                    return new DateTime(640367460000000000L, DateTimeKind.Utc);
                if (tick < 640548900000000000L)
                    return new DateTime(640548900000000000L, DateTimeKind.Utc);
                if (tick < 640681956000000000L)
                    return new DateTime(640681956000000000L, DateTimeKind.Utc);
                if (tick < 640863396000000000L)
                    return new DateTime(640863396000000000L, DateTimeKind.Utc);
                return new DateTime(640996452000000000L, DateTimeKind.Utc);
            }
            // Last ten-entry run, for [640996452000000000, 642574980000000000). After it only two
            // table values remain.
            if (tick < 642574980000000000L)
            {
                if (tick < 641183940000000000L)
                    return new DateTime(641183940000000000L, DateTimeKind.Utc);
                if (tick < 641310948000000000L)
                    return new DateTime(641310948000000000L, DateTimeKind.Utc);
                if (tick < 641498436000000000L)
                    return new DateTime(641498436000000000L, DateTimeKind.Utc);
                if (tick < 641625444000000000L)
                    return new DateTime(641625444000000000L, DateTimeKind.Utc);
                if (tick < 641812932000000000L)
                    return new DateTime(641812932000000000L, DateTimeKind.Utc);
                if (tick < 641939940000000000L)
                    return new DateTime(641939940000000000L, DateTimeKind.Utc);
                if (tick < 642127428000000000L)
                    return new DateTime(642127428000000000L, DateTimeKind.Utc);
                if (tick < 642260484000000000L)
                    return new DateTime(642260484000000000L, DateTimeKind.Utc);
                if (tick < 642441924000000000L)
                    return new DateTime(642441924000000000L, DateTimeKind.Utc);
                return new DateTime(642574980000000000L, DateTimeKind.Utc);
            }
            // Ticks in [642574980000000000, 642756420000000000) return 642756420000000000. Worked
            // case: tick 642600000000000000 fails each outer bound above and stops here.
            if (tick < 642756420000000000L)
                return new DateTime(642756420000000000L, DateTimeKind.Utc);
            // Reached for every tick at or above 642756420000000000, however large, including
            // DateTime.MaxValue's ticks. All such inputs get this same fixed value, since no
            // further comparison is made.
            return new DateTime(642815136000000000L, DateTimeKind.Utc);
        }
    }
}
