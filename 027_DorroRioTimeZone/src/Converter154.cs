/*
 * Maps a UTC DateTime to the wall-clock time of the zone whose identifier and name the class
 * returns as constant strings. It does this by finding the input's raw tick count in a hard-coded,
 * ascending chain of tick thresholds and adding the fixed offset of the half-open interval the
 * input falls in. The thresholds are nested: an outer test splits the range, each group test
 * checks an upper bound, and the inner tests walk forward until they reach the first threshold
 * greater than the input. The conversion reads only its argument and literal constants, so it
 * needs no set-up call and keeps no state between calls. The threshold-list fields and the info
 * object declared here are instance state of the wider partial class.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter154 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// The list of UTC offset thresholds
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// The list of local offset thresholds
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        private TimeZoneThresholdInfo _infoObj;
        
        /// <summary>
        /// The time zone id
        /// </summary>
        public string TimeZoneId { get { return "154"; } }

        /// <summary>
        /// The time zone name
        /// </summary>
        public string TimeZoneName { get { return "Europe/Dublin"; } }
        
        /// <summary>
        /// Converts a date in UTC to a date in local time.
        /// </summary>
        /// <param name="utc">Date in UTC</param>
        /// <returns>Date in local time</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // The Kind of the argument is never checked: whatever its Kind, its Ticks are read as
            // a UTC instant. Every result is built with DateTimeKind.Unspecified, so it carries
            // neither a UTC nor a Local marker. Because this is an explicit interface
            // implementation, callers can reach it only through an ITimeConverter reference, not
            // through a Converter154 variable.
            long ticks = utc.Ticks;
            // Outer split: instants below this value are resolved by the nested groups in this
            // block, and later instants by the blocks after it. Every comparison is a strict
            // less-than, so an input exactly equal to a threshold gets the offset of the interval
            // that starts there. For example, ticks equal to 604714536000000000 fail the test at
            // that value and take the one-hour branch right after it.
            if (ticks < 622368648000000000L)
            {
                // First group, covering the earliest instants, and the only one with offsets other
                // than zero and plus one hour. Thresholds must stay in ascending order throughout
                // the method: the first matching less-than test wins, so a value placed after a
                // larger one could never be reached.
                if (ticks < 605651976000000000L)
                {
                    // Earliest interval, open-ended downward, with an offset of minus 15000000000
                    // ticks, which is 1500 seconds or 25 minutes. Math.Max clamps the result at
                    // tick 0 because the DateTime constructor rejects negative ticks. An input of
                    // 10000000000 ticks (1000 seconds) would give -5000000000, so it becomes 0
                    // instead of throwing, and every input under 25 minutes of ticks maps to the
                    // same result.
                    if (ticks < 593139471000000000L)
                        return new DateTime(Math.Max(ticks - 15000000000L, 0L), DateTimeKind.Unspecified);
                    // Offset of minus 15210000000 ticks, which is 1521 seconds or 25 minutes 21
                    // seconds. No clamp is needed here, because any input reaching this test is at
                    // least 593139471000000000 ticks, far above the amount subtracted.
                    if (ticks < 604436343210000000L)
                        return new DateTime(ticks - 15210000000L, DateTimeKind.Unspecified);
                    // Offset of plus 20790000000 ticks, which is 2079 seconds or 34 minutes 39
                    // seconds. It holds only until the threshold below, after which the offset
                    // drops to zero.
                    if (ticks < 604551255210000000L)
                        return new DateTime(ticks + 20790000000L, DateTimeKind.Unspecified);
                    // From here to the end only two offsets occur: zero, which returns the input
                    // unchanged, and plus 36000000000 ticks, which is 3600 seconds or one hour.
                    // The zero interval starting at the previous threshold is followed by
                    // alternating one-hour and zero intervals.
                    if (ticks < 604714536000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    // First one-hour interval of the alternation. It spans 139968000000000 ticks,
                    // which is 13996800 seconds or exactly 162 days, before the next threshold
                    // returns the offset to zero.
                    if (ticks < 604854504000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 605016936000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 605181096000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 605337480000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 605495592000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    // Last interval of the group, from 605495592000000000 up to the group bound
                    // 605651976000000000, with zero offset. Group bounds are transition points
                    // too, since the next group opens with a one-hour interval. Each bound
                    // therefore has to stay above the last inner threshold of its group and below
                    // the first inner threshold of the next group.
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                }
                // Second group, bounded above by 607067208000000000; it returns either the input
                // unchanged or the input plus one hour.
                if (ticks < 607067208000000000L)
                {
                    // Trace: ticks 605700000000000000 pass the outer test, fail the first group
                    // bound 605651976000000000, pass this group's bound and then this test, so the
                    // result is 605700000000000000 plus 36000000000, or 605700036000000000.
                    if (ticks < 605834280000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 605972520000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 606130632000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 606185856000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    // This interval and the one before it both return the input unchanged, so
                    // crossing 606185856000000000 does not change the result. A threshold can mark
                    // an interval boundary even when the offset is zero on both sides.
                    if (ticks < 606280968000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 606450312000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 606619656000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 606746664000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 606928104000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Third group, bounded above by 608657832000000000. It opens with a zero interval,
                // alternates, and its closing return gives one hour up to the bound.
                if (ticks < 608657832000000000L)
                {
                    if (ticks < 607248648000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 607393800000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 607563144000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 607708296000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 607871592000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 608022792000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 608198184000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 608343336000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 608512680000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Group bounded above by 610236360000000000, with the same zero-first alternation
                // and a closing one-hour interval.
                if (ticks < 610236360000000000L)
                {
                    if (ticks < 608821128000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 608972328000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 609141672000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 609286824000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 609456168000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 609601320000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 609764616000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 609921864000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 610091208000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Group bounded above by 611851176000000000. Its closing one-hour interval ends at
                // the bound, and the next group opens at zero.
                if (ticks < 611851176000000000L)
                {
                    if (ticks < 610399656000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 610550856000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 610720200000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 610865352000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 611034696000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 611179848000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 611343144000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 611494344000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 611663688000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Group bounded above by 615298536000000000. It contains much longer one-hour
                // intervals than the groups around it.
                if (ticks < 615298536000000000L)
                {
                    if (ticks < 611935848000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    // A single one-hour interval from 611935848000000000 to 614022372000000000.
                    // That is 2086524000000000 ticks, or 2415 days less one hour, far longer than
                    // the intervals of roughly 160 to 190 days around it. The offset stays one
                    // hour for the whole span instead of alternating.
                    if (ticks < 614022372000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 614161512000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    // Another one-hour interval, from 614161512000000000 to 614361060000000000,
                    // longer than the ones that follow it in this group.
                    if (ticks < 614361060000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 614506248000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 614675592000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 614808648000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 614990088000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 615135240000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Group bounded above by 616858920000000000, with alternating zero and one-hour
                // intervals and a closing one-hour interval.
                if (ticks < 616858920000000000L)
                {
                    if (ticks < 615449736000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 615613032000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 615770280000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 615933576000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 616084776000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 616229928000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 616393224000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 616544424000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 616713768000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Group bounded above by 618437448000000000, with the same alternation.
                if (ticks < 618437448000000000L)
                {
                    if (ticks < 617034312000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 617179464000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 617342760000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 617493960000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 617663304000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 617808456000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 617977800000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 618122952000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 618286248000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Group bounded above by 620034120000000000, with the same alternation.
                if (ticks < 620034120000000000L)
                {
                    if (ticks < 618588648000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 618776136000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 618903144000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 619090632000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 619223688000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 619405128000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 619532136000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 619719624000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 619846632000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Instants from 620034120000000000 up to the outer split at 622368648000000000 are
                // tested here without a further group bound, in the same ascending order.
                if (ticks < 620161128000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 620348616000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 620475624000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 620669160000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 620765928000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                // This test and the next both add one hour, so the one-hour offset holds without a
                // break from 620765928000000000 to 621933192000000000. That span is
                // 1167264000000000 ticks, or exactly 1351 days.
                if (ticks < 620983548000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 621933192000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 622054152000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 622247688000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                // Zero offset from 622247688000000000 up to the outer split. The first test of the
                // next block resumes with a one-hour interval.
                return new DateTime(ticks, DateTimeKind.Unspecified);
            }
            // Second outer block, for instants at or after 622368648000000000 and below
            // 638026884000000000. Its groups use the same strict less-than tests and the same two
            // offsets.
            if (ticks < 638026884000000000L)
            {
                // Group bounded above by 623947176000000000. It opens with a one-hour interval
                // because the zero interval before the outer split ends there, and it closes with
                // a zero interval.
                if (ticks < 623947176000000000L)
                {
                    if (ticks < 622562184000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 622683144000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 622876680000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 622997640000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 623191176000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 623318184000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 623505672000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 623632680000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 623820168000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                }
                // Group bounded above by 625531716000000000. It also opens with one hour and
                // closes with zero, so the bound sits at the start of the next group's one-hour
                // interval.
                if (ticks < 625531716000000000L)
                {
                    if (ticks < 624140712000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 624261672000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 624455208000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 624576168000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 624769704000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 624902724000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 625084164000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 625217220000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 625398660000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                }
                // Group bounded above by 627110244000000000, with the same one-hour-first
                // alternation.
                if (ticks < 627110244000000000L)
                {
                    if (ticks < 625713156000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 625846212000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 626033700000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 626166756000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 626348196000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 626481252000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 626662692000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 626795748000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 626977188000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                }
                // Group bounded above by 628688772000000000, with the same one-hour-first
                // alternation.
                if (ticks < 628688772000000000L)
                {
                    if (ticks < 627291684000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 627424740000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 627612228000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 627739236000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 627926724000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 628059780000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 628241220000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 628374276000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 628555716000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                }
                // Group bounded above by 630134244000000000. It opens with one hour but, because
                // of two consecutive zero intervals inside it, also closes with one hour.
                if (ticks < 630134244000000000L)
                {
                    if (ticks < 628870212000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 629003268000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 629184708000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 629317764000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 629499204000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    // This interval and the next both return the input unchanged, so the offset
                    // stays zero from 629499204000000000 to 629638308000000000 across the
                    // threshold at 629560512000000000. After this the alternation is shifted, and
                    // the groups that follow open with zero and close with one hour.
                    if (ticks < 629560512000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 629638308000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 629819748000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 629952804000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Group bounded above by 631712772000000000. It opens with a zero interval, since
                // the previous group ended on one hour.
                if (ticks < 631712772000000000L)
                {
                    if (ticks < 630267300000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 630448740000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 630581796000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 630769284000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 630896292000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 631083780000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 631210788000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 631398276000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 631531332000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Group bounded above by 633291300000000000, with zero-first alternation and a
                // closing one-hour interval.
                if (ticks < 633291300000000000L)
                {
                    if (ticks < 631845828000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 632027268000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 632160324000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 632347812000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 632474820000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 632662308000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 632789316000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 632976804000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 633103812000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Group bounded above by 634869828000000000, with the same zero-first alternation.
                if (ticks < 634869828000000000L)
                {
                    if (ticks < 633424356000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 633605796000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 633738852000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 633920292000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 634053348000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 634240836000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 634367844000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 634555332000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 634682340000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Group bounded above by 636448356000000000, with the same zero-first alternation.
                if (ticks < 636448356000000000L)
                {
                    if (ticks < 635002884000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 635184324000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 635317380000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 635498820000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 635631876000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 635813316000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 635946372000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    if (ticks < 636133860000000000L)
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    if (ticks < 636260868000000000L)
                        return new DateTime(ticks, DateTimeKind.Unspecified);
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Instants from 636448356000000000 up to the block bound 638026884000000000 are
                // tested here directly, without a further group bound.
                if (ticks < 636575364000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 636762852000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 636895908000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 637077348000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 637210404000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 637391844000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 637524900000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 637712388000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 637839396000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                // One-hour interval from 637839396000000000 up to the block bound. The next block
                // opens with a zero interval.
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // The remaining ranges are single-level groups. Each is reached only after every
            // earlier bound has failed, so the latest instants go through the most comparisons.
            if (ticks < 639605412000000000L)
            {
                if (ticks < 638153892000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 638341380000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 638474436000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 638655876000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 638788932000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 638970372000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 639103428000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 639284868000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 639417924000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Group from 639605412000000000 up to 641183940000000000, opening with zero and
            // closing with one hour.
            if (ticks < 641183940000000000L)
            {
                if (ticks < 639732420000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 639919908000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 640046916000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 640234404000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 640367460000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 640548900000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 640681956000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 640863396000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 640996452000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Final group, from 641183940000000000 up to 642756420000000000, with the same
            // zero-first alternation.
            if (ticks < 642756420000000000L)
            {
                if (ticks < 641310948000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 641498436000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 641625444000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 641812932000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 641939940000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 642127428000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 642260484000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                if (ticks < 642441924000000000L)
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                if (ticks < 642574980000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);
                // Last one-hour interval, ending at 642756420000000000; no threshold lies beyond
                // it.
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Every instant at or after 642756420000000000, up to DateTime.MaxValue, is returned
            // unchanged. All one-hour additions happen below that threshold, which is far under
            // DateTime.MaxValue.Ticks, so no addition in this method can push a result past the
            // largest DateTime.
            return new DateTime(ticks, DateTimeKind.Unspecified);
        }
    }
}
