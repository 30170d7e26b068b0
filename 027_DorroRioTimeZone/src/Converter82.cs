/*
 * Converts a UTC instant to local wall-clock time for one fixed zone. The input's tick count is
 * located among hard-coded, ascending tick boundaries, and the offset tied to the matching range
 * is subtracted. The lookup is a nested if/else tree. A first split sends the value into one of
 * several groups, and each group then tests its boundaries in ascending order, so a call makes at
 * most a small fixed number of long comparisons. The conversion reads no field and holds no state,
 * so calls need no order. The identity properties return constant strings.
 */
using System;
using System.Collections.Generic;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter82 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj = null;
        /// <summary>
        /// Returns the literal "82" on every read. It depends on no field, so every instance
        /// reports the same identifier.
        /// </summary>
        public string TimeZoneId
        {
            get { return "82"; }
        }
        /// <summary>
        /// Returns the literal "America/Havana". Like TimeZoneId, it reads no state, so callers can
        /// treat the id and name pair as constant for the life of the object.
        /// </summary>
        public string TimeZoneName
        {
            get { return "America/Havana"; }
        }
        /// <summary>
        /// Explicit interface implementation, so it can be called only through an ITimeConverter
        /// reference, not through a variable typed Converter82. Only utc.Ticks is read and utc.Kind
        /// is ignored, so a Local or Unspecified argument is treated as if it were UTC. Every path
        /// returns a DateTime with DateTimeKind.Unspecified, because the result is a wall-clock
        /// reading rather than an instant. No branch can produce a negative tick count: the lowest
        /// range clamps, and every other range starts far above the largest offset subtracted.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Working on the raw 100-nanosecond count turns each range test into one long
            // comparison and each conversion into one subtraction. The offsets below are tick
            // counts too: 180000000000 ticks = 18000 seconds = 5 hours, 144000000000 ticks = 4
            // hours, and one hour is 36000000000 ticks.
            long utc_ticks = utc.Ticks;
            // Top-level split. Ticks below this boundary go through a second layer of grouped
            // tests, and ticks at or above it fall to the later groups. Every test uses strict
            // less-than, so a tick exactly on a boundary belongs to the range above it. For
            // example, utc_ticks = 633720852000000000 fails this test, falls into the next
            // top-level group, is below 633920436000000000 there, and has the 4-hour amount
            // subtracted.
            if (utc_ticks < 633720852000000000L)
            {
                // First group: ticks from 0 up to, but not including, 612655668000000000. It is
                // the only group that uses offsets other than exactly 4 or 5 hours.
                if (utc_ticks < 612655668000000000L)
                {
                    // This is the lowest range and has no lower bound. A result below zero ticks is
                    // clamped to DateTime.MinValue.
                    if (utc_ticks < 596110949680000000L)
                    {
                        // Worked example: utc_ticks = 100000000000 gives 100000000000 −
                        // 197680000000 = −97680000000, which Math.Max raises to 0. The offset is
                        // 19768 seconds, that is 5 h 29 min 28 s. Only this branch can go below
                        // zero, so only it needs the clamp.
                        return new DateTime(Math.Max(utc_ticks - 197680000000L, 0L), DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 607327829760000000L)
                    {
                        // Subtracts 197760000000 ticks, 5 h 29 min 36 s, which is 8 seconds more
                        // than the range below. At the boundary 596110949680000000 the local
                        // reading therefore steps back 8 seconds, and the same 8 seconds of local
                        // values are produced on both sides of it. No clamp is needed here because
                        // utc_ticks is at least 596110949680000000 on this path.
                        return new DateTime(utc_ticks - 197760000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 608101524000000000L)
                    {
                        // First whole-hour offset: 5 hours, as 180000000000 ticks.
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 608240628000000000L)
                    {
                        // Uses the same 5-hour offset as the range just below. A tick on either
                        // side of 608101524000000000 is converted the same way, and the result
                        // runs on without a jump there.
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 608346000000000000L)
                    {
                        // First 4-hour range. Ticks in [608240628000000000, 608346000000000000)
                        // have 144000000000 subtracted, so local time reads one hour later than in
                        // the neighbouring 5-hour ranges.
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 612020628000000000L)
                    {
                        // Back to 5 hours. Where the subtraction grows by one hour, an hour of
                        // local values is produced twice. Ticks 608345999999999999, from the
                        // 4-hour range, and 608346035999999999, from this one, both yield
                        // 608345855999999999. A local value alone therefore cannot always be
                        // mapped back to a single UTC instant.
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 612099216000000000L)
                    {
                        // Switching from 5 to 4 hours makes local time skip an hour. At boundary
                        // 612020628000000000, the last tick before it maps under −5 h, and the
                        // boundary tick maps to 612020484000000000 under −4 h. No input produces
                        // the local values from 612020448000000000 through 612020483999999999.
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 612335124000000000L)
                    {
                        // 5-hour range. Its lower bound, 612099216000000000, is not written here:
                        // it is implied by the failed test of the branch above. This is why the
                        // chain must stay in ascending order.
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 612419760000000000L)
                    {
                        // 4-hour range, again bounded below only by the preceding failed
                        // comparison.
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Last range of the first group: ticks from 612419760000000000 up to
                        // 612655668000000000, exclusive, the group's upper bound checked by the
                        // enclosing test. The offset is 5 hours.
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    };
                }
                else if (utc_ticks < 620493012000000000L)
                {
                    // Second group, covering [612655668000000000, 620493012000000000). Its ten
                    // ranges alternate between subtracting 4 and 5 hours. Because the tests are
                    // ascending else-if steps, each range's lower bound is the previous threshold.
                    // Inserting a new boundary means adding it in sorted position, or earlier
                    // branches would capture ticks meant for it.
                    if (utc_ticks < 612734256000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 613599156000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 613677744000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 613913652000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 613992240000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 619908948000000000L)
                    {
                        // This 5-hour range is much wider than its neighbours, from
                        // 613992240000000000 to 619908948000000000. The tree does not require
                        // ranges of equal width, only that thresholds increase along each chain.
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 620013456000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 620221716000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 620330544000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    };
                }
                else if (utc_ticks < 622090548000000000L)
                {
                    // Third group, [620493012000000000, 622090548000000000). It again alternates
                    // 4-hour and 5-hour ranges, starting with 4 hours because the previous group
                    // ended on 5. Keeping that alternation across group edges keeps each group's
                    // first leaf consistent with the last leaf of the group before it.
                    if (utc_ticks < 620626896000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 620814420000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 620941392000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 621141012000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 621298224000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 621455508000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 621612720000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 621770004000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 621933264000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Ticks from 621933264000000000 up to the group bound 622090548000000000
                        // get 5 hours. Reaching this leaf costs five top-level and group
                        // comparisons plus nine in-group comparisons.
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    };
                }
                else if (utc_ticks < 623663028000000000L)
                {
                    // Fourth group, [622090548000000000, 623663028000000000). It has the same
                    // ten-leaf layout, starting with 4 hours.
                    if (utc_ticks < 622229616000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 622405044000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 622544976000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 622719540000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 622860336000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 623034036000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 623191248000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 623348532000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 623511792000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Last range of the fourth group, 5 hours, bounded above by
                        // 623663028000000000 from the enclosing test.
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    };
                }
                else if (utc_ticks < 625253652000000000L)
                {
                    // Fifth group, [623663028000000000, 625253652000000000). The first leaf
                    // subtracts 4 hours for ticks below 623826288000000000.
                    if (utc_ticks < 623826288000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 623989620000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 624122640000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 624261780000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 624443184000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 624576276000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 624757680000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 624939156000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 625072176000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Ticks from 625072176000000000 to 625253652000000000 get 5 hours, closing
                        // the fifth group.
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    };
                }
                else if (utc_ticks < 626783796000000000L)
                {
                    // Sixth group, [625253652000000000, 626783796000000000), starting with a
                    // 4-hour range.
                    if (utc_ticks < 625386672000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 625568148000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 625701168000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 625882644000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 626021712000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 626197140000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 626336208000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 626469300000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 626650704000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Closes the sixth group with 5 hours up to 626783796000000000.
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    };
                }
                else if (utc_ticks < 628380468000000000L)
                {
                    // Seventh group, [626783796000000000, 628380468000000000). Its first range,
                    // below 626965200000000000, subtracts 4 hours.
                    if (utc_ticks < 626965200000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 627104340000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 627279696000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 627418836000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 627594192000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 627745428000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 627914736000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 628065972000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 628229268000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Closes the seventh group with 5 hours up to 628380468000000000.
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    };
                }
                else if (utc_ticks < 629958996000000000L)
                {
                    // Eighth group, [628380468000000000, 629958996000000000), with the same 4-hour
                    // and 5-hour alternation.
                    if (utc_ticks < 628543764000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 628694964000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 628858260000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 629009460000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 629172756000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 629323956000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 629487252000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 629644500000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 629801748000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Closes the eighth group with 5 hours up to 629958996000000000.
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    };
                }
                else if (utc_ticks < 631537524000000000L)
                {
                    // Ninth group, [629958996000000000, 631537524000000000), beginning with 4
                    // hours below 630122292000000000.
                    if (utc_ticks < 630122292000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 630267444000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 630448884000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 630581940000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 630769428000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 630902484000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 631083924000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 631216980000000000L)
                    {
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utc_ticks < 631398420000000000L)
                    {
                        return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Closes the ninth group with 5 hours up to 631537524000000000.
                        return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                    };
                }
                else if (utc_ticks < 631712916000000000L)
                {
                    // Past the nine groups, the remaining ranges below 633720852000000000 are
                    // tested as a flat ascending chain. This range takes ticks from
                    // 631537524000000000 to 631712916000000000 and subtracts 4 hours.
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 631852020000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 632027412000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 632160468000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 632976948000000000L)
                {
                    // A long 4-hour range, [632160468000000000, 632976948000000000), several times
                    // wider than its neighbours in this chain.
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 633091860000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 633291444000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 633412404000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 633605940000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Ticks from 633605940000000000 up to the top-level split 633720852000000000
                    // get 5 hours. This is the last range of the first top-level branch.
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                };
            }
            else if (utc_ticks < 635299380000000000L)
            {
                // Second top-level group, [633720852000000000, 635299380000000000). Ten leaves
                // alternate between 4 and 5 hours.
                if (utc_ticks < 633920436000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 634041396000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 634240980000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 634361940000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 634567572000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 634688532000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 634876020000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 634984884000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 635190516000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Closes this group with 5 hours up to 635299380000000000.
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                };
            }
            else if (utc_ticks < 636877908000000000L)
            {
                // Next group, [635299380000000000, 636877908000000000), with the same alternation,
                // starting at 4 hours.
                if (utc_ticks < 635505012000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 635613876000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 635819508000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 635934420000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 636140052000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 636248916000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 636454548000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 636563412000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 636769044000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Closes this group with 5 hours up to 636877908000000000.
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                };
            }
            else if (utc_ticks < 638456436000000000L)
            {
                // Group [636877908000000000, 638456436000000000), starting with 4 hours below
                // 637083540000000000.
                if (utc_ticks < 637083540000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 637192404000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 637398036000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 637512948000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 637718580000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 637827444000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 638033076000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 638141940000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 638347572000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Closes this group with 5 hours up to 638456436000000000.
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                };
            }
            else if (utc_ticks < 640034964000000000L)
            {
                // Group [638456436000000000, 640034964000000000), again ten alternating leaves.
                if (utc_ticks < 638662068000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 638770932000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 638976564000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 639085428000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 639291060000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 639405972000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 639611604000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 639720468000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 639926100000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Closes this group with 5 hours up to 640034964000000000.
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                };
            }
            else if (utc_ticks < 641613492000000000L)
            {
                // Group [640034964000000000, 641613492000000000), the last grouped block before
                // the flat tail.
                if (utc_ticks < 640240596000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 640349460000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 640555092000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 640663956000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 640869588000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 640984500000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 641190132000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 641298996000000000L)
                {
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (utc_ticks < 641504628000000000L)
                {
                    return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Closes this group with 5 hours up to 641613492000000000.
                    return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
                };
            }
            else if (utc_ticks < 641819124000000000L)
            {
                // Flat tail of the top level. Ticks from 641613492000000000 to 641819124000000000
                // subtract 4 hours. The tests continue in ascending order, so each lower bound is
                // the prior threshold.
                return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
            }
            else if (utc_ticks < 641927988000000000L)
            {
                return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
            }
            else if (utc_ticks < 642133620000000000L)
            {
                return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
            }
            else if (utc_ticks < 642242484000000000L)
            {
                return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
            }
            else if (utc_ticks < 642448116000000000L)
            {
                return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
            }
            else if (utc_ticks < 642556980000000000L)
            {
                return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
            }
            else if (utc_ticks < 642762612000000000L)
            {
                return new DateTime(utc_ticks - 144000000000L, DateTimeKind.Unspecified);
            }
            else
            {
                // Open-ended last range: every tick at or above 642762612000000000 subtracts 5
                // hours, with no later change modelled. It takes the most comparisons of any path,
                // 13: one top-level test, five group tests and seven tail tests. Even
                // DateTime.MaxValue, 3155378975999999999 ticks, gives 3155378795999999999, so the
                // subtraction stays within DateTime's range.
                return new DateTime(utc_ticks - 180000000000L, DateTimeKind.Unspecified);
            };
        }
    }
}
