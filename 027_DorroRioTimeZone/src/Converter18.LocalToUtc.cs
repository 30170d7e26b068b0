/*
 * Converts a local wall-clock DateTime to UTC. It looks up the tick count in a hard-coded,
 * ascending list of thresholds and applies the shift that belongs to the matching range. The
 * lookup is a nested chain of strict less-than tests: an outer test picks a wide span, an inner
 * block splits that span further, and the first test that passes returns at once. Each range
 * therefore runs from the last failed threshold up to, but not including, the next one. Only four
 * shifts appear: plus 2205 seconds, zero, minus one hour and minus two hours. The class is
 * partial, and this part holds only the explicit ITimeConverter.LocalToUtc implementation, which
 * reads no fields and keeps no state between calls.
 */
using System;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter18 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// As an explicit interface implementation, this can be called only through an
        /// ITimeConverter reference, not on a Converter18 variable. Only local.Ticks is read, so
        /// local.Kind plays no part: a value already marked Utc or Unspecified is shifted the same
        /// way as a Local one. The result is always built with DateTimeKind.Utc. No input makes the
        /// constructor throw, because subtraction is reached only for ticks of at least
        /// 604460448000000000, and addition only below 603052150050000000, both far from the
        /// DateTime limits.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Ticks are 100-nanosecond units, the same unit as every threshold and shift literal
            // below. So 36000000000 is 3600 seconds (one hour), 72000000000 is 7200 seconds (two
            // hours) and 22050000000 is 2205 seconds (36 minutes 45 seconds). Subtracting a shift
            // means the local clock runs ahead of UTC by that amount, and adding means it runs
            // behind. For example, t = 610000000000000000 in a minus-one-hour range gives
            // 609999964000000000.
            long t = local.Ticks;
            // The outermost splits are at 614965896000000000, 629003340000000000,
            // 639605412000000000, 640548936000000000, 641625480000000000 and 642756420000000000.
            // The first two spans are cut again into nested blocks, each followed by an inline run
            // of tests for its remaining tail; the later spans are tested inline. Every threshold
            // must stay strictly ascending along each path, and a block's inner thresholds must
            // lie between its bounds, or some ticks would reach the wrong range. The comment after
            // each test records the lower bound that holds once it fails. A value equal to a
            // threshold belongs to the range above it.
            if (t < 614965896000000000L)
            {
                // Covers everything below 605193948000000000, including DateTime.MinValue. After
                // the added-shift ranges it alternates between zero and minus one hour. Each
                // minus-one-hour stretch is followed by an hour-long range with the same shift,
                // and then the zero range starts. For t = 604577970000000000, which lies in
                // [604577952000000000, 604577988000000000), the result is 604577934000000000. One
                // hour later, t = 604600000000000000 falls past 604577988000000000 and comes back
                // unchanged.
                if (t < 605193948000000000L)
                {
                    // The two first tests return the same shift, so every tick count below
                    // 603052150050000000 gets 2205 seconds added. For example, t = 0 gives
                    // 22050000000, and t = 603052150049999999 is still shifted. At exactly
                    // 603052150050000000 the next test takes over and returns the value unchanged.
                    // Adding here cannot overflow, because these ranges sit far below
                    // DateTime.MaxValue.
                    if (t < 594216864000000000L) return new DateTime(t + 22050000000L, DateTimeKind.Utc);
                    // t >= 594216864000000000L
                    if (t < 603052150050000000L) return new DateTime(t + 22050000000L, DateTimeKind.Utc);
                    // t >= 603052150050000000L
                    if (t < 604460448000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 604460448000000000L
                    if (t < 604577952000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 604577952000000000L
                    if (t < 604577988000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 604577988000000000L
                    if (t < 604681632000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 604681632000000000L
                    if (t < 604878588000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 604878588000000000L
                    if (t < 604878624000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 604878624000000000L
                    if (t < 604997856000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 604997856000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 604997856000000000L
                }
                // t >= 605193948000000000L
                if (t < 606140928000000000L)
                {
                    // The first range, [605193948000000000, 605193984000000000), is one hour long
                    // and keeps the minus-one-hour shift that ends the previous block, so that
                    // hour straddles the split between blocks. For example, t = 605193970000000000
                    // gives 605193934000000000. After that hour the block runs zero, minus one
                    // hour, then an hour-long minus-one-hour range, twice over. It ends with minus
                    // one hour from 605943936000000000 up to the block bound 606140928000000000.
                    if (t < 605193984000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 605193984000000000L
                    if (t < 605312352000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 605312352000000000L
                    if (t < 605509308000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 605509308000000000L
                    if (t < 605509344000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 605509344000000000L
                    if (t < 605628576000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 605628576000000000L
                    if (t < 605825532000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 605825532000000000L
                    if (t < 605825568000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 605825568000000000L
                    if (t < 605943936000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 605943936000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 605943936000000000L
                }
                // t >= 606140928000000000L
                if (t < 608192064000000000L)
                {
                    // Begins with a zero-shift range from 606140928000000000 to
                    // 606931488000000000, which is 79056000 seconds or 915 days. Three rounds
                    // follow, each of minus one hour, a same-shift hour, then zero. The last zero
                    // range runs on to the block bound 608192064000000000. As a trace, t =
                    // 607087850000000000 lies inside [607087836000000000, 607087872000000000), so
                    // it gets one hour taken off and returns 607087814000000000.
                    if (t < 606931488000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 606931488000000000L
                    if (t < 607087836000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 607087836000000000L
                    if (t < 607087872000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 607087872000000000L
                    if (t < 607563072000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 607563072000000000L
                    if (t < 607708188000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 607708188000000000L
                    if (t < 607708224000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 607708224000000000L
                    if (t < 607871520000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 607871520000000000L
                    if (t < 608022684000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 608022684000000000L
                    if (t < 608022720000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 608022720000000000L
                    return new DateTime(t, DateTimeKind.Utc); // t >= 608022720000000000L
                }
                // t >= 608192064000000000L
                if (t < 609601212000000000L)
                {
                    // Starts with minus one hour at the block bound 608192064000000000, directly
                    // after the zero range that ends the previous block. Three rounds of hour-long
                    // repeats and zero ranges follow, and the last range is minus one hour from
                    // 609444000000000000 to 609601212000000000. Because the tests are strict, t =
                    // 609141600000000000 exactly fails the test at 609141600000000000 and returns
                    // 609141564000000000.
                    if (t < 608343228000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 608343228000000000L
                    if (t < 608343264000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 608343264000000000L
                    if (t < 608512608000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 608512608000000000L
                    if (t < 608657724000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 608657724000000000L
                    if (t < 608657760000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 608657760000000000L
                    if (t < 609141600000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 609141600000000000L
                    if (t < 609286716000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 609286716000000000L
                    if (t < 609286752000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 609286752000000000L
                    if (t < 609444000000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 609444000000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 609444000000000000L
                }
                // t >= 609601212000000000L
                if (t < 610865280000000000L)
                {
                    // Opens with the hour [609601212000000000, 609601248000000000) at minus one
                    // hour, which carries on the shift that ends the previous block. A zero range
                    // of 47779200 seconds, or 553 days, comes next, followed by the usual
                    // minus-one-hour, repeat-hour and zero rounds. For example, t =
                    // 610550760000000000 sits in the hour before 610550784000000000 and gives
                    // 610550724000000000. The block ends with minus one hour up to
                    // 610865280000000000.
                    if (t < 609601248000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 609601248000000000L
                    if (t < 610079040000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 610079040000000000L
                    if (t < 610236252000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 610236252000000000L
                    if (t < 610236288000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 610236288000000000L
                    if (t < 610387488000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 610387488000000000L
                    if (t < 610550748000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 610550748000000000L
                    if (t < 610550784000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 610550784000000000L
                    if (t < 610720128000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 610720128000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 610720128000000000L
                }
                // t >= 610865280000000000L
                if (t < 611935776000000000L)
                {
                    // Opens with zero shift up to 611022528000000000, then runs three rounds of
                    // minus one hour, a same-shift hour, and zero. It ends with the zero range
                    // [611851104000000000, 611935776000000000). As a trace, t = 611851080000000000
                    // is still inside the hour-long range and returns 611851044000000000. By
                    // contrast, t = 611900000000000000 is past 611851104000000000 and is returned
                    // unchanged.
                    if (t < 611022528000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 611022528000000000L
                    if (t < 611179740000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 611179740000000000L
                    if (t < 611179776000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 611179776000000000L
                    if (t < 611330976000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 611330976000000000L
                    if (t < 611494236000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 611494236000000000L
                    if (t < 611494272000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 611494272000000000L
                    if (t < 611663616000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 611663616000000000L
                    if (t < 611851068000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 611851068000000000L
                    if (t < 611851104000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 611851104000000000L
                    return new DateTime(t, DateTimeKind.Utc); // t >= 611851104000000000L
                }
                // t >= 611935776000000000L
                if (t < 612776412000000000L)
                {
                    // The first two-hour shift appears here. The range [612582912000000000,
                    // 612619200000000000) is minus one hour, lasting 3628800 seconds or 42 days.
                    // Minus two hours then runs to 612715932000000000, followed by a
                    // two-hour-shift hour up to 612715968000000000, after which the shift is minus
                    // one hour again. So t = 612715950000000000 gives 612715878000000000, while t
                    // = 612715968000000000 gives 612715932000000000. Across this drop the shift
                    // falls by one hour, not to zero.
                    if (t < 612129276000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 612129276000000000L
                    if (t < 612129312000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 612129312000000000L
                    if (t < 612286560000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 612286560000000000L
                    if (t < 612444636000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 612444636000000000L
                    if (t < 612444672000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 612444672000000000L
                    if (t < 612582912000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 612582912000000000L
                    if (t < 612619200000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 612619200000000000L
                    if (t < 612715932000000000L) return new DateTime(t -72000000000L, DateTimeKind.Utc);
                    // t >= 612715932000000000L
                    if (t < 612715968000000000L) return new DateTime(t -72000000000L, DateTimeKind.Utc);
                    // t >= 612715968000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 612715968000000000L
                }
                // t >= 612776412000000000L
                if (t < 613357020000000000L)
                {
                    // The first hour, up to 612776448000000000, keeps the previous block's
                    // minus-one-hour shift. After zero, the shift rises one hour at a time: minus
                    // one hour from 612897408000000000 for 35 days, then minus two hours from
                    // 612927648000000000. It then falls back one hour at a time, each fall through
                    // an hour-long range. For example, t = 613042540000000000 gives
                    // 613042468000000000, and t = 613096970000000000 gives 613096934000000000. The
                    // block ends by rising again to minus two hours from 613248192000000000.
                    if (t < 612776448000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 612776448000000000L
                    if (t < 612897408000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 612897408000000000L
                    if (t < 612927648000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 612927648000000000L
                    if (t < 613042524000000000L) return new DateTime(t -72000000000L, DateTimeKind.Utc);
                    // t >= 613042524000000000L
                    if (t < 613042560000000000L) return new DateTime(t -72000000000L, DateTimeKind.Utc);
                    // t >= 613042560000000000L
                    if (t < 613096956000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 613096956000000000L
                    if (t < 613096992000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 613096992000000000L
                    if (t < 613211904000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 613211904000000000L
                    if (t < 613248192000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 613248192000000000L
                    return new DateTime(t -72000000000L, DateTimeKind.Utc); // t >= 613248192000000000L
                }
                // t >= 613357020000000000L
                if (t < 613865088000000000L)
                {
                    // The opening hour, up to 613357056000000000, keeps the minus-two-hour shift
                    // that ends the previous block. So t = 613357030000000000 gives
                    // 613356958000000000. The shift then steps down to minus one hour, through a
                    // repeat hour, and to zero. It rises again through a 42-day minus-one-hour
                    // range to minus two hours from 613562688000000000. Finally it steps back down
                    // to zero, which holds up to the block bound 613865088000000000.
                    if (t < 613357056000000000L) return new DateTime(t -72000000000L, DateTimeKind.Utc);
                    // t >= 613357056000000000L
                    if (t < 613411452000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 613411452000000000L
                    if (t < 613411488000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 613411488000000000L
                    if (t < 613526400000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 613526400000000000L
                    if (t < 613562688000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 613562688000000000L
                    if (t < 613671516000000000L) return new DateTime(t -72000000000L, DateTimeKind.Utc);
                    // t >= 613671516000000000L
                    if (t < 613671552000000000L) return new DateTime(t -72000000000L, DateTimeKind.Utc);
                    // t >= 613671552000000000L
                    if (t < 613725948000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 613725948000000000L
                    if (t < 613725984000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 613725984000000000L
                    return new DateTime(t, DateTimeKind.Utc); // t >= 613725984000000000L
                }
                // t >= 613865088000000000L
                if (t < 614022300000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 614022300000000000L
                if (t < 614022336000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 614022336000000000L
                if (t < 614179692000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 614179692000000000L
                if (t < 614336904000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 614336904000000000L
                if (t < 614336940000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 614336940000000000L
                if (t < 614494188000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 614494188000000000L
                if (t < 614651400000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 614651400000000000L
                if (t < 614651436000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 614651436000000000L
                if (t < 614808684000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 614808684000000000L
                return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 614808684000000000L
            }
            // t >= 614965896000000000L
            if (t < 629003340000000000L)
            {
                // Handles [614965896000000000, 629003340000000000) with nine nested blocks and an
                // inline tail. In that tail, two adjacent minus-one-hour ranges meet at
                // 628531560000000000 with no change of result. Minus two hours then runs from
                // 628688844000000000, and a two-hour-shift hour follows up to 628846092000000000.
                // For example, t = 628846070000000000 gives 628845998000000000. From that point
                // minus one hour runs to the branch bound.
                if (t < 616229964000000000L)
                {
                    // Begins with the hour [614965896000000000, 614965932000000000) at minus one
                    // hour, continuing the shift that ends the first branch. Then comes a zero
                    // range of 47174400 seconds, or 546 days, up to 615437676000000000. Next are
                    // minus-one-hour, repeat-hour and zero rounds, ending with minus one hour from
                    // 616072716000000000. For example, t = 615600950000000000 falls in the repeat
                    // hour and returns 615600914000000000.
                    if (t < 614965932000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 614965932000000000L
                    if (t < 615437676000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 615437676000000000L
                    if (t < 615600936000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 615600936000000000L
                    if (t < 615600972000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 615600972000000000L
                    if (t < 615758220000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 615758220000000000L
                    if (t < 615915432000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 615915432000000000L
                    if (t < 615915468000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 615915468000000000L
                    if (t < 616072716000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 616072716000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 616072716000000000L
                }
                // t >= 616229964000000000L
                if (t < 617336748000000000L)
                {
                    // Starts with zero shift and ends with the zero range [617179500000000000,
                    // 617336748000000000). In between are three minus-one-hour stretches, for
                    // example [616387212000000000, 616544424000000000), which is 15721200 seconds
                    // or 181 days 23 hours. Each stretch is followed by one more hour at the same
                    // shift. As a trace, t = 617179480000000000 is in that extra hour and gives
                    // 617179444000000000.
                    if (t < 616387212000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 616387212000000000L
                    if (t < 616544424000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 616544424000000000L
                    if (t < 616544460000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 616544460000000000L
                    if (t < 616701708000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 616701708000000000L
                    if (t < 616858920000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 616858920000000000L
                    if (t < 616858956000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 616858956000000000L
                    if (t < 617016204000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 617016204000000000L
                    if (t < 617179464000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 617179464000000000L
                    if (t < 617179500000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 617179500000000000L
                    return new DateTime(t, DateTimeKind.Utc); // t >= 617179500000000000L
                }
                // t >= 617336748000000000L
                if (t < 618437448000000000L)
                {
                    // Opens with minus one hour, then runs three rounds of repeat hour, zero and
                    // minus one hour. The last minus-one-hour range runs from 618280236000000000
                    // to the block bound 618437448000000000. Boundaries are exclusive on the upper
                    // side. So t = 617493960000000000 lands in the repeat hour and gives
                    // 617493924000000000, while t = 617493996000000000 has passed it and is
                    // returned unchanged.
                    if (t < 617493960000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 617493960000000000L
                    if (t < 617493996000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 617493996000000000L
                    if (t < 617651244000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 617651244000000000L
                    if (t < 617808456000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 617808456000000000L
                    if (t < 617808492000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 617808492000000000L
                    if (t < 617965740000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 617965740000000000L
                    if (t < 618122952000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 618122952000000000L
                    if (t < 618122988000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 618122988000000000L
                    if (t < 618280236000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 618280236000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 618280236000000000L
                }
                // t >= 618437448000000000L
                if (t < 619387020000000000L)
                {
                    // Opens with the hour-long range [618437448000000000, 618437484000000000),
                    // which keeps the minus-one-hour shift that ends the previous block. For
                    // example, t = 618437460000000000 gives 618437424000000000. Zero and
                    // minus-one-hour rounds follow, ending with minus one hour from
                    // 619229772000000000 up to 619387020000000000.
                    if (t < 618437484000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 618437484000000000L
                    if (t < 618594732000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 618594732000000000L
                    if (t < 618751944000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 618751944000000000L
                    if (t < 618751980000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 618751980000000000L
                    if (t < 618909228000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 618909228000000000L
                    if (t < 619072488000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 619072488000000000L
                    if (t < 619072524000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 619072524000000000L
                    if (t < 619229772000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 619229772000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 619229772000000000L
                }
                // t >= 619387020000000000L
                if (t < 623638692000000000L)
                {
                    // Starts with zero shift and runs two minus-one-hour rounds. Then comes a long
                    // minus-one-hour range from 620173260000000000 to 623481408000000000, which is
                    // 330814800 seconds or 3828 days 21 hours. For example, t = 622000000000000000
                    // returns 621999964000000000. A one-hour range at the same shift closes it,
                    // and zero then holds up to 623638692000000000.
                    if (t < 619544268000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 619544268000000000L
                    if (t < 619701480000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 619701480000000000L
                    if (t < 619701516000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 619701516000000000L
                    if (t < 619858764000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 619858764000000000L
                    if (t < 620015976000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 620015976000000000L
                    if (t < 620016012000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 620016012000000000L
                    if (t < 620173260000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 620173260000000000L
                    if (t < 623481408000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 623481408000000000L
                    if (t < 623481444000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 623481444000000000L
                    return new DateTime(t, DateTimeKind.Utc); // t >= 623481444000000000L
                }
                // t >= 623638692000000000L
                if (t < 624745476000000000L)
                {
                    // Opens with minus one hour up to 623795904000000000, followed by its repeat
                    // hour. Zero shift then covers [623795940000000000, 623959236000000000), which
                    // is 189 days. Two more such rounds follow, and the block ends with minus one
                    // hour from 624588228000000000. For example, t = 624430990000000000 sits in
                    // the hour before 624431016000000000 and gives 624430954000000000.
                    if (t < 623795904000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 623795904000000000L
                    if (t < 623795940000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 623795940000000000L
                    if (t < 623959236000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 623959236000000000L
                    if (t < 624116448000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 624116448000000000L
                    if (t < 624116484000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 624116484000000000L
                    if (t < 624273732000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 624273732000000000L
                    if (t < 624430980000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 624430980000000000L
                    if (t < 624431016000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 624431016000000000L
                    if (t < 624588228000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 624588228000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 624588228000000000L
                }
                // t >= 624745476000000000L
                if (t < 625689000000000000L)
                {
                    // The first hour keeps the minus-one-hour shift that ends the previous block.
                    // At exactly the block bound, t = 624745476000000000 gives 624745440000000000.
                    // Zero and minus-one-hour rounds follow, each minus-one-hour stretch ending
                    // with its extra hour. The block ends with minus one hour from
                    // 625531788000000000 up to 625689000000000000.
                    if (t < 624745512000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 624745512000000000L
                    if (t < 624902760000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 624902760000000000L
                    if (t < 625059972000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 625059972000000000L
                    if (t < 625060008000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 625060008000000000L
                    if (t < 625217256000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 625217256000000000L
                    if (t < 625374468000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 625374468000000000L
                    if (t < 625374504000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 625374504000000000L
                    if (t < 625531788000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 625531788000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 625531788000000000L
                }
                // t >= 625689000000000000L
                if (t < 626795784000000000L)
                {
                    // Begins and ends with zero shift, and the last zero range starts at
                    // 626638536000000000. It runs three rounds of minus one hour, each followed by
                    // an hour at the same shift before zero resumes. For example, t =
                    // 626324020000000000 lies in [626324004000000000, 626324040000000000) and
                    // gives 626323984000000000.
                    if (t < 625846248000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 625846248000000000L
                    if (t < 626009508000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 626009508000000000L
                    if (t < 626009544000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 626009544000000000L
                    if (t < 626166792000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 626166792000000000L
                    if (t < 626324004000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 626324004000000000L
                    if (t < 626324040000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 626324040000000000L
                    if (t < 626481288000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 626481288000000000L
                    if (t < 626638500000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 626638500000000000L
                    if (t < 626638536000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 626638536000000000L
                    return new DateTime(t, DateTimeKind.Utc); // t >= 626638536000000000L
                }
                // t >= 626795784000000000L
                if (t < 627902532000000000L)
                {
                    // Opens with minus one hour and ends with minus one hour from
                    // 627739272000000000 up to 627902532000000000. The switch there uses a strict
                    // test. So t = 627739271999999999 is still in the zero range and returns
                    // unchanged, while t = 627739272000000000 gives 627739236000000000.
                    if (t < 626952996000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 626952996000000000L
                    if (t < 626953032000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 626953032000000000L
                    if (t < 627110280000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 627110280000000000L
                    if (t < 627267492000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 627267492000000000L
                    if (t < 627267528000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 627267528000000000L
                    if (t < 627424776000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 627424776000000000L
                    if (t < 627581988000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 627581988000000000L
                    if (t < 627582024000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 627582024000000000L
                    if (t < 627739272000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 627739272000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 627739272000000000L
                }
                // t >= 627902532000000000L
                if (t < 627902568000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 627902568000000000L
                if (t < 628059816000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 628059816000000000L
                if (t < 628217028000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 628217028000000000L
                if (t < 628217064000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 628217064000000000L
                if (t < 628374312000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 628374312000000000L
                if (t < 628531560000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 628531560000000000L
                if (t < 628688844000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 628688844000000000L
                if (t < 628846056000000000L) return new DateTime(t -72000000000L, DateTimeKind.Utc);
                // t >= 628846056000000000L
                if (t < 628846092000000000L) return new DateTime(t -72000000000L, DateTimeKind.Utc);
                // t >= 628846092000000000L
                return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 628846092000000000L
            }
            // t >= 629003340000000000L
            if (t < 639605412000000000L)
            {
                // Handles [629003340000000000, 639605412000000000) with nine nested blocks and an
                // inline tail. That tail repeats minus one hour, a same-shift hour and zero three
                // times, then ends with minus one hour from 639417960000000000 to the branch
                // bound. The bound 639605412000000000 falls at the start of an hour-long range.
                // That hour is handled by the first test of the next span.
                if (t < 630134244000000000L)
                {
                    // Opens at minus two hours, stepping up from the minus-one-hour shift that
                    // ends the previous branch. It then falls to minus one hour, rises to minus
                    // two hours again, and falls back. Each fall passes through an hour-long range
                    // at the higher shift, so t = 629160570000000000 gives 629160498000000000.
                    // Later, two adjacent minus-one-hour ranges meet at 629638344000000000, so t =
                    // 629700000000000000 simply gives 629699964000000000. Zero begins at
                    // 629819784000000000, and the block ends at minus one hour.
                    if (t < 629160552000000000L) return new DateTime(t -72000000000L, DateTimeKind.Utc);
                    // t >= 629160552000000000L
                    if (t < 629160588000000000L) return new DateTime(t -72000000000L, DateTimeKind.Utc);
                    // t >= 629160588000000000L
                    if (t < 629317836000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 629317836000000000L
                    if (t < 629475048000000000L) return new DateTime(t -72000000000L, DateTimeKind.Utc);
                    // t >= 629475048000000000L
                    if (t < 629475084000000000L) return new DateTime(t -72000000000L, DateTimeKind.Utc);
                    // t >= 629475084000000000L
                    if (t < 629638344000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 629638344000000000L
                    if (t < 629819748000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 629819748000000000L
                    if (t < 629819784000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 629819784000000000L
                    if (t < 629952840000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 629952840000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 629952840000000000L
                }
                // t >= 630134244000000000L
                if (t < 631083816000000000L)
                {
                    // The first hour, up to 630134280000000000, keeps minus one hour from the
                    // previous block. Zero then follows for 13305600 seconds, or 154 days.
                    // Minus-one-hour and zero rounds come next, ending with minus one hour from
                    // 630896328000000000. For example, t = 630448750000000000 is in the hour
                    // before 630448776000000000 and gives 630448714000000000.
                    if (t < 630134280000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 630134280000000000L
                    if (t < 630267336000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 630267336000000000L
                    if (t < 630448740000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 630448740000000000L
                    if (t < 630448776000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 630448776000000000L
                    if (t < 630581832000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 630581832000000000L
                    if (t < 630769284000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 630769284000000000L
                    if (t < 630769320000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 630769320000000000L
                    if (t < 630896328000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 630896328000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 630896328000000000L
                }
                // t >= 631083816000000000L
                if (t < 632160360000000000L)
                {
                    // Starts at zero and ends with the zero range [632027304000000000,
                    // 632160360000000000). Between them are three minus-one-hour stretches, each
                    // followed by an hour at the same shift. For example, t = 632027290000000000
                    // is in the last such hour and returns 632027254000000000. Fourteen seconds of
                    // ticks later it would be returned unchanged.
                    if (t < 631210824000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 631210824000000000L
                    if (t < 631398276000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 631398276000000000L
                    if (t < 631398312000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 631398312000000000L
                    if (t < 631531368000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 631531368000000000L
                    if (t < 631712772000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 631712772000000000L
                    if (t < 631712808000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 631712808000000000L
                    if (t < 631845864000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 631845864000000000L
                    if (t < 632027268000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 632027268000000000L
                    if (t < 632027304000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 632027304000000000L
                    return new DateTime(t, DateTimeKind.Utc); // t >= 632027304000000000L
                }
                // t >= 632160360000000000L
                if (t < 633291300000000000L)
                {
                    // Opens with the minus-one-hour range [632160360000000000,
                    // 632347812000000000), which is 216 days 23 hours, and then its repeat hour.
                    // Zero and minus-one-hour rounds follow, ending with minus one hour from
                    // 633103848000000000. For example, t = 632662330000000000 lies in
                    // [632662308000000000, 632662344000000000) and gives 632662294000000000.
                    if (t < 632347812000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 632347812000000000L
                    if (t < 632347848000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 632347848000000000L
                    if (t < 632474856000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 632474856000000000L
                    if (t < 632662308000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 632662308000000000L
                    if (t < 632662344000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 632662344000000000L
                    if (t < 632789352000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 632789352000000000L
                    if (t < 632976804000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 632976804000000000L
                    if (t < 632976840000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 632976840000000000L
                    if (t < 633103848000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 633103848000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 633103848000000000L
                }
                // t >= 633291300000000000L
                if (t < 634240872000000000L)
                {
                    // The first hour, up to 633291336000000000, keeps the minus-one-hour shift
                    // that ends the previous block. For example, t = 633291320000000000 gives
                    // 633291284000000000. Then come zero ranges and minus-one-hour ranges, each
                    // minus-one-hour stretch followed by its extra hour. The block ends with minus
                    // one hour from 634053384000000000 up to 634240872000000000.
                    if (t < 633291336000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 633291336000000000L
                    if (t < 633424392000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 633424392000000000L
                    if (t < 633605796000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 633605796000000000L
                    if (t < 633605832000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 633605832000000000L
                    if (t < 633738888000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 633738888000000000L
                    if (t < 633920292000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 633920292000000000L
                    if (t < 633920328000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 633920328000000000L
                    if (t < 634053384000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 634053384000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 634053384000000000L
                }
                // t >= 634240872000000000L
                if (t < 635317416000000000L)
                {
                    // Begins and ends with zero, and the final zero range starts at
                    // 635184360000000000. Three minus-one-hour stretches lie between, each closed
                    // by an hour at the same shift. As a trace, t = 634869840000000000 falls in
                    // [634869828000000000, 634869864000000000) and returns 634869804000000000.
                    if (t < 634367880000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 634367880000000000L
                    if (t < 634555332000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 634555332000000000L
                    if (t < 634555368000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 634555368000000000L
                    if (t < 634682376000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 634682376000000000L
                    if (t < 634869828000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 634869828000000000L
                    if (t < 634869864000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 634869864000000000L
                    if (t < 635002920000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 635002920000000000L
                    if (t < 635184324000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 635184324000000000L
                    if (t < 635184360000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 635184360000000000L
                    return new DateTime(t, DateTimeKind.Utc); // t >= 635184360000000000L
                }
                // t >= 635317416000000000L
                if (t < 636448356000000000L)
                {
                    // Opens with minus one hour and ends with minus one hour from
                    // 636260904000000000. The hour-long range tests are strict on the upper side.
                    // So t = 636133860000000000 exactly lands in the repeat hour and gives
                    // 636133824000000000, while t = 636133896000000000 is the first tick of the
                    // zero range and comes back unchanged.
                    if (t < 635498820000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 635498820000000000L
                    if (t < 635498856000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 635498856000000000L
                    if (t < 635631912000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 635631912000000000L
                    if (t < 635813316000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 635813316000000000L
                    if (t < 635813352000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 635813352000000000L
                    if (t < 635946408000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 635946408000000000L
                    if (t < 636133860000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 636133860000000000L
                    if (t < 636133896000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 636133896000000000L
                    if (t < 636260904000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 636260904000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 636260904000000000L
                }
                // t >= 636448356000000000L
                if (t < 637391880000000000L)
                {
                    // The opening hour keeps minus one hour from the previous block. Zero then
                    // runs from 636448392000000000 to 636575400000000000, which is 147 days. Two
                    // rounds of minus one hour, a same-shift hour and zero follow, and the block
                    // ends with minus one hour from 637210440000000000. For example, t =
                    // 636762870000000000 gives 636762834000000000.
                    if (t < 636448392000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 636448392000000000L
                    if (t < 636575400000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 636575400000000000L
                    if (t < 636762852000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 636762852000000000L
                    if (t < 636762888000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 636762888000000000L
                    if (t < 636895944000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 636895944000000000L
                    if (t < 637077348000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 637077348000000000L
                    if (t < 637077384000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 637077384000000000L
                    if (t < 637210440000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 637210440000000000L
                    return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 637210440000000000L
                }
                // t >= 637391880000000000L
                if (t < 638474472000000000L)
                {
                    // Starts at zero and ends with zero from 638341416000000000 up to the block
                    // bound. Three minus-one-hour stretches sit between, each followed by one more
                    // hour at the same shift. For example, t = 638341400000000000 is in the last
                    // such hour and gives 638341364000000000.
                    if (t < 637524936000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 637524936000000000L
                    if (t < 637712388000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 637712388000000000L
                    if (t < 637712424000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 637712424000000000L
                    if (t < 637839432000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 637839432000000000L
                    if (t < 638026884000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 638026884000000000L
                    if (t < 638026920000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 638026920000000000L
                    if (t < 638153928000000000L) return new DateTime(t, DateTimeKind.Utc);
                    // t >= 638153928000000000L
                    if (t < 638341380000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 638341380000000000L
                    if (t < 638341416000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                    // t >= 638341416000000000L
                    return new DateTime(t, DateTimeKind.Utc); // t >= 638341416000000000L
                }
                // t >= 638474472000000000L
                if (t < 638655876000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 638655876000000000L
                if (t < 638655912000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 638655912000000000L
                if (t < 638788968000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 638788968000000000L
                if (t < 638970372000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 638970372000000000L
                if (t < 638970408000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 638970408000000000L
                if (t < 639103464000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 639103464000000000L
                if (t < 639284868000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 639284868000000000L
                if (t < 639284904000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 639284904000000000L
                if (t < 639417960000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 639417960000000000L
                return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 639417960000000000L
            }
            // t >= 639605412000000000L
            if (t < 640548936000000000L)
            {
                // This span has no nested block, so its tests run inline. The first hour, up to
                // 639605448000000000, keeps the minus-one-hour shift from the previous span. Zero
                // and minus-one-hour rounds follow, ending with minus one hour from
                // 640367496000000000. For example, t = 639919920000000000 is in the hour before
                // 639919944000000000 and gives 639919884000000000.
                if (t < 639605448000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 639605448000000000L
                if (t < 639732456000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 639732456000000000L
                if (t < 639919908000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 639919908000000000L
                if (t < 639919944000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 639919944000000000L
                if (t < 640046952000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 640046952000000000L
                if (t < 640234404000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 640234404000000000L
                if (t < 640234440000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 640234440000000000L
                if (t < 640367496000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 640367496000000000L
                return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 640367496000000000L
            }
            // t >= 640548936000000000L
            if (t < 641625480000000000L)
            {
                // Tested inline like the previous span. It begins at zero, runs three
                // minus-one-hour stretches each closed by a same-shift hour, and ends with zero
                // from 641498472000000000 to 641625480000000000. For example, t =
                // 641498450000000000 is still in the last extra hour and gives 641498414000000000.
                if (t < 640681992000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 640681992000000000L
                if (t < 640863396000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 640863396000000000L
                if (t < 640863432000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 640863432000000000L
                if (t < 640996488000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 640996488000000000L
                if (t < 641183940000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 641183940000000000L
                if (t < 641183976000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 641183976000000000L
                if (t < 641310984000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 641310984000000000L
                if (t < 641498436000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 641498436000000000L
                if (t < 641498472000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 641498472000000000L
                return new DateTime(t, DateTimeKind.Utc); // t >= 641498472000000000L
            }
            // t >= 641625480000000000L
            if (t < 642756420000000000L)
            {
                // Opens with minus one hour and ends with minus one hour from 642575016000000000
                // up to 642756420000000000. After this span, one more hour-long range at minus one
                // hour reaches 642756456000000000, so t = 642756440000000000 gives
                // 642756404000000000. Every later tick count, up to DateTime.MaxValue, is returned
                // unchanged; for example, t = 650000000000000000 stays 650000000000000000.
                if (t < 641812932000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 641812932000000000L
                if (t < 641812968000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 641812968000000000L
                if (t < 641939976000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 641939976000000000L
                if (t < 642127428000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 642127428000000000L
                if (t < 642127464000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 642127464000000000L
                if (t < 642260520000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 642260520000000000L
                if (t < 642441924000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 642441924000000000L
                if (t < 642441960000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
                // t >= 642441960000000000L
                if (t < 642575016000000000L) return new DateTime(t, DateTimeKind.Utc);
                // t >= 642575016000000000L
                return new DateTime(t -36000000000L, DateTimeKind.Utc); // t >= 642575016000000000L
            }
            // t >= 642756420000000000L
            if (t < 642756456000000000L) return new DateTime(t -36000000000L, DateTimeKind.Utc);
            // t >= 642756456000000000L
            return new DateTime(t, DateTimeKind.Utc);
        }
    }
}
