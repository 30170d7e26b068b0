/*
 * Finds the next threshold after a given moment in a fixed, ascending table of UTC tick values,
 * and lazily builds a shared list of UTC thresholds the first time one is requested.
 * GetNextDSTChange first brings its argument to UTC through this converter's own LocalToUtc. It
 * then walks a two-level ladder of hard-coded comparisons: an outer ladder picks a group by its
 * upper bound, and an inner ladder returns the first value in that group that is strictly greater
 * than the input. Inputs before the table get its first value, and inputs at or past the last
 * compared value get one fixed maximum. GetUtcThresholds fills the _utcThresholds field once,
 * under _lockUtcObj, by calling InitializeUtcThresholds, and returns that same instance on every
 * later call.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    /// <summary>This is an automatically generated class. DO NOT MODIFY!</summary>
    internal sealed partial class Converter149 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Private monitor used only by GetUtcThresholds to serialize the one-time fill of
        /// _utcThresholds. Because it is private and readonly, no outside code can lock on it, and
        /// the same object guards every call for the lifetime of this instance.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        /// <inheritdoc/>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Unspecified, goes through LocalToUtc, because
            // every literal below is a UTC tick count and comparing unconverted ticks against them
            // would mix two time bases. A Utc argument passes through unchanged. The call goes
            // through the ITimeConverter view of this instance, matching the explicit interface
            // form of this method.
            if (current.Kind != DateTimeKind.Utc)
                current = (this as ITimeConverter).LocalToUtc(current);

            // Only the raw tick count is used from here on. Every return builds a new DateTime
            // with DateTimeKind.Utc, so callers always receive a UTC value whatever Kind they
            // passed in. Each comparison is strict, so an input lying exactly on a threshold gets
            // the following one: for 605500668000000000, the test against that value fails and the
            // next test returns 605615580000000000. The split at 629475012000000000 halves the
            // table, and ascending group bounds then narrow the search, so no input needs more
            // than nineteen comparisons.
            long filterTicksValue = current.Ticks;
            //clamping
            if (filterTicksValue < 629475012000000000L)
            {
                // First group, for everything below 605313180000000000, including inputs earlier
                // than the whole table. Example: 500000000000000000 passes both outer tests and
                // the first inner one, so it returns 596846437500000000, the earliest value the
                // method can give.
                if (filterTicksValue < 605313180000000000L)
                {
                    // Clamp to the minimum threshold
                    if (filterTicksValue < 596846437500000000L)
                        return new DateTime(596846437500000000L, DateTimeKind.Utc);
                    // Reached only when the input is at or after 596846437500000000. From here on,
                    // each test's literal is both its bound and its result, so the value returned
                    // is the smallest table entry strictly above the input.
                    if (filterTicksValue < 603952416000000000L)
                        return new DateTime(603952416000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 604418940000000000L)
                        return new DateTime(604418940000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 604551132000000000L)
                        return new DateTime(604551132000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 604721412000000000L)
                        return new DateTime(604721412000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 604854468000000000L)
                        return new DateTime(604854468000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 605035908000000000L)
                        return new DateTime(605035908000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 605168964000000000L)
                        return new DateTime(605168964000000000L, DateTimeKind.Utc);
                    // When this test fails, the input lies from 605217708000000000 up to but not
                    // including 605313180000000000, because the group test above already ruled out
                    // anything higher. The unconditional slot return that follows therefore needs
                    // no test of its own and still yields a value above the input.
                    if (filterTicksValue < 605217708000000000L)
                        return new DateTime(605217708000000000L, DateTimeKind.Utc);
                    // Slot of 605313180000000000L
                    return new DateTime(605313180000000000L, DateTimeKind.Utc);
                }
                // Second group, from 605313180000000000 up to but not including
                // 606915900000000000. Its lower bound comes from the failed group test before it,
                // not from an explicit check. Example: 605400000000000000 fails the first group
                // test, passes this one, and is below 605500668000000000, so that value is
                // returned.
                if (filterTicksValue < 606915900000000000L)
                {
                    if (filterTicksValue < 605500668000000000L)
                        return new DateTime(605500668000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 605615580000000000L)
                        return new DateTime(605615580000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 605833308000000000L)
                        return new DateTime(605833308000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 605955996000000000L)
                        return new DateTime(605955996000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 606150396000000000L)
                        return new DateTime(606150396000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 606280860000000000L)
                        return new DateTime(606280860000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 606450204000000000L)
                        return new DateTime(606450204000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 606619548000000000L)
                        return new DateTime(606619548000000000L, DateTimeKind.Utc);
                    // Like every group, this one holds nine compare-and-return pairs plus a slot
                    // return whose value equals the group's own upper bound. A value added to a
                    // group must keep that ascending order and must not exceed the bound, or some
                    // branches become unreachable.
                    if (filterTicksValue < 606764700000000000L)
                        return new DateTime(606764700000000000L, DateTimeKind.Utc);
                    // Slot of 606915900000000000L
                    return new DateTime(606915900000000000L, DateTimeKind.Utc);
                }
                // Third group, from 606915900000000000 up to but not including 608512680000000000.
                // Any input reaching this test has already failed both earlier group tests.
                if (filterTicksValue < 608512680000000000L)
                {
                    if (filterTicksValue < 607079196000000000L)
                        return new DateTime(607079196000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 607236444000000000L)
                        return new DateTime(607236444000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 607393692000000000L)
                        return new DateTime(607393692000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 607563036000000000L)
                        return new DateTime(607563036000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 607708188000000000L)
                        return new DateTime(607708188000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 607871484000000000L)
                        return new DateTime(607871484000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 608022684000000000L)
                        return new DateTime(608022684000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 608192028000000000L)
                        return new DateTime(608192028000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 608343336000000000L)
                        return new DateTime(608343336000000000L, DateTimeKind.Utc);
                    // Slot of 608512680000000000L
                    return new DateTime(608512680000000000L, DateTimeKind.Utc);
                }
                // Fourth group, bounded above by 610079112000000000. The first test that passes
                // wins, so group bounds must stay in ascending order: a smaller bound placed after
                // a larger one would never be reached.
                if (filterTicksValue < 610079112000000000L)
                {
                    if (filterTicksValue < 608657832000000000L)
                        return new DateTime(608657832000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 608821128000000000L)
                        return new DateTime(608821128000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 608972328000000000L)
                        return new DateTime(608972328000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 609141672000000000L)
                        return new DateTime(609141672000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 609286824000000000L)
                        return new DateTime(609286824000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 609444072000000000L)
                        return new DateTime(609444072000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 609601320000000000L)
                        return new DateTime(609601320000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 609752520000000000L)
                        return new DateTime(609752520000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 609921864000000000L)
                        return new DateTime(609921864000000000L, DateTimeKind.Utc);
                    // Slot of 610079112000000000L
                    return new DateTime(610079112000000000L, DateTimeKind.Utc);
                }
                // Fifth group, bounded above by 611663688000000000. It follows the same
                // nine-tests-plus-slot layout.
                if (filterTicksValue < 611663688000000000L)
                {
                    if (filterTicksValue < 610236360000000000L)
                        return new DateTime(610236360000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 610387560000000000L)
                        return new DateTime(610387560000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 610550856000000000L)
                        return new DateTime(610550856000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 610720200000000000L)
                        return new DateTime(610720200000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 610865352000000000L)
                        return new DateTime(610865352000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 611022600000000000L)
                        return new DateTime(611022600000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 611179848000000000L)
                        return new DateTime(611179848000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 611331048000000000L)
                        return new DateTime(611331048000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 611494344000000000L)
                        return new DateTime(611494344000000000L, DateTimeKind.Utc);
                    // Slot of 611663688000000000L
                    return new DateTime(611663688000000000L, DateTimeKind.Utc);
                }
                // Sixth group, bounded above by 613689732000000000. The spacing between neighbours
                // varies, for example between 612009288000000000 and 612783396000000000, so the
                // values cannot be produced by stepping a fixed interval; each one is written out.
                if (filterTicksValue < 613689732000000000L)
                {
                    if (filterTicksValue < 611851176000000000L)
                        return new DateTime(611851176000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 611935848000000000L)
                        return new DateTime(611935848000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 612009288000000000L)
                        return new DateTime(612009288000000000L, DateTimeKind.Utc);
                    // Example: 612100000000000000 passes the outer split, fails the five earlier
                    // group tests, passes this group's test, and fails the three tests before this
                    // one, so 612783396000000000 is returned.
                    if (filterTicksValue < 612783396000000000L)
                        return new DateTime(612783396000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 612910404000000000L)
                        return new DateTime(612910404000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 613073700000000000L)
                        return new DateTime(613073700000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 613230948000000000L)
                        return new DateTime(613230948000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 613375236000000000L)
                        return new DateTime(613375236000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 613545444000000000L)
                        return new DateTime(613545444000000000L, DateTimeKind.Utc);
                    // Slot of 613689732000000000L
                    return new DateTime(613689732000000000L, DateTimeKind.Utc);
                }
                // Seventh group, bounded above by 624745476000000000. It spans the widest tick
                // range of any group because of the large step from 614023236000000000 to
                // 623644740000000000.
                if (filterTicksValue < 624745476000000000L)
                {
                    if (filterTicksValue < 613901412000000000L)
                        return new DateTime(613901412000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 614023236000000000L)
                        return new DateTime(614023236000000000L, DateTimeKind.Utc);
                    // Example: 620000000000000000 is at or above 614023236000000000 but below
                    // 623644740000000000, so every input in that wide stretch returns this same
                    // value.
                    if (filterTicksValue < 623644740000000000L)
                        return new DateTime(623644740000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 623795940000000000L)
                        return new DateTime(623795940000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 623959236000000000L)
                        return new DateTime(623959236000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 624116484000000000L)
                        return new DateTime(624116484000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 624273732000000000L)
                        return new DateTime(624273732000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 624430980000000000L)
                        return new DateTime(624430980000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 624594276000000000L)
                        return new DateTime(624594276000000000L, DateTimeKind.Utc);
                    // Slot of 624745476000000000L
                    return new DateTime(624745476000000000L, DateTimeKind.Utc);
                }
                // Eighth group, bounded above by 626324004000000000. Here successive values differ
                // by similar amounts, but the test-by-test form is kept.
                if (filterTicksValue < 626324004000000000L)
                {
                    if (filterTicksValue < 624902724000000000L)
                        return new DateTime(624902724000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 625059972000000000L)
                        return new DateTime(625059972000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 625217220000000000L)
                        return new DateTime(625217220000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 625374468000000000L)
                        return new DateTime(625374468000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 625531716000000000L)
                        return new DateTime(625531716000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 625688964000000000L)
                        return new DateTime(625688964000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 625846212000000000L)
                        return new DateTime(625846212000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 626009508000000000L)
                        return new DateTime(626009508000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 626166756000000000L)
                        return new DateTime(626166756000000000L, DateTimeKind.Utc);
                    // Slot of 626324004000000000L
                    return new DateTime(626324004000000000L, DateTimeKind.Utc);
                }
                // Ninth group, bounded above by 627902532000000000. It is the last nested group in
                // the lower half before the flat tail.
                if (filterTicksValue < 627902532000000000L)
                {
                    if (filterTicksValue < 626481252000000000L)
                        return new DateTime(626481252000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 626638500000000000L)
                        return new DateTime(626638500000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 626795748000000000L)
                        return new DateTime(626795748000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 626952996000000000L)
                        return new DateTime(626952996000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 627110244000000000L)
                        return new DateTime(627110244000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 627267492000000000L)
                        return new DateTime(627267492000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 627424740000000000L)
                        return new DateTime(627424740000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 627581988000000000L)
                        return new DateTime(627581988000000000L, DateTimeKind.Utc);
                    if (filterTicksValue < 627739236000000000L)
                        return new DateTime(627739236000000000L, DateTimeKind.Utc);
                    // Slot of 627902532000000000L
                    return new DateTime(627902532000000000L, DateTimeKind.Utc);
                }
                // The lower half's remaining ten values sit directly under the outer split, with
                // no group test of their own, because every earlier group test has already failed.
                // Example: 628000000000000000 fails the nine group tests and is below
                // 628059780000000000, so that value is returned.
                if (filterTicksValue < 628059780000000000L)
                    return new DateTime(628059780000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 628217028000000000L)
                    return new DateTime(628217028000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 628374276000000000L)
                    return new DateTime(628374276000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 628531524000000000L)
                    return new DateTime(628531524000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 628688772000000000L)
                    return new DateTime(628688772000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 628846020000000000L)
                    return new DateTime(628846020000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 629003268000000000L)
                    return new DateTime(629003268000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 629160516000000000L)
                    return new DateTime(629160516000000000L, DateTimeKind.Utc);
                // If this fails, the input lies from 629317764000000000 up to but not including
                // 629475012000000000, so the slot return below, equal to the outer split value, is
                // still strictly later.
                if (filterTicksValue < 629317764000000000L)
                    return new DateTime(629317764000000000L, DateTimeKind.Utc);
                // Slot of 629475012000000000L
                return new DateTime(629475012000000000L, DateTimeKind.Utc);
            }
            // Upper half begins here, for inputs at or after 629475012000000000, grouped the same
            // way. Example: 630000000000000000 fails the tests against 629638308000000000,
            // 629819748000000000 and 629952804000000000, then is below 630134244000000000, which
            // is returned.
            if (filterTicksValue < 631083780000000000L)
            {
                if (filterTicksValue < 629638308000000000L)
                    return new DateTime(629638308000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 629819748000000000L)
                    return new DateTime(629819748000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 629952804000000000L)
                    return new DateTime(629952804000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 630134244000000000L)
                    return new DateTime(630134244000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 630267300000000000L)
                    return new DateTime(630267300000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 630448740000000000L)
                    return new DateTime(630448740000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 630581796000000000L)
                    return new DateTime(630581796000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 630769284000000000L)
                    return new DateTime(630769284000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 630896292000000000L)
                    return new DateTime(630896292000000000L, DateTimeKind.Utc);
                // Slot of 631083780000000000L
                return new DateTime(631083780000000000L, DateTimeKind.Utc);
            }
            // Group bounded above by 632662308000000000. Its lower bound is the previous group's
            // upper bound, 631083780000000000.
            if (filterTicksValue < 632662308000000000L)
            {
                if (filterTicksValue < 631210788000000000L)
                    return new DateTime(631210788000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 631398276000000000L)
                    return new DateTime(631398276000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 631531332000000000L)
                    return new DateTime(631531332000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 631712772000000000L)
                    return new DateTime(631712772000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 631845828000000000L)
                    return new DateTime(631845828000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 632027268000000000L)
                    return new DateTime(632027268000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 632160324000000000L)
                    return new DateTime(632160324000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 632347812000000000L)
                    return new DateTime(632347812000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 632474820000000000L)
                    return new DateTime(632474820000000000L, DateTimeKind.Utc);
                // Slot of 632662308000000000L
                return new DateTime(632662308000000000L, DateTimeKind.Utc);
            }
            // Group bounded above by 634240836000000000. Same ten-value layout, ending in a slot
            // return equal to this bound.
            if (filterTicksValue < 634240836000000000L)
            {
                if (filterTicksValue < 632789316000000000L)
                    return new DateTime(632789316000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 632976804000000000L)
                    return new DateTime(632976804000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 633103812000000000L)
                    return new DateTime(633103812000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 633291300000000000L)
                    return new DateTime(633291300000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 633424356000000000L)
                    return new DateTime(633424356000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 633605796000000000L)
                    return new DateTime(633605796000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 633738852000000000L)
                    return new DateTime(633738852000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 633920292000000000L)
                    return new DateTime(633920292000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 634053348000000000L)
                    return new DateTime(634053348000000000L, DateTimeKind.Utc);
                // Slot of 634240836000000000L
                return new DateTime(634240836000000000L, DateTimeKind.Utc);
            }
            // Group bounded above by 635813316000000000. Inputs exactly equal to
            // 634240836000000000 land here and get 634367844000000000.
            if (filterTicksValue < 635813316000000000L)
            {
                if (filterTicksValue < 634367844000000000L)
                    return new DateTime(634367844000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 634555332000000000L)
                    return new DateTime(634555332000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 634682340000000000L)
                    return new DateTime(634682340000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 634869828000000000L)
                    return new DateTime(634869828000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 635002884000000000L)
                    return new DateTime(635002884000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 635184324000000000L)
                    return new DateTime(635184324000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 635317380000000000L)
                    return new DateTime(635317380000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 635498820000000000L)
                    return new DateTime(635498820000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 635631876000000000L)
                    return new DateTime(635631876000000000L, DateTimeKind.Utc);
                // Slot of 635813316000000000L
                return new DateTime(635813316000000000L, DateTimeKind.Utc);
            }
            // Group bounded above by 637391844000000000.
            if (filterTicksValue < 637391844000000000L)
            {
                if (filterTicksValue < 635946372000000000L)
                    return new DateTime(635946372000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 636133860000000000L)
                    return new DateTime(636133860000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 636260868000000000L)
                    return new DateTime(636260868000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 636448356000000000L)
                    return new DateTime(636448356000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 636575364000000000L)
                    return new DateTime(636575364000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 636762852000000000L)
                    return new DateTime(636762852000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 636895908000000000L)
                    return new DateTime(636895908000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 637077348000000000L)
                    return new DateTime(637077348000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 637210404000000000L)
                    return new DateTime(637210404000000000L, DateTimeKind.Utc);
                // Slot of 637391844000000000L
                return new DateTime(637391844000000000L, DateTimeKind.Utc);
            }
            // Group bounded above by 638970372000000000. As elsewhere, the nine tests must stay in
            // ascending order for the first passing test to give the nearest later value.
            if (filterTicksValue < 638970372000000000L)
            {
                if (filterTicksValue < 637524900000000000L)
                    return new DateTime(637524900000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 637712388000000000L)
                    return new DateTime(637712388000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 637839396000000000L)
                    return new DateTime(637839396000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 638026884000000000L)
                    return new DateTime(638026884000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 638153892000000000L)
                    return new DateTime(638153892000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 638341380000000000L)
                    return new DateTime(638341380000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 638474436000000000L)
                    return new DateTime(638474436000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 638655876000000000L)
                    return new DateTime(638655876000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 638788932000000000L)
                    return new DateTime(638788932000000000L, DateTimeKind.Utc);
                // Slot of 638970372000000000L
                return new DateTime(638970372000000000L, DateTimeKind.Utc);
            }
            // Group bounded above by 640548900000000000.
            if (filterTicksValue < 640548900000000000L)
            {
                if (filterTicksValue < 639103428000000000L)
                    return new DateTime(639103428000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 639284868000000000L)
                    return new DateTime(639284868000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 639417924000000000L)
                    return new DateTime(639417924000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 639605412000000000L)
                    return new DateTime(639605412000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 639732420000000000L)
                    return new DateTime(639732420000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 639919908000000000L)
                    return new DateTime(639919908000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 640046916000000000L)
                    return new DateTime(640046916000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 640234404000000000L)
                    return new DateTime(640234404000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 640367460000000000L)
                    return new DateTime(640367460000000000L, DateTimeKind.Utc);
                // Slot of 640548900000000000L
                return new DateTime(640548900000000000L, DateTimeKind.Utc);
            }
            // Last nested group, bounded above by 642127428000000000.
            if (filterTicksValue < 642127428000000000L)
            {
                if (filterTicksValue < 640681956000000000L)
                    return new DateTime(640681956000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 640863396000000000L)
                    return new DateTime(640863396000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 640996452000000000L)
                    return new DateTime(640996452000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 641183940000000000L)
                    return new DateTime(641183940000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 641310948000000000L)
                    return new DateTime(641310948000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 641498436000000000L)
                    return new DateTime(641498436000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 641625444000000000L)
                    return new DateTime(641625444000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 641812932000000000L)
                    return new DateTime(641812932000000000L, DateTimeKind.Utc);
                if (filterTicksValue < 641939940000000000L)
                    return new DateTime(641939940000000000L, DateTimeKind.Utc);
                // Slot of 642127428000000000L
                return new DateTime(642127428000000000L, DateTimeKind.Utc);
            }
            // Flat tail of the upper half, with four tests and no slot, followed by the clamp.
            // Example: 642300000000000000 fails every group test and this one, then is below
            // 642441924000000000, which is returned.
            if (filterTicksValue < 642260484000000000L)
                return new DateTime(642260484000000000L, DateTimeKind.Utc);
            if (filterTicksValue < 642441924000000000L)
                return new DateTime(642441924000000000L, DateTimeKind.Utc);
            if (filterTicksValue < 642574980000000000L)
                return new DateTime(642574980000000000L, DateTimeKind.Utc);
            // At or after 642756420000000000, every input gets the fixed value 642815100000000000,
            // which appears in none of the tests. For 642800000000000000 that value is later than
            // the input, but for 643000000000000000 the same value comes back, so past this point
            // the result is not guaranteed to follow the argument.
            if (filterTicksValue < 642756420000000000L)
                return new DateTime(642756420000000000L, DateTimeKind.Utc);
            // Clamp to the maximum threshold
            return new DateTime(642815100000000000L, DateTimeKind.Utc);
        }

        /// <inheritdoc/>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The unlocked check lets every call after a successful fill return without taking the
            // lock.
            if (_utcThresholds == null)
            {
                // Only one thread at a time runs the fill; any others wait here until it finishes.
                lock (_lockUtcObj)
                {
                    // Checked again under the lock because another thread may have filled the
                    // field while this one waited. Without this check, InitializeUtcThresholds
                    // could run more than once, and callers could end up holding different list
                    // instances.
                    if (_utcThresholds == null)
                    {
                        // If InitializeUtcThresholds throws, the assignment never happens and the
                        // field stays null, so the next call repeats the whole sequence. If it
                        // returns null, every later call takes the lock and calls it again.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // After a successful fill, every caller receives this same list instance. It is typed
            // as IReadOnlyList, which offers callers no members for changing it.
            return _utcThresholds;
        }
    }
}
