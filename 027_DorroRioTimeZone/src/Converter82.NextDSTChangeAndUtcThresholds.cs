/*
 * Answers two queries for the class through explicit interface members: the next daylight saving
 * change after a given instant, and the list of UTC thresholds. GetNextDSTChange first turns its
 * argument into UTC through the class's own LocalToUtc. It then walks a fixed, ascending table of
 * tick values, written as nested comparisons with outer bounds first, and returns the first value
 * strictly greater than the input as a UTC DateTime. GetUtcThresholds builds its list once through
 * InitializeUtcThresholds and caches it in _utcThresholds, using _lockUtcObj to guard that first
 * build so later calls skip the lock. GetNextDSTChange reads no fields, so the two methods share
 * no state here.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using DorroRio;

    internal sealed partial class Converter82 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Returns the day and time on which the next Daylight Savings Time change will take place.
        /// </summary>
        /// <param name="current">The date and time immediately preceding the returned date and time.</param>
        /// <returns>Returns the day and time on which the next Daylight Savings Time change will take place.</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Every constant below is a UTC tick count, so the input must be in UTC before any
            // comparison. Local and Unspecified kinds both go through LocalToUtc; comparing their
            // raw ticks would shift the chosen change by the zone offset. A value that is already
            // Utc is used as it is.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            // Ticks is read once, and every comparison below is a plain long comparison against a
            // literal, with no further DateTime arithmetic.
            var currentTicks = current.Ticks;
            // Top split of the table. Values below this bound fall into nine groups of ten entries
            // and a linear tail, and those groups and the tail end exactly at this bound. Values
            // at or above it go to the later groups. Each bound tests with strict less-than, so an
            // input equal to a bound moves past it. For example, 633920436000000000 fails here and
            // is answered from the later part of the table.
            if (currentTicks < 633920436000000000L)
            {
                // First group, holding the ten lowest entries. It answers any input below
                // 612734256000000000, and its last fallback return is that same value, so the
                // outer bound and the group's final entry must stay equal if entries are added or
                // removed.
                if (currentTicks < 612734256000000000L)
                {
                    // Lowest entry of the table. Any UTC input below it gets it back, for example
                    // a value with ticks 0.
                    if (currentTicks < 596110949680000000L)
                    {
                        return new DateTime(596110949680000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 607327829760000000L)
                    {
                        return new DateTime(607327829760000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 608240628000000000L)
                    {
                        return new DateTime(608240628000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 608346000000000000L)
                    {
                        return new DateTime(608346000000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 612020628000000000L)
                    {
                        return new DateTime(612020628000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 612099216000000000L)
                    {
                        return new DateTime(612099216000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 612335124000000000L)
                    {
                        return new DateTime(612335124000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 612419760000000000L)
                    {
                        return new DateTime(612419760000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 612655668000000000L)
                    {
                        return new DateTime(612655668000000000L, DateTimeKind.Utc);
                    }
                    // Reached for inputs in [612655668000000000, 612734256000000000). Returning
                    // the group's own outer bound keeps the rule that the result is the smallest
                    // entry strictly greater than the input.
                    return new DateTime(612734256000000000L, DateTimeKind.Utc);
                }
                // Second group, reached for inputs from 612734256000000000 up to
                // 620626896000000000. Trace: an input of exactly 612734256000000000 is below the
                // top split, fails the first group's strict test, passes this one, and the first
                // test inside returns 613599156000000000, the next entry rather than the equal
                // one.
                if (currentTicks < 620626896000000000L)
                {
                    if (currentTicks < 613599156000000000L)
                    {
                        return new DateTime(613599156000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 613677744000000000L)
                    {
                        return new DateTime(613677744000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 613913652000000000L)
                    {
                        return new DateTime(613913652000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 613992240000000000L)
                    {
                        return new DateTime(613992240000000000L, DateTimeKind.Utc);
                    }
                    // The step from 613992240000000000 to this entry is much wider than its
                    // neighbours. Inputs anywhere in that span still resolve here, because only
                    // ordering matters and nothing assumes even spacing.
                    if (currentTicks < 619908948000000000L)
                    {
                        return new DateTime(619908948000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 620013456000000000L)
                    {
                        return new DateTime(620013456000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 620221716000000000L)
                    {
                        return new DateTime(620221716000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 620330544000000000L)
                    {
                        return new DateTime(620330544000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 620493012000000000L)
                    {
                        return new DateTime(620493012000000000L, DateTimeKind.Utc);
                    }
                    // Fallback for inputs in [620493012000000000, 620626896000000000). It equals
                    // the outer bound that led into this group.
                    return new DateTime(620626896000000000L, DateTimeKind.Utc);
                }
                // Third group, reached for inputs in [620626896000000000, 622229616000000000). An
                // input of exactly 620626896000000000 fails every earlier test and lands here, and
                // the first inner test returns 620814420000000000.
                if (currentTicks < 622229616000000000L)
                {
                    if (currentTicks < 620814420000000000L)
                    {
                        return new DateTime(620814420000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 620941392000000000L)
                    {
                        return new DateTime(620941392000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 621141012000000000L)
                    {
                        return new DateTime(621141012000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 621298224000000000L)
                    {
                        return new DateTime(621298224000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 621455508000000000L)
                    {
                        return new DateTime(621455508000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 621612720000000000L)
                    {
                        return new DateTime(621612720000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 621770004000000000L)
                    {
                        return new DateTime(621770004000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 621933264000000000L)
                    {
                        return new DateTime(621933264000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 622090548000000000L)
                    {
                        return new DateTime(622090548000000000L, DateTimeKind.Utc);
                    }
                    // Fallback for [622090548000000000, 622229616000000000). The outer bound just
                    // above must change together with this value.
                    return new DateTime(622229616000000000L, DateTimeKind.Utc);
                }
                // Fourth group, reached for inputs in [622229616000000000, 623826288000000000).
                // For example, 622500000000000000 passes this bound and the 622544976000000000
                // test, after failing 622405044000000000, so it gets 622544976000000000.
                if (currentTicks < 623826288000000000L)
                {
                    if (currentTicks < 622405044000000000L)
                    {
                        return new DateTime(622405044000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 622544976000000000L)
                    {
                        return new DateTime(622544976000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 622719540000000000L)
                    {
                        return new DateTime(622719540000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 622860336000000000L)
                    {
                        return new DateTime(622860336000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 623034036000000000L)
                    {
                        return new DateTime(623034036000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 623191248000000000L)
                    {
                        return new DateTime(623191248000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 623348532000000000L)
                    {
                        return new DateTime(623348532000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 623511792000000000L)
                    {
                        return new DateTime(623511792000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 623663028000000000L)
                    {
                        return new DateTime(623663028000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(623826288000000000L, DateTimeKind.Utc);
                }
                // Fifth group, reached for inputs in [623826288000000000, 625386672000000000). For
                // example, 624000000000000000 fails 623989620000000000, passes 624122640000000000,
                // and returns that entry.
                if (currentTicks < 625386672000000000L)
                {
                    if (currentTicks < 623989620000000000L)
                    {
                        return new DateTime(623989620000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 624122640000000000L)
                    {
                        return new DateTime(624122640000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 624261780000000000L)
                    {
                        return new DateTime(624261780000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 624443184000000000L)
                    {
                        return new DateTime(624443184000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 624576276000000000L)
                    {
                        return new DateTime(624576276000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 624757680000000000L)
                    {
                        return new DateTime(624757680000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 624939156000000000L)
                    {
                        return new DateTime(624939156000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 625072176000000000L)
                    {
                        return new DateTime(625072176000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 625253652000000000L)
                    {
                        return new DateTime(625253652000000000L, DateTimeKind.Utc);
                    }
                    // Fallback for inputs in [625253652000000000, 625386672000000000).
                    return new DateTime(625386672000000000L, DateTimeKind.Utc);
                }
                // Sixth group, reached for inputs in [625386672000000000, 626965200000000000). An
                // input of exactly 625386672000000000 passes here and gets 625568148000000000 from
                // the first inner test.
                if (currentTicks < 626965200000000000L)
                {
                    if (currentTicks < 625568148000000000L)
                    {
                        return new DateTime(625568148000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 625701168000000000L)
                    {
                        return new DateTime(625701168000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 625882644000000000L)
                    {
                        return new DateTime(625882644000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 626021712000000000L)
                    {
                        return new DateTime(626021712000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 626197140000000000L)
                    {
                        return new DateTime(626197140000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 626336208000000000L)
                    {
                        return new DateTime(626336208000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 626469300000000000L)
                    {
                        return new DateTime(626469300000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 626650704000000000L)
                    {
                        return new DateTime(626650704000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 626783796000000000L)
                    {
                        return new DateTime(626783796000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(626965200000000000L, DateTimeKind.Utc);
                }
                // Seventh group, reached for inputs in [626965200000000000, 628543764000000000).
                // For example, 627500000000000000 fails the tests for 627104340000000000,
                // 627279696000000000 and 627418836000000000, then returns 627594192000000000.
                if (currentTicks < 628543764000000000L)
                {
                    if (currentTicks < 627104340000000000L)
                    {
                        return new DateTime(627104340000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 627279696000000000L)
                    {
                        return new DateTime(627279696000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 627418836000000000L)
                    {
                        return new DateTime(627418836000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 627594192000000000L)
                    {
                        return new DateTime(627594192000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 627745428000000000L)
                    {
                        return new DateTime(627745428000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 627914736000000000L)
                    {
                        return new DateTime(627914736000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 628065972000000000L)
                    {
                        return new DateTime(628065972000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 628229268000000000L)
                    {
                        return new DateTime(628229268000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 628380468000000000L)
                    {
                        return new DateTime(628380468000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(628543764000000000L, DateTimeKind.Utc);
                }
                // Eighth group, reached for inputs in [628543764000000000, 630122292000000000).
                // Its inner tests still run strictly ascending from 628694964000000000, which the
                // linear scan depends on.
                if (currentTicks < 630122292000000000L)
                {
                    if (currentTicks < 628694964000000000L)
                    {
                        return new DateTime(628694964000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 628858260000000000L)
                    {
                        return new DateTime(628858260000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 629009460000000000L)
                    {
                        return new DateTime(629009460000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 629172756000000000L)
                    {
                        return new DateTime(629172756000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 629323956000000000L)
                    {
                        return new DateTime(629323956000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 629487252000000000L)
                    {
                        return new DateTime(629487252000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 629644500000000000L)
                    {
                        return new DateTime(629644500000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 629801748000000000L)
                    {
                        return new DateTime(629801748000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 629958996000000000L)
                    {
                        return new DateTime(629958996000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(630122292000000000L, DateTimeKind.Utc);
                }
                // Ninth and last ten-entry group below the top split, reached for inputs in
                // [630122292000000000, 631712916000000000). For example, 631000000000000000 passes
                // the 631083924000000000 test after failing 630902484000000000 and returns
                // 631083924000000000.
                if (currentTicks < 631712916000000000L)
                {
                    if (currentTicks < 630267444000000000L)
                    {
                        return new DateTime(630267444000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 630448884000000000L)
                    {
                        return new DateTime(630448884000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 630581940000000000L)
                    {
                        return new DateTime(630581940000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 630769428000000000L)
                    {
                        return new DateTime(630769428000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 630902484000000000L)
                    {
                        return new DateTime(630902484000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 631083924000000000L)
                    {
                        return new DateTime(631083924000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 631216980000000000L)
                    {
                        return new DateTime(631216980000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 631398420000000000L)
                    {
                        return new DateTime(631398420000000000L, DateTimeKind.Utc);
                    }
                    if (currentTicks < 631537524000000000L)
                    {
                        return new DateTime(631537524000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(631712916000000000L, DateTimeKind.Utc);
                }
                // Inputs from 631712916000000000 up to the top split skip the grouping and are
                // checked one by one here. Trace: exactly 631712916000000000 fails the ninth group
                // bound, passes this test, and returns 631852020000000000.
                if (currentTicks < 631852020000000000L)
                {
                    return new DateTime(631852020000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 632027412000000000L)
                {
                    return new DateTime(632027412000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 632160468000000000L)
                {
                    return new DateTime(632160468000000000L, DateTimeKind.Utc);
                }
                // The jump from 632160468000000000 to this entry is wider than the steps around
                // it. Every input in that span resolves to this entry.
                if (currentTicks < 632976948000000000L)
                {
                    return new DateTime(632976948000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 633091860000000000L)
                {
                    return new DateTime(633091860000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 633291444000000000L)
                {
                    return new DateTime(633291444000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 633412404000000000L)
                {
                    return new DateTime(633412404000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 633605940000000000L)
                {
                    return new DateTime(633605940000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 633720852000000000L)
                {
                    return new DateTime(633720852000000000L, DateTimeKind.Utc);
                }
                // Fallback for inputs in [633720852000000000, 633920436000000000). It equals the
                // top split, so that bound and this return must stay in step.
                return new DateTime(633920436000000000L, DateTimeKind.Utc);
            }
            // First group at or above the top split, reached for inputs in [633920436000000000,
            // 635505012000000000). Trace: exactly 633920436000000000 fails the top split, passes
            // this bound, and the first inner test returns 634041396000000000.
            if (currentTicks < 635505012000000000L)
            {
                if (currentTicks < 634041396000000000L)
                {
                    return new DateTime(634041396000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 634240980000000000L)
                {
                    return new DateTime(634240980000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 634361940000000000L)
                {
                    return new DateTime(634361940000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 634567572000000000L)
                {
                    return new DateTime(634567572000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 634688532000000000L)
                {
                    return new DateTime(634688532000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 634876020000000000L)
                {
                    return new DateTime(634876020000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 634984884000000000L)
                {
                    return new DateTime(634984884000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 635190516000000000L)
                {
                    return new DateTime(635190516000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 635299380000000000L)
                {
                    return new DateTime(635299380000000000L, DateTimeKind.Utc);
                }
                // Fallback for inputs in [635299380000000000, 635505012000000000). It equals this
                // group's outer bound.
                return new DateTime(635505012000000000L, DateTimeKind.Utc);
            }
            // Next group, reached for inputs in [635505012000000000, 637083540000000000). For
            // example, 636000000000000000 fails 635934420000000000 and returns 636140052000000000.
            if (currentTicks < 637083540000000000L)
            {
                if (currentTicks < 635613876000000000L)
                {
                    return new DateTime(635613876000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 635819508000000000L)
                {
                    return new DateTime(635819508000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 635934420000000000L)
                {
                    return new DateTime(635934420000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 636140052000000000L)
                {
                    return new DateTime(636140052000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 636248916000000000L)
                {
                    return new DateTime(636248916000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 636454548000000000L)
                {
                    return new DateTime(636454548000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 636563412000000000L)
                {
                    return new DateTime(636563412000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 636769044000000000L)
                {
                    return new DateTime(636769044000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 636877908000000000L)
                {
                    return new DateTime(636877908000000000L, DateTimeKind.Utc);
                }
                return new DateTime(637083540000000000L, DateTimeKind.Utc);
            }
            // Next group, reached for inputs in [637083540000000000, 638662068000000000). An input
            // equal to the lower bound, 637083540000000000, gets 637192404000000000 from the first
            // inner test.
            if (currentTicks < 638662068000000000L)
            {
                if (currentTicks < 637192404000000000L)
                {
                    return new DateTime(637192404000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 637398036000000000L)
                {
                    return new DateTime(637398036000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 637512948000000000L)
                {
                    return new DateTime(637512948000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 637718580000000000L)
                {
                    return new DateTime(637718580000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 637827444000000000L)
                {
                    return new DateTime(637827444000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 638033076000000000L)
                {
                    return new DateTime(638033076000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 638141940000000000L)
                {
                    return new DateTime(638141940000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 638347572000000000L)
                {
                    return new DateTime(638347572000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 638456436000000000L)
                {
                    return new DateTime(638456436000000000L, DateTimeKind.Utc);
                }
                return new DateTime(638662068000000000L, DateTimeKind.Utc);
            }
            // Next group, reached for inputs in [638662068000000000, 640240596000000000). For
            // example, 639300000000000000 fails 639291060000000000, passes 639405972000000000, and
            // returns that entry.
            if (currentTicks < 640240596000000000L)
            {
                if (currentTicks < 638770932000000000L)
                {
                    return new DateTime(638770932000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 638976564000000000L)
                {
                    return new DateTime(638976564000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 639085428000000000L)
                {
                    return new DateTime(639085428000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 639291060000000000L)
                {
                    return new DateTime(639291060000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 639405972000000000L)
                {
                    return new DateTime(639405972000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 639611604000000000L)
                {
                    return new DateTime(639611604000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 639720468000000000L)
                {
                    return new DateTime(639720468000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 639926100000000000L)
                {
                    return new DateTime(639926100000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 640034964000000000L)
                {
                    return new DateTime(640034964000000000L, DateTimeKind.Utc);
                }
                return new DateTime(640240596000000000L, DateTimeKind.Utc);
            }
            // Last ten-entry group, reached for inputs in [640240596000000000,
            // 641819124000000000). Its fallback return matches this bound, as in every other
            // group.
            if (currentTicks < 641819124000000000L)
            {
                if (currentTicks < 640349460000000000L)
                {
                    return new DateTime(640349460000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 640555092000000000L)
                {
                    return new DateTime(640555092000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 640663956000000000L)
                {
                    return new DateTime(640663956000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 640869588000000000L)
                {
                    return new DateTime(640869588000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 640984500000000000L)
                {
                    return new DateTime(640984500000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 641190132000000000L)
                {
                    return new DateTime(641190132000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 641298996000000000L)
                {
                    return new DateTime(641298996000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 641504628000000000L)
                {
                    return new DateTime(641504628000000000L, DateTimeKind.Utc);
                }
                if (currentTicks < 641613492000000000L)
                {
                    return new DateTime(641613492000000000L, DateTimeKind.Utc);
                }
                return new DateTime(641819124000000000L, DateTimeKind.Utc);
            }
            // Inputs from 641819124000000000 onward are checked one by one. Trace: exactly
            // 641819124000000000 fails the bound above and returns 641927988000000000 here.
            if (currentTicks < 641927988000000000L)
            {
                return new DateTime(641927988000000000L, DateTimeKind.Utc);
            }
            if (currentTicks < 642133620000000000L)
            {
                return new DateTime(642133620000000000L, DateTimeKind.Utc);
            }
            if (currentTicks < 642242484000000000L)
            {
                return new DateTime(642242484000000000L, DateTimeKind.Utc);
            }
            if (currentTicks < 642448116000000000L)
            {
                return new DateTime(642448116000000000L, DateTimeKind.Utc);
            }
            if (currentTicks < 642556980000000000L)
            {
                return new DateTime(642556980000000000L, DateTimeKind.Utc);
            }
            if (currentTicks < 642762612000000000L)
            {
                return new DateTime(642762612000000000L, DateTimeKind.Utc);
            }
            // Final fallback. Every input at or above 642762612000000000 reaches this line and
            // returns 642815316000000000. That includes inputs already past this value, so beyond
            // the end of the table the result is no longer later than the input.
            return new DateTime(642815316000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the cached threshold list and builds it on the first call. Every caller after
        /// the build gets the same list instance stored in _utcThresholds.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Unlocked first check, so calls after the list exists return at once without taking
            // the lock.
            if (_utcThresholds == null)
            {
                // Several threads can pass the unlocked check together before the list exists. The
                // lock on _lockUtcObj lets only one of them run the build at a time.
                lock (_lockUtcObj)
                {
                    // Second check under the lock. A thread that waited for the lock sees the list
                    // stored by the first builder and does not call InitializeUtcThresholds again.
                    if (_utcThresholds == null)
                        _utcThresholds = InitializeUtcThresholds();
                }
            }

            // Read again after the block, so a caller that skipped the lock and a caller that
            // built the list both return the stored field.
            return _utcThresholds;
        }
    }
}
