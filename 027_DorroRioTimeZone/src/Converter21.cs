/*
 * Converts instants between UTC and the wall clock of one fixed zone using literal tick
 * boundaries, and exposes the same change points as two ordered threshold lists. UtcToLocal and
 * GetNextDSTChange search one set of sorted UTC tick boundaries. LocalToUtc searches a second set
 * expressed in local ticks, and GetNextDSTChange sends any non-UTC input through LocalToUtc before
 * its own search. Every leaf of those searches adds or subtracts a constant: 10 h, 11 h, or 36292
 * s before the first boundary. The threshold lists restate the boundaries as second counts paired
 * with offset records; each is built lazily, once per instance, under its own lock, and
 * ThresholdInfo wraps the instance itself. A change to one transition has to be made by hand in
 * the three tick methods and in both lists, since none of them is derived from another.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// The conversion and threshold members are explicit interface implementations, so they can
    /// only be reached through an ITimeConverter or ITimeZoneThresholdInfoProvider reference, and
    /// code inside the class has to cast this to call them. Instances carry no conversion state.
    /// The only mutable fields are the three caches, each written once under its own lock and then
    /// shared by every caller of that instance.
    /// </summary>
    internal sealed class Converter21 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// A constant string, so every instance reports the same value and the id identifies the
        /// converter type rather than a particular instance.
        /// </summary>
        public string TimeZoneId { get { return "21"; } }
        /// <summary>
        /// A constant zone name that nothing in this class reads; the tick tables below are the
        /// only place where the zone's behaviour is defined, so the name and the tables have to be
        /// kept in step by hand.
        /// </summary>
        public string TimeZoneName { get { return "Australia/Sydney"; } }
        /// <summary>
        /// Ignores utc.Kind and works on the raw tick count, so a Local or Unspecified argument is
        /// converted as if it already held UTC ticks. The nested tests form a fixed search tree
        /// over sorted change instants: outer tests pick a block, inner tests scan it, and the
        /// first boundary that ticks falls below selects the offset. Each lower edge is inclusive,
        /// so the exact instant of a change already gets the new offset. The result is marked
        /// Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // The comparisons below use only this tick count. No branch reads the Kind and nothing
            // is cached, so the same ticks give the same result on every call and from any thread.
            var ticks = utc.Ticks;
            // First cut of the search tree. Inputs below 635952096000000000 descend into the
            // deeper nest that covers the earlier range; later ones go into flat blocks. The cut
            // value is itself a daylight end, so ticks equal to it skip this branch and get +10 h
            // from the first test of the next block.
            if (ticks < 635952096000000000L)
            {
                // Inside the earlier range, values below 621670968000000000 go to the oldest
                // entries, which include the only offset that is not a whole number of hours. The
                // offset is +10 h on both sides of this cut, which matches the two consecutive
                // AEST entries in the threshold lists.
                if (ticks < 621670968000000000L)
                {
                    // Before the first boundary the offset is 362920000000 ticks. That is 36292 s,
                    // or 10 h 4 min 52 s, the same figure the first threshold entry stores in
                    // seconds.
                    if (ticks < 597714837080000000L)
                    {
                        // Example: 597714837079999999, one tick before the boundary, becomes
                        // 597715199999999999, while the boundary itself becomes 597715197080000000
                        // on the next branch. The local result therefore drops back by 2920000000
                        // ticks (292 s), and local values in that window are produced twice.
                        return new DateTime(ticks + 362920000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 604630296000000000L)
                    {
                        // +10 h from the end of the 36292 s period up to the first daylight start
                        // at 604630296000000000. No earlier daylight exists in the table.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 604702044000000000L)
                    {
                        // First daylight span: 604702044000000000 − 604630296000000000 =
                        // 71748000000000 ticks, which is 83 days 1 h. The start instant itself
                        // maps to 604630692000000000, exactly where LocalToUtc begins subtracting
                        // 11 h.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 612519552000000000L)
                    {
                        // From the end onward the offset is +10 h again. One tick before the end
                        // gives 604702439999999999 local and the end itself gives
                        // 604702404000000000, so the wall clock repeats the hour between those two
                        // values.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 612594684000000000L)
                    {
                        // Daylight for 75132000000000 ticks, 86 days 23 h. The span lengths differ
                        // from one span to the next, so the boundaries cannot be replaced by a
                        // fixed period.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 612751968000000000L)
                    {
                        // +10 h for 157284000000000 ticks, 182 days 1 h, up to the next start at
                        // 612751968000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 612909180000000000L)
                    {
                        // +11 h for 157212000000000 ticks, 181 days 23 h. LocalToUtc has no
                        // separate branch for the repeated hour after this span's end,
                        // 612909180000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 613072512000000000L)
                    {
                        // Standard time between the end at 612909180000000000 and the start at
                        // 613072512000000000, 163332000000000 ticks.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 613223676000000000L)
                    {
                        // Last daylight span of the earliest group. It ends at 613223676000000000,
                        // which is also where GetNextDSTChange switches from the oldest inner
                        // chain to its else branch.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // +10 h for everything from 613223676000000000 up to the outer limit
                        // 621670968000000000, a long stretch with no daylight. For any input in
                        // this stretch GetNextDSTChange answers 621932832000000000 and skips the
                        // no-change cut.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 623305728000000000L)
                {
                    // This block starts at 621670968000000000. Both this first branch and the else
                    // branch before the block add 10 h, so the cut has no effect on results.
                    if (ticks < 621932832000000000L)
                    {
                        // Example: 621800000000000000 becomes 621800360000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622035648000000000L)
                    {
                        // Daylight span of 102816000000000 ticks, exactly 119 days, the first one
                        // after the long standard stretch.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622247328000000000L)
                    {
                        // +10 h for 211680000000000 ticks, 245 days.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622356192000000000L)
                    {
                        // +11 h for 108864000000000 ticks, 126 days.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622561824000000000L)
                    {
                        // +10 h for 205632000000000 ticks, 238 days. The next several spans repeat
                        // this 238/126-day alternation.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622670688000000000L)
                    {
                        // Daylight ending at 622670688000000000. Because the test is a strict
                        // less-than, that end instant already counts as standard time.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622876320000000000L)
                    {
                        // Standard time up to 622876320000000000, 238 days.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622985184000000000L)
                    {
                        // Daylight up to 622985184000000000, 126 days.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623190816000000000L)
                    {
                        // Standard time up to 623190816000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Daylight from 623190816000000000 to 623305728000000000, which is
                        // 114912000000000 ticks or 133 days. The upper bound comes from the
                        // enclosing test, so moving that outer limit also moves the end of this
                        // span.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 624878208000000000L)
                {
                    // Block for [623305728000000000, 624878208000000000). It begins at a daylight
                    // end, so its first interval is standard time and the offsets alternate from
                    // there.
                    if (ticks < 623511360000000000L)
                    {
                        // +10 h for 205632000000000 ticks, 238 days.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623620224000000000L)
                    {
                        // +11 h for 108864000000000 ticks, 126 days. This block keeps the 238/126
                        // alternation throughout.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623825856000000000L)
                    {
                        // Standard time up to 623825856000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623934720000000000L)
                    {
                        // Daylight up to 623934720000000000. Example: 623900000000000000 becomes
                        // 623900396000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624140352000000000L)
                    {
                        // Standard time up to 624140352000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624249216000000000L)
                    {
                        // Daylight up to 624249216000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624454848000000000L)
                    {
                        // Standard time up to 624454848000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624563712000000000L)
                    {
                        // Daylight up to 624563712000000000. The repeated hour after this end
                        // straddles a block cut in LocalToUtc.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624769344000000000L)
                    {
                        // Standard time up to 624769344000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Daylight up to 624878208000000000, the limit of the enclosing block.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 626468832000000000L)
                {
                    // Block for [624878208000000000, 626468832000000000). It opens with standard
                    // time after a daylight end.
                    if (ticks < 625083840000000000L)
                    {
                        // +10 h for 205632000000000 ticks, 238 days.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625222944000000000L)
                    {
                        // Daylight of 139104000000000 ticks, 161 days, shorter than the spans
                        // around it. The matching UTC threshold entry is 4457606400 s.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625404384000000000L)
                    {
                        // +10 h for 181440000000000 ticks, 210 days.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625513248000000000L)
                    {
                        // Daylight up to 625513248000000000, 126 days.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625718880000000000L)
                    {
                        // Standard time up to 625718880000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625827744000000000L)
                    {
                        // Daylight up to 625827744000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626033376000000000L)
                    {
                        // Standard time up to 626033376000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626142240000000000L)
                    {
                        // Daylight up to 626142240000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626347872000000000L)
                    {
                        // Standard time up to 626347872000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Daylight from 626347872000000000 to 626468832000000000, which is
                        // 120960000000000 ticks or 140 days, bounded by the outer test.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 628035264000000000L)
                {
                    // Block for [626468832000000000, 628035264000000000). Span lengths vary more
                    // here (217, 147 and 224 days among them), which is one reason each boundary
                    // is spelled out rather than computed.
                    if (ticks < 626656320000000000L)
                    {
                        // +10 h for 187488000000000 ticks, 217 days.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626783328000000000L)
                    {
                        // +11 h for 127008000000000 ticks, 147 days.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626976864000000000L)
                    {
                        // +10 h for 193536000000000 ticks, 224 days.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627103872000000000L)
                    {
                        // Daylight up to 627103872000000000, again 147 days.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627297408000000000L)
                    {
                        // Standard time up to 627297408000000000, 224 days.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627418368000000000L)
                    {
                        // Daylight up to 627418368000000000, 140 days.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627611904000000000L)
                    {
                        // Standard time up to 627611904000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627720768000000000L)
                    {
                        // Daylight up to 627720768000000000, 126 days.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627926400000000000L)
                    {
                        // Standard time up to 627926400000000000, 238 days.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Daylight from 627926400000000000 up to the block limit
                        // 628035264000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 629637984000000000L)
                {
                    // Block for [628035264000000000, 629637984000000000).
                    if (ticks < 628240896000000000L)
                    {
                        // +10 h up to 628240896000000000, 238 days.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628349760000000000L)
                    {
                        // Daylight up to 628349760000000000, 126 days.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628555392000000000L)
                    {
                        // Standard time up to 628555392000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628670304000000000L)
                    {
                        // Daylight of 114912000000000 ticks, 133 days, up to 628670304000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628875936000000000L)
                    {
                        // Standard time up to 628875936000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628984800000000000L)
                    {
                        // Daylight up to 628984800000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629190432000000000L)
                    {
                        // Standard time up to 629190432000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629299296000000000L)
                    {
                        // Daylight up to 629299296000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629504928000000000L)
                    {
                        // Standard time up to 629504928000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Daylight of 133056000000000 ticks, 154 days, up to the block limit
                        // 629637984000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 631210464000000000L)
                {
                    // Block for [629637984000000000, 631210464000000000). Most spans here are 210
                    // days of standard time and 154 days of daylight.
                    if (ticks < 629819424000000000L)
                    {
                        // +10 h for 181440000000000 ticks, 210 days.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629952480000000000L)
                    {
                        // +11 h for 133056000000000 ticks, 154 days.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630133920000000000L)
                    {
                        // Standard time up to 630133920000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630266976000000000L)
                    {
                        // Daylight up to 630266976000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630448416000000000L)
                    {
                        // Standard time up to 630448416000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630581472000000000L)
                    {
                        // Daylight up to 630581472000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630768960000000000L)
                    {
                        // Standard time for 217 days, up to 630768960000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630895968000000000L)
                    {
                        // Daylight up to 630895968000000000. This end plus 10 h is the value
                        // LocalToUtc uses as its own top-level cut.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 631029024000000000L)
                    {
                        // Standard time for only 133056000000000 ticks, 154 days, up to
                        // 631029024000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Daylight for 181440000000000 ticks, 210 days, up to 631210464000000000.
                        // The usual lengths are reversed here, with the longer span in daylight.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 632795040000000000L)
                {
                    // Block for [631210464000000000, 632795040000000000).
                    if (ticks < 631397952000000000L)
                    {
                        // +10 h for 217 days, up to 631397952000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 631531008000000000L)
                    {
                        // Daylight for 154 days, up to 631531008000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 631712448000000000L)
                    {
                        // Standard time up to 631712448000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 631845504000000000L)
                    {
                        // Daylight up to 631845504000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632026944000000000L)
                    {
                        // Standard time up to 632026944000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632160000000000000L)
                    {
                        // Daylight up to 632160000000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632347488000000000L)
                    {
                        // Standard time for 217 days, up to 632347488000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632474496000000000L)
                    {
                        // Daylight for 147 days, up to 632474496000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632661984000000000L)
                    {
                        // Standard time up to 632661984000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Daylight up to the block limit 632795040000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 634373568000000000L)
                {
                    // Block for [632795040000000000, 634373568000000000). From its middle onward
                    // the spans settle to a steady 157248000000000 ticks, or 182 days.
                    if (ticks < 632976480000000000L)
                    {
                        // Standard time up to 632976480000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 633103488000000000L)
                    {
                        // Daylight for 147 days, up to 633103488000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 633290976000000000L)
                    {
                        // Standard time up to 633290976000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 633430080000000000L)
                    {
                        // Daylight for 161 days, up to 633430080000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 633587328000000000L)
                    {
                        // Standard time for 182 days, up to 633587328000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 633744576000000000L)
                    {
                        // Daylight for 182 days, up to 633744576000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 633901824000000000L)
                    {
                        // Standard time up to 633901824000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 634059072000000000L)
                    {
                        // Daylight up to 634059072000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 634216320000000000L)
                    {
                        // Standard time up to 634216320000000000.
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Daylight up to 634373568000000000.
                        return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 634530816000000000L)
                {
                    // These flat tests carry on through the earlier range without another level of
                    // nesting. The chain ends at 635952096000000000, the top-level cut.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634688064000000000L)
                {
                    // Daylight up to 634688064000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 634851360000000000L)
                {
                    // Standard time for 163296000000000 ticks (189 days), one week longer than its
                    // neighbours, up to 634851360000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635008608000000000L)
                {
                    // Daylight up to 635008608000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635165856000000000L)
                {
                    // Standard time up to 635165856000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635323104000000000L)
                {
                    // Daylight up to 635323104000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635480352000000000L)
                {
                    // Standard time up to 635480352000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635637600000000000L)
                {
                    // Daylight up to 635637600000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 635794848000000000L)
                {
                    // Standard time up to 635794848000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Daylight from 635794848000000000 up to the top-level cut 635952096000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 637530624000000000L)
            {
                // Block for [635952096000000000, 637530624000000000). It again uses 182-day spans,
                // with one 189-day standard span.
                if (ticks < 636109344000000000L)
                {
                    // Example: 636000000000000000 becomes 636000360000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 636266592000000000L)
                {
                    // Daylight up to 636266592000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 636423840000000000L)
                {
                    // Standard time up to 636423840000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 636581088000000000L)
                {
                    // Daylight up to 636581088000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 636744384000000000L)
                {
                    // Standard time for 189 days, up to 636744384000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 636901632000000000L)
                {
                    // Daylight up to 636901632000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637058880000000000L)
                {
                    // Standard time up to 637058880000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637216128000000000L)
                {
                    // Daylight up to 637216128000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637373376000000000L)
                {
                    // Standard time up to 637373376000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Daylight up to the block limit 637530624000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 639109152000000000L)
            {
                // Block for [637530624000000000, 639109152000000000).
                if (ticks < 637687872000000000L)
                {
                    // Standard time up to 637687872000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 637845120000000000L)
                {
                    // Daylight up to 637845120000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638002368000000000L)
                {
                    // Standard time up to 638002368000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638159616000000000L)
                {
                    // Daylight up to 638159616000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638316864000000000L)
                {
                    // Standard time up to 638316864000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638480160000000000L)
                {
                    // Daylight for 163296000000000 ticks, 189 days, up to 638480160000000000. This
                    // time the longer span falls in daylight.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638637408000000000L)
                {
                    // Standard time up to 638637408000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638794656000000000L)
                {
                    // Daylight up to 638794656000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 638951904000000000L)
                {
                    // Standard time up to 638951904000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Daylight up to the block limit 639109152000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 640687680000000000L)
            {
                // Block for [639109152000000000, 640687680000000000).
                if (ticks < 639266400000000000L)
                {
                    // Standard time up to 639266400000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 639423648000000000L)
                {
                    // Daylight up to 639423648000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 639580896000000000L)
                {
                    // Standard time up to 639580896000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 639738144000000000L)
                {
                    // Daylight up to 639738144000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 639895392000000000L)
                {
                    // Standard time up to 639895392000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640052640000000000L)
                {
                    // Daylight up to 640052640000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640215936000000000L)
                {
                    // Standard time for 189 days, up to 640215936000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640373184000000000L)
                {
                    // Daylight up to 640373184000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 640530432000000000L)
                {
                    // Standard time up to 640530432000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Daylight up to the block limit 640687680000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 642266208000000000L)
            {
                // Block for [640687680000000000, 642266208000000000).
                if (ticks < 640844928000000000L)
                {
                    // Standard time up to 640844928000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641002176000000000L)
                {
                    // Daylight up to 641002176000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641159424000000000L)
                {
                    // Standard time up to 641159424000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641316672000000000L)
                {
                    // Daylight up to 641316672000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641473920000000000L)
                {
                    // Standard time up to 641473920000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641631168000000000L)
                {
                    // Daylight up to 641631168000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641788416000000000L)
                {
                    // Standard time up to 641788416000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641945664000000000L)
                {
                    // Daylight up to 641945664000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 642108960000000000L)
                {
                    // Standard time for 189 days, up to 642108960000000000.
                    return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Daylight up to the block limit 642266208000000000.
                    return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 642423456000000000L)
            {
                // Past the last block the tests are flat again: +10 h up to 642423456000000000.
                return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 642580704000000000L)
            {
                // Daylight up to 642580704000000000.
                return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 642737952000000000L)
            {
                // Standard time up to 642737952000000000, the last boundary tested here. It equals
                // the threshold entry 6209107200 s.
                return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
            }
            else
            {
                // Open-ended: every later input gets +11 h. For inputs within 11 h of
                // DateTime.MaxValue the sum exceeds the DateTime range, and the constructor throws
                // ArgumentOutOfRangeException.
                return new DateTime(ticks + 396000000000L, DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// Reads the ticks as wall time in this zone whatever local.Kind says, and marks the result
        /// as Utc. Boundaries here are local ticks, so the table differs from the UTC one. A start
        /// of daylight appears as its UTC instant plus 11 h. An end of daylight appears twice: its
        /// UTC instant plus 10 h, then plus 11 h. A result below zero ticks is clamped to
        /// DateTime.MinValue.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Worked pair for the first daylight end, UTC 604702044000000000: the cuts below sit
            // at 604702404000000000 and 604702440000000000, and the branches on both sides of the
            // first cut subtract 11 h. Wall times in the hour between the cuts, which occur twice,
            // therefore resolve to the earlier, daylight instant.
            var ticks = local.Ticks;
            // Top-level split in local ticks. 630896328000000000 is the UTC end 630895968000000000
            // plus 10 h, so the repeated hour after that end begins exactly at this split and is
            // handled by the first test of the later range.
            if (ticks < 630896328000000000L)
            {
                // 612909576000000000 is the UTC end 612909180000000000 plus 11 h, the far edge of
                // that end's repeated hour. No cut at plus 10 h is tested for that end, because
                // the last branch of this block already subtracts 11 h for the whole interval
                // below this value.
                if (ticks < 612909576000000000L)
                {
                    // Local times before this cut use the 36292 s offset. The cut is the first UTC
                    // change plus 10 h, so the 292 s of wall time from 597715197080000000 up to
                    // 597715200000000000, which occur twice, fall to the next branch and resolve
                    // to the later, +10 h instant.
                    if (ticks < 597715197080000000L)
                    {
                        // Example: local 597715197079999999 gives 597714834159999999 UTC, which is
                        // 2920000001 ticks before the first change.
                        return new DateTime(Math.Max(ticks - 362920000000L, 0L), DateTimeKind.Utc);
                    }
                    else if (ticks < 604630692000000000L)
                    {
                        // Subtracts 10 h from the first cut up to the first start plus 11 h, so
                        // this branch also covers the hour that is skipped at that start. Local
                        // 604630656000000000, a wall time that never occurs, comes back as the
                        // start instant 604630296000000000, and UtcToLocal turns that into
                        // 604630692000000000, one hour later than the input.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 604702404000000000L)
                    {
                        // Daylight from 604630692000000000 up to the first end plus 10 h. Example:
                        // 604630692000000000 itself gives 604630296000000000, exactly the start.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 604702440000000000L)
                    {
                        // Repeated hour of the first end. Local 604702422000000000 gives
                        // 604702026000000000, 30 min before the end, even though the UTC instant
                        // 30 min after the end also reads 604702422000000000 locally.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612519948000000000L)
                    {
                        // Standard time from the end plus 11 h. Local 604702440000000000 gives
                        // 604702080000000000, one hour past the end. UTC instants in the first
                        // hour after an end are therefore not produced here, and converting one to
                        // local and back returns the instant an hour earlier.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612595044000000000L)
                    {
                        // Daylight from the start 612519552000000000 plus 11 h, which is
                        // 612519948000000000, up to the end plus 10 h.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612595080000000000L)
                    {
                        // Repeated hour after the end 612594684000000000, resolved to daylight in
                        // the same way as the first one.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612752364000000000L)
                    {
                        // Standard time, which also takes in the skipped hour before the start
                        // 612751968000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Daylight up to 612909576000000000. The repeated hour after the end
                        // 612909180000000000, local [612909540000000000, 612909576000000000), lies
                        // inside this branch rather than in a separate one; the result is the same
                        // 11 h subtraction.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 622356588000000000L)
                {
                    // Block for local [612909576000000000, 622356588000000000). Its lower edge is
                    // the far side of a repeated hour, so it opens with standard time.
                    if (ticks < 613072908000000000L)
                    {
                        // Example: 613000000000000000 gives 612999640000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613224036000000000L)
                    {
                        // Daylight from the start 613072512000000000 plus 11 h.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613224072000000000L)
                    {
                        // Repeated hour after the end 613223676000000000. Local 613224054000000000
                        // gives 613223658000000000, 30 min before that end.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621671328000000000L)
                    {
                        // Standard time across the long stretch without daylight, up to
                        // 621671328000000000, which is 621670968000000000 plus 10 h.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 621933228000000000L)
                    {
                        // Same 10 h subtraction as the branch above. This cut mirrors the
                        // no-change boundary and the pair of AEST entries in the local threshold
                        // list, and it does not alter any result.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622036008000000000L)
                    {
                        // Daylight from 621933228000000000, the start 621932832000000000 plus 11
                        // h.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622036044000000000L)
                    {
                        // Repeated hour after the end 622035648000000000. Local 622036026000000000
                        // gives 622035630000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622247724000000000L)
                    {
                        // Standard time, including the skipped hour before the start
                        // 622247328000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Daylight up to 622356588000000000, the end 622356192000000000 plus 11 h.
                        // As in the earlier merged case, this branch on its own covers that end's
                        // repeated hour.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 623511756000000000L)
                {
                    // Block for local [622356588000000000, 623511756000000000).
                    if (ticks < 622562220000000000L)
                    {
                        // Standard time up to 622562220000000000, which is the start plus 11 h.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622671048000000000L)
                    {
                        // Daylight up to the end 622670688000000000 plus 10 h.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622671084000000000L)
                    {
                        // Repeated hour after the end 622670688000000000. Local 622671066000000000
                        // gives 622670670000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622876716000000000L)
                    {
                        // Standard time up to the start 622876320000000000 plus 11 h.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622985544000000000L)
                    {
                        // Daylight up to 622985544000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622985580000000000L)
                    {
                        // Repeated hour after the end 622985184000000000, resolved with the 11 h
                        // offset.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623191212000000000L)
                    {
                        // Standard time up to 623191212000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623306088000000000L)
                    {
                        // Daylight up to the end 623305728000000000 plus 10 h.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623306124000000000L)
                    {
                        // Repeated hour after the end 623305728000000000. Local 623306106000000000
                        // gives 623305710000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Standard time up to the block limit 623511756000000000, which is the
                        // start 623511360000000000 plus 11 h.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 624564072000000000L)
                {
                    // Block for local [623511756000000000, 624564072000000000). It begins at a
                    // start plus 11 h, so it opens with daylight.
                    if (ticks < 623620584000000000L)
                    {
                        // Daylight. Example: 623600000000000000 gives 623599604000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623620620000000000L)
                    {
                        // Repeated hour after the end 623620224000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623826252000000000L)
                    {
                        // Standard time up to 623826252000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623935080000000000L)
                    {
                        // Daylight up to 623935080000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623935116000000000L)
                    {
                        // Repeated hour after the end 623934720000000000. Local 623935098000000000
                        // gives 623934702000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624140748000000000L)
                    {
                        // Standard time up to 624140748000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624249576000000000L)
                    {
                        // Daylight up to 624249576000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624249612000000000L)
                    {
                        // Repeated hour after the end 624249216000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624455244000000000L)
                    {
                        // Standard time up to 624455244000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Daylight up to 624564072000000000, the first cut of the end
                        // 624563712000000000. The second part of that repeated hour is handled at
                        // the top of the next block.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 625513644000000000L)
                {
                    // Block for local [624564072000000000, 625513644000000000), which opens inside
                    // a repeated hour.
                    if (ticks < 624564108000000000L)
                    {
                        // Still the repeated hour after the end 624563712000000000. It subtracts
                        // 11 h, as the branch that closed the previous block does.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624769740000000000L)
                    {
                        // Standard time up to 624769740000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624878568000000000L)
                    {
                        // Daylight up to 624878568000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624878604000000000L)
                    {
                        // Repeated hour after the end 624878208000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625084236000000000L)
                    {
                        // Standard time up to 625084236000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625223304000000000L)
                    {
                        // Daylight for the 161-day span, up to 625223304000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625223340000000000L)
                    {
                        // Repeated hour after the end 625222944000000000. Local 625223322000000000
                        // gives 625222926000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625404780000000000L)
                    {
                        // Standard time up to 625404780000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Daylight up to 625513644000000000. The repeated hour after the end
                        // 625513248000000000 is merged into this branch.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 626656716000000000L)
                {
                    // Block for local [625513644000000000, 626656716000000000).
                    if (ticks < 625719276000000000L)
                    {
                        // Standard time up to 625719276000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625828104000000000L)
                    {
                        // Daylight up to 625828104000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625828140000000000L)
                    {
                        // Repeated hour after the end 625827744000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626033772000000000L)
                    {
                        // Standard time up to 626033772000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626142600000000000L)
                    {
                        // Daylight up to 626142600000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626142636000000000L)
                    {
                        // Repeated hour after the end 626142240000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626348268000000000L)
                    {
                        // Standard time up to 626348268000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626469192000000000L)
                    {
                        // Daylight up to 626469192000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626469228000000000L)
                    {
                        // Repeated hour after the end 626468832000000000. Local 626469210000000000
                        // gives 626468814000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Standard time up to the block limit 626656716000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 627721128000000000L)
                {
                    // Block for local [626656716000000000, 627721128000000000). It opens with
                    // daylight.
                    if (ticks < 626783688000000000L)
                    {
                        // Daylight from the start 626656320000000000 plus 11 h.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626783724000000000L)
                    {
                        // Repeated hour after the end 626783328000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626977260000000000L)
                    {
                        // Standard time up to 626977260000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627104232000000000L)
                    {
                        // Daylight up to 627104232000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627104268000000000L)
                    {
                        // Repeated hour after the end 627103872000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627297804000000000L)
                    {
                        // Standard time up to 627297804000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627418728000000000L)
                    {
                        // Daylight up to 627418728000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627418764000000000L)
                    {
                        // Repeated hour after the end 627418368000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627612300000000000L)
                    {
                        // Standard time up to 627612300000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Daylight up to 627721128000000000, the end 627720768000000000 plus 10 h.
                        // The repeated hour continues into the next block.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 628670700000000000L)
                {
                    // Block for local [627721128000000000, 628670700000000000), which opens inside
                    // a repeated hour.
                    if (ticks < 627721164000000000L)
                    {
                        // Rest of the repeated hour after the end 627720768000000000, subtracting
                        // 11 h as the branch before the block does.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627926796000000000L)
                    {
                        // Standard time up to 627926796000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628035624000000000L)
                    {
                        // Daylight up to 628035624000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628035660000000000L)
                    {
                        // Repeated hour after the end 628035264000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628241292000000000L)
                    {
                        // Standard time up to 628241292000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628350120000000000L)
                    {
                        // Daylight up to 628350120000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628350156000000000L)
                    {
                        // Repeated hour after the end 628349760000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628555788000000000L)
                    {
                        // Standard time up to 628555788000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Daylight up to 628670700000000000, the end 628670304000000000 plus 11 h,
                        // with that end's repeated hour merged in.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 629819820000000000L)
                {
                    // Block for local [628670700000000000, 629819820000000000).
                    if (ticks < 628876332000000000L)
                    {
                        // Standard time up to 628876332000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628985160000000000L)
                    {
                        // Daylight up to 628985160000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628985196000000000L)
                    {
                        // Repeated hour after the end 628984800000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629190828000000000L)
                    {
                        // Standard time up to 629190828000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629299656000000000L)
                    {
                        // Daylight up to 629299656000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629299692000000000L)
                    {
                        // Repeated hour after the end 629299296000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629505324000000000L)
                    {
                        // Standard time up to 629505324000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629638344000000000L)
                    {
                        // Daylight for the 154-day span, up to 629638344000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629638380000000000L)
                    {
                        // Repeated hour after the end 629637984000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Standard time up to 629819820000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 629952840000000000L)
                {
                    // These flat tests carry on through the earlier local range up to its cut at
                    // 630896328000000000. This branch is daylight up to 629952840000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 629952876000000000L)
                {
                    // Repeated hour after the end 629952480000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 630134316000000000L)
                {
                    // Standard time up to 630134316000000000.
                    return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 630267336000000000L)
                {
                    // Daylight up to 630267336000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 630267372000000000L)
                {
                    // Repeated hour after the end 630266976000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 630448812000000000L)
                {
                    // Standard time up to 630448812000000000.
                    return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 630581832000000000L)
                {
                    // Daylight up to 630581832000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 630581868000000000L)
                {
                    // Repeated hour after the end 630581472000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 630769356000000000L)
                {
                    // Standard time up to 630769356000000000.
                    return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Daylight up to 630896328000000000, the top-level cut. The repeated hour
                    // after the end 630895968000000000 starts exactly there and is handled in the
                    // later range.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 641317068000000000L)
            {
                // Block for local [630896328000000000, 631845900000000000), the first block of the
                // second top-level range, which runs to 641317068000000000.
                if (ticks < 631845900000000000L)
                {
                    if (ticks < 630896364000000000L)
                    {
                        // Repeated hour after the end 630895968000000000, the first values of the
                        // later range. Local 630896346000000000 gives 630895950000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631029420000000000L)
                    {
                        // Standard time up to 631029420000000000, a 154-day standard span that
                        // matches UtcToLocal.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631210824000000000L)
                    {
                        // Daylight up to 631210824000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631210860000000000L)
                    {
                        // Repeated hour after the end 631210464000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631398348000000000L)
                    {
                        // Standard time up to 631398348000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631531368000000000L)
                    {
                        // Daylight up to 631531368000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631531404000000000L)
                    {
                        // Repeated hour after the end 631531008000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631712844000000000L)
                    {
                        // Standard time up to 631712844000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Daylight up to 631845900000000000, the end 631845504000000000 plus 11 h,
                        // with the repeated hour merged in.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 632976876000000000L)
                {
                    // Block for local [631845900000000000, 632976876000000000).
                    if (ticks < 632027340000000000L)
                    {
                        // Standard time up to 632027340000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632160360000000000L)
                    {
                        // Daylight up to 632160360000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632160396000000000L)
                    {
                        // Repeated hour after the end 632160000000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632347884000000000L)
                    {
                        // Standard time up to 632347884000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632474856000000000L)
                    {
                        // Daylight up to 632474856000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632474892000000000L)
                    {
                        // Repeated hour after the end 632474496000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632662380000000000L)
                    {
                        // Standard time up to 632662380000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632795400000000000L)
                    {
                        // Daylight up to 632795400000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632795436000000000L)
                    {
                        // Repeated hour after the end 632795040000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Standard time up to 632976876000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 634059432000000000L)
                {
                    // Block for local [632976876000000000, 634059432000000000). It opens with
                    // daylight.
                    if (ticks < 633103848000000000L)
                    {
                        // Daylight from the start 632976480000000000 plus 11 h.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633103884000000000L)
                    {
                        // Repeated hour after the end 633103488000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633291372000000000L)
                    {
                        // Standard time up to 633291372000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633430440000000000L)
                    {
                        // Daylight up to 633430440000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633430476000000000L)
                    {
                        // Repeated hour after the end 633430080000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633587724000000000L)
                    {
                        // Standard time up to 633587724000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633744936000000000L)
                    {
                        // Daylight up to 633744936000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633744972000000000L)
                    {
                        // Repeated hour after the end 633744576000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633902220000000000L)
                    {
                        // Standard time up to 633902220000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Daylight up to 634059432000000000, the first cut of the end
                        // 634059072000000000. The repeated hour continues in the next block.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 635009004000000000L)
                {
                    // Block for local [634059432000000000, 635009004000000000), which opens inside
                    // a repeated hour.
                    if (ticks < 634059468000000000L)
                    {
                        // Rest of the repeated hour after the end 634059072000000000, subtracting
                        // 11 h.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634216716000000000L)
                    {
                        // Standard time up to 634216716000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634373928000000000L)
                    {
                        // Daylight up to 634373928000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634373964000000000L)
                    {
                        // Repeated hour after the end 634373568000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634531212000000000L)
                    {
                        // Standard time up to 634531212000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634688424000000000L)
                    {
                        // Daylight up to 634688424000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634688460000000000L)
                    {
                        // Repeated hour after the end 634688064000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634851756000000000L)
                    {
                        // Standard time for the 189-day span, up to 634851756000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Daylight up to 635009004000000000, the end 635008608000000000 plus 11 h.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 636109740000000000L)
                {
                    // Block for local [635009004000000000, 636109740000000000).
                    if (ticks < 635166252000000000L)
                    {
                        // Standard time up to 635166252000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635323464000000000L)
                    {
                        // Daylight up to 635323464000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635323500000000000L)
                    {
                        // Repeated hour after the end 635323104000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635480748000000000L)
                    {
                        // Standard time up to 635480748000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635637960000000000L)
                    {
                        // Daylight up to 635637960000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635637996000000000L)
                    {
                        // Repeated hour after the end 635637600000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635795244000000000L)
                    {
                        // Standard time up to 635795244000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635952456000000000L)
                    {
                        // Daylight up to 635952456000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 635952492000000000L)
                    {
                        // Repeated hour after the end 635952096000000000, the value where
                        // UtcToLocal makes its top-level cut.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Standard time up to 636109740000000000, the start 636109344000000000
                        // plus 11 h.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 637216488000000000L)
                {
                    // Block for local [636109740000000000, 637216488000000000). It opens with
                    // daylight.
                    if (ticks < 636266952000000000L)
                    {
                        // Daylight. Example: 636200000000000000 gives 636199604000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 636266988000000000L)
                    {
                        // Repeated hour after the end 636266592000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 636424236000000000L)
                    {
                        // Standard time up to 636424236000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 636581448000000000L)
                    {
                        // Daylight up to 636581448000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 636581484000000000L)
                    {
                        // Repeated hour after the end 636581088000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 636744780000000000L)
                    {
                        // Standard time for 189 days, up to 636744780000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 636901992000000000L)
                    {
                        // Daylight up to 636901992000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 636902028000000000L)
                    {
                        // Repeated hour after the end 636901632000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 637059276000000000L)
                    {
                        // Standard time up to 637059276000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Daylight up to the first cut of the end 637216128000000000. The repeated
                        // hour continues in the next block.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 638160012000000000L)
                {
                    // Block for local [637216488000000000, 638160012000000000), which opens inside
                    // a repeated hour.
                    if (ticks < 637216524000000000L)
                    {
                        // Rest of the repeated hour after the end 637216128000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 637373772000000000L)
                    {
                        // Standard time up to 637373772000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 637530984000000000L)
                    {
                        // Daylight up to 637530984000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 637531020000000000L)
                    {
                        // Repeated hour after the end 637530624000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 637688268000000000L)
                    {
                        // Standard time up to 637688268000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 637845480000000000L)
                    {
                        // Daylight up to 637845480000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 637845516000000000L)
                    {
                        // Repeated hour after the end 637845120000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 638002764000000000L)
                    {
                        // Standard time up to 638002764000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Daylight up to 638160012000000000, the end 638159616000000000 plus 11 h,
                        // with the repeated hour merged in.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 639266796000000000L)
                {
                    // Block for local [638160012000000000, 639266796000000000).
                    if (ticks < 638317260000000000L)
                    {
                        // Standard time up to 638317260000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 638480520000000000L)
                    {
                        // Daylight for the 189-day span, up to 638480520000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 638480556000000000L)
                    {
                        // Repeated hour after the end 638480160000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 638637804000000000L)
                    {
                        // Standard time up to 638637804000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 638795016000000000L)
                    {
                        // Daylight up to 638795016000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 638795052000000000L)
                    {
                        // Repeated hour after the end 638794656000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 638952300000000000L)
                    {
                        // Standard time up to 638952300000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639109512000000000L)
                    {
                        // Daylight up to 639109512000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639109548000000000L)
                    {
                        // Repeated hour after the end 639109152000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Standard time up to 639266796000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 640373544000000000L)
                {
                    // Block for local [639266796000000000, 640373544000000000). It opens with
                    // daylight.
                    if (ticks < 639424008000000000L)
                    {
                        // Daylight from the start 639266400000000000 plus 11 h.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639424044000000000L)
                    {
                        // Repeated hour after the end 639423648000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639581292000000000L)
                    {
                        // Standard time up to 639581292000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639738504000000000L)
                    {
                        // Daylight up to 639738504000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639738540000000000L)
                    {
                        // Repeated hour after the end 639738144000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 639895788000000000L)
                    {
                        // Standard time up to 639895788000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640053000000000000L)
                    {
                        // Daylight up to 640053000000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640053036000000000L)
                    {
                        // Repeated hour after the end 640052640000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 640216332000000000L)
                    {
                        // Standard time for 189 days, up to 640216332000000000.
                        return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Daylight up to the first cut of the end 640373184000000000.
                        return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 640373580000000000L)
                {
                    // Rest of the repeated hour after the end 640373184000000000, handled by the
                    // flat tests that close the later range.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640530828000000000L)
                {
                    // Standard time up to 640530828000000000.
                    return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640688040000000000L)
                {
                    // Daylight up to 640688040000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640688076000000000L)
                {
                    // Repeated hour after the end 640687680000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640845324000000000L)
                {
                    // Standard time up to 640845324000000000.
                    return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641002536000000000L)
                {
                    // Daylight up to 641002536000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641002572000000000L)
                {
                    // Repeated hour after the end 641002176000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641159820000000000L)
                {
                    // Standard time up to 641159820000000000.
                    return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Daylight up to 641317068000000000, the cut between the later range and the
                    // final nested block.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 642423852000000000L)
            {
                // Final nested block, local [641317068000000000, 642423852000000000).
                if (ticks < 641474316000000000L)
                {
                    // Standard time up to 641474316000000000.
                    return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641631528000000000L)
                {
                    // Daylight up to 641631528000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641631564000000000L)
                {
                    // Repeated hour after the end 641631168000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641788812000000000L)
                {
                    // Standard time up to 641788812000000000.
                    return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641946024000000000L)
                {
                    // Daylight up to 641946024000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641946060000000000L)
                {
                    // Repeated hour after the end 641945664000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642109356000000000L)
                {
                    // Standard time for 189 days, up to 642109356000000000.
                    return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642266568000000000L)
                {
                    // Daylight up to 642266568000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642266604000000000L)
                {
                    // Repeated hour after the end 642266208000000000.
                    return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Standard time up to 642423852000000000.
                    return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 642581064000000000L)
            {
                // Daylight up to the first cut of the end 642580704000000000.
                return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 642581100000000000L)
            {
                // Repeated hour after that end. Local 642581082000000000 gives 642580686000000000.
                return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 642738348000000000L)
            {
                // Standard time up to 642738348000000000, the last start 642737952000000000 plus
                // 11 h.
                return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
            }
            else
            {
                // Open-ended: every later local value has 11 h subtracted. Even DateTime.MaxValue
                // ticks stay in range after the subtraction, so this branch cannot throw.
                return new DateTime(ticks - 396000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns the first change instant strictly after current, as a Utc DateTime, taken from
        /// the UTC boundaries that UtcToLocal tests. Because every test is a strict less-than, a
        /// current equal to a change returns the following change, so feeding each result back in
        /// walks the changes in order. The no-change cut at 621670968000000000 is never returned.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, Local included, is read as this zone's wall time rather
            // than the machine's local time, and is converted first.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast is needed because LocalToUtc is an explicit interface implementation
                // and cannot be called on this directly. Repeated wall times resolve to the
                // daylight reading here too: local 604702404000000000 becomes 604702008000000000,
                // so the answer is the end at 604702044000000000 rather than the start after it.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // From here on ticks is a UTC tick count, whatever Kind the input had.
            var ticks = current.Ticks;
            // The top-level cut differs from UtcToLocal's. Only the returned values have to match
            // its boundaries; the tree shape is independent.
            if (ticks < 636109344000000000L)
            {
                // Oldest block: returns the first change above ticks among the earliest
                // boundaries.
                if (ticks < 621932832000000000L)
                {
                    if (ticks < 597714837080000000L)
                    {
                        // Inputs before the first change, down to DateTime.MinValue, get the first
                        // change itself.
                        return new DateTime(597714837080000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 604630296000000000L)
                    {
                        // Between the first change and the first start. Example:
                        // 600000000000000000 returns 604630296000000000.
                        return new DateTime(604630296000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 604702044000000000L)
                    {
                        // Ticks exactly 604630296000000000 fail the test above and land here,
                        // returning the change after it, 604702044000000000.
                        return new DateTime(604702044000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612519552000000000L)
                    {
                        // Inputs in [604702044000000000, 612519552000000000) get the next start.
                        return new DateTime(612519552000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612594684000000000L)
                    {
                        // Returns the end 612594684000000000.
                        return new DateTime(612594684000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612751968000000000L)
                    {
                        // Returns the start 612751968000000000.
                        return new DateTime(612751968000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 612909180000000000L)
                    {
                        // Returns the end 612909180000000000.
                        return new DateTime(612909180000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613072512000000000L)
                    {
                        // Returns the start 613072512000000000.
                        return new DateTime(613072512000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 613223676000000000L)
                    {
                        // Returns the end 613223676000000000.
                        return new DateTime(613223676000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Inputs in [613223676000000000, 621932832000000000) skip
                        // 621670968000000000 and get the next real offset change. Example:
                        // 615000000000000000 returns 621932832000000000.
                        return new DateTime(621932832000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 623511360000000000L)
                {
                    // Block for [621932832000000000, 623511360000000000). Each branch returns the
                    // bound it has just tested.
                    if (ticks < 622035648000000000L)
                    {
                        // Returns the end 622035648000000000.
                        return new DateTime(622035648000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622247328000000000L)
                    {
                        // Returns the start 622247328000000000.
                        return new DateTime(622247328000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622356192000000000L)
                    {
                        // Returns the end 622356192000000000.
                        return new DateTime(622356192000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622561824000000000L)
                    {
                        // Returns the start 622561824000000000.
                        return new DateTime(622561824000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622670688000000000L)
                    {
                        // Returns the end 622670688000000000.
                        return new DateTime(622670688000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622876320000000000L)
                    {
                        // Returns the start 622876320000000000.
                        return new DateTime(622876320000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 622985184000000000L)
                    {
                        // Returns the end 622985184000000000.
                        return new DateTime(622985184000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623190816000000000L)
                    {
                        // Returns the start 623190816000000000.
                        return new DateTime(623190816000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623305728000000000L)
                    {
                        // Returns the end 623305728000000000.
                        return new DateTime(623305728000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // The else branch returns the limit of the enclosing block, so that outer
                        // bound and this return value have to stay equal.
                        return new DateTime(623511360000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 625083840000000000L)
                {
                    // Block for [623511360000000000, 625083840000000000).
                    if (ticks < 623620224000000000L)
                    {
                        // Returns the end 623620224000000000.
                        return new DateTime(623620224000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623825856000000000L)
                    {
                        // Returns the start 623825856000000000.
                        return new DateTime(623825856000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 623934720000000000L)
                    {
                        // Returns the end 623934720000000000.
                        return new DateTime(623934720000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624140352000000000L)
                    {
                        // Returns the start 624140352000000000.
                        return new DateTime(624140352000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624249216000000000L)
                    {
                        // Returns the end 624249216000000000.
                        return new DateTime(624249216000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624454848000000000L)
                    {
                        // Returns the start 624454848000000000.
                        return new DateTime(624454848000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624563712000000000L)
                    {
                        // Returns the end 624563712000000000.
                        return new DateTime(624563712000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624769344000000000L)
                    {
                        // Returns the start 624769344000000000.
                        return new DateTime(624769344000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 624878208000000000L)
                    {
                        // Returns the end 624878208000000000.
                        return new DateTime(624878208000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Returns the block limit 625083840000000000, a start.
                        return new DateTime(625083840000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 626656320000000000L)
                {
                    // Block for [625083840000000000, 626656320000000000).
                    if (ticks < 625222944000000000L)
                    {
                        // Returns the end 625222944000000000, which closes the 161-day daylight
                        // span.
                        return new DateTime(625222944000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625404384000000000L)
                    {
                        // Returns the start 625404384000000000.
                        return new DateTime(625404384000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625513248000000000L)
                    {
                        // Returns the end 625513248000000000.
                        return new DateTime(625513248000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625718880000000000L)
                    {
                        // Returns the start 625718880000000000.
                        return new DateTime(625718880000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 625827744000000000L)
                    {
                        // Returns the end 625827744000000000.
                        return new DateTime(625827744000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626033376000000000L)
                    {
                        // Returns the start 626033376000000000.
                        return new DateTime(626033376000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626142240000000000L)
                    {
                        // Returns the end 626142240000000000.
                        return new DateTime(626142240000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626347872000000000L)
                    {
                        // Returns the start 626347872000000000.
                        return new DateTime(626347872000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626468832000000000L)
                    {
                        // Returns the end 626468832000000000.
                        return new DateTime(626468832000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Returns the block limit 626656320000000000, a start.
                        return new DateTime(626656320000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 628240896000000000L)
                {
                    // Block for [626656320000000000, 628240896000000000).
                    if (ticks < 626783328000000000L)
                    {
                        // Returns the end 626783328000000000.
                        return new DateTime(626783328000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626976864000000000L)
                    {
                        // Returns the start 626976864000000000.
                        return new DateTime(626976864000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627103872000000000L)
                    {
                        // Returns the end 627103872000000000.
                        return new DateTime(627103872000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627297408000000000L)
                    {
                        // Returns the start 627297408000000000.
                        return new DateTime(627297408000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627418368000000000L)
                    {
                        // Returns the end 627418368000000000.
                        return new DateTime(627418368000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627611904000000000L)
                    {
                        // Returns the start 627611904000000000.
                        return new DateTime(627611904000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627720768000000000L)
                    {
                        // Returns the end 627720768000000000.
                        return new DateTime(627720768000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627926400000000000L)
                    {
                        // Returns the start 627926400000000000.
                        return new DateTime(627926400000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628035264000000000L)
                    {
                        // Returns the end 628035264000000000.
                        return new DateTime(628035264000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Returns the block limit 628240896000000000.
                        return new DateTime(628240896000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 629819424000000000L)
                {
                    // Block for [628240896000000000, 629819424000000000).
                    if (ticks < 628349760000000000L)
                    {
                        // Returns the end 628349760000000000.
                        return new DateTime(628349760000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628555392000000000L)
                    {
                        // Returns the start 628555392000000000.
                        return new DateTime(628555392000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628670304000000000L)
                    {
                        // Returns the end 628670304000000000.
                        return new DateTime(628670304000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628875936000000000L)
                    {
                        // Returns the start 628875936000000000.
                        return new DateTime(628875936000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 628984800000000000L)
                    {
                        // Returns the end 628984800000000000.
                        return new DateTime(628984800000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629190432000000000L)
                    {
                        // Returns the start 629190432000000000.
                        return new DateTime(629190432000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629299296000000000L)
                    {
                        // Returns the end 629299296000000000.
                        return new DateTime(629299296000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629504928000000000L)
                    {
                        // Returns the start 629504928000000000.
                        return new DateTime(629504928000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 629637984000000000L)
                    {
                        // Returns the end 629637984000000000.
                        return new DateTime(629637984000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Returns the block limit 629819424000000000.
                        return new DateTime(629819424000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 631397952000000000L)
                {
                    // Block for [629819424000000000, 631397952000000000).
                    if (ticks < 629952480000000000L)
                    {
                        // Returns the end 629952480000000000.
                        return new DateTime(629952480000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630133920000000000L)
                    {
                        // Returns the start 630133920000000000.
                        return new DateTime(630133920000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630266976000000000L)
                    {
                        // Returns the end 630266976000000000.
                        return new DateTime(630266976000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630448416000000000L)
                    {
                        // Returns the start 630448416000000000.
                        return new DateTime(630448416000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630581472000000000L)
                    {
                        // Returns the end 630581472000000000.
                        return new DateTime(630581472000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630768960000000000L)
                    {
                        // Returns the start 630768960000000000.
                        return new DateTime(630768960000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 630895968000000000L)
                    {
                        // Returns the end 630895968000000000.
                        return new DateTime(630895968000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631029024000000000L)
                    {
                        // Returns the start 631029024000000000.
                        return new DateTime(631029024000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631210464000000000L)
                    {
                        // Returns the end 631210464000000000.
                        return new DateTime(631210464000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Returns the block limit 631397952000000000.
                        return new DateTime(631397952000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 632976480000000000L)
                {
                    // Block for [631397952000000000, 632976480000000000).
                    if (ticks < 631531008000000000L)
                    {
                        // Returns the end 631531008000000000.
                        return new DateTime(631531008000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631712448000000000L)
                    {
                        // Returns the start 631712448000000000.
                        return new DateTime(631712448000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 631845504000000000L)
                    {
                        // Returns the end 631845504000000000.
                        return new DateTime(631845504000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632026944000000000L)
                    {
                        // Returns the start 632026944000000000.
                        return new DateTime(632026944000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632160000000000000L)
                    {
                        // Returns the end 632160000000000000.
                        return new DateTime(632160000000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632347488000000000L)
                    {
                        // Returns the start 632347488000000000.
                        return new DateTime(632347488000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632474496000000000L)
                    {
                        // Returns the end 632474496000000000.
                        return new DateTime(632474496000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632661984000000000L)
                    {
                        // Returns the start 632661984000000000.
                        return new DateTime(632661984000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 632795040000000000L)
                    {
                        // Returns the end 632795040000000000.
                        return new DateTime(632795040000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Returns the block limit 632976480000000000.
                        return new DateTime(632976480000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 634530816000000000L)
                {
                    // Block for [632976480000000000, 634530816000000000).
                    if (ticks < 633103488000000000L)
                    {
                        // Returns the end 633103488000000000.
                        return new DateTime(633103488000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633290976000000000L)
                    {
                        // Returns the start 633290976000000000.
                        return new DateTime(633290976000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633430080000000000L)
                    {
                        // Returns the end 633430080000000000.
                        return new DateTime(633430080000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633587328000000000L)
                    {
                        // Returns the start 633587328000000000.
                        return new DateTime(633587328000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633744576000000000L)
                    {
                        // Returns the end 633744576000000000.
                        return new DateTime(633744576000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 633901824000000000L)
                    {
                        // Returns the start 633901824000000000.
                        return new DateTime(633901824000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634059072000000000L)
                    {
                        // Returns the end 634059072000000000.
                        return new DateTime(634059072000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634216320000000000L)
                    {
                        // Returns the start 634216320000000000.
                        return new DateTime(634216320000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 634373568000000000L)
                    {
                        // Returns the end 634373568000000000.
                        return new DateTime(634373568000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Returns the block limit 634530816000000000.
                        return new DateTime(634530816000000000L, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 634688064000000000L)
                {
                    // Flat tests that carry on up to 636109344000000000. This one returns the end
                    // 634688064000000000.
                    return new DateTime(634688064000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 634851360000000000L)
                {
                    // Returns the start 634851360000000000.
                    return new DateTime(634851360000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635008608000000000L)
                {
                    // Returns the end 635008608000000000.
                    return new DateTime(635008608000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635165856000000000L)
                {
                    // Returns the start 635165856000000000.
                    return new DateTime(635165856000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635323104000000000L)
                {
                    // Returns the end 635323104000000000.
                    return new DateTime(635323104000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635480352000000000L)
                {
                    // Returns the start 635480352000000000.
                    return new DateTime(635480352000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635637600000000000L)
                {
                    // Returns the end 635637600000000000.
                    return new DateTime(635637600000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635794848000000000L)
                {
                    // Returns the start 635794848000000000.
                    return new DateTime(635794848000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 635952096000000000L)
                {
                    // Returns the end 635952096000000000.
                    return new DateTime(635952096000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Inputs in [635952096000000000, 636109344000000000) get 636109344000000000.
                    return new DateTime(636109344000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 637687872000000000L)
            {
                // Block for [636109344000000000, 637687872000000000).
                if (ticks < 636266592000000000L)
                {
                    // Returns the end 636266592000000000.
                    return new DateTime(636266592000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636423840000000000L)
                {
                    // Returns the start 636423840000000000.
                    return new DateTime(636423840000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636581088000000000L)
                {
                    // Returns the end 636581088000000000.
                    return new DateTime(636581088000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636744384000000000L)
                {
                    // Returns the start 636744384000000000.
                    return new DateTime(636744384000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 636901632000000000L)
                {
                    // Returns the end 636901632000000000.
                    return new DateTime(636901632000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637058880000000000L)
                {
                    // Returns the start 637058880000000000.
                    return new DateTime(637058880000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637216128000000000L)
                {
                    // Returns the end 637216128000000000.
                    return new DateTime(637216128000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637373376000000000L)
                {
                    // Returns the start 637373376000000000.
                    return new DateTime(637373376000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 637530624000000000L)
                {
                    // Returns the end 637530624000000000.
                    return new DateTime(637530624000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Returns the block limit 637687872000000000.
                    return new DateTime(637687872000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 639266400000000000L)
            {
                // Block for [637687872000000000, 639266400000000000).
                if (ticks < 637845120000000000L)
                {
                    // Returns the end 637845120000000000.
                    return new DateTime(637845120000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638002368000000000L)
                {
                    // Returns the start 638002368000000000.
                    return new DateTime(638002368000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638159616000000000L)
                {
                    // Returns the end 638159616000000000.
                    return new DateTime(638159616000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638316864000000000L)
                {
                    // Returns the start 638316864000000000.
                    return new DateTime(638316864000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638480160000000000L)
                {
                    // Returns the end 638480160000000000.
                    return new DateTime(638480160000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638637408000000000L)
                {
                    // Returns the start 638637408000000000.
                    return new DateTime(638637408000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638794656000000000L)
                {
                    // Returns the end 638794656000000000.
                    return new DateTime(638794656000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 638951904000000000L)
                {
                    // Returns the start 638951904000000000.
                    return new DateTime(638951904000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639109152000000000L)
                {
                    // Returns the end 639109152000000000.
                    return new DateTime(639109152000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Returns the block limit 639266400000000000.
                    return new DateTime(639266400000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 640844928000000000L)
            {
                // Block for [639266400000000000, 640844928000000000).
                if (ticks < 639423648000000000L)
                {
                    // Returns the end 639423648000000000.
                    return new DateTime(639423648000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639580896000000000L)
                {
                    // Returns the start 639580896000000000.
                    return new DateTime(639580896000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639738144000000000L)
                {
                    // Returns the end 639738144000000000.
                    return new DateTime(639738144000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 639895392000000000L)
                {
                    // Returns the start 639895392000000000.
                    return new DateTime(639895392000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640052640000000000L)
                {
                    // Returns the end 640052640000000000.
                    return new DateTime(640052640000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640215936000000000L)
                {
                    // Returns the start 640215936000000000.
                    return new DateTime(640215936000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640373184000000000L)
                {
                    // Returns the end 640373184000000000.
                    return new DateTime(640373184000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640530432000000000L)
                {
                    // Returns the start 640530432000000000.
                    return new DateTime(640530432000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 640687680000000000L)
                {
                    // Returns the end 640687680000000000.
                    return new DateTime(640687680000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Returns the block limit 640844928000000000.
                    return new DateTime(640844928000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 642423456000000000L)
            {
                // Block for [640844928000000000, 642423456000000000).
                if (ticks < 641002176000000000L)
                {
                    // Returns the end 641002176000000000.
                    return new DateTime(641002176000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641159424000000000L)
                {
                    // Returns the start 641159424000000000.
                    return new DateTime(641159424000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641316672000000000L)
                {
                    // Returns the end 641316672000000000.
                    return new DateTime(641316672000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641473920000000000L)
                {
                    // Returns the start 641473920000000000.
                    return new DateTime(641473920000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641631168000000000L)
                {
                    // Returns the end 641631168000000000.
                    return new DateTime(641631168000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641788416000000000L)
                {
                    // Returns the start 641788416000000000.
                    return new DateTime(641788416000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 641945664000000000L)
                {
                    // Returns the end 641945664000000000.
                    return new DateTime(641945664000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642108960000000000L)
                {
                    // Returns the start 642108960000000000.
                    return new DateTime(642108960000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 642266208000000000L)
                {
                    // Returns the end 642266208000000000.
                    return new DateTime(642266208000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Returns the block limit 642423456000000000.
                    return new DateTime(642423456000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 642580704000000000L)
            {
                // Returns the end 642580704000000000.
                return new DateTime(642580704000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 642737952000000000L)
            {
                // Returns the last tested start, 642737952000000000.
                return new DateTime(642737952000000000L, DateTimeKind.Utc);
            }
            else
            {
                // For every input from 642737952000000000 on, this fixed value is returned. It
                // equals the last UTC threshold entry, 6216786000 s, converted with the same
                // arithmetic as the other entries, and the same value comes back for inputs at or
                // after it.
                return new DateTime(642814740000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Cache for the UTC threshold list. It is null until the first GetUtcThresholds call and
        /// is then set once; every later call returns that same read-only instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
        /// <summary>
        /// Guards only this first build. The local list and ThresholdInfo have their own lock
        /// objects, so building one never waits on another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Double-checked lazy build. The unlocked test skips locking once the list exists, and the
        /// second test inside the lock keeps two racing first callers from both building a list and
        /// one replacing the other's.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The fast path once the list exists: no lock is taken.
            if(_utcThresholds == null)
            {
                // Only first callers reach this lock, and they are serialised here.
                lock(_lockUtcObj)
                {
                    // A caller that waited for the lock finds the list already built and skips the
                    // rebuild.
                    if(_utcThresholds == null)
                    {
                        // The build runs in a static method that reads no instance state, so
                        // holding the lock cannot deadlock against the other two caches.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // Returns the shared wrapper. Callers cannot add or remove entries through a
            // ReadOnlyCollection.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC change points in ascending order. Each entry pairs a second count with
        /// the single offset in force up to that point, not after it: the LMT entry comes first and
        /// ends where +10 h begins. A count s meets UtcToLocal's tick boundaries as s × 10^7 +
        /// 580646880000000000; for example, 2398341600 gives 604630296000000000.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Filled in order and never sorted afterwards, so the order of the blocks below is the
            // order callers see.
            var thresholds = new List<ITimeZoneThreshold>();

            {
                // Each braced block opens its own scope, which is what allows offsets and thres to
                // be declared again in every block.
                var offsets = new List<ITimeZoneOffset>();

                // 36292 s is the same offset that UtcToLocal applies as 362920000000 ticks before
                // the first change.
                offsets.Add(new TimeZoneOffset(36292, "LMT"));
                // 1706795708 × 10^7 + 580646880000000000 = 597714837080000000, the first boundary
                // in UtcToLocal and the first value GetNextDSTChange can return.
                var thres = new TimeZoneThreshold(1706795708L, offsets);
                // One entry per block, appended in order. Swapping two blocks would break the
                // ascending order the tick methods assume.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                // 36000 s, the same 10 h as the 360000000000-tick offset in UtcToLocal.
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 2398341600 maps to 604630296000000000: +10 h up to this first daylight start.
                var thres = new TimeZoneThreshold(2398341600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                // 39600 s, matching the 396000000000-tick daylight offset.
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 2405516400 maps to 604702044000000000. The daylight span is 7174800 s, which is
                // 83 days 1 h, as in UtcToLocal.
                var thres = new TimeZoneThreshold(2405516400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3187267200 maps to 612519552000000000, the next start.
                var thres = new TimeZoneThreshold(3187267200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 3194780400 maps to 612594684000000000, the next end.
                var thres = new TimeZoneThreshold(3194780400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3210508800 maps to 612751968000000000.
                var thres = new TimeZoneThreshold(3210508800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 3226230000 maps to 612909180000000000.
                var thres = new TimeZoneThreshold(3226230000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3242563200 maps to 613072512000000000.
                var thres = new TimeZoneThreshold(3242563200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 3257679600 maps to 613223676000000000, the end before the long standard stretch.
                var thres = new TimeZoneThreshold(3257679600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4102408800 maps to 621670968000000000. The next entry is AEST as well, so there
                // is no offset change here; GetNextDSTChange skips this point while UtcToLocal and
                // LocalToUtc keep a cut at it.
                var thres = new TimeZoneThreshold(4102408800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4128595200 maps to 621932832000000000: still +10 h up to here, and UtcToLocal
                // switches to +11 h from this instant, which matches the AEDT entry that follows.
                var thres = new TimeZoneThreshold(4128595200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 4138876800 maps to 622035648000000000, which is 10281600 s (119 days) after the
                // previous entry.
                var thres = new TimeZoneThreshold(4138876800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4160044800 maps to 622247328000000000.
                var thres = new TimeZoneThreshold(4160044800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 4170931200 maps to 622356192000000000.
                var thres = new TimeZoneThreshold(4170931200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4191494400 maps to 622561824000000000, which is 20563200 s (238 days) after the
                // previous entry.
                var thres = new TimeZoneThreshold(4191494400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 4202380800 maps to 622670688000000000, which is 10886400 s (126 days) later.
                var thres = new TimeZoneThreshold(4202380800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4222944000 maps to 622876320000000000.
                var thres = new TimeZoneThreshold(4222944000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 4233830400 maps to 622985184000000000.
                var thres = new TimeZoneThreshold(4233830400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4254393600 maps to 623190816000000000.
                var thres = new TimeZoneThreshold(4254393600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 4265884800 maps to 623305728000000000, the end of the 133-day daylight span.
                var thres = new TimeZoneThreshold(4265884800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4286448000 maps to 623511360000000000.
                var thres = new TimeZoneThreshold(4286448000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 4297334400 maps to 623620224000000000.
                var thres = new TimeZoneThreshold(4297334400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4317897600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4328784000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4349347200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4360233600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4380796800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4391683200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4412246400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4423132800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4443696000 maps to 625083840000000000.
                var thres = new TimeZoneThreshold(4443696000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 4457606400 maps to 625222944000000000, only 13910400 s (161 days) after the
                // previous entry.
                var thres = new TimeZoneThreshold(4457606400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4475750400 maps to 625404384000000000.
                var thres = new TimeZoneThreshold(4475750400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4486636800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4507200000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4518086400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4538649600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4549536000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4570099200L, offsets);
                // 4570099200 maps to 626347872000000000.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4582195200L, offsets);
                // 4582195200 maps to 626468832000000000, which is 12096000 s (140 days) after the
                // previous entry.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4600944000L, offsets);
                // 4600944000 maps to 626656320000000000, which is 18748800 s (217 days) later.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4613644800L, offsets);
                // 4613644800 maps to 626783328000000000.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4632998400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4645699200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4665052800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4677148800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4696502400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4707388800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4727952000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4738838400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4759401600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4770288000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4790851200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4802342400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4822905600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4833792000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4854355200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4865241600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4885804800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4899110400L, offsets);
                // 4899110400 maps to 629637984000000000.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4917254400L, offsets);
                // 4917254400 maps to 629819424000000000.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4930560000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4948704000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4962009600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4980153600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4993459200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5012208000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5024908800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5038214400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5056358400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5075107200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5088412800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5106556800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5119862400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5138006400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5151312000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5170060800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5182761600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5201510400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5214816000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5232960000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5245660800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5264409600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5278320000L, offsets);
                // 5278320000 maps to 633430080000000000, closing a 161-day daylight span; from
                // here the gaps become 15724800 s, or 182 days.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5294044800L, offsets);
                // 5294044800 maps to 633587328000000000, 182 days later.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5309769600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5325494400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5341219200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5356944000 maps to 634216320000000000.
                var thres = new TimeZoneThreshold(5356944000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5372668800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5388393600L, offsets);
                // 5388393600 maps to 634530816000000000.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5404118400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5420448000L, offsets);
                // 5420448000 maps to 634851360000000000, which is 16329600 s (189 days) after the
                // previous entry, the longer standard span also seen in UtcToLocal.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5436172800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5451897600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5467622400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5483347200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5499072000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5514796800 maps to 635794848000000000.
                var thres = new TimeZoneThreshold(5514796800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5530521600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5546246400 maps to 636109344000000000, the top-level cut of GetNextDSTChange.
                var thres = new TimeZoneThreshold(5546246400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5561971200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5577696000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5593420800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5609750400 maps to 636744384000000000, another 189-day standard span.
                var thres = new TimeZoneThreshold(5609750400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5625475200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5641200000 maps to 637058880000000000.
                var thres = new TimeZoneThreshold(5641200000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5656924800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5672649600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5688374400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5704099200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5719824000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5735548800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5751273600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5766998400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5783328000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5799052800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5814777600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5830502400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5846227200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5861952000 maps to 639266400000000000.
                var thres = new TimeZoneThreshold(5861952000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5877676800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5893401600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5909126400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5924851200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5940576000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5956905600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5972630400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5988355200 maps to 640530432000000000.
                var thres = new TimeZoneThreshold(5988355200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6004080000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6019804800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6035529600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6051254400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6066979200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6082704000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6098428800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 6114153600 maps to 641788416000000000.
                var thres = new TimeZoneThreshold(6114153600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6129878400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6146208000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6161932800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6177657600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6193382400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 6209107200 maps to 642737952000000000, the last boundary UtcToLocal tests.
                var thres = new TimeZoneThreshold(6209107200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 6216786000 maps to 642814740000000000, the fixed value GetNextDSTChange returns
                // for every input past the last tested boundary. It lies 7678800 s, or 88 days 21
                // h, after the previous entry.
                var thres = new TimeZoneThreshold(6216786000L, offsets);
                thresholds.Add(thres);
            }
            // Wraps the local list; no other reference to it remains, so the collection cannot
            // change after this returns.
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Cache for the local threshold list. It is built on first demand and then shared, in the
        /// same way as the UTC cache.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
        /// <summary>
        /// A separate lock, so building this list never blocks a caller that is building the UTC
        /// list.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// The same double-checked pattern as GetUtcThresholds, applied to the local list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Fast path once the list exists.
            if(_localThresholds == null)
            {
                lock(_lockLocalObj)
                {
                    // Second test under the lock, so only the first waiting caller builds the
                    // list.
                    if(_localThresholds == null)
                    {
                        // Static build with no instance state read.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            // Every caller after the first gets the same instance.
            return _localThresholds;
        }

        /// <summary>
        /// Builds the wall-clock view. Each entry's count is the matching UTC entry shifted by the
        /// offset that takes over at that point (36000 s at an end, 39600 s at a start), so a local
        /// count meets LocalToUtc's cuts by the same s × 10^7 + 580646880000000000 rule. After most
        /// daylight entries comes an entry 3600 s later that holds two offsets, daylight first, for
        /// the wall-clock hour that occurs twice; LocalToUtc resolves that hour with the first of
        /// the two.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Ascending like the UTC list. Its count is larger because of the extra two-offset
            // entries.
            var thresholds = new List<ITimeZoneThreshold>();

            {
                // Block scope again lets each entry reuse the names offsets and thres.
                var offsets = new List<ITimeZoneOffset>();

                // The 292 s repeated at the first change get no two-offset entry; LocalToUtc
                // resolves them with AEST.
                offsets.Add(new TimeZoneOffset(36292, "LMT"));
                // 1706831708 = 1706795708 + 36000, which maps to 597715197080000000, LocalToUtc's
                // first cut.
                var thres = new TimeZoneThreshold(1706831708L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                // Standard time up to this point, including the hour skipped at the start.
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 2398381200 = 2398341600 + 39600, which maps to 604630692000000000, where
                // LocalToUtc starts subtracting 11 h.
                var thres = new TimeZoneThreshold(2398381200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 2405552400 = 2405516400 + 36000, which maps to 604702404000000000, the first cut
                // of the first end.
                var thres = new TimeZoneThreshold(2405552400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                // Daylight is listed first, and that is the reading LocalToUtc uses for the
                // repeated hour.
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // Standard is the second reading of the same wall time.
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 2405556000 is 3600 s after the previous entry and maps to 604702440000000000,
                // where LocalToUtc switches to 10 h.
                var thres = new TimeZoneThreshold(2405556000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3187306800 maps to 612519948000000000.
                var thres = new TimeZoneThreshold(3187306800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 3194816400 maps to 612595044000000000.
                var thres = new TimeZoneThreshold(3194816400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3194820000 maps to 612595080000000000, the far edge of that repeated hour.
                var thres = new TimeZoneThreshold(3194820000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3210548400 maps to 612752364000000000.
                var thres = new TimeZoneThreshold(3210548400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 3226266000 maps to 612909540000000000. LocalToUtc has no cut at this value,
                // because its branch on both sides subtracts 11 h.
                var thres = new TimeZoneThreshold(3226266000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3226269600 maps to 612909576000000000, a cut in LocalToUtc.
                var thres = new TimeZoneThreshold(3226269600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3242602800 maps to 613072908000000000.
                var thres = new TimeZoneThreshold(3242602800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 3257715600 maps to 613224036000000000.
                var thres = new TimeZoneThreshold(3257715600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 3257719200 maps to 613224072000000000, the start of the long standard stretch in
                // local terms.
                var thres = new TimeZoneThreshold(3257719200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                // Standard on both sides of this point; it mirrors the AEST pair in the UTC list.
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4102444800 = 4102408800 + 36000, which maps to 621671328000000000, the no-change
                // cut in LocalToUtc.
                var thres = new TimeZoneThreshold(4102444800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4128634800 = 4128595200 + 39600, which maps to 621933228000000000.
                var thres = new TimeZoneThreshold(4128634800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 4138912800 maps to 622036008000000000.
                var thres = new TimeZoneThreshold(4138912800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4138916400 maps to 622036044000000000.
                var thres = new TimeZoneThreshold(4138916400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4160084400 maps to 622247724000000000.
                var thres = new TimeZoneThreshold(4160084400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 4170967200 maps to 622356552000000000, another end whose first cut LocalToUtc
                // folds into a single branch.
                var thres = new TimeZoneThreshold(4170967200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4170970800 maps to 622356588000000000, a block cut in LocalToUtc.
                var thres = new TimeZoneThreshold(4170970800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4191534000 maps to 622562220000000000.
                var thres = new TimeZoneThreshold(4191534000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 4202416800 maps to 622671048000000000.
                var thres = new TimeZoneThreshold(4202416800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 4202420400 maps to 622671084000000000.
                var thres = new TimeZoneThreshold(4202420400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4222983600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4233866400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4233870000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4254433200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4265920800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4265924400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4286487600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4297370400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4297374000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4317937200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4328820000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4328823600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4349386800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4360269600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4360273200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4380836400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4391719200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4391722800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4412286000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4423168800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4423172400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4443735600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4457642400L, offsets);
                // 4457642400 maps to 625223304000000000, the end of the 161-day daylight span plus
                // 10 h.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4457646000L, offsets);
                // 4457646000 maps to 625223340000000000.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4475790000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4486672800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4486676400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4507239600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4518122400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4518126000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4538689200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4549572000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4549575600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4570138800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4582231200L, offsets);
                // 4582231200 maps to 626469192000000000.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4582234800L, offsets);
                // 4582234800 maps to 626469228000000000.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4600983600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4613680800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4613684400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4633038000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4645735200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4645738800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4665092400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4677184800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4677188400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4696542000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4707424800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4707428400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4727991600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4738874400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4738878000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4759441200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4770324000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4770327600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4790890800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4802378400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4802382000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4822945200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4833828000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4833831600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4854394800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4865277600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4865281200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4885844400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4899146400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4899150000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4917294000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4930596000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4930599600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4948743600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4962045600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4962049200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4980193200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(4993495200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(4993498800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5012247600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5024944800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5024948400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5038254000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5056394400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5056398000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5075146800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5088448800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5088452400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5106596400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5119898400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5119902000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5138046000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5151348000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5151351600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5170100400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5182797600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5182801200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5201550000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5214852000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5214855600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5232999600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5245696800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5245700400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5264449200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5278356000L, offsets);
                // 5278356000 maps to 633430440000000000.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5278359600L, offsets);
                // 5278359600 maps to 633430476000000000.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5294084400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5309805600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5309809200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5325534000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5341255200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5341258800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5356983600 maps to 634216716000000000.
                var thres = new TimeZoneThreshold(5356983600L, offsets);
                // The gap to the previous pair entry is 15721200 s, which is 182 days less the
                // 3600 s of the pair offset.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5372704800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5372708400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5388433200 maps to 634531212000000000.
                var thres = new TimeZoneThreshold(5388433200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5404154400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5404158000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5420487600 maps to 634851756000000000, the 189-day span in local terms.
                var thres = new TimeZoneThreshold(5420487600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5436208800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5436212400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5451937200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5467658400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5467662000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5483386800 maps to 635166252000000000.
                var thres = new TimeZoneThreshold(5483386800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5499108000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5499111600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5514836400 maps to 635795244000000000.
                var thres = new TimeZoneThreshold(5514836400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5530557600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5530561200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5546286000 maps to 636109740000000000.
                var thres = new TimeZoneThreshold(5546286000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5562007200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5562010800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5577735600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5593456800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5593460400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5609790000 maps to 636744780000000000.
                var thres = new TimeZoneThreshold(5609790000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5625511200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5625514800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5641239600 maps to 637059276000000000.
                var thres = new TimeZoneThreshold(5641239600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5656960800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5656964400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5672689200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5688410400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5688414000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5704138800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5719860000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5719863600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5735588400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5751309600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5751313200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5767038000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5783364000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5783367600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5799092400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5814813600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5814817200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5830542000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5846263200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5846266800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5861991600 maps to 639266796000000000.
                var thres = new TimeZoneThreshold(5861991600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5877712800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5877716400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5893441200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5909162400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5909166000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5924890800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5940612000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5940615600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5956945200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(5972666400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(5972670000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 5988394800 maps to 640530828000000000.
                var thres = new TimeZoneThreshold(5988394800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6004116000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6004119600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6019844400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6035565600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6035569200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6051294000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6067015200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6067018800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6082743600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6098464800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6098468400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 6114193200 maps to 641788812000000000.
                var thres = new TimeZoneThreshold(6114193200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6129914400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6129918000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6146247600L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6161968800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6161972400L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                var thres = new TimeZoneThreshold(6177697200L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                var thres = new TimeZoneThreshold(6193418400L, offsets);
                // 6193418400 maps to 642581064000000000.
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 6193422000 maps to 642581100000000000, the last repeated-hour edge LocalToUtc
                // tests.
                var thres = new TimeZoneThreshold(6193422000L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                offsets.Add(new TimeZoneOffset(36000, "AEST-10"));
                // 6209146800 maps to 642738348000000000, the last cut in LocalToUtc.
                var thres = new TimeZoneThreshold(6209146800L, offsets);
                thresholds.Add(thres);
            }
            {
                var offsets = new List<ITimeZoneOffset>();

                // Last entry, with no pair after it.
                offsets.Add(new TimeZoneOffset(39600, "AEDT-11"));
                // 6216825600 = 6216786000 + 39600, which maps to 642815136000000000. LocalToUtc
                // has no cut at this value and keeps subtracting 11 h beyond it.
                var thres = new TimeZoneThreshold(6216825600L, offsets);
                thresholds.Add(thres);
            }
            // Both lists end on an AEDT entry, so their last offsets agree.
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Cache for the info object, built on first read and then shared.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj = null;
        /// <summary>
        /// A separate lock, so this cache does not wait on either threshold list.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// An explicit interface property, reachable only through an ITimeZoneThresholdInfoProvider
        /// reference.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Fast path once the object exists.
                if(_infoObj == null)
                {
                    // First readers are serialised here.
                    lock(_lockInfoObj)
                    {
                        // A reader that waited finds the object already built.
                        if(_infoObj == null)
                        {
                            // Receives this converter. The object is created at most once per
                            // instance, and later reads return it.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                // The same instance is returned on every read after the first.
                return _infoObj;
            }
        }
    }
}
