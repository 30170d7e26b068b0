/*
 * Converts a UTC DateTime to local wall-clock time for one fixed zone. It finds where the input's
 * tick count falls in a hard-coded, ascending list of transition instants and adds that interval's
 * offset. The list is walked as a chain of groups: a group's upper bound is tested first, then the
 * transitions inside it in order, and the first strict less-than match returns. Offsets are
 * 5610000000 ticks (561 seconds), zero, 36000000000 ticks (one hour) or 72000000000 ticks (two
 * hours), at 10,000,000 ticks per second. The zone's identity comes from two constant properties.
 * The conversion can be called only through the ITimeConverter interface, because it is
 * implemented explicitly.
 */
using System;
using System.Collections.Generic;
using DorroRio;
using DorroRio.TimeZone;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Time zone converter "163" for the standard zone identifier `Europe/Paris`.
    /// </summary>
    internal sealed partial class Converter163 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds;
        private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Gets the time zone ID.
        /// </summary>
        public string TimeZoneId
        {
            // The identifier is a literal, so every instance reports the same value and it never
            // changes between calls. It is a separate string from TimeZoneName, and code that
            // looks converters up by ID must pass exactly this text.
            get { return "163"; }
        }


        /// <summary>
        /// Gets the time zone name.
        /// </summary>
        public string TimeZoneName
        {
            // Also a literal: the zone name is returned without any lookup in the host's time zone
            // database. The offsets applied by UtcToLocal come only from the constants in this
            // class.
            get { return "Europe/Paris"; }
        }


        /// <summary>
        /// Converts UTC time to local.
        /// </summary>
        /// <param name="utc">UTC time.</param>
        /// <returns>Local time.</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only the raw tick count is read and the input's Kind is never checked. A value
            // marked Local or Unspecified is therefore converted exactly as if it were UTC.
            long utcTicks = utc.Ticks;
            // Splits the transitions into the part below 629317764000000000, which has its own
            // nested groups, and the part at or above it. A later instant skips every earlier test
            // with this single comparison.
            if (utcTicks < 629317764000000000L)
            {
                // Group bounds are tested before the transitions they contain. A value at or above
                // 605501532000000000 skips all ten tests in this group and moves on to the next
                // group bound.
                if (utcTicks < 605501532000000000L)
                {
                    // Lowest interval, open at the bottom: even DateTime.MinValue (0 ticks) lands
                    // here and gains 5610000000 ticks, which is 561 seconds or 9 min 21 s. So 0
                    // becomes 5610000000, and no result can fall below zero.
                    if (utcTicks < 596489178990000000L)
                        return new DateTime(utcTicks + 5610000000L, DateTimeKind.Unspecified);
                    // Same 561-second offset as the test above, so inputs on either side of
                    // 596489178990000000 are shifted equally and the result has no jump there.
                    if (utcTicks < 602796378990000000L)
                        return new DateTime(utcTicks + 5610000000L, DateTimeKind.Unspecified);
                    // Zero offset: the returned tick count equals the input and only the Kind
                    // changes to Unspecified. For example, 603000000000000000 fails the two
                    // earlier tests and comes back as 603000000000000000.
                    if (utcTicks < 604457820000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    // 36000000000 ticks is one hour (10,000,000 ticks per second times 3600).
                    // Worked example: 604500000000000000 is not below 604457820000000000 but is
                    // below 604551996000000000, so the result is 604536000000000000.
                    if (utcTicks < 604551996000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    // Comparisons are strict, so an input equal to a threshold belongs to the
                    // later interval. Exactly 604551996000000000 fails the one-hour test above and
                    // is returned unchanged with offset zero.
                    if (utcTicks < 604702332000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    // From here the group alternates between one hour and zero at each threshold.
                    // The order of these tests matters, since each one relies on every earlier
                    // test in the chain having failed.
                    if (utcTicks < 604872540000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 605004732000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 605187036000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 605313180000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    // Reached only for ticks from 605313180000000000 up to, but not including, the
                    // group bound 605501532000000000; this interval gets one hour.
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Second group of the early part, covering ticks from 605501532000000000 to below
                // 607079196000000000.
                if (utcTicks < 607079196000000000L)
                {
                    // The previous group's bound is itself a transition. Just below
                    // 605501532000000000 the offset was one hour, while from it up to
                    // 605615580000000000 it is zero.
                    if (utcTicks < 605615580000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 605833308000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 605955996000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 606150396000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 606280860000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 606450204000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 606649788000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 606764700000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 606915900000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    // Closing interval of the group, from 606915900000000000 up to the bound
                    // 607079196000000000, with one hour added.
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 608657724000000000L)
                {
                    // Same pattern again: from the previous bound 607079196000000000 the offset
                    // drops to zero until 607236444000000000, then alternates with one hour at
                    // each following threshold.
                    if (utcTicks < 607236444000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 607393692000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 607563036000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 607708188000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 607871484000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 608022684000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 608192028000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 608343228000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 608512572000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    // The next group starts at 608657724000000000 with zero offset. An input of
                    // 608657723999999999 gains an hour, while one tick later it is returned
                    // unchanged.
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 610236252000000000L)
                {
                    // Zero-offset interval between the bound 608657724000000000 and
                    // 608821020000000000.
                    if (utcTicks < 608821020000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 608972220000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 609141564000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 609286716000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 609443964000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 609601212000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 609752412000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 609921756000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 610079004000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Fifth group, for ticks below 611851068000000000. It keeps the zero and one-hour
                // alternation and ends with a one-hour interval above 611663580000000000.
                if (utcTicks < 611851068000000000L)
                {
                    if (utcTicks < 610387452000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 610550748000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 610720092000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 610865244000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 611022492000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 611179740000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 611330940000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 611494236000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 611663580000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                // In this group two-hour offsets appear, and the thresholds start alternating
                // between one and two hours instead of zero and one.
                if (utcTicks < 613689732000000000L)
                {
                    // Inputs from 611851068000000000 to below 611935848000000000 get zero offset.
                    // This is the last zero-offset interval in the method; every later branch adds
                    // one or two hours.
                    if (utcTicks < 611935848000000000L)
                        return new DateTime(utcTicks, DateTimeKind.Unspecified);
                    if (utcTicks < 612031608000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    // 72000000000 ticks is two hours. Worked example: 612500000000000000 is not
                    // below 612031608000000000 but is below 612783396000000000, so it returns
                    // 612572000000000000.
                    if (utcTicks < 612783396000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 612910404000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 613073700000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 613230948000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 613355256000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    // Gives the same two-hour offset as the test above, so crossing
                    // 613355256000000000 leaves the result unchanged.
                    if (utcTicks < 613393308000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 613545444000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    // Two hours for ticks from 613545444000000000 up to the group bound
                    // 613689732000000000.
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                }
                // Every input from 613689732000000000 to below 623324160000000000 enters this
                // group and takes its first branch. That whole stretch is one interval with a
                // constant one-hour offset.
                if (utcTicks < 624594276000000000L)
                {
                    if (utcTicks < 623324160000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 623481372000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    // One-hour offset here and in the next test, so 623565180000000000 is a
                    // threshold that causes no change in the result.
                    if (utcTicks < 623565180000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 623644740000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 623795940000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 623959236000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 624116484000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 624273732000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 624430980000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    // Last interval of the group: from 624430980000000000 to below
                    // 624594276000000000, one hour.
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                // From this group to the end of the method, two-hour and one-hour offsets
                // alternate at every threshold, starting with two hours at the lower bound
                // 624594276000000000.
                if (utcTicks < 626166756000000000L)
                {
                    // Two-hour interval from 624594276000000000 to below 624745476000000000; for
                    // example, 624600000000000000 returns 624672000000000000.
                    if (utcTicks < 624745476000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 624902724000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 625059972000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 625217220000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 625374468000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 625531716000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 625688964000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 625846212000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 626009508000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Last nested group of the early part, for ticks below 627739236000000000.
                if (utcTicks < 627739236000000000L)
                {
                    if (utcTicks < 626324004000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 626481252000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 626638500000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 626795748000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 626952996000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 627110244000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 627267492000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 627424740000000000L)
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 627581988000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                // The remaining transitions below 629317764000000000 are tested directly, without
                // a further group bound, still giving two hours and one hour in turn.
                if (utcTicks < 627902532000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 628059780000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 628217028000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 628374276000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 628531524000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 628688772000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 628846020000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 629003268000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 629160516000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                // Reached for ticks from 629160516000000000 up to the split point
                // 629317764000000000 tested at the top of the method; one hour.
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            // At or above the split point, each group bound is checked in increasing order. A
            // value costs one bound test per skipped group before it reaches the transitions of
            // its own group.
            if (utcTicks < 630896292000000000L)
            {
                // The split point is also a transition: the one hour added just below it becomes
                // two hours from it onward. Example: 629400000000000000 returns
                // 629472000000000000.
                if (utcTicks < 629475012000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 629638308000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 629819748000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 629952804000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 630134244000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 630267300000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 630448740000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 630581796000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 630769284000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Each group of the later part holds ten intervals. The first nine are closed by
            // explicit thresholds, and the last ends at the group bound.
            if (utcTicks < 632474820000000000L)
            {
                if (utcTicks < 631083780000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 631210788000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 631398276000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 631531332000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 631712772000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 631845828000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 632027268000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 632160324000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 632347812000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Any new transition must keep the chain ascending both inside its group and against
            // the enclosing group bound. Otherwise an input would stop at an earlier test and take
            // the wrong offset.
            if (utcTicks < 634053348000000000L)
            {
                if (utcTicks < 632662308000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 632789316000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 632976804000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 633103812000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 633291300000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 633424356000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 633605796000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 633738852000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 633920292000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            if (utcTicks < 635631876000000000L)
            {
                if (utcTicks < 634240836000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 634367844000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 634555332000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 634682340000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 634869828000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 635002884000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 635184324000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 635317380000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 635498820000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Worked trace: 637000000000000000 fails every earlier group bound, enters this group
            // and fails the tests up to 636895908000000000. It is below 637077348000000000, so it
            // returns 637072000000000000.
            if (utcTicks < 637210404000000000L)
            {
                if (utcTicks < 635813316000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 635946372000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 636133860000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 636260868000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 636448356000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 636575364000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 636762852000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 636895908000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 637077348000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                // One hour for ticks from 637077348000000000 up to the group bound
                // 637210404000000000.
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            if (utcTicks < 638788932000000000L)
            {
                if (utcTicks < 637391844000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 637524900000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 637712388000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 637839396000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 638026884000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 638153892000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 638341380000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 638474436000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 638655876000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            if (utcTicks < 640367460000000000L)
            {
                if (utcTicks < 638970372000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 639103428000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 639284868000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 639417924000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 639605412000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 639732420000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 639919908000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 640046916000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 640234404000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Last group of the later part, for ticks below 641939940000000000.
            if (utcTicks < 641939940000000000L)
            {
                if (utcTicks < 640548900000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 640681956000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 640863396000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 640996452000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 641183940000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 641310948000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 641498436000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 641625444000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 641812932000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            // The final transitions after 641939940000000000 are checked one after another outside
            // any group.
            if (utcTicks < 642127428000000000L)
                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
            if (utcTicks < 642260484000000000L)
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            if (utcTicks < 642441924000000000L)
                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
            if (utcTicks < 642574980000000000L)
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            if (utcTicks < 642756420000000000L)
                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
            // Open-ended final interval: every input at or above 642756420000000000 gets one hour,
            // and no later change is encoded. An input within one hour of DateTime.MaxValue would
            // exceed its largest tick count, and the DateTime constructor then throws
            // ArgumentOutOfRangeException.
            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
        }
    }
}
