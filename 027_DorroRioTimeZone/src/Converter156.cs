/*
 * Converts a UTC instant to local wall-clock time for one fixed zone, using only hard-coded data.
 * It compares the input's tick count against ascending UTC thresholds and adds the fixed offset
 * for the interval the instant falls in. The search is a two-level tree: an outer if/else chain
 * picks a group of thresholds, and an inner chain walks that group in ascending order until a
 * threshold exceeds the input. The first and last intervals are open-ended, so every possible tick
 * count gets an offset. The identifier properties return constants, the conversion keeps no state
 * between calls, and it never touches the three fields declared at the end.
 */
using System;
using System.Collections.Generic;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// IANA TZID: Europe/Istanbul
    /// </summary>
    internal sealed partial class Converter156 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Returns the same string literal on every call, whatever instant is being converted. The
        /// digits are held as text, so comparing this against an integer code needs a parse first.
        /// </summary>
        public string TimeZoneId { get { return "156"; } }
        /// <summary>
        /// Returns a constant that matches the TZID in the summary. Nothing here reads the
        /// operating system's zone database, so every offset produced comes from the hard-coded
        /// thresholds in UtcToLocal.
        /// </summary>
        public string TimeZoneName { get { return "Europe/Istanbul"; } }

        /// <summary>
        /// This is an explicit interface implementation, so it can be called only through an
        /// ITimeConverter reference. It returns ticks plus one of five offsets: 69520000000,
        /// 70160000000, 72000000000, 108000000000 or 144000000000 ticks. At 10,000,000 ticks per
        /// second these are 1 h 55 min 52 s, 1 h 56 min 56 s, 2 h, 3 h and 4 h. Every offset is
        /// positive, so the result is always later than the input.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only Ticks is read and utc.Kind is never checked. A Local or Unspecified value is
            // therefore converted as if its ticks were UTC, with no ToUniversalTime step first.
            long ticks = utc.Ticks;

            // This is the top split of the tree: smaller inputs go through the earlier groups and
            // larger ones skip to the later groups. Every comparison is a strict "<", so an input
            // exactly equal to a threshold belongs to the interval that starts at that threshold.
            if (ticks < 631398204000000000)
            {
                // Each failed test in a chain sets the lower bound of the next branch, so no
                // branch needs its own ">=" check. Moving a branch out of its place in a chain
                // would change which interval it covers.
                if (ticks < 606450132000000000)
                {
                    // The tests in this inner chain must stay in ascending order. A branch is
                    // taken at the first threshold the input is below, so reordering them would
                    // give an instant the offset of an earlier interval.
                    if (ticks < 592954490480000000)
                    {
                        // This first interval is open-ended: every tick count from 0 up to
                        // 592954490480000000 gets 69520000000 ticks (6952 s). Ticks is never
                        // negative, so the smallest possible result is 69520000000 ticks and this
                        // branch cannot go below DateTime.MinValue.
                        return new DateTime(ticks + 69520000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 602657209840000000)
                    {
                        // The offset here is 70160000000 ticks, which is 7016 s or 1 h 56 min 56
                        // s. That is 64 s more than the interval before it, so local times at this
                        // boundary jump forward by 64 s.
                        return new DateTime(ticks + 70160000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 604418904000000000)
                    {
                        // From here on, offsets are whole hours: 72000000000 ticks is 7200 s, or 2
                        // h. Worked example: ticks = 604000000000000000 fails the tests at
                        // 592954490480000000 and 602657209840000000 and passes this one, so the
                        // result is 604000072000000000.
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 604551060000000000)
                    {
                        // 108000000000 ticks is 10800 s, or 3 h, one hour above the intervals on
                        // either side. This interval spans 604551060000000000 − 604418904000000000
                        // = 132156000000000 ticks, which is 13215600 s or 3671 h.
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 605651832000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 605834100000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 605972376000000000)
                    {
                        // In this chain the offsets keep alternating between +2 h and +3 h. Each
                        // interval is bounded below by the threshold of the test before it and
                        // above by its own threshold.
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 606130452000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 606280824000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // The closing else has no test of its own; its upper bound is the
                        // enclosing threshold, 606450132000000000. Inputs from 606280824000000000
                        // up to that bound get 3 h.
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 612782388000000000)
                {
                    // This second group covers inputs from 606450132000000000 up to, but not
                    // including, 612782388000000000. Once the group is chosen, at most nine more
                    // comparisons pick the interval, so no input has to walk the whole threshold
                    // list.
                    if (ticks < 606953880000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 607075668000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 607258872000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 607391028000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 612044568000000000)
                    {
                        // This +2 h interval is wide: 612044568000000000 − 607391028000000000 =
                        // 4653540000000000 ticks, which is 465354000 s or 129265 h. The offset
                        // stays fixed across the whole span.
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 612128340000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 612177624000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 612431604000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 612597528000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // The else branch runs up to the group bound, 612782388000000000. An input
                        // equal to that bound goes to the next group, not here.
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 614965716000000000)
                {
                    // This third group covers 612782388000000000 up to 614965716000000000. Its
                    // nine tests again alternate between +2 h and +3 h intervals.
                    if (ticks < 613545336000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 613708596000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 613912536000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 614017908000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 614191608000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 614336724000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 614506104000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 614651220000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 614814552000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 621594324000000000)
                {
                    // This group starts just after the +3 h interval that closes the previous
                    // group, so its first branch returns to +2 h.
                    if (ticks < 615137688000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 615286260000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 615455640000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 615601620000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 618999768000000000)
                    {
                        // Another long +2 h span: 618999768000000000 − 615601620000000000 =
                        // 3398148000000000 ticks, which is 339814800 s or exactly 94393 h.
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 619073172000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 619578648000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 619698708000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 621461304000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 623190996000000000)
                {
                    // This group covers 621594324000000000 up to 623190996000000000, with a strict
                    // 2 h / 3 h alternation in every branch.
                    if (ticks < 621775800000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 621908820000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622096344000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622229364000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622435068000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622568160000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622695168000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 622882728000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623009592000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 624758256000000000)
                {
                    // This group is where the largest offset first appears. Inputs from
                    // 623190996000000000 up to 624758256000000000 can get 2 h, 3 h or 4 h.
                    if (ticks < 623380248000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623511540000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623644632000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623813940000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623959128000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624128436000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624273660000000000)
                    {
                        // 144000000000 ticks is 14400 s, or 4 h, the largest offset this method
                        // adds. Near the top of DateTime's range, this branch is the one furthest
                        // from overflowing.
                        return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624443760000000000)
                    {
                        // This branch adds the same 4 h as the branch above it. The threshold
                        // 624273660000000000 between them therefore does not change the result: an
                        // input just below it and one just above it both convert with +4 h.
                        return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624594240000000000)
                    {
                        // The offset drops back to 3 h. Local times at the 624443760000000000
                        // boundary step back by one hour, so two UTC instants an hour apart can
                        // give the same local value.
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // Inputs from 624594240000000000 up to the group bound,
                        // 624758256000000000, get 4 h.
                        return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 626638464000000000)
                {
                    // The first branch of this group gives 3 h, directly after the 4 h interval
                    // that closed the previous group. Order matters here just as it does inside a
                    // chain.
                    if (ticks < 624902688000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625072752000000000)
                    {
                        return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625217184000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625387248000000000)
                    {
                        return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625640436000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625694832000000000)
                    {
                        return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626183892000000000)
                    {
                        // This branch and the next both add 3 h. Inputs on either side of
                        // 626183892000000000 therefore convert the same way.
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626322996000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626481216000000000)
                    {
                        // The offset falls from 3 h to 2 h here, so local wall-clock values just
                        // after 626322996000000000 repeat an hour already produced by the branch
                        // above.
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 628216956000000000)
                {
                    // The thresholds in this group are evenly spaced. For example,
                    // 626952960000000000 − 626795712000000000 = 157248000000000 ticks (15724800 s,
                    // or 4368 h), and the next gap is the same.
                    if (ticks < 626795712000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626952960000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627110208000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627267456000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627424704000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627581952000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627739200000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627902496000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628059708000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 629819676000000000)
                {
                    // This is the last nested group of the lower half. It covers
                    // 628216956000000000 up to 629819676000000000, with the same +2 h / +3 h
                    // alternation.
                    if (ticks < 628374204000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628531452000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628688700000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628845948000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629003196000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629160444000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629317692000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629474940000000000)
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629638236000000000)
                    {
                        return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 629952732000000000)
                {
                    // After the nested groups, the lower half continues as a flat chain. An input
                    // of 629900000000000000 makes eleven comparisons before it gets here and
                    // returns 629900072000000000.
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 630134172000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 630267228000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 630448668000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 630581724000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 630769212000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 630896220000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 631083708000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 631210716000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    // This else branch covers inputs from 631210716000000000 up to the top split,
                    // 631398204000000000. Anything at or above that split goes to the upper half
                    // instead.
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 632976732000000000)
            {
                // The upper half starts here, and its groups sit directly under the top-level
                // chain. Worked example: ticks = 631600000000000000 fails the top test, enters
                // this group, fails 631531260000000000, passes 631712700000000000, and returns
                // 631600108000000000.
                if (ticks < 631531260000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 631712700000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 631845756000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 632027196000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 632160252000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 632347740000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 632474748000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 632662236000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 632789244000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 634367844000000000)
            {
                if (ticks < 633031992000000000)
                {
                    // This branch and the next both add 2 h, so the threshold 633031992000000000
                    // between them does not change the result.
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 633103812000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 633291300000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 633424356000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 633605796000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 633738852000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 633920292000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 634053348000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 634240836000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    // This else gives 2 h up to 634367844000000000. The first branch of the next
                    // group also gives 2 h, so crossing that group boundary does not change the
                    // offset.
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 635631876000000000)
            {
                if (ticks < 634368708000000000)
                {
                    // This is a short interval: 634368708000000000 − 634367844000000000 =
                    // 864000000000 ticks, which is 86400 s or 24 h. It uses the same +2 h offset
                    // as the interval before it.
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 634555332000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 634682340000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 634869828000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 635002884000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 635184324000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 635317380000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 635318244000000000)
                {
                    // This is another 24-hour interval: 635318244000000000 − 635317380000000000 =
                    // 864000000000 ticks. It adds 2 h, the same as the branch directly above it.
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 635498820000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 637210404000000000)
            {
                if (ticks < 635813316000000000)
                {
                    // This group starts at 635631876000000000 with a +3 h interval, after the +2 h
                    // interval that closed the group before. The alternation carries on across the
                    // group boundary.
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 635946372000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 636133860000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 636260868000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 636448356000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 636575364000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 636762852000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 636895908000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 637077348000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 638788932000000000)
            {
                // This group covers 637210404000000000 up to 638788932000000000. Each of its ten
                // branches alternates between 3 h and 2 h, starting with 3 h.
                if (ticks < 637391844000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 637524900000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 637712388000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 637839396000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 638026884000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 638153892000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 638341380000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 638474436000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 638655876000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 640367460000000000)
            {
                // This group covers 638788932000000000 up to 640367460000000000, following the
                // same alternation pattern as the group before.
                if (ticks < 638970372000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 639103428000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 639284868000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 639417924000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 639605412000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 639732420000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 639919908000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 640046916000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 640234404000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 641939940000000000)
            {
                // This is the last nested group. Inputs from 640367460000000000 up to
                // 641939940000000000 are resolved here in at most nine comparisons.
                if (ticks < 640548900000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 640681956000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 640863396000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 640996452000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 641183940000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 641310948000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 641498436000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 641625444000000000)
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
                else if (ticks < 641812932000000000)
                {
                    return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 642127428000000000)
            {
                // After the last group, the remaining thresholds are tested as a flat chain at the
                // top level. An input reaches here only after every group test above has failed.
                return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
            }
            else if (ticks < 642260484000000000)
            {
                return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
            }
            else if (ticks < 642441924000000000)
            {
                return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
            }
            else if (ticks < 642574980000000000)
            {
                return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
            }
            else if (ticks < 642756420000000000)
            {
                return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
            }
            else
            {
                // This final branch is open-ended: every input from 642756420000000000 upward gets
                // 2 h. An input exactly equal to that threshold fails every strict test and
                // returns 642756492000000000. The long sum itself cannot overflow. However, any
                // ticks above 3155378903999999999 (DateTime.MaxValue.Ticks minus 72000000000)
                // makes the DateTime constructor throw ArgumentOutOfRangeException.
                return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// This is a read-only list of ITimeZoneThreshold entries. It has no initializer, so it is
        /// null until something assigns it, and UtcToLocal never reads it.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// This is a second list of the same element type, also with no initializer, so it starts
        /// as null. Nothing in the conversion method reads or writes it.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// This field is typed as the concrete TimeZoneThresholdInfo rather than an interface. It
        /// has no initializer, so it is null until it is assigned.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

    }
}
