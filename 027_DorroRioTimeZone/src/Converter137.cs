/*
 * Converts instants between UTC and Asia/Taipei civil time using tick thresholds written into the
 * code, so no outside zone data is read. UtcToLocal and LocalToUtc each split the tick range once,
 * then walk a chain of comparisons from the latest threshold down. Each branch adds or subtracts
 * one of three fixed offsets: 8 hours (288000000000 ticks), 9 hours (324000000000) or 8 hours 6
 * minutes (291600000000). GetNextDSTChange sends any value not marked Utc through LocalToUtc
 * first, then maps the instant to the next UTC change tick. The threshold provider members build
 * second-based threshold lists with named offsets, caching each one and the ThresholdInfo wrapper
 * in its own lock-guarded field that fills on first use.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    #region Converter class

    /// <summary>
    /// Implements the DorroRio.TimeZone.ITimeConverter interface for various .Net environments. It provides a static data set that can convert
    /// a UTC DateTime for the Asia/Taipei time zone to a local time (and back), without the need to include any time zone libraries or data files outside of this one.
    /// </summary>    
    internal sealed class Converter137 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Converter Lock objects

        /// <summary>
        /// Lock object for initializing the thresholds for UtcToLocal and LocalToUtc.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        #endregion

        #region Converter Private member variables

        /// <summary>
        /// UTC thresholds of the time zone.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;

        #endregion

        #region Converter public properties

        /// <summary>
        /// Gets the id of the time zone.
        /// </summary>
        public string TimeZoneId
        {
            // Returns the same constant string on every call; the getter reads no state, so it
            // needs no lock.
            get
            {
                return "137";
            }
        }

        /// <summary>
        /// Gets the name of the time zone.
        /// </summary>
        public string TimeZoneName
        {
            // Constant zone name; like the id, it reads no instance state.
            get
            {
                return "Asia/Taipei";
            }
        }

        #endregion

        #region Converter public methods

        /// <summary>
        /// Converts a UTC DateTime to a local "civil time" DateTime for the Asia/Taipei time zone.
        /// </summary>
        /// <param name="utc">The UTC DateTime to convert.</param>
        /// <returns>
        /// The local "civil time" DateTime.
        /// </returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only the tick count is read, so the input's Kind is ignored; a Local or Unspecified
            // value is treated as if its ticks were already UTC.
            Int64 utcTicks = utc.Ticks;

            // This first comparison splits the thresholds in two, so a lookup does not walk the
            // whole list. In each half, the first threshold the value reaches, checking from the
            // latest down, picks the offset. Each lower bound is also the exclusive upper bound of
            // the branch after it, so the bounds must stay strictly descending.
            if (utcTicks >= 614649276000000000)
            {
                // At or after the latest threshold the offset stays at 8 hours for every later
                // instant, because nothing above this bound is checked.
                if (utcTicks >= 624431484000000000)
                {
                    // Adds 288000000000 ticks, which is 8 hours at 10,000,000 ticks per second.
                    // The result is Unspecified rather than Local because it is the civil time of
                    // this zone, not of the machine. An input within 8 hours of DateTime.MaxValue
                    // pushes the sum past the largest valid tick count, and the DateTime
                    // constructor then throws ArgumentOutOfRangeException.
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 624352032000000000)
                {
                    // Between 624352032000000000 and 624431484000000000 the offset is 9 hours; for
                    // example, UTC ticks 624400000000000000 become 624400324000000000.
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 623169180000000000)
                {
                    // From here down the ranges alternate between +8h and +9h; each +9h range sits
                    // between two +8h ranges, with no other offset in this half.
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 623011104000000000)
                {
                    // A +9h range ending where the +8h range above begins; the two bounds of each
                    // such range are exactly the change ticks that GetNextDSTChange returns.
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 622853820000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 622695744000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 618751548000000000)
                {
                    // The long +8h range from 618751548000000000 up to 622695744000000000 has no
                    // threshold inside it, so no change is applied anywhere within it.
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 618646176000000000)
                {
                    // Short +9h range; its end, 618751548000000000, is the start of the long +8h
                    // range above.
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 618436188000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 618330816000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 618119964000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 617961888000000000)
                {
                    // Same alternating pattern; moving one of these bounds also requires moving
                    // the matching pair in LocalToUtc and GetNextDSTChange, which test against the
                    // same instants.
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 617804604000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 617646528000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 617489244000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 617331168000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 617173884000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 617015808000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 616857660000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 616699584000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 616569084000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 616384224000000000)
                {
                    // A +9h range; its lower bound 616384224000000000 plus 9 hours gives the local
                    // bound 616384548000000000 used in LocalToUtc.
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 616253724000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 616068864000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 615938364000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 615726720000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 615595356000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 615463200000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 615279996000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 615147840000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 614964636000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 614832480000000000)
                {
                    // The last test in this half; values that reach it and fail fall to the +8h
                    // default below.
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    // Reached only for ticks in [614649276000000000, 614832480000000000), the span
                    // between the outer split point and the lowest bound tested in this half.
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
            }
            else
            {
                // Lower half, for ticks below 614649276000000000, again checked from the latest
                // threshold to the earliest.
                if (utcTicks >= 614517120000000000)
                {
                    // From 614517120000000000 up to the split point the offset is 9 hours.
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 614359836000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 614187072000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 614017692000000000)
                {
                    // A +8h range between two +9h ranges, bounded by 614017692000000000 and
                    // 614187072000000000.
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 613897632000000000)
                {
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 613781856000000000)
                {
                    // These two adjacent ranges both add 8 hours, so the boundary at
                    // 613781856000000000 changes nothing in this conversion. It is still kept as a
                    // separate threshold, matching the two consecutive CST-8 entries in the
                    // threshold lists.
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 613693728000000000)
                {
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 611177760000000000)
                {
                    // Between 611177760000000000 and 613693728000000000 the offset is 9 hours.
                    return new DateTime(utcTicks + 324000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks >= 598003484400000000)
                {
                    // From the earliest threshold, 598003484400000000, up to 611177760000000000,
                    // the offset is 8 hours.
                    return new DateTime(utcTicks + 288000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    // Before the earliest threshold the offset is 8 hours 6 minutes (291600000000
                    // ticks, the same span as the 29160-second LMT offset in the threshold lists).
                    // Adding can only increase the value, so DateTime.MinValue converts without a
                    // lower clamp.
                    return new DateTime(utcTicks + 291600000000, DateTimeKind.Unspecified);
                }
            }
        }

        /// <summary>
        /// Converts a local "civil time" DateTime for the Asia/Taipei time zone to UTC. 
        /// Some DateTime values in the local "civil time" do not exist, while others exist twice. 
        /// In the case of DateTime values that exist twice, the one indicating DST is chosen.
        /// </summary>
        /// <param name="local">The local "civil time" DateTime to convert.</param>
        /// <returns>
        /// The UTC DateTime.
        /// </returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Only ticks are read and the input's Kind is ignored; every branch below marks its
            // result Utc.
            Int64 localTicks = local.Ticks;

            // At each change the local bounds are the UTC change tick plus 8 hours and plus 9
            // hours, one hour (36000000000 ticks) apart. When the offset falls from 9 to 8 hours,
            // the span between them occurs twice and gets -9h. When it rises from 8 to 9, the span
            // never occurs and falls through to -8h. The split value 614360124000000000 is the
            // lower end of one repeated hour.
            if (localTicks >= 614360124000000000)
            {
                // At or after 624431808000000000 (624431484000000000 plus 9 hours) the only valid
                // reading is +8h.
                if (localTicks >= 624431808000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 624431772000000000)
                {
                    // Local ticks in [624431772000000000, 624431808000000000) occur twice, because
                    // the clock went back an hour at UTC 624431484000000000. Subtracting 9 hours
                    // picks the earlier, DST instant: 624431790000000000 gives 624431466000000000,
                    // just before the change.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 624352356000000000)
                {
                    // Starts at UTC 624352032000000000 plus 9 hours. Local ticks from
                    // 624352320000000000 up to here are skipped on the clock and fall to the -8h
                    // branch below. For example, 624352330000000000 gives UTC 624352042000000000,
                    // which UtcToLocal turns into 624352366000000000, an hour after the input.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 623169504000000000)
                {
                    // Plain -8h span between the gap above and the repeated hour below.
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 623169468000000000)
                {
                    // Repeated hour [623169468000000000, 623169504000000000) of the change at UTC
                    // 623169180000000000; like every other repeated hour here, it is resolved with
                    // -9h.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 623011428000000000)
                {
                    // The rest of that +9h period, beginning just after its skipped hour, which
                    // falls to the -8h branch below.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 622854144000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 622854108000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 622696068000000000)
                {
                    // 622696068000000000 is UTC 622695744000000000 plus 9 hours, the local start
                    // of this +9h period.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 618751872000000000)
                {
                    // Start of the long +8h period, at UTC 618751548000000000 plus 8 hours; it has
                    // no pair to check until 622696068000000000.
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 618751836000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 618646500000000000)
                {
                    // Local ticks from 618646464000000000 up to this bound are skipped on the
                    // clock and fall through to the -8h branch below.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 618436512000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 618331140000000000)
                {
                    // Ticks in [618436476000000000, 618436512000000000), the repeated hour of the
                    // change at UTC 618436188000000000, have no branch of their own. They land
                    // here, and this branch already gives the DST reading of -9h.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 618120288000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 618120252000000000)
                {
                    // Another explicit repeated-hour branch; it returns the same -9h as the branch
                    // below, so it only marks the boundary.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 617962212000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 617804928000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 617804892000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 617646852000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 617489568000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 617489532000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 617331492000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 617174208000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 617174172000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 617016132000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 616857984000000000)
                {
                    // 616857984000000000 is UTC 616857660000000000 plus 9 hours, the first local
                    // tick read only as +8h after that fall-back.
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 616857948000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 616699908000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 616569408000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 616569372000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 616384548000000000)
                {
                    // 616384548000000000 is UTC 616384224000000000 plus 9 hours, the local start
                    // of a +9h period; the hour below it is skipped on the clock.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 616254048000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 616254012000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 616069188000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 615938688000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 615938652000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 615727044000000000)
                {
                    // Each -9h branch ends at the lower bound of the -8h branch above it, so local
                    // ticks at and above 615595644000000000 never reach this branch.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 615595680000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 615595644000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 615463524000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 615280320000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 615148164000000000)
                {
                    // Here the repeated hour [615280284000000000, 615280320000000000) has no
                    // separate branch. Those ticks fall into this -9h span, which gives the same
                    // result.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 614964960000000000)
                {
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 614964924000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 614832804000000000)
                {
                    // 614832804000000000 is UTC 614832480000000000 plus 9 hours.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 614649600000000000)
                {
                    // 614649600000000000 is UTC 614649276000000000 plus 9 hours, the first local
                    // tick read only as +8h after that fall-back.
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 614649564000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 614517444000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 614360160000000000)
                {
                    // 614360160000000000 is UTC 614359836000000000 plus 9 hours, the end of the
                    // repeated hour that begins at the outer split point.
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else
                {
                    // Handles only [614360124000000000, 614360160000000000), routed here by the
                    // outer split. That is the repeated hour of the change at UTC
                    // 614359836000000000, so it takes -9h.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
            }
            else
            {
                // Lower half: from 614187396000000000 (UTC 614187072000000000 plus 9 hours) up to
                // the split point, subtract 9 hours.
                if (localTicks >= 614187396000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 614018016000000000)
                {
                    // 614018016000000000 is UTC 614017692000000000 plus 9 hours; below it lies a
                    // repeated hour.
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 614017980000000000)
                {
                    // Repeated hour [614017980000000000, 614018016000000000), resolved with -9h
                    // like the others.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 613897956000000000)
                {
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 613782144000000000)
                {
                    // From 613782144000000000, which is UTC 613781856000000000 plus 8 hours. Both
                    // sides of that boundary use 8 hours, so no overlap or gap appears here.
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 613694052000000000)
                {
                    // Plain -8h span that starts at UTC 613693728000000000 plus 9 hours.
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 613694016000000000)
                {
                    // Repeated hour [613694016000000000, 613694052000000000) of the change at UTC
                    // 613693728000000000, resolved with -9h.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 611178084000000000)
                {
                    // From 611178084000000000 (UTC 611177760000000000 plus 9 hours) subtract 9
                    // hours; the hour below it is skipped on the clock and falls to -8h.
                    return new DateTime(localTicks - 324000000000, DateTimeKind.Utc);
                }
                else if (localTicks >= 598003772400000000)
                {
                    // The earliest change moves from 8h06m to 8h, so local ticks in
                    // [598003772400000000, 598003776000000000) occur twice. That 6-minute span is
                    // resolved here with the later 8-hour offset, not the earlier one.
                    return new DateTime(localTicks - 288000000000, DateTimeKind.Utc);
                }
                else
                {
                    // DateTime rejects negative ticks, so Math.Max clamps the result at 0. Any
                    // local value below 291600000000 ticks returns tick 0 instead of throwing; for
                    // example, 100000000000 becomes 0.
                    return new DateTime(Math.Max(localTicks - 291600000000, 0L), DateTimeKind.Utc);
                }
            }
        }

        /// <summary>
        /// Returns the next Daylight Saving Time (DST) change. For an input date in the past, the first known change is returned.
        /// </summary>
        /// <param name="current">The current time.</param>
        /// <returns>
        /// The next time (in UTC) that a DST change occurs.
        /// </returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Local, is read as Asia/Taipei civil time and
            // converted by LocalToUtc. Repeated hours therefore resolve to the earlier instant.
            // The cast is needed because LocalToUtc is an explicit interface implementation and
            // cannot be called on the class directly.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // From here on the value is a UTC tick count; a Utc input is used unchanged.
            Int64 currentTicks = current.Ticks;

            // This split point differs from UtcToLocal's, but each chain still returns the
            // smallest listed change strictly greater than the input. A tick exactly equal to a
            // change returns the change after it.
            if (currentTicks >= 614832480000000000)
            {
                if (currentTicks >= 624431484000000000)
                {
                    // At or after the last listed change this returns the fixed tick
                    // 642814848000000000 for any input, even a later one. It is the same instant
                    // as the last UTC threshold entry, 6216796800, under the fixed shift that also
                    // links 598003484400000000 to 1735660440.
                    return new DateTime(642814848000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 624352032000000000)
                {
                    // Example: a current tick of exactly 624352032000000000 lands here and yields
                    // 624431484000000000.
                    return new DateTime(624431484000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 623169180000000000)
                {
                    return new DateTime(624352032000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 623011104000000000)
                {
                    return new DateTime(623169180000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 622853820000000000)
                {
                    return new DateTime(623011104000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 622695744000000000)
                {
                    return new DateTime(622853820000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 618751548000000000)
                {
                    // Every tick in the long +8h span reports the start of the next +9h period,
                    // 622695744000000000.
                    return new DateTime(622695744000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 618646176000000000)
                {
                    return new DateTime(618751548000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 618436188000000000)
                {
                    return new DateTime(618646176000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 618330816000000000)
                {
                    return new DateTime(618436188000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 618119964000000000)
                {
                    return new DateTime(618330816000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 617961888000000000)
                {
                    return new DateTime(618119964000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 617804604000000000)
                {
                    return new DateTime(617961888000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 617646528000000000)
                {
                    return new DateTime(617804604000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 617489244000000000)
                {
                    return new DateTime(617646528000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 617331168000000000)
                {
                    return new DateTime(617489244000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 617173884000000000)
                {
                    return new DateTime(617331168000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 617015808000000000)
                {
                    return new DateTime(617173884000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 616857660000000000)
                {
                    return new DateTime(617015808000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 616699584000000000)
                {
                    return new DateTime(616857660000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 616569084000000000)
                {
                    return new DateTime(616699584000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 616384224000000000)
                {
                    return new DateTime(616569084000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 616253724000000000)
                {
                    return new DateTime(616384224000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 616068864000000000)
                {
                    return new DateTime(616253724000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 615938364000000000)
                {
                    return new DateTime(616068864000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 615726720000000000)
                {
                    return new DateTime(615938364000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 615595356000000000)
                {
                    return new DateTime(615726720000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 615463200000000000)
                {
                    return new DateTime(615595356000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 615279996000000000)
                {
                    return new DateTime(615463200000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 615147840000000000)
                {
                    return new DateTime(615279996000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 614964636000000000)
                {
                    return new DateTime(615147840000000000, DateTimeKind.Utc);
                }
                else
                {
                    // Covers [614832480000000000, 614964636000000000) and returns the next change
                    // at its upper bound.
                    return new DateTime(614964636000000000, DateTimeKind.Utc);
                }
            }
            else
            {
                // Lower chain for ticks below 614832480000000000, checked from the latest change
                // down.
                if (currentTicks >= 614649276000000000)
                {
                    // Between the UtcToLocal split point and this chain's split point the next
                    // change is 614832480000000000.
                    return new DateTime(614832480000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 614517120000000000)
                {
                    return new DateTime(614649276000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 614359836000000000)
                {
                    return new DateTime(614517120000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 614187072000000000)
                {
                    return new DateTime(614359836000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 614017692000000000)
                {
                    return new DateTime(614187072000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 613897632000000000)
                {
                    return new DateTime(614017692000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 613693728000000000)
                {
                    // The UtcToLocal boundary at 613781856000000000 is not returned, because both
                    // sides use +8h. Ticks from 613693728000000000 up to 613897632000000000 all
                    // report 613897632000000000.
                    return new DateTime(613897632000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 611177760000000000)
                {
                    return new DateTime(613693728000000000, DateTimeKind.Utc);
                }
                else if (currentTicks >= 598003484400000000)
                {
                    return new DateTime(611177760000000000, DateTimeKind.Utc);
                }
                else
                {
                    // Inputs before the earliest change, including DateTime.MinValue, return that
                    // first change, as the summary states.
                    return new DateTime(598003484400000000, DateTimeKind.Utc);
                }
            }
        }

        #region ITimeZoneThresholdInfoProvider implementation

        /// <summary>
        /// Gets the UTC thresholds for the time zone in a read only list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Double-checked lazy initialization. The test outside the lock skips locking once the
            // list exists; the test inside the lock stops two threads that both saw null from each
            // building the list. After the first call, every caller gets the same instance.
            if (this._utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (this._utcThresholds == null)
                    {
                        // The builder is static and returns a new collection on each run, so this
                        // assignment alone ties the cached list to this converter.
                        this._utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // Returns the cached read-only list; callers cannot add or remove entries through it.
            return this._utcThresholds;
        }

        /// <summary>
        /// Initializes the UTC thresholds for the time zone.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Entries are added in ascending threshold order, 43 in all, each with one offset.
            // They line up with UtcToLocal when each entry's offset is read as the one in force
            // before its threshold. The LMT entry (29160 seconds) covers times before 1735660440,
            // just as UtcToLocal's 8h06m fallback covers ticks before its first threshold.
            List<ITimeZoneThreshold> utcThresholds = new List<ITimeZoneThreshold>();
            // Each entry gets a new list, so no two thresholds share an offset list that a later
            // Add could change.
            List<ITimeZoneOffset> dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(29160, "LMT"));
            // Threshold values are in seconds, and their differences equal UtcToLocal's tick
            // differences divided by 10,000,000. For example, 3053088000 - 1735660440 = 1317427560
            // seconds, the same span as 611177760000000000 - 598003484400000000 ticks.
            ITimeZoneThreshold timeZoneThreshold = new TimeZoneThreshold(1735660440, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            // JWST-8 (28800 seconds, 8 hours) is the offset UtcToLocal uses between its first two
            // thresholds.
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "JWST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3053088000, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            // JST-9 (32400 seconds) matches UtcToLocal's +9h range that ends at
            // 613693728000000000.
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "JST-9"));
            timeZoneThreshold = new TimeZoneThreshold(3304684800, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            // Two consecutive CST-8 entries follow: the boundary at 3313497600 keeps the same
            // offset, mirroring the +8h/+8h pair in UtcToLocal.
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3313497600, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3325075200, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            // From here on, CDT-9 and CST-8 entries alternate, one pair for each pair of changes
            // in UtcToLocal. A CDT-9 entry's threshold is the UTC second at which the offset falls
            // back to 8 hours.
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3337081200, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3354019200, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3371295600, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3387024000, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3400239600, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3418560000, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3431775600, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3450096000, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3463311600, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3481632000, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3494847600, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3507984000, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3529148400, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3542198400, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3560684400, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3573734400, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3592220400, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3605270400, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3621078000, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3636892800, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3652700400, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3668428800, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3684236400, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3699964800, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3715772400, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3731500800, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3747308400, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3768393600, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3778930800, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3799929600, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3810466800, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            // The jump from 3810466800 to 4204886400 matches the long +8h range in UtcToLocal,
            // which has no threshold inside it.
            timeZoneThreshold = new TimeZoneThreshold(4204886400, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(4220694000, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(4236422400, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(4252230000, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            // The last CST-8/CDT-9 alternation, matching the two most recent change ticks in
            // GetNextDSTChange.
            timeZoneThreshold = new TimeZoneThreshold(4370515200, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(4378460400, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            // Final entry: CST-8 up to 6216796800, the instant GetNextDSTChange returns after its
            // last change. No entry follows it.
            timeZoneThreshold = new TimeZoneThreshold(6216796800, dayLightSavingsList);
            utcThresholds.Add(timeZoneThreshold);
            // Wrapping the list in a ReadOnlyCollection keeps callers from changing it through the
            // interface; the inner list is not stored anywhere else.
            return new ReadOnlyCollection<ITimeZoneThreshold>(utcThresholds);
        }

        /// <summary>
        /// Lock object for initializing the thresholds for LocalInfo.
        /// </summary>
        private readonly object _lockLocalObj = new object();

        /// <summary>
        /// Local thresholds of the time zone.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;

        /// <summary>
        /// Gets the local thresholds for the time zone in a read only list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Same double-checked pattern as the UTC list, but with its own lock, so building one
            // list never waits on the other.
            if (this._localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (this._localThresholds == null)
                    {
                        // Runs at most once per converter instance unless the field is reset; it
                        // does not depend on the UTC list having been built.
                        this._localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            // Returns the cached local list, the same instance on every call after the first.
            return this._localThresholds;
        }

        /// <summary>
        /// Initializes the local thresholds for the time zone.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Each local threshold is a UTC threshold plus the offset of the period that follows
            // it: 1735660440 + 28800 = 1735689240, and 3053088000 + 32400 = 3053120400. An extra
            // entry is inserted wherever the clock goes back.
            List<ITimeZoneThreshold> localThresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(29160, "LMT"));
            // The LMT period ends locally at the first second read under the next, 8-hour offset,
            // not under its own 29160 seconds.
            ITimeZoneThreshold timeZoneThreshold = new TimeZoneThreshold(1735689240, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "JWST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3053120400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "JST-9"));
            // 3304713600 is 3304684800 + 28800: local seconds read only as JST-9 end where the
            // later CST-8 reading begins.
            timeZoneThreshold = new TimeZoneThreshold(3304713600, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            // Two offsets in one entry: local seconds in [3304713600, 3304717200) occurred under
            // both JST-9 and CST-8. The 9-hour offset is listed first, the same reading LocalToUtc
            // prefers for a repeated hour.
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "JST-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3304717200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            // The consecutive CST-8 boundary adds no extra entry, because the offset does not
            // change across it.
            timeZoneThreshold = new TimeZoneThreshold(3313526400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            // When the clock goes forward from CST-8 to CDT-9 there is no extra entry. 3325075200
            // + 32400 = 3325107600 ends the CST-8 period, so the skipped hour from 3325104000
            // stays under CST-8, as in LocalToUtc's -8h branch.
            timeZoneThreshold = new TimeZoneThreshold(3325107600, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3337110000, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            // Every CDT-9 entry is followed by a two-offset entry 3600 seconds later that covers
            // the hour repeated by the fall-back.
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            // 3337113600 is 3337081200 + 32400, the end of the repeated hour that began at
            // 3337081200 + 28800.
            timeZoneThreshold = new TimeZoneThreshold(3337113600, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3354051600, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3371324400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3371328000, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3387056400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3400268400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3400272000, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3418592400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3431804400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3431808000, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3450128400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3463340400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3463344000, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3481664400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3494876400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3494880000, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3508016400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3529177200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3529180800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3542230800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3560713200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3560716800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3573766800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3592249200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3592252800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3605302800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3621106800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3621110400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3636925200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3652729200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3652732800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3668461200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3684265200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3684268800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3699997200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3715801200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3715804800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3731533200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3747337200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3747340800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3768426000, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3778959600, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3778963200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3799962000, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(3810495600, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(3810499200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            // 4204918800 is 4204886400 + 32400, ending the long CST-8 period that matches
            // UtcToLocal's +8h range without thresholds.
            timeZoneThreshold = new TimeZoneThreshold(4204918800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(4220722800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(4220726400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(4236454800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(4252258800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(4252262400, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            timeZoneThreshold = new TimeZoneThreshold(4370547600, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            timeZoneThreshold = new TimeZoneThreshold(4378489200, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(32400, "CDT-9"));
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            // The last repeated hour, between 4378460400 + 28800 and 4378460400 + 32400.
            timeZoneThreshold = new TimeZoneThreshold(4378492800, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            dayLightSavingsList = new List<ITimeZoneOffset>();
            dayLightSavingsList.Add(new TimeZoneOffset(28800, "CST-8"));
            // Last entry: 6216796800 + 28800. No later offset is listed, so the shift uses CST-8
            // itself.
            timeZoneThreshold = new TimeZoneThreshold(6216825600, dayLightSavingsList);
            localThresholds.Add(timeZoneThreshold);
            // Returned as a ReadOnlyCollection like the UTC list, so the cached local thresholds
            // cannot be changed through the interface.
            return new ReadOnlyCollection<ITimeZoneThreshold>(localThresholds);
        }

        #endregion

        #region ITimeZoneThresholdInfoProvider implementation

        /// <summary>
        /// Lock object for initializing the TimeZoneThresholdInfo.
        /// </summary>        
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Private variable that holds the TimeZoneThresholdInfo.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj = null;

        /// <summary>
        /// Gets the thresholds info for the time zone.        
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Builds the info object lazily, once, with a third lock that is separate from the
                // threshold caches; every later read returns the same instance.
                if (this._infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (this._infoObj == null)
                        {
                            // Passes this converter in, so the info object is tied to this
                            // converter's data.
                            this._infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                // Returns the cached object; once set, the field is never replaced by this class.
                return this._infoObj;
            }
        }

        #endregion

        #endregion
    }

    #endregion
}
