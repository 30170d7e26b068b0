#pragma warning disable 1591
namespace DorroRio.TimeZone
{
    using System;

    internal sealed partial class Converter17:
            ITimeConverter, 
            ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// This is an explicit interface implementation, so it can be reached only through an
        /// ITimeConverter reference, not through a Converter17 variable. The result's Kind is
        /// always Utc, and its clock value differs from the input only by the offset of the span
        /// the input falls in. Every path ends in a return, with no loop, lookup table or throw, so
        /// the cost is a bounded number of long comparisons.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(
                DateTime local)
        {
            // Only the tick count is read, so a DateTime whose Kind is Utc or Unspecified is
            // converted exactly like a Local one. Each threshold below is compared against this
            // raw value and marks the first local tick count of a new span.
            var time = local.Ticks;
            // Outermost split. Every span whose offset is neither zero nor minus one hour lies
            // below 614361096000000000, so only this first band ever adds 75 seconds or subtracts
            // two hours. A failed outer test falls through to the next, so each band starts
            // exactly where the previous one ends and every possible tick count reaches a return.
            if (time < 614361096000000000L) {
                // Second-level split inside the first band. The ten spans below 605181096000000000
                // are tested one after another in increasing order, so the first `<` that holds
                // decides the result. Reordering these tests would change which branch wins.
                if (time < 605181096000000000L) {
                    // Earliest span, from DateTime.MinValue up to 582829344750000000. 750000000
                    // ticks are 75 seconds, and they are added, so local time here runs 75 seconds
                    // behind UTC. Example: ticks 500000000000000000 give 500000000750000000. At
                    // the edge, 582829344749999999 becomes 582829345499999999, while
                    // 582829344750000000 fails this test and comes back unchanged from the next
                    // one.
                    if (time < 582829344750000000L) {
                        // The addition stays in range: it only runs for tick counts below
                        // 582829344750000000, far under DateTime.MaxValue, so the DateTime
                        // constructor never receives a value it rejects.
                        return new DateTime(time + 750000000L, DateTimeKind.Utc);
                    }
                    // From 582829344750000000 the offset is zero and the tick count is reused as
                    // UTC unchanged. This zero span is cut at 604314432000000000 into two tests
                    // that return the same result.
                    if (time < 604314432000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // Upper end of the first zero span. The first subtracting branch follows, and
                    // every later subtraction is reached only for tick counts of at least
                    // 604436364000000000, so removing one or two hours can never drive the value
                    // below zero.
                    if (time < 604436364000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // 36000000000 ticks are 3600 seconds, one hour, and they are subtracted, so
                    // local time in this span runs one hour ahead of UTC. Worked trace:
                    // 604500000000000000 fails the tests at 582829344750000000, 604314432000000000
                    // and 604436364000000000, passes this one and returns 604499964000000000.
                    if (time < 604551240000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // This bound sits exactly 36000000000 ticks, one hour, above the previous one
                    // and returns the same one-hour subtraction. Most nonzero spans below end with
                    // such a separately tested one-hour window. Local tick counts inside the
                    // window still take the offset of the span before it, and the next span's
                    // offset applies only from the window's upper bound.
                    if (time < 604551276000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // The offset is back to zero from 604551276000000000. With its window, the
                    // one-hour span that began at 604436364000000000 covers 114912000000000 ticks,
                    // 11491200 seconds, which is exactly 133 days.
                    if (time < 604714572000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // Second one-hour span of this group. It starts at 604714572000000000, where
                    // the zero span ends, and its one-hour window is the next test.
                    if (time < 604854504000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // One-hour window at the end of the span. A tick count just below
                    // 604854540000000000 still loses one hour here, and values from that bound on
                    // are returned unchanged.
                    if (time < 604854540000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // Zero span from 604854540000000000 up to 605016972000000000.
                    if (time < 605016972000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // Reached for 605016972000000000 up to the band edge 605181096000000000. This
                    // span's one-hour window lies above the edge and is the first test of the next
                    // sub-block, so a span and its window can sit on opposite sides of an outer
                    // split.
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                // Next sub-block, up to 606130668000000000. It keeps the same alternation of zero
                // span, one-hour span and one-hour window, with each bound strictly greater than
                // the one before.
                if (time < 606130668000000000L) {
                    // Window carried over from the span that ended the previous sub-block.
                    // 605181132000000000 minus 605181096000000000 is 36000000000 ticks, one hour,
                    // and the result is still the one-hour subtraction. Example:
                    // 605181100000000000 returns 605181064000000000.
                    if (time < 605181132000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // Zero span of 156384000000000 ticks, from 605181132000000000 to
                    // 605337516000000000.
                    if (time < 605337516000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // The one-hour span starts at 605337516000000000. Its window follows as a
                    // separate test 36000000000 ticks higher.
                    if (time < 605495592000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 605495628000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 605652012000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // Spans differ in width from group to group. This one-hour span runs from
                    // 605652012000000000 to 605834280000000000, 182268000000000 ticks, so the
                    // bounds are not spaced at a fixed step and each is listed as a literal.
                    if (time < 605834280000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 605834316000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // Zero span from the window's end, 605834316000000000, up to
                    // 605972556000000000.
                    if (time < 605972556000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // Here the whole one-hour span, from 605972556000000000 through the sub-block
                    // edge 606130668000000000, is a single return. No separate window test
                    // follows, and the next sub-block opens with a zero span.
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                // Third sub-block, covering 606130668000000000 up to 607248684000000000.
                if (time < 607248684000000000L) {
                    // Zero span directly after the edge. Unlike the earlier edge, no carried-over
                    // window test precedes it.
                    if (time < 606281004000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // One-hour span from 606281004000000000, followed by its one-hour window.
                    if (time < 606450312000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 606450348000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 606619692000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 606746664000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 606746700000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 606928140000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 607067208000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 607067244000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // The sub-block ends with a zero span that runs to the edge
                    // 607248684000000000. The next sub-block therefore opens with a one-hour span.
                    return new DateTime(time, DateTimeKind.Utc);
                }
                // Sub-block up to 608343336000000000. It begins with the one-hour span from
                // 607248684000000000 and its window ending at 607393836000000000.
                if (time < 608343336000000000L) {
                    if (time < 607393800000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 607393836000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 607563180000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 607708296000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 607708332000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 607871628000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 608022792000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 608022828000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 608198220000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // One-hour span reaching the edge 608343336000000000. Its window is again the
                    // first test of the next sub-block.
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                // Sub-block up to 609286860000000000. Its first test is the carried-over window
                // ending at 608343372000000000.
                if (time < 609286860000000000L) {
                    if (time < 608343372000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 608512716000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 608657832000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 608657868000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 608821164000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 608972328000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 608972364000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 609141708000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // The one-hour span from 609141708000000000 runs to the edge as one return,
                    // with no separate window. The next sub-block opens with zero.
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                // Sub-block from 609286860000000000 to 610399692000000000. It opens with a zero
                // span and ends with one.
                if (time < 610399692000000000L) {
                    if (time < 609456204000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 609601320000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 609601356000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 609764652000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 609921864000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 609921900000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 610091244000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 610236360000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 610236396000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // Zero span that runs to the edge 610399692000000000. The one-hour span after
                    // it begins right at that edge, in the next sub-block.
                    return new DateTime(time, DateTimeKind.Utc);
                }
                // Sub-block up to 611494344000000000. It follows the usual alternation, and its
                // last one-hour span carries its window into the next sub-block.
                if (time < 611494344000000000L) {
                    if (time < 610550856000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 610550892000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 610720236000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 610865352000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 610865388000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 611034732000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 611179848000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 611179884000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 611343180000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                // Sub-block in which the offsets get larger. Besides zero and one hour, it returns
                // a two-hour subtraction from 612310860000000000 on.
                if (time < 612709992000000000L) {
                    if (time < 611494380000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 611663724000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // One-hour span and window from 611663724000000000 to 611851212000000000,
                    // 187488000000000 ticks, which is 217 days.
                    if (time < 611851176000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 611851212000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // Short zero span, 84672000000000 ticks or 98 days, ending at
                    // 611935884000000000.
                    if (time < 611935884000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // One-hour span with no window of its own. It runs for 374976000000000 ticks,
                    // 434 days, and passes straight into the two-hour span at 612310860000000000.
                    if (time < 612310860000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // 72000000000 ticks are two hours. Worked trace: 612350000000000000 fails
                    // every earlier test in this sub-block, passes this one and returns
                    // 612349928000000000.
                    if (time < 612395496000000000L) {
                        return new DateTime(time - 72000000000L, DateTimeKind.Utc);
                    }
                    // One-hour window at the end of the two-hour span, still subtracting two
                    // hours. From 612395532000000000 the offset drops back to one hour, not to
                    // zero.
                    if (time < 612395532000000000L) {
                        return new DateTime(time - 72000000000L, DateTimeKind.Utc);
                    }
                    // One-hour span between two two-hour spans. 612601164000000000 minus
                    // 612395532000000000 is 205632000000000 ticks, 238 days.
                    if (time < 612601164000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // Second two-hour span. Its window, up to 612710028000000000, is the first
                    // test of the next sub-block.
                    return new DateTime(time - 72000000000L, DateTimeKind.Utc);
                }
                // Sub-block up to 613635372000000000. Offsets alternate between one and two hours
                // here and never return to zero.
                if (time < 613635372000000000L) {
                    if (time < 612710028000000000L) {
                        return new DateTime(time - 72000000000L, DateTimeKind.Utc);
                    }
                    if (time < 612915660000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 613030536000000000L) {
                        return new DateTime(time - 72000000000L, DateTimeKind.Utc);
                    }
                    if (time < 613030572000000000L) {
                        return new DateTime(time - 72000000000L, DateTimeKind.Utc);
                    }
                    // One-hour span from 613030572000000000 to 613230156000000000, 199584000000000
                    // ticks or 231 days.
                    if (time < 613230156000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // Two-hour span from 613230156000000000. With its window it covers
                    // 145152000000000 ticks, 168 days.
                    if (time < 613375272000000000L) {
                        return new DateTime(time - 72000000000L, DateTimeKind.Utc);
                    }
                    if (time < 613375308000000000L) {
                        return new DateTime(time - 72000000000L, DateTimeKind.Utc);
                    }
                    if (time < 613545516000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // This two-hour span ends exactly at the sub-block edge 613635372000000000,
                    // with no window split off. The tests after this sub-block start directly with
                    // a one-hour span.
                    return new DateTime(time - 72000000000L, DateTimeKind.Utc);
                }
                // Tail of the first band, tested flat without another nesting level. It holds a
                // one-hour span and window, a zero span, another one-hour span and window, a zero
                // span, then one more step through one and two hours.
                if (time < 613707912000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 613707948000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 613871244000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 614022408000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 614022444000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                // Zero span ending at 614161548000000000.
                if (time < 614161548000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                // The offset goes from zero to one hour at 614161548000000000 and to two hours
                // only 24192000000000 ticks later, 2419200 seconds or 28 days.
                if (time < 614185740000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                // Two-hour span. Together with its window up to 614288556000000000 it covers
                // 102816000000000 ticks, 119 days.
                if (time < 614288520000000000L) {
                    return new DateTime(time - 72000000000L, DateTimeKind.Utc);
                }
                if (time < 614288556000000000L) {
                    return new DateTime(time - 72000000000L, DateTimeKind.Utc);
                }
                // One hour again from 614288556000000000 to the band edge 614361096000000000. This
                // span's window is the first test of the second band.
                return new DateTime(time - 36000000000L, DateTimeKind.Utc);
            }
            // Second band, from 614361096000000000 up to 625713156000000000. From here to the end
            // every return either leaves the tick count unchanged or subtracts exactly 36000000000
            // ticks.
            if (time < 625713156000000000L) {
                // First sub-block of the second band. It starts with the window carried over from
                // the first band, and then keeps the zero, one hour, window cycle.
                if (time < 615298572000000000L) {
                    if (time < 614361132000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 614476044000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 614675592000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 614675628000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 614808684000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 614990088000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 614990124000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // Worked trace: 615000000000000000 fails the first outer test, enters this
                    // band and this sub-block, fails every bound up to 614990124000000000, and
                    // passes this one. It comes back unchanged as 615000000000000000 with Kind
                    // Utc.
                    if (time < 615135276000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                // Sub-block up to 616393260000000000. It opens with a zero span because the
                // previous one-hour span took no separate window.
                if (time < 616393260000000000L) {
                    if (time < 615449772000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 615613032000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 615613068000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 615770316000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 615933576000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 615933612000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 616084812000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 616229928000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 616229964000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // Zero span that runs to the edge 616393260000000000. The next sub-block
                    // begins with a one-hour span at that edge.
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 617493960000000000L) {
                    if (time < 616544424000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 616544460000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 616713804000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 616858920000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 616858956000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 617034348000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 617179464000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 617179500000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 617342796000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 618437484000000000L) {
                    if (time < 617493996000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 617663340000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 617808456000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 617808492000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 617977836000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 618122952000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 618122988000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 618286284000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                // Sub-block from 618437484000000000 to 619532172000000000. It opens with zero and
                // ends with zero at its edge.
                if (time < 619532172000000000L) {
                    if (time < 618588684000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 618776136000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 618776172000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 618903180000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 619090632000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 619090668000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 619223724000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 619405128000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 619405164000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 620669160000000000L) {
                    if (time < 619719624000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 619719660000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 619846668000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 620034120000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 620034156000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 620161164000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 620348616000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 620348652000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 620475660000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                // Sub-block up to 622562184000000000, holding the longest unbroken one-hour
                // stretch in the band.
                if (time < 622562184000000000L) {
                    if (time < 620669196000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 620765964000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // The one-hour span is cut at 620983584000000000 into two tests with the same
                    // result. Counting the window, the one-hour offset holds from
                    // 620765964000000000 to 621933228000000000 with no zero span in between. That
                    // is 1167264000000000 ticks, 1351 days.
                    if (time < 620983584000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 621933192000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 621933228000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // Zero span resumes from 621933228000000000 up to 622054188000000000.
                    if (time < 622054188000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 622247688000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 622247724000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 622368684000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 623505708000000000L) {
                    if (time < 622562220000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 622683180000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 622876680000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 622876716000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 622997676000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 623191176000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 623191212000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 623318220000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                // Sub-block up to 624576204000000000. It opens with zero after a one-hour span
                // that ended at the edge without a window.
                if (time < 624576204000000000L) {
                    if (time < 623632716000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 623820168000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 623820204000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 623947212000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 624140712000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 624140748000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 624261708000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 624455208000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 624455244000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(time, DateTimeKind.Utc);
                }
                // Tail of the second band, tested flat. It starts with a one-hour span at
                // 624576204000000000 and ends with one that runs to 625713156000000000, whose
                // window opens the third band.
                if (time < 624769704000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 624769740000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 624902760000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 625084164000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 625084200000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 625217256000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 625398660000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 625398696000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 625531752000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                return new DateTime(time - 36000000000L, DateTimeKind.Utc);
            }
            // Third band, up to 636133860000000000. It has the same two-level layout and the same
            // offsets as the second band.
            if (time < 636133860000000000L) {
                if (time < 626662728000000000L) {
                    if (time < 625713192000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 625846248000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 626033700000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 626033736000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 626166792000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 626348196000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 626348232000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 626481288000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 627739272000000000L) {
                    if (time < 626795784000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 626977188000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 626977224000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 627110280000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 627291684000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 627291720000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 627424776000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 627612228000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 627612264000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 628870212000000000L) {
                    if (time < 627926724000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 627926760000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 628059816000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 628241220000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 628241256000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 628374312000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 628555716000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 628555752000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 628688808000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 629819748000000000L) {
                    if (time < 628870248000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 629003304000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 629184708000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 629184744000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 629317800000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 629499204000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 629499240000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    // Zero span cut at 629560512000000000 into two tests with the same result.
                    // Both return the tick count unchanged up to 629638344000000000.
                    if (time < 629560512000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 629638344000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 630769320000000000L) {
                    if (time < 629819784000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 629952840000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    // Worked trace: 630000000000000000 passes the band test and the sub-block test
                    // at 630769320000000000. It fails the bounds at 629819784000000000 and
                    // 629952840000000000, then passes this one and returns 629999964000000000.
                    if (time < 630134244000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 630134280000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 630267336000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 630448740000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 630448776000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 630581832000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                // Sub-block from 630769320000000000 to 631845864000000000. It opens with zero and
                // ends with zero at its edge.
                if (time < 631845864000000000L) {
                    if (time < 630896328000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 631083780000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 631083816000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 631210824000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 631398276000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 631398312000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 631531368000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 631712772000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 631712808000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 632976804000000000L) {
                    if (time < 632027268000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 632027304000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 632160360000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 632347812000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 632347848000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 632474856000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 632662308000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 632662344000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 632789352000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 633920328000000000L) {
                    if (time < 632976840000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 633103848000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 633291300000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 633291336000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 633424392000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 633605796000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 633605832000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 633738888000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 635002920000000000L) {
                    if (time < 634053384000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 634240836000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 634240872000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 634367880000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 634555332000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 634555368000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 634682376000000000L) {
                        return new DateTime(time, DateTimeKind.Utc);
                    }
                    if (time < 634869828000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    if (time < 634869864000000000L) {
                        return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(time, DateTimeKind.Utc);
                }
                // Tail of the third band, tested flat. It opens with a one-hour span at
                // 635002920000000000 and ends with one whose window opens the next block.
                if (time < 635184324000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 635184360000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 635317416000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 635498820000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 635498856000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 635631912000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 635813316000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 635813352000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 635946408000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                return new DateTime(time - 36000000000L, DateTimeKind.Utc);
            }
            // From 636133860000000000 on, the outer chain no longer nests two deep. Each block
            // holds about one zero, one hour, window cycle and is tested directly after the outer
            // bound.
            if (time < 637077384000000000L) {
                if (time < 636133896000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 636260904000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                // One-hour span plus window here runs from 636260904000000000 to
                // 636448392000000000, 187488000000000 ticks or 217 days. The zero span after it,
                // to 636575400000000000, is 147 days, so one full cycle covers 364 days.
                if (time < 636448356000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 636448392000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 636575400000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 636762852000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 636762888000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 636895944000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                // One-hour span from 636895944000000000 running to the block edge with no separate
                // window. The next block opens with zero.
                return new DateTime(time - 36000000000L, DateTimeKind.Utc);
            }
            // Block from 637077384000000000 to 638153928000000000. It ends with a zero span, so
            // the next block opens with a one-hour span.
            if (time < 638153928000000000L) {
                if (time < 637210440000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 637391844000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 637391880000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 637524936000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 637712388000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 637712424000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 637839432000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 638026884000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 638026920000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                return new DateTime(time, DateTimeKind.Utc);
            }
            // Block up to 639284868000000000. Its last one-hour span carries its window into the
            // next block.
            if (time < 639284868000000000L) {
                if (time < 638341380000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 638341416000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 638474472000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 638655876000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 638655912000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 638788968000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 638970372000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 638970408000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 639103464000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                return new DateTime(time - 36000000000L, DateTimeKind.Utc);
            }
            // Block up to 640234440000000000. It opens with the carried-over window ending at
            // 639284904000000000.
            if (time < 640234440000000000L) {
                if (time < 639284904000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 639417960000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 639605412000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 639605448000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 639732456000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 639919908000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 639919944000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 640046952000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                return new DateTime(time - 36000000000L, DateTimeKind.Utc);
            }
            // Block from 640234440000000000 to 641310984000000000. It opens and closes with zero
            // spans.
            if (time < 641310984000000000L) {
                if (time < 640367496000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 640548900000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 640548936000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 640681992000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 640863396000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 640863432000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 640996488000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                // Worked trace: 641000000000000000 reaches this block, fails every bound up to
                // 640996488000000000, passes this one and returns 640999964000000000.
                if (time < 641183940000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 641183976000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                return new DateTime(time, DateTimeKind.Utc);
            }
            // Last nested block, up to 642441924000000000. Its final one-hour span leaves its
            // window to the flat tests after it.
            if (time < 642441924000000000L) {
                if (time < 641498436000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 641498472000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 641625480000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 641812932000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 641812968000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 641939976000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                if (time < 642127428000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 642127464000000000L) {
                    return new DateTime(time - 36000000000L, DateTimeKind.Utc);
                }
                if (time < 642260520000000000L) {
                    return new DateTime(time, DateTimeKind.Utc);
                }
                return new DateTime(time - 36000000000L, DateTimeKind.Utc);
            }
            // Window of the last nested block's final one-hour span. The remaining bounds are
            // tested flat at the top level.
            if (time < 642441960000000000L) {
                return new DateTime(time - 36000000000L, DateTimeKind.Utc);
            }
            if (time < 642575016000000000L) {
                return new DateTime(time, DateTimeKind.Utc);
            }
            // Last one-hour span and window, from 642575016000000000 up to 642756456000000000.
            if (time < 642756420000000000L) {
                return new DateTime(time - 36000000000L, DateTimeKind.Utc);
            }
            if (time < 642756456000000000L) {
                return new DateTime(time - 36000000000L, DateTimeKind.Utc);
            }
            // Every tick count from 642756456000000000 up to DateTime.MaxValue is returned
            // unchanged, because no later bound exists. Example: 650000000000000000 comes back as
            // 650000000000000000 with Kind Utc.
            return new DateTime(time, DateTimeKind.Utc);
        }

    }
}
#pragma warning restore 1591
