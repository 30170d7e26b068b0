/*
 * Finds the earliest entry in a fixed, ascending table of UTC tick counts that is strictly later
 * than a given moment, and hands out the converter's list of UTC thresholds, building it once on
 * first request. The tick table is not held in a collection: it is written out as nested if
 * statements that form a small search tree over the raw Ticks of the input. Non-UTC input is first
 * passed through the converter's own LocalToUtc, so every comparison runs on a UTC tick count. The
 * threshold list is shared by all callers and guarded by a lock object so that
 * InitializeUtcThresholds runs at most once.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter182 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        /// <summary>
        /// Returns the first table value strictly greater than the UTC ticks of current, always
        /// with DateTimeKind.Utc. Ties move forward: an input exactly on a table value gets the
        /// next value. The search goes in three levels. An outer test picks one of three blocks.
        /// Inside a block, a second test picks a group. Inside a group, a linear run of tests finds
        /// the value. Each group is ordered ascending, so the first bound the input falls under is
        /// the smallest one above it.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified values take this branch, so an Unspecified DateTime is
            // treated as local time here. A value already marked Utc is compared as it stands.
            // Skipping this step would compare local ticks against UTC bounds and shift every
            // answer by the zone offset.
            if (current.Kind != DateTimeKind.Utc)
            {
                // LocalToUtc is reached through an ITimeConverter cast because it is implemented
                // explicitly and cannot be called on this as a plain member. Whatever that method
                // returns replaces current before its ticks are read.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // All later tests use this one long, so the table bounds are raw 100-nanosecond tick
            // counts from DateTime.Ticks, not DateTime values.
            long ticks = current.Ticks;
            // This is the first outer split. It covers the hundred values up to and including
            // 626505624000000000. For example, ticks = 600000000000000000 enters here, enters the
            // group below, fails the first bound, and returns 605035206520000000.
            if (ticks < 626505624000000000L)
            {
                // This is the lowest group of ten, ending at 611495226000000000. The bound tested
                // here is also the group's last return value, so an input that passes every test
                // inside still gets a value greater than itself.
                if (ticks < 611495226000000000L)
                {
                    // This is the smallest value in the table. Any earlier input, down to
                    // DateTime.MinValue with 0 ticks, returns it. An input of exactly
                    // 594217009000000000 fails this test and returns 605035206520000000 from the
                    // next test, which shows the strict ordering.
                    if (ticks < 594217009000000000L)
                    {
                        return new DateTime(594217009000000000L, DateTimeKind.Utc);
                    }

                    // Some bounds in this group end in 520000000 rather than whole multiples seen
                    // elsewhere. The code treats them the same: only their order matters. An input
                    // of 605000000000000000 stops here.
                    if (ticks < 605035206520000000L)
                    {
                        return new DateTime(605035206520000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 605204514520000000L)
                    {
                        return new DateTime(605204514520000000L, DateTimeKind.Utc);
                    }

                    // The gap between this bound and the one before it is much wider than the gaps
                    // that follow in this group. Inputs from 605204514520000000 up to just under
                    // 610386750520000000 all return this single value.
                    if (ticks < 610386750520000000L)
                    {
                        return new DateTime(610386750520000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 610739262000000000L)
                    {
                        return new DateTime(610739262000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 610866234000000000L)
                    {
                        return new DateTime(610866234000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 611053758000000000L)
                    {
                        return new DateTime(611053758000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 611180730000000000L)
                    {
                        return new DateTime(611180730000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 611368254000000000L)
                    {
                        return new DateTime(611368254000000000L, DateTimeKind.Utc);
                    }

                    // An input reaches this line only if its ticks are at least 611368254000000000
                    // and below 611495226000000000, the group bound tested above. It therefore
                    // always returns a later moment.
                    return new DateTime(611495226000000000L, DateTimeKind.Utc);
                }

                // This is the second group, covering inputs from 611495226000000000 up to just
                // under 614022498000000000. For example, ticks = 611495226000000000, which equals
                // the previous group's bound, fails that test, enters here, and returns
                // 611688798000000000.
                if (ticks < 614022498000000000L)
                {
                    if (ticks < 611688798000000000L)
                    {
                        return new DateTime(611688798000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 611809722000000000L)
                    {
                        return new DateTime(611809722000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 612003294000000000L)
                    {
                        return new DateTime(612003294000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 612130266000000000L)
                    {
                        return new DateTime(612130266000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 612317790000000000L)
                    {
                        return new DateTime(612317790000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 612444762000000000L)
                    {
                        return new DateTime(612444762000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 612632286000000000L)
                    {
                        return new DateTime(612632286000000000L, DateTimeKind.Utc);
                    }

                    // The jump from 612632286000000000 to this bound is wider than its neighbours.
                    // Any input in that stretch returns 613701954000000000.
                    if (ticks < 613701954000000000L)
                    {
                        return new DateTime(613701954000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 613895526000000000L)
                    {
                        return new DateTime(613895526000000000L, DateTimeKind.Utc);
                    }

                    // This is the fallthrough for inputs at or above 613895526000000000 that are
                    // still under the group bound of 614022498000000000.
                    return new DateTime(614022498000000000L, DateTimeKind.Utc);
                }

                // The third group ends at 615594978000000000. Example: ticks = 614500000000000000
                // fails 614210022000000000 and 614336994000000000, then is below
                // 614524518000000000, which is returned.
                if (ticks < 615594978000000000L)
                {
                    if (ticks < 614210022000000000L)
                    {
                        return new DateTime(614210022000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 614336994000000000L)
                    {
                        return new DateTime(614336994000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 614524518000000000L)
                    {
                        return new DateTime(614524518000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 614651490000000000L)
                    {
                        return new DateTime(614651490000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 614839014000000000L)
                    {
                        return new DateTime(614839014000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 614965986000000000L)
                    {
                        return new DateTime(614965986000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 615159558000000000L)
                    {
                        return new DateTime(615159558000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 615286530000000000L)
                    {
                        return new DateTime(615286530000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 615461958000000000L)
                    {
                        return new DateTime(615461958000000000L, DateTimeKind.Utc);
                    }

                    // This returns the group bound for inputs in [615461958000000000,
                    // 615594978000000000).
                    return new DateTime(615594978000000000L, DateTimeKind.Utc);
                }

                // The fourth group ends at 617173506000000000. Input 616000000000000000 passes
                // 615776454000000000 and 615909474000000000 and returns 616090950000000000.
                if (ticks < 617173506000000000L)
                {
                    if (ticks < 615776454000000000L)
                    {
                        return new DateTime(615776454000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 615909474000000000L)
                    {
                        return new DateTime(615909474000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 616090950000000000L)
                    {
                        return new DateTime(616090950000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 616223970000000000L)
                    {
                        return new DateTime(616223970000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 616405446000000000L)
                    {
                        return new DateTime(616405446000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 616538466000000000L)
                    {
                        return new DateTime(616538466000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 616719942000000000L)
                    {
                        return new DateTime(616719942000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 616852962000000000L)
                    {
                        return new DateTime(616852962000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 617040486000000000L)
                    {
                        return new DateTime(617040486000000000L, DateTimeKind.Utc);
                    }

                    // This is reached for inputs in [617040486000000000, 617173506000000000).
                    return new DateTime(617173506000000000L, DateTimeKind.Utc);
                }

                // The fifth group ends at 618776226000000000. Input 618300000000000000 is past
                // 618298470000000000 and returns 618461730000000000. This shows that even a few
                // hundred ticks of difference choose the neighbour.
                if (ticks < 618776226000000000L)
                {
                    if (ticks < 617354982000000000L)
                    {
                        return new DateTime(617354982000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 617488002000000000L)
                    {
                        return new DateTime(617488002000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 617669478000000000L)
                    {
                        return new DateTime(617669478000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 617802498000000000L)
                    {
                        return new DateTime(617802498000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 617983974000000000L)
                    {
                        return new DateTime(617983974000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 618116994000000000L)
                    {
                        return new DateTime(618116994000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 618298470000000000L)
                    {
                        return new DateTime(618298470000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 618461730000000000L)
                    {
                        return new DateTime(618461730000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 618619014000000000L)
                    {
                        return new DateTime(618619014000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(618776226000000000L, DateTimeKind.Utc);
                }

                // The sixth group ends at 620191512000000000. Its last two bounds,
                // 620156934000000000 and 620191512000000000, are close together. An input between
                // them returns 620191512000000000 from the fallthrough below.
                if (ticks < 620191512000000000L)
                {
                    if (ticks < 618933510000000000L)
                    {
                        return new DateTime(618933510000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 619090722000000000L)
                    {
                        return new DateTime(619090722000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 619248006000000000L)
                    {
                        return new DateTime(619248006000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 619405218000000000L)
                    {
                        return new DateTime(619405218000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 619562502000000000L)
                    {
                        return new DateTime(619562502000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 619719714000000000L)
                    {
                        return new DateTime(619719714000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 619876998000000000L)
                    {
                        return new DateTime(619876998000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 620040258000000000L)
                    {
                        return new DateTime(620040258000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 620156934000000000L)
                    {
                        return new DateTime(620156934000000000L, DateTimeKind.Utc);
                    }

                    // This covers the narrow span [620156934000000000, 620191512000000000).
                    return new DateTime(620191512000000000L, DateTimeKind.Utc);
                }

                // The seventh group ends at 621770040000000000. Input 621000000000000000 passes
                // 620983764000000000 and returns 621141048000000000.
                if (ticks < 621770040000000000L)
                {
                    if (ticks < 620354772000000000L)
                    {
                        return new DateTime(620354772000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 620512056000000000L)
                    {
                        return new DateTime(620512056000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 620669268000000000L)
                    {
                        return new DateTime(620669268000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 620826552000000000L)
                    {
                        return new DateTime(620826552000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 620983764000000000L)
                    {
                        return new DateTime(620983764000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 621141048000000000L)
                    {
                        return new DateTime(621141048000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 621298260000000000L)
                    {
                        return new DateTime(621298260000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 621455544000000000L)
                    {
                        return new DateTime(621455544000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 621612756000000000L)
                    {
                        return new DateTime(621612756000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(621770040000000000L, DateTimeKind.Utc);
                }

                // The eighth group ends at 623348568000000000. Input 623348568000000000 itself
                // fails this test and falls to the ninth group, whose first bound is
                // 623511828000000000.
                if (ticks < 623348568000000000L)
                {
                    if (ticks < 621933300000000000L)
                    {
                        return new DateTime(621933300000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 622090584000000000L)
                    {
                        return new DateTime(622090584000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 622247796000000000L)
                    {
                        return new DateTime(622247796000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 622405080000000000L)
                    {
                        return new DateTime(622405080000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 622562292000000000L)
                    {
                        return new DateTime(622562292000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 622719576000000000L)
                    {
                        return new DateTime(622719576000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 622876788000000000L)
                    {
                        return new DateTime(622876788000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 623034072000000000L)
                    {
                        return new DateTime(623034072000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 623191284000000000L)
                    {
                        return new DateTime(623191284000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(623348568000000000L, DateTimeKind.Utc);
                }

                // The ninth group ends at 624927096000000000. Input 623700000000000000 passes
                // 623511828000000000 and 623663064000000000 and returns 623826324000000000.
                if (ticks < 624927096000000000L)
                {
                    if (ticks < 623511828000000000L)
                    {
                        return new DateTime(623511828000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 623663064000000000L)
                    {
                        return new DateTime(623663064000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 623826324000000000L)
                    {
                        return new DateTime(623826324000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 623983608000000000L)
                    {
                        return new DateTime(623983608000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 624140820000000000L)
                    {
                        return new DateTime(624140820000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 624298104000000000L)
                    {
                        return new DateTime(624298104000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 624455316000000000L)
                    {
                        return new DateTime(624455316000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 624612600000000000L)
                    {
                        return new DateTime(624612600000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 624769812000000000L)
                    {
                        return new DateTime(624769812000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(624927096000000000L, DateTimeKind.Utc);
                }

                // After the nine nested groups, the last ten bounds of the first block are tested
                // in a flat run, with no grouping test in front. The run starts with this one for
                // inputs in [624927096000000000, 625084308000000000).
                if (ticks < 625084308000000000L)
                {
                    return new DateTime(625084308000000000L, DateTimeKind.Utc);
                }

                if (ticks < 625241592000000000L)
                {
                    return new DateTime(625241592000000000L, DateTimeKind.Utc);
                }

                if (ticks < 625404852000000000L)
                {
                    return new DateTime(625404852000000000L, DateTimeKind.Utc);
                }

                if (ticks < 625556088000000000L)
                {
                    return new DateTime(625556088000000000L, DateTimeKind.Utc);
                }

                // Input 625700000000000000 passes 625556088000000000 and stops here, returning
                // 625719348000000000.
                if (ticks < 625719348000000000L)
                {
                    return new DateTime(625719348000000000L, DateTimeKind.Utc);
                }

                if (ticks < 625876632000000000L)
                {
                    return new DateTime(625876632000000000L, DateTimeKind.Utc);
                }

                if (ticks < 626033844000000000L)
                {
                    return new DateTime(626033844000000000L, DateTimeKind.Utc);
                }

                if (ticks < 626191128000000000L)
                {
                    return new DateTime(626191128000000000L, DateTimeKind.Utc);
                }

                if (ticks < 626348340000000000L)
                {
                    return new DateTime(626348340000000000L, DateTimeKind.Utc);
                }

                // This is the first block's fallthrough, for inputs in [626348340000000000,
                // 626505624000000000). Its value equals the outer bound tested at the block's
                // start.
                return new DateTime(626505624000000000L, DateTimeKind.Utc);
            }

            // This is the second outer block. It holds the hundred values above
            // 626505624000000000, up to and including 642242520000000000. An input of exactly
            // 626505624000000000 lands here and returns 626662836000000000.
            if (ticks < 642242520000000000L)
            {
                // This is the first group of the second block, ending at 628065936600000000. Most
                // bounds from here through 634355856600000000 end in 600000000, so a tick count
                // ending in zeros that sits just below such a value still selects it.
                if (ticks < 628065936600000000L)
                {
                    if (ticks < 626662836000000000L)
                    {
                        return new DateTime(626662836000000000L, DateTimeKind.Utc);
                    }

                    // Input 626700000000000000 passes 626662836000000000 and returns
                    // 626801904600000000.
                    if (ticks < 626801904600000000L)
                    {
                        return new DateTime(626801904600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 626977260600000000L)
                    {
                        return new DateTime(626977260600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 627116400600000000L)
                    {
                        return new DateTime(627116400600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 627297768600000000L)
                    {
                        return new DateTime(627297768600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 627430896600000000L)
                    {
                        return new DateTime(627430896600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 627612300600000000L)
                    {
                        return new DateTime(627612300600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 627745392600000000L)
                    {
                        return new DateTime(627745392600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 627926796600000000L)
                    {
                        return new DateTime(627926796600000000L, DateTimeKind.Utc);
                    }

                    // This returns the group bound for inputs in [627926796600000000,
                    // 628065936600000000).
                    return new DateTime(628065936600000000L, DateTimeKind.Utc);
                }

                // The next group ends at 629644464600000000. Input 629000000000000000 passes
                // 628876332600000000 and returns 629009424600000000.
                if (ticks < 629644464600000000L)
                {
                    if (ticks < 628241292600000000L)
                    {
                        return new DateTime(628241292600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 628380432600000000L)
                    {
                        return new DateTime(628380432600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 628555788600000000L)
                    {
                        return new DateTime(628555788600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 628694928600000000L)
                    {
                        return new DateTime(628694928600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 628876332600000000L)
                    {
                        return new DateTime(628876332600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 629009424600000000L)
                    {
                        return new DateTime(629009424600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 629190828600000000L)
                    {
                        return new DateTime(629190828600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 629323920600000000L)
                    {
                        return new DateTime(629323920600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 629505324600000000L)
                    {
                        return new DateTime(629505324600000000L, DateTimeKind.Utc);
                    }

                    // This is reached for inputs in [629505324600000000, 629644464600000000).
                    return new DateTime(629644464600000000L, DateTimeKind.Utc);
                }

                // The next group ends at 631216944600000000. Input 630500000000000000 passes
                // 630448812600000000 and returns 630587952600000000.
                if (ticks < 631216944600000000L)
                {
                    if (ticks < 629819820600000000L)
                    {
                        return new DateTime(629819820600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 629958960600000000L)
                    {
                        return new DateTime(629958960600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 630134316600000000L)
                    {
                        return new DateTime(630134316600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 630273456600000000L)
                    {
                        return new DateTime(630273456600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 630448812600000000L)
                    {
                        return new DateTime(630448812600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 630587952600000000L)
                    {
                        return new DateTime(630587952600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 630769356600000000L)
                    {
                        return new DateTime(630769356600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 630902448600000000L)
                    {
                        return new DateTime(630902448600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 631083852600000000L)
                    {
                        return new DateTime(631083852600000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(631216944600000000L, DateTimeKind.Utc);
                }

                // The next group ends at 632795472600000000. Input 632795472600000000 itself fails
                // this test and continues to the group below.
                if (ticks < 632795472600000000L)
                {
                    if (ticks < 631398348600000000L)
                    {
                        return new DateTime(631398348600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 631537488600000000L)
                    {
                        return new DateTime(631537488600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 631712844600000000L)
                    {
                        return new DateTime(631712844600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 631851984600000000L)
                    {
                        return new DateTime(631851984600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 632027340600000000L)
                    {
                        return new DateTime(632027340600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 632166480600000000L)
                    {
                        return new DateTime(632166480600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 632347884600000000L)
                    {
                        return new DateTime(632347884600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 632480976600000000L)
                    {
                        return new DateTime(632480976600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 632662380600000000L)
                    {
                        return new DateTime(632662380600000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(632795472600000000L, DateTimeKind.Utc);
                }

                // The next group ends at 634355856600000000. Input 633100000000000000 is past
                // 633091824600000000 and returns 633297420600000000.
                if (ticks < 634355856600000000L)
                {
                    if (ticks < 632976876600000000L)
                    {
                        return new DateTime(632976876600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 633091824600000000L)
                    {
                        return new DateTime(633091824600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 633297420600000000L)
                    {
                        return new DateTime(633297420600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 633406320600000000L)
                    {
                        return new DateTime(633406320600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 633611916600000000L)
                    {
                        return new DateTime(633611916600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 633720816600000000L)
                    {
                        return new DateTime(633720816600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 633926412600000000L)
                    {
                        return new DateTime(633926412600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 634041360600000000L)
                    {
                        return new DateTime(634041360600000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 634246956600000000L)
                    {
                        return new DateTime(634246956600000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(634355856600000000L, DateTimeKind.Utc);
                }

                // From this group on, the bounds end in whole multiples of 1000000000 again; the
                // code does not depend on that. Input 634600000000000000 passes 634561524000000000
                // and returns 634670424000000000.
                if (ticks < 635934456000000000L)
                {
                    if (ticks < 634561524000000000L)
                    {
                        return new DateTime(634561524000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 634670424000000000L)
                    {
                        return new DateTime(634670424000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 634876020000000000L)
                    {
                        return new DateTime(634876020000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 634984920000000000L)
                    {
                        return new DateTime(634984920000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 635190516000000000L)
                    {
                        return new DateTime(635190516000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 635299416000000000L)
                    {
                        return new DateTime(635299416000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 635505012000000000L)
                    {
                        return new DateTime(635505012000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 635613912000000000L)
                    {
                        return new DateTime(635613912000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 635819508000000000L)
                    {
                        return new DateTime(635819508000000000L, DateTimeKind.Utc);
                    }

                    // This covers inputs in [635819508000000000, 635934456000000000).
                    return new DateTime(635934456000000000L, DateTimeKind.Utc);
                }

                // The next group ends at 637512984000000000. Input 636800000000000000 passes
                // 636769044000000000 and returns 636877944000000000.
                if (ticks < 637512984000000000L)
                {
                    if (ticks < 636140052000000000L)
                    {
                        return new DateTime(636140052000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 636248952000000000L)
                    {
                        return new DateTime(636248952000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 636454548000000000L)
                    {
                        return new DateTime(636454548000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 636563448000000000L)
                    {
                        return new DateTime(636563448000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 636769044000000000L)
                    {
                        return new DateTime(636769044000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 636877944000000000L)
                    {
                        return new DateTime(636877944000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 637083540000000000L)
                    {
                        return new DateTime(637083540000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 637192440000000000L)
                    {
                        return new DateTime(637192440000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 637398036000000000L)
                    {
                        return new DateTime(637398036000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(637512984000000000L, DateTimeKind.Utc);
                }

                // The next group ends at 639085464000000000. Input 638000000000000000 passes
                // 637718580000000000 and 637827480000000000 and returns 638033076000000000.
                if (ticks < 639085464000000000L)
                {
                    if (ticks < 637718580000000000L)
                    {
                        return new DateTime(637718580000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 637827480000000000L)
                    {
                        return new DateTime(637827480000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 638033076000000000L)
                    {
                        return new DateTime(638033076000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 638141976000000000L)
                    {
                        return new DateTime(638141976000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 638347572000000000L)
                    {
                        return new DateTime(638347572000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 638456472000000000L)
                    {
                        return new DateTime(638456472000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 638662068000000000L)
                    {
                        return new DateTime(638662068000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 638770968000000000L)
                    {
                        return new DateTime(638770968000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 638976564000000000L)
                    {
                        return new DateTime(638976564000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(639085464000000000L, DateTimeKind.Utc);
                }

                // This is the last nested group, ending at 640663992000000000. Input
                // 640100000000000000 passes 640035000000000000 and returns 640240596000000000.
                if (ticks < 640663992000000000L)
                {
                    if (ticks < 639291060000000000L)
                    {
                        return new DateTime(639291060000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 639406008000000000L)
                    {
                        return new DateTime(639406008000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 639611604000000000L)
                    {
                        return new DateTime(639611604000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 639720504000000000L)
                    {
                        return new DateTime(639720504000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 639926100000000000L)
                    {
                        return new DateTime(639926100000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 640035000000000000L)
                    {
                        return new DateTime(640035000000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 640240596000000000L)
                    {
                        return new DateTime(640240596000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 640349496000000000L)
                    {
                        return new DateTime(640349496000000000L, DateTimeKind.Utc);
                    }

                    if (ticks < 640555092000000000L)
                    {
                        return new DateTime(640555092000000000L, DateTimeKind.Utc);
                    }

                    return new DateTime(640663992000000000L, DateTimeKind.Utc);
                }

                // As in the first block, the last ten bounds of the second block are a flat run
                // with no grouping test, starting from inputs at or above 640663992000000000.
                if (ticks < 640869588000000000L)
                {
                    return new DateTime(640869588000000000L, DateTimeKind.Utc);
                }

                if (ticks < 640984536000000000L)
                {
                    return new DateTime(640984536000000000L, DateTimeKind.Utc);
                }

                if (ticks < 641190132000000000L)
                {
                    return new DateTime(641190132000000000L, DateTimeKind.Utc);
                }

                if (ticks < 641299032000000000L)
                {
                    return new DateTime(641299032000000000L, DateTimeKind.Utc);
                }

                if (ticks < 641504628000000000L)
                {
                    return new DateTime(641504628000000000L, DateTimeKind.Utc);
                }

                if (ticks < 641613528000000000L)
                {
                    return new DateTime(641613528000000000L, DateTimeKind.Utc);
                }

                if (ticks < 641819124000000000L)
                {
                    return new DateTime(641819124000000000L, DateTimeKind.Utc);
                }

                if (ticks < 641928024000000000L)
                {
                    return new DateTime(641928024000000000L, DateTimeKind.Utc);
                }

                // Input 642000000000000000 passes 641928024000000000 and returns
                // 642133620000000000.
                if (ticks < 642133620000000000L)
                {
                    return new DateTime(642133620000000000L, DateTimeKind.Utc);
                }

                // This is the second block's fallthrough, for inputs in [642133620000000000,
                // 642242520000000000).
                return new DateTime(642242520000000000L, DateTimeKind.Utc);
            }

            // The last four values need no block test. Any input from 642242520000000000 upward is
            // checked against them in order. Input 642300000000000000 returns this bound.
            if (ticks < 642448116000000000L)
            {
                return new DateTime(642448116000000000L, DateTimeKind.Utc);
            }

            if (ticks < 642557016000000000L)
            {
                return new DateTime(642557016000000000L, DateTimeKind.Utc);
            }

            if (ticks < 642762612000000000L)
            {
                return new DateTime(642762612000000000L, DateTimeKind.Utc);
            }

            // This is the final value, returned for every input at or above 642762612000000000. It
            // is later than the input only while ticks stay below 642815280000000000. From that
            // point on, including DateTime.MaxValue, this same value comes back.
            return new DateTime(642815280000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Hands out the converter's UTC threshold list. It is built lazily by
        /// InitializeUtcThresholds on the first call, and every later call returns the same list
        /// instance. Double-checked locking on _lockUtcObj means concurrent first callers trigger
        /// one build.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // This unlocked test lets every call after the list exists skip the lock entirely.
            if (_utcThresholds == null)
            {
                // Threads that all saw null queue here. Only one at a time goes on to the second
                // check.
                lock (_lockUtcObj)
                {
                    // This check is needed because another thread may have built and stored the
                    // list while this one waited for the lock. Without it, InitializeUtcThresholds
                    // would run again and replace the stored list.
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // When this line is reached, the field has been assigned by this call or an earlier
            // one. If InitializeUtcThresholds itself returns null, the field stays null, and the
            // next call tries the build again.
            return _utcThresholds;
        }
    }
}
