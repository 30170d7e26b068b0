/*
 * Maps a UTC instant to local wall-clock time by finding which range of a fixed ascending list of
 * tick thresholds holds it and subtracting the offset for that range. The thresholds sit in nested
 * if/else ladders. An outer test splits the timeline, a middle test picks a block of about ten
 * consecutive ranges, and an inner ladder picks the single range. Every test checks only an upper
 * bound, because the tests before it have already ruled out smaller values. Three offsets occur:
 * one uneven offset for the earliest range, then four and three hours in alternation. The method
 * reads no fields and keeps no state, so calls need no set-up and may come in any order.
 */
using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter3 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        // Convert a UTC to a local time
        DateTime ITimeConverter.UtcToLocal (DateTime utc)
        {
            // Only the tick count is read, so the input's DateTimeKind is ignored: a value marked
            // Local or Unspecified is treated as if it were UTC. The result is built with new
            // DateTime(long), so its Kind is Unspecified and carries no record of having been
            // converted.
            long utcTicks = utc.Ticks;

            // The top split divides the thresholds into an earlier half (handled inside this
            // branch) and a later half (the branches below). Every comparison in the method uses
            // strict less-than, so a tick count exactly equal to a threshold belongs to the range
            // that starts at that threshold, not the one that ends there. For example, utcTicks ==
            // 621933300000000000 fails this test and is handled by the branch at the next
            // top-level else-if.
            if (utcTicks < 621933300000000000)
            {
                // This first block covers everything below 605785068000000000, with ten leaf
                // ranges tested from earliest to latest. Because each test only states an upper
                // bound, the order of the tests is part of their meaning. Moving a test earlier,
                // or inserting a threshold out of ascending order, would send values to the wrong
                // leaf with no error raised.
                if (utcTicks < 605785068000000000)
                {
                    // This range is everything before the first threshold, with no lower bound. A
                    // result below zero ticks is clamped to DateTime.MinValue.
                    if (utcTicks < 600039512640000000)
                    {
                        // The offset here is 152640000000 ticks, which at 10,000,000 ticks per
                        // second is 15,264 seconds, or 4 h 14 min 24 s; it is the only offset in
                        // the method that is not a whole number of hours. Math.Max is needed
                        // because the DateTime constructor throws on negative ticks. For example,
                        // utcTicks = 100000000000 gives 100000000000 − 152640000000 < 0, which is
                        // raised to 0, so the result is DateTime.MinValue. No other branch can go
                        // below zero, since all of them start at or above 600039512640000000.
                        return new DateTime(Math.Max(utcTicks - 152640000000, 0L));
                    }
                    else if (utcTicks < 604314576000000000)
                    {
                        // From 600039512640000000 onward the offset becomes 144000000000 ticks,
                        // which is 14,400 seconds or exactly four hours. Crossing this boundary
                        // shrinks the subtracted amount by 8640000000 ticks (14 min 24 s), so
                        // local results jump forward by that much between the last tick of the
                        // previous range and the first tick of this one.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 604393200000000000)
                    {
                        // This range uses the same four-hour offset as the one before it, so the
                        // result is continuous across the 604314576000000000 boundary: utcTicks
                        // 604314575999999999 and 604314576000000000 map to local values one tick
                        // apart.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 604551276000000000)
                    {
                        // 108000000000 ticks is 10,800 seconds, or three hours. At the
                        // 604393200000000000 boundary the offset drops from four hours to three.
                        // The last tick of the previous range maps to 604393199999999999 −
                        // 144000000000, and the first tick here maps to 604393200000000000 −
                        // 108000000000, one hour and one tick later. So a whole hour of local
                        // values is never produced by this method.
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 604946160000000000)
                    {
                        // Going back from three hours to four at 604551276000000000 has the
                        // opposite effect. 604551275999999999 maps to ...−108000000000, while
                        // 604551276000000000 maps to ...−144000000000, one hour earlier. Local
                        // values in that hour are produced twice, once from each side of the
                        // boundary, so this conversion cannot be inverted uniquely there.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 605035224000000000)
                    {
                        // Same four-hour offset as the range before, so no jump occurs at
                        // 604946160000000000; only the threshold changes.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 605204532000000000)
                    {
                        // Three-hour range; entering it skips one hour of local time, as described
                        // for the earlier four-to-three boundary.
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 605261520000000000)
                    {
                        // Back to four hours at 605204532000000000, so one local hour repeats.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 605688336000000000)
                    {
                        // A second consecutive four-hour range, so the result runs continuously
                        // through 605261520000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else
                    {
                        // The final else of this block covers 605688336000000000 up to, but not
                        // including, the block bound 605785068000000000 tested above. A value here
                        // is subtracted three hours. Any threshold added inside this block must
                        // stay below that block bound, or the inner ladder would never be reached
                        // for it.
                        return new DateTime(utcTicks - 108000000000);
                    }
                }
                else if (utcTicks < 607388652000000000)
                {
                    // The second block spans 605785068000000000 to 607388652000000000. Its first
                    // leaf starts at the previous block's bound and uses four hours, so the
                    // four-to-three pattern continues across the block seam. For example, utcTicks
                    // = 605900000000000000 passes 13, 15 and 60, meets this test, and yields
                    // 605900000000000000 − 144000000000 = 605899856000000000.
                    if (utcTicks < 606001104000000000)
                    {
                        // Four-hour leaf, the start of a strict four/three alternation that runs
                        // through the rest of this block.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 606106476000000000)
                    {
                        // Three-hour leaf from 606001104000000000.
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 606311280000000000)
                    {
                        // Four-hour leaf from 606106476000000000; one local hour repeats on entry.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 606421836000000000)
                    {
                        // Three-hour leaf; one local hour is skipped on entry.
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 606631824000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 606736332000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 606946320000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 607062060000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 607260816000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else
                    {
                        // Last leaf of this block, three hours. The next block's first leaf starts
                        // at 607388652000000000 with four hours, so the block bound is itself an
                        // offset change as well as a search split.
                        return new DateTime(utcTicks - 108000000000);
                    }
                }
                else if (utcTicks < 608955084000000000)
                {
                    // Third block, 607388652000000000 to 608955084000000000, again ten leaves
                    // alternating four then three hours. To reach a leaf here the code has passed
                    // four tests at higher levels (13, 15, 60, 103) before this inner ladder
                    // begins.
                    if (utcTicks < 607587408000000000)
                    {
                        // Four-hour leaf; its lower edge is the enclosing block's lower bound
                        // 607388652000000000, not a test on this line.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 607691052000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 607889808000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 608017644000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 608216400000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 608319180000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 608530896000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 608629356000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 608845392000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else
                    {
                        // Three-hour tail of this block, running up to 608955084000000000.
                        return new DateTime(utcTicks - 108000000000);
                    }
                }
                else if (utcTicks < 610545708000000000)
                {
                    // Fourth block, 608955084000000000 to 610545708000000000, with the same
                    // ten-leaf four/three alternation.
                    if (utcTicks < 609159888000000000)
                    {
                        // Four-hour leaf. Example: utcTicks = 609000000000000000 reaches this line
                        // and returns 609000000000000000 − 144000000000 = 608999856000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 609281676000000000)
                    {
                        // Three-hour leaf. Example: utcTicks = 609200000000000000 fails the test
                        // above, passes this one, and returns 609200000000000000 − 108000000000 =
                        // 609199892000000000.
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 609468336000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 609596172000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 609782832000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 609916716000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 610115472000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 610218252000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 610442064000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else
                    {
                        // Three-hour tail up to the block bound 610545708000000000.
                        return new DateTime(utcTicks - 108000000000);
                    }
                }
                else if (utcTicks < 612124236000000000)
                {
                    // Fifth block, 610545708000000000 to 612124236000000000, ten leaves
                    // alternating four then three hours.
                    if (utcTicks < 610757424000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 610848108000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 611046864000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 611174700000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 611361360000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 611489196000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 611700048000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 611803692000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 611996400000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else
                    {
                        // Three-hour tail up to 612124236000000000.
                        return new DateTime(utcTicks - 108000000000);
                    }
                }
                else if (utcTicks < 614330964000000000)
                {
                    // Sixth block, 612124236000000000 to 614330964000000000. Unlike the earlier
                    // blocks, some neighbouring leaves here share an offset, so fewer offset
                    // changes occur than there are thresholds.
                    if (utcTicks < 612310896000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 612438732000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 612553752000000000)
                    {
                        // Four-hour leaf ending at 612553752000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 613662012000000000)
                    {
                        // This three-hour leaf runs from 612553752000000000 to 613662012000000000,
                        // a span of 1108260000000000 ticks, far longer than the neighbouring
                        // leaves.
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 613701972000000000)
                    {
                        // Still three hours, so no jump occurs at 613662012000000000.
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 613782288000000000)
                    {
                        // Four hours from 613701972000000000; one local hour repeats on entry.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 613883448000000000)
                    {
                        // Another four-hour leaf, continuous with the one before.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 614016468000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 614197944000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else
                    {
                        // Three-hour tail up to 614330964000000000.
                        return new DateTime(utcTicks - 108000000000);
                    }
                }
                else if (utcTicks < 616223988000000000)
                {
                    // Seventh block, 614330964000000000 to 616223988000000000, ten leaves
                    // alternating four then three hours.
                    if (utcTicks < 614512440000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 614645460000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 614826936000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 614959956000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 615461976000000000)
                    {
                        // Four-hour leaf from 614959956000000000 to 615461976000000000, longer
                        // than the other four-hour leaves in this block.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 615594996000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 615776472000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 615909492000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 616090968000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else
                    {
                        // Three-hour tail up to 616223988000000000.
                        return new DateTime(utcTicks - 108000000000);
                    }
                }
                else if (utcTicks < 618117012000000000)
                {
                    // Eighth block, 616223988000000000 to 618117012000000000, ten leaves
                    // alternating four then three hours.
                    if (utcTicks < 616405464000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 616538484000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 617040504000000000)
                    {
                        // Four-hour leaf from 616538484000000000 to 617040504000000000, another
                        // long span between changes.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 617173524000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 617355000000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 617488020000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 617669496000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 617802516000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 617983992000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else
                    {
                        // Three-hour tail up to 618117012000000000.
                        return new DateTime(utcTicks - 108000000000);
                    }
                }
                else if (utcTicks < 620354772000000000)
                {
                    // Ninth block, 618117012000000000 to 620354772000000000, ten leaves
                    // alternating four then three hours.
                    if (utcTicks < 618933528000000000)
                    {
                        // This four-hour leaf starts at the block bound 618117012000000000 and
                        // runs to 618933528000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 619090740000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 619248024000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 619405236000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 619562520000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 619719732000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 619877016000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 620040276000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 620191512000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else
                    {
                        // Three-hour tail up to 620354772000000000.
                        return new DateTime(utcTicks - 108000000000);
                    }
                }
                else if (utcTicks < 620512056000000000)
                {
                    // From here to the end of the earlier half, the leaves hang directly off the
                    // second-level ladder with no inner block. A value in the last of them passes
                    // more than twenty comparisons, because each ladder is scanned from top to
                    // bottom.
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 620669268000000000)
                {
                    // Three-hour leaf from 620512056000000000.
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 620826552000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 620983764000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 621141048000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 621298260000000000)
                {
                    // Three-hour leaf from 621141048000000000.
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 621455544000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 621612756000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 621770040000000000)
                {
                    // Four-hour leaf from 621612756000000000.
                    return new DateTime(utcTicks - 144000000000);
                }
                else
                {
                    // Last leaf of the earlier half, three hours. It covers 621770040000000000 up
                    // to the top split 621933300000000000. A value equal to that split falls
                    // through to the later half.
                    return new DateTime(utcTicks - 108000000000);
                }
            }
            else if (utcTicks < 637512984000000000)
            {
                // The later half opens with a block from 621933300000000000 to 623348568000000000.
                // Its first leaf uses four hours, so the top split is also an offset change from
                // three to four hours.
                if (utcTicks < 623348568000000000)
                {
                    if (utcTicks < 622090584000000000)
                    {
                        // Four-hour leaf. Example: utcTicks = 622000000000000000 fails the test at
                        // 13, passes 445, 447 and 449, and returns 622000000000000000 −
                        // 144000000000 = 621999856000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 622247796000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 622405080000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 622562292000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 622618416000000000)
                    {
                        // Four-hour leaf ending at 622618416000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 622719576000000000)
                    {
                        // Same four-hour offset continues past 622618416000000000, so no jump
                        // occurs there.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 622876788000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 623034072000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 623191284000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else
                    {
                        // This block ends on a four-hour leaf, so the alternation shifts phase.
                        // The next block's leaves start with three hours instead of four.
                        return new DateTime(utcTicks - 144000000000);
                    }
                }
                else if (utcTicks < 624927096000000000)
                {
                    // Block from 623348568000000000 to 624927096000000000. Leaves alternate three
                    // then four hours, the reverse of the earlier blocks, and the else on the last
                    // line is four hours.
                    if (utcTicks < 623511828000000000)
                    {
                        // Three-hour leaf from the block bound 623348568000000000; entering it
                        // skips one local hour.
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 623663064000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 623826324000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 623983608000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 624140820000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 624298104000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 624455316000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 624612600000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 624769812000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else
                    {
                        // Four-hour tail up to 624927096000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                }
                else if (utcTicks < 626505624000000000)
                {
                    // Block from 624927096000000000 to 626505624000000000, ten leaves alternating
                    // three then four hours.
                    if (utcTicks < 625084308000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 625241592000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 625404852000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 625556088000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 625719348000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 625876632000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 626033844000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 626191128000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 626348340000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else
                    {
                        // Four-hour tail up to 626505624000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                }
                else if (utcTicks < 628066008000000000)
                {
                    // Block from 626505624000000000 to 628066008000000000, ten leaves alternating
                    // three then four hours.
                    if (utcTicks < 626662836000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 626801976000000000)
                    {
                        // Four-hour leaf. Example: utcTicks = 626700000000000000 fails 578 against
                        // 626662836000000000, passes this test, and returns 626700000000000000 −
                        // 144000000000 = 626699856000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 626977332000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 627116472000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 627297876000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 627430968000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 627612372000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 627745464000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 627926868000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else
                    {
                        // Four-hour tail up to 628066008000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                }
                else if (utcTicks < 629644536000000000)
                {
                    // Block from 628066008000000000 to 629644536000000000, ten leaves alternating
                    // three then four hours.
                    if (utcTicks < 628241364000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 628380504000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 628555860000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 628695000000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 628876404000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 629009496000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 629190900000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 629323992000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 629505396000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else
                    {
                        // Four-hour tail up to 629644536000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                }
                else if (utcTicks < 631217016000000000)
                {
                    // Block from 629644536000000000 to 631217016000000000, ten leaves alternating
                    // three then four hours.
                    if (utcTicks < 629819892000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 629959032000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 630134388000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 630273528000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 630448884000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 630588024000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 630769428000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 630902520000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 631083924000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else
                    {
                        // Four-hour tail up to 631217016000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                }
                else if (utcTicks < 632795544000000000)
                {
                    // Block from 631217016000000000 to 632795544000000000, ten leaves alternating
                    // three then four hours.
                    if (utcTicks < 631398420000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 631537560000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 631712916000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 631852056000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 632027412000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 632166552000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 632347956000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 632481048000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 632662452000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else
                    {
                        // Four-hour tail up to 632795544000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                }
                else if (utcTicks < 634355928000000000)
                {
                    // Block from 632795544000000000 to 634355928000000000, ten leaves alternating
                    // three then four hours.
                    if (utcTicks < 632976948000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 633091896000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 633297492000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 633406392000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 633611988000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 633720888000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 633926484000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 634041432000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 634247028000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else
                    {
                        // Four-hour tail up to 634355928000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                }
                else if (utcTicks < 635934456000000000)
                {
                    // Block from 634355928000000000 to 635934456000000000, ten leaves alternating
                    // three then four hours.
                    if (utcTicks < 634561524000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 634670424000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 634876020000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 634984920000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 635190516000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 635299416000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 635505012000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else if (utcTicks < 635613912000000000)
                    {
                        return new DateTime(utcTicks - 144000000000);
                    }
                    else if (utcTicks < 635819508000000000)
                    {
                        return new DateTime(utcTicks - 108000000000);
                    }
                    else
                    {
                        // Four-hour tail up to 635934456000000000.
                        return new DateTime(utcTicks - 144000000000);
                    }
                }
                else if (utcTicks < 636140052000000000)
                {
                    // As at the end of the earlier half, the last leaves below 637512984000000000
                    // hang directly off this ladder without an inner block.
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 636248952000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 636454548000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 636563448000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 636769044000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 636877944000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 637083540000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 637192440000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 637398036000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else
                {
                    // Four-hour leaf covering 637398036000000000 up to the top-level bound
                    // 637512984000000000.
                    return new DateTime(utcTicks - 144000000000);
                }
            }
            else if (utcTicks < 639085464000000000)
            {
                // From here on each top-level branch holds its ten leaves directly, with no middle
                // level. This range runs from 637512984000000000 to 639085464000000000,
                // alternating three then four hours.
                if (utcTicks < 637718580000000000)
                {
                    // Three-hour leaf. Example: utcTicks = 637600000000000000 fails 13 and 445,
                    // passes 875 and this test, and returns 637600000000000000 − 108000000000 =
                    // 637599892000000000.
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 637827480000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 638033076000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 638141976000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 638347572000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 638456472000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 638662068000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 638770968000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 638976564000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else
                {
                    // Four-hour tail up to 639085464000000000.
                    return new DateTime(utcTicks - 144000000000);
                }
            }
            else if (utcTicks < 640663992000000000)
            {
                // Range from 639085464000000000 to 640663992000000000, ten leaves alternating
                // three then four hours.
                if (utcTicks < 639291060000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 639406008000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 639611604000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 639720504000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 639926100000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 640035000000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 640240596000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 640349496000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 640555092000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else
                {
                    // Four-hour tail up to 640663992000000000.
                    return new DateTime(utcTicks - 144000000000);
                }
            }
            else if (utcTicks < 642242520000000000)
            {
                // Range from 640663992000000000 to 642242520000000000, ten leaves alternating
                // three then four hours.
                if (utcTicks < 640869588000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 640984536000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 641190132000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 641299032000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 641504628000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 641613528000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 641819124000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else if (utcTicks < 641928024000000000)
                {
                    return new DateTime(utcTicks - 144000000000);
                }
                else if (utcTicks < 642133620000000000)
                {
                    return new DateTime(utcTicks - 108000000000);
                }
                else
                {
                    // Four-hour tail up to 642242520000000000.
                    return new DateTime(utcTicks - 144000000000);
                }
            }
            else if (utcTicks < 642448116000000000)
            {
                // The last four ranges are tested straight from the top-level ladder. This one
                // applies three hours from 642242520000000000.
                return new DateTime(utcTicks - 108000000000);
            }
            else if (utcTicks < 642557016000000000)
            {
                // Four hours from 642448116000000000.
                return new DateTime(utcTicks - 144000000000);
            }
            else if (utcTicks < 642762612000000000)
            {
                // Three hours from 642557016000000000; entering it skips one local hour.
                return new DateTime(utcTicks - 108000000000);
            }
            else
            {
                // This has no upper bound: every tick count from 642762612000000000 through
                // DateTime.MaxValue gets four hours subtracted. The subtraction only lowers a
                // valid tick count that is already well above zero, so the constructor cannot
                // throw here. Extending the table means adding thresholds ahead of this else, in
                // ascending order.
                return new DateTime(utcTicks - 144000000000);
            }
        }
    }
}
