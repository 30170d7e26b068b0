/*
 * Maps DateTime values between UTC and local wall-clock time for one zone by comparing raw ticks
 * against hard-coded bounds. It also finds the next UTC instant at which the offset changes, and
 * publishes the same history as two threshold lists. UtcToLocal and GetNextDSTChange test the same
 * UTC bounds. LocalToUtc tests its own set, which is the local threshold list turned into ticks:
 * each threshold's seconds plus 58064688000, times 10^7, gives the bound a converter compares
 * against. GetNextDSTChange relies on LocalToUtc for any non-UTC input. The two lists and the info
 * object are each built once, under separate locks, and then shared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// The conversion and threshold members are explicit interface implementations, so outside code
    /// reaches them only through an ITimeConverter or ITimeZoneThresholdInfoProvider reference. The
    /// three converters keep no state of their own. The only instance state is the three lazily
    /// filled caches and their lock objects, so one instance can serve many callers without the
    /// conversions interfering with each other.
    /// </summary>
    internal sealed class Converter39 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Finds the offset by walking a two-level tree of upper-bound tests. An outer test picks a
        /// group of ten intervals, and the inner tests run from lowest to highest bound, so each
        /// test relies on every test before it having failed. Intervals are half-open, so an
        /// instant exactly on a bound already gets the offset of the interval after it. The result
        /// carries DateTimeKind.Unspecified. The shift is 0 or +36000000000 ticks (3600 s), or
        /// -18200000000 ticks before the first bound.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only Ticks is read and the argument's Kind is ignored, so a Local or Unspecified
            // value is shifted exactly as if it were UTC.
            var ticks = utc.Ticks;

            // First group: every instant before 622768608000000000, which is UTC threshold
            // 4212172800 turned into ticks. A bound that is moved has to be changed both in this
            // outer test and in the last inner test of the group below it. Otherwise some ticks
            // would be routed into a group whose inner tests do not cover them.
            if (ticks < 622768608000000000L)
            {
                // Before the first boundary the offset is -1820 s, the LMT entry of the threshold
                // tables, so 18200000000 ticks are subtracted. A result below zero ticks is clamped
                // to DateTime.MinValue.
                if (ticks < 603625842200000000L)
                    return new DateTime(Math.Max(ticks - 18200000000L, 0L), DateTimeKind.Unspecified);

                // From 603625842200000000 up to 611792352000000000 the offset is 0 and the ticks
                // pass through unchanged. The upper bound is the WET0 threshold 3114547200 turned
                // into ticks the same way.
                if (ticks < 611792352000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                // Example: 611800000000000000 lies in [611792352000000000, 611851068000000000) and
                // becomes 611836000000000000. This stretch ends at the WEST-1 threshold
                // 3120418800, so a threshold's offset applies up to its own instant, not after it.
                if (ticks < 611851068000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                // An instant exactly at 611851068000000000 fails the test above and lands here
                // with offset 0. This is what makes each interval open on the right.
                if (ticks < 611935776000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                // The +01:00 tests and the offset-0 tests alternate throughout, matching the
                // alternating WEST-1 and WET0 entries of InitializeUtcThresholds. Here
                // 613744092000000000 is WEST-1 threshold 3309721200.
                if (ticks < 613744092000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 615183552000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                // 615304476000000000 is WEST-1 threshold 3465759600. LocalToUtc keeps +01:00 for
                // one more hour of wall-clock ticks, up to 615304512000000000, because that hour
                // occurs twice on the wall clock.
                if (ticks < 615304476000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 620541648000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                // 620644860000000000 is WEST-1 threshold 3999798000. The offset-0 stretch after it
                // runs to the end of this group.
                if (ticks < 620644860000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                // Reached for [620644860000000000, 622768608000000000). All nine inner tests
                // failed, and the outer test of this group already guarantees the upper bound, so
                // no test is written for it.
                return new DateTime(ticks, DateTimeKind.Unspecified);
            }
            // Second group of ten intervals, entered only with ticks of at least
            // 622768608000000000. Its upper bound 633478752000000000 is WET0 threshold 5283187200.
            if (ticks < 633478752000000000L)
            {
                // The group opens with +01:00 because the first group ended exactly where an
                // offset-0 stretch ends. [622768608000000000, 622828188000000000) belongs to the
                // WEST-1 entry 4218130800.
                if (ticks < 622828188000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 623353536000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 623432988000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 623668896000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 623798460000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 624011040000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 624066300000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                // 625838400000000000 is WET0 threshold 4519152000. However long an offset-0
                // stretch is, a single test covers it.
                if (ticks < 625838400000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                // The stretch ending at 626405148000000000 comes from the CET entry 4575826800,
                // not a WEST-1 one. Both carry 3600 s, and the converters use only the offset,
                // never the abbreviation, so it gets the same 36000000000 ticks.
                if (ticks < 626405148000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                // [626405148000000000, 633478752000000000) stays at offset 0. Like the first
                // group, the second closes on an offset-0 stretch, so the next group again opens
                // with +01:00.
                return new DateTime(ticks, DateTimeKind.Unspecified);
            }
            // Third group, for ticks from 633478752000000000 up to 634810248000000000, which is
            // the WET0 threshold 5416336800.
            if (ticks < 634810248000000000L)
            {

                // Example: 633500000000000000 is below 633558204000000000 and becomes
                // 633536000000000000.
                if (ticks < 633558204000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 633794112000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 633864060000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 634083552000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 634168188000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 634373856000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 634476636000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 634712616000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 634783464000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                // Ticks in [634783464000000000, 634810248000000000) keep offset 0, and the next
                // group resumes with +01:00.
                return new DateTime(ticks, DateTimeKind.Unspecified);
            }
            // Fourth group, up to 635631912000000000 (WET0 threshold 5498503200). From here on,
            // +01:00 stretches are often split by brief offset-0 stretches. Each piece is its own
            // table entry and so gets its own test.
            if (ticks < 635631912000000000L)
            {

                if (ticks < 634845672000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 635027112000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 635087592000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                // Example: 635100000000000000 fails the three tests above and stops here,
                // unchanged. [635087592000000000, 635116968000000000) is a brief offset-0 stretch
                // between two +01:00 stretches and belongs to WET0 threshold 5447008800.
                if (ticks < 635116968000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 635184360000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 635317416000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 635395176000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 635425416000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 635498856000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                // [635498856000000000, 635631912000000000) is offset 0, again closing the group on
                // a standard stretch.
                return new DateTime(ticks, DateTimeKind.Unspecified);
            }
            // Fifth group, up to 636344712000000000 (WET0 threshold 5569783200).
            if (ticks < 636344712000000000L)
            {

                // Example: 635650000000000000 is below 635697576000000000 and becomes
                // 635650036000000000.
                if (ticks < 635697576000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 635727816000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 635813352000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 635946408000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 636006024000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 636036264000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 636133896000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 636260904000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 636308424000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                return new DateTime(ticks, DateTimeKind.Unspecified);
            }
            // Sixth group, up to 637210440000000000 (WET0 threshold 5656356000). Example:
            // 636700000000000000 fails four tests, stops at the bound 636762888000000000 and
            // becomes 636700036000000000.
            if (ticks < 637210440000000000L)
            {

                if (ticks < 636448392000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 636575400000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 636616872000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 636647112000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 636762888000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 636895944000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 636925320000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 636955560000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                // [636955560000000000, 637077384000000000) is +01:00, followed by offset 0 up to
                // the group bound.
                if (ticks < 637077384000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                return new DateTime(ticks, DateTimeKind.Unspecified);
            }
            // Seventh group, up to 637874856000000000 (WET0 threshold 5722797600).
            if (ticks < 637874856000000000L)
            {

                if (ticks < 637227720000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 637264008000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 637391880000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 637524936000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                // [637524936000000000, 637536168000000000) is a short +01:00 stretch between two
                // offset-0 ones. Its end is WEST-1 threshold 5688928800.
                if (ticks < 637536168000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 637566408000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 637712424000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 637839432000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                // [637839432000000000, 637844616000000000) is another short +01:00 stretch, WEST-1
                // threshold 5719773600.
                if (ticks < 637844616000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                return new DateTime(ticks, DateTimeKind.Unspecified);
            }
            // Eighth group, up to 639417960000000000 (WET0 threshold 5877108000). Example:
            // 638900000000000000 fails six tests, stops at 638970408000000000 and becomes
            // 638900036000000000.
            if (ticks < 639417960000000000L)
            {

                if (ticks < 638026920000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 638177256000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 638341416000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 638485704000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 638655912000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 638794152000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 638970408000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 639103464000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                // [639103464000000000, 639284904000000000) is +01:00, then offset 0 runs to the
                // group bound.
                if (ticks < 639284904000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                return new DateTime(ticks, DateTimeKind.Unspecified);
            }
            // Ninth group, up to 640996488000000000 (WET0 threshold 6034960800). Example:
            // 640000000000000000 stops at the bound 640046952000000000 and passes through
            // unchanged.
            if (ticks < 640996488000000000L)
            {

                if (ticks < 639605448000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 639732456000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 639919944000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 640046952000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 640234440000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 640367496000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 640548936000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 640681992000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 640863432000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                return new DateTime(ticks, DateTimeKind.Unspecified);
            }
            // Last nested group, up to 642435048000000000. Unlike the earlier groups, its upper
            // bound ends a +01:00 stretch (WEST-1 threshold 6178816800), so its final return adds
            // the hour.
            if (ticks < 642435048000000000L)
            {

                // Example: 641100000000000000 is below 641183976000000000 and becomes
                // 641100036000000000.
                if (ticks < 641183976000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 641310984000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 641498472000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 641625480000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 641812968000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                if (ticks < 641939976000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                // 642126600000000000 is WEST-1 threshold 6147972000.
                if (ticks < 642126600000000000L)//+01:00
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

                // This test and the next both return offset 0. WET0 entries 6148062000 and
                // 6161364000 sit back to back in the UTC list, so 642127500000000000 splits an
                // offset-0 stretch without changing the result. GetNextDSTChange leaves this bound
                // out.
                if (ticks < 642127500000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                if (ticks < 642260520000000000L)
                    return new DateTime(ticks, DateTimeKind.Unspecified);

                // [642260520000000000, 642435048000000000) gets +01:00, for WEST-1 threshold
                // 6178816800.
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);//+01:00
            }
            // The remaining ticks skip the group structure and run through five flat tests. This
            // one and the next again both give offset 0: the back-to-back WET0 entries 6179511600
            // and 6192813600 split them at 642441996000000000.
            if (ticks < 642441996000000000L)
                return new DateTime(ticks, DateTimeKind.Unspecified);

            if (ticks < 642575016000000000L)
                return new DateTime(ticks, DateTimeKind.Unspecified);

            // 642743496000000000 is WEST-1 threshold 6209661600.
            if (ticks < 642743496000000000L)//+01:00
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

            // A short offset-0 stretch up to 642756492000000000, the WET0 threshold 6210961200.
            if (ticks < 642756492000000000L)
                return new DateTime(ticks, DateTimeKind.Unspecified);

            // Every instant from 642756492000000000 on gets +01:00. For input within one hour of
            // DateTime.MaxValue, the sum exceeds DateTime.MaxValue.Ticks, and the DateTime
            // constructor then throws ArgumentOutOfRangeException.
            return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);//+01:00
        }

        /// <summary>
        /// Reads the wall-clock ticks, finds the interval they fall in and subtracts that
        /// interval's offset, returning DateTimeKind.Utc. Its bounds come from the local threshold
        /// list, which shifts them around each change. A skipped wall-clock hour is still read with
        /// offset 0. A wall-clock hour that occurs twice is read with +01:00, which gives the
        /// earlier of the two UTC instants. The tests form a three-level tree below
        /// 637712460000000000 and a two-level tree above it.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // As in UtcToLocal, the argument's Kind is not consulted, so a value marked Utc is
            // still treated as wall-clock time.
            var ticks = local.Ticks;

            // The top split divides at 637712460000000000, the end of the repeated hour of local
            // two-offset entry 5706558000. The part below is broken into sub-groups; the part
            // above into flat groups.
            if (ticks < 637712460000000000L)
            {
                // First sub-group: wall-clock ticks below 615304512000000000, the end of the
                // repeated hour marked by local two-offset entry 3465763200.
                if (ticks < 615304512000000000L)
                {

                    // The LMT bound uses the same ticks as UtcToLocal because both lists hold
                    // 2297896220 for it. Example: 603625800000000000 becomes 603625818200000000
                    // after adding 1820 s.
                    if (ticks < 603625842200000000L)
                        return new DateTime(ticks + 18200000000L, DateTimeKind.Utc);

                    // 611792388000000000 is local WET0 entry 3114550800, one hour after the UTC
                    // change at 611792352000000000. Wall-clock ticks in between never come out of
                    // UtcToLocal, yet they land here and keep offset 0. For example,
                    // 611792370000000000 becomes UTC 611792370000000000, which UtcToLocal maps to
                    // 611792406000000000.
                    if (ticks < 611792388000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    // Daylight stretch. Example: 611800000000000000 becomes 611799964000000000,
                    // and UtcToLocal maps that back to 611800000000000000.
                    if (ticks < 611851068000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    // The wall-clock hour [611851068000000000, 611851104000000000) occurs twice:
                    // once before the UTC change at 611851068000000000 and once after it. This
                    // test keeps +01:00 for it, so 611851080000000000 becomes 611851044000000000,
                    // the earlier instant; offset 0 would have given 611851080000000000. The local
                    // list marks this hour with an entry holding WEST-1 first and WET0 second.
                    if (ticks < 611851104000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    // Offset 0 again up to 611935812000000000, local WET0 entry 3128893200. This
                    // bound is again one hour past its UTC counterpart, so it covers the next
                    // skipped hour.
                    if (ticks < 611935812000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    // Each daylight stretch takes two tests with the same result. The first ends
                    // where the repeated hour starts and the second where it ends, mirroring a
                    // WEST-1 entry and the two-offset entry after it in the local list.
                    if (ticks < 613744092000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 613744128000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    // Offset 0 up to 615183588000000000, local WET0 entry 3453670800.
                    if (ticks < 615183588000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    // Covers [615183588000000000, 615304512000000000), both the daylight stretch
                    // and its repeated hour, in one branch. This works because the sub-group's
                    // upper bound already ends where the repeated hour ends.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);//+01:00
                }
                // Second sub-group: wall-clock ticks below 623668932000000000, local WET0 entry
                // 4302205200.
                if (ticks < 623668932000000000L)
                {

                    // 620541684000000000 is local WET0 entry 3989480400, one hour past
                    // UtcToLocal's 620541648000000000.
                    if (ticks < 620541684000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 620644860000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 620644896000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    // 622768644000000000 is local WET0 entry 4212176400, one hour past the UTC
                    // bound 622768608000000000 at which UtcToLocal splits its first group.
                    if (ticks < 622768644000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 622828188000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 622828224000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 623353572000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 623432988000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 623433024000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    // Offset 0 from 623433024000000000 up to the sub-group bound.
                    return new DateTime(ticks, DateTimeKind.Utc);
                }
                // Third sub-group: below 633558204000000000, local WEST-1 entry 5291132400, so its
                // final branch subtracts the hour.
                if (ticks < 633558204000000000L)
                {

                    if (ticks < 623798460000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 623798496000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 624011076000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 624066300000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 624066336000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    // 625838436000000000 is local WET0 entry 4519155600, the entry just before
                    // CET.
                    if (ticks < 625838436000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    // The CET stretch is handled exactly like WEST-1: the same 36000000000 ticks
                    // and the same pair of tests. The second test ends at 626405184000000000,
                    // where the local CET/WET0 entry 4575830400 closes the repeated hour.
                    if (ticks < 626405148000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 626405184000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    // A long offset-0 stretch, [626405184000000000, 633478788000000000). Its end
                    // is local WET0 entry 5283190800.
                    if (ticks < 633478788000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    // Daylight ticks up to the sub-group bound. Example: 633500000000000000
                    // becomes 633499964000000000.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);//+01:00
                }
                // Fourth sub-group: below 634476672000000000, which ends the repeated hour of
                // local two-offset entry 5382979200.
                if (ticks < 634476672000000000L)
                {

                    // The daylight stretch from the previous sub-group continues here. So the
                    // first test marks the end of its repeated hour, [633558204000000000,
                    // 633558240000000000), rather than the end of daylight.
                    if (ticks < 633558240000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 633794148000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 633864060000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 633864096000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 634083588000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 634168188000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 634168224000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 634373892000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    // [634373892000000000, 634476672000000000) is daylight plus its repeated hour,
                    // merged by the sub-group bound.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);//+01:00
                }
                // Fifth sub-group: below 635117004000000000, local WET0 entry 5447012400.
                if (ticks < 635117004000000000L)
                {

                    if (ticks < 634712652000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 634783464000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 634783500000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    // A short offset-0 stretch from 634783500000000000 to 634810284000000000
                    // (local WET0 entry 5416340400) separates two daylight stretches.
                    if (ticks < 634810284000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 634845672000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 634845708000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 635027148000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 635087592000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 635087628000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    // [635087628000000000, 635117004000000000) is offset 0.
                    return new DateTime(ticks, DateTimeKind.Utc);
                }
                // Sixth sub-group: below 635697576000000000, local WEST-1 entry 5505069600.
                if (ticks < 635697576000000000L)
                {

                    if (ticks < 635184360000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 635184396000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 635317452000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 635395176000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 635395212000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 635425452000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 635498856000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 635498892000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 635631948000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    // [635631948000000000, 635697576000000000) is daylight. Its repeated hour
                    // opens the next sub-group.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);//+01:00
                }
                // Seventh sub-group: below 636133932000000000, local two-offset entry 5548705200.
                if (ticks < 636133932000000000L)
                {

                    if (ticks < 635697612000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 635727852000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 635813352000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 635813388000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 635946444000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    // Example: 636000000000000000 fails five tests, stops here and becomes
                    // 635999964000000000. UtcToLocal maps that back to 636000000000000000.
                    if (ticks < 636006024000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 636006060000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 636036300000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);//+01:00
                }
                // Eighth sub-group: below 636647148000000000, local WET0 entry 5600026800.
                if (ticks < 636647148000000000L)
                {

                    // 636260940000000000 is local WET0 entry 5561406000, one hour past
                    // UtcToLocal's 636260904000000000.
                    if (ticks < 636260940000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 636308424000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 636308460000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 636344748000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 636448392000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 636448428000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 636575436000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 636616872000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 636616908000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    return new DateTime(ticks, DateTimeKind.Utc);
                }
                // Ninth sub-group: below 637227720000000000, local WEST-1 entry 5658084000.
                if (ticks < 637227720000000000L)
                {

                    if (ticks < 636762888000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 636762924000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 636895980000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 636925320000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 636925356000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 636955596000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    if (ticks < 637077384000000000L)//+01:00
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 637077420000000000L)
                        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                    if (ticks < 637210476000000000L)
                        return new DateTime(ticks, DateTimeKind.Utc);

                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);//+01:00
                }
                // Ticks from 637227720000000000 up to the top split run through flat tests. This
                // first one closes the repeated hour that began at the end of the previous
                // sub-group.
                if (ticks < 637227756000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                // The skipped hour [637264008000000000, 637264044000000000) is read with offset 0.
                // For example, 637264020000000000 stays 637264020000000000, and UtcToLocal maps it
                // to 637264056000000000.
                if (ticks < 637264044000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 637391880000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 637391916000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 637524972000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 637536168000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 637536204000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 637566444000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                // Covers [637566444000000000, 637712460000000000), daylight plus its repeated
                // hour, because the top split ends exactly where the repeated hour ends.
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);//+01:00
            }
            // Flat group for wall-clock ticks up to 638485740000000000, local WET0 entry
            // 5783886000. Its tests run in rising order with no further nesting.
            if (ticks < 638485740000000000L)
            {

                // 637839468000000000 is local WET0 entry 5719258800.
                if (ticks < 637839468000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                // A short daylight stretch and its repeated hour. Local 637844620000000000 falls
                // in [637844616000000000, 637844652000000000) and becomes 637844584000000000.
                if (ticks < 637844616000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 637844652000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 637874892000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 638026920000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 638026956000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 638177292000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 638341416000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 638341452000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                // [638341452000000000, 638485740000000000) is offset 0.
                return new DateTime(ticks, DateTimeKind.Utc);
            }
            // Next flat group, up to 639605448000000000, local WEST-1 entry 5895856800.
            if (ticks < 639605448000000000L)
            {

                if (ticks < 638655912000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 638655948000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 638794188000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 638970408000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 638970444000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 639103500000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 639284904000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 639284940000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 639417996000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                // [639417996000000000, 639605448000000000) is daylight, read with +01:00.
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);//+01:00
            }
            // Next flat group, up to 640548972000000000, local two-offset entry 5990209200.
            if (ticks < 640548972000000000L)
            {

                // The repeated hour [639605448000000000, 639605484000000000) continues the
                // daylight stretch that the previous group ended with. Example: 640000000000000000
                // later stops at 640046988000000000 and passes through unchanged.
                if (ticks < 639605484000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 639732492000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 639919944000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 639919980000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 640046988000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 640234440000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 640234476000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 640367532000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);//+01:00
            }
            // Next flat group, up to 641625516000000000, local WET0 entry 6097863600.
            if (ticks < 641625516000000000L)
            {

                if (ticks < 640682028000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 640863432000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 640863468000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 640996524000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 641183976000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 641184012000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 641311020000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 641498472000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 641498508000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                return new DateTime(ticks, DateTimeKind.Utc);
            }
            // Next flat group, up to 642441996000000000. This is local WET0 entry 6179511600,
            // which has the same seconds as its UTC counterpart because no skipped hour follows
            // it.
            if (ticks < 642441996000000000L)
            {

                if (ticks < 641812968000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 641813004000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 641940012000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 642126600000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                // End of the repeated hour after the daylight stretch that ends at
                // 642126600000000000.
                if (ticks < 642126636000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                // This test and the next both return offset 0 because local WET0 entries
                // 6148062000 and 6161367600 are back to back. Only the second is an hour past its
                // UTC value, since only it precedes a change to +01:00.
                if (ticks < 642127500000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 642260556000000000L)
                    return new DateTime(ticks, DateTimeKind.Utc);

                if (ticks < 642435048000000000L)//+01:00
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                if (ticks < 642435084000000000L)
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

                // [642435084000000000, 642441996000000000) is offset 0.
                return new DateTime(ticks, DateTimeKind.Utc);
            }
            // Past the last group the tests are flat. Offset 0 continues across 642441996000000000
            // up to 642575052000000000, local WET0 entry 6192817200.
            if (ticks < 642575052000000000L)
                return new DateTime(ticks, DateTimeKind.Utc);

            if (ticks < 642743496000000000L)//+01:00
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

            // The repeated hour ending at 642743532000000000.
            if (ticks < 642743532000000000L)
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

            // Offset 0 up to 642756528000000000, one hour past UtcToLocal's bound
            // 642756492000000000.
            if (ticks < 642756528000000000L)
                return new DateTime(ticks, DateTimeKind.Utc);

            // All later wall-clock ticks are read as +01:00.
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);//+01:00
        }

        /// <summary>
        /// Returns, as a Utc DateTime, the first bound strictly after the given instant. The bounds
        /// are those UtcToLocal uses, minus two (642127500000000000 and 642441996000000000) where
        /// the offset is the same on both sides, plus the final list entry 642815100000000000. The
        /// groups match UtcToLocal's up to the ninth. The last group here extends to
        /// 642575016000000000 and, with 642127500000000000 left out, still holds ten returns.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Unspecified, is treated as wall-clock time. So a
            // UTC value marked Unspecified is shifted first: ticks 611800000000000000 become
            // 611799964000000000 before the search.
            if (current.Kind != DateTimeKind.Utc)
            {
                // LocalToUtc is an explicit interface implementation, so it can only be called
                // through the ITimeConverter cast. Skipped and repeated wall-clock times are
                // resolved by its rules before the search.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // From here on only the ticks matter. Every return below carries DateTimeKind.Utc.
            var ticks = current.Ticks;

            // First group: the same ten-interval split at 622768608000000000 as in UtcToLocal, but
            // each branch returns its own bound instead of adding an offset.
            if (ticks < 622768608000000000L)
            {
                // Any instant before the LMT bound, including DateTime.MinValue with ticks 0, gets
                // 603625842200000000.
                if (ticks < 603625842200000000L)
                    return new DateTime(603625842200000000L, DateTimeKind.Utc);

                // Because the tests are strict, an instant exactly on a bound returns the next
                // one. Ticks 603625842200000000 give 611792352000000000, not themselves.
                if (ticks < 611792352000000000L)
                    return new DateTime(611792352000000000L, DateTimeKind.Utc);

                // Example: ticks 611800000000000000 lie in the first daylight stretch and give
                // 611851068000000000, the end of that stretch.
                if (ticks < 611851068000000000L)
                    return new DateTime(611851068000000000L, DateTimeKind.Utc);

                if (ticks < 611935776000000000L)
                    return new DateTime(611935776000000000L, DateTimeKind.Utc);

                if (ticks < 613744092000000000L)
                    return new DateTime(613744092000000000L, DateTimeKind.Utc);

                if (ticks < 615183552000000000L)
                    return new DateTime(615183552000000000L, DateTimeKind.Utc);

                if (ticks < 615304476000000000L)
                    return new DateTime(615304476000000000L, DateTimeKind.Utc);

                if (ticks < 620541648000000000L)
                    return new DateTime(620541648000000000L, DateTimeKind.Utc);

                if (ticks < 620644860000000000L)
                    return new DateTime(620644860000000000L, DateTimeKind.Utc);

                // Ticks in [620644860000000000, 622768608000000000) get the group's own upper
                // bound.
                return new DateTime(622768608000000000L, DateTimeKind.Utc);
            }
            // Second group, up to 633478752000000000, with the same bounds as UtcToLocal's second
            // group.
            if (ticks < 633478752000000000L)
            {
                if (ticks < 622828188000000000L)
                    return new DateTime(622828188000000000L, DateTimeKind.Utc);

                if (ticks < 623353536000000000L)
                    return new DateTime(623353536000000000L, DateTimeKind.Utc);

                if (ticks < 623432988000000000L)
                    return new DateTime(623432988000000000L, DateTimeKind.Utc);

                if (ticks < 623668896000000000L)
                    return new DateTime(623668896000000000L, DateTimeKind.Utc);

                if (ticks < 623798460000000000L)
                    return new DateTime(623798460000000000L, DateTimeKind.Utc);

                if (ticks < 624011040000000000L)
                    return new DateTime(624011040000000000L, DateTimeKind.Utc);

                if (ticks < 624066300000000000L)
                    return new DateTime(624066300000000000L, DateTimeKind.Utc);

                if (ticks < 625838400000000000L)
                    return new DateTime(625838400000000000L, DateTimeKind.Utc);

                // 626405148000000000 ends the CET stretch. The search treats it like any WEST-1
                // end.
                if (ticks < 626405148000000000L)
                    return new DateTime(626405148000000000L, DateTimeKind.Utc);

                // [626405148000000000, 633478752000000000) is one long offset-0 stretch, so every
                // instant in it returns the same bound.
                return new DateTime(633478752000000000L, DateTimeKind.Utc);
            }
            // Third group, up to 634810248000000000. Example: ticks 634000000000000000 fail the
            // tests for 633558204000000000, 633794112000000000 and 633864060000000000, and return
            // 634083552000000000.
            if (ticks < 634810248000000000L)
            {
                if (ticks < 633558204000000000L)
                    return new DateTime(633558204000000000L, DateTimeKind.Utc);

                if (ticks < 633794112000000000L)
                    return new DateTime(633794112000000000L, DateTimeKind.Utc);

                if (ticks < 633864060000000000L)
                    return new DateTime(633864060000000000L, DateTimeKind.Utc);

                if (ticks < 634083552000000000L)
                    return new DateTime(634083552000000000L, DateTimeKind.Utc);

                if (ticks < 634168188000000000L)
                    return new DateTime(634168188000000000L, DateTimeKind.Utc);

                if (ticks < 634373856000000000L)
                    return new DateTime(634373856000000000L, DateTimeKind.Utc);

                if (ticks < 634476636000000000L)
                    return new DateTime(634476636000000000L, DateTimeKind.Utc);

                if (ticks < 634712616000000000L)
                    return new DateTime(634712616000000000L, DateTimeKind.Utc);

                if (ticks < 634783464000000000L)
                    return new DateTime(634783464000000000L, DateTimeKind.Utc);

                return new DateTime(634810248000000000L, DateTimeKind.Utc);
            }
            // Fourth group, up to 635631912000000000, including the short offset-0 stretch that
            // ends at 635116968000000000.
            if (ticks < 635631912000000000L)
            {
                if (ticks < 634845672000000000L)
                    return new DateTime(634845672000000000L, DateTimeKind.Utc);

                if (ticks < 635027112000000000L)
                    return new DateTime(635027112000000000L, DateTimeKind.Utc);

                if (ticks < 635087592000000000L)
                    return new DateTime(635087592000000000L, DateTimeKind.Utc);

                if (ticks < 635116968000000000L)
                    return new DateTime(635116968000000000L, DateTimeKind.Utc);

                if (ticks < 635184360000000000L)
                    return new DateTime(635184360000000000L, DateTimeKind.Utc);

                if (ticks < 635317416000000000L)
                    return new DateTime(635317416000000000L, DateTimeKind.Utc);

                if (ticks < 635395176000000000L)
                    return new DateTime(635395176000000000L, DateTimeKind.Utc);

                if (ticks < 635425416000000000L)
                    return new DateTime(635425416000000000L, DateTimeKind.Utc);

                if (ticks < 635498856000000000L)
                    return new DateTime(635498856000000000L, DateTimeKind.Utc);

                return new DateTime(635631912000000000L, DateTimeKind.Utc);
            }
            // Fifth group, up to 636344712000000000. Example: ticks 636000000000000000 fail four
            // tests and return 636006024000000000.
            if (ticks < 636344712000000000L)
            {
                if (ticks < 635697576000000000L)
                    return new DateTime(635697576000000000L, DateTimeKind.Utc);

                if (ticks < 635727816000000000L)
                    return new DateTime(635727816000000000L, DateTimeKind.Utc);

                if (ticks < 635813352000000000L)
                    return new DateTime(635813352000000000L, DateTimeKind.Utc);

                if (ticks < 635946408000000000L)
                    return new DateTime(635946408000000000L, DateTimeKind.Utc);

                if (ticks < 636006024000000000L)
                    return new DateTime(636006024000000000L, DateTimeKind.Utc);

                if (ticks < 636036264000000000L)
                    return new DateTime(636036264000000000L, DateTimeKind.Utc);

                if (ticks < 636133896000000000L)
                    return new DateTime(636133896000000000L, DateTimeKind.Utc);

                if (ticks < 636260904000000000L)
                    return new DateTime(636260904000000000L, DateTimeKind.Utc);

                if (ticks < 636308424000000000L)
                    return new DateTime(636308424000000000L, DateTimeKind.Utc);

                return new DateTime(636344712000000000L, DateTimeKind.Utc);
            }
            // Sixth group, up to 637210440000000000.
            if (ticks < 637210440000000000L)
            {
                if (ticks < 636448392000000000L)
                    return new DateTime(636448392000000000L, DateTimeKind.Utc);

                if (ticks < 636575400000000000L)
                    return new DateTime(636575400000000000L, DateTimeKind.Utc);

                if (ticks < 636616872000000000L)
                    return new DateTime(636616872000000000L, DateTimeKind.Utc);

                if (ticks < 636647112000000000L)
                    return new DateTime(636647112000000000L, DateTimeKind.Utc);

                if (ticks < 636762888000000000L)
                    return new DateTime(636762888000000000L, DateTimeKind.Utc);

                if (ticks < 636895944000000000L)
                    return new DateTime(636895944000000000L, DateTimeKind.Utc);

                if (ticks < 636925320000000000L)
                    return new DateTime(636925320000000000L, DateTimeKind.Utc);

                if (ticks < 636955560000000000L)
                    return new DateTime(636955560000000000L, DateTimeKind.Utc);

                if (ticks < 637077384000000000L)
                    return new DateTime(637077384000000000L, DateTimeKind.Utc);

                return new DateTime(637210440000000000L, DateTimeKind.Utc);
            }
            // Seventh group, up to 637874856000000000. Example: ticks 637530000000000000, inside
            // the short +01:00 stretch, return 637536168000000000.
            if (ticks < 637874856000000000L)
            {
                if (ticks < 637227720000000000L)
                    return new DateTime(637227720000000000L, DateTimeKind.Utc);

                if (ticks < 637264008000000000L)
                    return new DateTime(637264008000000000L, DateTimeKind.Utc);

                if (ticks < 637391880000000000L)
                    return new DateTime(637391880000000000L, DateTimeKind.Utc);

                if (ticks < 637524936000000000L)
                    return new DateTime(637524936000000000L, DateTimeKind.Utc);

                if (ticks < 637536168000000000L)
                    return new DateTime(637536168000000000L, DateTimeKind.Utc);

                if (ticks < 637566408000000000L)
                    return new DateTime(637566408000000000L, DateTimeKind.Utc);

                if (ticks < 637712424000000000L)
                    return new DateTime(637712424000000000L, DateTimeKind.Utc);

                if (ticks < 637839432000000000L)
                    return new DateTime(637839432000000000L, DateTimeKind.Utc);

                if (ticks < 637844616000000000L)
                    return new DateTime(637844616000000000L, DateTimeKind.Utc);

                return new DateTime(637874856000000000L, DateTimeKind.Utc);
            }
            // Eighth group, up to 639417960000000000.
            if (ticks < 639417960000000000L)
            {
                if (ticks < 638026920000000000L)
                    return new DateTime(638026920000000000L, DateTimeKind.Utc);

                if (ticks < 638177256000000000L)
                    return new DateTime(638177256000000000L, DateTimeKind.Utc);

                if (ticks < 638341416000000000L)
                    return new DateTime(638341416000000000L, DateTimeKind.Utc);

                if (ticks < 638485704000000000L)
                    return new DateTime(638485704000000000L, DateTimeKind.Utc);

                if (ticks < 638655912000000000L)
                    return new DateTime(638655912000000000L, DateTimeKind.Utc);

                if (ticks < 638794152000000000L)
                    return new DateTime(638794152000000000L, DateTimeKind.Utc);

                if (ticks < 638970408000000000L)
                    return new DateTime(638970408000000000L, DateTimeKind.Utc);

                if (ticks < 639103464000000000L)
                    return new DateTime(639103464000000000L, DateTimeKind.Utc);

                if (ticks < 639284904000000000L)
                    return new DateTime(639284904000000000L, DateTimeKind.Utc);

                return new DateTime(639417960000000000L, DateTimeKind.Utc);
            }
            // Ninth group, up to 640996488000000000. Example: ticks 640500000000000000 fail six
            // tests and return 640548936000000000.
            if (ticks < 640996488000000000L)
            {
                if (ticks < 639605448000000000L)
                    return new DateTime(639605448000000000L, DateTimeKind.Utc);

                if (ticks < 639732456000000000L)
                    return new DateTime(639732456000000000L, DateTimeKind.Utc);

                if (ticks < 639919944000000000L)
                    return new DateTime(639919944000000000L, DateTimeKind.Utc);

                if (ticks < 640046952000000000L)
                    return new DateTime(640046952000000000L, DateTimeKind.Utc);

                if (ticks < 640234440000000000L)
                    return new DateTime(640234440000000000L, DateTimeKind.Utc);

                if (ticks < 640367496000000000L)
                    return new DateTime(640367496000000000L, DateTimeKind.Utc);

                if (ticks < 640548936000000000L)
                    return new DateTime(640548936000000000L, DateTimeKind.Utc);

                if (ticks < 640681992000000000L)
                    return new DateTime(640681992000000000L, DateTimeKind.Utc);

                if (ticks < 640863432000000000L)
                    return new DateTime(640863432000000000L, DateTimeKind.Utc);

                return new DateTime(640996488000000000L, DateTimeKind.Utc);
            }
            // Last group, ending at 642575016000000000 rather than at 642435048000000000 as
            // UtcToLocal's last group does, because the no-change bound 642127500000000000 is
            // absent.
            if (ticks < 642575016000000000L)
            {
                if (ticks < 641183976000000000L)
                    return new DateTime(641183976000000000L, DateTimeKind.Utc);

                if (ticks < 641310984000000000L)
                    return new DateTime(641310984000000000L, DateTimeKind.Utc);

                if (ticks < 641498472000000000L)
                    return new DateTime(641498472000000000L, DateTimeKind.Utc);

                if (ticks < 641625480000000000L)
                    return new DateTime(641625480000000000L, DateTimeKind.Utc);

                if (ticks < 641812968000000000L)
                    return new DateTime(641812968000000000L, DateTimeKind.Utc);

                if (ticks < 641939976000000000L)
                    return new DateTime(641939976000000000L, DateTimeKind.Utc);

                if (ticks < 642126600000000000L)
                    return new DateTime(642126600000000000L, DateTimeKind.Utc);

                // Goes straight from 642126600000000000 to 642260520000000000. Ticks
                // 642127000000000000 give 642260520000000000 even though UtcToLocal has a bound at
                // 642127500000000000, because the offset is 0 on both sides of it.
                if (ticks < 642260520000000000L)
                    return new DateTime(642260520000000000L, DateTimeKind.Utc);

                if (ticks < 642435048000000000L)
                    return new DateTime(642435048000000000L, DateTimeKind.Utc);

                // Covers [642435048000000000, 642575016000000000) and skips 642441996000000000,
                // where UtcToLocal also keeps offset 0 on both sides.
                return new DateTime(642575016000000000L, DateTimeKind.Utc);
            }
            // 642743496000000000 ends the +01:00 stretch of WEST-1 threshold 6209661600.
            if (ticks < 642743496000000000L)
                return new DateTime(642743496000000000L, DateTimeKind.Utc);

            // 642756492000000000 ends the short offset-0 stretch of WET0 threshold 6210961200.
            if (ticks < 642756492000000000L)
                return new DateTime(642756492000000000L, DateTimeKind.Utc);

            // Ticks from 642756492000000000 on all get 642815100000000000, the last UTC list entry
            // 6216822000 turned into ticks.
            return new DateTime(642815100000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Fixed identifier string. Nothing in this class reads it or TimeZoneName.
        /// </summary>
        public string TimeZoneId { get { return "39"; } }
        public string TimeZoneName { get { return "Africa/Casablanca"; } }

        /// <summary>
        /// Guards only the first build of _utcThresholds. The local list and the info object have
        /// their own lock objects, so building one never waits on another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Null until the first GetUtcThresholds call, then set once and never replaced.
        /// InitializeUtcThresholds builds a fresh list each time it runs, so the cache keeps it
        /// from running more than once.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Double-checked lazy build. The unlocked null test lets later calls skip the lock, and
        /// the second test inside the lock stops a thread that lost the race from building a second
        /// list. Every caller then gets the same read-only instance.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Fast path: once the list exists, callers return without taking the lock.
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    // Re-checked under the lock. Without it, two threads that both saw null would
                    // each build and assign a list.
                    if (_utcThresholds == null)
                    {
                        // The field is written only after InitializeUtcThresholds has returned the
                        // complete collection.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC threshold list in rising order of seconds. Each entry holds one offset,
        /// which is the one UtcToLocal applies up to that entry's instant. The entry's seconds plus
        /// 58064688000, times 10^7, give the tick bound. The List is wrapped in a
        /// ReadOnlyCollection, and no other reference to it leaves the method, so callers cannot
        /// add or remove entries. The method is static and reads no instance state.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();

            // A new offset list is created for every entry instead of being cleared and reused, so
            // no two thresholds are handed the same list instance.
            var offsetInfo = new List<ITimeZoneOffset>();
            // -1820 s matches the 18200000000-tick shift the converters apply before their first
            // bound.
            offsetInfo.Add(new TimeZoneOffset(-1820, "LMT"));
            // 2297896220 s becomes tick 603625842200000000, the first bound in all three
            // conversion methods.
            var threshold = new TimeZoneThreshold(2297896220L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 3114547200 s becomes 611792352000000000. At that instant UtcToLocal switches from
            // offset 0 to +01:00.
            threshold = new TimeZoneThreshold(3114547200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            // 3600 s is the 36000000000 ticks the converters add or subtract. 3120418800 s becomes
            // 611851068000000000.
            threshold = new TimeZoneThreshold(3120418800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3128889600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(3309721200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3453667200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(3465759600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3989476800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(3999798000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 4212172800 s becomes 622768608000000000, the split between the first two groups in
            // UtcToLocal and GetNextDSTChange.
            threshold = new TimeZoneThreshold(4212172800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4218130800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4270665600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4278610800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4302201600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4315158000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4336416000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4341942000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4519152000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            // CET carries the same 3600 s as WEST-1, and only the offset reaches the converters.
            // 4575826800 s becomes 626405148000000000.
            offsetInfo.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4575826800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 5283187200 s becomes 633478752000000000, the second group bound in UtcToLocal and
            // GetNextDSTChange.
            threshold = new TimeZoneThreshold(5283187200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5291132400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5314723200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5321718000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5343667200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5352130800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5372697600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5382975600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5406573600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5413658400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 5416336800 s becomes 634810248000000000, the third group bound.
            threshold = new TimeZoneThreshold(5416336800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5419879200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5438023200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5444071200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5447008800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5453748000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5467053600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5474829600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5477853600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5485197600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5498503200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5505069600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5508093600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5516647200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5529952800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5535914400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5538938400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5548701600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5561402400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5566154400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5569783200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5580151200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5592852000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5596999200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5600023200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5611600800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5624906400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5627844000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5630868000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5643050400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5656356000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5658084000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5661712800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5674500000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5687805600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5688928800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5691952800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5706554400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5719255200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            // 5719773600 s becomes 637844616000000000, the end of a short +01:00 stretch.
            threshold = new TimeZoneThreshold(5719773600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5722797600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5738004000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5753037600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5769453600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5783882400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5800903200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5814727200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5832352800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5845658400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5863802400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5877108000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5895856800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5908557600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5927306400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5940007200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5958756000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5972061600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5990205600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6003511200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6021655200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6034960800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6053709600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6066410400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6085159200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6097860000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6116608800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6129309600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6147972000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 6148062000 s follows the WEST-1 entry and is followed by another WET0 entry, so
            // offset 0 holds on both sides of its instant, tick 642127500000000000. UtcToLocal
            // tests that bound; GetNextDSTChange does not.
            threshold = new TimeZoneThreshold(6148062000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 6161364000 s becomes 642260520000000000, the bound GetNextDSTChange returns for
            // instants from 642126600000000000 up to it.
            threshold = new TimeZoneThreshold(6161364000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6178816800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 6179511600 s becomes 642441996000000000, another bound with offset 0 on both sides.
            threshold = new TimeZoneThreshold(6179511600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 6192813600 s becomes 642575016000000000, where offset 0 gives way to +01:00.
            threshold = new TimeZoneThreshold(6192813600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6209661600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6210961200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            // Last entry: 6216822000 s becomes 642815100000000000, the value GetNextDSTChange
            // returns for every instant from 642756492000000000 on.
            threshold = new TimeZoneThreshold(6216822000L, offsetInfo);
            thresholds.Add(threshold);

            // Only this wrapper leaves the method, so the entry list cannot be changed through the
            // returned object.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Guards only the first build of _localThresholds.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Null until the first GetLocalThresholds call, then set once.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// The same double-checked build as GetUtcThresholds, with its own lock and cache field.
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
        /// Builds the wall-clock threshold list from which LocalToUtc's bounds come; seconds plus
        /// 58064688000, times 10^7, give those bounds. Except for the final entry, each WEST-1 or
        /// CET entry has the same seconds as in the UTC list. It is followed 3600 s later by an
        /// entry holding two offsets, daylight first and then 0, which marks the wall-clock hour
        /// that occurs twice. A WET0 entry followed by a daylight entry sits 3600 s after its UTC
        /// counterpart, covering the skipped hour.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();

            var offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(-1820, "LMT"));
            // LMT keeps the same 2297896220 s as the UTC list, so LocalToUtc's first bound equals
            // UtcToLocal's.
            var threshold = new TimeZoneThreshold(2297896220L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 3114550800 s is the UTC list's 3114547200 s plus 3600, tick 611792388000000000.
            // Wall-clock times in that extra hour are read with offset 0.
            threshold = new TimeZoneThreshold(3114550800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            // The same 3120418800 s as the UTC list. Tick 611851068000000000 is where the repeated
            // wall-clock hour starts.
            threshold = new TimeZoneThreshold(3120418800L, offsetInfo);
            thresholds.Add(threshold);

            // Two-offset entry: from 3120418800 s to 3120422400 s each wall-clock time occurs
            // under both offsets. LocalToUtc uses the first one listed and subtracts 36000000000
            // ticks up to 611851104000000000.
            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3120422400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 3128893200 s is the UTC list's 3128889600 s plus 3600, tick 611935812000000000.
            threshold = new TimeZoneThreshold(3128893200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(3309721200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3309724800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3453670800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(3465759600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3465763200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3989480400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(3999798000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(3999801600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4212176400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4218130800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4218134400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4270669200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4278610800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4278614400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4302205200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4315158000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4315161600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4336419600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(4341942000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4341945600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4519155600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            // The CET entry keeps the UTC list's 4575826800 s, tick 626405148000000000.
            offsetInfo.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4575826800L, offsetInfo);
            thresholds.Add(threshold);

            // The CET stretch also ends with a two-offset entry, CET first. LocalToUtc reads
            // wall-clock ticks up to 626405184000000000 as +01:00.
            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "CET"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(4575830400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5283190800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5291132400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5291136000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5314726800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5321718000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5321721600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5343670800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5352130800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5352134400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5372701200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5382975600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5382979200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5406577200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5413658400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5413662000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5416340400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5419879200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5419882800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5438026800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5444071200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5444074800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5447012400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5453748000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5453751600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5467057200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5474829600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5474833200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5477857200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5485197600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5485201200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5498506800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5505069600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5505073200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5508097200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5516647200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5516650800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5529956400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5535914400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5535918000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5538942000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5548701600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5548705200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5561406000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5566154400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5566158000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5569786800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5580151200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5580154800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5592855600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5596999200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5597002800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5600026800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5611600800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5611604400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5624910000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5627844000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5627847600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5630871600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5643050400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5643054000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5656359600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5658084000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5658087600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5661716400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5674500000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5674503600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5687809200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5688928800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5688932400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5691956400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5706554400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5706558000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5719258800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5719773600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5719777200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5722801200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5738004000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5738007600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5753041200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5769453600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5769457200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5783886000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5800903200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5800906800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5814730800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5832352800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5832356400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5845662000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5863802400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5863806000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5877111600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5895856800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5895860400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5908561200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5927306400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5927310000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5940010800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5958756000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5958759600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5972065200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(5990205600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(5990209200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6003514800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6021655200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6021658800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6034964400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6053709600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6053713200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6066414000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6085159200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6085162800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6097863600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6116608800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6116612400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6129313200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6147972000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6147975600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 6148062000 s is not shifted from the UTC list, because the entry after it is also
            // WET0 and no hour is skipped.
            threshold = new TimeZoneThreshold(6148062000L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 6161367600 s is the UTC list's 6161364000 s plus 3600, because a WEST-1 entry
            // follows; its tick is 642260556000000000.
            threshold = new TimeZoneThreshold(6161367600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6178816800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6178820400L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 6179511600 s again matches the UTC list, since another WET0 entry follows.
            threshold = new TimeZoneThreshold(6179511600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            // 6192817200 s is 3600 s past its UTC counterpart, tick 642575052000000000.
            threshold = new TimeZoneThreshold(6192817200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            threshold = new TimeZoneThreshold(6209661600L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6209665200L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(0, "WET0"));
            threshold = new TimeZoneThreshold(6210964800L, offsetInfo);
            thresholds.Add(threshold);

            offsetInfo = new List<ITimeZoneOffset>();
            offsetInfo.Add(new TimeZoneOffset(3600, "WEST-1"));
            // Last entry: 6216825600 s, which is 3600 s past the UTC list's 6216822000 s. No
            // two-offset entry follows it. Its tick is 642815136000000000.
            threshold = new TimeZoneThreshold(6216825600L, offsetInfo);
            thresholds.Add(threshold);

            // As with the UTC list, only the read-only wrapper is returned.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Guards only the first creation of _infoObj.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Null until ThresholdInfo is first read, then set once.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Lazily creates one TimeZoneThresholdInfo per converter instance, using the same
        /// double-checked pattern as the two list getters. Repeated reads return the same object.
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
                            // Hands this instance, which is also the source of both threshold
                            // lists, to the new info object.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
