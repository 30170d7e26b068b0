/*
 * Converts between UTC and this zone's wall-clock time by testing a DateTime's ticks against
 * hard-coded, ascending change points and shifting by the offset of the range the value falls in:
 * 4 h, 5 h, 4 h 49 min or 4 h 49 min 20 s. UtcToLocal and GetNextDSTChange test UTC bounds.
 * LocalToUtc tests wall-clock bounds with extra cut points, so a repeated span maps to its earlier
 * instant. GetNextDSTChange first sends every non-Utc input through LocalToUtc. The same points
 * are also built, once per instance and under separate locks, into UTC and local threshold lists,
 * so any edit must be made in all five places to keep them in step.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Converter connecting machine times to local times in the America/Port-au-Prince timezone
    /// </summary>
    internal sealed class Converter95
        : ITimeConverter,
          ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Guards only the one-time build of _utcThresholds. Each of the three caches has its own
        /// lock object, so a thread building this table does not hold up a thread that is building
        /// the local table or creating the info object.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Guards only the one-time build of _localThresholds, independently of the UTC table and
        /// the info object.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards only the one-time creation of _infoObj; it is separate from the two table locks,
        /// so reading ThresholdInfo never waits on a table build that another thread has started
        /// through its own getter.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Null until GetUtcThresholds is first called, then the read-only collection from
        /// InitializeUtcThresholds, kept for the life of the instance. Each entry pairs a UTC
        /// boundary, in seconds, with the offset in effect for instants before that boundary and at
        /// or after the previous one.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Null until GetLocalThresholds is first called, then the read-only wall-clock table from
        /// InitializeLocalThresholds. Unlike the UTC table, some entries carry two offsets, marking
        /// wall-clock spans that occur twice.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Null until ThresholdInfo is first read; after that the single TimeZoneThresholdInfo
        /// created from this instance is returned on every read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// The unique ID as given in the zoneinfo file
        /// </summary>
        public string TimeZoneId => "95";

        /// <summary>
        /// The timezone name as given in the zoneinfo file
        /// </summary>
        public string TimeZoneName => "America/Port-au-Prince";

        #region "ITimeConverter implementation"
        
        /// <summary>
        /// Convert a UTC DateTime whose Kind is Utc to a local DateTime.
        /// </summary>
        /// <param name="utc">The current utc time</param>
        /// <returns>The local time as computed from the input</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {           
            // Only Ticks are read, so the Kind of the argument is never checked and a Local or
            // Unspecified value is treated as UTC. Every result is Kind Unspecified. A tick is 100
            // ns, so 10,000,000 ticks make a second: 144000000000 is 14,400 s (4 h), 180000000000
            // is 18,000 s (5 h), 173400000000 is 17,340 s (4 h 49 min) and 173600000000 is 17,360
            // s (4 h 49 min 20 s), the same seconds passed to TimeZoneOffset in the threshold
            // lists.
            Int64 tickVal = utc.Ticks;

            // The eight outer tests split the timeline into blocks of ten ranges and each inner
            // chain picks the range, so reaching any branch takes at most seventeen comparisons.
            // Each test relies on every earlier test having failed, which makes each range
            // half-open: it starts at the previous bound and stops one tick before its own. A tick
            // exactly on a bound therefore gets the newer offset, and all bounds must stay in
            // ascending order.
            if (tickVal < 626505588000000000)
            {
                // Everything before the first UTC bound, down to DateTime.MinValue, uses the
                // 17,360-second offset of the earliest entry in the UTC threshold list.
                if (tickVal < 596110925600000000)
                {
                    // Math.Max matters only here: an input less than 17,360 seconds after
                    // DateTime.MinValue would give negative ticks, which the DateTime constructor
                    // rejects with ArgumentOutOfRangeException, so the result is pinned to 0 ticks
                    // instead. Example: 100000000000 minus 173600000000 is -73600000000, which
                    // becomes 0. Every later branch starts at 596110925600000000 ticks or more,
                    // far above any offset, so its subtraction cannot drop below zero.
                    return new DateTime(Math.Max(tickVal - 173600000000L, 0L), DateTimeKind.Unspecified);
                }
                else if (tickVal < 604651133400000000)
                {
                    // The 17,340-second range. Its end, 604651133400000000, is the UTC threshold
                    // 2400425340 plus 58,064,688,000 seconds, times 10,000,000; the same shift
                    // turns every threshold in both lists into a tick bound tested here or in
                    // LocalToUtc. Example: 600000000000000000 minus 173400000000 gives
                    // 599999826600000000.
                    return new DateTime(tickVal - 173400000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 625458420000000000)
                {
                    // First 5-hour range. At its start the offset grows by 660 seconds, so wall
                    // clocks step back: one tick before 604651133400000000 gives
                    // 604650959999999999, while the bound itself gives 604650953400000000. Local
                    // values from 604650953400000000 up to 604650960000000000 are therefore
                    // produced twice, and LocalToUtc gives that 660-second span a branch of its
                    // own.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 625568148000000000)
                {
                    // Still 5 hours, kept apart from the previous branch because the UTC list has
                    // two consecutive EST entries with the bound 625458420000000000 between them.
                    // Both branches give the same result, so the split changes no output here, and
                    // GetNextDSTChange leaves that bound out because no offset changes at it.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 625719312000000000)
                {
                    // First 4-hour range. At its start the offset shrinks by an hour, so wall
                    // clocks jump forward: one tick before 625568148000000000 gives
                    // 625567967999999999 and the bound itself gives 625568004000000000. No UTC
                    // instant maps into the hour between those two values.
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 625876596000000000)
                {
                    // Back to 5 hours at 625719312000000000: one tick earlier gives
                    // 625719167999999999 and the bound gives 625719132000000000, so the local hour
                    // from 625719132000000000 to 625719168000000000 is produced twice. LocalToUtc
                    // tests both of those values and maps that hour to the earlier instant.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 626033808000000000)
                {
                    // 4-hour range opened by the change at 625876596000000000. The skipped local
                    // hour runs from 625876416000000000 to 625876452000000000, and LocalToUtc
                    // switches to the 4-hour offset only at the second value.
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 626191092000000000)
                {
                    // From here the ranges alternate between 5 and 4 hours: each 4-hour branch
                    // ends at a UTC instant where clocks fall back and each 5-hour branch ends
                    // where they spring forward. Example in this range: 626100000000000000 minus
                    // 180000000000 gives 626099820000000000.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 626348304000000000)
                {
                    // 4-hour range. An input of exactly 626191092000000000 lands here rather than
                    // in the range before, because the previous test is strict.
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Else arm of the first block: 5 hours from 626348304000000000 up to the block
                    // bound 626505588000000000. Every outer bound in this method is a change from
                    // 5 to 4 hours, so each block closes with a 5-hour else arm and the next block
                    // opens with a 4-hour range.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (tickVal < 628066008000000000)
            {
                // Second block, reached only for ticks from 626505588000000000 up to
                // 628066008000000000; its inner bounds keep alternating 4 and 5 hours in the same
                // ascending order as the UTC threshold list.
                if (tickVal < 626662800000000000)
                {
                    // Example: 626600000000000000 is below 626662800000000000, so it gets 4 hours
                    // and becomes 626599856000000000.
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 626820084000000000)
                {
                    // Example: 626700000000000000 minus 180000000000 gives 626699820000000000.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 626977296000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 627116472000000000)
                {
                    // 5-hour range ending at 627116472000000000; the matching UTC entry is
                    // 4646959200 EST, and 4646959200 plus 58,064,688,000 is 62,711,647,200
                    // seconds.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 627297912000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 627430968000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 627612408000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 627745464000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 627926904000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Else arm: 5 hours up to the block bound 628066008000000000, where the next
                    // block's 4-hour range begins.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (tickVal < 629644536000000000)
            {
                // Third block, for ticks from 628066008000000000 up to 629644536000000000, with
                // the same alternating layout.
                if (tickVal < 628241400000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 628380504000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 628555896000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 628695000000000000)
                {
                    // Example: 628600000000000000 lies between 628555896000000000 and
                    // 628695000000000000, so it gets 5 hours and becomes 628599820000000000.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 628876440000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 629009496000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 629190936000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 629323992000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 629505432000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Else arm: 5 hours up to the block bound 629644536000000000.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (tickVal < 634984956000000000)
            {
                // Fourth block, for ticks from 629644536000000000 up to 634984956000000000; it
                // spans more time than the other blocks because it holds two long 5-hour
                // stretches.
                if (tickVal < 629819928000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 629959032000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 630134424000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 632481012000000000)
                {
                    // A single 5-hour range 2,346,588,000,000,000 ticks wide, 234,658,800 seconds
                    // with no change inside it; this matches the gap between the UTC entries
                    // 4948754400 EDT and 5183413200 EST.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 632662416000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 632795508000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 632976912000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 634670460000000000)
                {
                    // The second long 5-hour range, from 632976912000000000 to 634670460000000000,
                    // matching the 169,354,800-second gap between the UTC entries 5233003200 and
                    // 5402358000.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 634876056000000000)
                {
                    // Example: 634800000000000000 minus 144000000000 gives 634799856000000000.
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Else arm: 5 hours from 634876056000000000 up to the block bound
                    // 634984956000000000.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (tickVal < 636563484000000000)
            {
                // Fifth block, for ticks from 634984956000000000 up to 636563484000000000; from
                // here the 4-hour and 5-hour ranges are shorter and more even than in the blocks
                // before.
                if (tickVal < 635190552000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 635299452000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 635505048000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 635613948000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 635819544000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 635934492000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 636140088000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 636248988000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 636454584000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Else arm: 5 hours from 636454584000000000 up to the block bound
                    // 636563484000000000.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (tickVal < 638142012000000000)
            {
                // Sixth block, for ticks from 636563484000000000 up to 638142012000000000.
                if (tickVal < 636769080000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 636877980000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 637083576000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 637192476000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 637398072000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 637513020000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 637718616000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 637827516000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 638033112000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Else arm: 5 hours from 638033112000000000 up to 638142012000000000.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (tickVal < 639720540000000000)
            {
                // Seventh block, for ticks from 638142012000000000 up to 639720540000000000.
                if (tickVal < 638347608000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 638456508000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 638662104000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 638771004000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 638976600000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 639085500000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 639291096000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 639406044000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 639611640000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Else arm: 5 hours from 639611640000000000 up to 639720540000000000.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (tickVal < 641299068000000000)
            {
                // Eighth and last block, for ticks from 639720540000000000 up to
                // 641299068000000000.
                if (tickVal < 639926136000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 640035036000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 640240632000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 640349532000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 640555128000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 640664028000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 640869624000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 640984572000000000)
                {
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
                else if (tickVal < 641190168000000000)
                {
                    return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Else arm: 5 hours from 641190168000000000 up to 641299068000000000.
                    return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (tickVal < 641504664000000000)
            {
                // Past the last block the chain is flat: each test covers one range, in ascending
                // order, with no outer split.
                return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
            }
            else if (tickVal < 641613564000000000)
            {
                return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
            }
            else if (tickVal < 641819160000000000)
            {
                return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
            }
            else if (tickVal < 641928060000000000)
            {
                return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
            }
            else if (tickVal < 642133656000000000)
            {
                return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
            }
            else if (tickVal < 642242556000000000)
            {
                return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
            }
            else if (tickVal < 642448152000000000)
            {
                return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
            }
            else if (tickVal < 642557052000000000)
            {
                return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
            }
            else if (tickVal < 642762648000000000)
            {
                // Last explicit bound, 642762648000000000. Every tick at or above it takes 5 hours
                // in the else arm below; the final UTC threshold, 642815316000000000, needs no
                // test because the offset is 5 hours on both sides of it.
                return new DateTime(tickVal - 144000000000L, DateTimeKind.Unspecified);
            }
            else
            {
                // A result below zero ticks is clamped to DateTime.MinValue.
                return new DateTime(tickVal - 180000000000L, DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// Convert a local DateTime to a UTC Datetime
        /// </summary>
        /// <param name="local">The current local time</param>
        /// <returns>A UTC DateTime as computed from the input</returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {           
            // Reads only Ticks and treats them as wall-clock time in this zone; every result is
            // Kind Utc. The bounds come from the local threshold list and differ from
            // UtcToLocal's: at a spring-forward the bound is the wall-clock value just after the
            // jump, and at a fall-back the repeated span ends at the change instant minus the
            // earlier, smaller offset, so times in it get that offset and map to the earlier
            // instant.
            Int64 tickVal = local.Ticks;

            // Same half-open, two-level layout as UtcToLocal, but the extra bounds for repeated
            // spans shift the blocks, so the thirteen outer bounds fall at other ticks; they and
            // the flat tail must stay in ascending order.
            if (tickVal < 626033664000000000)
            {
                if (tickVal < 596110752200000000)
                {
                    // Wall times before 596110752200000000 get 17,360 seconds. That bound is the
                    // UTC change 596110925600000000 minus the next offset, 17,340 seconds, so the
                    // 20 wall-clock seconds from 596110752000000000 up to it never occur and are
                    // mapped with the older offset. Example: 596110752100000000 plus 173600000000
                    // gives 596110925700000000, 10 seconds past the change.
                    return new DateTime(tickVal + 173600000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 604650953400000000)
                {
                    // 17,340 seconds up to 604650953400000000, the UTC change 604651133400000000
                    // minus 18,000 seconds, where the repeated span begins.
                    return new DateTime(tickVal + 173400000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 604650960000000000)
                {
                    // Repeated 660-second span, 6,600,000,000 ticks wide, that wall clocks pass
                    // through twice. It keeps the 17,340-second offset, the first one listed for
                    // local entry 2400408000, so the earlier instant wins. Example:
                    // 604650955000000000 plus 173400000000 is 604651128400000000, still before the
                    // change, and UtcToLocal maps it straight back.
                    return new DateTime(tickVal + 173400000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 625458240000000000)
                {
                    // 5 hours up to 625458240000000000, the UTC bound 625458420000000000 minus 5
                    // hours; the offset is the same on both sides, so the next branch gives the
                    // same result.
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 625568004000000000)
                {
                    // 5 hours up to 625568004000000000, the wall-clock value just after the
                    // spring-forward jump. The skipped hour below it is still mapped with 5 hours,
                    // so it lands after the change and comes back an hour later:
                    // 625567986000000000 becomes 625568166000000000, which UtcToLocal turns into
                    // 625568022000000000.
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 625719132000000000)
                {
                    // 4 hours up to 625719132000000000, where the repeated hour starts; that value
                    // is the fall-back instant 625719312000000000 minus 5 hours.
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 625719168000000000)
                {
                    // Repeated hour, 36,000,000,000 ticks wide, mapped with 4 hours to its first
                    // occurrence, following the order of the two offsets in the matching local
                    // entry. Example: 625719150000000000 gives 625719294000000000, before the
                    // change; the second occurrence, 625719330000000000, is never returned.
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 625876452000000000)
                {
                    // 5 hours up to 625876452000000000, the wall time just after the next
                    // spring-forward jump at UTC 625876596000000000.
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Else arm of the first block: 4 hours for wall times from 625876452000000000
                    // up to 626033664000000000.
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 627116328000000000)
            {
                // Second block, for wall times from 626033664000000000 up to 627116328000000000.
                if (tickVal < 626190948000000000)
                {
                    // 5 hours up to 626190948000000000, the UTC spring-forward 626191092000000000
                    // minus 4 hours.
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 626348124000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 626348160000000000)
                {
                    // Repeated hour before 626348160000000000; this bound and the one before it
                    // are the fall-back 626348304000000000 minus 4 hours and minus 5 hours.
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 626505444000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 626662620000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 626662656000000000)
                {
                    // Repeated hour from 626662620000000000 to 626662656000000000, again given 4
                    // hours, so a wall time inside it maps to the instant before the change at
                    // 626662800000000000.
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 626819940000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 626977116000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 626977152000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Else arm: 5 hours up to the block bound 627116328000000000.
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 628241220000000000)
            {
                // Third block, for wall times from 627116328000000000 up to 628241220000000000.
                if (tickVal < 627297732000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 627297768000000000)
                {
                    // Repeated hour from 627297732000000000 to 627297768000000000, the fall-back
                    // 627297912000000000 minus 5 and minus 4 hours.
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 627430824000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 627612228000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 627612264000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 627745320000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 627926724000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 627926760000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 628065864000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Else arm of the third block: 4 hours from 628065864000000000 to
                    // 628241220000000000; the repeated hour for the next fall-back lies in the
                    // fourth block, whose first branch covers it.
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 629190792000000000)
            {
                // Fourth block, for wall times from 628241220000000000 up to 629190792000000000.
                // This first branch is the repeated hour of the fall-back at 628241400000000000,
                // so the block bound splits the two 4-hour parts.
                if (tickVal < 628241256000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 628380360000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 628555716000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 628555752000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 628694856000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 628876260000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 628876296000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 629009352000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 632480868000000000)
            {
                // Fifth block, for wall times from 629190792000000000 up to 632480868000000000.
                if (tickVal < 629323848000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 629505252000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 629505288000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 629644392000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 629819748000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 629819784000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 629958888000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 630134244000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 630134280000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Else arm: one 5-hour range from 630134280000000000 to 632480868000000000,
                    // the wall-clock form of the long UTC stretch from 630134424000000000 to
                    // 632481012000000000, each bound moved by 4 hours.
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 635190372000000000)
            {
                // Sixth block, for wall times from 632480868000000000 up to 635190372000000000.
                if (tickVal < 632662236000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 632662272000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 632795364000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 632976732000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 632976768000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 634670316000000000)
                {
                    // Long 5-hour range up to 634670316000000000, the UTC bound 634670460000000000
                    // minus 4 hours.
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 634875876000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 634875912000000000)
                {
                    // Repeated hour from 634875876000000000 to 634875912000000000, the fall-back
                    // 634876056000000000 minus 5 and minus 4 hours.
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 634984812000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 636139944000000000)
            {
                // Seventh block, for wall times from 635190372000000000 up to 636139944000000000;
                // its first branch is the repeated hour of the fall-back at 635190552000000000.
                if (tickVal < 635190408000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 635299308000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 635504868000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 635504904000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 635613804000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 635819364000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 635819400000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 635934348000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // This else arm runs from 635934348000000000 to 636139944000000000 and so also
                    // holds the repeated hour from 636139908000000000, the fall-back
                    // 636140088000000000 minus 5 hours; both parts use 4 hours, so no separate
                    // bound is needed for the result to match.
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 637192332000000000)
            {
                // Eighth block, for wall times from 636139944000000000 up to 637192332000000000;
                // 636248844000000000 is the spring-forward 636248988000000000 minus 4 hours.
                if (tickVal < 636248844000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 636454404000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 636454440000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 636563340000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 636768900000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 636768936000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 636877836000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 637083396000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 637083432000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 638347428000000000)
            {
                // Ninth block, for wall times from 637192332000000000 up to 638347428000000000.
                if (tickVal < 637397892000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 637397928000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 637512876000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 637718436000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 637718472000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 637827372000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 638032932000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 638032968000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 638141868000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 639290952000000000)
            {
                // Tenth block, for wall times from 638347428000000000 up to 639290952000000000;
                // its first branch is the repeated hour of the fall-back at 638347608000000000.
                if (tickVal < 638347464000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 638456364000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 638661924000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 638661960000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 638770860000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 638976420000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 638976456000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 639085356000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // This else arm reaches 639290952000000000, the fall-back 639291096000000000
                    // minus 4 hours, so it also covers that repeated hour from 639290916000000000,
                    // all with 4 hours.
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 640349388000000000)
            {
                // Eleventh block, for wall times from 639290952000000000 up to 640349388000000000.
                if (tickVal < 639405900000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 639611460000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 639611496000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 639720396000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 639925956000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 639925992000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 640034892000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 640240452000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 640240488000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 641504484000000000)
            {
                // Twelfth block, for wall times from 640349388000000000 up to 641504484000000000.
                if (tickVal < 640554948000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 640554984000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 640663884000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 640869444000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 640869480000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 640984428000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 641189988000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 641190024000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 641298924000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 642448008000000000)
            {
                // Thirteenth block, for wall times from 641504484000000000 up to
                // 642448008000000000.
                if (tickVal < 641504520000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 641613420000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 641818980000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 641819016000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 641927916000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 642133476000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 642133512000000000)
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
                else if (tickVal < 642242412000000000)
                {
                    return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 642556908000000000)
            {
                // Flat tail: 5 hours up to 642556908000000000, the wall time just after the last
                // spring-forward jump, UTC 642557052000000000 minus 4 hours.
                return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
            }
            else if (tickVal < 642762468000000000)
            {
                return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
            }
            else if (tickVal < 642762504000000000)
            {
                // Last repeated hour, up to 642762504000000000, mapped with 4 hours to the instant
                // before the change at 642762648000000000.
                return new DateTime(tickVal + 144000000000L, DateTimeKind.Utc);
            }
            else
            {
                // Every later wall time gets 5 hours. An input within 5 hours of DateTime.MaxValue
                // makes the sum exceed it, and the DateTime constructor then throws
                // ArgumentOutOfRangeException.
                return new DateTime(tickVal + 180000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Retrieve a specific date in Utc when DST either starts or ends
        /// </summary>
        /// <param name="current">A historical time</param>
        /// <returns>A change DateTime, in Utc, that is greater than the current time</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // A Utc input is used as it is; any other Kind, Local included, is read as wall-clock
            // time in this zone rather than the machine's zone and goes through LocalToUtc, with
            // the same handling of skipped and repeated spans.
            if(current.Kind != DateTimeKind.Utc)
            {
                // A wall time inside a repeated hour stands for its first occurrence:
                // 625719150000000000 becomes 625719294000000000, so the result is the fall-back
                // instant 625719312000000000 itself.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
           
            // From here the value is UTC ticks, and every value returned is tagged Kind Utc.
            Int64 tickVal = current.Ticks;

            // Same block layout as UtcToLocal, but each arm returns the bound it tested, so the
            // result is the smallest listed change strictly greater than the input. An input
            // exactly on a change gets the next one: 596110925600000000 returns
            // 604651133400000000.
            if (tickVal < 626662800000000000)
            {
                if (tickVal < 596110925600000000)
                {
                    // The earliest change is returned for every input before it, down to
                    // DateTime.MinValue.
                    return new DateTime(596110925600000000, DateTimeKind.Utc);
                }
                else if (tickVal < 604651133400000000)
                {
                    return new DateTime(604651133400000000, DateTimeKind.Utc);
                }
                else if (tickVal < 625568148000000000)
                {
                    // No test for 625458420000000000 here: UtcToLocal has a bound there, but the
                    // offset is 5 hours on both sides, so every input from 604651133400000000 up
                    // to 625568148000000000 gets 625568148000000000.
                    return new DateTime(625568148000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 625719312000000000)
                {
                    return new DateTime(625719312000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 625876596000000000)
                {
                    return new DateTime(625876596000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 626033808000000000)
                {
                    return new DateTime(626033808000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 626191092000000000)
                {
                    return new DateTime(626191092000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 626348304000000000)
                {
                    return new DateTime(626348304000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 626505588000000000)
                {
                    return new DateTime(626505588000000000, DateTimeKind.Utc);
                }
                else
                {
                    // Else arm of the first block: inputs from 626505588000000000 on get the block
                    // bound 626662800000000000, the next change from 4 back to 5 hours.
                    return new DateTime(626662800000000000, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 628241400000000000)
            {
                // Second block, for inputs from 626662800000000000 up to 628241400000000000.
                if (tickVal < 626820084000000000)
                {
                    return new DateTime(626820084000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 626977296000000000)
                {
                    return new DateTime(626977296000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 627116472000000000)
                {
                    return new DateTime(627116472000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 627297912000000000)
                {
                    return new DateTime(627297912000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 627430968000000000)
                {
                    return new DateTime(627430968000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 627612408000000000)
                {
                    return new DateTime(627612408000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 627745464000000000)
                {
                    return new DateTime(627745464000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 627926904000000000)
                {
                    return new DateTime(627926904000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 628066008000000000)
                {
                    return new DateTime(628066008000000000, DateTimeKind.Utc);
                }
                else
                {
                    // Else arm: 628241400000000000, for inputs from 628066008000000000 onward
                    // within this block.
                    return new DateTime(628241400000000000, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 629819928000000000)
            {
                // Third block, for inputs from 628241400000000000 up to 629819928000000000.
                if (tickVal < 628380504000000000)
                {
                    return new DateTime(628380504000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 628555896000000000)
                {
                    return new DateTime(628555896000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 628695000000000000)
                {
                    return new DateTime(628695000000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 628876440000000000)
                {
                    return new DateTime(628876440000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 629009496000000000)
                {
                    return new DateTime(629009496000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 629190936000000000)
                {
                    return new DateTime(629190936000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 629323992000000000)
                {
                    return new DateTime(629323992000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 629505432000000000)
                {
                    return new DateTime(629505432000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 629644536000000000)
                {
                    return new DateTime(629644536000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(629819928000000000, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 635190552000000000)
            {
                // Fourth block, for inputs from 629819928000000000 up to 635190552000000000, which
                // takes in both long 5-hour stretches.
                if (tickVal < 629959032000000000)
                {
                    return new DateTime(629959032000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 630134424000000000)
                {
                    return new DateTime(630134424000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 632481012000000000)
                {
                    // Every input in the long 5-hour stretch that starts at 630134424000000000
                    // gets 632481012000000000, up to 234,658,800 seconds ahead.
                    return new DateTime(632481012000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 632662416000000000)
                {
                    return new DateTime(632662416000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 632795508000000000)
                {
                    return new DateTime(632795508000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 632976912000000000)
                {
                    return new DateTime(632976912000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 634670460000000000)
                {
                    // Same for the second long stretch, which starts at 632976912000000000: its
                    // answer is 634670460000000000.
                    return new DateTime(634670460000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 634876056000000000)
                {
                    return new DateTime(634876056000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 634984956000000000)
                {
                    return new DateTime(634984956000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(635190552000000000, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 636769080000000000)
            {
                // Fifth block, for inputs from 635190552000000000 up to 636769080000000000.
                if (tickVal < 635299452000000000)
                {
                    return new DateTime(635299452000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 635505048000000000)
                {
                    return new DateTime(635505048000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 635613948000000000)
                {
                    return new DateTime(635613948000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 635819544000000000)
                {
                    return new DateTime(635819544000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 635934492000000000)
                {
                    return new DateTime(635934492000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 636140088000000000)
                {
                    return new DateTime(636140088000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 636248988000000000)
                {
                    return new DateTime(636248988000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 636454584000000000)
                {
                    return new DateTime(636454584000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 636563484000000000)
                {
                    return new DateTime(636563484000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(636769080000000000, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 638347608000000000)
            {
                // Sixth block, for inputs from 636769080000000000 up to 638347608000000000.
                if (tickVal < 636877980000000000)
                {
                    return new DateTime(636877980000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 637083576000000000)
                {
                    return new DateTime(637083576000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 637192476000000000)
                {
                    return new DateTime(637192476000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 637398072000000000)
                {
                    return new DateTime(637398072000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 637513020000000000)
                {
                    return new DateTime(637513020000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 637718616000000000)
                {
                    return new DateTime(637718616000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 637827516000000000)
                {
                    return new DateTime(637827516000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 638033112000000000)
                {
                    return new DateTime(638033112000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 638142012000000000)
                {
                    return new DateTime(638142012000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(638347608000000000, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 639926136000000000)
            {
                // Seventh block, for inputs from 638347608000000000 up to 639926136000000000.
                if (tickVal < 638456508000000000)
                {
                    return new DateTime(638456508000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 638662104000000000)
                {
                    return new DateTime(638662104000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 638771004000000000)
                {
                    return new DateTime(638771004000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 638976600000000000)
                {
                    return new DateTime(638976600000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 639085500000000000)
                {
                    return new DateTime(639085500000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 639291096000000000)
                {
                    return new DateTime(639291096000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 639406044000000000)
                {
                    return new DateTime(639406044000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 639611640000000000)
                {
                    return new DateTime(639611640000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 639720540000000000)
                {
                    return new DateTime(639720540000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(639926136000000000, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 641504664000000000)
            {
                // Eighth block, for inputs from 639926136000000000 up to 641504664000000000.
                if (tickVal < 640035036000000000)
                {
                    return new DateTime(640035036000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 640240632000000000)
                {
                    return new DateTime(640240632000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 640349532000000000)
                {
                    return new DateTime(640349532000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 640555128000000000)
                {
                    return new DateTime(640555128000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 640664028000000000)
                {
                    return new DateTime(640664028000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 640869624000000000)
                {
                    return new DateTime(640869624000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 640984572000000000)
                {
                    return new DateTime(640984572000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 641190168000000000)
                {
                    return new DateTime(641190168000000000, DateTimeKind.Utc);
                }
                else if (tickVal < 641299068000000000)
                {
                    return new DateTime(641299068000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(641504664000000000, DateTimeKind.Utc);
                }
            }
            else if (tickVal < 641613564000000000)
            {
                // Flat tail of single tests in ascending order, one per remaining change.
                return new DateTime(641613564000000000, DateTimeKind.Utc);
            }
            else if (tickVal < 641819160000000000)
            {
                return new DateTime(641819160000000000, DateTimeKind.Utc);
            }
            else if (tickVal < 641928060000000000)
            {
                return new DateTime(641928060000000000, DateTimeKind.Utc);
            }
            else if (tickVal < 642133656000000000)
            {
                return new DateTime(642133656000000000, DateTimeKind.Utc);
            }
            else if (tickVal < 642242556000000000)
            {
                return new DateTime(642242556000000000, DateTimeKind.Utc);
            }
            else if (tickVal < 642448152000000000)
            {
                return new DateTime(642448152000000000, DateTimeKind.Utc);
            }
            else if (tickVal < 642557052000000000)
            {
                return new DateTime(642557052000000000, DateTimeKind.Utc);
            }
            else if (tickVal < 642762648000000000)
            {
                return new DateTime(642762648000000000, DateTimeKind.Utc);
            }
            else
            {
                // For every input at or above 642762648000000000, including inputs past it, the
                // answer is the fixed 642815316000000000, the last entry of the UTC threshold
                // list: 6216843600 plus 58,064,688,000 seconds. UtcToLocal has no bound at this
                // value, because the offset is 5 hours on both sides of it.
                return new DateTime(642815316000000000, DateTimeKind.Utc);
            }
        }

        #endregion

        #region ITimeZoneThresholdInfoProvider implementation
        /// <summary>
        /// All of the UTC Thresholds for this time zone
        /// </summary>
        /// <returns>All of the UTC Thresholds for this time zone</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Double-checked lazy build: the first test skips the lock once the list exists, and
            // the second, inside the lock, keeps a thread that waited on the lock from building
            // the list again after another thread finished it. If InitializeUtcThresholds throws,
            // the field stays null and the next call tries again.
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                    {
                        // The field is set only after InitializeUtcThresholds has returned the
                        // finished collection, so it never holds a partly filled list.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // Every call after the first returns the same collection. It is a ReadOnlyCollection
            // over a list no other code holds, so callers cannot add, remove or replace entries
            // through it.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC table in ascending order. Each entry's offset, in seconds from UTC,
        /// applies to instants before its threshold and at or after the previous one, the same
        /// ranges UtcToLocal tests: a threshold plus 58,064,688,000, times 10,000,000, gives
        /// UtcToLocal's tick bound. The method is static and returns a new collection per call;
        /// GetUtcThresholds calls it only while the field is null.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Entries are appended in ascending threshold order, and the returned collection keeps
            // that order.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // 17,360 seconds, the same amount UtcToLocal subtracts as 173600000000 ticks before
            // its first bound; it is negative because UtcToLocal computes local time as UTC minus
            // this amount.
            offsets.Add(new TimeZoneOffset(-17360, "LMT"));
            // 1546404560 plus 58,064,688,000 is 59,611,092,560 seconds, which is
            // 596110925600000000 ticks: UtcToLocal's first bound and the first change
            // GetNextDSTChange returns.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1546404560L, offsets);
            thresholds.Add(threshold);
            // A new list for every entry, so no two thresholds are given the same list object.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-17340, "PPMT"));
            threshold = new TimeZoneThreshold(2400425340L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // First EST entry, ending at 4481154000; the next entry is EST as well, so the offset
            // does not change at this threshold and GetNextDSTChange does not report it.
            threshold = new TimeZoneThreshold(4481154000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // EST until 4492126800; from here the entries alternate, EDT ranges ending at
            // fall-back instants and EST ranges ending at spring-forward instants.
            threshold = new TimeZoneThreshold(4492126800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // EDT, 14,400 seconds; its threshold maps to 625719312000000000, where UtcToLocal
            // switches back to 5 hours.
            threshold = new TimeZoneThreshold(4507243200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4522971600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4538692800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4554421200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4570142400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4585870800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4601592000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4617320400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4633041600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4646959200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4665103200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4678408800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4696552800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4709858400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4728002400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4741912800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4759452000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4773362400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4790901600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4804812000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4822956000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4836261600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4854405600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4867711200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4885855200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4899765600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4917304800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4931215200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4948754400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // EST entry after the long gap: 5183413200 minus the previous threshold 4948754400 is
            // 234,658,800 seconds with no change, UtcToLocal's single long 5-hour branch.
            threshold = new TimeZoneThreshold(5183413200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5201553600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5214862800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5233003200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Second long EST gap: 5402358000 minus 5233003200 is 169,354,800 seconds.
            threshold = new TimeZoneThreshold(5402358000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5422917600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5433807600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5454367200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5465257200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5485816800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5496706800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5517266400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5528761200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5549320800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5560210800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5580770400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5591660400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5612220000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5623110000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5643669600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5654559600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5675119200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5686614000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5707173600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5718063600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5738623200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5749513200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5770072800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5780962800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5801522400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5812412400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5832972000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5843862000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5864421600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5875916400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5896476000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5907366000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5927925600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5938815600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5959375200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5970265200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5990824800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6001714800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6022274400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6033769200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6054328800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6065218800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6085778400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6096668400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6117228000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6128118000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6148677600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6159567600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6180127200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6191017200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6211576800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Last entry: EST up to 6216843600, the value GetNextDSTChange returns as its final
            // change, 5,266,800 seconds after the EDT entry before it.
            threshold = new TimeZoneThreshold(6216843600L, offsets);
            thresholds.Add(threshold);
            // Wraps the finished list so the returned table is read-only to callers.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// All of the local thresholds for this time zone
        /// </summary>
        /// <returns>All of the local thresholds for this time zone</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Same double-checked build as GetUtcThresholds, guarded by its own lock so the two
            // tables can be built at the same time.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                    {
                        // Set only once InitializeLocalThresholds has returned the whole
                        // collection; if it throws, the field stays null and the next call tries
                        // again.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            // Returns the same collection on every call after the first.
            return _localThresholds;
        }

        /// <summary>
        /// Builds the wall-clock table in ascending order; with the same 58,064,688,000-second
        /// shift its thresholds give LocalToUtc's tick bounds. A one-offset entry covers wall times
        /// from the previous threshold up to its own. A two-offset entry marks a span clocks pass
        /// through twice; its first offset is the earlier instant, the one LocalToUtc applies.
        /// Skipped wall times have no entry of their own and sit at the end of the range before the
        /// jump.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // 17,360 seconds up to 1546387220, the UTC change 1546404560 minus the next offset,
            // 17,340 seconds. With the old offset the same change falls at 1546387200, so the 20
            // wall-clock seconds between never occur and belong to this range.
            offsets.Add(new TimeZoneOffset(-17360, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1546387220L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-17340, "PPMT"));
            // PPMT up to 2400407340, the UTC change 2400425340 minus 18,000 seconds, where the
            // repeated span starts.
            threshold = new TimeZoneThreshold(2400407340L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Repeated 660-second span from 2400407340 to 2400408000, the UTC change minus 18,000
            // and minus 17,340 seconds. The order of the two offsets decides which instant
            // LocalToUtc picks: PPMT comes first, so the earlier one.
            offsets.Add(new TimeZoneOffset(-17340, "PPMT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(2400408000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // EST up to 4481136000, the UTC threshold 4481154000 minus 18,000 seconds; the offset
            // is unchanged there, so no repeated or skipped span follows.
            threshold = new TimeZoneThreshold(4481136000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // EST up to 4492112400, the UTC spring-forward 4492126800 minus the new 14,400-second
            // offset, so the skipped hour from 4492108800 belongs to this EST range.
            threshold = new TimeZoneThreshold(4492112400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            // EDT up to 4507225200, the fall-back instant 4507243200 minus 18,000 seconds.
            threshold = new TimeZoneThreshold(4507225200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Repeated hour up to 4507228800, the fall-back instant minus 14,400 seconds; EDT is
            // listed first, matching LocalToUtc's 4-hour branch that ends at 625719168000000000.
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4507228800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // From here the pattern repeats: each fall-back gives an EDT entry and a two-offset
            // entry 3,600 seconds apart, and each spring-forward gives a single EST entry ending
            // at the post-jump wall time.
            threshold = new TimeZoneThreshold(4522957200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4538674800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4538678400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4554406800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4570124400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4570128000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4585856400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4601574000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4601577600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4617306000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4633023600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4633027200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4646944800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4665085200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4665088800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4678394400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4696534800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4696538400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4709844000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4727984400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4727988000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4741898400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4759434000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4759437600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4773348000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4790883600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4790887200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4804797600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4822938000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4822941600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4836247200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4854387600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4854391200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4867696800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4885837200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4885840800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4899751200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4917286800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4917290400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4931200800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(4948736400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(4948740000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // EST up to 5183398800, the wall-clock end of the long EST stretch: 5183413200 minus
            // 14,400 seconds.
            threshold = new TimeZoneThreshold(5183398800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5201535600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5201539200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5214848400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5232985200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5232988800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // EST up to 5402343600, 5402358000 minus 14,400 seconds, closing the second long
            // stretch.
            threshold = new TimeZoneThreshold(5402343600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5422899600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5422903200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5433793200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5454349200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5454352800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5465242800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5485798800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5485802400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5496692400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5517248400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5517252000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5528746800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5549302800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5549306400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5560196400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5580752400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5580756000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5591646000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5612202000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5612205600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5623095600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5643651600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5643655200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5654545200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5675101200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5675104800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5686599600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5707155600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5707159200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5718049200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5738605200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5738608800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5749498800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5770054800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5770058400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5780948400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5801504400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5801508000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5812398000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5832954000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5832957600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5843847600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5864403600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5864407200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5875902000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5896458000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5896461600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5907351600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5927907600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5927911200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5938801200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5959357200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5959360800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5970250800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(5990806800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(5990810400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6001700400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6022256400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6022260000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6033754800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6054310800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6054314400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6065204400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6085760400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6085764000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6096654000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6117210000L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6117213600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6128103600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6148659600L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6148663200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6159553200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6180109200L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6180112800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6191002800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            threshold = new TimeZoneThreshold(6211558800L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "EDT"));
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            threshold = new TimeZoneThreshold(6211562400L, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "EST"));
            // Last entry: EST up to 6216825600, the UTC threshold 6216843600 minus 18,000 seconds.
            // The offset does not change there, so no two-offset entry follows and LocalToUtc
            // tests no bound at this value.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
            // Read-only wrapper over the finished list, kept in _localThresholds by the caller.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// All of the pertinent information for the threshold information of the current time zone
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            // Created lazily, at most once per instance, with the same double-checked pattern as
            // the two table getters but under _lockInfoObj.
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            // The info object receives this instance itself and is created only
                            // when ThresholdInfo is first read.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                // Every later read returns the same object.
                return _infoObj;
            }
        }

        #endregion
    }
}
