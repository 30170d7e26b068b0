/*
 * Maps a UTC instant to local wall-clock time for one zone by looking up its tick count in a table
 * of transition points written directly into the comparison constants of UtcToLocal. The table is
 * searched by a top-level split, then by group guards, then by short ascending chains of
 * thresholds. Each chain ends in a return that adds zero, one hour or two hours, or, in the
 * earliest interval only, takes a small amount off. No fields are read or written during a
 * conversion, so nothing has to be called first and the same ticks always give the same result.
 * The TimeZoneId and TimeZoneName properties return constants.
 */
using System;
using System.Collections.Generic;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// DorroRio time zone converter for Time Zone ID 158, corresponding to: Europe/Madrid
    /// </summary>
    internal sealed partial class Converter158 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// UtcToLocal reads none of these three fields. Its whole table is held in literal
        /// constants, so changing a transition means editing the comparisons rather than these
        /// lists. As reference fields they start out null, and nothing in the conversion method
        /// assigns them.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Gets the id for the time zone this converter handles.
        /// </summary>
        public string TimeZoneId { get { return "158"; } }

        /// <summary>
        /// Gets the name for the time zone this converter handles.
        /// </summary>
        public string TimeZoneName { get { return "Europe/Madrid"; } }

        /// <summary>
        /// Implemented explicitly, so it can be called only through an ITimeConverter reference,
        /// not on a Converter158 variable. The search is a chain of early returns: each outer if
        /// picks the half or group of the table the ticks fall in, and the first inner threshold
        /// the value is below fixes the offset. Every path ends in a return. Nothing here throws on
        /// its own; an exception can only come from the DateTime constructor when the shifted tick
        /// count is out of range.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only Ticks is read and the Kind of the argument is never checked, so a value marked
            // Local or Unspecified is converted as though it were UTC. Working on the raw long
            // keeps every test a single integer comparison.
            long ticks = utc.Ticks;
            // Top-level split of the table. Values below this constant go through the first block,
            // where the offsets are the negative earliest value, zero, one hour or two hours.
            // Values at or above it go to groups where the offset only moves between one and two
            // hours. Because the test is strict, ticks exactly equal to 632474820000000000 belong
            // to the second half.
            if (ticks < 632474820000000000L)
            {
                // Each comparison uses a strict less-than, so every threshold is an exclusive
                // upper bound. A tick exactly equal to a threshold gets the offset of the
                // following interval. For example, ticks = 599581448840000000 falls through to the
                // zero-offset branch, and one tick less takes the negative offset.
                if (ticks < 607563036000000000L)
                {
                    if (ticks < 599581448840000000L)
                    {
                        // This is the earliest interval, and it has a negative offset.
                        // 8,840,000,000 ticks are 884 seconds, or 14 minutes 44 seconds, subtracted
                        // from UTC. A result below zero ticks is clamped to DateTime.MinValue.
                        return new DateTime(Math.Max(ticks - 8840000000L, 0L), DateTimeKind.Unspecified);
                    }
                    // From here on, each return covers the half-open range from the previous
                    // threshold up to, but not including, the one it tests. For example, ticks =
                    // 604800000000000000 fails the tests against 599581448840000000 and
                    // 604738620000000000, then is below 604871676000000000, so it returns
                    // 604800036000000000.
                    if (ticks < 604738620000000000L)
                    {
                        // Zero offset: the ticks pass through unchanged. Every result in this
                        // method is built with DateTimeKind.Unspecified, so it is a plain
                        // wall-clock value. Calling ToUniversalTime on it would treat it as
                        // machine-local time, not as this zone's time.
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    }
                    if (ticks < 604871676000000000L)
                    {
                        // 36000000000 ticks are 3600 seconds at ten million ticks per second, so
                        // every branch that adds 36000000000L moves the clock forward by exactly
                        // one hour.
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    // The tests that follow alternate between zero-offset and one-hour returns.
                    // The order of the if statements must match the ascending order of the
                    // thresholds: a threshold placed out of sequence would never be reached or
                    // would hide the branches after it.
                    if (ticks < 605036700000000000L)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    }
                    if (ticks < 605187036000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 605343420000000000L)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    }
                    if (ticks < 605502396000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    // This zero-offset interval runs from 605502396000000000 up to
                    // 606931452000000000. Its length comes only from the gap between the two
                    // constants, since nothing in the method checks how far apart thresholds are.
                    if (ticks < 606931452000000000L)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    }
                    if (ticks < 607079196000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    // Fall-through for the first group: ticks from 607079196000000000 up to, but
                    // not including, the guard 607563036000000000 keep a zero offset. The guard is
                    // itself a transition point, so the next group's first branch starts the
                    // one-hour interval at exactly that value.
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                }
                // Second group guard: reached only for ticks in [607563036000000000,
                // 632474820000000000), and it narrows them to values below 611327484000000000.
                // Each later guard in this block works the same way, so a value is tested against
                // the guards before its group and then only against that group's own chain.
                if (ticks < 611327484000000000L)
                {
                    if (ticks < 607708188000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 607871484000000000L)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    }
                    if (ticks < 608022684000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 608192028000000000L)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    }
                    if (ticks < 608343228000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 608512572000000000L)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    }
                    if (ticks < 608657724000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 611064828000000000L)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    }
                    if (ticks < 611179740000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    // Ticks from 611179740000000000 up to the guard 611327484000000000 return
                    // unchanged. The one-hour offset starts again at the guard, in the next
                    // group's first branch.
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                }
                // This group holds the last zero-offset intervals and the first two-hour intervals
                // of the table, so its branches mix three different offsets.
                if (ticks < 613395864000000000L)
                {
                    if (ticks < 611494236000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 611663580000000000L)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    }
                    if (ticks < 611814780000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 611953884000000000L)
                    {
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    }
                    // The last zero-offset interval of the whole table ends at 611953884000000000.
                    // From this branch to the end of the method, every return adds either one or
                    // two hours.
                    if (ticks < 612625176000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    // Worked trace: ticks = 612625176000000000 is below the top split, not below
                    // 607563036000000000 or 611327484000000000, and below 613395864000000000. It
                    // fails every earlier test in this group, including the one against
                    // 612625176000000000, because equality does not count as below. It lands here
                    // and returns 612625248000000000, two hours ahead.
                    if (ticks < 612730584000000000L)
                    {
                        // Two hours is the largest offset in the table. The sum ticks + 72000000000
                        // overflows long only near the top of its range, where the DateTime
                        // constructor has already rejected the value as beyond DateTime.MaxValue.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 612927576000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 613073592000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 613242072000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    // Unlike the earlier groups, this group's fall-through adds two hours, for
                    // ticks from 613242072000000000 up to the guard 613395864000000000. The next
                    // group opens with a one-hour branch at that guard.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                // The group guards are not evenly spaced. Each one is simply the transition that
                // closes a run of branches, so moving a transition across a guard means editing
                // the guard as well as the branches in both groups on either side of it.
                if (ticks < 623172924000000000L)
                {
                    if (ticks < 613556568000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 613701756000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 613871064000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 614017080000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 614832696000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 614964060000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    // The one-hour interval ending at 622707192000000000 is much longer than its
                    // neighbours. It spans everything from 614964060000000000 up to that constant.
                    if (ticks < 622707192000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 622858428000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 623027736000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    // Two hours for ticks from 623027736000000000 up to the guard
                    // 623172924000000000. At the guard, the next group's first branch drops back
                    // to one hour.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                // Offsets in this group are read from each branch on its own rather than from a
                // fixed pattern. When checking or changing a value, compare it with the bounds of
                // its own branch: the threshold it tests and the threshold tested just before it.
                if (ticks < 624594276000000000L)
                {
                    if (ticks < 623324088000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 623481372000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 623644632000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 623795868000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 623959992000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 624116412000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 624195900000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 624273732000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 624430980000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    // One hour for ticks from 624430980000000000 up to the guard
                    // 624594276000000000, where the next group opens with two hours.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // The remaining groups of the first half share one shape: the first branch adds
                // two hours, the offset then alternates between two hours and one hour, and the
                // fall-through adds one hour. This lets each group's last interval meet the next
                // group's first interval without a gap.
                if (ticks < 626166756000000000L)
                {
                    if (ticks < 624745476000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 624902724000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 625059972000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 625217220000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 625374468000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 625531716000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 625688964000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 625846212000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626009508000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    // One hour for ticks from 626009508000000000 up to the guard
                    // 626166756000000000.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 627739236000000000L)
                {
                    if (ticks < 626324004000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626481252000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626638500000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626795748000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 626952996000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 627110244000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 627267492000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 627424740000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 627581988000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    // One hour for ticks from 627581988000000000 up to the guard
                    // 627739236000000000.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 629317764000000000L)
                {
                    if (ticks < 627902532000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 628059780000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 628217028000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 628374276000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 628531524000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 628688772000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 628846020000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 629003268000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 629160516000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    // One hour for ticks from 629160516000000000 up to the guard
                    // 629317764000000000.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 630896292000000000L)
                {
                    if (ticks < 629475012000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 629638308000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 629819748000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 629952804000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 630134244000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 630267300000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 630448740000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 630581796000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    if (ticks < 630769284000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Values that reach this point have failed every group guard of the first half.
                // The intervals left below the top split are tested directly at this level, with
                // no guard of their own, following the same alternation of two hours and one hour.
                if (ticks < 631083780000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631210788000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631398276000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631531332000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631712772000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 631845828000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 632027268000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 632160324000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 632347812000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                // One hour for ticks from 632347812000000000 up to the top split
                // 632474820000000000. At the split itself, the second half's first branch switches
                // to two hours.
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Second half, for ticks at or above 632474820000000000. Six group guards split it:
            // 634053348000000000, 635631876000000000, 637210404000000000, 638788932000000000,
            // 640367460000000000 and 641939940000000000. A final run after the last guard has no
            // guard of its own, and every group follows the two-hours-then-one-hour shape of the
            // late first-half groups.
            if (ticks < 634053348000000000L)
            {
                if (ticks < 632662308000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 632789316000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 632976804000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 633103812000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 633291300000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 633424356000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 633605796000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 633738852000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 633920292000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                // One hour for ticks from 633920292000000000 up to the guard 634053348000000000.
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 635631876000000000L)
            {
                if (ticks < 634240836000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 634367844000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 634555332000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 634682340000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 634869828000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 635002884000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 635184324000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 635317380000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 635498820000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                // One hour for ticks from 635498820000000000 up to the guard 635631876000000000.
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 637210404000000000L)
            {
                // Worked trace: ticks = 635631876000000000 equals the previous guard, so it fails
                // that guard and reaches this group. It is below 637210404000000000 and below
                // 635813316000000000, so it returns 635631948000000000, two hours ahead.
                if (ticks < 635813316000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 635946372000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 636133860000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 636260868000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 636448356000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 636575364000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 636762852000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 636895908000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 637077348000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Like the other guards, this one is a transition point. The one-hour fall-through of
            // the group just above ends at 638788932000000000, and the group below starts there
            // with two hours.
            if (ticks < 638788932000000000L)
            {
                if (ticks < 637391844000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 637524900000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 637712388000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 637839396000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 638026884000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 638153892000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 638341380000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 638474436000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 638655876000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // The same shape again. A new transition added in this range must keep the chain
            // ascending and keep the two-hour and one-hour returns on the correct side of each
            // threshold.
            if (ticks < 640367460000000000L)
            {
                if (ticks < 638970372000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 639103428000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 639284868000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 639417924000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 639605412000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 639732420000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 639919908000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 640046916000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 640234404000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Last grouped range: ticks from 640367460000000000 up to, but not including,
            // 641939940000000000.
            if (ticks < 641939940000000000L)
            {
                if (ticks < 640548900000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 640681956000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 640863396000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 640996452000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 641183940000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 641310948000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 641498436000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 641625444000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 641812932000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Final run with no group guard: values at or above 641939940000000000 are tested in
            // ascending order against the last few thresholds.
            if (ticks < 642127428000000000L)
            {
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 642260484000000000L)
            {
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 642441924000000000L)
            {
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 642574980000000000L)
            {
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 642756420000000000L)
            {
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
            // Open-ended last interval: every tick count at or above 642756420000000000 gets one
            // hour, with no later transition. For example, 642756420000000000 becomes
            // 642756456000000000. For an input within one hour of DateTime.MaxValue, the sum
            // exceeds DateTime.MaxValue.Ticks, and the DateTime constructor throws
            // ArgumentOutOfRangeException.
            return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        }
    }
}
