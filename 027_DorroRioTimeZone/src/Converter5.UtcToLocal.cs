/*
 * Shifts a DateTime back by one of three fixed tick offsets, chosen by comparing its tick count
 * against a hard-coded ascending list of thresholds, and returns the shifted value with
 * DateTimeKind.Unspecified. The comparisons are nested: one outer split near the middle of the
 * list, then a chain of group bounds, then a chain of about ten thresholds inside the chosen
 * group. This way a lookup walks a short path instead of testing every boundary in turn. Each
 * branch returns directly. The method reads nothing but its argument, keeps no state and needs no
 * call order, and the input's Kind is never looked at because only its Ticks are used.
 */
using System;
namespace DorroRio.TimeZone {
    sealed partial class Converter5 : ITimeConverter, ITimeZoneThresholdInfoProvider {
        /// <summary>
        /// Implemented explicitly, so it is reached through an ITimeConverter reference and not
        /// through a Converter5 variable. An argument marked Local or Unspecified is handled
        /// exactly as if it were UTC. The result never exceeds the input and is never negative,
        /// because every branch subtracts a positive offset and the lowest branch clamps at zero.
        /// For that reason the DateTime constructor calls below cannot receive an out-of-range tick
        /// count.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc) {
            // One tick is 100 nanoseconds, so a second is 10,000,000 ticks and an hour is
            // 36,000,000,000 ticks. On that scale 216000000000 is six hours and 180000000000 is
            // five hours. These are the two offsets used in every branch except the lowest one,
            // and working on raw ticks keeps each test a plain long comparison.
            var t=utc.Ticks;
            // Top-level split of the lookup: thresholds below this value are tested in this branch
            // and those at or above it in the else branch. The value is itself a boundary, because
            // the last range before it uses six hours and the first range after it uses five.
            // Every test is a strict less-than, so a tick exactly on any threshold belongs to the
            // range above it.
            if (t < 620512128000000000L) {
                // Group bounds in this chain are real thresholds too. The final else of each group
                // covers the span from its last inner threshold up to the group bound, and the
                // next group's first branch starts exactly there. The nesting gives correct
                // answers only while thresholds stay ascending across all groups, because each
                // test assumes every smaller threshold has already failed.
                if (t < 605966688000000000L) {
                    // Everything from DateTime.MinValue up to this threshold shares one offset,
                    // 210360000000 ticks. That is 21036 seconds, or 5 hours 50 minutes 36 seconds,
                    // and unlike the other two offsets it is not a whole number of hours.
                    if (t < 594179496000000000L) {
                        // For a UTC value less than 210360000000 ticks after DateTime.MinValue,
                        // the subtraction would give a negative tick count, so the result is
                        // clamped to DateTime.MinValue.
                        return new DateTime(Math.Max(t-(210360000000L), 0L), DateTimeKind.Unspecified);
                    } else if (t < 604946232000000000L) {
                        // Worked example: t = 600000000000000000 fails the test above and passes
                        // this one, so it returns 600000000000000000 - 216000000000 =
                        // 599999784000000000. From here on the offset changes only between six and
                        // five hours, and each change lands on a listed threshold.
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 605023200000000000L) {
                        // Ticks just below and just above the previous threshold both lose six
                        // hours here. For example, t = 605000000000000000 becomes
                        // 604999784000000000, so that boundary changes nothing in the output
                        // unless one of the two offsets is edited.
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 605204604000000000L) {
                        // First range with five hours. Tracing t = 605023200000000000 exactly: the
                        // strict test above fails, so the tick lands here and becomes
                        // 605023200000000000 - 180000000000 = 605023020000000000. One tick earlier
                        // gives 605023199999999999 - 216000000000 = 605022983999999999, so the
                        // output jumps forward by one hour and one tick, and no input produces a
                        // value inside that gap.
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 605337696000000000L) {
                        // Change from five back to six hours. With B as the previous threshold,
                        // the tick just below B loses five hours and B itself loses six, so the
                        // output steps back by one hour. Each value in [B - 6h, B - 5h) is
                        // therefore produced by two inputs one hour apart, and the output alone
                        // cannot tell which one it came from.
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 605519100000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 605576952000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 605718720000000000L) {
                        // Same offset as the branch before it, so these two consecutive ranges act
                        // as one continuous six-hour span.
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 605839644000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else {
                        // Final else of the first group: it covers ticks from 605839644000000000
                        // up to, but not including, the group bound 605966688000000000, where the
                        // next group's first branch takes over with five hours.
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 607569408000000000L) {
                    // Worked example: t = 606000000000000000 fails the first group bound, passes
                    // this group's bound and then this first test, so it returns
                    // 606000000000000000 - 180000000000 = 605999820000000000.
                    if (t < 606154140000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 606311424000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 606438396000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 606625920000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 606758940000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 606940416000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 607073436000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 607254912000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 607387932000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 609147936000000000L) {
                    if (t < 607702428000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 607883904000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 608016924000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 608204448000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 608337468000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 608518944000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 608651964000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 608833440000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 608966460000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 610678080000000000L) {
                    if (t < 609280956000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 609462432000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 609595452000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 609782976000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 609909948000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 610097472000000000L) {
                        // Worked example: t = 610000000000000000 fails every inner test up to
                        // 609909948000000000 and passes this one, so it returns 610000000000000000
                        // - 216000000000 = 609999784000000000.
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 610230492000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 610411968000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 610544988000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 612304992000000000L) {
                    if (t < 610901820000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 611040960000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 611173980000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 611355456000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 611488476000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 611676000000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 611802972000000000L) {
                        // Worked example at a boundary: t = 611676000000000000 exactly fails the
                        // strict test for the six-hour range that ends there and returns
                        // 611676000000000000 - 180000000000 = 611675820000000000.
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 611990496000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 612123516000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 614331036000000000L) {
                    if (t < 612438012000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 612520056000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 612553824000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 613662012000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 613702044000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 613782360000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 613883520000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 614016540000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 614198016000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else {
                        // Final else here returns five hours, unlike the groups before it, which
                        // end on six. The next group opens with six hours, so the offset still
                        // changes at the group bound 614331036000000000.
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 615909564000000000L) {
                    if (t < 614512512000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 614645532000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 614827008000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 614960028000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 615147552000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 615274524000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 615462048000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 615595068000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 615776544000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 617512284000000000L) {
                    if (t < 616091040000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 616224060000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 616405536000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 616538556000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 616720032000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 616883292000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 617040576000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 617197788000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 617355072000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 619090812000000000L) {
                    if (t < 617669568000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 617826780000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 617984064000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 618141276000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 618298560000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 618461820000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 618619104000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 618776316000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 618933600000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 619248096000000000L) {
                    return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                } else if (t < 619405308000000000L) {
                    return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                } else if (t < 619562592000000000L) {
                    return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                } else if (t < 619719804000000000L) {
                    return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                } else if (t < 619877088000000000L) {
                    return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                } else if (t < 620040348000000000L) {
                    return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                } else if (t < 620191584000000000L) {
                    return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                } else if (t < 620354844000000000L) {
                    return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                } else {
                    // Covers ticks from 620354844000000000 up to the outer split at
                    // 620512128000000000. Ticks at or beyond the split go to the else branch,
                    // which opens on five hours.
                    return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                }
            } else {
                // Upper half. It nests one level deeper at first: a sub-split at
                // 636249024000000000 holds several groups and a flat chain, while later groups sit
                // beside the sub-split. Every offset from here on is either five or six hours.
                if (t < 636249024000000000L) {
                    if (t < 622090656000000000L) {
                        if (t < 620669340000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 620826624000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 620983836000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 621141120000000000L) {
                            // Worked example: t = 621000000000000000 passes the sub-split and the
                            // first group bound, fails three inner tests and passes this one, so
                            // it returns 621000000000000000 - 216000000000 = 620999784000000000.
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 621298332000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 621455616000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 621612828000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 621770112000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 621933372000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        }
                    } else if (t < 623663136000000000L) {
                        if (t < 622247868000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 622405152000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 622562364000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 622622880000000000L) {
                            // This six-hour range spans only 60516000000000 ticks, about 70 days,
                            // between 622562364000000000 and 622622880000000000. The six-hour
                            // range two branches earlier spans 157284000000000 ticks, about 182
                            // days, so range widths are not uniform and cannot be derived from a
                            // fixed period.
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 622876860000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 622979712000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 623191356000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 623348640000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 623511900000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        }
                    } else if (t < 625241664000000000L) {
                        if (t < 623826396000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 623983680000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 624140892000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 624298176000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 624455388000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 624612672000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 624769884000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 624927168000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 625084380000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        }
                    } else if (t < 626802048000000000L) {
                        if (t < 625404924000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 625556160000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 625719420000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 625876704000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 626033916000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 626191200000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 626348412000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 626505696000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 626662908000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        }
                    } else if (t < 628380576000000000L) {
                        if (t < 626977404000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 627116544000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 627297948000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 627431040000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 627612444000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 627745536000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 627926940000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 628066080000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 628241436000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        }
                    } else if (t < 629959104000000000L) {
                        if (t < 628555932000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 628695072000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 628876476000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 629009568000000000L) {
                            // Worked example: t = 629000000000000000 fails three inner tests in
                            // this group and passes this one, so it returns 629000000000000000 -
                            // 216000000000 = 628999784000000000.
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 629190972000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 629324064000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 629505468000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 629644608000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 629819964000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        }
                    } else if (t < 631537632000000000L) {
                        if (t < 630134460000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 630273600000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 630448956000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 630588096000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 630769500000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 630902592000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 631083996000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 631217088000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 631398492000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        }
                    } else if (t < 633091968000000000L) {
                        if (t < 631712988000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 631852128000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 632027484000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 632166624000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 632348028000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 632481120000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 632662524000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 632795616000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 632977020000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        }
                    } else if (t < 634670496000000000L) {
                        if (t < 633297564000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 633406464000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 633612060000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 633720960000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 633926556000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 634041504000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 634247100000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else if (t < 634356000000000000L) {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        } else if (t < 634561596000000000L) {
                            return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                        } else {
                            return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                        }
                    } else if (t < 634876092000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 634984992000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 635190588000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 635299488000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 635505084000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 635613984000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 635819580000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 635934528000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 636140124000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 637827552000000000L) {
                    if (t < 636454620000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 636563520000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 636769116000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 636878016000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 637083612000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 637192512000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 637398108000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 637513056000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 637718652000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 639406080000000000L) {
                    if (t < 638033148000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 638142048000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 638347644000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 638456544000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 638662140000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 638771040000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 638976636000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 639085536000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 639291132000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 640984608000000000L) {
                    if (t < 639611676000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 639720576000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 639926172000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 640035072000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 640240668000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 640349568000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 640555164000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 640664064000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 640869660000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 642557088000000000L) {
                    if (t < 641190204000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 641299104000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 641504700000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 641613600000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 641819196000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 641928096000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 642133692000000000L) {
                        // Worked example: t = 642000000000000000 fails six inner tests in this
                        // group and passes this one, so it returns 642000000000000000 -
                        // 180000000000 = 641999820000000000.
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else if (t < 642242592000000000L) {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    } else if (t < 642448188000000000L) {
                        return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                    }
                } else if (t < 642762684000000000L) {
                    return new DateTime(t-(180000000000L), DateTimeKind.Unspecified);
                } else {
                    // Open-ended range: every tick from 642762684000000000 up to DateTime.MaxValue
                    // loses six hours. These ticks are far above the offset, so the subtraction
                    // stays within the valid range.
                    return new DateTime(t-(216000000000L), DateTimeKind.Unspecified);
                }
            }
        }
    }
}
