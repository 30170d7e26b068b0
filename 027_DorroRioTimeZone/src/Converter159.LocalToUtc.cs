/*
 * Converts a wall-clock DateTime to UTC. It finds which band of a fixed, ascending list of tick
 * thresholds the input's tick count falls into and subtracts that band's offset: 3484 seconds
 * below the first threshold, and after that either one hour (36000000000 ticks) or two hours
 * (72000000000 ticks). The tests are nested if/else chains that first pick a coarse range and then
 * walk that range in order, so each branch's lower bound is only what the enclosing failed tests
 * have already excluded. Nothing is stored between calls; the result depends only on the input's
 * Ticks and always carries DateTimeKind.Utc. Because the offset changes at each threshold, the
 * mapping is not one-to-one: where the offset grows, two local hours give the same UTC hour, and
 * where it shrinks, a span of UTC values is never returned.
 */
using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter159 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Methods

        /// <summary>
        /// Explicit interface implementation, so it can be called only through an ITimeConverter
        /// reference, not through a Converter159 variable. Every input gives a valid result. The
        /// lowest band clamps at zero. Every other band starts at or above 597321217160000000
        /// ticks, so subtracting at most 72000000000 stays positive. Subtracting from any tick
        /// count up to DateTime.MaxValue cannot exceed the upper limit. So the DateTime constructor
        /// never receives an out-of-range tick count.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Only the tick count is read and the input's Kind is ignored, so a value already
            // marked Utc or Unspecified is shifted exactly as if it were local wall-clock time.
            // Passing a returned value back in subtracts the offset a second time.
            long ticks = local.Ticks;
            // Outermost split. Every comparison in the method uses strict less-than, so a tick
            // count equal to a threshold falls into the later band: 626638536000000000 itself
            // skips this branch and is handled by the next one. Thresholds must stay ascending
            // along every chain. A band's lower bound is never tested directly; it exists only
            // because the earlier checks failed, so a threshold moved out of order would silently
            // widen or empty its neighbours.
            if (ticks < 626638536000000000L)
            {
                // First range: all values below 605186244000000000. It holds the 3484-second band
                // and the earliest one-hour and two-hour bands. Its final else runs up to
                // 605186244000000000, the same value at which the next range starts.
                if (ticks < 605186244000000000L)
                {
                    // Everything before this first threshold is converted with the 58 min 4 s
                    // offset rather than a whole-hour one. A result below zero ticks is clamped to
                    // DateTime.MinValue.
                    if (ticks < 597321217160000000L)
                    {
                        // 34840000000 ticks is 3484 seconds. Worked case: an input of 20000000000
                        // ticks gives 20000000000 - 34840000000 = -14840000000, which Math.Max
                        // turns into 0. So every input below 34840000000 ticks returns the same
                        // UTC value, tick 0.
                        return new DateTime(Math.Max(ticks - 34840000000L, 0L), DateTimeKind.Utc);
                    }
                    else if (ticks < 604447524000000000L)
                    {
                        // At 597321217160000000 the offset grows from 3484 to 3600 seconds, so
                        // results step back by 116 seconds. The local tick just below the
                        // threshold gives 597321182319999999, while the threshold itself gives
                        // 597321181160000000. Local times in the 116 seconds on either side of the
                        // threshold therefore map onto the same UTC span.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 604551168000000000L)
                    {
                        // Switch from one hour to two at 604447524000000000. Local
                        // 604447488000000000, one hour earlier, still uses one hour and gives
                        // 604447452000000000. The threshold itself uses two hours and gives the
                        // same 604447452000000000. Every UTC instant from 604447452000000000 up to
                        // 604447488000000000 is returned for two local inputs one hour apart.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 604551204000000000L)
                    {
                        // This band is exactly 36000000000 ticks wide and uses the same two-hour
                        // offset as the band before it, so splitting at 604551168000000000 changes
                        // no result. Together the two bands keep the two-hour offset up to
                        // 604551204000000000, where the next band drops to one hour.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 604708452000000000L)
                    {
                        // Drop from two hours to one at 604551204000000000. The local tick just
                        // below it gives 604551131999999999 and the threshold gives
                        // 604551168000000000. So no input produces a UTC value from
                        // 604551132000000000 up to 604551168000000000.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 604865664000000000L)
                    {
                        // Same overlap as the earlier switch to two hours: local
                        // 604708416000000000 (one-hour band) and local 604708452000000000 (this
                        // band) both give 604708380000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 604865700000000000L)
                    {
                        // Another band one hour wide, from 604865664000000000 to
                        // 604865700000000000, with the same offset as the band below it. The
                        // two-hour offset therefore holds through the whole hour before the next
                        // one-hour band.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605004804000000000L)
                    {
                        // One-hour offset from 604865700000000000 up to 605004804000000000.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Two-hour band running up to this range's upper threshold,
                        // 605186244000000000. The next range opens directly with a one-hour band,
                        // with no one-hour-wide two-hour band in between. Results therefore jump
                        // from 605186171999999999, for the tick just below, to 605186208000000000
                        // at the threshold.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 612910476000000000L)
                {
                    // Second range, 605186244000000000 up to 612910476000000000; its lower bound
                    // comes only from the failed test on 605186244000000000. Its bands alternate
                    // between one hour and two hours, and each two-hour stretch here ends with a
                    // band one hour wide that keeps the same offset.
                    if (ticks < 605313252000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605500704000000000L)
                    {
                        // Two-hour band ending at 605500704000000000. The one-hour-wide band after
                        // it keeps the same offset, so the change back to one hour takes effect at
                        // 605500740000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605500740000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605645892000000000L)
                    {
                        // One-hour band, 605500740000000000 to 605645892000000000.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605803104000000000L)
                    {
                        // Two hours again from 605645892000000000. The one-hour-wide band that
                        // follows extends this offset to 605803140000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 605803140000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612031716000000000L)
                    {
                        // A single one-hour band covers 605803140000000000 to 612031716000000000
                        // with no two-hour band inside it, so every input in that span is shifted
                        // by exactly 36000000000 ticks.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612783432000000000L)
                    {
                        // Two-hour offset from 612031716000000000; with the one-hour-wide band
                        // after it, it lasts until 612783468000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612783468000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Last band of this range, one hour, up to 612910476000000000. The next
                        // range opens with two hours, so the offset changes exactly on the range
                        // boundary; moving that boundary would move the switch too.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 614022408000000000L)
                {
                    // Third range, 612910476000000000 to 614022408000000000. It opens with a
                    // two-hour band that starts at its lower bound.
                    if (ticks < 613073736000000000L)
                    {
                        // Worked switch at the range boundary: local 612910440000000000 (previous
                        // range, one hour) and local 612910476000000000 (this band, two hours)
                        // both give 612910404000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613073772000000000L)
                    {
                        // One-hour-wide band, 613073736000000000 to 613073772000000000, with the
                        // same two-hour offset as the band before it.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613231020000000000L)
                    {
                        // One hour from 613073772000000000. Results jump from 613073699999999999,
                        // for the tick just below the threshold, to 613073736000000000 at it.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613388232000000000L)
                    {
                        // Two hours from 613231020000000000. With the one-hour-wide band after it,
                        // this lasts until 613388268000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613388268000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613545516000000000L)
                    {
                        // One-hour band, 613388268000000000 to 613545516000000000.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613688832000000000L)
                    {
                        // Two hours from 613545516000000000 through the one-hour-wide band that
                        // ends at 613688868000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613688868000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613847052000000000L)
                    {
                        // One-hour band, 613688868000000000 to 613847052000000000.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Final two-hour band of this range, from 613847052000000000. It does not
                        // end the two-hour stretch: the next range's first band keeps two hours
                        // for one more hour, to 614022444000000000, so the stretch crosses the
                        // range boundary.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 620324352000000000L)
                {
                    // Fourth range, 614022408000000000 to 620324352000000000.
                    if (ticks < 614022444000000000L)
                    {
                        // One-hour-wide continuation of the preceding two-hour band; only this
                        // part of that stretch lies inside this range.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 614161476000000000L)
                    {
                        // Back to one hour at 614022444000000000, until 614161476000000000.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 614336832000000000L)
                    {
                        // Two hours from 614161476000000000, held through the one-hour-wide band
                        // up to 614336868000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 614336868000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 614463948000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 614651400000000000L)
                    {
                        // Two hours from 614463948000000000 through the one-hour-wide band ending
                        // at 614651436000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 614651436000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620215524000000000L)
                    {
                        // One-hour band from 614651436000000000 to 620215524000000000, a long
                        // stretch with no two-hour band inside it.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Two-hour band ending at 620324352000000000, the range boundary, where
                        // the next range drops straight to one hour. Local 620324351999999999
                        // gives 620324279999999999, and local 620324352000000000 gives
                        // 620324316000000000. So no input produces a UTC value from
                        // 620324280000000000 up to 620324316000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 621485604000000000L)
                {
                    // Fifth range, 620324352000000000 to 621485604000000000. It opens at one hour.
                    if (ticks < 620536068000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620638812000000000L)
                    {
                        // Two hours from 620536068000000000. With the one-hour-wide band after it,
                        // this holds until 620638848000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620638848000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620850564000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620953308000000000L)
                    {
                        // Two hours from 620850564000000000, through the one-hour-wide band that
                        // ends at 620953344000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 620953344000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621171108000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621273852000000000L)
                    {
                        // Two hours from 621171108000000000, through the one-hour-wide band that
                        // ends at 621273888000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621273888000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Closing one-hour band, up to 621485604000000000. The next range switches
                        // to two hours exactly at that boundary.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 622537056000000000L)
                {
                    // Sixth range, 621485604000000000 to 622537056000000000. It opens with a
                    // two-hour band.
                    if (ticks < 621588348000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621588384000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621794052000000000L)
                    {
                        // One-hour band, 621588384000000000 to 621794052000000000.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621902880000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621902916000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622114596000000000L)
                    {
                        // One-hour band, 621902916000000000 to 622114596000000000.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622223388000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622223424000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622379844000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Two-hour band up to the range boundary 622537056000000000. The first
                        // band of the next range continues it for one more hour.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 623475432000000000L)
                {
                    // Seventh range, 622537056000000000 to 623475432000000000.
                    if (ticks < 622537092000000000L)
                    {
                        // One-hour-wide tail of the previous range's two-hour stretch, ending at
                        // 622537092000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622713348000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622841184000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622841220000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623027916000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623160900000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623160936000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623342412000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Two-hour band ending directly at 623475432000000000. The next range's
                        // first band is one hour, which leaves the same kind of unreturned
                        // one-hour UTC span as at 620324352000000000.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 624589164000000000L)
                {
                    // Eighth range, 623475432000000000 to 624589164000000000. It opens with one
                    // hour.
                    if (ticks < 623656908000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623789892000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623789928000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623971404000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624104388000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624104424000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624285900000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624418884000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624418920000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // One-hour band up to 624589164000000000; two hours follow in the next
                        // range.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 625531788000000000L)
                {
                    // Ninth range, 624589164000000000 to 625531788000000000. It opens with two
                    // hours.
                    if (ticks < 624739428000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624739464000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624827520000000000L)
                    {
                        // One-hour offset from 624739464000000000 to 624827520000000000.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624902796000000000L)
                    {
                        // Same one-hour offset as the band before it, so the test on
                        // 624827520000000000 changes no result; one hour applies all the way from
                        // 624739464000000000 to 624902796000000000.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625060008000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625060044000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625217292000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625374504000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625374540000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Closing one-hour band of this range, up to 625531788000000000.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 625689000000000000L)
                {
                    // Past the range tests, the rest of the first outer branch, 625531788000000000
                    // up to 626638536000000000, is a flat chain with no further grouping. This
                    // two-hour band starts exactly at the previous range's upper bound.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625689036000000000L)
                {
                    // One-hour-wide band keeping two hours until 625689036000000000.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625846284000000000L)
                {
                    // One-hour band, 625689036000000000 to 625846284000000000.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626009544000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626009580000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626166828000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626324040000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626324076000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626481324000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Two hours from 626481324000000000. The outermost test sends values from
                    // 626638536000000000 onward to the next branch, whose first band keeps two
                    // hours for one more hour.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 637077420000000000L)
            {
                // Second outer branch, 626638536000000000 to 637077420000000000. Like the first,
                // it splits into ranges before the linear tests.
                if (ticks < 627582060000000000L)
                {
                    if (ticks < 626638572000000000L)
                    {
                        // One-hour-wide band ending at 626638572000000000. It continues the
                        // two-hour stretch across the outermost split.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626795820000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626953032000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626953068000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627110316000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627267528000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627267564000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627424812000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Two-hour band ending at 627582060000000000, with a direct switch to one
                        // hour in the next range.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 628688844000000000L)
                {
                    // Range 627582060000000000 to 628688844000000000, opening with one hour.
                    if (ticks < 627739308000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627902568000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627902604000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628059852000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628217064000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628217100000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628374348000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628531560000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628531596000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // One-hour band up to 628688844000000000; the next range opens with two
                        // hours.
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 629819784000000000L)
                {
                    // Range 628688844000000000 to 629819784000000000.
                    if (ticks < 628846056000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628846092000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629003340000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629160552000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629160588000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629317836000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629475048000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629475084000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629638380000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Two-hour band ending at the range boundary 629819784000000000. A
                        // one-hour-wide band in the next range continues it.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 630769356000000000L)
                {
                    // Range 629819784000000000 to 630769356000000000.
                    if (ticks < 629819820000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629952876000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630134280000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630134316000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630267372000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630448776000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630448812000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630581868000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Two-hour band ending directly at 630769356000000000; the next range
                        // opens with one hour.
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 631845900000000000L)
                {
                    // Range 630769356000000000 to 631845900000000000.
                    if (ticks < 630896364000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631083816000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631083852000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631210860000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631398312000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631398348000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631531404000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631712808000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631712844000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 632976840000000000L)
                {
                    // Range 631845900000000000 to 632976840000000000. It opens with two hours at
                    // its lower bound.
                    if (ticks < 632027304000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632027340000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632160396000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632347848000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632347884000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632474892000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632662344000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632662380000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632789388000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 633920364000000000L)
                {
                    // Range 632976840000000000 to 633920364000000000. Its first band is the
                    // one-hour-wide tail of the preceding two-hour stretch.
                    if (ticks < 632976876000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633103884000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633291336000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633291372000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633424428000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633605832000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633605868000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633738924000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 635002956000000000L)
                {
                    // Range 633920364000000000 to 635002956000000000. It opens with one hour,
                    // switching directly from the previous range's two hours.
                    if (ticks < 634053420000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634240872000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634240908000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634367916000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634555368000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634555404000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634682412000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634869864000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634869900000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 636133896000000000L)
                {
                    // Range 635002956000000000 to 636133896000000000. It opens with two hours.
                    if (ticks < 635184360000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635184396000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635317452000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635498856000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635498892000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635631948000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635813352000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635813388000000000L)
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635946444000000000L)
                    {
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 636133932000000000L)
                {
                    // Flat tail of the second outer branch, 636133896000000000 up to
                    // 637077420000000000. It starts with a one-hour-wide band continuing the
                    // previous range's two-hour stretch.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636260940000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636448392000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636448428000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636575436000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636762888000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636762924000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636895980000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Two-hour band up to 637077420000000000; the third outer branch starts with
                    // one hour.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 638153964000000000L)
            {
                // Third outer branch, 637077420000000000 to 638153964000000000. It is tested as
                // one flat chain rather than in ranges, and each later outer branch has the same
                // flat layout.
                if (ticks < 637210476000000000L)
                {
                    // Local 637077419999999999 gives 637077347999999999 and the threshold gives
                    // 637077384000000000. So no input produces a UTC value from 637077348000000000
                    // up to 637077384000000000.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637391880000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637391916000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637524972000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637712424000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637712460000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637839468000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638026920000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638026956000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // One hour up to 638153964000000000; the next branch begins with two hours.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 639284904000000000L)
            {
                // Outer branch 638153964000000000 to 639284904000000000.
                if (ticks < 638341416000000000L)
                {
                    // Local 638153928000000000 (one hour, previous branch) and local
                    // 638153964000000000 (two hours here) both give 638153892000000000.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638341452000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638474508000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638655912000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638655948000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638789004000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638970408000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638970444000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639103500000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Two hours from 639103500000000000 to the branch boundary, continued for one
                    // more hour by the next branch.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 640234476000000000L)
            {
                // Outer branch 639284904000000000 to 640234476000000000.
                if (ticks < 639284940000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639417996000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639605448000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639605484000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639732492000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639919944000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639919980000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640046988000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Two-hour band ending directly at 640234476000000000; the next branch opens
                    // with one hour.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 641311020000000000L)
            {
                // Outer branch 640234476000000000 to 641311020000000000.
                if (ticks < 640367532000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640548936000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640548972000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640682028000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640863432000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640863468000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640996524000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641183976000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641184012000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // One hour up to 641311020000000000; the next branch opens with two hours.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 642441960000000000L)
            {
                // Outer branch 641311020000000000 to 642441960000000000.
                if (ticks < 641498472000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641498508000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641625516000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641812968000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641813004000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641940012000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642127464000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642127500000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642260556000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Two hours from 642260556000000000. The band after the last outer test keeps
                    // this offset for one more hour.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 642441996000000000L)
            {
                // One-hour-wide band continuing two hours across the split at 642441960000000000,
                // up to 642441996000000000.
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 642575052000000000L)
            {
                // One hour from 642441996000000000 to 642575052000000000.
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 642756456000000000L)
            {
                // Two hours from 642575052000000000. The band after it keeps the same offset.
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 642756492000000000L)
            {
                // Last two-hour band, one hour wide, ending at 642756492000000000.
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            else
            {
                // Every tick count from 642756492000000000 up to DateTime.MaxValue gets the
                // one-hour offset. There is no later threshold, so the offset never changes again.
                // Even at DateTime.MaxValue.Ticks the result stays in range.
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
        }

        #endregion
    }
}
