/*
 * Turns a UTC instant into a local wall-clock DateTime by reading only its tick count and walking
 * a fixed, hand-unrolled search tree of ascending tick thresholds. Outer tests pick a wide band,
 * inner tests narrow it, and each leaf owns a half-open range from the previous threshold up to,
 * but not including, its own. A leaf returns a new DateTime of kind Unspecified whose ticks are
 * the input plus zero, one hour or two hours, except the earliest leaf, which moves back 75
 * seconds. No fields or shared state are read or written, so the result depends on the argument
 * alone and calls need no ordering.
 */
using System;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// A converter for times in the America/Los_Angeles time zone.
    /// </summary>
    internal sealed partial class Converter17 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Reachable only through an ITimeConverter reference because it is an explicit interface
        /// implementation. The Kind of the argument is never examined, so a Local or Unspecified
        /// value is read as if its ticks were UTC. No input makes the DateTime constructor throw:
        /// leaves that keep the ticks pass on a value that is already valid, the first leaf clamps
        /// at zero, and every leaf that adds time sits below 642756420000000000, far under
        /// DateTime.MaxValue.Ticks. DateTime.MinValue, for example, takes the first leaf,
        /// Math.Max(-750000000, 0) gives 0, and MinValue comes back.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Ticks count 100-nanosecond units from DateTime.MinValue, so 10,000,000 make a
            // second, 36,000,000,000 make the one-hour shift used below and 72,000,000,000 make
            // two hours. Every test in the tree is a single compare on this one Int64.
            Int64 ticks = utc.Ticks;

            // The tree uses strict less-than everywhere: a value equal to a threshold fails that
            // test and falls to the next branch, so it belongs to the later range. Each else-if
            // checks only its upper bound because reaching it already proves every earlier test
            // failed, so thresholds in any chain must stay ascending or whole ranges become
            // unreachable. This first test separates the oldest band, below 619405128000000000,
            // from the later bands handled further down.
            if (ticks < 619405128000000000)
            {
                // Inside the oldest band, nested groups split the range further; this test takes
                // ticks below 605495592000000000. The last else of each group has no test of its
                // own, so its upper bound is the enclosing group's threshold, here
                // 605495592000000000.
                if (ticks < 605495592000000000)
                {
                    // This chain starts at the lowest possible tick count, so its first test also
                    // catches DateTime.MinValue and every value up to 582829344749999999.
                    if (ticks < 582829344750000000)
                    {
                        // Subtracts 750,000,000 ticks, which is 75 seconds, matching the label. A
                        // result below zero ticks is clamped to DateTime.MinValue.
                        return new DateTime(Math.Max(ticks - 750000000, 0L), DateTimeKind.Unspecified); // -00:01:15
                    }
                    else if (ticks < 604314432000000000)
                    {
                        // From here on leaves only add whole hours or nothing, and this one keeps
                        // the tick count for [582829344750000000, 604314432000000000). At its
                        // lower edge the output jumps: 582829344749999999 goes through the
                        // previous leaf to 582829343999999999, while 582829344750000000 comes back
                        // unchanged, a step of 750,000,001 ticks, so local values strictly between
                        // those two are never produced.
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 604436328000000000)
                    {
                        // Same zero shift as the previous leaf, so the boundary at
                        // 604314432000000000 does not change the output: 604314431999999999 and
                        // 604314432000000000 both return their own tick count.
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 604551240000000000)
                    {
                        // First leaf that adds one hour, for [604436328000000000,
                        // 604551240000000000); 604500000000000000 returns 604500036000000000. At
                        // the lower edge 604436327999999999 stays as it is but 604436328000000000
                        // becomes 604436364000000000, so local values in [604436328000000000,
                        // 604436364000000000) are never returned.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 604714536000000000)
                    {
                        // Dropping back to no shift makes an hour of outputs repeat. Local
                        // 604551250000000000 is returned both for input 604551214000000000, which
                        // is below 604551240000000000 and gains an hour in the previous leaf, and
                        // for input 604551250000000000, which lands here unchanged. A caller
                        // inverting this mapping cannot tell those two UTC instants apart from the
                        // result.
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 604854504000000000)
                    {
                        // One-hour leaf for [604714536000000000, 604854504000000000), a span of
                        // 139,968,000,000,000 ticks, that is 13,996,800 seconds or 162 days.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 605016936000000000)
                    {
                        // Zero-shift leaf for [604854504000000000, 605016936000000000); zero-shift
                        // and one-hour leaves alternate through this stretch, so each threshold
                        // here moves the output by one hour in one direction or the other.
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 605181096000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 605337480000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else
                    {
                        // Final else of the first group: it covers [605337480000000000,
                        // 605495592000000000), its upper bound coming from the test that opened
                        // this group. A leaf added before it has to keep the chain ascending and
                        // stay below that bound.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                }
                else if (ticks < 607067208000000000)
                {
                    // Second group of the oldest band, reached only for ticks in
                    // [605495592000000000, 607067208000000000). It opens with a zero-shift leaf
                    // right after the previous group's one-hour else, so this group boundary is
                    // also a point where the shift changes.
                    if (ticks < 605651976000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 605834280000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 605972520000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 606130632000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 606280968000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 606450312000000000)
                    {
                        // Example for this one-hour leaf: 606300000000000000 is at least
                        // 606280968000000000 and below 606450312000000000, so it comes back as
                        // 606300036000000000.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 606619656000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 606746664000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 606928104000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else
                    {
                        // Closes the second group with one-hour values; its highest input,
                        // 607067207999999999, returns 607067243999999999.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                }
                else if (ticks < 608657832000000000)
                {
                    // Third group, for [607067208000000000, 608657832000000000), again opens with
                    // a zero-shift leaf, alternates, and ends on a one-hour else.
                    if (ticks < 607248648000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 607393800000000000)
                    {
                        // Example: input 607300000000000000 lies in [607248648000000000,
                        // 607393800000000000) and returns 607300036000000000.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 607563144000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 607708296000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 607871592000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 608022792000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 608198184000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 608343336000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 608512680000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                }
                else if (ticks < 610236360000000000)
                {
                    // Fourth group, [608657832000000000, 610236360000000000). Its first leaf keeps
                    // ticks unchanged up to 608821127999999999; 608821128000000000 then starts a
                    // one-hour leaf and returns 608821164000000000.
                    if (ticks < 608821128000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 608972328000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 609141672000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 609286824000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 609456168000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 609601320000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 609764616000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 609921864000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 610091208000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else
                    {
                        // One-hour else for [610091208000000000, 610236360000000000), a span of
                        // 145,152,000,000,000 ticks, or 168 days.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                }
                else if (ticks < 611851176000000000)
                {
                    // Fifth group, [610236360000000000, 611851176000000000), with the same zero,
                    // one-hour alternation as the groups before it.
                    if (ticks < 610399656000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 610550856000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 610720200000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 610865352000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 611034696000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 611179848000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 611343144000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 611494344000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 611663688000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else
                    {
                        // One-hour else for [611663688000000000, 611851176000000000); the next
                        // group starts with a zero-shift leaf, so 611851175999999999 returns
                        // 611851211999999999 while 611851176000000000 comes back unchanged.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                }
                else if (ticks < 613545444000000000)
                {
                    // Sixth group, [611851176000000000, 613545444000000000), is the first with
                    // leaves that add two hours, so the shift here takes three values and changes
                    // in one-hour steps: none, then one hour, then alternating between two hours
                    // and one hour.
                    if (ticks < 611935848000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 612310788000000000)
                    {
                        // One-hour leaf for [611935848000000000, 612310788000000000), a long
                        // stretch of 374,940,000,000,000 ticks, or 37,494,000 seconds, before the
                        // first two-hour leaf.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 612395460000000000)
                    {
                        // Two-hour leaf for [612310788000000000, 612395460000000000). At its lower
                        // edge 612310787999999999 leaves the previous leaf as 612310823999999999,
                        // while 612310788000000000 returns 612310860000000000, so the output skips
                        // one hour again. An input of 612350000000000000 returns
                        // 612350072000000000.
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified); // -06:00:00
                    }
                    else if (ticks < 612601092000000000)
                    {
                        // Back to one hour for [612395460000000000, 612601092000000000). The last
                        // two-hour input, 612395459999999999, gives 612395531999999999 and the
                        // first input here gives 612395496000000000, so outputs in that hour are
                        // returned twice.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 612709956000000000)
                    {
                        // Two-hour leaf for [612601092000000000, 612709956000000000), a span of
                        // 108,864,000,000,000 ticks, or 126 days.
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified); // -06:00:00
                    }
                    else if (ticks < 612915588000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 613030500000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified); // -06:00:00
                    }
                    else if (ticks < 613230084000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 613375236000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified); // -06:00:00
                    }
                    else
                    {
                        // One-hour else for [613375236000000000, 613545444000000000); the next
                        // group's first leaf adds two hours, so this group boundary is also a
                        // one-hour jump in the output.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                }
                else if (ticks < 614675592000000000)
                {
                    // Seventh group, [613545444000000000, 614675592000000000), steps from two
                    // hours down to one and to none, alternates between none and one hour, climbs
                    // to two hours once more, then comes back down and ends on a one-hour else.
                    if (ticks < 613635300000000000)
                    {
                        // Two-hour leaf for [613545444000000000, 613635300000000000):
                        // 613600000000000000 returns 613600072000000000.
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified); // -06:00:00
                    }
                    else if (ticks < 613707912000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 613871208000000000)
                    {
                        // Zero-shift leaf for [613707912000000000, 613871208000000000), reached
                        // after the shift fell from two hours to one at 613635300000000000; it
                        // falls again to none here.
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 614022408000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 614161512000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 614185668000000000)
                    {
                        // A short one-hour leaf, [614161512000000000, 614185668000000000), only
                        // 24,156,000,000,000 ticks or 2,415,600 seconds long, sitting between a
                        // zero-shift leaf and a two-hour leaf.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 614288484000000000)
                    {
                        // Two-hour leaf for [614185668000000000, 614288484000000000), 119 days
                        // long: 614200000000000000 returns 614200072000000000.
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified); // -06:00:00
                    }
                    else if (ticks < 614361096000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 614476008000000000)
                    {
                        // Zero-shift leaf for [614361096000000000, 614476008000000000), so the
                        // output moves by one hour at each of the two thresholds that bound it.
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                }
                else if (ticks < 616229928000000000)
                {
                    // Eighth group, [614675592000000000, 616229928000000000), returns to the plain
                    // zero, one-hour alternation with no two-hour leaves.
                    if (ticks < 614808648000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 614990088000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 615135240000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 615298536000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 615449736000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 615613032000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 615770280000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 615933576000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 616084776000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                }
                else if (ticks < 617808456000000000)
                {
                    // Ninth and last nested group of the oldest band, [616229928000000000,
                    // 617808456000000000), also alternating between no shift and one hour.
                    if (ticks < 616393224000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 616544424000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 616713768000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 616858920000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 617034312000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 617179464000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 617342760000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 617493960000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 617663304000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else
                    {
                        // One-hour else for [617663304000000000, 617808456000000000). The leaves
                        // after this group hang directly off the oldest band's else-if chain
                        // instead of a nested test, but the ranges continue without a gap.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                }
                else if (ticks < 617977800000000000)
                {
                    // Zero-shift leaf for [617808456000000000, 617977800000000000), tested
                    // directly inside the oldest band; from here to the band's end the chain is
                    // flat, one comparison per leaf.
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 618122952000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 618286248000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 618437448000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 618588648000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 618776136000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 618903144000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 619090632000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 619223688000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else
                {
                    // Last leaf of the oldest band, adding one hour for [619223688000000000,
                    // 619405128000000000); its upper bound is the outermost threshold, and the
                    // next band opens with a zero-shift leaf.
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
            }
            else if (ticks < 635813316000000000)
            {
                // Second band, [619405128000000000, 635813316000000000), is again split into
                // nested groups before a flat run of leaves; this test isolates its first group,
                // which ends below 620983548000000000.
                if (ticks < 620983548000000000)
                {
                    // Zero-shift leaf for [619405128000000000, 619532136000000000):
                    // 619405127999999999 still takes the one-hour leaf and becomes
                    // 619405163999999999, while 619405128000000000 comes back unchanged.
                    if (ticks < 619532136000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 619719624000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 619846632000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 620034120000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 620161128000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 620348616000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 620475624000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 620669160000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 620765928000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else
                    {
                        // One-hour else for [620765928000000000, 620983548000000000); the next
                        // group also opens with a one-hour leaf, so crossing 620983548000000000
                        // does not change the shift.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                }
                else if (ticks < 623318184000000000)
                {
                    // This group, [620983548000000000, 623318184000000000), reverses the earlier
                    // order: it opens with a one-hour leaf and ends with a zero-shift else, so its
                    // thresholds alternate the other way round.
                    if (ticks < 621933192000000000)
                    {
                        // One-hour leaf for [620983548000000000, 621933192000000000). Together
                        // with the previous leaf it forms one unbroken one-hour run from
                        // 620765928000000000 up to 621933192000000000, 1,167,264,000,000,000 ticks
                        // long.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 622054152000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 622247688000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 622368648000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 622562184000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 622683144000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 622876680000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 622997640000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 623191176000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else
                    {
                        // Zero-shift else for [623191176000000000, 623318184000000000); the next
                        // group opens with a one-hour leaf, so 623318184000000000 returns
                        // 623318220000000000.
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                }
                else if (ticks < 624902724000000000)
                {
                    // Group [623318184000000000, 624902724000000000) keeps the one-hour-first
                    // order of the group before it.
                    if (ticks < 623505672000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 623632680000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 623820168000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 623947176000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 624140712000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 624261672000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 624455208000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 624576168000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 624769704000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else
                    {
                        // Zero-shift else for [624769704000000000, 624902724000000000), so
                        // 624800000000000000 comes back unchanged.
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                }
                else if (ticks < 626481252000000000)
                {
                    // Group [624902724000000000, 626481252000000000); its first leaf adds an hour,
                    // so 625000000000000000 returns 625000036000000000.
                    if (ticks < 625084164000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 625217220000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 625398660000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 625531716000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 625713156000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 625846212000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 626033700000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 626166756000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 626348196000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else
                    {
                        // Zero-shift else for [626348196000000000, 626481252000000000),
                        // 133,056,000,000,000 ticks or 154 days long.
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                }
                else if (ticks < 628059780000000000)
                {
                    // Group [626481252000000000, 628059780000000000), with the same one-hour-first
                    // alternation.
                    if (ticks < 626662692000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 626795748000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 626977188000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 627110244000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 627291684000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 627424740000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 627612228000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 627739236000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 627926724000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                }
                else if (ticks < 629560512000000000)
                {
                    // Group [628059780000000000, 629560512000000000), also one-hour-first, ending
                    // on a zero-shift else.
                    if (ticks < 628241220000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 628374276000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 628555716000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 628688772000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 628870212000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 629003268000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 629184708000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 629317764000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 629499204000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else
                    {
                        // Zero-shift else for [629499204000000000, 629560512000000000); the next
                        // group opens with another zero-shift leaf, so 629560512000000000 changes
                        // nothing in the output.
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                }
                else if (ticks < 631083780000000000)
                {
                    // Group [629560512000000000, 631083780000000000) returns to the zero-first
                    // order, so its else adds one hour again.
                    if (ticks < 629638308000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 629819748000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 629952804000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 630134244000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 630267300000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 630448740000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 630581796000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 630769284000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 630896292000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else
                    {
                        // One-hour else for [630896292000000000, 631083780000000000):
                        // 631000000000000000 returns 631000036000000000.
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                }
                else if (ticks < 632662308000000000)
                {
                    // Group [631083780000000000, 632662308000000000), zero-first like the group
                    // before it.
                    if (ticks < 631210788000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 631398276000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 631531332000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 631712772000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 631845828000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 632027268000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 632160324000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 632347812000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 632474820000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                }
                else if (ticks < 634240836000000000)
                {
                    // Last nested group of the second band, [632662308000000000,
                    // 634240836000000000); after it the band continues with flat leaves tested one
                    // by one.
                    if (ticks < 632789316000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 632976804000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 633103812000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 633291300000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 633424356000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 633605796000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 633738852000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else if (ticks < 633920292000000000)
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                    else if (ticks < 634053348000000000)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                    }
                    else
                    {
                        return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                    }
                }
                else if (ticks < 634367844000000000)
                {
                    // Flat part of the second band begins with a zero-shift leaf for
                    // [634240836000000000, 634367844000000000), following the one-hour else of the
                    // last group.
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 634555332000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 634682340000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 634869828000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 635002884000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 635184324000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 635317380000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 635498820000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 635631876000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else
                {
                    // Last leaf of the second band: one hour for [635631876000000000,
                    // 635813316000000000), 210 days long; 635813315999999999 returns
                    // 635813351999999999.
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
            }
            else if (ticks < 637391844000000000)
            {
                // Later bands have no nested groups; each holds one flat chain of leaves. This one
                // covers [635813316000000000, 637391844000000000) and opens with an unchanged
                // leaf, so 635813316000000000 comes back as itself.
                if (ticks < 635946372000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 636133860000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 636260868000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 636448356000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 636575364000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 636762852000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 636895908000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 637077348000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 637210404000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else
                {
                    // One-hour else for [637210404000000000, 637391844000000000); the next band
                    // opens with a zero-shift leaf.
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
            }
            else if (ticks < 638970372000000000)
            {
                // Band [637391844000000000, 638970372000000000), alternating zero-shift and
                // one-hour leaves; 637600000000000000 lies in [637524900000000000,
                // 637712388000000000) and returns 637600036000000000.
                if (ticks < 637524900000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 637712388000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 637839396000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 638026884000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 638153892000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 638341380000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 638474436000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 638655876000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 638788932000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
            }
            else if (ticks < 640548900000000000)
            {
                // Band [638970372000000000, 640548900000000000), with the same alternation;
                // 639200000000000000 lies in [639103428000000000, 639284868000000000) and returns
                // 639200036000000000.
                if (ticks < 639103428000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 639284868000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 639417924000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 639605412000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 639732420000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 639919908000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 640046916000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 640234404000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 640367460000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
            }
            else if (ticks < 642127428000000000)
            {
                // Band [640548900000000000, 642127428000000000); its first leaf keeps inputs up to
                // 640681955999999999 unchanged.
                if (ticks < 640681956000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 640863396000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 640996452000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 641183940000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 641310948000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 641498436000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 641625444000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else if (ticks < 641812932000000000)
                {
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
                else if (ticks < 641939940000000000)
                {
                    return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
                }
                else
                {
                    // One-hour else for [641939940000000000, 642127428000000000), ending the last
                    // band before the outermost chain's own leaves.
                    return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
                }
            }
            else if (ticks < 642260484000000000)
            {
                // After the last band the outermost chain tests single leaves directly; this one
                // keeps [642127428000000000, 642260484000000000) unchanged.
                return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
            }
            else if (ticks < 642441924000000000)
            {
                return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
            }
            else if (ticks < 642574980000000000)
            {
                return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
            }
            else if (ticks < 642756420000000000)
            {
                // Last leaf that adds time, for [642574980000000000, 642756420000000000). Its
                // largest result, 642756419999999999 plus one hour, is 642756455999999999, the
                // highest tick count any adding leaf can produce.
                return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified); // -07:00:00
            }
            else
            {
                // Catches every tick count from 642756420000000000 up to DateTime.MaxValue.Ticks
                // and returns it unchanged, so no input near the top of the range is pushed past
                // MaxValue and the constructor has nothing to reject.
                return new DateTime(ticks, DateTimeKind.Unspecified); // -08:00:00
            }
        }

    }
}
