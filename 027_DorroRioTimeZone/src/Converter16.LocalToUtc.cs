/*
 * Converts a local wall-clock DateTime to UTC by finding which interval of a fixed, ascending set
 * of tick thresholds holds its tick count, then adding that interval's fixed offset. The
 * thresholds form a nested comparison tree. A top-level chain of bounds picks a block; in the
 * first three blocks, second-level bounds then pick a group; a short ascending chain inside picks
 * the interval and returns. The offsets are 126,520,000,000, 90,520,000,000, 126,000,000,000,
 * 90,000,000,000 and 54,000,000,000 ticks, that is 3:30:52, 2:30:52, 3:30:00, 2:30:00 and 1:30:00,
 * so local time here runs behind UTC. Nothing is cached or shared; each call reads only its
 * argument.
 */
namespace DorroRio.TimeZone
{
    #pragma warning disable 0162
    internal sealed partial class Converter16 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Explicit interface implementation, so callers reach it through an ITimeConverter
        /// reference. Only local.Ticks is read and the Kind of the argument is never checked, so a
        /// Utc or Unspecified value is treated as local wall time just like a Local one. The offset
        /// is added with no range check. Any tick count above 3,155,378,849,999,999,999
        /// (DateTime.MaxValue.Ticks minus the final 126,000,000,000 offset) makes the DateTime
        /// constructor throw ArgumentOutOfRangeException. Every return builds its result with
        /// DateTimeKind.Utc.
        /// </summary>
        System.DateTime ITimeConverter.LocalToUtc(System.DateTime local)
        {
            // All tests below compare this raw count of 100-nanosecond ticks. Each test is a
            // strict less-than, so the intervals are half-open. A value equal to a threshold fails
            // that test and lands in the next interval; an input of exactly 594216864000000000,
            // for instance, skips the first return and is settled by a later test.
            var input = local.Ticks;
            // First of the top-level block bounds, followed by 625876524000000000,
            // 636248844000000000 and so on up to 642762504000000000. Each is tested only after
            // every earlier one has failed, so they must stay ascending for the first true test to
            // pick the right block. A threshold added inside a block must lie between that block's
            // bound and the previous one. Otherwise the inputs that need it are routed to another
            // block and never reach it.
            if (input < 615286440000000000L)
            {
                // Inside the first block, second-level bounds split the range into groups of about
                // ten intervals. Each group ends in an unconditional return that covers everything
                // up to its own bound. A value in [605261376000000000, 605369376000000000) is
                // settled after four comparisons: it passes the block test, fails this group test,
                // then passes the next group test and that group's first test.
                if (input < 605261376000000000L)
                {
                    // Open-ended lowest interval. Every tick count below this bound, down to zero,
                    // takes 126,520,000,000 ticks (3 h 30 min 52 s). Example: 594216863999999999
                    // gives a UTC value of 594216990519999999 ticks.
                    if (input < 594216864000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    // The next two intervals, up to 604714572000000000, return the same
                    // 126,520,000,000 as the first. The bounds at 594216864000000000 and
                    // 604630656000000000 therefore split the range without changing the result.
                    if (input < 604630656000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 604714572000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    // At 604714572000000000 the offset falls by 36,000,000,000 ticks (one hour) to
                    // 90,520,000,000, so results step back by an hour across this bound.
                    // 604714571999999999 maps to 604714698519999999, but 604714572000000000 maps
                    // to 604714662520000000. As a result, the hour of input before the bound and
                    // the hour after it produce the same span of UTC values.
                    if (input < 604854468000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    // This bound is exactly 36,000,000,000 ticks (one hour) above the previous one
                    // and returns the same 90,520,000,000. Inputs in [604854468000000000,
                    // 604854504000000000) therefore keep the smaller offset, the earlier of the
                    // two UTC readings. Trace for 604854480000000000: it passes the block and
                    // group tests, fails every test up to 604854468000000000, passes this one and
                    // returns 604854570520000000.
                    if (input < 604854504000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    // Across 604854504000000000 results jump forward by an hour:
                    // 604854503999999999 maps to 604854594519999999, and 604854504000000000 maps
                    // to 604854630520000000. The next two intervals, ending at 604946016000000000
                    // and 605035116000000000, both return 126,520,000,000, so the bound between
                    // them leaves the result unchanged.
                    if (input < 604946016000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 605035116000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    // The drop to 90,520,000,000 comes at 605035116000000000, with the same
                    // one-hour step back as at 604714572000000000.
                    if (input < 605204388000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    // Second hour-wide interval of this group, [605204388000000000,
                    // 605204424000000000). It has the same layout as the one at 604854468000000000
                    // and keeps 90,520,000,000 before the larger offset resumes.
                    if (input < 605204424000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    // Catch-all for the rest of the group, [605204424000000000,
                    // 605261376000000000). The first interval of the next group also returns
                    // 126,520,000,000, so the group bound is not a point where the offset changes.
                    return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                }
                // Second group of the first block, covering [605261376000000000,
                // 606318048000000000). Its tests follow the same ascending order and alternate
                // between two offsets one hour apart.
                if (input < 606318048000000000L)
                {
                    if (input < 605369376000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    // The offset drops to 90,520,000,000 at 605369376000000000. The hour-wide
                    // interval up to 605454876000000000 keeps it before 126,520,000,000 resumes.
                    // The same three-step pattern recurs with drops at 605683008000000000 and
                    // 605997504000000000 and hour-wide intervals starting at 605840184000000000
                    // and 606154680000000000.
                    if (input < 605454840000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 605454876000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 605683008000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 605840184000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 605840220000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 605997504000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 606154680000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 606154716000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    // Tail of the second group, [606154716000000000, 606318048000000000), at
                    // 126,520,000,000. The third group begins with 90,520,000,000, so the group
                    // bound 606318048000000000 is exactly where the offset drops.
                    return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                }
                // Third group, [606318048000000000, 607412664000000000). Its last interval returns
                // the smaller offset, so it ends partway through a run of 90,520,000,000 rather
                // than at a change.
                if (input < 607412664000000000L)
                {
                    if (input < 606469176000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 606469212000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 606632544000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 606783672000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 606783708000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 606947040000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 607098168000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 607098204000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 607261536000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                }
                if (input < 608362236000000000L)
                {
                    // The fourth group opens with the hour-wide interval up to 607412700000000000,
                    // one hour past the group bound. It uses the same 90,520,000,000 as the
                    // previous group's tail, so here the group bound marks the start of that hour
                    // rather than a change of offset.
                    if (input < 607412700000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 607576032000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 607733208000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 607733244000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 607890528000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 608047704000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 608047740000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 608211072000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                }
                // Fifth group, [608362236000000000, 609469056000000000). The fourth group's tail
                // returned 90,520,000,000, and the first interval here returns 126,520,000,000, so
                // the offset rises at this group's lower bound.
                if (input < 609469056000000000L)
                {
                    if (input < 608525568000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 608676696000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 608676732000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 608840064000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 608991192000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 608991228000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 609154560000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 609305688000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 609305724000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                }
                if (input < 610418592000000000L)
                {
                    // The fifth group's tail returned 126,520,000,000 up to 609469056000000000,
                    // and this interval returns 90,520,000,000 from there. The offset therefore
                    // drops exactly at the group bound. An edit on either side of it has to keep
                    // the two groups agreeing on where that change falls.
                    if (input < 609626232000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 609626268000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 609789600000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 609940728000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 609940764000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 610104096000000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 610255224000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 610255260000000000L)
                    {
                        return new System.DateTime(input + 90520000000L, System.DateTimeKind.Utc);
                    }
                    // Last interval with a 52-second component. From 610386624520000000 the offset
                    // is 126,000,000,000 (3 h 30 min), 520,000,000 ticks less than before.
                    // Example: 610386624519999999 maps to 610386751039999999, and
                    // 610386624520000000 maps to 610386750520000000. The 52 seconds of input on
                    // each side of this bound thus yield the same span of UTC values.
                    if (input < 610386624520000000L)
                    {
                        return new System.DateTime(input + 126520000000L, System.DateTimeKind.Utc);
                    }
                    // Short interval [610386624520000000, 610418592000000000) with the new
                    // 126,000,000,000. Every return after this line uses 126,000,000,000,
                    // 90,000,000,000 or 54,000,000,000, and none of the 52-second values.
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 611495100000000000L)
                {
                    // The alternation goes on with the new offsets, still 36,000,000,000 ticks
                    // (one hour) apart. The value is 90,000,000,000 from the group bound
                    // 610418592000000000 through the hour-wide interval ending at
                    // 610569756000000000, then 126,000,000,000.
                    if (input < 610569720000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 610569756000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 610739172000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 610866108000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 610866144000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 611053668000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 611180604000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 611180640000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 611368164000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 612444672000000000L)
                {
                    // As at 607412664000000000, the group bound 611495100000000000 starts an
                    // hour-wide interval that keeps 90,000,000,000 up to 611495136000000000. The
                    // previous group's tail already returned 90,000,000,000 for
                    // [611368164000000000, 611495100000000000).
                    if (input < 611495136000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 611688708000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 611809596000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 611809632000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 612003204000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 612130140000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 612130176000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 612317700000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                // Last group of the first block, [612444672000000000, 614336868000000000). Its
                // first interval returns 126,000,000,000, so the offset rises at the group's lower
                // bound.
                if (input < 614336868000000000L)
                {
                    if (input < 612632196000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    // From 612632196000000000 the result stays at 90,000,000,000 through the tests
                    // at 613661922000000000, 613701828000000000 and 613701864000000000. That is a
                    // stretch of 1,069,668,000,000,000 ticks (1,238 days plus one hour) with no
                    // change of offset. The bound at 613661922000000000 gives the same result on
                    // both sides.
                    if (input < 613661922000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 613701828000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 613701864000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 613782144000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    // The bounds 613782144000000000 and 613895436000000000 both close intervals at
                    // 126,000,000,000, so the first splits that span without changing the result.
                    if (input < 613895436000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 614022372000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 614022408000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 614209932000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                // Flat remainder of the first block, with no further group level. It covers
                // [614336868000000000, 615286440000000000) and starts with the hour-wide interval
                // that keeps 90,000,000,000 up to 614336904000000000.
                if (input < 614336904000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 614524428000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 614651364000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 614651400000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                // The pattern here runs 126,000,000,000 up to 614838924000000000, then
                // 90,000,000,000 through the hour-wide interval [614965860000000000,
                // 614965896000000000), then 126,000,000,000 again.
                if (input < 614838924000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 614965860000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 614965896000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 615159468000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                // Covers [615159468000000000, 615286440000000000) at 90,000,000,000. The second
                // block opens at 126,000,000,000 with no hour-wide interval in between. Results
                // therefore jump forward by an hour across the block bound: 615286439999999999
                // maps to 615286529999999999, and 615286440000000000 maps to 615286566000000000.
                return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
            }
            // Second block, [615286440000000000, 625876524000000000). Second-level bounds split it
            // into groups just as in the first block, and it ends in a flat chain.
            if (input < 625876524000000000L)
            {
                if (input < 616405356000000000L)
                {
                    if (input < 615461868000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 615594852000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 615594888000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 615776364000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 615909348000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 615909384000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 616090860000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 616223844000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 616223880000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                // Group [616405356000000000, 617487876000000000). It starts with 90,000,000,000
                // and the hour-wide interval [616538340000000000, 616538376000000000), because the
                // previous group's tail ended at 126,000,000,000.
                if (input < 617487876000000000L)
                {
                    if (input < 616538340000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 616538376000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 616719852000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 616852836000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 616852872000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 617040396000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 617173380000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 617173416000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 617354892000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 618461640000000000L)
                {
                    // Hour-wide interval straddling a group bound again: [617487876000000000,
                    // 617487912000000000) keeps the 90,000,000,000 returned for
                    // [617354892000000000, 617487876000000000) by the group before.
                    if (input < 617487912000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 617669388000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 617802372000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 617802408000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 617983884000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 618116868000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 618116904000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 618298380000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 619562412000000000L)
                {
                    // Group [618461640000000000, 619562412000000000). The previous group's tail
                    // returned 90,000,000,000, so the rise to 126,000,000,000 falls on this group
                    // bound.
                    if (input < 618618924000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 618776100000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 618776136000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 618933420000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 619090596000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 619090632000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 619247916000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 619405092000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 619405128000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 620669124000000000L)
                {
                    if (input < 619719588000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 619719624000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 619876908000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    // The three-step pattern repeats here. The switch to 90,000,000,000 is at
                    // 619876908000000000, the hour-wide interval [620040132000000000,
                    // 620040168000000000) keeps it, and 126,000,000,000 resumes after.
                    if (input < 620040132000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 620040168000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 620191404000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 620354628000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 620354664000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 620511948000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 621612648000000000L)
                {
                    if (input < 620669160000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 620826444000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 620983620000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 620983656000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 621140940000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 621298116000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 621298152000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 621455436000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 622719468000000000L)
                {
                    // Group [621612648000000000, 622719468000000000), opening at 126,000,000,000
                    // after the previous tail's 90,000,000,000. Inserting a threshold here means
                    // placing it in this chain in ascending order, between the group's lower and
                    // upper bounds.
                    if (input < 621769932000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 621933156000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 621933192000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 622090476000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 622247652000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 622247688000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 622404972000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 622562148000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 622562184000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 623826180000000000L)
                {
                    if (input < 622876644000000000L)
                    {
                        // The previous group's tail ended at 126,000,000,000, so the drop to
                        // 90,000,000,000 falls on the group bound 622719468000000000.
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 622876680000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 623033964000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 623191140000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 623191176000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 623348460000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 623511684000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 623511720000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 623662956000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 624769704000000000L)
                {
                    // Another hour-wide interval, [623826180000000000, 623826216000000000), begins
                    // exactly at the group bound. It returns the same 90,000,000,000 as the
                    // preceding tail.
                    if (input < 623826216000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 623983500000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 624140676000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 624140712000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 624297996000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 624455172000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 624455208000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 624612492000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                // Flat end of the second block, [624769704000000000, 625876524000000000). It
                // starts at 126,000,000,000, so the offset rises at 624769704000000000.
                if (input < 624926988000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 625084164000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 625084200000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 625241484000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 625404708000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 625404744000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 625555980000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 625719204000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 625719240000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                // Tail [625719240000000000, 625876524000000000) at 126,000,000,000. The third
                // block opens at 90,000,000,000, so the offset drops at the block bound.
                return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
            }
            // Third block, [625876524000000000, 636248844000000000), grouped like the first two,
            // with a flat chain at its end.
            if (input < 636248844000000000L)
            {
                if (input < 626977116600000000L)
                {
                    if (input < 626033700000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 626033736000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 626191020000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 626348196000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 626348232000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 626505516000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 626662692000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 626662728000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    // From here the thresholds sit 600,000,000 ticks (60 s) past a multiple of
                    // 36,000,000,000 ticks, unlike the tests just above. The hour-wide intervals
                    // keep their one-hour width, for example [626977116600000000,
                    // 626977152600000000), whose lower end is the group bound.
                    if (input < 626801796600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 627926688600000000L)
                {
                    if (input < 626977152600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 627116328600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    // From 627116328600000000 the offset is 54,000,000,000 (1 h 30 min), two hours
                    // below the 126,000,000,000 before it. Results step back by two hours:
                    // 627116328599999999 maps to 627116454599999999, and 627116328600000000 maps
                    // to 627116382600000000.
                    if (input < 627297624600000000L)
                    {
                        return new System.DateTime(input + 54000000000L, System.DateTimeKind.Utc);
                    }
                    // Two-hour-wide interval, [627297624600000000, 627297696600000000)
                    // (72,000,000,000 ticks), still at 54,000,000,000. It mirrors the one-hour
                    // intervals elsewhere but matches the two-hour step.
                    if (input < 627297696600000000L)
                    {
                        return new System.DateTime(input + 54000000000L, System.DateTimeKind.Utc);
                    }
                    // Back to 126,000,000,000 from 627297696600000000, so results jump forward by
                    // two hours. 627297696599999999 maps to 627297750599999999, and
                    // 627297696600000000 maps to 627297822600000000.
                    if (input < 627430788600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    // From 627430788600000000 the one-hour alternation between 126,000,000,000 and
                    // 90,000,000,000 resumes. No interval outside the two above uses
                    // 54,000,000,000.
                    if (input < 627612156600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 627612192600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 627745284600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 629009316600000000L)
                {
                    if (input < 628065828600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 628241148600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 628241184600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 628380324600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 628555644600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 628555680600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 628694820600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 628876188600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 628876224600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 630134172600000000L)
                {
                    if (input < 629190684600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 629190720600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 629323812600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 629505180600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 629505216600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 629644356600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 629819676600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 629819712600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 629958852600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 631083744600000000L)
                {
                    // Hour-wide interval [630134172600000000, 630134208600000000) starting on the
                    // group bound. It keeps the 90,000,000,000 of the previous group's tail.
                    if (input < 630134208600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 630273348600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 630448668600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 630448704600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 630587844600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 630769212600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 630769248600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 630902340600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 632166372600000000L)
                {
                    if (input < 631216836600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 631398204600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 631398240600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 631537380600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 631712700600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 631712736600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 631851876600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 632027196600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 632027232600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 633297276600000000L)
                {
                    if (input < 632347740600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 632347776600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 632480868600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 632662236600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 632662272600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 632795364600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 632976732600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 632976768600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 633091716600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 634246848600000000L)
                {
                    // Same straddle at 633297276600000000: the hour-wide interval up to
                    // 633297312600000000 keeps 90,000,000,000.
                    if (input < 633297312600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 633406212600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 633611772600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 633611808600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 633720708600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 633926268600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 633926304600000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 634041252600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 635190408000000000L)
                {
                    if (input < 634355748600000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 634557024000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    // The tests at 634557024000000000 and 634561380000000000 both return
                    // 90,000,000,000, and so does the hour-wide interval after them. The span from
                    // 634355748600000000 to 634561416000000000 therefore has a single offset. From
                    // 634557024000000000 on, the thresholds fall on multiples of 36,000,000,000
                    // ticks again.
                    if (input < 634561380000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 634561416000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 634670316000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 634875876000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 634875912000000000L)
                    {
                        return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                    }
                    if (input < 634984812000000000L)
                    {
                        return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                    }
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                // Flat end of the third block, [635190408000000000, 636248844000000000), following
                // the same alternation.
                if (input < 635299308000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 635504868000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 635504904000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 635613804000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 635819364000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 635819400000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 635934348000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 636139908000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 636139944000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                // Tail [636139944000000000, 636248844000000000) at 126,000,000,000. The next block
                // opens at 90,000,000,000, so the drop falls on the block bound.
                return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
            }
            // From here each top-level block holds a single flat chain with no group level.
            // Example: 636454420000000000 fails the three earlier block tests, passes this one,
            // fails 636454404000000000, passes 636454440000000000 and maps to 636454510000000000
            // after six comparisons.
            if (input < 637397892000000000L)
            {
                if (input < 636454404000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 636454440000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 636563340000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 636768900000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 636768936000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 636877836000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 637083396000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 637083432000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 637192332000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
            }
            if (input < 638347464000000000L)
            {
                // Hour-wide interval [637397892000000000, 637397928000000000) starting on the
                // block bound. It keeps the 90,000,000,000 of the previous block's tail.
                if (input < 637397928000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 637512876000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 637718436000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 637718472000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 637827372000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 638032932000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 638032968000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 638141868000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
            }
            if (input < 639405900000000000L)
            {
                // Block [638347464000000000, 639405900000000000) opens at 126,000,000,000 after a
                // tail at 90,000,000,000, so the offset rises at the block bound.
                if (input < 638456364000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 638661924000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 638661960000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 638770860000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 638976420000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 638976456000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 639085356000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 639290916000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 639290952000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
            }
            if (input < 640554948000000000L)
            {
                // Block [639405900000000000, 640554948000000000) opens at 90,000,000,000 after a
                // tail at 126,000,000,000.
                if (input < 639611460000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 639611496000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 639720396000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 639925956000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 639925992000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 640034892000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 640240452000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 640240488000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 640349388000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
            }
            if (input < 641504520000000000L)
            {
                // Block [640554948000000000, 641504520000000000) starts with the hour-wide
                // interval up to 640554984000000000 at the previous tail's 90,000,000,000.
                if (input < 640554984000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 640663884000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 640869444000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 640869480000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 640984428000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 641189988000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 641190024000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 641298924000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
            }
            if (input < 642556908000000000L)
            {
                // Block [641504520000000000, 642556908000000000) opens at 126,000,000,000 after a
                // tail at 90,000,000,000.
                if (input < 641613420000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 641818980000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 641819016000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 641927916000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 642133476000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 642133512000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 642242412000000000L)
                {
                    return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
                }
                if (input < 642447972000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                if (input < 642448008000000000L)
                {
                    return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
                }
                return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
            }
            // Beyond the last block, two more top-level tests handle the final change. Inputs in
            // [642556908000000000, 642762468000000000) take 90,000,000,000.
            if (input < 642762468000000000L)
            {
                return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
            }
            // Final hour-wide interval, [642762468000000000, 642762504000000000), keeping
            // 90,000,000,000.
            if (input < 642762504000000000L)
            {
                return new System.DateTime(input + 90000000000L, System.DateTimeKind.Utc);
            }
            // Open-ended last interval, reached after failing all eleven top-level tests. Every
            // input from 642762504000000000 up takes 126,000,000,000; 642762504000000000 itself
            // maps to 642762630000000000. No later bound exists, so this offset holds until the
            // sum passes DateTime.MaxValue.Ticks.
            return new System.DateTime(input + 126000000000L, System.DateTimeKind.Utc);
        }
    }
    #pragma warning restore 0162
}
