/*
 * Converts instants between UTC and one zone's wall-clock time using hard-coded tables, and
 * publishes the same transitions as two ordered threshold lists. UtcToLocal and LocalToUtc compare
 * the input's tick count with literal bounds in nested if/else chains. Each takes the first range
 * whose upper bound exceeds the value, then adds or subtracts that range's offset of 34,792 s, 10
 * h or 11 h. GetNextDSTChange sends any non-UTC input through LocalToUtc, then returns the next
 * bound from its own copy of the UTC table. The UTC list, the local list and the ThresholdInfo
 * object are each built on first request under a separate lock and then kept in instance fields.
 * The tick bounds in the three methods and the second values in the threshold lists describe the
 * same instants, so a change to one table must be repeated in the others.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Holds no conversion data in fields; every bound and offset is a literal inside a method
    /// body. A threshold value equals the matching tick bound divided by 10,000,000, minus
    /// 58,064,688,000. For example, 597714852080000000 / 10,000,000 = 59,771,485,208, and
    /// 59,771,485,208 - 58,064,688,000 = 1,706,797,208, which is the first UTC threshold. The only
    /// per-instance state is the three lazily filled caches near the end; the conversion methods
    /// read no fields.
    /// </summary>
    internal sealed class Converter201 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Properties

        /// <summary>
        /// Both properties return literals. No method in this class reads either one, so the
        /// conversion results do not depend on them.
        /// </summary>
        public string TimeZoneId { get { return "201"; } }
        public string TimeZoneName { get { return "Australia/Melbourne"; } }

        #endregion Properties

        #region Members

        /// <summary>
        /// Selects the offset for a UTC tick count by walking nested if/else chains, then returns t
        /// plus that offset, always with DateTimeKind.Unspecified. Every test is a strict
        /// less-than, so a value equal to a bound belongs to the range after it. For example,
        /// 604630296000000000 fails the test against itself, passes the test against
        /// 604702044000000000, and gets 11 h. The only offsets used are 34,792 s before the first
        /// bound, then 10 h and 11 h in turn, with one split where 10 h continues on both sides.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only the tick count is read. The input's Kind is never checked, so a Local or
            // Unspecified value is shifted as though it were UTC.
            var t = utc.Ticks;
            // Outer split at 635952096000000000. Below it come nine nested groups of ten ranges,
            // then a flat run of ten; at or above it come four more groups and a tail of four. A
            // value is tested against outer bounds until its group is found, and then only against
            // that group's bounds, rather than against every bound in order.
            if (t < 635952096000000000)
            {
                // Covers everything before 621670968000000000: the 34,792-second range, eight
                // alternating 10 h and 11 h ranges, and one long 10 h range. This group's upper
                // bound is not an offset change: the next group's first range also adds 10 h, and
                // GetNextDSTChange does not list this bound.
                if (t < 621670968000000000)
                {
                    // The first bound is the only one in this method that is not a whole multiple
                    // of 1,000,000,000 ticks. Adding the 34,792-second offset to it gives
                    // 597714852080000000 + 347,920,000,000 = 597715200000000000, which is such a
                    // multiple.
                    if (t < 597714852080000000)
                    {
                        // 34,792,000 ms times TimeSpan.TicksPerMillisecond (10,000) is
                        // 347,920,000,000 ticks, so t = 0 returns a local value of 347,920,000,000
                        // ticks. Inputs here are below the first bound, far from
                        // DateTime.MaxValue, so the sum cannot leave the valid range.
                        return new DateTime(t + (34792000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 604630296000000000)
                    {
                        // 36,000,000 ms is 10 h, or 360,000,000,000 ticks. This range runs from
                        // the first bound to 604630296000000000, which is 6,915,443,920,000,000
                        // ticks or 691,544,392 s. That is the same gap that separates the first
                        // two UTC thresholds, 1706797208 and 2398341600.
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 604702044000000000)
                    {
                        // 39,600,000 ms is 11 h, or 396,000,000,000 ticks. This range lasts
                        // 604702044000000000 - 604630296000000000 = 71,748,000,000,000 ticks, or
                        // 7,174,800 s.
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 612519552000000000)
                    {
                        // 10 h again, from 604702044000000000 up to 612519552000000000:
                        // 781,750,800 s, the second-longest single range in the method.
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 612594684000000000)
                    {
                        // 11 h for 7,513,200 s. The end bound 612594684000000000 corresponds to
                        // UTC threshold 3194780400, since 61,259,468,400 - 58,064,688,000 =
                        // 3,194,780,400.
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 612751968000000000)
                    {
                        // 10 h for 15,728,400 s, up to 612751968000000000.
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 612909180000000000)
                    {
                        // 11 h for 15,721,200 s, up to 612909180000000000 (UTC threshold
                        // 3226230000).
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 613072512000000000)
                    {
                        // 10 h for 16,333,200 s, up to 613072512000000000.
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 613223676000000000)
                    {
                        // 11 h for 15,116,400 s, ending at 613223676000000000 (UTC threshold
                        // 3257679600).
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // The longest single range in the method: 10 h from 613223676000000000 to
                        // 621670968000000000, which is 8,447,292,000,000,000 ticks or 844,729,200
                        // s. It ends at a split, not at an offset change.
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                }
                else if (t < 623305728000000000)
                {
                    // Second group, from 621670968000000000 to 623305728000000000. After its first
                    // range, the 10 h ranges last 21,168,000 s or 20,563,200 s, and the 11 h
                    // ranges last 10,281,600 s, 10,886,400 s or 11,491,200 s. A 20,563,200 s range
                    // plus the 10,886,400 s range after it gives 31,449,600 s, which is 364 days.
                    if (t < 621932832000000000)
                    {
                        // 10 h carries on across the split at 621670968000000000, up to
                        // 621932832000000000. That is 26,186,400 s here, or 870,915,600 s counting
                        // the previous group's last range.
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 622035648000000000)
                    {
                        // 11 h for 10,281,600 s, up to 622035648000000000 (UTC threshold
                        // 4138876800).
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 622247328000000000)
                    {
                        // 10 h for 21,168,000 s.
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 622356192000000000)
                    {
                        // 11 h for 10,886,400 s; from here on in this group each 11 h range has
                        // this width except the last.
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 622561824000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 622670688000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 622876320000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 622985184000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 623190816000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // 11 h from 623190816000000000 to the group bound 623305728000000000,
                        // 11,491,200 s.
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                }
                else if (t < 624878208000000000)
                {
                    // Third group, from 623305728000000000 to 624878208000000000. Every 10 h range
                    // here is 20,563,200 s and every 11 h range is 10,886,400 s, so each bound
                    // lies 205,632,000,000,000 or 108,864,000,000,000 ticks after the one before.
                    if (t < 623511360000000000)
                    {
                        // Worked example: t = 623400000000000000 fails the outer tests up to
                        // 623305728000000000, passes the group test and this one, and returns
                        // 623400000000000000 + 360,000,000,000 = 623400360000000000.
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 623620224000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 623825856000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 623934720000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 624140352000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 624249216000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 624454848000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 624563712000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 624769344000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // 11 h up to 624878208000000000. This group bound is a real offset change:
                        // the next group starts at 10 h.
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                }
                else if (t < 626468832000000000)
                {
                    // Fourth group, from 624878208000000000 to 626468832000000000. Widths match
                    // the third group, except for two longer 11 h ranges: 11,491,200 s right after
                    // the first 10 h range, and 12,096,000 s at the end.
                    if (t < 625083840000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 625198752000000000)
                    {
                        // 11 h for 11,491,200 s, exactly 604,800 s (seven days) longer than the
                        // 10,886,400 s ranges around it.
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 625404384000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 625513248000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 625718880000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 625827744000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 626033376000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 626142240000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 626347872000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // 11 h for 12,096,000 s, up to 626468832000000000 (UTC threshold
                        // 4582195200).
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                }
                else if (t < 628035264000000000)
                {
                    // Fifth group, from 626468832000000000 to 628035264000000000. Here the 10 h
                    // ranges last 18,748,800 s or 19,353,600 s, and the 11 h ranges last
                    // 12,700,800 s, 13,305,600 s, 12,096,000 s or 10,886,400 s.
                    if (t < 626656320000000000)
                    {
                        // 10 h for 18,748,800 s. This range plus the following 12,700,800 s range
                        // still adds up to 31,449,600 s, or 364 days.
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 626783328000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 626970816000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 627103872000000000)
                    {
                        // 11 h for 13,305,600 s, up to 627103872000000000.
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 627297408000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 627418368000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 627611904000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 627732864000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 627926400000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // 11 h for 10,886,400 s, up to 628035264000000000.
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                }
                else if (t < 629637984000000000)
                {
                    // Sixth group, from 628035264000000000 to 629637984000000000. Its 10 h ranges
                    // are 20,563,200 s, except one of 18,748,800 s near the end; its 11 h ranges
                    // are 10,886,400 s, 11,491,200 s, 12,700,800 s and 13,305,600 s.
                    if (t < 628240896000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 628349760000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 628555392000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 628670304000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 628875936000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 628984800000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 629190432000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 629317440000000000)
                    {
                        // 11 h for 12,700,800 s, up to 629317440000000000.
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 629504928000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                }
                else if (t < 631210464000000000)
                {
                    // Seventh group, from 629637984000000000 to 631210464000000000. Most 10 h
                    // ranges are 18,144,000 s and most 11 h ranges are 13,305,600 s. Near the end
                    // come an 18,748,800 s 10 h range, a 12,700,800 s 11 h range, a 10 h range of
                    // only 13,305,600 s, and an 11 h range of 18,144,000 s.
                    if (t < 629819424000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 629952480000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 630133920000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 630266976000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 630448416000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 630581472000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 630768960000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 630895968000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 631029024000000000)
                    {
                        // 10 h for only 13,305,600 s, from 630895968000000000 to
                        // 631029024000000000; this is shorter than the 11 h range that follows it.
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // 11 h for 18,144,000 s, the longest 11 h range in this method, up to
                        // 631210464000000000.
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                }
                else if (t < 632795040000000000)
                {
                    // Eighth group, from 631210464000000000 to 632795040000000000. The 10 h ranges
                    // last 18,144,000 s or 18,748,800 s, and the 11 h ranges last 12,700,800 s or
                    // 13,305,600 s.
                    if (t < 631397952000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 631531008000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 631712448000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 631845504000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 632026944000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 632160000000000000)
                    {
                        // 11 h up to 632160000000000000, which corresponds to UTC threshold
                        // 5151312000 (63,216,000,000 - 58,064,688,000).
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 632347488000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 632474496000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 632661984000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                }
                else if (t < 634373568000000000)
                {
                    // Ninth group, from 632795040000000000 to 634373568000000000. Its first four
                    // ranges are irregular (18,144,000, 12,700,800, 18,748,800 and 13,910,400 s).
                    // From 633430080000000000 on, each range is 15,724,800 s, or 182 days, and
                    // that width holds for most of the rest of the method.
                    if (t < 632976480000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 633103488000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 633290976000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 633430080000000000)
                    {
                        // 11 h for 13,910,400 s. Its end, 633430080000000000, begins the run of
                        // 182-day ranges.
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 633587328000000000)
                    {
                        // 10 h for 15,724,800 s. This range and the 11 h range after it add up to
                        // 31,449,600 s, the same 364 days as the earlier pairs.
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 633744576000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 633901824000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 634059072000000000)
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else if (t < 634216320000000000)
                    {
                        return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                    }
                }
                else if (t < 634530816000000000)
                {
                    // Outside the nested groups: ten flat tests, each bound 157,248,000,000,000
                    // ticks after the previous one, with one exception.
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 634688064000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 634851360000000000)
                {
                    // 10 h for 16,329,600 s (189 days), one week more than the 182-day ranges
                    // around it. The same 163,296,000,000,000-tick width turns up again in each
                    // later group.
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 635008608000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 635165856000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 635323104000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 635480352000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 635637600000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 635794848000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else
                {
                    // 11 h from 635794848000000000 to 635952096000000000, the outer split value.
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
            }
            else if (t < 637530624000000000)
            {
                // Each group above the outer split follows one pattern: ten ranges of
                // 157,248,000,000,000 ticks, except for one range of 163,296,000,000,000 ticks per
                // group.
                if (t < 636109344000000000)
                {
                    // Worked example: t = 636000000000000000 fails the outer split test, passes
                    // the test against 637530624000000000 and then this one, and returns
                    // 636000360000000000.
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 636266592000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 636423840000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 636581088000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 636744384000000000)
                {
                    // 10 h for 16,329,600 s, the one longer range in this group.
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 636901632000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 637058880000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 637216128000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 637373376000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else
                {
                    // 11 h up to 637530624000000000.
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
            }
            else if (t < 639109152000000000)
            {
                // Group from 637530624000000000 to 639109152000000000. Its longer range is at 11
                // h, from 638316864000000000 to 638480160000000000.
                if (t < 637687872000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 637845120000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 638002368000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 638159616000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 638316864000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 638480160000000000)
                {
                    // 11 h for 16,329,600 s.
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 638637408000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 638794656000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 638951904000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
            }
            else if (t < 640687680000000000)
            {
                // Group from 639109152000000000 to 640687680000000000. Its longer range is at 10
                // h, from 640052640000000000 to 640215936000000000.
                if (t < 639266400000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 639423648000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 639580896000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 639738144000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 639895392000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 640052640000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 640215936000000000)
                {
                    // 10 h for 16,329,600 s.
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 640373184000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 640530432000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
            }
            else if (t < 642266208000000000)
            {
                // Group from 640687680000000000 to 642266208000000000. Its longer range is the 10
                // h range ending at 642108960000000000.
                if (t < 640844928000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 641002176000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 641159424000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 641316672000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 641473920000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 641631168000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 641788416000000000)
                {
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 641945664000000000)
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else if (t < 642108960000000000)
                {
                    // 10 h for 16,329,600 s, from 641945664000000000.
                    return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
                }
            }
            else if (t < 642423456000000000)
            {
                // Tail after the last group: three bounded ranges of 15,724,800 s each, then one
                // open-ended range.
                return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
            }
            else if (t < 642580704000000000)
            {
                // 11 h up to 642580704000000000.
                return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
            }
            else if (t < 642737952000000000)
            {
                // 10 h up to 642737952000000000, the last bound in this method; GetNextDSTChange
                // lists one further instant after it.
                return new DateTime(t + (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
            }
            else
            {
                // Open-ended 11 h range. An input above 3,155,378,579,999,999,999 ticks, which is
                // DateTime.MaxValue.Ticks minus 396,000,000,000, gives a sum past the maximum, and
                // the DateTime constructor throws ArgumentOutOfRangeException.
                return new DateTime(t + (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// Finds the offset for a wall-clock tick count, subtracts it, and returns
        /// DateTimeKind.Utc. Each bound is a UtcToLocal bound plus the offset in effect after it: a
        /// rise to 11 h gets one bound at +11 h, and a fall to 10 h gets a pair at +10 h and +11 h,
        /// both selecting 11 h. So skipped wall times subtract 10 h, and repeated wall times
        /// subtract 11 h, which gives the earlier of their two instants.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Only the tick count is read. A Utc-kind input would be shifted as though it were
            // wall time.
            var t = local.Ticks;
            // Outer split at 630896328000000000, which is 630895968000000000 + 10 h. It falls
            // between the two bounds of one repeated hour, so values from 630896328000000000 to
            // 630896364000000000 go to the second half and meet its 11 h test first.
            if (t < 630896328000000000)
            {
                // First group: wall times below 612909576000000000, which is 612909180000000000 +
                // 11 h. Because the group ends on the second bound of that repeated hour, its else
                // branch covers both the 11 h stretch and the repeated hour with one test.
                if (t < 612909576000000000)
                {
                    // Only this branch clamps. Every later branch has t of at least
                    // 597715212080000000, so subtracting at most 396,000,000,000 ticks cannot go
                    // below zero.
                    if (t < 597715212080000000)
                    {
                        // The first bound, 597715212080000000, is the UTC boundary
                        // 597714852080000000 plus 10 hours, the offset that follows it, not plus
                        // the 34792-second offset used before it. The 20 min 8 s of local time
                        // skipped when the offset rose from 9 h 39 min 52 s to 10 h therefore still
                        // use 34792 seconds. A result below zero ticks is clamped to
                        // DateTime.MinValue.
                        return new DateTime(Math.Max(t - (34792000L * TimeSpan.TicksPerMillisecond), 0L), DateTimeKind.Utc);
                    }
                    else if (t < 604630692000000000)
                    {
                        // Wall times from 597715212080000000 to 604630692000000000, which is
                        // 604630296000000000 + 11 h, subtract 10 h. The hour after +10 h never
                        // shows on the clock but still lands here. For example, 604630674000000000
                        // gives 604630314000000000, which UtcToLocal turns into
                        // 604630710000000000, so such inputs do not round-trip.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 604702404000000000)
                    {
                        // 11 h for wall times up to 604702404000000000, which is
                        // 604702044000000000 + 10 h and is where the repeated hour begins.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 604702440000000000)
                    {
                        // The repeated hour, up to 604702440000000000. For example,
                        // 604702422000000000 gives 604702026000000000, 30 min before the change.
                        // The later instant that shows the same wall time, 604702062000000000, is
                        // never returned.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 612519948000000000)
                    {
                        // 10 h up to 612519948000000000, which is 612519552000000000 + 11 h.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 612595044000000000)
                    {
                        // 11 h up to 612595044000000000, which is 612594684000000000 + 10 h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 612595080000000000)
                    {
                        // Repeated hour from 612595044000000000 to 612595080000000000,
                        // 36,000,000,000 ticks (3,600 s) wide, resolved to 11 h like the range
                        // before it.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 612752364000000000)
                    {
                        // 10 h up to 612752364000000000, which is 612751968000000000 + 11 h.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 11 h from 612752364000000000 to the group bound 612909576000000000. The
                        // repeated hour starting at 612909540000000000 falls in this range and
                        // also subtracts 11 h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 622356588000000000)
                {
                    // Second group, from 612909576000000000 to 622356588000000000. It spans the
                    // long 10 h stretch and the split at 621671328000000000.
                    if (t < 613072908000000000)
                    {
                        // 10 h up to 613072908000000000, which is 613072512000000000 + 11 h.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 613224036000000000)
                    {
                        // 11 h up to 613224036000000000, which is 613223676000000000 + 10 h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 613224072000000000)
                    {
                        // Repeated hour ending at 613224072000000000, which is 613223676000000000
                        // + 11 h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 621671328000000000)
                    {
                        // 10 h from 613224072000000000 to 621671328000000000, which is
                        // 621670968000000000 + 10 h; that is the split UtcToLocal keeps at 10 h on
                        // both sides. The next branch also subtracts 10 h, so crossing this bound
                        // changes nothing.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 621933228000000000)
                    {
                        // 10 h up to 621933228000000000, which is 621932832000000000 + 11 h and
                        // marks the first rise after the long 10 h stretch.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 622036008000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 622036044000000000)
                    {
                        // Repeated hour ending at 622036044000000000, which is 622035648000000000
                        // + 11 h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 622247724000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 11 h from 622247724000000000 to the group bound 622356588000000000,
                        // which is 622356192000000000 + 11 h. As in the first group, the repeated
                        // hour at the end shares this branch.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 623511756000000000)
                {
                    // Third group, from 622356588000000000 to 623511756000000000. The bounds come
                    // in threes: one +11 h bound after each rise to 11 h, and a +10 h/+11 h pair
                    // after each fall to 10 h.
                    if (t < 622562220000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 622671048000000000)
                    {
                        // 11 h up to 622671048000000000, which is 622670688000000000 + 10 h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 622671084000000000)
                    {
                        // Repeated hour up to 622671084000000000.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 622876716000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 622985544000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 622985580000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 623191212000000000)
                    {
                        // 10 h up to 623191212000000000, which is 623190816000000000 + 11 h.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 623306088000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 623306124000000000)
                    {
                        // Repeated hour up to 623306124000000000, which is 623305728000000000 + 11
                        // h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 10 h from 623306124000000000 to the group bound 623511756000000000,
                        // which is 623511360000000000 + 11 h.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 624564072000000000)
                {
                    // Fourth group, from 623511756000000000 to 624564072000000000. It ends at
                    // 624563712000000000 + 10 h, the first bound of a repeated hour, so the second
                    // half of that hour opens the next group.
                    if (t < 623620584000000000)
                    {
                        // 11 h up to 623620584000000000, which is 623620224000000000 + 10 h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 623620620000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 623826252000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 623935080000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 623935116000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 624140748000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 624249576000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 624249612000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 624455244000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 11 h up to 624564072000000000.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 625513644000000000)
                {
                    // Fifth group, from 624564072000000000 to 625513644000000000.
                    if (t < 624564108000000000)
                    {
                        // Second half of the repeated hour that began at the previous group's
                        // bound, from 624564072000000000 to 624564108000000000; it still subtracts
                        // 11 h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 624769740000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 624878568000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 624878604000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 625084236000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 625199112000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 625199148000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 625404780000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 11 h from 625404780000000000 to 625513644000000000, which is
                        // 625513248000000000 + 11 h. The repeated hour from 625513608000000000
                        // falls in this branch.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 626656716000000000)
                {
                    // Sixth group, from 625513644000000000 to 626656716000000000.
                    if (t < 625719276000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 625828104000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 625828140000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 626033772000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 626142600000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 626142636000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 626348268000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 626469192000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 626469228000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 10 h from 626469228000000000 to 626656716000000000, which is
                        // 626656320000000000 + 11 h.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 627733224000000000)
                {
                    // Seventh group, from 626656716000000000 to 627733224000000000. Like the
                    // fourth group, it closes on the first bound of a repeated hour.
                    if (t < 626783688000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 626783724000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 626971212000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 627104232000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 627104268000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 627297804000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 627418728000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 627418764000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 627612300000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 11 h up to 627733224000000000, which is 627732864000000000 + 10 h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 628670700000000000)
                {
                    // Eighth group, from 627733224000000000 to 628670700000000000.
                    if (t < 627733260000000000)
                    {
                        // Second half of that repeated hour, up to 627733260000000000.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 627926796000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 628035624000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 628035660000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 628241292000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 628350120000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 628350156000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 628555788000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 11 h up to 628670700000000000, which is 628670304000000000 + 11 h. The
                        // repeated hour from 628670664000000000 falls in this branch.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 629819820000000000)
                {
                    // Ninth group, from 628670700000000000 to 629819820000000000.
                    if (t < 628876332000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 628985160000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 628985196000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 629190828000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 629317800000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 629317836000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 629505324000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 629638344000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 629638380000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 10 h up to 629819820000000000, which is 629819424000000000 + 11 h.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 629952840000000000)
                {
                    // Flat run after the ninth group, reaching up to the outer split.
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 629952876000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 630134316000000000)
                {
                    return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 630267336000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 630267372000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 630448812000000000)
                {
                    return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 630581832000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 630581868000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 630769356000000000)
                {
                    return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else
                {
                    // 11 h from 630769356000000000 to the outer split 630896328000000000, which is
                    // 630895968000000000 + 10 h. The repeated hour that starts there continues in
                    // the other half of the method.
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
            }
            else if (t < 641317068000000000)
            {
                // Second half, first group from 630896328000000000 to 631845900000000000.
                if (t < 631845900000000000)
                {
                    if (t < 630896364000000000)
                    {
                        // The half of the repeated hour that lies above the outer split, from
                        // 630896328000000000 to 630896364000000000; it still subtracts 11 h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 631029420000000000)
                    {
                        // 10 h up to 631029420000000000, which is 631029024000000000 + 11 h. This
                        // mirrors UtcToLocal's short 13,305,600 s range at 10 h.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 631210824000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 631210860000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 631398348000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 631531368000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 631531404000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 631712844000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 11 h up to 631845900000000000, which is 631845504000000000 + 11 h. The
                        // repeated hour from 631845864000000000 falls in this branch.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 632976876000000000)
                {
                    // Group from 631845900000000000 to 632976876000000000.
                    if (t < 632027340000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 632160360000000000)
                    {
                        // 11 h up to 632160360000000000, which is 632160000000000000 + 10 h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 632160396000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 632347884000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 632474856000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 632474892000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 632662380000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 632795400000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 632795436000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 10 h up to 632976876000000000, which is 632976480000000000 + 11 h.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 634059432000000000)
                {
                    // Group from 632976876000000000 to 634059432000000000.
                    if (t < 633103848000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 633103884000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 633291372000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 633430440000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 633430476000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 633587724000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 633744936000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 633744972000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 633902220000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 11 h up to 634059432000000000, which is 634059072000000000 + 10 h. The
                        // second half of this repeated hour opens the next group.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 635009004000000000)
                {
                    // Group from 634059432000000000 to 635009004000000000.
                    if (t < 634059468000000000)
                    {
                        // Second half of the repeated hour, up to 634059468000000000.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 634216716000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 634373928000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 634373964000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 634531212000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 634688424000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 634688460000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 634851756000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 11 h up to 635009004000000000, which is 635008608000000000 + 11 h. The
                        // repeated hour from 635008968000000000 falls in this branch.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 636109740000000000)
                {
                    // Group from 635009004000000000 to 636109740000000000.
                    if (t < 635166252000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 635323464000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 635323500000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 635480748000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 635637960000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 635637996000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 635795244000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 635952456000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 635952492000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 10 h up to 636109740000000000, which is 636109344000000000 + 11 h.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 637216488000000000)
                {
                    // Group from 636109740000000000 to 637216488000000000.
                    if (t < 636266952000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 636266988000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 636424236000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 636581448000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 636581484000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 636744780000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 636901992000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 636902028000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 637059276000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 11 h up to 637216488000000000, which is 637216128000000000 + 10 h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 638160012000000000)
                {
                    // Group from 637216488000000000 to 638160012000000000.
                    if (t < 637216524000000000)
                    {
                        // Second half of the repeated hour, up to 637216524000000000.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 637373772000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 637530984000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 637531020000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 637688268000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 637845480000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 637845516000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 638002764000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 11 h up to 638160012000000000, which is 638159616000000000 + 11 h. The
                        // repeated hour from 638159976000000000 falls in this branch.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 639266796000000000)
                {
                    // Group from 638160012000000000 to 639266796000000000.
                    if (t < 638317260000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 638480520000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 638480556000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 638637804000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 638795016000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 638795052000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 638952300000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 639109512000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 639109548000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 10 h up to 639266796000000000, which is 639266400000000000 + 11 h.
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 640373544000000000)
                {
                    // Group from 639266796000000000 to 640373544000000000.
                    if (t < 639424008000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 639424044000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 639581292000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 639738504000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 639738540000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 639895788000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 640053000000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 640053036000000000)
                    {
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else if (t < 640216332000000000)
                    {
                        return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                    else
                    {
                        // 11 h up to 640373544000000000, which is 640373184000000000 + 10 h.
                        return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                    }
                }
                else if (t < 640373580000000000)
                {
                    // Second half of that repeated hour, up to 640373580000000000.
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 640530828000000000)
                {
                    return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 640688040000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 640688076000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 640845324000000000)
                {
                    return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 641002536000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 641002572000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 641159820000000000)
                {
                    return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else
                {
                    // 11 h from 641159820000000000 to 641317068000000000, which is
                    // 641316672000000000 + 11 h. The repeated hour from 641317032000000000 falls
                    // in this branch.
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
            }
            else if (t < 642423852000000000)
            {
                // Group from 641317068000000000 to 642423852000000000.
                if (t < 641474316000000000)
                {
                    return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 641631528000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 641631564000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 641788812000000000)
                {
                    return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 641946024000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 641946060000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 642109356000000000)
                {
                    return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 642266568000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else if (t < 642266604000000000)
                {
                    return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
                else
                {
                    // 10 h up to 642423852000000000, which is 642423456000000000 + 11 h.
                    return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
                }
            }
            else if (t < 642581064000000000)
            {
                // 11 h up to 642581064000000000, which is 642580704000000000 + 10 h.
                return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
            }
            else if (t < 642581100000000000)
            {
                // Repeated hour up to 642581100000000000.
                return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
            }
            else if (t < 642738348000000000)
            {
                // 10 h up to 642738348000000000, which is 642737952000000000 + 11 h.
                return new DateTime(t - (36000000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
            }
            else
            {
                // Open-ended 11 h range. Subtracting 396,000,000,000 ticks from any tick count
                // this large stays within range, so this branch cannot throw.
                return new DateTime(t - (39600000L * TimeSpan.TicksPerMillisecond), DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns the first UTC bound strictly greater than the input, with DateTimeKind.Utc. The
        /// bounds repeat those of UtcToLocal with two differences: 621670968000000000 is left out,
        /// because the offset is 10 h on both sides of it, and the list ends with
        /// 642814740000000000, the instant of the last UTC threshold entry.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Local, is read as wall time of this zone, not of
            // the machine, so skipped and repeated hours follow LocalToUtc's choices.
            if (current.Kind != DateTimeKind.Utc)
            {
                // LocalToUtc is an explicit interface implementation, so it can only be called
                // through an ITimeConverter reference; that is why this is cast first.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // From here on, t is a UTC tick count, whatever Kind the input had.
            var t = current.Ticks;
            // Outer split at 636109344000000000. Below it come nine groups and a flat run of ten;
            // above it come four groups and a tail of three.
            if (t < 636109344000000000)
            {
                // Group ending at 621932832000000000. It holds UtcToLocal's first-group bounds
                // without 621670968000000000, with 621932832000000000 closing it instead.
                if (t < 621932832000000000)
                {
                    if (t < 597714852080000000)
                    {
                        // Any instant before the end of the 34,792-second range, including tick 0,
                        // reports that end as the next change.
                        return new DateTime(597714852080000000, DateTimeKind.Utc);
                    }
                    else if (t < 604630296000000000)
                    {
                        // For t from 597714852080000000 up to but not including
                        // 604630296000000000. A t equal to 597714852080000000 lands here, because
                        // the previous test is strict.
                        return new DateTime(604630296000000000, DateTimeKind.Utc);
                    }
                    else if (t < 604702044000000000)
                    {
                        return new DateTime(604702044000000000, DateTimeKind.Utc);
                    }
                    else if (t < 612519552000000000)
                    {
                        return new DateTime(612519552000000000, DateTimeKind.Utc);
                    }
                    else if (t < 612594684000000000)
                    {
                        return new DateTime(612594684000000000, DateTimeKind.Utc);
                    }
                    else if (t < 612751968000000000)
                    {
                        return new DateTime(612751968000000000, DateTimeKind.Utc);
                    }
                    else if (t < 612909180000000000)
                    {
                        return new DateTime(612909180000000000, DateTimeKind.Utc);
                    }
                    else if (t < 613072512000000000)
                    {
                        return new DateTime(613072512000000000, DateTimeKind.Utc);
                    }
                    else if (t < 613223676000000000)
                    {
                        return new DateTime(613223676000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Reached for t from 613223676000000000 up to 621932832000000000. For
                        // example, t = 621670968000000000, a split point in UtcToLocal, returns
                        // 621932832000000000, because both sides of that split use 10 h.
                        return new DateTime(621932832000000000, DateTimeKind.Utc);
                    }
                }
                else if (t < 623511360000000000)
                {
                    // Group from 621932832000000000 to 623511360000000000. Each group's else
                    // branch returns the group's own upper bound, so the group test and the value
                    // returned there are the same number.
                    if (t < 622035648000000000)
                    {
                        return new DateTime(622035648000000000, DateTimeKind.Utc);
                    }
                    else if (t < 622247328000000000)
                    {
                        return new DateTime(622247328000000000, DateTimeKind.Utc);
                    }
                    else if (t < 622356192000000000)
                    {
                        return new DateTime(622356192000000000, DateTimeKind.Utc);
                    }
                    else if (t < 622561824000000000)
                    {
                        return new DateTime(622561824000000000, DateTimeKind.Utc);
                    }
                    else if (t < 622670688000000000)
                    {
                        return new DateTime(622670688000000000, DateTimeKind.Utc);
                    }
                    else if (t < 622876320000000000)
                    {
                        return new DateTime(622876320000000000, DateTimeKind.Utc);
                    }
                    else if (t < 622985184000000000)
                    {
                        return new DateTime(622985184000000000, DateTimeKind.Utc);
                    }
                    else if (t < 623190816000000000)
                    {
                        return new DateTime(623190816000000000, DateTimeKind.Utc);
                    }
                    else if (t < 623305728000000000)
                    {
                        return new DateTime(623305728000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // For t from 623305728000000000 to 623511360000000000, the result is this
                        // group's bound.
                        return new DateTime(623511360000000000, DateTimeKind.Utc);
                    }
                }
                else if (t < 625083840000000000)
                {
                    // Group from 623511360000000000 to 625083840000000000.
                    if (t < 623620224000000000)
                    {
                        return new DateTime(623620224000000000, DateTimeKind.Utc);
                    }
                    else if (t < 623825856000000000)
                    {
                        return new DateTime(623825856000000000, DateTimeKind.Utc);
                    }
                    else if (t < 623934720000000000)
                    {
                        return new DateTime(623934720000000000, DateTimeKind.Utc);
                    }
                    else if (t < 624140352000000000)
                    {
                        return new DateTime(624140352000000000, DateTimeKind.Utc);
                    }
                    else if (t < 624249216000000000)
                    {
                        return new DateTime(624249216000000000, DateTimeKind.Utc);
                    }
                    else if (t < 624454848000000000)
                    {
                        return new DateTime(624454848000000000, DateTimeKind.Utc);
                    }
                    else if (t < 624563712000000000)
                    {
                        return new DateTime(624563712000000000, DateTimeKind.Utc);
                    }
                    else if (t < 624769344000000000)
                    {
                        return new DateTime(624769344000000000, DateTimeKind.Utc);
                    }
                    else if (t < 624878208000000000)
                    {
                        return new DateTime(624878208000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(625083840000000000, DateTimeKind.Utc);
                    }
                }
                else if (t < 626656320000000000)
                {
                    // Group from 625083840000000000 to 626656320000000000.
                    if (t < 625198752000000000)
                    {
                        return new DateTime(625198752000000000, DateTimeKind.Utc);
                    }
                    else if (t < 625404384000000000)
                    {
                        return new DateTime(625404384000000000, DateTimeKind.Utc);
                    }
                    else if (t < 625513248000000000)
                    {
                        return new DateTime(625513248000000000, DateTimeKind.Utc);
                    }
                    else if (t < 625718880000000000)
                    {
                        return new DateTime(625718880000000000, DateTimeKind.Utc);
                    }
                    else if (t < 625827744000000000)
                    {
                        return new DateTime(625827744000000000, DateTimeKind.Utc);
                    }
                    else if (t < 626033376000000000)
                    {
                        return new DateTime(626033376000000000, DateTimeKind.Utc);
                    }
                    else if (t < 626142240000000000)
                    {
                        return new DateTime(626142240000000000, DateTimeKind.Utc);
                    }
                    else if (t < 626347872000000000)
                    {
                        return new DateTime(626347872000000000, DateTimeKind.Utc);
                    }
                    else if (t < 626468832000000000)
                    {
                        return new DateTime(626468832000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(626656320000000000, DateTimeKind.Utc);
                    }
                }
                else if (t < 628240896000000000)
                {
                    // Group from 626656320000000000 to 628240896000000000.
                    if (t < 626783328000000000)
                    {
                        return new DateTime(626783328000000000, DateTimeKind.Utc);
                    }
                    else if (t < 626970816000000000)
                    {
                        return new DateTime(626970816000000000, DateTimeKind.Utc);
                    }
                    else if (t < 627103872000000000)
                    {
                        return new DateTime(627103872000000000, DateTimeKind.Utc);
                    }
                    else if (t < 627297408000000000)
                    {
                        return new DateTime(627297408000000000, DateTimeKind.Utc);
                    }
                    else if (t < 627418368000000000)
                    {
                        return new DateTime(627418368000000000, DateTimeKind.Utc);
                    }
                    else if (t < 627611904000000000)
                    {
                        return new DateTime(627611904000000000, DateTimeKind.Utc);
                    }
                    else if (t < 627732864000000000)
                    {
                        return new DateTime(627732864000000000, DateTimeKind.Utc);
                    }
                    else if (t < 627926400000000000)
                    {
                        return new DateTime(627926400000000000, DateTimeKind.Utc);
                    }
                    else if (t < 628035264000000000)
                    {
                        return new DateTime(628035264000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(628240896000000000, DateTimeKind.Utc);
                    }
                }
                else if (t < 629819424000000000)
                {
                    // Group from 628240896000000000 to 629819424000000000.
                    if (t < 628349760000000000)
                    {
                        return new DateTime(628349760000000000, DateTimeKind.Utc);
                    }
                    else if (t < 628555392000000000)
                    {
                        return new DateTime(628555392000000000, DateTimeKind.Utc);
                    }
                    else if (t < 628670304000000000)
                    {
                        return new DateTime(628670304000000000, DateTimeKind.Utc);
                    }
                    else if (t < 628875936000000000)
                    {
                        return new DateTime(628875936000000000, DateTimeKind.Utc);
                    }
                    else if (t < 628984800000000000)
                    {
                        return new DateTime(628984800000000000, DateTimeKind.Utc);
                    }
                    else if (t < 629190432000000000)
                    {
                        return new DateTime(629190432000000000, DateTimeKind.Utc);
                    }
                    else if (t < 629317440000000000)
                    {
                        return new DateTime(629317440000000000, DateTimeKind.Utc);
                    }
                    else if (t < 629504928000000000)
                    {
                        return new DateTime(629504928000000000, DateTimeKind.Utc);
                    }
                    else if (t < 629637984000000000)
                    {
                        return new DateTime(629637984000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(629819424000000000, DateTimeKind.Utc);
                    }
                }
                else if (t < 631397952000000000)
                {
                    // Group from 629819424000000000 to 631397952000000000.
                    if (t < 629952480000000000)
                    {
                        return new DateTime(629952480000000000, DateTimeKind.Utc);
                    }
                    else if (t < 630133920000000000)
                    {
                        return new DateTime(630133920000000000, DateTimeKind.Utc);
                    }
                    else if (t < 630266976000000000)
                    {
                        return new DateTime(630266976000000000, DateTimeKind.Utc);
                    }
                    else if (t < 630448416000000000)
                    {
                        return new DateTime(630448416000000000, DateTimeKind.Utc);
                    }
                    else if (t < 630581472000000000)
                    {
                        return new DateTime(630581472000000000, DateTimeKind.Utc);
                    }
                    else if (t < 630768960000000000)
                    {
                        return new DateTime(630768960000000000, DateTimeKind.Utc);
                    }
                    else if (t < 630895968000000000)
                    {
                        return new DateTime(630895968000000000, DateTimeKind.Utc);
                    }
                    else if (t < 631029024000000000)
                    {
                        return new DateTime(631029024000000000, DateTimeKind.Utc);
                    }
                    else if (t < 631210464000000000)
                    {
                        return new DateTime(631210464000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(631397952000000000, DateTimeKind.Utc);
                    }
                }
                else if (t < 632976480000000000)
                {
                    // Group from 631397952000000000 to 632976480000000000.
                    if (t < 631531008000000000)
                    {
                        return new DateTime(631531008000000000, DateTimeKind.Utc);
                    }
                    else if (t < 631712448000000000)
                    {
                        return new DateTime(631712448000000000, DateTimeKind.Utc);
                    }
                    else if (t < 631845504000000000)
                    {
                        return new DateTime(631845504000000000, DateTimeKind.Utc);
                    }
                    else if (t < 632026944000000000)
                    {
                        return new DateTime(632026944000000000, DateTimeKind.Utc);
                    }
                    else if (t < 632160000000000000)
                    {
                        // Returns 632160000000000000, the instant of UTC threshold 5151312000.
                        return new DateTime(632160000000000000, DateTimeKind.Utc);
                    }
                    else if (t < 632347488000000000)
                    {
                        return new DateTime(632347488000000000, DateTimeKind.Utc);
                    }
                    else if (t < 632474496000000000)
                    {
                        return new DateTime(632474496000000000, DateTimeKind.Utc);
                    }
                    else if (t < 632661984000000000)
                    {
                        return new DateTime(632661984000000000, DateTimeKind.Utc);
                    }
                    else if (t < 632795040000000000)
                    {
                        return new DateTime(632795040000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(632976480000000000, DateTimeKind.Utc);
                    }
                }
                else if (t < 634530816000000000)
                {
                    // Group from 632976480000000000 to 634530816000000000.
                    if (t < 633103488000000000)
                    {
                        return new DateTime(633103488000000000, DateTimeKind.Utc);
                    }
                    else if (t < 633290976000000000)
                    {
                        return new DateTime(633290976000000000, DateTimeKind.Utc);
                    }
                    else if (t < 633430080000000000)
                    {
                        return new DateTime(633430080000000000, DateTimeKind.Utc);
                    }
                    else if (t < 633587328000000000)
                    {
                        return new DateTime(633587328000000000, DateTimeKind.Utc);
                    }
                    else if (t < 633744576000000000)
                    {
                        return new DateTime(633744576000000000, DateTimeKind.Utc);
                    }
                    else if (t < 633901824000000000)
                    {
                        return new DateTime(633901824000000000, DateTimeKind.Utc);
                    }
                    else if (t < 634059072000000000)
                    {
                        return new DateTime(634059072000000000, DateTimeKind.Utc);
                    }
                    else if (t < 634216320000000000)
                    {
                        return new DateTime(634216320000000000, DateTimeKind.Utc);
                    }
                    else if (t < 634373568000000000)
                    {
                        return new DateTime(634373568000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(634530816000000000, DateTimeKind.Utc);
                    }
                }
                else if (t < 634688064000000000)
                {
                    // Flat run up to the outer split; each value returned here is
                    // 157,248,000,000,000 ticks after the previous one, except 634851360000000000,
                    // which is 163,296,000,000,000 ticks later.
                    return new DateTime(634688064000000000, DateTimeKind.Utc);
                }
                else if (t < 634851360000000000)
                {
                    return new DateTime(634851360000000000, DateTimeKind.Utc);
                }
                else if (t < 635008608000000000)
                {
                    return new DateTime(635008608000000000, DateTimeKind.Utc);
                }
                else if (t < 635165856000000000)
                {
                    return new DateTime(635165856000000000, DateTimeKind.Utc);
                }
                else if (t < 635323104000000000)
                {
                    return new DateTime(635323104000000000, DateTimeKind.Utc);
                }
                else if (t < 635480352000000000)
                {
                    return new DateTime(635480352000000000, DateTimeKind.Utc);
                }
                else if (t < 635637600000000000)
                {
                    return new DateTime(635637600000000000, DateTimeKind.Utc);
                }
                else if (t < 635794848000000000)
                {
                    return new DateTime(635794848000000000, DateTimeKind.Utc);
                }
                else if (t < 635952096000000000)
                {
                    return new DateTime(635952096000000000, DateTimeKind.Utc);
                }
                else
                {
                    // For t from 635952096000000000 up to the outer split, the answer is the split
                    // value itself.
                    return new DateTime(636109344000000000, DateTimeKind.Utc);
                }
            }
            else if (t < 637687872000000000)
            {
                // Group from 636109344000000000 to 637687872000000000.
                if (t < 636266592000000000)
                {
                    return new DateTime(636266592000000000, DateTimeKind.Utc);
                }
                else if (t < 636423840000000000)
                {
                    return new DateTime(636423840000000000, DateTimeKind.Utc);
                }
                else if (t < 636581088000000000)
                {
                    return new DateTime(636581088000000000, DateTimeKind.Utc);
                }
                else if (t < 636744384000000000)
                {
                    return new DateTime(636744384000000000, DateTimeKind.Utc);
                }
                else if (t < 636901632000000000)
                {
                    return new DateTime(636901632000000000, DateTimeKind.Utc);
                }
                else if (t < 637058880000000000)
                {
                    return new DateTime(637058880000000000, DateTimeKind.Utc);
                }
                else if (t < 637216128000000000)
                {
                    return new DateTime(637216128000000000, DateTimeKind.Utc);
                }
                else if (t < 637373376000000000)
                {
                    return new DateTime(637373376000000000, DateTimeKind.Utc);
                }
                else if (t < 637530624000000000)
                {
                    return new DateTime(637530624000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(637687872000000000, DateTimeKind.Utc);
                }
            }
            else if (t < 639266400000000000)
            {
                // Group from 637687872000000000 to 639266400000000000.
                if (t < 637845120000000000)
                {
                    return new DateTime(637845120000000000, DateTimeKind.Utc);
                }
                else if (t < 638002368000000000)
                {
                    return new DateTime(638002368000000000, DateTimeKind.Utc);
                }
                else if (t < 638159616000000000)
                {
                    return new DateTime(638159616000000000, DateTimeKind.Utc);
                }
                else if (t < 638316864000000000)
                {
                    return new DateTime(638316864000000000, DateTimeKind.Utc);
                }
                else if (t < 638480160000000000)
                {
                    return new DateTime(638480160000000000, DateTimeKind.Utc);
                }
                else if (t < 638637408000000000)
                {
                    return new DateTime(638637408000000000, DateTimeKind.Utc);
                }
                else if (t < 638794656000000000)
                {
                    return new DateTime(638794656000000000, DateTimeKind.Utc);
                }
                else if (t < 638951904000000000)
                {
                    return new DateTime(638951904000000000, DateTimeKind.Utc);
                }
                else if (t < 639109152000000000)
                {
                    return new DateTime(639109152000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(639266400000000000, DateTimeKind.Utc);
                }
            }
            else if (t < 640844928000000000)
            {
                // Group from 639266400000000000 to 640844928000000000.
                if (t < 639423648000000000)
                {
                    return new DateTime(639423648000000000, DateTimeKind.Utc);
                }
                else if (t < 639580896000000000)
                {
                    return new DateTime(639580896000000000, DateTimeKind.Utc);
                }
                else if (t < 639738144000000000)
                {
                    return new DateTime(639738144000000000, DateTimeKind.Utc);
                }
                else if (t < 639895392000000000)
                {
                    return new DateTime(639895392000000000, DateTimeKind.Utc);
                }
                else if (t < 640052640000000000)
                {
                    return new DateTime(640052640000000000, DateTimeKind.Utc);
                }
                else if (t < 640215936000000000)
                {
                    return new DateTime(640215936000000000, DateTimeKind.Utc);
                }
                else if (t < 640373184000000000)
                {
                    return new DateTime(640373184000000000, DateTimeKind.Utc);
                }
                else if (t < 640530432000000000)
                {
                    return new DateTime(640530432000000000, DateTimeKind.Utc);
                }
                else if (t < 640687680000000000)
                {
                    return new DateTime(640687680000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(640844928000000000, DateTimeKind.Utc);
                }
            }
            else if (t < 642423456000000000)
            {
                // Group from 640844928000000000 to 642423456000000000.
                if (t < 641002176000000000)
                {
                    return new DateTime(641002176000000000, DateTimeKind.Utc);
                }
                else if (t < 641159424000000000)
                {
                    return new DateTime(641159424000000000, DateTimeKind.Utc);
                }
                else if (t < 641316672000000000)
                {
                    return new DateTime(641316672000000000, DateTimeKind.Utc);
                }
                else if (t < 641473920000000000)
                {
                    return new DateTime(641473920000000000, DateTimeKind.Utc);
                }
                else if (t < 641631168000000000)
                {
                    return new DateTime(641631168000000000, DateTimeKind.Utc);
                }
                else if (t < 641788416000000000)
                {
                    return new DateTime(641788416000000000, DateTimeKind.Utc);
                }
                else if (t < 641945664000000000)
                {
                    return new DateTime(641945664000000000, DateTimeKind.Utc);
                }
                else if (t < 642108960000000000)
                {
                    return new DateTime(642108960000000000, DateTimeKind.Utc);
                }
                else if (t < 642266208000000000)
                {
                    return new DateTime(642266208000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(642423456000000000, DateTimeKind.Utc);
                }
            }
            else if (t < 642580704000000000)
            {
                // Tail: bounds repeat UtcToLocal's last ones.
                return new DateTime(642580704000000000, DateTimeKind.Utc);
            }
            else if (t < 642737952000000000)
            {
                return new DateTime(642737952000000000, DateTimeKind.Utc);
            }
            else
            {
                // Reached for t at or after 642737952000000000. The value is the last UTC
                // threshold turned back into ticks: (6,216,786,000 + 58,064,688,000) × 10,000,000
                // = 642814740000000000. UtcToLocal has no bound at this instant.
                return new DateTime(642814740000000000, DateTimeKind.Utc);
            }
        }

        #endregion Members

        #region ITimeZonesThresholdInfoProvider Members

        /// <summary>
        /// One lock object per cached value, so building one list never waits on a thread that is
        /// building another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Null until GetUtcThresholds first runs; after that it holds the same ReadOnlyCollection
        /// for the life of the instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Null until GetLocalThresholds first runs; it is filled the same way as the UTC cache,
        /// under its own lock.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Builds the UTC list on first call and returns the cached copy afterwards. Each entry
        /// pairs a threshold value with the offset in effect up to that value, which is the same
        /// offset UtcToLocal applies just below the matching tick bound.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Fast path: once the list has been stored, callers return it without taking the lock.
            if (_utcThresholds == null)
            {
                // Serialises the first build, so concurrent first callers queue here.
                lock (_lockUtcObj)
                {
                    // Checked again under the lock, so a thread that waited while another stored
                    // the list returns that list instead of building a second one.
                    if (_utcThresholds == null)
                    {
                        // InitializeUtcThresholds is static and creates a fresh list on every
                        // call, so the result depends only on the literals it contains.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // Every call after the first returns this same object.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC table in ascending order. Each block creates a new offset list, adds one
        /// offset in seconds, wraps it with its threshold and appends it. Because a new List is
        /// created for every block, no two thresholds are handed the same list instance. Offsets
        /// are seconds: 36000 and 39600 are the 36,000,000 and 39,600,000 ms that UtcToLocal adds.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsetList = new List<ITimeZoneOffset>();
            ITimeZoneThreshold thresholdItem;

            // 34792 s is the same 34,792,000 ms that UtcToLocal adds before its first bound.
            offsetList.Add(new TimeZoneOffset(34792, "LMT"));
            // 1706797208 + 58,064,688,000 = 59,771,485,208 s, which is tick 597714852080000000,
            // UtcToLocal's first bound. This entry therefore covers everything before that bound.
            thresholdItem = new TimeZoneThreshold(1706797208, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 36000 s up to 2398341600, which is tick 604630296000000000. The gap from the
            // previous threshold, 691,544,392 s, equals the gap between the two tick bounds
            // divided by 10,000,000.
            thresholdItem = new TimeZoneThreshold(2398341600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 39600 s up to 2405516400 (tick 604702044000000000), 7,174,800 s after the previous
            // threshold.
            thresholdItem = new TimeZoneThreshold(2405516400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 2405516400 + 781,750,800 = 3187267200; the same width as UtcToLocal's 10 h range
            // ending at 612519552000000000.
            thresholdItem = new TimeZoneThreshold(3187267200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 7,513,200 s after the previous threshold.
            thresholdItem = new TimeZoneThreshold(3194780400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 15,728,400 s after the previous threshold.
            thresholdItem = new TimeZoneThreshold(3210508800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 15,721,200 s after the previous threshold.
            thresholdItem = new TimeZoneThreshold(3226230000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 16,333,200 s after the previous threshold.
            thresholdItem = new TimeZoneThreshold(3242563200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 15,116,400 s after the previous threshold; this is tick 613223676000000000.
            thresholdItem = new TimeZoneThreshold(3257679600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 844,729,200 s after the previous threshold. The next entry carries the same 36000
            // offset, so these two entries together describe one 10 h stretch.
            thresholdItem = new TimeZoneThreshold(4102408800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // Same offset as the previous entry; 4102408800 matches UtcToLocal's split at
            // 621670968000000000, which GetNextDSTChange does not report. This entry adds
            // 4128595200 - 4102408800 = 26,186,400 s.
            thresholdItem = new TimeZoneThreshold(4128595200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 10,281,600 s after the previous threshold.
            thresholdItem = new TimeZoneThreshold(4138876800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 21,168,000 s after the previous threshold.
            thresholdItem = new TimeZoneThreshold(4160044800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 10,886,400 s after the previous threshold, which together with the 20,563,200 s
            // entries that follow makes up the 364-day cycles.
            thresholdItem = new TimeZoneThreshold(4170931200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 20,563,200 s after the previous threshold.
            thresholdItem = new TimeZoneThreshold(4191494400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4202380800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4222944000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4233830400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4254393600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4265884800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4286448000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4297334400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4317897600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4328784000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4349347200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4360233600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4380796800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4391683200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4412246400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4423132800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4443696000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4455187200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4475750400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4486636800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4507200000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4518086400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4538649600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4549536000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4570099200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 12,096,000 s after 4570099200; this is tick 626468832000000000, the bound between
            // UtcToLocal's fourth and fifth groups.
            thresholdItem = new TimeZoneThreshold(4582195200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 18,748,800 s after the previous threshold, the start of the shifted widths.
            thresholdItem = new TimeZoneThreshold(4600944000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4613644800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4632393600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 4645699200 - 4632393600 = 13,305,600 s at 11 h.
            thresholdItem = new TimeZoneThreshold(4645699200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4665052800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4677148800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4696502400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4708598400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4727952000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4738838400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4759401600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4770288000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4790851200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4802342400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4822905600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4833792000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4854355200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 12,700,800 s after the previous threshold.
            thresholdItem = new TimeZoneThreshold(4867056000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4885804800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4899110400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 18,144,000 s after the previous threshold.
            thresholdItem = new TimeZoneThreshold(4917254400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4930560000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4948704000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4962009600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4980153600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4993459200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5012208000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5024908800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // Only 13,305,600 s at 10 h (5038214400 - 5024908800), matching tick
            // 631029024000000000.
            thresholdItem = new TimeZoneThreshold(5038214400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 18,144,000 s at 11 h, the longest 11 h entry, matching UtcToLocal's longest 11 h
            // range.
            thresholdItem = new TimeZoneThreshold(5056358400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5075107200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5088412800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5106556800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5119862400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5138006400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 5151312000 is tick 632160000000000000.
            thresholdItem = new TimeZoneThreshold(5151312000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5170060800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5182761600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5201510400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5214816000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5232960000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5245660800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5264409600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 13,910,400 s after 5264409600; this is tick 633430080000000000, where the 182-day
            // widths begin.
            thresholdItem = new TimeZoneThreshold(5278320000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 15,724,800 s (182 days) after the previous threshold, the width most later entries
            // share.
            thresholdItem = new TimeZoneThreshold(5294044800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5309769600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5325494400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5341219200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5356944000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5372668800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5388393600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5404118400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 16,329,600 s (189 days) after 5404118400, matching UtcToLocal's range ending at
            // 634851360000000000.
            thresholdItem = new TimeZoneThreshold(5420448000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5436172800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5451897600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5467622400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5483347200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5499072000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5514796800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5530521600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5546246400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5561971200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5577696000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5593420800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5609750400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5625475200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5641200000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5656924800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5672649600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5688374400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5704099200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5719824000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5735548800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5751273600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5766998400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5783328000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5799052800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5814777600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5830502400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5846227200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5861952000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5877676800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5893401600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5909126400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5924851200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5940576000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5956905600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5972630400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5988355200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6004080000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6019804800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6035529600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6051254400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6066979200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6082704000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6098428800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6114153600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6129878400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6146208000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6161932800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6177657600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6193382400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6209107200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 6216786000 - 6209107200 = 7,678,800 s. This last entry's instant is the final value
            // GetNextDSTChange can return.
            thresholdItem = new TimeZoneThreshold(6216786000, offsetList);
            thresholds.Add(thresholdItem);

            // ReadOnlyCollection wraps the list rather than copying it. No other reference to the
            // list leaves this method, so callers cannot change the published table.
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Local counterpart of GetUtcThresholds, with the same double-checked caching under a
        /// separate lock.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                    {
                        // Built by a static method, so it is unaffected by the UTC list or by
                        // ThresholdInfo.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }

        /// <summary>
        /// Builds the wall-clock table. Each single-offset entry ends at its UTC threshold plus the
        /// offset in effect after the change. When the offset falls from 11 h to 10 h, an extra
        /// entry with both offsets, 39600 first, covers the repeated hour between the UTC threshold
        /// plus 10 h and plus 11 h. When it rises, no extra entry appears, so the skipped hour
        /// stays inside the 10 h entry.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsetList = new List<ITimeZoneOffset>();
            ITimeZoneThreshold thresholdItem;

            // Wall times up to the first threshold carry the 34792-second offset.
            offsetList.Add(new TimeZoneOffset(34792, "LMT"));
            // 1706833208 = 1706797208 + 36000: the UTC threshold plus the 10 h that follows it.
            // This matches LocalToUtc's first bound, 597715212080000000.
            thresholdItem = new TimeZoneThreshold(1706833208, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 2398381200 = 2398341600 + 39600. The wall times from 2398377600 to 2398381200, which
            // the clock jumps over, stay under 36000.
            thresholdItem = new TimeZoneThreshold(2398381200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 2405552400 = 2405516400 + 36000; the single 11 h entry ends where the repeated hour
            // begins.
            thresholdItem = new TimeZoneThreshold(2405552400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            // The repeated hour from 2405552400 to 2405556000 holds two offsets, 39600 first.
            // LocalToUtc also picks 11 h for these times, between its bounds 604702404000000000
            // and 604702440000000000.
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 2405556000 = 2405516400 + 39600, 3,600 s after the previous entry.
            thresholdItem = new TimeZoneThreshold(2405556000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 3187306800 = 3187267200 + 39600, the threshold shifted by the 11 h that starts
            // there.
            thresholdItem = new TimeZoneThreshold(3187306800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 3194816400 = 3194780400 + 36000.
            thresholdItem = new TimeZoneThreshold(3194816400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 3194820000 = 3194780400 + 39600, closing the repeated hour.
            thresholdItem = new TimeZoneThreshold(3194820000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(3210548400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(3226266000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 3226269600 = 3226230000 + 39600.
            thresholdItem = new TimeZoneThreshold(3226269600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(3242602800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(3257715600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 3257719200 = 3257679600 + 39600; it is followed by the long 10 h stretch.
            thresholdItem = new TimeZoneThreshold(3257719200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 4102444800 = 4102408800 + 36000. The offset is the same on both sides, so this split
            // adds no repeated hour.
            thresholdItem = new TimeZoneThreshold(4102444800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 4128634800 = 4128595200 + 39600. The entry spans 26,190,000 s, which is 3,600 s more
            // than the matching UTC entry, because it ends with the later offset.
            thresholdItem = new TimeZoneThreshold(4128634800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 4138912800 = 4138876800 + 36000.
            thresholdItem = new TimeZoneThreshold(4138912800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 4138916400 = 4138876800 + 39600.
            thresholdItem = new TimeZoneThreshold(4138916400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4160084400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4170967200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4170970800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4191534000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4202416800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4202420400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4222983600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4233866400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4233870000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4254433200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4265920800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4265924400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4286487600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4297370400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4297374000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4317937200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4328820000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4328823600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4349386800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4360269600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4360273200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4380836400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4391719200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4391722800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4412286000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4423168800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4423172400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4443735600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4455223200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4455226800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4475790000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4486672800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4486676400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4507239600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4518122400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4518126000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4538689200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4549572000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4549575600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4570138800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 4582231200 = 4582195200 + 36000, where the fourth group of UtcToLocal ends.
            thresholdItem = new TimeZoneThreshold(4582231200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 4582234800 = 4582195200 + 39600.
            thresholdItem = new TimeZoneThreshold(4582234800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4600983600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4613680800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4613684400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4632433200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4645735200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4645738800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4665092400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4677184800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4677188400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4696542000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4708634400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4708638000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4727991600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4738874400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4738878000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4759441200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4770324000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4770327600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4790890800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4802378400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4802382000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4822945200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4833828000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4833831600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4854394800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4867092000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4867095600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4885844400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4899146400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4899150000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4917294000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4930596000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4930599600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4948743600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4962045600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4962049200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4980193200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(4993495200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(4993498800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5012247600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5024944800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5024948400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 5038254000 = 5038214400 + 39600, the end of the short 10 h entry.
            thresholdItem = new TimeZoneThreshold(5038254000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5056394400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5056398000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5075146800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5088448800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5088452400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5106596400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5119898400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5119902000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5138046000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 5151348000 = 5151312000 + 36000.
            thresholdItem = new TimeZoneThreshold(5151348000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 5151351600 = 5151312000 + 39600.
            thresholdItem = new TimeZoneThreshold(5151351600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5170100400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5182797600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5182801200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5201550000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5214852000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5214855600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5232999600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5245696800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5245700400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5264449200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5278356000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5278359600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5294084400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5309805600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5309809200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5325534000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5341255200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5341258800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5356983600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5372704800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5372708400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5388433200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5404154400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5404158000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 5420487600 = 5420448000 + 39600, the end of the 189-day 10 h entry.
            thresholdItem = new TimeZoneThreshold(5420487600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5436208800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5436212400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5451937200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5467658400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5467662000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5483386800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5499108000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5499111600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5514836400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5530557600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5530561200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5546286000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5562007200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5562010800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5577735600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5593456800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5593460400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5609790000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5625511200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5625514800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5641239600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5656960800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5656964400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5672689200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5688410400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5688414000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5704138800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5719860000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5719863600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5735588400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5751309600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5751313200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5767038000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5783364000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5783367600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5799092400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5814813600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5814817200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5830542000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5846263200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5846266800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5861991600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5877712800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5877716400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5893441200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5909162400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5909166000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5924890800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5940612000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5940615600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5956945200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(5972666400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5972670000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(5988394800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6004116000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6004119600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6019844400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6035565600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6035569200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6051294000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6067015200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6067018800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6082743600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6098464800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6098468400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6114193200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6129914400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6129918000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6146247600, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6161968800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6161972400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6177697200, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            thresholdItem = new TimeZoneThreshold(6193418400, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            thresholdItem = new TimeZoneThreshold(6193422000, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "AEST-10"));
            // 6209146800 = 6209107200 + 39600.
            thresholdItem = new TimeZoneThreshold(6209146800, offsetList);
            thresholds.Add(thresholdItem);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(39600, "AEDT-11"));
            // 6216825600 = 6216786000 + 39600, the last UTC threshold shifted by the 11 h of the
            // final entry.
            thresholdItem = new TimeZoneThreshold(6216825600, offsetList);
            thresholds.Add(thresholdItem);

            // Wraps the local list in the same way as the UTC one, leaving no mutable reference
            // outside.
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Cache for ThresholdInfo; null until the getter first runs.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Built on first read, using the same double-checked pattern as the two lists but guarded
        /// by _lockInfoObj.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Fast path without locking once the object exists.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Checked again under the lock, so a thread that waited finds the stored
                        // object instead of creating another.
                        if (_infoObj == null)
                        {
                            // The constructor receives this provider itself, not either list.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }

        #endregion ITimeZonesThresholdInfoProvider Members
    }
}
