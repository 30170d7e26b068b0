/*
 * Converts instants between UTC and one zone's wall-clock time, and reports that zone's offset
 * history, all from fixed tables written into the code. UtcToLocal and LocalToUtc walk nested
 * chains of strict less-than tests on DateTime ticks to find the span an instant falls in, then
 * add or subtract that span's offset. GetNextDSTChange uses the same UTC boundaries and first
 * passes non-UTC input through LocalToUtc. Two lists carry the same history with labels, one on
 * the UTC scale and one on the wall-clock scale; they and an info object are built on first
 * request and cached behind separate locks.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Both interfaces draw on the same history. The three ITimeConverter methods hard-code the
    /// boundaries as tick literals, while the ITimeZoneThresholdInfoProvider members build lists of
    /// TimeZoneThreshold entries holding those boundaries in seconds. A change to the history
    /// therefore has to be made in five places: UtcToLocal, LocalToUtc, GetNextDSTChange and both
    /// list builders. The values must stay aligned as traced in the comments on each. Apart from
    /// the three lazily filled caches, an instance holds no state.
    /// </summary>
    internal sealed class Converter139 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Taken only while the UTC list is first built. Each cache has its own lock object, so
        /// building one list never waits on the build of another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Guards the first build of _localThresholds in GetLocalThresholds, separately from the
        /// other two caches.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards the one-time creation of _infoObj in the ThresholdInfo getter.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Cached read-only UTC-scale list; null means not yet built. It is written once under
        /// _lockUtcObj and then returned unchanged by every later GetUtcThresholds call on this
        /// instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
        /// <summary>
        /// Cached wall-clock-scale list, filled the same way by GetLocalThresholds; null until
        /// first requested.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
        /// <summary>
        /// Cached info object for ThresholdInfo, created from this instance on first access.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj = null;

        /// <summary>
        /// Returns the same constant on every call; no other member of this class reads it.
        /// </summary>
        public string TimeZoneId { get { return "139"; } }

        /// <summary>
        /// Constant zone name; like TimeZoneId, it is not read anywhere else in this class.
        /// </summary>
        public string TimeZoneName { get { return "Asia/Tbilisi"; } }

        /// <summary>
        /// Only the Ticks of the argument are read, so its Kind is never checked and a Local or
        /// Unspecified value is treated as UTC. The chains find the span containing the tick and
        /// add that span's offset. 107510000000 ticks is 10751 seconds, 108000000000 is 3 hours,
        /// 144000000000 is 4 hours and 180000000000 is 5 hours, matching the second-based offsets
        /// in InitializeUtcThresholds. The result is marked Unspecified, which makes
        /// GetNextDSTChange treat it as wall-clock time.
        /// </summary>
        System.DateTime ITimeConverter.UtcToLocal(System.DateTime utc)
        {
            var utcTime = utc.Ticks;
            // The top level narrows the search to one of several groups of about ten boundaries,
            // and an inner chain then tests those in ascending order. Every test is strict, so a
            // tick equal to a boundary belongs to the later span: exactly 624905136000000000 gets
            // +5 hours, while one tick earlier gets +4 hours. Each test relies on every earlier
            // test having failed, so branches cannot be reordered.
            if (utcTime < 625852080000000000)
            {
                // This also covers DateTime.MinValue: tick 0 becomes 107510000000, so this method
                // never produces a result below zero.
                if (utcTime < 592954452490000000)
                {
                    return new System.DateTime(utcTime + 107510000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 606944340490000000)
                {
                    // The first two spans add the same 10751 seconds. The matching list entries
                    // differ only in label, so the boundary 592954452490000000 between them
                    // changes no result.
                    return new System.DateTime(utcTime + 107510000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 617304564000000000)
                {
                    // A 3-hour span from 606944340490000000. The move from 10751 seconds to 10800
                    // seconds opens a 49-second stretch of local ticks that this method never
                    // returns.
                    return new System.DateTime(utcTime + 108000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 624905136000000000)
                {
                    // At 624905136000000000 the offset rises from 4 to 5 hours. Results jump from
                    // 624905279999999999 straight to 624905316000000000, so the local ticks in
                    // between are never produced here.
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 625063212000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 625220496000000000)
                {
                    // When the offset falls back to 4 hours at 625063212000000000, the tick before
                    // it maps to 625063391999999999 but the boundary itself maps to
                    // 625063356000000000. That repeats an hour of local ticks, which LocalToUtc
                    // resolves with a dedicated branch.
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 625378572000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 625535856000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 625693932000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
            }
            else if (utcTime < 627424632000000000)
            {
                // This group runs from 625852080000000000 to 627424632000000000. The offset
                // alternates strictly between 5 and 4 hours, with boundaries roughly
                // 157248000000000 ticks (about 182 days) apart, and every boundary here is a real
                // change listed by GetNextDSTChange.
                if (utcTime < 626009400000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 626166648000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 626323896000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 626481144000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 626638392000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 626795640000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 626952888000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 627110136000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 627267384000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
            }
            else if (utcTime < 628688628000000000)
            {
                // This group runs up to 628688628000000000. Besides 4/5-hour switches, the offset
                // drops to 3 hours, and several boundaries here leave the added value unchanged.
                if (utcTime < 627581880000000000)
                {
                    // Five hours from 627424632000000000 until the drop back to 4 hours at
                    // 627581880000000000.
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 627739128000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 627902424000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 628059672000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 628067376000000000)
                {
                    // The boundaries 628059672000000000 and 628067376000000000 both sit between
                    // spans that add 4 hours, so neither affects a result. They mirror list
                    // entries where only the label changes (TBIT-4, TBIST-4, then GEST-4, all
                    // 14400 seconds), and GetNextDSTChange skips both.
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 628216956000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 628298100000000000)
                {
                    // Two consecutive 3-hour spans. The boundary 628298100000000000 between them
                    // changes no result and is absent from GetNextDSTChange.
                    return new System.DateTime(utcTime + 108000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 628374132000000000)
                {
                    return new System.DateTime(utcTime + 108000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 628531344000000000)
                {
                    // Four hours between 628374132000000000 and 628531344000000000, bracketed by
                    // 3-hour spans on both sides.
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else
                {
                    return new System.DateTime(utcTime + 108000000000, System.DateTimeKind.Unspecified);
                }
            }
            else if (utcTime < 630134028000000000)
            {
                // This group runs up to 630134028000000000. It holds the last 3-hour span, a
                // 4-hour/4-hour boundary at 629160336000000000, a 5-hour/5-hour boundary at
                // 629819532000000000, and a one-hour span at 4 hours.
                if (utcTime < 628845840000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 629003124000000000)
                {
                    // Three hours from 628845840000000000 up to 629003124000000000; from there on
                    // the offset only moves between 4 and 5 hours until the tail of the table.
                    return new System.DateTime(utcTime + 108000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 629160336000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 629317584000000000)
                {
                    // This span adds the same 4 hours as the one before. The boundary
                    // 629160336000000000 corresponds to a list entry that only changes the label
                    // (GEST-4 to GET-4), so neither the results nor GetNextDSTChange depend on it.
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 629474796000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 629638128000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 629819532000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 629952588000000000)
                {
                    // Two 5-hour spans meet at 629819532000000000, another boundary that alters no
                    // result.
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 629952624000000000)
                {
                    // A single hour, from 629952588000000000 to 629952624000000000 (36000000000
                    // ticks), maps with 4 hours between two 5-hour spans. Local results step back
                    // an hour at its start and forward an hour at its end. For that reason
                    // LocalToUtc has three boundaries close together at 629952732000000000,
                    // 629952768000000000 and 629952804000000000.
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
            }
            else if (utcTime < 631712556000000000)
            {
                // This group runs up to 631712556000000000 and is plain alternation between 4 and
                // 5 hours; each of its boundaries appears in GetNextDSTChange.
                if (utcTime < 630267120000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 630448524000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 630581616000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 630769068000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 630896112000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 631083564000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 631210608000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 631398060000000000)
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
                else if (utcTime < 631531152000000000)
                {
                    return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
                }
                else
                {
                    return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
                }
            }
            else if (utcTime < 631845648000000000)
            {
                // Spans after 631712556000000000 are tested directly at the top level. Order still
                // matters, because each test assumes every earlier one failed.
                return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
            }
            else if (utcTime < 632027052000000000)
            {
                return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
            }
            else if (utcTime < 632160144000000000)
            {
                return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
            }
            else if (utcTime < 632238732000000000)
            {
                return new System.DateTime(utcTime + 180000000000, System.DateTimeKind.Unspecified);
            }
            else if (utcTime < 632347740000000000)
            {
                return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
            }
            else if (utcTime < 632474748000000000)
            {
                // The last change before the open-ended tail. From 632347740000000000 the offset
                // is 3 hours, and from 632474748000000000 onward it is 4 hours with no further
                // boundary.
                return new System.DateTime(utcTime + 108000000000, System.DateTimeKind.Unspecified);
            }
            else
            {
                // This applies to every tick from 632474748000000000 upward. The sum is not
                // clamped the way LocalToUtc clamps below zero, so an input within 144000000000
                // ticks of DateTime.MaxValue makes the DateTime constructor throw
                // ArgumentOutOfRangeException.
                return new System.DateTime(utcTime + 144000000000, System.DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// This mirrors UtcToLocal on the wall-clock scale: only Ticks are read, the result is
        /// marked Utc, and each branch subtracts its span's offset. Suppose UTC boundary b moves
        /// the offset from o1 to o2. This chain keeps subtracting o1 up to b plus the larger of the
        /// two offsets. In a forward change, the local hour UtcToLocal never produces is still
        /// converted with o1. In a backward change, the repeated ticks from b + o2 to b + o1 also
        /// take o1, which gives the earlier instant.
        /// </summary>
        System.DateTime ITimeConverter.LocalToUtc(System.DateTime local)
        {
            var localTime = local.Ticks;
            // This uses the same two-level layout as UtcToLocal, but the groups are cut at local
            // boundaries and include the repeated-hour branches, so the group edges do not line up
            // between the two methods.
            if (localTime < 625536036000000000)
            {
                if (localTime < 592954560000000000)
                {
                    // A result below zero ticks is clamped to DateTime.MinValue.
                    return new System.DateTime(System.Math.Max(localTime - 107510000000, 0L), System.DateTimeKind.Utc);
                }
                else if (localTime < 606944448490000000)
                {
                    // 606944448490000000 is the UTC boundary 606944340490000000 plus the following
                    // 3 hours, not plus this span's own 10751 seconds. The 49 seconds of local
                    // ticks that UtcToLocal never returns are therefore still converted with 10751
                    // seconds.
                    return new System.DateTime(localTime - 107510000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 617304708000000000)
                {
                    return new System.DateTime(localTime - 108000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 624905316000000000)
                {
                    // Worked gap case: local 624905300000000000 lies in the hour UtcToLocal never
                    // produces at the 4-to-5-hour change. Subtracting 4 hours gives
                    // 624905156000000000, which is already past the UTC boundary
                    // 624905136000000000. Converting back therefore adds 5 hours and yields
                    // 624905336000000000, one hour later than the input.
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 625063356000000000)
                {
                    // 625063356000000000 is the UTC boundary 625063212000000000 plus the later 4
                    // hours. Local ticks below it, but after the previous forward change, take 5
                    // hours.
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 625063392000000000)
                {
                    // This is the repeated-hour branch, from 625063356000000000 up to
                    // 625063392000000000. For example, 625063370000000000 minus 5 hours is
                    // 625063190000000000, and UtcToLocal maps that back to the same local tick.
                    // The 4-hour reading, 625063226000000000, maps back there too. Without this
                    // branch the hour would fall into the 4-hour branch below and resolve to the
                    // later instant.
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 625220676000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 625378716000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 625378752000000000)
                {
                    // Another repeated hour of the same kind, from 625378716000000000 up to
                    // 625378752000000000, again resolved with 5 hours.
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
            }
            else if (localTime < 626638536000000000)
            {
                // This group runs up to 626638536000000000. Each fall-back change contributes a
                // pair of 5-hour branches: the second one covers the repeated hour, and both
                // return the same value.
                if (localTime < 625694076000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 625694112000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 625852260000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 626009544000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 626009580000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 626166828000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 626324040000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 626324076000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 626481324000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
            }
            else if (localTime < 627582060000000000)
            {
                // This group runs up to 627582060000000000 with the same pairing. That edge is the
                // UTC boundary 627581880000000000 plus 5 hours, the end of the repeated hour after
                // that fall-back.
                if (localTime < 626638572000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 626795820000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 626953032000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 626953068000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 627110316000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 627267528000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 627267564000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 627424812000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else
                {
                    // Here the repeated hour after 627581880000000000 is not split into its own
                    // branch. This else subtracts 5 hours for everything from 627424812000000000
                    // up to 627582060000000000, which gives the same results a split would.
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
            }
            else if (localTime < 628531452000000000)
            {
                // This group runs up to 628531452000000000 and covers the 3-hour spans. Several
                // adjacent branches subtract the same amount, because the matching UTC boundaries
                // change only list labels.
                if (localTime < 627739308000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 627902568000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 627902604000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 628059816000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 628067520000000000)
                {
                    // 628059816000000000 and 628067520000000000 are the two label-only UTC
                    // boundaries plus 4 hours. Every branch around them subtracts 4 hours, so the
                    // splits change nothing.
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 628217064000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 628217100000000000)
                {
                    // This is the repeated hour after the 4-to-3-hour change at UTC
                    // 628216956000000000. Local ticks from 628217064000000000 up to
                    // 628217100000000000 keep 4 hours.
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 628298208000000000)
                {
                    // Three hours from 628217100000000000. The split at 628298208000000000
                    // (628298100000000000 plus 3 hours) subtracts the same amount on both sides.
                    return new System.DateTime(localTime - 108000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 628374276000000000)
                {
                    return new System.DateTime(localTime - 108000000000, System.DateTimeKind.Utc);
                }
                else
                {
                    // From 628374276000000000, the UTC boundary 628374132000000000 plus the later
                    // 4 hours, local ticks take 4 hours. The hour before it, which UtcToLocal
                    // never produces, was converted with 3 hours above.
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
            }
            else if (localTime < 629638308000000000)
            {
                if (localTime < 628531488000000000)
                {
                    // The repeated hour after the 4-to-3-hour change at UTC 628531344000000000,
                    // kept at 4 hours so it resolves to the earlier instant.
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 628688772000000000)
                {
                    return new System.DateTime(localTime - 108000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 628845948000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 628845984000000000)
                {
                    // The repeated hour after the next 4-to-3-hour change at UTC
                    // 628845840000000000: 628845948000000000 to 628845984000000000, still minus 4
                    // hours.
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 629003268000000000)
                {
                    return new System.DateTime(localTime - 108000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 629160480000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 629317764000000000)
                {
                    // 629160480000000000 is the label-only UTC boundary 629160336000000000 plus 4
                    // hours, and both sides subtract 4 hours.
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 629474940000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 629474976000000000)
                {
                    // The repeated hour after the 5-to-4-hour change at UTC 629474796000000000,
                    // resolved with 5 hours.
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
            }
            else if (localTime < 630581796000000000)
            {
                // This group runs up to 630581796000000000 and contains the one-hour 4-hour span
                // that starts at UTC 629952588000000000.
                if (localTime < 629819712000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 629952732000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 629952768000000000)
                {
                    // Local ticks from 629952732000000000 to 629952768000000000 occur twice: once
                    // before and once inside the one-hour 4-hour span. This branch takes the
                    // 5-hour reading, which is the earlier instant.
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 629952804000000000)
                {
                    // Local ticks from 629952768000000000 to 629952804000000000 are never produced
                    // by UtcToLocal. For example, 629952780000000000 minus 4 hours is
                    // 629952636000000000, already past 629952624000000000, so converting back adds
                    // 5 hours and returns 629952816000000000.
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 630134172000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 630134208000000000)
                {
                    // The repeated hour after the 5-to-4-hour change at UTC 630134028000000000,
                    // from 630134172000000000 up to 630134208000000000.
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 630267300000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 630448668000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 630448704000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
            }
            else if (localTime < 631712700000000000)
            {
                // This group runs up to 631712700000000000 with regular alternation. Each
                // fall-back again yields a split whose two sides both subtract 5 hours.
                if (localTime < 630769212000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 630769248000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 630896292000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 631083708000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 631083744000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 631210788000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 631398204000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 631398240000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 631531332000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
            }
            else if (localTime < 632474892000000000)
            {
                // This is the last group, ending at 632474892000000000, which is the final UTC
                // boundary 632474748000000000 plus 4 hours.
                if (localTime < 631712736000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 631845828000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 632027196000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 632027232000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 632160324000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 632238876000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 632238912000000000)
                {
                    return new System.DateTime(localTime - 180000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 632347848000000000)
                {
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else if (localTime < 632347884000000000)
                {
                    // The repeated hour after the 4-to-3-hour change at UTC 632347740000000000:
                    // 632347848000000000 up to 632347884000000000, kept at 4 hours.
                    return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
                }
                else
                {
                    // Three hours up to 632474892000000000. Local ticks from 632474856000000000
                    // onward never come out of UtcToLocal, because of the forward change at UTC
                    // 632474748000000000, but are still converted with 3 hours here.
                    return new System.DateTime(localTime - 108000000000, System.DateTimeKind.Utc);
                }
            }
            else
            {
                // Every local tick from 632474892000000000 up takes 4 hours. This subtraction
                // cannot fall below zero, so no clamp is applied.
                return new System.DateTime(localTime - 144000000000, System.DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns the first offset change strictly after the given instant, always as a Utc
        /// DateTime. Only boundaries where the value added by UtcToLocal differs on either side are
        /// listed. Boundaries that affect only list labels are left out: 592954452490000000,
        /// 628059672000000000, 628067376000000000, 628298100000000000, 629160336000000000 and
        /// 629819532000000000.
        /// </summary>
        System.DateTime ITimeConverter.GetNextDSTChange(System.DateTime current)
        {
            // Any Kind other than Utc, including Local, is read as wall-clock time of this zone. A
            // repeated local hour therefore resolves to its earlier instant, and a skipped one is
            // converted with the offset before the change.
            if (current.Kind != System.DateTimeKind.Utc)
            {
                // The cast is needed because LocalToUtc is an explicit interface implementation
                // and cannot be called on this directly.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            var currentUtc = current.Ticks;

            // These tests are strict as well, so an input exactly on a boundary gets the following
            // boundary back, not itself. For example, 606944340490000000 returns
            // 617304564000000000, and DateTime.MinValue returns 606944340490000000.
            if (currentUtc < 626009400000000000)
            {
                if (currentUtc < 606944340490000000)
                {
                    // The earliest possible answer is the change from 10751 seconds to 3 hours;
                    // the label-only boundary before it is never returned.
                    return new System.DateTime(606944340490000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 617304564000000000)
                {
                    return new System.DateTime(617304564000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 624905136000000000)
                {
                    return new System.DateTime(624905136000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 625063212000000000)
                {
                    return new System.DateTime(625063212000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 625220496000000000)
                {
                    return new System.DateTime(625220496000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 625378572000000000)
                {
                    return new System.DateTime(625378572000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 625535856000000000)
                {
                    return new System.DateTime(625535856000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 625693932000000000)
                {
                    return new System.DateTime(625693932000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 625852080000000000)
                {
                    return new System.DateTime(625852080000000000, System.DateTimeKind.Utc);
                }
                else
                {
                    return new System.DateTime(626009400000000000, System.DateTimeKind.Utc);
                }
            }
            else if (currentUtc < 627581880000000000)
            {
                // Each return value equals the boundary just tested, so the chain amounts to a
                // sorted list of change instants. Inserting a change means adding a test in order
                // and moving a group limit if it lands on a group edge.
                if (currentUtc < 626166648000000000)
                {
                    return new System.DateTime(626166648000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 626323896000000000)
                {
                    return new System.DateTime(626323896000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 626481144000000000)
                {
                    return new System.DateTime(626481144000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 626638392000000000)
                {
                    return new System.DateTime(626638392000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 626795640000000000)
                {
                    return new System.DateTime(626795640000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 626952888000000000)
                {
                    return new System.DateTime(626952888000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 627110136000000000)
                {
                    return new System.DateTime(627110136000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 627267384000000000)
                {
                    return new System.DateTime(627267384000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 627424632000000000)
                {
                    return new System.DateTime(627424632000000000, System.DateTimeKind.Utc);
                }
                else
                {
                    return new System.DateTime(627581880000000000, System.DateTimeKind.Utc);
                }
            }
            else if (currentUtc < 629474796000000000)
            {
                if (currentUtc < 627739128000000000)
                {
                    return new System.DateTime(627739128000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 627902424000000000)
                {
                    return new System.DateTime(627902424000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 628216956000000000)
                {
                    // The chain goes from 627902424000000000 straight to 628216956000000000, past
                    // the two label-only boundaries in between.
                    return new System.DateTime(628216956000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 628374132000000000)
                {
                    // The chain skips 628298100000000000, where both sides add 3 hours.
                    return new System.DateTime(628374132000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 628531344000000000)
                {
                    return new System.DateTime(628531344000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 628688628000000000)
                {
                    return new System.DateTime(628688628000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 628845840000000000)
                {
                    return new System.DateTime(628845840000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 629003124000000000)
                {
                    return new System.DateTime(629003124000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 629317584000000000)
                {
                    // The chain goes from 629003124000000000 to 629317584000000000, skipping the
                    // 4-hour/4-hour boundary at 629160336000000000.
                    return new System.DateTime(629317584000000000, System.DateTimeKind.Utc);
                }
                else
                {
                    return new System.DateTime(629474796000000000, System.DateTimeKind.Utc);
                }
            }
            else if (currentUtc < 631083564000000000)
            {
                if (currentUtc < 629638128000000000)
                {
                    return new System.DateTime(629638128000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 629952588000000000)
                {
                    // The chain skips 629819532000000000, where both sides add 5 hours.
                    return new System.DateTime(629952588000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 629952624000000000)
                {
                    // An input inside the one-hour 4-hour span gets 629952624000000000, only
                    // 36000000000 ticks after the previous change.
                    return new System.DateTime(629952624000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 630134028000000000)
                {
                    return new System.DateTime(630134028000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 630267120000000000)
                {
                    return new System.DateTime(630267120000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 630448524000000000)
                {
                    return new System.DateTime(630448524000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 630581616000000000)
                {
                    return new System.DateTime(630581616000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 630769068000000000)
                {
                    return new System.DateTime(630769068000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 630896112000000000)
                {
                    return new System.DateTime(630896112000000000, System.DateTimeKind.Utc);
                }
                else
                {
                    return new System.DateTime(631083564000000000, System.DateTimeKind.Utc);
                }
            }
            else if (currentUtc < 632474748000000000)
            {
                if (currentUtc < 631210608000000000)
                {
                    return new System.DateTime(631210608000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 631398060000000000)
                {
                    return new System.DateTime(631398060000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 631531152000000000)
                {
                    return new System.DateTime(631531152000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 631712556000000000)
                {
                    return new System.DateTime(631712556000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 631845648000000000)
                {
                    return new System.DateTime(631845648000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 632027052000000000)
                {
                    return new System.DateTime(632027052000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 632160144000000000)
                {
                    return new System.DateTime(632160144000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 632238732000000000)
                {
                    return new System.DateTime(632238732000000000, System.DateTimeKind.Utc);
                }
                else if (currentUtc < 632347740000000000)
                {
                    return new System.DateTime(632347740000000000, System.DateTimeKind.Utc);
                }
                else
                {
                    return new System.DateTime(632474748000000000, System.DateTimeKind.Utc);
                }
            }
            else
            {
                // This is returned for every input at or after 632474748000000000.
                // 642814992000000000 is the tick form of the final UTC list entry, 6216811200,
                // although UtcToLocal adds 4 hours on both sides of it. Inputs past that tick
                // receive the same constant.
                return new System.DateTime(642814992000000000, System.DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Double-checked lazy initialization. The unlocked null test skips the lock once the list
        /// exists, and the second test inside the lock keeps two threads that both saw null from
        /// each building it. Every later call on this instance returns the same read-only
        /// collection.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC-scale history in ascending order, one entry per boundary, each holding a
        /// single offset in seconds with its label. An entry's offset is what UtcToLocal adds just
        /// below that entry's boundary. The value plus 58064688000 seconds, times ten million, is
        /// that tick boundary. For example, 3665768400 with 10800 seconds matches
        /// 617304564000000000, below which UtcToLocal adds 108000000000 ticks. Each call creates
        /// new entries; GetUtcThresholds calls it once per instance.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;

            offsets = new List<ITimeZoneOffset>();
            // First entry: 10751 seconds up to 1230757249, which is tick 592954452490000000. Times
            // before it have no entry of their own, yet UtcToLocal maps them with the same 10751
            // seconds.
            offsets.Add(new TimeZoneOffset(10751, "LMT"));
            threshold = new TimeZoneThreshold(1230757249L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10751, "TBMT"));
            threshold = new TimeZoneThreshold(2629746049L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "TBIT-3"));
            threshold = new TimeZoneThreshold(3665768400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4425825600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4441633200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4457361600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4473169200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4488897600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4504705200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4520520000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4536252000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4551976800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4567701600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4583426400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4599151200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4614876000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4630600800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4646325600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4662050400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4677775200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4693500000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4709224800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4725554400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4741279200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The boundary 4742049600 changes the label only. TBIT-4, TBIST-4 and GEST-4 all carry
            // 14400 seconds, which matches the two boundaries GetNextDSTChange omits.
            offsets.Add(new TimeZoneOffset(14400, "TBIST-4"));
            threshold = new TimeZoneThreshold(4742049600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            threshold = new TimeZoneThreshold(4757007600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            threshold = new TimeZoneThreshold(4765122000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // Two GET-3 entries in a row with equal offsets. The boundary 4765122000 between them
            // changes nothing UtcToLocal returns.
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            threshold = new TimeZoneThreshold(4772725200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            threshold = new TimeZoneThreshold(4788446400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            threshold = new TimeZoneThreshold(4804174800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            threshold = new TimeZoneThreshold(4819896000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            threshold = new TimeZoneThreshold(4835624400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The boundary 4851345600 (tick 629160336000000000) is label-only: this GEST-4 entry
            // and the GET-4 entry after it both hold 14400 seconds.
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            threshold = new TimeZoneThreshold(4851345600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(4867070400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(4882791600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(4899124800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(4917265200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // A second GEST-5 entry in a row, so 4917265200 (tick 629819532000000000) separates
            // two 18000-second spans.
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(4930570800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // This entry and the one before it are an hour apart (4930570800 and 4930574400). The
            // GET-4 offset applies only between them, which is the one-hour span UtcToLocal maps
            // with 4 hours.
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(4930574400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(4948714800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(4962024000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(4980164400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(4993473600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(5012218800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5024923200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(5043668400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5056372800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(5075118000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5088427200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(5106567600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5119876800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(5138017200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5151326400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(5159185200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            threshold = new TimeZoneThreshold(5170086000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            threshold = new TimeZoneThreshold(5182786800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // Final entry: 14400 seconds up to 6216811200, which is tick 642814992000000000, the
            // constant GetNextDSTChange returns once past the last real change. UtcToLocal also
            // uses 4 hours for every later tick.
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(6216811200L, offsets);
            thresholds.Add(threshold);

            // The wrapper exposes the list read-only to callers of GetUtcThresholds; nothing else
            // holds the underlying List once this method returns.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Uses the same double-checked pattern as GetUtcThresholds, with its own lock and cache
        /// field.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }

        /// <summary>
        /// Builds the history on the wall-clock scale. Each UTC entry reappears with its boundary
        /// raised by the next entry's offset, so the first span ends at 1230757249 plus 10751,
        /// which is 1230768000. Where that next offset is smaller, a second entry follows: it is
        /// raised by the entry's own offset and holds both offsets, earlier one first. It marks the
        /// repeated local hour LocalToUtc converts with the first offset. The last entry has no
        /// successor and is raised by its own offset.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10751, "LMT"));
            threshold = new TimeZoneThreshold(1230768000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10751, "TBMT"));
            // 2629756849 is 2629746049 plus 10800, the next entry's offset, not this entry's
            // 10751. It matches LocalToUtc's boundary 606944448490000000.
            threshold = new TimeZoneThreshold(2629756849L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "TBIT-3"));
            threshold = new TimeZoneThreshold(3665782800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            // A forward change from 14400 to 18000 needs no two-offset entry, since nothing
            // repeats. The boundary is 4425825600 plus 18000.
            threshold = new TimeZoneThreshold(4425843600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4441647600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            // A two-offset entry for the repeated hour after UTC 4441633200. From 4441647600 (plus
            // 14400) up to 4441651200 (plus 18000), both TBIST-5 and TBIT-4 fit, matching
            // LocalToUtc's branch from 625063356000000000 to 625063392000000000.
            threshold = new TimeZoneThreshold(4441651200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4457379600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4473183600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4473187200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4488915600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4504719600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4504723200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4520538000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4536266400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4536270000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4551994800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4567716000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4567719600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4583444400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4599165600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4599169200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4614894000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4630615200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4630618800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4646343600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4662064800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4662068400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4677793200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4693514400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4693518000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4709242800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            threshold = new TimeZoneThreshold(4725568800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "TBIST-5"));
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4725572400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIT-4"));
            threshold = new TimeZoneThreshold(4741293600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "TBIST-4"));
            // A label-only change, so there is no two-offset entry: 4742064000 is 4742049600 plus
            // the unchanged 14400.
            threshold = new TimeZoneThreshold(4742064000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            threshold = new TimeZoneThreshold(4757018400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            // A two-offset entry for the repeated hour after the drop from 14400 to 10800 at UTC
            // 4757007600: from 4757018400 (plus 10800) up to 4757022000 (plus 14400).
            threshold = new TimeZoneThreshold(4757022000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            // 4765132800 is 4765122000 plus 10800. Both sides are GET-3, so LocalToUtc subtracts
            // the same 3 hours on either side of the matching tick 628298208000000000.
            threshold = new TimeZoneThreshold(4765132800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            threshold = new TimeZoneThreshold(4772739600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            threshold = new TimeZoneThreshold(4788457200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            threshold = new TimeZoneThreshold(4788460800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            threshold = new TimeZoneThreshold(4804189200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            threshold = new TimeZoneThreshold(4819906800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            threshold = new TimeZoneThreshold(4819910400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            threshold = new TimeZoneThreshold(4835638800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            threshold = new TimeZoneThreshold(4851360000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(4867088400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(4882806000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(4882809600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(4899142800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(4917283200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(4930585200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(4930588800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            // These entries cover the one-hour GET-4 span from UTC 4930570800. The GEST-5 entry
            // ends at 4930570800 plus 14400, and the two-offset entry covers the repeated hour up
            // to plus 18000. This GET-4 entry ends at 4930574400 plus 18000, after the local hour
            // that UtcToLocal never produces.
            threshold = new TimeZoneThreshold(4930592400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(4948729200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(4948732800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(4962042000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(4980178800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(4980182400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(4993491600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(5012233200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5012236800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5024941200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(5043682800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5043686400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5056390800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(5075132400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5075136000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5088445200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(5106582000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5106585600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5119894800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(5138031600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5138035200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            threshold = new TimeZoneThreshold(5151344400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            threshold = new TimeZoneThreshold(5159199600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "GEST-5"));
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            // The second offset here carries the GEST-4 label, as in the UTC list. The offsets
            // themselves are 18000 then 14400, so the first one still resolves the repeated hour
            // to the earlier instant.
            threshold = new TimeZoneThreshold(5159203200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            threshold = new TimeZoneThreshold(5170096800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GEST-4"));
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            threshold = new TimeZoneThreshold(5170100400L, offsets);
            // The repeated hour after the last drop from 14400 to 10800, at UTC 5170086000: from
            // 5170096800 up to 5170100400.
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "GET-3"));
            threshold = new TimeZoneThreshold(5182801200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GET-4"));
            // Raised by its own 14400 seconds, because no entry follows it.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Passes this instance to the TimeZoneThresholdInfo constructor on first access and caches
        /// the result under _lockInfoObj, using the same double-checked pattern as the two lists.
        /// Every later get on this instance returns that same object.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }
    }
}
