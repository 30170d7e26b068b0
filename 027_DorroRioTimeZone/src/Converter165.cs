/*
 * Converts between UTC and one zone's local wall-clock time using hard-coded DateTime tick
 * boundaries, and also exposes that zone's offset history as threshold lists that are built on
 * first use. UtcToLocal and LocalToUtc each walk nested if chains over ascending tick constants
 * and then add or subtract one fixed shift, with no table lookup at run time. GetNextDSTChange
 * brings any non-UTC input onto the UTC line through LocalToUtc, then scans its own list of points
 * where the shift changes. GetUtcThresholds, GetLocalThresholds and ThresholdInfo each build their
 * result once per instance under a separate lock and hand back the cached object afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Every interface member is implemented explicitly, so callers reach these methods only
    /// through an ITimeConverter or ITimeZoneThresholdInfoProvider reference, never through a
    /// Converter165 variable. The conversion methods keep no state. The only fields that ever
    /// change are the three cache fields, and each of them goes from null to a built object at most
    /// once per instance, so one instance can serve many callers without further setup.
    /// </summary>
    internal sealed class Converter165 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Guards the one-time build of _utcThresholds. It is separate from the other two locks, so
        /// a thread building the local list or the info object never waits on a thread building the
        /// UTC list, and the reverse.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        /// <summary>
        /// Guards the one-time build of _localThresholds in GetLocalThresholds. It is held only
        /// while that list is checked and built, never while it is read.
        /// </summary>
        private readonly object _lockLocalObj = new object();

        /// <summary>
        /// Guards the one-time creation of _infoObj in the ThresholdInfo getter. No other code
        /// takes this lock.
        /// </summary>
        private readonly object _lockInfoObj = new object();


        /// <summary>
        /// Stays null until the first GetUtcThresholds call, then holds the read-only wrapper from
        /// InitializeUtcThresholds for the rest of the instance's life. Nothing resets it, so a
        /// different table needs a new Converter165. Because this is an instance field and the
        /// builder is static, each instance builds and keeps its own copy.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Stays null until the first GetLocalThresholds call and is never cleared afterwards. It
        /// has the same per-instance caching as _utcThresholds, but it is filled from the
        /// local-side builder.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Stays null until ThresholdInfo is first read. After that, every reader of this instance
        /// gets the same TimeZoneThresholdInfo object.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;


        /// <summary>
        /// Returns the same constant string on every call. No member of this class reads it, and
        /// the conversion code depends only on the tick constants below.
        /// </summary>
        public string TimeZoneId
        {
            get { return "165"; }
        }

        /// <summary>
        /// Returns a constant zone name. Like TimeZoneId, it has no effect on conversions, so
        /// editing the tables never requires a change here and the reverse.
        /// </summary>
        public string TimeZoneName
        {
            get { return "Europe/Riga"; }
        }


        #region ITimeConverter

        /// <summary>
        /// Maps an instant to local wall-clock time by adding the single tick shift of the segment
        /// that the input falls in. Only utc.Ticks is read. The Kind of the argument is ignored, so
        /// a Local or Unspecified value is treated as if it were UTC. The result always has Kind
        /// Unspecified. Every test is a strict less-than, so an input that lands exactly on a
        /// boundary already gets the shift of the segment that starts there.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // A tick is 100 nanoseconds, so each shift below is a number of seconds times
            // 10,000,000. 57940000000 is 5794 s, 93940000000 is 9394 s, 36000000000 is 3600 s,
            // 72000000000 is 7200 s, 108000000000 is 10800 s and 144000000000 is 14400 s. These
            // are the same seconds values passed to TimeZoneOffset in the threshold builders.
            var tl = utc.Ticks;
            // The chain has two levels. Each outer test rejects a whole block of boundaries in one
            // comparison, and only the inner tests of the matching block run. Inside a block the
            // tests must stay in ascending order, because each return covers every tick from the
            // previous boundary up to its own. If a test were moved earlier, it would capture
            // inputs that belong to a later segment.
            if (tl < 612910404000000000L)
            {
                // Everything before the first boundary, down to tick 0, gets the 5794 s shift.
                // Example: tl = 592954502000000000 is below this constant, so the result is
                // 592954502000000000 + 57940000000 = 592954559940000000. Adding a shift to small
                // tick values cannot go below zero, so this method needs no clamp at the low end.
                if (tl < 592954502060000000L)
                    return new DateTime(tl + 57940000000L, DateTimeKind.Unspecified);
                // The boundary at 592954502060000000 has the 5794 s shift on both sides, so the
                // output runs on without a jump there. GetNextDSTChange does not list it as a
                // change.
                if (tl < 605035886060000000L)
                    return new DateTime(tl + 57940000000L, DateTimeKind.Unspecified);
                // Between 605035886060000000 and 605168942060000000 the shift is 9394 s. That is
                // exactly one hour more than the 5794 s segments on either side: 93940000000 -
                // 57940000000 = 36000000000 ticks.
                if (tl < 605168942060000000L)
                    return new DateTime(tl + 93940000000L, DateTimeKind.Unspecified);
                if (tl < 605339150060000000L)
                    return new DateTime(tl + 57940000000L, DateTimeKind.Unspecified);
                if (tl < 605383214060000000L)
                    return new DateTime(tl + 93940000000L, DateTimeKind.Unspecified);
                if (tl < 607582886060000000L)
                    return new DateTime(tl + 57940000000L, DateTimeKind.Unspecified);
                // From this segment onward every shift is a whole number of hours. The 5794 s and
                // 9394 s shifts occur only before 607582886060000000.
                if (tl < 612075672000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 612360756000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 612783396000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                // Reached for 612783396000000000 <= tl < 612910404000000000, where the shift is
                // 3600 s, the smallest in the table. The next block starts at the outer bound
                // 612910404000000000 and returns to 7200 s.
                return new DateTime(tl + 36000000000L, DateTimeKind.Unspecified);
            }
            // Second block, covering tl from 612910404000000000 up to, but not including,
            // 625693968000000000. Its last return has no test and covers the segment that ends at
            // this outer bound.
            if (tl < 625693968000000000L)
            {
                if (tl < 613073700000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 613230948000000000L)
                    return new DateTime(tl + 36000000000L, DateTimeKind.Unspecified);
                if (tl < 613388196000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 613397628000000000L)
                    return new DateTime(tl + 36000000000L, DateTimeKind.Unspecified);
                // At 613397628000000000 the shift rises from 3600 s straight to 10800 s, a
                // two-hour step. The segment that follows is unusually long, running up to
                // 624905172000000000 with no change in between.
                if (tl < 624905172000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                // From here the 10800 s and 14400 s shifts alternate one hour apart, so each
                // boundary either adds or removes one hour of wall-clock time.
                if (tl < 625063248000000000L)
                    return new DateTime(tl + 144000000000L, DateTimeKind.Unspecified);
                if (tl < 625220532000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 625378608000000000L)
                    return new DateTime(tl + 144000000000L, DateTimeKind.Unspecified);
                if (tl < 625535892000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                return new DateTime(tl + 144000000000L, DateTimeKind.Unspecified);
            }
            // Third block, 625693968000000000 <= tl < 627267420000000000. It keeps the 10800 s /
            // 14400 s alternation and ends on a 14400 s segment, which is returned by the final
            // line without a test.
            if (tl < 627267420000000000L)
            {
                if (tl < 625852116000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 626009436000000000L)
                    return new DateTime(tl + 144000000000L, DateTimeKind.Unspecified);
                if (tl < 626166684000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 626323932000000000L)
                    return new DateTime(tl + 144000000000L, DateTimeKind.Unspecified);
                if (tl < 626481180000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 626638428000000000L)
                    return new DateTime(tl + 144000000000L, DateTimeKind.Unspecified);
                if (tl < 626795676000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 626952924000000000L)
                    return new DateTime(tl + 144000000000L, DateTimeKind.Unspecified);
                if (tl < 627110172000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                return new DateTime(tl + 144000000000L, DateTimeKind.Unspecified);
            }
            // Fourth block, 627267420000000000 <= tl < 628845984000000000. Its first two segments
            // both use 10800 s, and after that the shift alternates between 7200 s and 10800 s.
            if (tl < 628845984000000000L)
            {
                if (tl < 627424668000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                // The boundary at 627424668000000000 keeps 10800 s on both sides, so nothing jumps
                // there. LocalToUtc still splits at the matching local point with the same
                // subtraction on each side, and GetNextDSTChange skips this boundary.
                if (tl < 627581952000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                // Here the shift drops from 10800 s to 7200 s. The rest of the table repeats this
                // two-shift pattern: 7200 s in one part of each cycle and 10800 s in the other.
                if (tl < 627739200000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 627902496000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 628059744000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 628216992000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 628374240000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 628531488000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 628688736000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
            }
            // Fifth block, 628845984000000000 <= tl < 630267300000000000. It contains another
            // boundary that changes nothing: 629893944000000000 has 7200 s on both sides.
            if (tl < 630267300000000000L)
            {
                if (tl < 629003232000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 629160480000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 629317728000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 629474976000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 629638272000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 629795520000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 629893944000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                // This test and the one before it both return the 7200 s shift, so inputs on
                // either side of 629893944000000000 convert the same way.
                if (tl < 629952804000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 630134244000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                // Covers 630134244000000000 <= tl < 630267300000000000 with 7200 s. The 10800 s
                // segment that follows belongs to the next block.
                return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
            }
            // Sixth block, 630267300000000000 <= tl < 631845828000000000. Three consecutive tests,
            // ending at 630873720000000000, 631139832000000000 and 631210788000000000, all add
            // 7200 s. So the 7200 s shift runs unbroken from 630769284000000000 to
            // 631210788000000000, even though two boundaries lie inside that span.
            if (tl < 631845828000000000L)
            {
                if (tl < 630448740000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 630581796000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 630769284000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 630873720000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 631139832000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 631210788000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                // After that long 7200 s stretch the plain alternation resumes, with each 10800 s
                // segment followed by a 7200 s one.
                if (tl < 631398276000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 631531332000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 631712772000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
            }
            // Seventh block, 631845828000000000 <= tl < 633424356000000000. Example spans:
            // 632027268000000000 - 631845828000000000 = 181440000000000 ticks (210 days) of 10800
            // s, then 632160324000000000 - 632027268000000000 = 133056000000000 ticks (154 days)
            // of 7200 s. The spans are not all equal, so no boundary can be derived from the one
            // before it by a fixed step.
            if (tl < 633424356000000000L)
            {
                if (tl < 632027268000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 632160324000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 632347812000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 632474820000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 632662308000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 632789316000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 632976804000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 633103812000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 633291300000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
            }
            // Eighth block, 633424356000000000 <= tl < 635002884000000000. Like the other outer
            // bounds, 635002884000000000 is also a point where the shift changes. Moving a
            // boundary that doubles as an outer bound therefore means editing the outer test and
            // the inner test together.
            if (tl < 635002884000000000L)
            {
                if (tl < 633605796000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 633738852000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 633920292000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 634053348000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 634240836000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 634367844000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 634555332000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 634682340000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 634869828000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
            }
            // Ninth block, 635002884000000000 <= tl < 636575364000000000. Example: tl =
            // 635184324000000000 fails the first inner test, because it is not strictly less, and
            // gets 7200 s from the second, since the 10800 s segment ends exactly at that tick.
            if (tl < 636575364000000000L)
            {
                if (tl < 635184324000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 635317380000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 635498820000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 635631876000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 635813316000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 635946372000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 636133860000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 636260868000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 636448356000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
            }
            // Tenth block, 636575364000000000 <= tl < 638153892000000000. Inside it, each test
            // that adds 10800 s is followed by one that adds 7200 s.
            if (tl < 638153892000000000L)
            {
                if (tl < 636762852000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 636895908000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 637077348000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 637210404000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 637391844000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 637524900000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 637712388000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 637839396000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 638026884000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
            }
            // Eleventh block, 638153892000000000 <= tl < 639732420000000000. Nothing derives these
            // chains from one another at run time. A boundary moved here must also move in
            // LocalToUtc, shifted by the offsets on either side, and in GetNextDSTChange.
            if (tl < 639732420000000000L)
            {
                if (tl < 638341380000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 638474436000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 638655876000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 638788932000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 638970372000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 639103428000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 639284868000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 639417924000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 639605412000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
            }
            // Twelfth block, 639732420000000000 <= tl < 641310948000000000. Example: tl =
            // 640000000000000000 passes 639919908000000000, stops at the test for
            // 640046916000000000, and becomes 640000000000000000 + 72000000000 =
            // 640000072000000000.
            if (tl < 641310948000000000L)
            {
                if (tl < 639919908000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 640046916000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 640234404000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 640367460000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 640548900000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 640681956000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 640863396000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                if (tl < 640996452000000000L)
                    return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
                if (tl < 641183940000000000L)
                    return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
                return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
            }
            // Inputs at or after 641310948000000000 skip every block and reach these flat tests.
            // They follow the same two-shift alternation, just without an outer bound around them.
            if (tl < 641498436000000000L)
                return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
            if (tl < 641625444000000000L)
                return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
            if (tl < 641812932000000000L)
                return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
            if (tl < 641939940000000000L)
                return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
            if (tl < 642127428000000000L)
                return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
            if (tl < 642260484000000000L)
                return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
            if (tl < 642441924000000000L)
                return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
            if (tl < 642574980000000000L)
                return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
            if (tl < 642756420000000000L)
                return new DateTime(tl + 108000000000L, DateTimeKind.Unspecified);
            // Every tick at or past 642756420000000000 gets 7200 s, because the table has no later
            // boundary. Later instants are converted with this shift however far beyond the last
            // boundary they lie.
            return new DateTime(tl + 72000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Maps a local wall-clock value back to an instant by subtracting the shift of the segment
        /// it falls in, and marks the result with Kind Utc. Only local.Ticks is read. Its bounds
        /// are UtcToLocal's boundaries moved onto the local time line. Where local time jumps
        /// forward, one bound sits at the top of the skipped span. Where local time repeats, the
        /// repeated span is covered by a subtraction of the larger shift, often written as two
        /// tests with the same return.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // tu is in local ticks. Every constant in this method lies on the local line, so each
            // one differs from its UtcToLocal counterpart by one of the shifts involved.
            var tu = local.Ticks;
            // Top-level split. The first branch handles everything before 633291372000000000
            // through nested blocks, and the rest falls to the second-level blocks below. The
            // deepest return lies under three levels of tests.
            if (tu < 633291372000000000L)
            {
                // Covers local times before 612360828000000000. This range holds every 5794 s and
                // 9394 s segment, as well as the first whole-hour shifts.
                if (tu < 612360828000000000L)
                {
                    if (tu < 592954560000000000L)
                        return new DateTime(Math.Max(tu - 57940000000L, 0L), DateTimeKind.Utc);
                    // The forward jump at UTC 605035886060000000 skips local times from
                    // 605035944000000000 (UTC boundary + 5794 s) to 605035980000000000 (UTC
                    // boundary + 9394 s). This bound sits at the top of that gap, so values inside
                    // the gap still get the old shift. For example, tu = 605035950000000000 gives
                    // 605035892060000000, which lies after the UTC boundary, and UtcToLocal maps
                    // that to 605035986000000000 rather than back to tu.
                    if (tu < 605035980000000000L)
                        return new DateTime(tu - 57940000000L, DateTimeKind.Utc);
                    // After the backward jump at UTC 605168942060000000, local times from
                    // 605169000000000000 up to 605169036000000000 occur twice: once with 9394 s
                    // and once with 5794 s. This test covers everything below that repeated
                    // stretch.
                    if (tu < 605169000000000000L)
                        return new DateTime(tu - 93940000000L, DateTimeKind.Utc);
                    // This test covers the repeated stretch itself. It returns the same 9394 s
                    // subtraction, so a repeated local time resolves to the earlier of its two
                    // instants. Example: tu = 605169018000000000 gives 605168924060000000, which
                    // is before the UTC boundary. Subtracting 57940000000 here instead would
                    // select the later instant.
                    if (tu < 605169036000000000L)
                        return new DateTime(tu - 93940000000L, DateTimeKind.Utc);
                    // After the repeated stretch, the plain 5794 s segment runs up to the top of
                    // the next forward gap, at 605339150060000000 + 93940000000 =
                    // 605339244000000000.
                    if (tu < 605339244000000000L)
                        return new DateTime(tu - 57940000000L, DateTimeKind.Utc);
                    if (tu < 605383272000000000L)
                        return new DateTime(tu - 93940000000L, DateTimeKind.Utc);
                    // Another repeat: the backward jump at UTC 605383214060000000 makes
                    // 605383272000000000 to 605383308000000000 occur twice. This pair of tests
                    // again resolves it with the larger 9394 s shift.
                    if (tu < 605383308000000000L)
                        return new DateTime(tu - 93940000000L, DateTimeKind.Utc);
                    // This is the top of the gap opened when the shift grows from 5794 s to 7200 s
                    // at UTC 607582886060000000: 607582886060000000 + 72000000000 =
                    // 607582958060000000.
                    if (tu < 607582958060000000L)
                        return new DateTime(tu - 57940000000L, DateTimeKind.Utc);
                    // This is the top of the gap from 7200 s to 10800 s at UTC 612075672000000000:
                    // 612075672000000000 + 108000000000 = 612075780000000000.
                    if (tu < 612075780000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    // Everything from 612075780000000000 up to the branch end at
                    // 612360828000000000 subtracts 10800 s. That branch end is where the next
                    // repeated stretch starts, and the next block handles it.
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                }
                // Block for 612360828000000000 <= tu < 613397736000000000, the period of 7200 s
                // and 3600 s shifts.
                if (tu < 613397736000000000L)
                {
                    // Repeated stretch after the drop from 10800 s to 7200 s at UTC
                    // 612360756000000000, running from 612360828000000000 (boundary + 7200 s) to
                    // 612360864000000000 (boundary + 10800 s). As with the earlier repeats, the
                    // earlier instant wins, here by subtracting 10800 s.
                    if (tu < 612360864000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 612783432000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 612783468000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    // This is the top of the gap where 3600 s becomes 7200 s at UTC
                    // 612910404000000000: 612910404000000000 + 72000000000 = 612910476000000000.
                    // Values of tu inside the gap keep the 3600 s shift.
                    if (tu < 612910476000000000L)
                        return new DateTime(tu - 36000000000L, DateTimeKind.Utc);
                    if (tu < 613073736000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 613073772000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 613231020000000000L)
                        return new DateTime(tu - 36000000000L, DateTimeKind.Utc);
                    if (tu < 613388232000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 613388268000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    // Covers 613388268000000000 <= tu < 613397736000000000 with 3600 s. The end
                    // value, 613397736000000000, equals UTC 613397628000000000 + 10800 s and is
                    // the top of a two-hour gap, so local times in the two hours below it are
                    // still read with 3600 s.
                    return new DateTime(tu - 36000000000L, DateTimeKind.Utc);
                }
                // Block for 613397736000000000 <= tu < 625852260000000000, the 10800 s / 14400 s
                // alternation. Each pair of equal returns, such as the tests at 625063356000000000
                // and 625063392000000000, brackets one repeated hour after a drop, here at UTC
                // 625063248000000000.
                if (tu < 625852260000000000L)
                {
                    if (tu < 624905316000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 625063356000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    if (tu < 625063392000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    // 625220676000000000 equals UTC 625220532000000000 + 14400 s, the top of a
                    // forward gap. A forward jump needs only one test, because the skipped hour is
                    // simply read with the shift in force before it.
                    if (tu < 625220676000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 625378716000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    if (tu < 625378752000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    if (tu < 625536036000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 625694076000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    if (tu < 625694112000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                }
                // Block for 625852260000000000 <= tu < 626953032000000000. It ends at
                // 626953032000000000, where a repeated stretch begins. That stretch's upper bound,
                // 626953068000000000, is the first test of the next block, so the two blocks
                // resolve it together, and both returns must stay equal if a block edge moves.
                if (tu < 626953032000000000L)
                {
                    if (tu < 626009544000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    if (tu < 626009580000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    if (tu < 626166828000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 626324040000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    if (tu < 626324076000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    if (tu < 626481324000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 626638536000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    if (tu < 626638572000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    if (tu < 626795820000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                }
                // Block for 626953032000000000 <= tu < 627902604000000000. It spans the change
                // from the 14400 s / 10800 s pattern to the 10800 s / 7200 s pattern.
                if (tu < 627902604000000000L)
                {
                    if (tu < 626953068000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    if (tu < 627110316000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 627267528000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    if (tu < 627267564000000000L)
                        return new DateTime(tu - 144000000000L, DateTimeKind.Utc);
                    // 627424776000000000 equals UTC 627424668000000000 + 10800 s and separates two
                    // segments that both subtract 10800 s. The shift is the same on both sides, so
                    // there is neither a gap nor a repeat there.
                    if (tu < 627424776000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 627582024000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    // The repeated stretch from 627582024000000000 to 627582060000000000, after
                    // UTC 627581952000000000 where 10800 s becomes 7200 s, is resolved with 10800
                    // s.
                    if (tu < 627582060000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    // This is the top of the gap at UTC 627739200000000000 + 10800 s =
                    // 627739308000000000.
                    if (tu < 627739308000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                }
                // Block for 627902604000000000 <= tu < 629003340000000000. From here to the end of
                // the method every gap and every repeated stretch is one hour wide, between 7200 s
                // and 10800 s.
                if (tu < 629003340000000000L)
                {
                    if (tu < 628059852000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 628217064000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 628217100000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 628374348000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 628531560000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 628531596000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 628688844000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 628846056000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 628846092000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                }
                // Block for 629003340000000000 <= tu < 629952912000000000. UtcToLocal's same-shift
                // boundary at 629893944000000000 has no counterpart here: the final return covers
                // 629795628000000000 <= tu < 629952912000000000 with one 7200 s subtraction.
                if (tu < 629952912000000000L)
                {
                    if (tu < 629160552000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 629160588000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 629317836000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 629475048000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 629475084000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 629638380000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 629795592000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 629795628000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                }
                // Block for 629952912000000000 <= tu < 631139904000000000. Its last return covers
                // 630769392000000000 up to 631139904000000000 with 7200 s, spanning UtcToLocal's
                // same-shift boundary at 630873720000000000.
                if (tu < 631139904000000000L)
                {
                    if (tu < 630134316000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 630134352000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 630267408000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 630448812000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 630448848000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 630581904000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 630769356000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 630769392000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                }
                // Block for 631139904000000000 <= tu < 632160432000000000. Its first test only
                // continues the 7200 s stretch past 631139904000000000, which is UTC
                // 631139832000000000 + 7200 s, where the shift does not change.
                if (tu < 632160432000000000L)
                {
                    if (tu < 631210896000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 631398348000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 631398384000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 631531440000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 631712844000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 631712880000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 631845936000000000L)
                        return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                    if (tu < 632027340000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    if (tu < 632027376000000000L)
                        return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                }
                // These are the remaining tests of the first half, 632160432000000000 <= tu <
                // 633291372000000000, sitting directly under the top-level branch with no block of
                // their own.
                if (tu < 632347884000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 632347920000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 632474928000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 632662380000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 632662416000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 632789424000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 632976876000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 632976912000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 633103920000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                // Covers 633103920000000000 <= tu < 633291372000000000 with 10800 s. The value
                // 633291372000000000 starts a repeated stretch, which the first test of the second
                // part continues.
                return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
            }
            // Second part, first block: 633291372000000000 <= tu < 634240944000000000. Example: tu
            // = 633291390000000000 is inside the repeated stretch and returns 633291390000000000 -
            // 108000000000 = 633291282000000000, before the UTC boundary 633291300000000000.
            if (tu < 634240944000000000L)
            {
                if (tu < 633291408000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 633424464000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 633605868000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 633605904000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 633738960000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 633920364000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 633920400000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 634053456000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
            }
            // Block for 634240944000000000 <= tu < 635317488000000000. Here each cycle of one
            // forward and one backward change takes three tests: one gap top, then the two bounds
            // of a repeated hour.
            if (tu < 635317488000000000L)
            {
                if (tu < 634367952000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 634555404000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 634555440000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 634682448000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 634869900000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 634869936000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 635002992000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 635184396000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 635184432000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
            }
            // Block for 635317488000000000 <= tu < 636448428000000000. At UTC 635317380000000000
            // the shift rises from 7200 s to 10800 s, so local 635317452000000000 to
            // 635317488000000000 never occurs. This block starts exactly at the top of that gap.
            if (tu < 636448428000000000L)
            {
                if (tu < 635498892000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 635498928000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 635631984000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 635813388000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 635813424000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 635946480000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 636133932000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 636133968000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 636260976000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
            }
            // Block for 636448428000000000 <= tu < 637391952000000000. It opens with the upper
            // bound of the repeated stretch that began at 636448428000000000 (UTC
            // 636448356000000000 + 7200 s), which the previous block's last return also reads with
            // 10800 s.
            if (tu < 637391952000000000L)
            {
                if (tu < 636448464000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 636575472000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 636762924000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 636762960000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 636896016000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 637077420000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 637077456000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 637210512000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
            }
            // Block for 637391952000000000 <= tu < 638474544000000000. A value equal to a bound
            // belongs to the segment above it. For example, tu = 637525008000000000 fails the
            // first test and, being below 637712460000000000, subtracts 10800 s.
            if (tu < 638474544000000000L)
            {
                if (tu < 637525008000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 637712460000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 637712496000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 637839504000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 638026956000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 638026992000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 638154000000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 638341452000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 638341488000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
            }
            // Block for 638474544000000000 <= tu < 639605484000000000. Round trip:
            // UtcToLocal(638500000000000000) adds 10800 s to give 638500108000000000, and here
            // that value passes the block test, stops at 638655948000000000, and subtracts 10800 s
            // back to 638500000000000000.
            if (tu < 639605484000000000L)
            {
                if (tu < 638655948000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 638655984000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 638789040000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 638970444000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 638970480000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 639103536000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 639284940000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 639284976000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 639418032000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
            }
            // Block for 639605484000000000 <= tu < 640549008000000000. The repeated stretch
            // 639605484000000000 to 639605520000000000 straddles the block edge: the previous
            // block's last return and this block's first test both subtract 10800 s.
            if (tu < 640549008000000000L)
            {
                if (tu < 639605520000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 639732528000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 639919980000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 639920016000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 640047024000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 640234476000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 640234512000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 640367568000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
            }
            // Block for 640549008000000000 <= tu < 641625552000000000. Example: tu =
            // 640549008000000000 is the first local value after the repeated stretch that starts
            // at 640548972000000000. It subtracts 7200 s to give 640548936000000000, which
            // UtcToLocal maps straight back to tu.
            if (tu < 641625552000000000L)
            {
                if (tu < 640682064000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 640863468000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 640863504000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 640996560000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 641184012000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 641184048000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 641311056000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 641498508000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 641498544000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
            }
            // Block for 641625552000000000 <= tu < 642756492000000000. It follows the same
            // three-tests-per-cycle layout as the blocks before it.
            if (tu < 642756492000000000L)
            {
                if (tu < 641813004000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 641813040000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 641940048000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 642127500000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 642127536000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 642260592000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                if (tu < 642441996000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 642442032000000000L)
                    return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
                if (tu < 642575088000000000L)
                    return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
                return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
            }
            // This is the last repeated stretch, 642756492000000000 to 642756528000000000, after
            // UTC 642756420000000000. It is resolved with 10800 s like the others.
            if (tu < 642756528000000000L)
                return new DateTime(tu - 108000000000L, DateTimeKind.Utc);
            // Every later local value subtracts 7200 s. This matches UtcToLocal's final return, so
            // conversions past the last boundary round-trip exactly.
            return new DateTime(tu - 72000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the first instant strictly after current at which UtcToLocal's shift changes,
        /// with Kind Utc. Boundaries where the shift stays the same (592954502060000000,
        /// 627424668000000000, 629893944000000000, 630873720000000000 and 631139832000000000) are
        /// left out. The outer tests group the boundaries into blocks in the same way as the
        /// converters, but their edges are placed independently.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Unspecified, is treated as local time and
            // converted first, so a repeated local time is read as its earlier instant. The cast
            // is needed because LocalToUtc is an explicit interface member and cannot be called on
            // this directly.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            // From here, ticks is on the UTC line, the same line as the constants below.
            var ticks = current.Ticks;
            // First outer block. Within each block the tests are strict, so an input equal to a
            // boundary moves on to the following boundary.
            if (ticks < 613073700000000000L)
            {
                // Example: current = 600000000000000000 UTC is below this test and gets
                // 605035886060000000, the first listed change. There is no lower limit, so every
                // earlier input, including tick 0, gets this same value.
                if (ticks < 605035886060000000L)
                    return new DateTime(605035886060000000L, DateTimeKind.Utc);
                if (ticks < 605168942060000000L)
                    return new DateTime(605168942060000000L, DateTimeKind.Utc);
                if (ticks < 605339150060000000L)
                    return new DateTime(605339150060000000L, DateTimeKind.Utc);
                if (ticks < 605383214060000000L)
                    return new DateTime(605383214060000000L, DateTimeKind.Utc);
                if (ticks < 607582886060000000L)
                    return new DateTime(607582886060000000L, DateTimeKind.Utc);
                if (ticks < 612075672000000000L)
                    return new DateTime(612075672000000000L, DateTimeKind.Utc);
                if (ticks < 612360756000000000L)
                    return new DateTime(612360756000000000L, DateTimeKind.Utc);
                if (ticks < 612783396000000000L)
                    return new DateTime(612783396000000000L, DateTimeKind.Utc);
                if (ticks < 612910404000000000L)
                    return new DateTime(612910404000000000L, DateTimeKind.Utc);
                // For ticks from 612910404000000000 up to 613073700000000000, the answer is this
                // block's outer bound itself.
                return new DateTime(613073700000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625852116000000000L)
            {
                if (ticks < 613230948000000000L)
                    return new DateTime(613230948000000000L, DateTimeKind.Utc);
                if (ticks < 613388196000000000L)
                    return new DateTime(613388196000000000L, DateTimeKind.Utc);
                if (ticks < 613397628000000000L)
                    return new DateTime(613397628000000000L, DateTimeKind.Utc);
                // 624905172000000000 follows 613397628000000000 directly, because UtcToLocal has
                // no change in between: that is its long 10800 s segment.
                if (ticks < 624905172000000000L)
                    return new DateTime(624905172000000000L, DateTimeKind.Utc);
                if (ticks < 625063248000000000L)
                    return new DateTime(625063248000000000L, DateTimeKind.Utc);
                if (ticks < 625220532000000000L)
                    return new DateTime(625220532000000000L, DateTimeKind.Utc);
                if (ticks < 625378608000000000L)
                    return new DateTime(625378608000000000L, DateTimeKind.Utc);
                if (ticks < 625535892000000000L)
                    return new DateTime(625535892000000000L, DateTimeKind.Utc);
                if (ticks < 625693968000000000L)
                    return new DateTime(625693968000000000L, DateTimeKind.Utc);
                return new DateTime(625852116000000000L, DateTimeKind.Utc);
            }
            // Fourth block, for 625852116000000000 <= ticks < 627581952000000000, mostly
            // boundaries one hour of shift apart.
            if (ticks < 627581952000000000L)
            {
                if (ticks < 626009436000000000L)
                    return new DateTime(626009436000000000L, DateTimeKind.Utc);
                if (ticks < 626166684000000000L)
                    return new DateTime(626166684000000000L, DateTimeKind.Utc);
                if (ticks < 626323932000000000L)
                    return new DateTime(626323932000000000L, DateTimeKind.Utc);
                if (ticks < 626481180000000000L)
                    return new DateTime(626481180000000000L, DateTimeKind.Utc);
                if (ticks < 626638428000000000L)
                    return new DateTime(626638428000000000L, DateTimeKind.Utc);
                if (ticks < 626795676000000000L)
                    return new DateTime(626795676000000000L, DateTimeKind.Utc);
                if (ticks < 626952924000000000L)
                    return new DateTime(626952924000000000L, DateTimeKind.Utc);
                if (ticks < 627110172000000000L)
                    return new DateTime(627110172000000000L, DateTimeKind.Utc);
                if (ticks < 627267420000000000L)
                    return new DateTime(627267420000000000L, DateTimeKind.Utc);
                // Reached for 627267420000000000 <= ticks < 627581952000000000. The answer skips
                // 627424668000000000, where UtcToLocal keeps 10800 s on both sides.
                return new DateTime(627581952000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629160480000000000L)
            {
                if (ticks < 627739200000000000L)
                    return new DateTime(627739200000000000L, DateTimeKind.Utc);
                if (ticks < 627902496000000000L)
                    return new DateTime(627902496000000000L, DateTimeKind.Utc);
                if (ticks < 628059744000000000L)
                    return new DateTime(628059744000000000L, DateTimeKind.Utc);
                if (ticks < 628216992000000000L)
                    return new DateTime(628216992000000000L, DateTimeKind.Utc);
                if (ticks < 628374240000000000L)
                    return new DateTime(628374240000000000L, DateTimeKind.Utc);
                if (ticks < 628531488000000000L)
                    return new DateTime(628531488000000000L, DateTimeKind.Utc);
                if (ticks < 628688736000000000L)
                    return new DateTime(628688736000000000L, DateTimeKind.Utc);
                if (ticks < 628845984000000000L)
                    return new DateTime(628845984000000000L, DateTimeKind.Utc);
                if (ticks < 629003232000000000L)
                    return new DateTime(629003232000000000L, DateTimeKind.Utc);
                return new DateTime(629160480000000000L, DateTimeKind.Utc);
            }
            // Block for 629160480000000000 <= ticks < 630769284000000000.
            if (ticks < 630769284000000000L)
            {
                if (ticks < 629317728000000000L)
                    return new DateTime(629317728000000000L, DateTimeKind.Utc);
                if (ticks < 629474976000000000L)
                    return new DateTime(629474976000000000L, DateTimeKind.Utc);
                if (ticks < 629638272000000000L)
                    return new DateTime(629638272000000000L, DateTimeKind.Utc);
                if (ticks < 629795520000000000L)
                    return new DateTime(629795520000000000L, DateTimeKind.Utc);
                // For ticks from 629795520000000000 up to 629952804000000000, this skips
                // 629893944000000000, which has 7200 s on both sides.
                if (ticks < 629952804000000000L)
                    return new DateTime(629952804000000000L, DateTimeKind.Utc);
                if (ticks < 630134244000000000L)
                    return new DateTime(630134244000000000L, DateTimeKind.Utc);
                if (ticks < 630267300000000000L)
                    return new DateTime(630267300000000000L, DateTimeKind.Utc);
                if (ticks < 630448740000000000L)
                    return new DateTime(630448740000000000L, DateTimeKind.Utc);
                if (ticks < 630581796000000000L)
                    return new DateTime(630581796000000000L, DateTimeKind.Utc);
                return new DateTime(630769284000000000L, DateTimeKind.Utc);
            }
            if (ticks < 632662308000000000L)
            {
                // For ticks from 630769284000000000 up to 631210788000000000, this skips
                // 630873720000000000 and 631139832000000000, both inside the unbroken 7200 s
                // stretch.
                if (ticks < 631210788000000000L)
                    return new DateTime(631210788000000000L, DateTimeKind.Utc);
                if (ticks < 631398276000000000L)
                    return new DateTime(631398276000000000L, DateTimeKind.Utc);
                if (ticks < 631531332000000000L)
                    return new DateTime(631531332000000000L, DateTimeKind.Utc);
                if (ticks < 631712772000000000L)
                    return new DateTime(631712772000000000L, DateTimeKind.Utc);
                if (ticks < 631845828000000000L)
                    return new DateTime(631845828000000000L, DateTimeKind.Utc);
                if (ticks < 632027268000000000L)
                    return new DateTime(632027268000000000L, DateTimeKind.Utc);
                if (ticks < 632160324000000000L)
                    return new DateTime(632160324000000000L, DateTimeKind.Utc);
                if (ticks < 632347812000000000L)
                    return new DateTime(632347812000000000L, DateTimeKind.Utc);
                if (ticks < 632474820000000000L)
                    return new DateTime(632474820000000000L, DateTimeKind.Utc);
                return new DateTime(632662308000000000L, DateTimeKind.Utc);
            }
            // Block for 632662308000000000 <= ticks < 634240836000000000. From here on every
            // boundary of UtcToLocal is a real change, and each one appears in this chain.
            if (ticks < 634240836000000000L)
            {
                if (ticks < 632789316000000000L)
                    return new DateTime(632789316000000000L, DateTimeKind.Utc);
                if (ticks < 632976804000000000L)
                    return new DateTime(632976804000000000L, DateTimeKind.Utc);
                if (ticks < 633103812000000000L)
                    return new DateTime(633103812000000000L, DateTimeKind.Utc);
                if (ticks < 633291300000000000L)
                    return new DateTime(633291300000000000L, DateTimeKind.Utc);
                if (ticks < 633424356000000000L)
                    return new DateTime(633424356000000000L, DateTimeKind.Utc);
                if (ticks < 633605796000000000L)
                    return new DateTime(633605796000000000L, DateTimeKind.Utc);
                if (ticks < 633738852000000000L)
                    return new DateTime(633738852000000000L, DateTimeKind.Utc);
                if (ticks < 633920292000000000L)
                    return new DateTime(633920292000000000L, DateTimeKind.Utc);
                if (ticks < 634053348000000000L)
                    return new DateTime(634053348000000000L, DateTimeKind.Utc);
                return new DateTime(634240836000000000L, DateTimeKind.Utc);
            }
            if (ticks < 635813316000000000L)
            {
                if (ticks < 634367844000000000L)
                    return new DateTime(634367844000000000L, DateTimeKind.Utc);
                if (ticks < 634555332000000000L)
                    return new DateTime(634555332000000000L, DateTimeKind.Utc);
                if (ticks < 634682340000000000L)
                    return new DateTime(634682340000000000L, DateTimeKind.Utc);
                if (ticks < 634869828000000000L)
                    return new DateTime(634869828000000000L, DateTimeKind.Utc);
                if (ticks < 635002884000000000L)
                    return new DateTime(635002884000000000L, DateTimeKind.Utc);
                if (ticks < 635184324000000000L)
                    return new DateTime(635184324000000000L, DateTimeKind.Utc);
                if (ticks < 635317380000000000L)
                    return new DateTime(635317380000000000L, DateTimeKind.Utc);
                if (ticks < 635498820000000000L)
                    return new DateTime(635498820000000000L, DateTimeKind.Utc);
                if (ticks < 635631876000000000L)
                    return new DateTime(635631876000000000L, DateTimeKind.Utc);
                return new DateTime(635813316000000000L, DateTimeKind.Utc);
            }
            // Block for 635813316000000000 <= ticks < 637391844000000000. Example: ticks =
            // 636000000000000000 passes 635946372000000000 and returns 636133860000000000.
            if (ticks < 637391844000000000L)
            {
                if (ticks < 635946372000000000L)
                    return new DateTime(635946372000000000L, DateTimeKind.Utc);
                if (ticks < 636133860000000000L)
                    return new DateTime(636133860000000000L, DateTimeKind.Utc);
                if (ticks < 636260868000000000L)
                    return new DateTime(636260868000000000L, DateTimeKind.Utc);
                if (ticks < 636448356000000000L)
                    return new DateTime(636448356000000000L, DateTimeKind.Utc);
                if (ticks < 636575364000000000L)
                    return new DateTime(636575364000000000L, DateTimeKind.Utc);
                if (ticks < 636762852000000000L)
                    return new DateTime(636762852000000000L, DateTimeKind.Utc);
                if (ticks < 636895908000000000L)
                    return new DateTime(636895908000000000L, DateTimeKind.Utc);
                if (ticks < 637077348000000000L)
                    return new DateTime(637077348000000000L, DateTimeKind.Utc);
                if (ticks < 637210404000000000L)
                    return new DateTime(637210404000000000L, DateTimeKind.Utc);
                return new DateTime(637391844000000000L, DateTimeKind.Utc);
            }
            if (ticks < 638970372000000000L)
            {
                if (ticks < 637524900000000000L)
                    return new DateTime(637524900000000000L, DateTimeKind.Utc);
                if (ticks < 637712388000000000L)
                    return new DateTime(637712388000000000L, DateTimeKind.Utc);
                if (ticks < 637839396000000000L)
                    return new DateTime(637839396000000000L, DateTimeKind.Utc);
                if (ticks < 638026884000000000L)
                    return new DateTime(638026884000000000L, DateTimeKind.Utc);
                if (ticks < 638153892000000000L)
                    return new DateTime(638153892000000000L, DateTimeKind.Utc);
                if (ticks < 638341380000000000L)
                    return new DateTime(638341380000000000L, DateTimeKind.Utc);
                if (ticks < 638474436000000000L)
                    return new DateTime(638474436000000000L, DateTimeKind.Utc);
                if (ticks < 638655876000000000L)
                    return new DateTime(638655876000000000L, DateTimeKind.Utc);
                if (ticks < 638788932000000000L)
                    return new DateTime(638788932000000000L, DateTimeKind.Utc);
                return new DateTime(638970372000000000L, DateTimeKind.Utc);
            }
            // Block for 638970372000000000 <= ticks < 640548900000000000. Any boundary added to
            // the converters in this range needs a matching test here, or this method will jump
            // past it.
            if (ticks < 640548900000000000L)
            {
                if (ticks < 639103428000000000L)
                    return new DateTime(639103428000000000L, DateTimeKind.Utc);
                if (ticks < 639284868000000000L)
                    return new DateTime(639284868000000000L, DateTimeKind.Utc);
                if (ticks < 639417924000000000L)
                    return new DateTime(639417924000000000L, DateTimeKind.Utc);
                if (ticks < 639605412000000000L)
                    return new DateTime(639605412000000000L, DateTimeKind.Utc);
                if (ticks < 639732420000000000L)
                    return new DateTime(639732420000000000L, DateTimeKind.Utc);
                if (ticks < 639919908000000000L)
                    return new DateTime(639919908000000000L, DateTimeKind.Utc);
                if (ticks < 640046916000000000L)
                    return new DateTime(640046916000000000L, DateTimeKind.Utc);
                if (ticks < 640234404000000000L)
                    return new DateTime(640234404000000000L, DateTimeKind.Utc);
                if (ticks < 640367460000000000L)
                    return new DateTime(640367460000000000L, DateTimeKind.Utc);
                return new DateTime(640548900000000000L, DateTimeKind.Utc);
            }
            if (ticks < 642127428000000000L)
            {
                if (ticks < 640681956000000000L)
                    return new DateTime(640681956000000000L, DateTimeKind.Utc);
                if (ticks < 640863396000000000L)
                    return new DateTime(640863396000000000L, DateTimeKind.Utc);
                if (ticks < 640996452000000000L)
                    return new DateTime(640996452000000000L, DateTimeKind.Utc);
                if (ticks < 641183940000000000L)
                    return new DateTime(641183940000000000L, DateTimeKind.Utc);
                if (ticks < 641310948000000000L)
                    return new DateTime(641310948000000000L, DateTimeKind.Utc);
                if (ticks < 641498436000000000L)
                    return new DateTime(641498436000000000L, DateTimeKind.Utc);
                if (ticks < 641625444000000000L)
                    return new DateTime(641625444000000000L, DateTimeKind.Utc);
                if (ticks < 641812932000000000L)
                    return new DateTime(641812932000000000L, DateTimeKind.Utc);
                if (ticks < 641939940000000000L)
                    return new DateTime(641939940000000000L, DateTimeKind.Utc);
                return new DateTime(642127428000000000L, DateTimeKind.Utc);
            }
            // Inputs at or after 642127428000000000 reach these flat tests without an outer bound.
            if (ticks < 642260484000000000L)
                return new DateTime(642260484000000000L, DateTimeKind.Utc);
            if (ticks < 642441924000000000L)
                return new DateTime(642441924000000000L, DateTimeKind.Utc);
            if (ticks < 642574980000000000L)
                return new DateTime(642574980000000000L, DateTimeKind.Utc);
            if (ticks < 642756420000000000L)
                return new DateTime(642756420000000000L, DateTimeKind.Utc);
            // Every ticks value at or after 642756420000000000, however large, returns this same
            // constant. It is not one of the boundaries used by UtcToLocal or LocalToUtc.
            return new DateTime(642815064000000000L, DateTimeKind.Utc);
        }

        #endregion
        

        #region ITimeZoneThresholdInfoProvider

        /// <summary>
        /// Returns the UTC threshold list and builds it on the first call. Later calls skip the
        /// lock and return the same wrapper object, so every caller of one instance shares that
        /// instance.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Checked outside the lock so that, once the field is set, no call takes the lock
            // again.
            if (_utcThresholds == null)
            {
                // Only one thread at a time can run the check-and-build below.
                lock (_lockUtcObj)
                {
                    // Checked again because another thread may have built and stored the list
                    // while this one waited for the lock. Without this check, a second list would
                    // be built and would replace the first.
                    if (_utcThresholds == null)
                        _utcThresholds = InitializeUtcThresholds();
                }
            }
            // If InitializeUtcThresholds throws, the field stays null, the exception reaches the
            // caller, and the next call tries the build again.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC-side history as ascending TimeZoneThreshold entries. Each entry carries a
        /// long value and a list with one offset, in seconds, plus a name. The seconds values are
        /// the same shifts UtcToLocal uses: 5794, 9394, 3600, 7200, 10800 and 14400. The method is
        /// static and allocates a fresh list on every call, which is why GetUtcThresholds caches
        /// its result.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
			// This list is wrapped, not copied, at the end. Nothing else keeps a reference to it,
			// so the wrapper's contents cannot change afterwards.
			var list = new List<ITimeZoneThreshold>();
			// A new List is assigned before each entry, so no two thresholds share an offsets
			// list.
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold th;

			offsets = new List<ITimeZoneOffset>();
			// The first entry has value 1230762206 and offset 5794. Its value is 5794 lower than
			// the first local value, 1230768000, in InitializeLocalThresholds.
			offsets.Add(new TimeZoneOffset(5794, "LMT"));
			th = new TimeZoneThreshold(1230762206L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			// Same 5794 offset as the entry before, under a different name. Equal neighbouring
			// offsets also occur later, so an entry does not by itself mean the offset changed.
			offsets.Add(new TimeZoneOffset(5794, "RMT"));
			th = new TimeZoneThreshold(2438900606L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			// 9394 is one hour more than 5794, and it matches the 93940000000-tick shift in
			// UtcToLocal for that period.
			offsets.Add(new TimeZoneOffset(9394, "LST"));
			th = new TimeZoneThreshold(2452206206L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5794, "RMT"));
			th = new TimeZoneThreshold(2469227006L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(9394, "LST"));
			th = new TimeZoneThreshold(2473633406L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5794, "RMT"));
			th = new TimeZoneThreshold(2693600606L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			// This is the first whole-hour offset. Later, 7200 appears under both EET-2 and CEST,
			// and 10800 under both MSK-3 and EEST-3, so the name does not determine the number and
			// the number does not determine the name.
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(3142879200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(3171387600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			th = new TimeZoneThreshold(3213651600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			// 3600 is the smallest offset in the list. The CEST and CET entries alternate from
			// here until the jump to MSK-3.
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			th = new TimeZoneThreshold(3226352400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			th = new TimeZoneThreshold(3242682000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			th = new TimeZoneThreshold(3258406800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			th = new TimeZoneThreshold(3274131600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			th = new TimeZoneThreshold(3275074800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			// Back to 10800. The gap from the previous value, 4425829200 - 3275074800 =
			// 1150754400, is by far the largest between neighbouring entries in this list.
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4425829200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			// MSD-4 at 14400 alternates with MSK-3 at 10800, one hour of offset apart, in the same
			// way UtcToLocal alternates its 144000000000 and 108000000000 shifts.
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4441636800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4457365200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4473172800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4488901200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4504708800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4520523600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4536255600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4551980400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4567705200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4583430000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4599154800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4614879600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4630604400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4646329200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4662054000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4677778800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			// The offset stays at 10800 while the name changes from MSK-3 to EEST-3, so this entry
			// changes only the name.
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4693507200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4709232000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4725561600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4741286400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4757011200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4772736000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4788460800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4804185600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4819910400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4835635200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4851360000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4867084800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4882809600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4899139200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4914864000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4924706400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// Two consecutive EET-2 entries, at 4924706400 and 4930592400, with identical offset
			// and name. Code that looks for offset changes has to compare neighbouring offsets
			// rather than count entries.
			th = new TimeZoneThreshold(4930592400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4948736400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4962042000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4980186000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4993491600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5012240400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5022684000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// This is the middle of three consecutive EET-2 entries (5022684000, 5049295200,
			// 5056390800). Only the value moves.
			th = new TimeZoneThreshold(5049295200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5056390800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			// From here the list alternates EEST-3 and EET-2 to the end. Neighbouring values
			// differ by spans that also separate tick boundaries in UtcToLocal, for example
			// 5088445200 - 5075139600 = 13305600 and 5106589200 - 5088445200 = 18144000.
			th = new TimeZoneThreshold(5075139600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5088445200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5106589200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5119894800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5138038800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5151344400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5170093200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5182794000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5201542800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5214243600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5232992400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5245693200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5264442000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5277747600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5295891600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5309197200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5327341200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5340646800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5359395600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5372096400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5390845200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5403546000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5422294800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5435600400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5453744400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5467050000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5485194000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5498499600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5516643600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5529949200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5548698000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5561398800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5580147600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5592848400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5611597200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5624902800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5643046800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5656352400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5674496400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5687802000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5706550800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5719251600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5738000400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5750701200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			// 5769450000 - 5750701200 = 18748800, longer than the 18144000 span above. Spacing
			// varies between entries, so no value can be computed from a fixed step.
			th = new TimeZoneThreshold(5769450000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5782755600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5800899600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5814205200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5832349200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5845654800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5863798800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5877104400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5895853200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5908554000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5927302800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5940003600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5958752400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5972058000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5990202000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6003507600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6021651600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6034957200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6053706000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6066406800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6085155600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6097856400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6116605200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6129306000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6148054800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6161360400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6179504400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6192810000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6210954000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// The last entry, 6216818400, returns to 7200. It is only 5864400 after the previous
			// entry, which is shorter than the usual spans, and no later entry follows.
			th = new TimeZoneThreshold(6216818400L, offsets);
			list.Add(th);

			// Wraps the finished list. Through IReadOnlyList, callers get only the indexer and
			// Count. ReadOnlyCollection also throws NotSupportedException if it is modified
			// through its IList interface.
			return new ReadOnlyCollection<ITimeZoneThreshold>(list);
		}

        /// <summary>
        /// Returns the local threshold list, built on the first call with the same double-checked
        /// pattern as GetUtcThresholds. It uses its own lock, so building it never waits on the UTC
        /// build.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Fast path: once the field is set, no lock is taken.
            if (_localThresholds == null)
            {
                // Serialises the build, so concurrent first callers run InitializeLocalThresholds
                // one at a time.
                lock (_lockLocalObj)
                {
                    // Rechecked because a thread that waited here may find the list already stored
                    // by the thread that held the lock.
                    if (_localThresholds == null)
                        _localThresholds = InitializeLocalThresholds();
                }
            }
            // A failed build leaves the field null, so a later call can try again.
            return _localThresholds;
        }

        /// <summary>
        /// Builds the local-side history as ascending entries, like the UTC list, but some entries
        /// carry two offsets. A two-offset entry sits between a single entry that holds its first
        /// offset and a single entry that holds its second. The first of its two offsets is the
        /// larger one, and its value lies 3600 above the preceding single entry, matching the
        /// one-hour drops in the shown pairs.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
			var list = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold th;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5794, "LMT"));
			// The first local value, 1230768000, equals the UTC list's 1230762206 plus 5794, the
			// offset in force.
			th = new TimeZoneThreshold(1230768000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5794, "RMT"));
			th = new TimeZoneThreshold(2438910000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(9394, "LST"));
			th = new TimeZoneThreshold(2452212000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(9394, "LST"));
			offsets.Add(new TimeZoneOffset(5794, "RMT"));
			// First two-offset entry. Its value is 3600 above 2452212000, which is the same as
			// 9394 - 5794, the size of the drop from LST to RMT.
			th = new TimeZoneThreshold(2452215600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5794, "RMT"));
			th = new TimeZoneThreshold(2469236400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(9394, "LST"));
			th = new TimeZoneThreshold(2473639200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(9394, "LST"));
			offsets.Add(new TimeZoneOffset(5794, "RMT"));
			th = new TimeZoneThreshold(2473642800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5794, "RMT"));
			th = new TimeZoneThreshold(2693607806L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(3142890000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(3171394800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			// MSK-3 to CEST is a drop from 10800 to 7200. The value again lies 3600 above the
			// single MSK-3 entry: 3171398400 - 3171394800 = 3600.
			th = new TimeZoneThreshold(3171398400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			th = new TimeZoneThreshold(3213655200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			// The CEST to CET drop takes this shape three times: a single CEST entry, then a
			// CEST/CET entry 3600 later, then a single CET entry.
			th = new TimeZoneThreshold(3213658800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			th = new TimeZoneThreshold(3226359600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			th = new TimeZoneThreshold(3242685600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			th = new TimeZoneThreshold(3242689200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			th = new TimeZoneThreshold(3258414000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			th = new TimeZoneThreshold(3274135200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CEST"));
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			th = new TimeZoneThreshold(3274138800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "CET"));
			th = new TimeZoneThreshold(3275085600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			// A rise in offset gets no two-offset entry. Only drops, where the first offset is
			// larger, are followed by one in this list.
			th = new TimeZoneThreshold(4425843600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4441647600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			// The drop from MSD-4 to MSK-3 has the same shape: 4441651200 - 4441647600 = 3600.
			th = new TimeZoneThreshold(4441651200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4457379600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4473183600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4473187200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4488915600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4504719600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4504723200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4520538000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4536266400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4536270000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4551994800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4567716000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4567719600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4583444400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4599165600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4599169200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4614894000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4630615200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4630618800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4646343600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			th = new TimeZoneThreshold(4662064800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4662068400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			th = new TimeZoneThreshold(4677789600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			// The name changes from MSK-3 to EEST-3 while the offset stays at 10800. The
			// EEST-3/EET-2 entries that follow use the same 3600-wide layout.
			th = new TimeZoneThreshold(4693514400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4693518000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4709242800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4725568800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4725572400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4741297200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4757018400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4757022000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4772746800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4788468000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4788471600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4804196400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4819917600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4819921200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4835646000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4851367200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4851370800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4867095600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4882816800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4882820400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4899150000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4914871200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4914874800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// Consecutive EET-2 entries, at 4924713600 and 4930603200, correspond to the pair in
			// the UTC list. Neither has a second offset, because the offset does not fall between
			// them.
			th = new TimeZoneThreshold(4924713600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4930603200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4948743600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4948747200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4962052800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(4980193200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4980196800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(4993502400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5012247600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5012251200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5022691200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// The middle of three consecutive EET-2 entries, matching the three in the UTC list.
			th = new TimeZoneThreshold(5049302400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5056401600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5075146800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5075150400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5088456000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5106596400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5106600000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5119905600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5138046000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5138049600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5151355200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5170100400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5170104000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5182804800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5201550000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5201553600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5214254400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5232999600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5233003200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5245704000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5264449200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5264452800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5277758400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5295898800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5295902400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5309208000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5327348400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5327352000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5340657600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5359402800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5359406400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5372107200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5390852400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5390856000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5403556800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5422302000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5422305600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5435611200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5453751600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5453755200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5467060800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5485201200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5485204800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5498510400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5516650800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5516654400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5529960000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5548705200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5548708800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5561409600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5580154800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5580158400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5592859200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5611604400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5611608000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5624913600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5643054000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5643057600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5656363200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5674503600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5674507200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5687812800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5706558000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5706561600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5719262400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5738007600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5738011200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5750712000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5769457200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5769460800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5782766400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5800906800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5800910400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5814216000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5832356400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5832360000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5845665600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5863806000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5863809600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5877115200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5895860400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5895864000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5908564800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5927310000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5927313600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5940014400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5958759600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5958763200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5972068800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(5990209200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(5990212800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6003518400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6021658800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6021662400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6034968000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6053713200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6053716800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6066417600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6085162800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6085166400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6097867200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6116612400L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6116616000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6129316800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6148062000L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6148065600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6161371200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6179511600L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6179515200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			th = new TimeZoneThreshold(6192820800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			th = new TimeZoneThreshold(6210961200L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// The last two-offset entry, 3600 above the preceding EEST-3 entry at 6210961200.
			th = new TimeZoneThreshold(6210964800L, offsets);
			list.Add(th);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// The final entry, 6216825600, is 7200 above the UTC list's last value, 6216818400,
			// matching its 7200 offset.
			th = new TimeZoneThreshold(6216825600L, offsets);
			list.Add(th);

			// Same read-only wrapping as the UTC builder. The list reference does not escape this
			// method.
			return new ReadOnlyCollection<ITimeZoneThreshold>(list);
		}

        /// <summary>
        /// Creates one TimeZoneThresholdInfo for this converter on first read, passing the
        /// converter itself to its constructor, and returns that same object on every later read.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Unlocked check first, so reads after creation cost one null test.
                if (_infoObj == null)
                {
                    // Serialises the first creation, so concurrent first readers do not each build
                    // an info object.
                    lock (_lockInfoObj)
                    {
                        // Rechecked under the lock, so a reader that waited here uses the object
                        // that another thread already stored.
                        if (_infoObj == null)
                            _infoObj = new TimeZoneThresholdInfo(this);
                    }
                }
                // If the constructor throws, _infoObj stays null and the next read tries again.
                return _infoObj;
            }
        }

        #endregion
    }
}
