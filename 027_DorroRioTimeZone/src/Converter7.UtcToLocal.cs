/*
 * Converts a UTC DateTime to local clock time. It finds which interval of a fixed, ascending list
 * of tick boundaries the input falls in, then subtracts the offset tied to that interval. The
 * boundaries are written out as nested if tests rather than stored as data. Outer tests on wide
 * thresholds skip whole runs of intervals, and each inner run of tests is scanned in order,
 * returning at the first threshold the ticks fall below. Past the earliest boundary the offset is
 * either 4 h or 5 h; before it, a single non-whole-hour offset applies, clamped at zero. The
 * method reads no fields, so its result depends only on the argument and calls need no particular
 * order.
 */
using System;
using DorroRio;
using DorroRio.TimeZone;

namespace DorroRio.TimeZone {
    sealed partial class Converter7 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region ITimeConverter Members
        /// <summary>
        /// Explicit interface implementation, so callers reach it only through an ITimeConverter
        /// reference. The result is t minus the offset of the interval that contains t. Intervals
        /// are half-open, because every test uses a strict less-than: an instant exactly on a
        /// threshold belongs to the interval that starts there. For example, t = 605023164000000000
        /// fails t &lt; 605023164000000000 and passes the next test, so it gets 4 h rather than 5
        /// h. The result always has DateTimeKind.Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only the tick count is compared, and utc.Kind is never read, so a value of any Kind
            // is treated as if its ticks were UTC. One tick is 100 ns, so 10,000,000 ticks make a
            // second. That makes 144,000,000,000 ticks 4 h and 180,000,000,000 ticks 5 h, the two
            // offsets subtracted past the earliest boundary.
            long t = utc.Ticks;
            // First split of the search. Ticks below this threshold go through the nested groups
            // below; ticks at or above it skip to the next top-level test. Thresholds ascend along
            // every path, so a return is reached only after every earlier test on its path has
            // failed. Its interval therefore runs from the last failed threshold up to, but
            // excluding, its own.
            if(t < 620512092000000000L) {
                // Inside this block, groups are entered through gate tests on 605990844,
                // 607569372, 609147900 and so on, each times 10^9 ticks. Most consecutive gates
                // are 1,578,528,000,000,000 ticks apart, which is 157,852,800 s or 1827 days. A t
                // that fails a gate moves on to the next gate; one that passes is scanned against
                // that group's inner thresholds.
                if(t < 605990844000000000L) {
                    // Earliest boundary in the table. Any t below it gets the one fixed offset
                    // described in the comment inside, with no switching between 4 h and 5 h. This
                    // is also the only branch where the subtraction could go below zero, which is
                    // why only it uses Math.Max.
                    if(t < 594179460000000000L) {
                        // The offset here is 177,620,000,000 ticks, which is 17,762 seconds or 4 h
                        // 56 min 2 s, not a whole number of hours. For example, UTC 12:00:00 gives
                        // local 07:03:58. A result below zero ticks is clamped to
                        // DateTime.MinValue.
                        return new DateTime(Math.Max(t - 177620000000L, 0L), DateTimeKind.Unspecified);
                    }
                    // From here the offset is 5 h or 4 h. This test and the next both return 5 h,
                    // so everything from 594179460000000000 up to 605023164000000000 gets 5 h; the
                    // threshold between them does not change the result. Example: t =
                    // 605000000000000000 fails this test, passes the next, and becomes
                    // 604999820000000000.
                    if(t < 604946196000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 605023164000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    // First 4 h interval, from 605023164000000000 up to 605204568000000000. That
                    // span is 181,404,000,000,000 ticks, about 210 days. Subtracting one hour less
                    // than the neighbours puts the local result one hour later: t =
                    // 605100000000000000 becomes 605099856000000000.
                    if(t < 605204568000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    // Back to 5 h for 133,092,000,000,000 ticks, about 154 days. From here the two
                    // offsets take turns, apart from the next same-offset pair.
                    if(t < 605337660000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 605519064000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    // As with the earlier pair, this test and the next both return 5 h. So
                    // 605519064000000000 up to 605652156000000000 is one 5 h stretch, split at an
                    // interior threshold that leaves the result unchanged.
                    if(t < 605576916000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 605652156000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 605839608000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    // Fall-through of the group. A t that has reached 605839608000000000 but is
                    // still below the gate 605990844000000000 gets 5 h. No test is needed here
                    // because the enclosing gate already bounds t from above, and the same holds
                    // for the last return of every group.
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                // Second group gate. This group and the next three hold ten intervals each,
                // strictly alternating and starting with 4 h. The 5 h interval that closed the
                // previous group meets this group's 4 h start, so the alternation runs on across
                // the gate.
                if(t < 607569372000000000L) {
                    if(t < 606123864000000000L) {
                        // A t equal to the gate 605990844000000000 failed the test before this
                        // group and passes this one, so the gate value itself gets 4 h. This 4 h
                        // interval is 133,020,000,000,000 ticks, about 154 days. The 5 h interval
                        // after it is 187,524,000,000,000 ticks, about 217 days.
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 606311388000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 606438360000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 606625884000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 606758904000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 606940380000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 607073400000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 607254876000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 607387896000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    // Last interval of the group, 607387896000000000 up to the gate
                    // 607569372000000000, at 5 h. The next group opens with 4 h, so no two
                    // neighbouring intervals share an offset across this gate.
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                // Third group gate. Several thresholds here are earlier ones shifted by the common
                // gate spacing. For instance, 607702392000000000 minus 606123864000000000 is
                // 1,578,528,000,000,000 ticks.
                if(t < 609147900000000000L) {
                    if(t < 607702392000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 607883868000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 608016888000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 608204412000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 608337432000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 608518908000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 608651928000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 608833404000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 608966424000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                // Fourth group gate, same shape as the two before it: ten intervals, 4 h first and
                // 5 h last.
                if(t < 610726428000000000L) {
                    if(t < 609280920000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 609462396000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 609595416000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 609782940000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    // The 4 h interval ending at this threshold, from 609782940000000000, is
                    // 126,972,000,000,000 ticks, about 147 days. The other 4 h intervals in this
                    // group are about 154 days. Boundaries therefore follow no fixed spacing, and
                    // any changed value has to be checked against its neighbours so the list stays
                    // ascending.
                    if(t < 609909912000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 610097436000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 610230456000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 610411932000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 610544952000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                // Fifth group gate. Its last return covers 612123480000000000 up to
                // 612304956000000000, at 5 h.
                if(t < 612304956000000000L) {
                    if(t < 610859448000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 611040924000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 611173944000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 611355420000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 611488440000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 611675964000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 611802936000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 611990460000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 612123480000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                // In this group the offsets do not simply alternate. Three pairs of neighbouring
                // intervals share an offset: 5 h, then 4 h, then 5 h. From 612553788000000000 to
                // 613702008000000000 runs one 4 h stretch of 1,148,220,000,000,000 ticks, about
                // 1329 days. This gate is 2,026,044,000,000,000 ticks above the previous one,
                // wider than the usual spacing.
                if(t < 614331000000000000L) {
                    if(t < 612437976000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    // This test and the next both return 5 h. So 612437976000000000 up to
                    // 612553788000000000 is a single 5 h span of 115,812,000,000,000 ticks, about
                    // 134 days.
                    if(t < 612520020000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 612553788000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 613662012000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 613702008000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    // Another 5 h pair, from 613702008000000000 up to 613883484000000000. That is
                    // 181,476,000,000,000 ticks, about 210 days.
                    if(t < 613782324000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 613883484000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 614016504000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 614197980000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    // The group ends on a 4 h interval. The groups that follow therefore open with
                    // 5 h, the reverse of the order used by the earlier groups.
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 615909528000000000L) {
                    // Example: t = 614400000000000000 fails every earlier gate, including t <
                    // 614331000000000000. It passes the gate 615909528000000000 and this test, so
                    // it becomes 614399820000000000 at 5 h.
                    if(t < 614512476000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 614645496000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 614826972000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 614959992000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 615147516000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 615274488000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 615462012000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 615595032000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 615776508000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                // Group gate 1,602,720,000,000,000 ticks, about 1855 days, above the previous one.
                // The pattern is again alternating, 5 h first.
                if(t < 617512248000000000L) {
                    if(t < 616091004000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 616224024000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 616405500000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 616538520000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 616719996000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    // Interval lengths change here. The 4 h span from 616719996000000000 to
                    // 616883256000000000 is 163,260,000,000,000 ticks, about 189 days, against
                    // about 154 days for the 4 h spans before it. The 5 h span that follows is
                    // about 182 days.
                    if(t < 616883256000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 617040540000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 617197752000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 617355036000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                // Last group gate of the first block; after it come only the ungrouped tests
                // below.
                if(t < 619090776000000000L) {
                    if(t < 617669532000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 617826744000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 617984028000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 618141240000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 618298524000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 618461784000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 618619068000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 618776280000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 618933564000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                // Tail of the first top-level block, with no gate: t is checked against these
                // tests in order until one passes. Because the first top-level threshold,
                // 620512092000000000, already bounds t from above, the final return covers
                // 620354808000000000 up to that threshold at 5 h.
                if(t < 619248060000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 619405272000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 619562556000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 619719768000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 619877052000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 620040312000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                // The 5 h interval ending at this threshold, from 620040312000000000, is
                // 151,236,000,000,000 ticks, about 175 days.
                if(t < 620191548000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 620354808000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
            }
            // Second top-level split, reached once t is at or above 620512092000000000. Inside it,
            // nine gated groups and a tail each hold ten intervals. Every interval in this block
            // alternates with its neighbour, starting with 4 h after the 5 h that closed the
            // previous block.
            if(t < 636248988000000000L) {
                if(t < 622090620000000000L) {
                    if(t < 620669304000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 620826588000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 620983800000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 621141084000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 621298296000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 621455580000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 621612792000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 621770076000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 621933336000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 623663100000000000L) {
                    if(t < 622247832000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 622405116000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 622562328000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    // Short 5 h interval: 622562328000000000 to 622622844000000000 is
                    // 60,516,000,000,000 ticks, about 70 days. The 4 h interval after it is
                    // 253,980,000,000,000 ticks, about 294 days.
                    if(t < 622622844000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 622876824000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    // The 5 h interval ending at this threshold is 102,852,000,000,000 ticks,
                    // about 119 days. It is followed by a 4 h interval of 211,644,000,000,000
                    // ticks, about 245 days.
                    if(t < 622979676000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 623191320000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 623348604000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 623511864000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 625241628000000000L) {
                    if(t < 623826360000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 623983644000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 624140856000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 624298140000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 624455352000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 624612636000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 624769848000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 624927132000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 625084344000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 626802012000000000L) {
                    if(t < 625404888000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    // Here the 5 h interval is 151,236,000,000,000 ticks, about 175 days. The 4 h
                    // one after it is 163,260,000,000,000 ticks, about 189 days.
                    if(t < 625556124000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 625719384000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 625876668000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 626033880000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 626191164000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 626348376000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 626505660000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 626662872000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 628380540000000000L) {
                    if(t < 626977368000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    // In this group the 5 h intervals run about 161 days (139,140,000,000,000
                    // ticks). The 4 h ones run about 210 days.
                    if(t < 627116508000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 627297912000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 627431004000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 627612408000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 627745500000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 627926904000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 628066044000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 628241400000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 629959068000000000L) {
                    if(t < 628555896000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    // The 5 h interval ending here is 139,140,000,000,000 ticks, about 161 days,
                    // the same length as in the group before.
                    if(t < 628695036000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 628876440000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 629009532000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 629190936000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 629324028000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 629505432000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 629644572000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 629819928000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 631537596000000000L) {
                    if(t < 630134424000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 630273564000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 630448920000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 630588060000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 630769464000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 630902556000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 631083960000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 631217052000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 631398456000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 633091932000000000L) {
                    if(t < 631712952000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 631852092000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 632027448000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 632166588000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 632347992000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 632481084000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 632662488000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 632795580000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 632976984000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 634670460000000000L) {
                    if(t < 633297528000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    // From this group on, every 4 h interval is 205,596,000,000,000 ticks, about
                    // 238 days. Most 5 h intervals are 108,900,000,000,000 ticks, about 126 days;
                    // some are 114,948,000,000,000 ticks, about 133 days, such as the one ending
                    // at 634041468000000000.
                    if(t < 633406428000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 633612024000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 633720924000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 633926520000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 634041468000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 634247064000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 634355964000000000L) {
                        return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                    }
                    if(t < 634561560000000000L) {
                        return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                // Ungrouped tail of the second block, scanned in order. Its final return covers
                // 636140088000000000 up to 636248988000000000 at 5 h.
                if(t < 634876056000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 634984956000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 635190552000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 635299452000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 635505048000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 635613948000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 635819544000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 635934492000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 636140088000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
            }
            // Third top-level split. From here the tree is flatter: each top-level test directly
            // bounds ten alternating intervals, with no group gates in between. Example: t =
            // 636300000000000000 passes this test and the next, so it becomes 636299856000000000
            // at 4 h.
            if(t < 637827516000000000L) {
                if(t < 636454584000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 636563484000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 636769080000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 636877980000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 637083576000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 637192476000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 637398072000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 637513020000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 637718616000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
            }
            // Next ten intervals. This threshold is 1,578,528,000,000,000 ticks above the previous
            // top-level one, and the 5 h interval ending at 639406044000000000 is one of the
            // 133-day ones.
            if(t < 639406044000000000L) {
                if(t < 638033112000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 638142012000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 638347608000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 638456508000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 638662104000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 638771004000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 638976600000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 639085500000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 639291096000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
            }
            // Next ten intervals. The 5 h interval that closes them, from 640869624000000000, is
            // again 114,948,000,000,000 ticks long.
            if(t < 640984572000000000L) {
                if(t < 639611640000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 639720540000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 639926136000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 640035036000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 640240632000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 640349532000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 640555128000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 640664028000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 640869624000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
            }
            // Last block of ten. It sits 1,572,480,000,000,000 ticks, about 1820 days, above the
            // previous top-level threshold, and its closing 5 h interval is 108,900,000,000,000
            // ticks.
            if(t < 642557052000000000L) {
                if(t < 641190168000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 641299068000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 641504664000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 641613564000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 641819160000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 641928060000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 642133656000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                if(t < 642242556000000000L) {
                    return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
                }
                if(t < 642448152000000000L) {
                    return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
            }
            // Last finite interval: 4 h from 642557052000000000 up to 642762648000000000, the
            // usual 205,596,000,000,000 ticks.
            if(t < 642762648000000000L) {
                return new DateTime(t - 144000000000L, DateTimeKind.Unspecified);
            }
            // Open-ended interval: every t at or past 642762648000000000, up to DateTime.MaxValue,
            // gets 5 h, since no later threshold exists. DateTime.MaxValue.Ticks minus
            // 180,000,000,000 is still a valid tick count, so this return cannot throw.
            return new DateTime(t - 180000000000L, DateTimeKind.Unspecified);
        }
        #endregion
    }
}
