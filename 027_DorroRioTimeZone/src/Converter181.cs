/*
 * Converts between UTC and local wall-clock time for the zone whose id is "181", using hard-coded,
 * ascending tables of tick boundaries where the zone's UTC offset changes, and exposes the same
 * history as two lists of threshold objects. UtcToLocal and GetNextDSTChange search one set of
 * boundaries counted in UTC ticks. LocalToUtc searches a second set counted in local ticks, which
 * also marks where local time repeats after a clock-back change, so every repeated local time gets
 * one fixed offset. GetNextDSTChange sends any non-UTC input through LocalToUtc before its search.
 * The UTC list, the local list and the info object are each built on first request under their own
 * lock, then cached on the instance and returned to every later caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    ///     Class containing time converter methods for time zone 181.
    /// </summary>
    internal sealed class Converter181 : ITimeConverter, ITimeZoneThresholdInfoProvider 
    {
        #region Private Variables
        // These lock objects are for thread-safe initialization of Singleton member.
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Guards the first build of _localThresholds. Each cached field has its own lock, so a
        /// thread building one list never waits for another thread building the other list or the
        /// info object.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards the single creation of _infoObj inside the ThresholdInfo getter; no other code
        /// takes this lock.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        // Utc Thresholds and Local Thresholds are two singleton lists containing ITimeZoneThreshold
        // objects, each of which contains TimeZoneOffset objects, which contain information 
        // about DST settings for time zone: 181. Since these are singleton and shared 
        // among various callers, these lists must not be changed.
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Stays null until the first GetLocalThresholds call on this instance. The null test in
        /// that method is what starts the build, so a non-null value is taken to be the finished
        /// list.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Created on the first ThresholdInfo read and then returned by every later read from this
        /// instance.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        #endregion Private Variables

        /// <summary>
        ///     Gets time zone id.
        /// </summary>
        /// <value>Time zone id.</value>
        public string TimeZoneId
        {
            // A constant string; no table or lookup is involved, and the conversion methods never
            // read it.
            get { return "181"; }
        }

        /// <summary>
        ///     Gets time zone name.
        /// </summary>
        /// <value>Time zone name.</value>
        public string TimeZoneName
        {
            // A constant string like the id above; none of the conversion or threshold code below
            // reads it.
            get { return "America/Bahia_Banderas"; }
        }

        /// <summary>
        ///     Converts given utc time to local time (as defined for time zone: 181).
        /// </summary>
        /// <param name="utc">Utc time to be converted</param>
        /// <returns>Local time</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Ticks since January 1, 0001
            var tick = utc.Ticks;

            // UTC boundaries form one ascending list that is searched in two levels. Each outer
            // test like this one caps a block of ten consecutive offset ranges, and the tests
            // inside the block then walk that block's boundaries in order. Ranges are half-open,
            // so a tick equal to a boundary already belongs to the next range. The Kind of the
            // input is never read; its ticks are always treated as UTC. GetNextDSTChange uses
            // exactly these boundaries in the same layout, so any change here must be mirrored
            // there.
            if (tick < 629644644000000000)
            {
                // The lowest range reaches down to tick 0. Its shift is 7 h 1 min, which is 25,260
                // seconds, or 252,600,000,000 ticks at 10,000,000 ticks per second; the threshold
                // lists store the same offset as -25260.
                if (tick < 606208572000000000)
                {
                    // For an input tick below 252,600,000,000 the subtraction would go negative,
                    // and the DateTime constructor throws ArgumentOutOfRangeException for negative
                    // ticks. Math.Max pins such results to 0, which is DateTime.MinValue. Example:
                    // tick 100,000,000,000 gives max(-152,600,000,000, 0) = 0. Every later range
                    // starts far above its shift, so only this branch needs the guard.
                    return new DateTime(Math.Max(tick - 252600000000, 0L), DateTimeKind.Unspecified);  // GMT-07:01:00
                }

                // From 606208572000000000 the shift is exactly 7 h. The matching threshold entry
                // is MST -25200 with value 2727842400, the seconds form of this branch's upper
                // bound: 607925304000000000 / 10,000,000 - 58,064,688,000.
                if (tick < 607925304000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                // First range with a 6 h shift (216,000,000,000 ticks). From here on, the shift
                // alternates between 6 h and 7 h in the same order as the CST and MST entries of
                // InitializeUtcThresholds.
                if (tick < 609007896000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                // Each short range in this block mirrors one threshold entry. For instance, this
                // bound, 609153048000000000, corresponds to the MST entry 2850616800.
                if (tick < 609153048000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                // Another 6 h range. Going from 7 h to 6 h moves local clocks forward, so
                // LocalToUtc sees a stretch of local time, ending at 609284124000000000... no such
                // stretch here. This is a clock-forward change: local readings just before
                // 609284376000000000 - 216,000,000,000 are skipped.
                if (tick < 609284376000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                // Going from 6 h back to 7 h at 609284376000000000 makes one local hour repeat.
                // LocalToUtc handles that hour with its separate boundaries 609284124000000000 and
                // 609284160000000000.
                if (tick < 609442524000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                // A long 6 h range ending at 612617688000000000, which the threshold lists record
                // as the CST entry 3197080800.
                if (tick < 612617688000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                // A 7 h range that ends where the 8 h shift starts. Clocks move back one hour
                // there, so LocalToUtc carries the extra boundary pair 614740284000000000 and
                // 614740320000000000, which are this bound minus 8 h and minus 7 h.
                if (tick < 614740572000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                // The only range with an 8 h shift (288,000,000,000 ticks), matching the single
                // PST entry -28800 in both threshold lists.
                if (tick < 621356256000000000)
                {
                    return new DateTime(tick - 288000000000, DateTimeKind.Unspecified);  // GMT-08:00:00
                }

                // Fallback for the rest of the block, from 621356256000000000 up to the outer
                // bound 629644644000000000, back on the 7 h shift. The outer test's value doubles
                // as this range's end, so the two must stay equal.
                return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
            }

            // Second block. Here the shift alternates on every boundary between 6 h and 7 h, the
            // pair the threshold lists label MDT and MST. Example: tick 630000000000000000 fails
            // the first outer test and passes this one. It then fails 629820000000000000 and
            // 629959140000000000 and stops at 630134496000000000, giving 630000000000000000 -
            // 216,000,000,000 = 629999784000000000.
            if (tick < 631247364000000000)
            {
                // Opens the block at 629644644000000000 with the 6 h shift. The end of this range,
                // 629820000000000000, is the MDT threshold 4917312000 in seconds form.
                if (tick < 629820000000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                // Boundaries must stay strictly ascending within and across blocks. The tests
                // return on the first match, so a value placed out of order would leave later
                // ranges of the block unreachable for some ticks.
                if (tick < 629959140000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                if (tick < 630134496000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 630273636000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                if (tick < 630448992000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 630588132000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                if (tick < 630769536000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 630902628000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                // Last 6 h range of the block. The following fallback covers the final 7 h stretch
                // up to the outer bound.
                if (tick < 631084032000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                // Fallback from 631084032000000000 to 631247364000000000 on the 7 h shift. The
                // next block opens again with 6 h, so the alternation continues across the block
                // edge.
                return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
            }

            // Third block, with the same 6 h / 7 h alternation. Only the block split keeps the
            // number of tests per call small; the ranges themselves run on without a gap from the
            // previous block.
            if (tick < 632795652000000000)
            {
                // The first range starts at the previous outer bound, 631247364000000000. Because
                // ranges are half-open, that exact tick lands here and not in the 7 h fallback
                // above.
                if (tick < 631374336000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 631537668000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                if (tick < 631713024000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 631852164000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                if (tick < 632027520000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 632166660000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                if (tick < 632348064000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 632481156000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                // The 6 h range ending at 632662560000000000. As in every block of this stretch,
                // the last two ranges are one 6 h range and the 7 h fallback.
                if (tick < 632662560000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                // Fallback on the 7 h shift up to 632795652000000000, the outer bound of this
                // block and the lower bound of the next.
                return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
            }

            // Fourth block. It holds the last 6 h / 7 h alternation and then the switch to the 5 h
            // / 6 h pattern, so its last three ranges use 7 h, 5 h and 6 h.
            if (tick < 634374144000000000)
            {
                // Starts at 632795652000000000 on the 6 h shift, continuing the MDT/MST
                // alternation.
                if (tick < 632977056000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 633110148000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                if (tick < 633291552000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 633430692000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                if (tick < 633606048000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 633745188000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                if (tick < 633920544000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                // The final 7 h range of the table. After 634059684000000000 no input is ever
                // shifted by 7 h again.
                if (tick < 634059684000000000)
                {
                    return new DateTime(tick - 252000000000, DateTimeKind.Unspecified);  // GMT-07:00:00
                }

                // The first 5 h range (180,000,000,000 ticks). The jump from 7 h to 5 h moves
                // local clocks forward by two hours, so the local readings from 634059432000000000
                // to 634059504000000000 never occur. LocalToUtc maps them with the 7 h shift.
                if (tick < 634241052000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                // Fallback on the 6 h shift up to 634374144000000000. The threshold lists label
                // -18000 here as CDT and -21600 as CST.
                return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
            }

            // Fifth block. From here on, every range alternates between the 5 h and 6 h shifts.
            // Example: tick 634600000000000000 passes this outer test, fails 634555548000000000
            // and stops at 634688640000000000, giving 634600000000000000 - 216,000,000,000 =
            // 634599784000000000.
            if (tick < 635952672000000000)
            {
                // The block opens with the 5 h shift; 634555548000000000 is the end of the second
                // CDT range in the threshold lists.
                if (tick < 634555548000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 634688640000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 634870044000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 635009184000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 635184540000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 635323680000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 635499036000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 635638176000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 635813532000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                // Fallback on the 6 h shift up to 635952672000000000. Each block of this pattern
                // ends on 6 h and the next opens on 5 h.
                return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
            }

            // Sixth block, with the same 5 h / 6 h alternation over the next ten boundaries.
            if (tick < 637531200000000000)
            {
                // The 5 h range from the previous outer bound, 635952672000000000, up to
                // 636134076000000000.
                if (tick < 636134076000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 636267168000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 636448572000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 636581664000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 636763068000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 636902208000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 637077564000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 637216704000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 637392060000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                // Fallback on the 6 h shift up to 637531200000000000.
                return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
            }

            // Seventh block, still alternating between 5 h and 6 h. The structure is identical to
            // the blocks before it, so only the boundary values differ.
            if (tick < 639109728000000000)
            {
                // A 5 h range starting at the previous outer bound, 637531200000000000.
                if (tick < 637712604000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 637845696000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 638027100000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 638160192000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 638341596000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 638480736000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 638656092000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 638795232000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 638970588000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                // Fallback on the 6 h shift up to 639109728000000000.
                return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
            }

            // Eighth block of the 5 h / 6 h alternation.
            if (tick < 640688256000000000)
            {
                // A 5 h range from 639109728000000000 up to 639285084000000000.
                if (tick < 639285084000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 639424224000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 639605628000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 639738720000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 639920124000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 640053216000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 640234620000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 640373760000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 640549116000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                // Fallback on the 6 h shift up to 640688256000000000.
                return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
            }

            // Ninth and last full block. Example: tick 641900000000000000 passes this outer test
            // and fails every inner test up to 641946240000000000, which it passes. That gives the
            // 6 h shift: 641900000000000000 - 216,000,000,000 = 641899784000000000.
            if (tick < 642266784000000000)
            {
                // A 5 h range from 640688256000000000 up to 640863612000000000.
                if (tick < 640863612000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 641002752000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 641184156000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 641317248000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 641498652000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 641631744000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 641813148000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                if (tick < 641946240000000000)
                {
                    return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
                }

                if (tick < 642127644000000000)
                {
                    return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
                }

                // Fallback on the 6 h shift up to 642266784000000000.
                return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
            }

            // Only three boundaries remain after the last block, so they are tested in sequence
            // without an outer test.
            if (tick < 642442140000000000)
            {
                return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
            }

            // Example: tick 642500000000000000 fails the test above and passes this one, giving
            // 642500000000000000 - 216,000,000,000 = 642499784000000000.
            if (tick < 642581280000000000)
            {
                return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
            }

            // The last 5 h range of the table, ending at 642756636000000000.
            if (tick < 642756636000000000)
            {
                return new DateTime(tick - 180000000000, DateTimeKind.Unspecified);  // GMT-05:00:00
            }

            // Every tick from 642756636000000000 onward, however far ahead, gets the 6 h shift.
            // Subtracting only lowers the tick, so inputs up to DateTime.MaxValue still produce a
            // valid result.
            return new DateTime(tick - 216000000000, DateTimeKind.Unspecified);  // GMT-06:00:00
        }
        /// <summary>
        ///     <para>Converts given local time to utc time (as defined for time zone: 181).</para>
        ///     <para>It is assumed that local time has Unspecified DateTimeKind.</para>
        /// </summary>
        /// <param name="local">Local time to be converted</param>
        /// <returns>Utc time</returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Ticks since January 1, 0001
            var tick = local.Ticks;

            // Local boundaries are a separate ascending list, also split into blocks by outer
            // tests. These values count local wall-clock ticks, not UTC ticks, so they cannot be
            // shared with UtcToLocal. The result is the input tick plus the shift, marked
            // DateTimeKind.Utc; the Kind of the input is never read. Example: local
            // 637000000000000000 reaches the block at 637712388000000000 and stops at
            // 637077348000000000. Adding 5 h gives 637000180000000000, which UtcToLocal maps
            // straight back to 637000000000000000.
            if (tick < 612617472000000000)
            {
                // Local times below 606208320000000000 add back 7 h 1 min. That bound is the UTC
                // boundary 606208572000000000 minus the 7 h shift in force after it. The 60
                // seconds just before it, from 606208319400000000, never occur locally; they still
                // get the 7 h 1 min shift here.
                if (tick < 606208320000000000)
                {
                    // Adding never lowers the tick, so unlike the first branch of UtcToLocal,
                    // nothing at the low end needs clamping.
                    return new DateTime(tick + 252600000000, DateTimeKind.Utc);  // GMT-07:01:00
                }

                // The 7 h range. Its end, 607925088000000000, is the UTC change 607925304000000000
                // minus the new 6 h shift. The hour just before it, which that clock-forward
                // change skips, still maps with 7 h.
                if (tick < 607925088000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                // Each clock-back change shows up as two boundaries one hour (36,000,000,000
                // ticks) apart. 609007644000000000 is the UTC change 609007896000000000 minus 7 h,
                // and 609007680000000000 is the same change minus 6 h. Local times between them
                // occur twice, once under each shift.
                if (tick < 609007644000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // The repeated hour takes the 6 h shift that was in force before the change, which
                // gives the earlier of its two UTC instants. Example: local 609007650000000000 +
                // 216,000,000,000 = 609007866000000000 UTC, still below 609007896000000000, and
                // UtcToLocal returns it to 609007650000000000. The separate test lines up with the
                // two-offset entry 2836080000 in the local threshold list.
                if (tick < 609007680000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // A clock-forward change. The UTC change 609153048000000000 reads as local
                // 609152796000000000 under the old 7 h shift and as 609152832000000000 under the
                // new 6 h shift, so the readings between never occur. They fall into this branch
                // and keep 7 h. Example: 609152800000000000 + 252,000,000,000 = 609153052000000000
                // UTC, which UtcToLocal turns into 609152836000000000, one hour later on the
                // clock.
                if (tick < 609152832000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                // The 6 h range ending where the next repeated hour starts: 609284124000000000,
                // the UTC change 609284376000000000 minus 7 h.
                if (tick < 609284124000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // The repeated hour of the change at UTC 609284376000000000. It runs from that
                // instant minus 7 h to that instant minus 6 h, and it keeps the earlier 6 h shift.
                if (tick < 609284160000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // The 7 h range up to 609442308000000000, the UTC change 609442524000000000 minus
                // the new 6 h shift.
                if (tick < 609442308000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                // Fallback up to the outer bound 612617472000000000 on the 6 h shift. It also
                // covers the repeated hour from 612617436000000000 (the UTC change
                // 612617688000000000 minus 7 h). That hour needs no test of its own, because the
                // shift before that change is the same 6 h, although the local threshold list
                // still carries both entries 3197055600 and 3197059200.
                return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
            }

            // Second block. It covers the 7 h, 8 h and 7 h stretch and then the start of the 6 h /
            // 7 h alternation, up to 630273420000000000.
            if (tick < 630273420000000000)
            {
                // The 7 h range starts exactly at 612617472000000000, the end of the repeated hour
                // absorbed by the fallback above.
                if (tick < 614740284000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                // The repeated hour of the change from 7 h to 8 h. Local times from
                // 614740284000000000 to 614740320000000000 occur under both shifts, and this
                // branch keeps the earlier 7 h shift.
                if (tick < 614740320000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                // The 8 h range. The readings just before 621356004000000000 that the next change
                // skips start at 621355968000000000. They still add 8 h, so they land at or after
                // the UTC change 621356256000000000; for example 621355968000000000 +
                // 288,000,000,000 is exactly 621356256000000000.
                if (tick < 621356004000000000)
                {
                    return new DateTime(tick + 288000000000, DateTimeKind.Utc);  // GMT-08:00:00
                }

                // The 7 h range up to 629644428000000000, the UTC change 629644644000000000 minus
                // the new 6 h shift.
                if (tick < 629644428000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                // From here on, the boundary pairs come from the MDT/MST alternation of the
                // threshold lists. The single boundary before each pair ends a 6 h range.
                if (tick < 629819748000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // The repeated hour of the change at UTC 629820000000000000. Its ends,
                // 629819748000000000 and 629819784000000000, are that instant minus 7 h and minus
                // 6 h, and it keeps 6 h.
                if (tick < 629819784000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // The 7 h stretch. Its end, 629958924000000000, is the UTC change
                // 629959140000000000 minus the new 6 h shift. The skipped readings from
                // 629958888000000000 still add 7 h.
                if (tick < 629958924000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                if (tick < 630134244000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 630134280000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // Fallback on the 7 h shift up to 630273420000000000, the UTC change
                // 630273636000000000 minus 6 h.
                return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
            }

            // Third block. It holds three full 6 h / repeated-hour / 7 h groups and then one 6 h
            // range in its fallback.
            if (tick < 631374084000000000)
            {
                // The 6 h range up to the start of the repeated hour at 630448740000000000, which
                // is 630448992000000000 minus 7 h.
                if (tick < 630448740000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // The repeated hour of the change at UTC 630448992000000000, mapped with the
                // earlier 6 h shift.
                if (tick < 630448776000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 630587916000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                if (tick < 630769284000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 630769320000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 630902412000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                if (tick < 631083780000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 631083816000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // The 7 h stretch ending at 631247148000000000, which is the UTC boundary
                // 631247364000000000 (the outer bound of UtcToLocal's second block) minus 6 h.
                if (tick < 631247148000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                // Fallback on the 6 h shift up to 631374084000000000. That bound is where the next
                // repeated hour starts (631374336000000000 minus 7 h), so the pair is split across
                // two blocks.
                return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
            }

            // Fourth block. Its first test finishes the repeated hour that began at the previous
            // outer bound.
            if (tick < 632347848000000000)
            {
                // The second half of the split pair. Local times from 631374084000000000 to
                // 631374120000000000 repeat, and they keep the 6 h shift like every other repeated
                // hour.
                if (tick < 631374120000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 631537452000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                if (tick < 631712772000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 631712808000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 631851948000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                if (tick < 632027268000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 632027304000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 632166444000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                // The fallback adds 6 h up to 632347848000000000. It also absorbs the repeated
                // hour starting at 632347812000000000, because that hour keeps the same 6 h shift.
                return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
            }

            // Fifth block, opening with a 7 h range from 632347848000000000.
            if (tick < 633430476000000000)
            {
                // The 7 h range up to 632480940000000000, the UTC change 632481156000000000 minus
                // the new 6 h shift.
                if (tick < 632480940000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                if (tick < 632662308000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 632662344000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 632795436000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                if (tick < 632976804000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 632976840000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 633109932000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                if (tick < 633291300000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 633291336000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // Fallback on the 7 h shift up to 633430476000000000.
                return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
            }

            // Sixth block. It contains the two-hour forward jump from 7 h to 5 h and the first 5 h
            // / 6 h repeated hour.
            if (tick < 634555332000000000)
            {
                if (tick < 633605796000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 633605832000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 633744972000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                if (tick < 633920292000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 633920328000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // The last 7 h range. Its end, 634059504000000000, is the UTC change
                // 634059684000000000 minus the new 5 h shift. The change moves clocks forward two
                // hours, so readings from 634059432000000000 never occur and keep 7 h here.
                // Example: 634059450000000000 + 252,000,000,000 = 634059702000000000 UTC, just
                // after the change.
                if (tick < 634059504000000000)
                {
                    return new DateTime(tick + 252000000000, DateTimeKind.Utc);  // GMT-07:00:00
                }

                // The first 5 h range. Its end, 634240836000000000, is the local threshold CDT
                // 5359395600 in tick form.
                if (tick < 634240836000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                // The first repeated hour between 5 h and 6 h. 634240836000000000 and
                // 634240872000000000 are the UTC change 634241052000000000 minus 6 h and minus 5
                // h, and the hour keeps the earlier 5 h shift.
                if (tick < 634240872000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                // The 6 h range up to 634373964000000000, the UTC change 634374144000000000 minus
                // the new 5 h shift. The skipped readings from 634373928000000000 still add 6 h.
                if (tick < 634373964000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // Fallback on the 5 h shift up to 634555332000000000, the start of the next
                // repeated hour.
                return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
            }

            // Seventh block. From here the groups are 5 h, repeated hour on 5 h, then 6 h,
            // mirroring the CDT, CDT/CST and CST entries of the local threshold list.
            if (tick < 635498856000000000)
            {
                // Finishes the repeated hour that began at the previous outer bound.
                // 634555368000000000 is the UTC change 634555548000000000 minus 5 h.
                if (tick < 634555368000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 634688460000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 634869828000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 634869864000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 635009004000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 635184324000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 635184360000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 635323500000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // Fallback on the 5 h shift up to 635498856000000000. It includes the repeated
                // hour starting at 635498820000000000, which keeps 5 h anyway.
                return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
            }

            // Eighth block, opening with a 6 h range from 635498856000000000.
            if (tick < 636581484000000000)
            {
                // The 6 h range up to 635637996000000000, the UTC change 635638176000000000 minus
                // the new 5 h shift.
                if (tick < 635637996000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 635813316000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 635813352000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 635952492000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 636133860000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 636133896000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 636266988000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 636448356000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 636448392000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                // Fallback on the 6 h shift up to 636581484000000000.
                return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
            }

            // Ninth block. Local 637000000000000000 lands here and ends on the 5 h test at
            // 637077348000000000.
            if (tick < 637712388000000000)
            {
                // The 5 h range up to 636762852000000000, where a repeated hour begins.
                if (tick < 636762852000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 636762888000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 636902028000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 637077348000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 637077384000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 637216524000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 637391844000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 637391880000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 637531020000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // Fallback on the 5 h shift up to 637712388000000000, the start of the repeated
                // hour finished by the next block's first test.
                return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
            }

            // Tenth block, again starting with the second half of a split repeated hour.
            if (tick < 638655912000000000)
            {
                // Local times from 637712388000000000 to 637712424000000000 repeat and keep the 5
                // h shift.
                if (tick < 637712424000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 637845516000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 638026884000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 638026920000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 638160012000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 638341380000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 638341416000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 638480556000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // Fallback on the 5 h shift up to 638655912000000000. It includes the repeated
                // hour starting at 638655876000000000.
                return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
            }

            // Eleventh block, opening with a 6 h range.
            if (tick < 639738540000000000)
            {
                // The 6 h range from 638655912000000000 up to 638795052000000000.
                if (tick < 638795052000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 638970372000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 638970408000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 639109548000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 639284868000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 639284904000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 639424044000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 639605412000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 639605448000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                // Fallback on the 6 h shift up to 639738540000000000.
                return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
            }

            // Twelfth block, with the same 5 h / repeated hour / 6 h groups.
            if (tick < 640863396000000000)
            {
                // The 5 h range up to 639919908000000000, the UTC change 639920124000000000 minus
                // 6 h.
                if (tick < 639919908000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 639919944000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 640053036000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 640234404000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 640234440000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 640373580000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 640548900000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 640548936000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 640688076000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // Fallback on the 5 h shift up to 640863396000000000, the start of a repeated
                // hour.
                return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
            }

            // Last full block. Its first test finishes the repeated hour that started at the
            // previous outer bound.
            if (tick < 641812968000000000)
            {
                // Local times from 640863396000000000 to 640863432000000000 repeat and keep the 5
                // h shift.
                if (tick < 640863432000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 641002572000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 641183940000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 641183976000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 641317068000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                if (tick < 641498436000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 641498472000000000)
                {
                    return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
                }

                if (tick < 641631564000000000)
                {
                    return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
                }

                // Fallback on the 5 h shift up to 641812968000000000. It includes the repeated
                // hour starting at 641812932000000000.
                return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
            }

            // Only a handful of boundaries remain, so they are tested in sequence. This 6 h range
            // starts at 641812968000000000, the UTC change 641813148000000000 minus 5 h.
            if (tick < 641946060000000000)
            {
                return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
            }

            // The 5 h range up to 642127428000000000, the UTC change 642127644000000000 minus 6 h.
            if (tick < 642127428000000000)
            {
                return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
            }

            // The repeated hour of the change at UTC 642127644000000000, kept on the earlier 5 h
            // shift.
            if (tick < 642127464000000000)
            {
                return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
            }

            if (tick < 642266604000000000)
            {
                return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
            }

            if (tick < 642441924000000000)
            {
                return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
            }

            if (tick < 642441960000000000)
            {
                return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
            }

            if (tick < 642581100000000000)
            {
                return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
            }

            if (tick < 642756420000000000)
            {
                return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
            }

            if (tick < 642756456000000000)
            {
                return new DateTime(tick + 180000000000, DateTimeKind.Utc);  // GMT-05:00:00
            }

            // Every local tick from 642756456000000000 onward adds 6 h. Because this branch adds,
            // a local tick less than 6 h below DateTime.MaxValue gives a sum that the DateTime
            // constructor rejects with ArgumentOutOfRangeException.
            return new DateTime(tick + 216000000000, DateTimeKind.Utc);  // GMT-06:00:00
        }
        /// <summary>
        ///     <para>Gives DateTime of next DST(Daylight Saving Times) transition in this time zone.</para>
        ///     <para>It is assumed that DateTime provided as input has Utc DateTimeKind.</para>
        /// </summary>
        /// <param name="current">Current Utc time</param>
        /// <returns>Next DST transition time in (Utc)</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // This function assumes that the input is set to Utc.
            // However if the input is set to Local, we are converting
            // it to Utc.
            if (current.Kind != DateTimeKind.Utc)
            {
                // Any Kind other than Utc, Local included, is read as wall-clock time of this
                // zone, not of the machine, and is converted with this class's own table. The cast
                // is needed because LocalToUtc is an explicit interface implementation and cannot
                // be called on this directly.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }            
            // Ticks since January 1, 0001
            var tick = current.Ticks;

            // Same boundaries and block layout as UtcToLocal. Each test returns the value it
            // compares against, so the result is the first boundary strictly greater than the
            // input. Example: 630000000000000000 yields 630134496000000000, while an input equal
            // to a boundary, such as 606208572000000000, skips it and yields 607925304000000000.
            // Every offset change counts, including changes of standard offset.
            if (tick < 629644644000000000)
            {
                if (tick < 606208572000000000)
                {
                    // Any input below the first boundary, tick 0 included, gets that first
                    // boundary, the end of the 7 h 1 min range.
                    return new DateTime(606208572000000000, DateTimeKind.Utc);
                }

                if (tick < 607925304000000000)
                {
                    return new DateTime(607925304000000000, DateTimeKind.Utc);
                }

                if (tick < 609007896000000000)
                {
                    return new DateTime(609007896000000000, DateTimeKind.Utc);
                }

                if (tick < 609153048000000000)
                {
                    return new DateTime(609153048000000000, DateTimeKind.Utc);
                }

                if (tick < 609284376000000000)
                {
                    return new DateTime(609284376000000000, DateTimeKind.Utc);
                }

                if (tick < 609442524000000000)
                {
                    return new DateTime(609442524000000000, DateTimeKind.Utc);
                }

                if (tick < 612617688000000000)
                {
                    return new DateTime(612617688000000000, DateTimeKind.Utc);
                }

                if (tick < 614740572000000000)
                {
                    return new DateTime(614740572000000000, DateTimeKind.Utc);
                }

                if (tick < 621356256000000000)
                {
                    return new DateTime(621356256000000000, DateTimeKind.Utc);
                }

                // Outer bounds are themselves boundaries, so each block's fallback returns the
                // block's own outer bound.
                return new DateTime(629644644000000000, DateTimeKind.Utc);
            }

            // The second block returns the MDT/MST change instants, in the same order as the
            // ranges of UtcToLocal's second block.
            if (tick < 631247364000000000)
            {
                if (tick < 629820000000000000)
                {
                    return new DateTime(629820000000000000, DateTimeKind.Utc);
                }

                if (tick < 629959140000000000)
                {
                    return new DateTime(629959140000000000, DateTimeKind.Utc);
                }

                if (tick < 630134496000000000)
                {
                    return new DateTime(630134496000000000, DateTimeKind.Utc);
                }

                if (tick < 630273636000000000)
                {
                    return new DateTime(630273636000000000, DateTimeKind.Utc);
                }

                if (tick < 630448992000000000)
                {
                    return new DateTime(630448992000000000, DateTimeKind.Utc);
                }

                if (tick < 630588132000000000)
                {
                    return new DateTime(630588132000000000, DateTimeKind.Utc);
                }

                if (tick < 630769536000000000)
                {
                    return new DateTime(630769536000000000, DateTimeKind.Utc);
                }

                if (tick < 630902628000000000)
                {
                    return new DateTime(630902628000000000, DateTimeKind.Utc);
                }

                if (tick < 631084032000000000)
                {
                    return new DateTime(631084032000000000, DateTimeKind.Utc);
                }

                // Fallback of the second block; inputs from 631084032000000000 up to
                // 631247364000000000 get the outer bound.
                return new DateTime(631247364000000000, DateTimeKind.Utc);
            }

            if (tick < 632795652000000000)
            {
                if (tick < 631374336000000000)
                {
                    return new DateTime(631374336000000000, DateTimeKind.Utc);
                }

                if (tick < 631537668000000000)
                {
                    return new DateTime(631537668000000000, DateTimeKind.Utc);
                }

                if (tick < 631713024000000000)
                {
                    return new DateTime(631713024000000000, DateTimeKind.Utc);
                }

                if (tick < 631852164000000000)
                {
                    return new DateTime(631852164000000000, DateTimeKind.Utc);
                }

                if (tick < 632027520000000000)
                {
                    return new DateTime(632027520000000000, DateTimeKind.Utc);
                }

                if (tick < 632166660000000000)
                {
                    return new DateTime(632166660000000000, DateTimeKind.Utc);
                }

                if (tick < 632348064000000000)
                {
                    return new DateTime(632348064000000000, DateTimeKind.Utc);
                }

                if (tick < 632481156000000000)
                {
                    return new DateTime(632481156000000000, DateTimeKind.Utc);
                }

                if (tick < 632662560000000000)
                {
                    return new DateTime(632662560000000000, DateTimeKind.Utc);
                }

                return new DateTime(632795652000000000, DateTimeKind.Utc);
            }

            if (tick < 634374144000000000)
            {
                if (tick < 632977056000000000)
                {
                    return new DateTime(632977056000000000, DateTimeKind.Utc);
                }

                if (tick < 633110148000000000)
                {
                    return new DateTime(633110148000000000, DateTimeKind.Utc);
                }

                if (tick < 633291552000000000)
                {
                    return new DateTime(633291552000000000, DateTimeKind.Utc);
                }

                if (tick < 633430692000000000)
                {
                    return new DateTime(633430692000000000, DateTimeKind.Utc);
                }

                if (tick < 633606048000000000)
                {
                    return new DateTime(633606048000000000, DateTimeKind.Utc);
                }

                if (tick < 633745188000000000)
                {
                    return new DateTime(633745188000000000, DateTimeKind.Utc);
                }

                if (tick < 633920544000000000)
                {
                    return new DateTime(633920544000000000, DateTimeKind.Utc);
                }

                if (tick < 634059684000000000)
                {
                    return new DateTime(634059684000000000, DateTimeKind.Utc);
                }

                if (tick < 634241052000000000)
                {
                    return new DateTime(634241052000000000, DateTimeKind.Utc);
                }

                // This fallback returns the end of the first 6 h range that follows the switch to
                // 5 h.
                return new DateTime(634374144000000000, DateTimeKind.Utc);
            }

            if (tick < 635952672000000000)
            {
                if (tick < 634555548000000000)
                {
                    return new DateTime(634555548000000000, DateTimeKind.Utc);
                }

                if (tick < 634688640000000000)
                {
                    return new DateTime(634688640000000000, DateTimeKind.Utc);
                }

                if (tick < 634870044000000000)
                {
                    return new DateTime(634870044000000000, DateTimeKind.Utc);
                }

                if (tick < 635009184000000000)
                {
                    return new DateTime(635009184000000000, DateTimeKind.Utc);
                }

                if (tick < 635184540000000000)
                {
                    return new DateTime(635184540000000000, DateTimeKind.Utc);
                }

                if (tick < 635323680000000000)
                {
                    return new DateTime(635323680000000000, DateTimeKind.Utc);
                }

                if (tick < 635499036000000000)
                {
                    return new DateTime(635499036000000000, DateTimeKind.Utc);
                }

                if (tick < 635638176000000000)
                {
                    return new DateTime(635638176000000000, DateTimeKind.Utc);
                }

                if (tick < 635813532000000000)
                {
                    return new DateTime(635813532000000000, DateTimeKind.Utc);
                }

                return new DateTime(635952672000000000, DateTimeKind.Utc);
            }

            if (tick < 637531200000000000)
            {
                if (tick < 636134076000000000)
                {
                    return new DateTime(636134076000000000, DateTimeKind.Utc);
                }

                if (tick < 636267168000000000)
                {
                    return new DateTime(636267168000000000, DateTimeKind.Utc);
                }

                if (tick < 636448572000000000)
                {
                    return new DateTime(636448572000000000, DateTimeKind.Utc);
                }

                if (tick < 636581664000000000)
                {
                    return new DateTime(636581664000000000, DateTimeKind.Utc);
                }

                if (tick < 636763068000000000)
                {
                    return new DateTime(636763068000000000, DateTimeKind.Utc);
                }

                if (tick < 636902208000000000)
                {
                    return new DateTime(636902208000000000, DateTimeKind.Utc);
                }

                if (tick < 637077564000000000)
                {
                    return new DateTime(637077564000000000, DateTimeKind.Utc);
                }

                if (tick < 637216704000000000)
                {
                    return new DateTime(637216704000000000, DateTimeKind.Utc);
                }

                if (tick < 637392060000000000)
                {
                    return new DateTime(637392060000000000, DateTimeKind.Utc);
                }

                return new DateTime(637531200000000000, DateTimeKind.Utc);
            }

            if (tick < 639109728000000000)
            {
                if (tick < 637712604000000000)
                {
                    return new DateTime(637712604000000000, DateTimeKind.Utc);
                }

                if (tick < 637845696000000000)
                {
                    return new DateTime(637845696000000000, DateTimeKind.Utc);
                }

                if (tick < 638027100000000000)
                {
                    return new DateTime(638027100000000000, DateTimeKind.Utc);
                }

                if (tick < 638160192000000000)
                {
                    return new DateTime(638160192000000000, DateTimeKind.Utc);
                }

                if (tick < 638341596000000000)
                {
                    return new DateTime(638341596000000000, DateTimeKind.Utc);
                }

                if (tick < 638480736000000000)
                {
                    return new DateTime(638480736000000000, DateTimeKind.Utc);
                }

                if (tick < 638656092000000000)
                {
                    return new DateTime(638656092000000000, DateTimeKind.Utc);
                }

                if (tick < 638795232000000000)
                {
                    return new DateTime(638795232000000000, DateTimeKind.Utc);
                }

                if (tick < 638970588000000000)
                {
                    return new DateTime(638970588000000000, DateTimeKind.Utc);
                }

                return new DateTime(639109728000000000, DateTimeKind.Utc);
            }

            if (tick < 640688256000000000)
            {
                if (tick < 639285084000000000)
                {
                    return new DateTime(639285084000000000, DateTimeKind.Utc);
                }

                if (tick < 639424224000000000)
                {
                    return new DateTime(639424224000000000, DateTimeKind.Utc);
                }

                if (tick < 639605628000000000)
                {
                    return new DateTime(639605628000000000, DateTimeKind.Utc);
                }

                if (tick < 639738720000000000)
                {
                    return new DateTime(639738720000000000, DateTimeKind.Utc);
                }

                if (tick < 639920124000000000)
                {
                    return new DateTime(639920124000000000, DateTimeKind.Utc);
                }

                if (tick < 640053216000000000)
                {
                    return new DateTime(640053216000000000, DateTimeKind.Utc);
                }

                if (tick < 640234620000000000)
                {
                    return new DateTime(640234620000000000, DateTimeKind.Utc);
                }

                if (tick < 640373760000000000)
                {
                    return new DateTime(640373760000000000, DateTimeKind.Utc);
                }

                if (tick < 640549116000000000)
                {
                    return new DateTime(640549116000000000, DateTimeKind.Utc);
                }

                return new DateTime(640688256000000000, DateTimeKind.Utc);
            }

            if (tick < 642266784000000000)
            {
                if (tick < 640863612000000000)
                {
                    return new DateTime(640863612000000000, DateTimeKind.Utc);
                }

                if (tick < 641002752000000000)
                {
                    return new DateTime(641002752000000000, DateTimeKind.Utc);
                }

                if (tick < 641184156000000000)
                {
                    return new DateTime(641184156000000000, DateTimeKind.Utc);
                }

                if (tick < 641317248000000000)
                {
                    return new DateTime(641317248000000000, DateTimeKind.Utc);
                }

                if (tick < 641498652000000000)
                {
                    return new DateTime(641498652000000000, DateTimeKind.Utc);
                }

                if (tick < 641631744000000000)
                {
                    return new DateTime(641631744000000000, DateTimeKind.Utc);
                }

                if (tick < 641813148000000000)
                {
                    return new DateTime(641813148000000000, DateTimeKind.Utc);
                }

                if (tick < 641946240000000000)
                {
                    return new DateTime(641946240000000000, DateTimeKind.Utc);
                }

                if (tick < 642127644000000000)
                {
                    return new DateTime(642127644000000000, DateTimeKind.Utc);
                }

                return new DateTime(642266784000000000, DateTimeKind.Utc);
            }

            // The trailing checks mirror UtcToLocal's three sequential tests and return the same
            // values.
            if (tick < 642442140000000000)
            {
                return new DateTime(642442140000000000, DateTimeKind.Utc);
            }

            if (tick < 642581280000000000)
            {
                return new DateTime(642581280000000000, DateTimeKind.Utc);
            }

            if (tick < 642756636000000000)
            {
                return new DateTime(642756636000000000, DateTimeKind.Utc);
            }

            // Every input from 642756636000000000 onward, including inputs beyond this value, gets
            // this same constant. It is not a boundary in UtcToLocal, which applies the 6 h shift
            // on both sides of it. It matches the final UTC threshold entry 6216847200 in seconds
            // form.
            return new DateTime(642815352000000000, DateTimeKind.Utc);
        }
        /// <summary>
        ///     Gets a list of thresholds for Utc times for this time zone.
        /// </summary>
        /// <returns>
        ///     <para>A list of ITimeZoneThreshold containing time threshold and time zone offset information.</para>
        ///     <para>For the notion of time threshold, please see ITimeZoneThreshold.</para>
        /// </returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Unlocked first test. Once the list exists, every later call returns without touching
            // the lock.
            if (_utcThresholds == null)
            {
                // Serialises the first build. _lockUtcObj is used for nothing else, so this never
                // waits on the local list or the info object.
                lock (_lockUtcObj)
                {
                    // Re-test under the lock. A thread that waited while another built the list
                    // finds it set and builds nothing, so each instance builds this list once.
                    if (_utcThresholds == null)
                    {
                        // The field is assigned only after InitializeUtcThresholds has filled the
                        // whole collection, so it never holds a partly built list.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // Every caller of this instance gets the same collection object. Through IReadOnlyList
            // it offers no Add or Remove.
            return _utcThresholds;
        }
        /// <summary>
        ///     Creates a list of ITimeZoneThreshold objects with Utc times.
        /// </summary>
        /// <returns>Created list</returns>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Static and without side effects beyond its return value. Each call builds a new
            // list, so all caching lives in GetUtcThresholds, and separate Converter181 instances
            // each build their own.
            var thresholds = new List<ITimeZoneThreshold>();
            // Each entry gets its own offset list. Reassigning offsetList before every entry means
            // no two thresholds are handed the same List object.
            var offsetList = new List<ITimeZoneOffset>();
            // The offset is in seconds relative to UTC, negative west of it. -25260 s times
            // 10,000,000 is the 252,600,000,000-tick shift that UtcToLocal uses in its first
            // range. The string is stored with it as its label.
            offsetList.Add(new TimeZoneOffset(-25260, "LMT"));
            // Threshold values are seconds on a different scale from DateTime ticks: value = ticks
            // / 10,000,000 - 58,064,688,000. Here 606208572000000000 / 10,000,000 =
            // 60,620,857,200, and subtracting 58,064,688,000 gives 2,556,169,200. The value marks
            // the end of the range where this entry's offset applies, matching UtcToLocal's first
            // upper bound.
            ITimeZoneThreshold thresholdObj = new TimeZoneThreshold(2556169200, offsetList);
            // Entries are appended in ascending value order. The list ends with 94 entries, one
            // for each range of UtcToLocal, in the same order.
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            // MST -25200 up to 2727842400, which is tick 607925304000000000, UtcToLocal's first 7
            // h range.
            thresholdObj = new TimeZoneThreshold(2727842400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // CST -21600 is the 6 h shift; its value 2836101600 corresponds to the boundary
            // 609007896000000000.
            thresholdObj = new TimeZoneThreshold(2836101600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(2850616800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(2863749600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(2879564400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // The long CST stretch ending at 3197080800, which is tick 612617688000000000.
            thresholdObj = new TimeZoneThreshold(3197080800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(3409369200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-28800, "PST"));
            // The single PST entry: -28800 s, the 8 h range ending at 4070937600, which is tick
            // 621356256000000000.
            thresholdObj = new TimeZoneThreshold(4070937600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            // MST up to 4899776400, which is tick 629644644000000000, the first outer bound of
            // UtcToLocal.
            thresholdObj = new TimeZoneThreshold(4899776400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            // From here until 5341280400, the offsets alternate between -21600 and -25200. -21600
            // is labelled MDT now, though the seconds are the same as the earlier CST.
            thresholdObj = new TimeZoneThreshold(4917312000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(4931226000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(4948761600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(4962675600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(4980211200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(4994125200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5012265600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5025574800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5043715200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5060048400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5072745600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5089078800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5106614400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5120528400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            // Each MDT/MST pair here matches two consecutive ranges of UtcToLocal; 5138064000, for
            // instance, is tick 632027520000000000.
            thresholdObj = new TimeZoneThreshold(5138064000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5151978000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5170118400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5183427600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5201568000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5214877200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5233017600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5246326800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5264467200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5278381200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5295916800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5309830800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5327366400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            // The last MST entry, ending at 5341280400, which is tick 634059684000000000.
            thresholdObj = new TimeZoneThreshold(5341280400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            // Switch to the -18000 (5 h) offset, labelled CDT, which alternates with CST from here
            // on. The value 5359417200 is tick 634241052000000000, where UtcToLocal's first 5 h
            // range ends.
            thresholdObj = new TimeZoneThreshold(5359417200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // CST up to 5372726400, which is tick 634374144000000000, the outer bound of
            // UtcToLocal's fourth block.
            thresholdObj = new TimeZoneThreshold(5372726400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5390866800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5404176000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5422316400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5436230400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5453766000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5467680000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5485215600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5499129600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5516665200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5530579200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5548719600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5562028800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5580169200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5593478400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5611618800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5625532800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5643068400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5656982400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5674518000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5688432000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5706572400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5719881600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5738022000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5751331200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5769471600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5783385600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            // Mid-sequence CDT entry. 5800921200 is tick 638656092000000000, one of the 5 h bounds
            // inside UtcToLocal's seventh block.
            thresholdObj = new TimeZoneThreshold(5800921200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5814835200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5832370800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5846284800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5863820400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5877734400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5895874800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5909184000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5927324400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5940633600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5958774000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5972688000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5990223600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6004137600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(6021673200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6035587200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(6053727600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6067036800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(6085177200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6098486400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(6116626800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6129936000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(6148076400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6161990400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(6179526000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6193440000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            // CDT up to 6210975600, which is tick 642756636000000000, the last boundary UtcToLocal
            // tests.
            thresholdObj = new TimeZoneThreshold(6210975600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // The last entry: CST until 6216847200, which is tick 642815352000000000, the constant
            // GetNextDSTChange returns for inputs past its last boundary.
            thresholdObj = new TimeZoneThreshold(6216847200, offsetList);
            thresholds.Add(thresholdObj);

            // The List is wrapped in a read-only collection rather than copied. The local variable
            // goes out of scope here, so only the wrapper reaches callers.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        ///     Gets a list of thresholds for local times for this time zone.
        /// </summary>
        /// <returns>
        ///     <para>A list of ITimeZoneThreshold containing time threshold and time zone offset information.</para>
        ///     <para>For the notion of time threshold, please see ITimeZoneThreshold.</para>
        /// </returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // The same double-checked pattern as the UTC list, with its own field and lock. This
            // test skips locking once the local list exists.
            if (_localThresholds == null)
            {

                // Only the local-list build waits here; the UTC list and info object use other
                // lock objects.
                lock (_lockLocalObj)
                {
                    // Re-checked inside the lock so that threads queued behind the first builder
                    // reuse its list instead of building another.
                    if (_localThresholds == null)
                    {
                        // InitializeLocalThresholds runs at most once per instance, and the field
                        // is only set to a complete collection.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            // The same collection object goes to every caller of this instance.
            return _localThresholds;
        }
        /// <summary>
        ///     Creates a list of ITimeZoneThreshold objects with local times.
        /// </summary>
        /// <returns>Created list</returns>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {

            // Creating ITimeZoneOffset objects
            var thresholds = new List<ITimeZoneThreshold>();
            // Values use the same seconds scale as the UTC list but count local wall-clock time.
            // Each one equals a LocalToUtc boundary; for example, 606208320000000000 / 10,000,000
            // - 58,064,688,000 = 2,556,144,000.
            var offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25260, "LMT"));
            // The LMT range ends at 2556144000, which is the UTC value 2556169200 minus 25200, the
            // shift that follows, not 25260. The 60 local seconds between the two readings never
            // occur.
            ITimeZoneThreshold thresholdObj = new TimeZoneThreshold(2556144000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            // MST up to 2727820800, which is the UTC value 2727842400 minus the new 21600 s shift.
            thresholdObj = new TimeZoneThreshold(2727820800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // A single-offset entry whose range ends where the repeated hour starts: 2836076400 is
            // the UTC change 2836101600 minus 25200, the shift after the change.
            thresholdObj = new TimeZoneThreshold(2836076400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // An entry with two offsets marks local time that occurs twice, here 2836076400 to
            // 2836080000 (3600 s). The first listed offset is the one in force before the change.
            // LocalToUtc applies that one to the same stretch, ticks 609007644000000000 to
            // 609007680000000000.
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            // The end of the repeated hour is the UTC change minus the old shift: 2836101600 -
            // 21600 = 2836080000.
            thresholdObj = new TimeZoneThreshold(2836080000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            // MST after the repeated hour, ending at 2850595200, which is the next UTC change
            // 2850616800 minus the new 21600 s shift. The local hour that this change skips has no
            // entry of its own and stays inside this range.
            thresholdObj = new TimeZoneThreshold(2850595200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(2863724400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // Repeated hour of the change at UTC 2863749600, from 2863724400 to 2863728000, again
            // listed with CST first.
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(2863728000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(2879542800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(3197055600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // Repeated hour ending at 3197059200. In LocalToUtc this stretch sits inside a
            // fallback branch that already uses the CST shift, so the code has no separate test
            // for it.
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(3197059200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(3409340400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            // Repeated hour of the change to the 8 h offset, listed MST then PST, with the offset
            // in force before the change first.
            offsetList.Add(new TimeZoneOffset(-28800, "PST"));
            thresholdObj = new TimeZoneThreshold(3409344000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-28800, "PST"));
            // PST until 4070912400, which is the UTC change 4070937600 minus the new 25200 s
            // shift.
            thresholdObj = new TimeZoneThreshold(4070912400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            // MST ending at 4899754800, which is 4899776400 - 21600.
            thresholdObj = new TimeZoneThreshold(4899754800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            // From here, each MDT/MST cycle of the UTC list becomes three entries: an MDT range, a
            // two-offset MDT/MST hour, and an MST range.
            thresholdObj = new TimeZoneThreshold(4917286800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            // Repeated hour from 4917286800 to 4917290400. These are the UTC change 4917312000
            // minus 25200 and minus 21600.
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(4917290400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            // MST up to 4931204400, which is the UTC change 4931226000 minus the new 21600 s
            // shift, so the skipped hour before it maps with MST.
            thresholdObj = new TimeZoneThreshold(4931204400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(4948736400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(4948740000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(4962654000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(4980186000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(4980189600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(4994103600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5012240400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5012244000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5025553200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5043690000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5043693600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5060026800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5072720400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5072724000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5089057200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5106589200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5106592800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5120506800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5138038800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5138042400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5151956400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5170093200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5170096800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5183406000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5201542800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            // A two-offset entry from the middle of the MDT/MST run. The values are 5201568000 -
            // 25200 and 5201568000 - 21600.
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5201546400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5214855600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5232992400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5232996000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5246305200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5264442000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5264445600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5278359600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5295891600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5295895200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5309809200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            thresholdObj = new TimeZoneThreshold(5327341200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "MDT"));
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            thresholdObj = new TimeZoneThreshold(5327344800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-25200, "MST"));
            // The last MST range ends at 5341262400, the UTC change 5341280400 minus the new 18000
            // s shift. That change jumps clocks forward two hours, so no two-offset entry follows
            // it.
            thresholdObj = new TimeZoneThreshold(5341262400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            // The first CDT range, ending where the first CDT/CST repeated hour starts: 5359417200
            // - 21600 = 5359395600.
            thresholdObj = new TimeZoneThreshold(5359395600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            // From here the two-offset entries list CDT then CST, and LocalToUtc applies the 5 h
            // shift to those hours.
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5359399200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // CST up to 5372708400, which is the UTC change 5372726400 minus the new 18000 s
            // shift.
            thresholdObj = new TimeZoneThreshold(5372708400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5390845200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5390848800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5404158000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5422294800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5422298400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5436212400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5453744400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5453748000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5467662000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5485194000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5485197600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5499111600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5516643600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5516647200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5530561200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5548698000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5548701600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5562010800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5580147600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5580151200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5593460400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5611597200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5611600800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5625514800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5643046800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5643050400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5656964400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5674496400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            // A mid-run repeated hour: 5674500000 is 5674518000 - 18000, the end of the stretch
            // kept on CDT.
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5674500000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5688414000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5706550800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5706554400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5719863600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5738000400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5738004000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5751313200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5769450000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5769453600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5783367600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5800899600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5800903200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5814817200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5832349200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5832352800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5846266800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5863798800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5863802400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5877716400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5895853200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5895856800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5909166000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5927302800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5927306400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5940615600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5958752400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5958756000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5972670000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(5990202000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(5990205600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6004119600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(6021651600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6021655200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6035569200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(6053706000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6053709600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6067018800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(6085155600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6085159200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6098468400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(6116605200, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6116608800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6129918000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(6148054800, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6148058400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6161972400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(6179504400, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6179508000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6193422000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            thresholdObj = new TimeZoneThreshold(6210954000, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-18000, "CDT"));
            // The last repeated hour, from 6210954000 to 6210957600, derived from the UTC change
            // 6210975600.
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            thresholdObj = new TimeZoneThreshold(6210957600, offsetList);
            thresholds.Add(thresholdObj);

            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(-21600, "CST"));
            // The final entry ends at 6216825600, which is 6216847200 - 21600. No two-offset entry
            // follows it, because both sides of that last UTC threshold use -21600.
            thresholdObj = new TimeZoneThreshold(6216825600, offsetList);
            thresholds.Add(thresholdObj);

            // As with the UTC list, callers only receive this read-only wrapper.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        ///     Gets time threshold information for this time zone.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            // Lazily created like the threshold lists, under its own lock _lockInfoObj, and kept
            // for the lifetime of this instance.
            get
            {
                // Unlocked test, so every read after the first returns without locking.
                if (_infoObj == null)
                {
                    // Serialises the first creation; only this getter uses _lockInfoObj.
                    lock (_lockInfoObj)
                    {
                        // Re-checked inside the lock so that only one info object is ever created
                        // for this instance.
                        if (_infoObj == null)
                        {
                            // The new object is handed this converter. What it reads from it is
                            // decided inside TimeZoneThresholdInfo, not here.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                // Every reader gets the same cached object.
                return _infoObj;
            }
        }
    }
}
