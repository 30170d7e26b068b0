/*
 * Converts between UTC and Europe/Berlin wall-clock time using boundaries written into the code as
 * DateTime tick constants. UtcToLocal and LocalToUtc each run a short chain of less-than tests on
 * Ticks to find the interval that holds the input, then add or subtract that interval's fixed
 * offset. GetNextDSTChange walks the same UTC boundaries and returns the boundary itself instead
 * of a shifted value. The two threshold lists give the same history as offset-and-abbreviation
 * entries keyed on seconds; each is built on first request and cached per instance behind a
 * double-checked lock. ThresholdInfo wraps the instance itself once, in the same lazy way, and no
 * mutable state is shared beyond these three caches.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    /// <summary>Common conversions of DateTime objects to/from local time, 
    /// designed specifically for conversions between UTC and Europe/Berlin[148].</summary>
    internal sealed class Converter148 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>Gets the native time zone id.</summary>
        public string TimeZoneId
        {
            // Returns a constant literal, so every call on every instance yields the same id.
            // Nothing else in the class reads this property, and the conversion tables below do
            // not depend on it. Changing the string changes only what callers see; it does not
            // change any conversion result.
            get { return "148"; }
        }

        /// <summary>Gets the time zone name.</summary>
        public string TimeZoneName
        {
            // Also a constant. The name appears only here, because the branch tables carry their
            // offsets as raw tick counts and never look anything up by zone name or through the
            // platform's own time zone data.
            get { return "Europe/Berlin"; }
        }

        /// <summary>Performs a sub-millisecond conversion on DateTime objects to 
        /// convert from UTC time to Europe/Berlin[148] time.</summary>
        /// <param name="utc">The UTC DateTime (kind-checked already, must be UTC).</param>
        /// <returns>A DateTime (Kind will always be Unspecified).</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only Ticks is read, so the Kind of the argument is not checked here, and a Local or
            // Unspecified value would be treated as UTC. The interval is found by a two-level
            // search: a few coarse bounds select a block of about ten boundaries, and that block
            // is then scanned linearly, for at most nineteen comparisons in all. Every test is a
            // strict less-than, so each interval is half-open. A value exactly equal to a boundary
            // gets the offset of the interval that starts there, not the offset of the one that
            // ends there.
            Int64 val = utc.Ticks;
            // Coarse split. Values below this bound go through the nested blocks that follow, and
            // values at or above it go through the flatter second half. Every boundary tested in
            // the first half is below this bound and every one in the second half is at or above
            // it. Moving a boundary across this bound therefore also means moving its branch to
            // the other half.
            if (val < 635498820000000000L)
            {
                // The first block holds the earliest boundaries, including the only one where the
                // offset is not a whole number of hours. Block bounds ascend, so a value below
                // this bound cannot match any test in a later block.
                if (val < 612910404000000000L)
                {
                    // Before the first boundary the offset is 32,080,000,000 ticks. At 10,000,000
                    // ticks per second that is 3208 seconds, the same figure the LMT entry carries
                    // in both threshold lists. Example: val = 100000000000 (10,000 seconds after
                    // DateTime.MinValue) returns 132080000000. No clamp is needed in this
                    // direction, because adding a positive offset to a non-negative tick count
                    // cannot go below zero.
                    if (val < 597135423920000000L) { return new DateTime(val + 32080000000L, DateTimeKind.Unspecified); }
                    // From the first boundary onward the offset is one hour, 36,000,000,000 ticks.
                    // At the next boundary: val = 604418903999999999 lands here and gives
                    // 604418939999999999. val = 604418904000000000 fails this test, reaches the +2
                    // h line, and gives 604418976000000000. Local time therefore jumps forward by
                    // one hour at that instant.
                    if (val < 604418904000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    // Two hours, 72,000,000,000 ticks. The next test goes back to one hour, so
                    // local readings from 604551168000000000 to 604551204000000000 are produced
                    // twice: once by the last UTC hour here and once by the first UTC hour of the
                    // following +1 h line. LocalToUtc's doubled branches exist to cover spans like
                    // this.
                    if (val < 604551132000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 604721412000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 604854468000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 605035908000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 605168964000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    // A single branch covers every UTC tick from 605168964000000000 up to
                    // 611966916000000000 at one hour. The tests are therefore not evenly spaced in
                    // time, and a block of ten branches can span very different lengths of
                    // history.
                    if (val < 611966916000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 612783396000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    // Fall-through of the first block: values from 612783396000000000 up to the
                    // block bound 612910404000000000 get one hour. The block bound is itself a
                    // boundary, so the first line of the next block must apply the offset in force
                    // from that tick onward, which is +2 h.
                    return new DateTime(val + 36000000000L, DateTimeKind.Unspecified);
                }
                // This block holds three-hour offsets and a one-hour +1 h interval squeezed
                // between +2 h and +3 h. Its branches are not a plain alternation of +1 h and +2
                // h, so any edit here must keep the exact order of offsets and bounds.
                if (val < 613871172000000000L)
                {
                    if (val < 613073700000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 613230948000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 613388196000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 613545444000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    // Two hours up to 613590336000000000. The next line then applies one hour for
                    // exactly one hour of UTC (613590372000000000 minus 613590336000000000 is
                    // 36,000,000,000 ticks) before three hours take over. Example: val =
                    // 613590350000000000 falls through this test, gets +1 h on the next line, and
                    // becomes 613590386000000000.
                    if (val < 613590336000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 613590372000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    // Three hours, 108,000,000,000 ticks. Coming from the one-hour line, local
                    // time skips two hours: val = 613590371999999999 gives 613590407999999999,
                    // while val = 613590372000000000 gives 613590480000000000. LocalToUtc covers
                    // that two-hour hole with a single -1 h branch.
                    if (val < 613696608000000000L) { return new DateTime(val + 108000000000L, DateTimeKind.Unspecified); }
                    // Back to two hours, then three again on the next line, so this block switches
                    // between +2 h and +3 h twice. The fall-through then returns to +1 h at
                    // 613782036000000000, a drop of two hours in one step, which makes two hours
                    // of local time occur twice.
                    if (val < 613744164000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 613782036000000000L) { return new DateTime(val + 108000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(val + 36000000000L, DateTimeKind.Unspecified);
                }
                // This block contains a boundary where nothing changes. Its fall-through gives +1
                // h up to 624511260000000000, and the first line of the next block also gives +1
                // h. The split has no effect on conversion results, and GetNextDSTChange does not
                // report it.
                if (val < 624511260000000000L)
                {
                    if (val < 614023236000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 614179656000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 614209860000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    // The second three-hour stretch is reached directly from +2 h at
                    // 614209860000000000, so the forward jump here is one hour, not two. The
                    // following +2 h and +1 h lines then step back down one hour at a time.
                    if (val < 614252160000000000L) { return new DateTime(val + 108000000000L, DateTimeKind.Unspecified); }
                    if (val < 614336868000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 614506212000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 614651364000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 614814660000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 614965860000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    // Fall-through at one hour from 614965860000000000 up to the block bound
                    // 624511260000000000, a span far longer than its neighbours. Together with the
                    // first line of the next block, it forms two adjacent +1 h intervals.
                    return new DateTime(val + 36000000000L, DateTimeKind.Unspecified);
                }
                // From here the blocks follow one pattern: ten intervals that alternate +1 h and
                // +2 h, with each block's fall-through at +2 h and the next block's first line at
                // +1 h. When a boundary is added or removed, the alternation must carry across
                // block edges. Otherwise a value lying exactly on an edge gets the wrong hour.
                if (val < 626009508000000000L)
                {
                    // The block's lower edge, 624511260000000000, is already guaranteed by the
                    // failed outer test. This first line covers from there to 624594276000000000
                    // with the same one hour as the previous block's fall-through, and the offset
                    // only flips on the next line.
                    if (val < 624594276000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 624745476000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 624902724000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 625059972000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 625217220000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 625374468000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 625531716000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 625688964000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 625846212000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(val + 72000000000L, DateTimeKind.Unspecified);
                }
                // Example of the scan inside a block: val = 626700000000000000 fails the tests at
                // 626166756000000000, 626324004000000000, 626481252000000000 and
                // 626638500000000000. It stops at the 626795748000000000 test and gets +1 h,
                // giving 626736000000000000.
                if (val < 627581988000000000L)
                {
                    if (val < 626166756000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 626324004000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 626481252000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 626638500000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 626795748000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 626952996000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 627110244000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 627267492000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 627424740000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(val + 72000000000L, DateTimeKind.Unspecified);
                }
                if (val < 629160516000000000L)
                {
                    if (val < 627739236000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 627902532000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 628059780000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 628217028000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 628374276000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 628531524000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 628688772000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 628846020000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 629003268000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(val + 72000000000L, DateTimeKind.Unspecified);
                }
                if (val < 630769284000000000L)
                {
                    if (val < 629317764000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 629475012000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 629638308000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 629819748000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 629952804000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 630134244000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 630267300000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 630448740000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 630581796000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(val + 72000000000L, DateTimeKind.Unspecified);
                }
                if (val < 632347812000000000L)
                {
                    if (val < 630896292000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 631083780000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 631210788000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 631398276000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 631531332000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 631712772000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 631845828000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 632027268000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 632160324000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(val + 72000000000L, DateTimeKind.Unspecified);
                }
                if (val < 633920292000000000L)
                {
                    if (val < 632474820000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 632662308000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 632789316000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 632976804000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 633103812000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 633291300000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 633424356000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    if (val < 633605796000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                    if (val < 633738852000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(val + 72000000000L, DateTimeKind.Unspecified);
                }
                // After every nested block bound has failed, the last ten intervals of the first
                // half are tested flat. Values reaching here are at least 633920292000000000 and
                // below the coarse bound 635498820000000000.
                if (val < 634053348000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 634240836000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 634367844000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 634555332000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 634682340000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 634869828000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 635002884000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 635184324000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 635317380000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                // Two hours from 635317380000000000 up to the coarse bound. The first line of the
                // second half resumes at one hour, so the coarse bound is itself a clock-change
                // instant and has to stay equal to a real boundary.
                return new DateTime(val + 72000000000L, DateTimeKind.Unspecified);
            }
            // The second half is one level shallower, because the coarse test has already ruled
            // out the early history. The deepest path, into the final tail, costs eleven
            // comparisons, counting the coarse test.
            if (val < 637077348000000000L)
            {
                if (val < 635631876000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 635813316000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 635946372000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 636133860000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 636260868000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 636448356000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 636575364000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 636762852000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 636895908000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                return new DateTime(val + 72000000000L, DateTimeKind.Unspecified);
            }
            // Example: val = 638000000000000000 fails the tests at 637210404000000000 through
            // 637839396000000000, then stops at 638026884000000000 with +2 h, giving
            // 638000072000000000. One tick past that bound, the next line applies +1 h.
            if (val < 638655876000000000L)
            {
                if (val < 637210404000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 637391844000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 637524900000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 637712388000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 637839396000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 638026884000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 638153892000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 638341380000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 638474436000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                return new DateTime(val + 72000000000L, DateTimeKind.Unspecified);
            }
            if (val < 640234404000000000L)
            {
                if (val < 638788932000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 638970372000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 639103428000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 639284868000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 639417924000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 639605412000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 639732420000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 639919908000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 640046916000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                return new DateTime(val + 72000000000L, DateTimeKind.Unspecified);
            }
            if (val < 641812932000000000L)
            {
                if (val < 640367460000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 640548900000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 640681956000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 640863396000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 640996452000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 641183940000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 641310948000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                if (val < 641498436000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
                if (val < 641625444000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
                return new DateTime(val + 72000000000L, DateTimeKind.Unspecified);
            }
            // Final tail: six intervals with explicit upper bounds, alternating as before. Values
            // below 642756420000000000 get their offset here, and anything at or past it falls to
            // the closing return.
            if (val < 641939940000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
            if (val < 642127428000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
            if (val < 642260484000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
            if (val < 642441924000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
            if (val < 642574980000000000L) { return new DateTime(val + 36000000000L, DateTimeKind.Unspecified); }
            if (val < 642756420000000000L) { return new DateTime(val + 72000000000L, DateTimeKind.Unspecified); }
            // One hour for every tick from 642756420000000000 upward, with no later boundary.
            // Close to DateTime.MaxValue the sum can exceed the largest valid tick count, and the
            // DateTime constructor then throws ArgumentOutOfRangeException. Only LocalToUtc's
            // earliest branch clamps its result; this direction has no such guard.
            return new DateTime(val + 36000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>Performs a sub-millisecond conversion on DateTime objects to 
        /// convert from Europe/Berlin[148] time to UTC time.</summary>
        /// <param name="local">Local DateTime (kind-checked already, must be Unspecified).</param>
        /// <returns>A DateTime (Kind will always be Utc).</returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Reads only Ticks, so the Kind of the argument does not affect the result. For each
            // UTC boundary there are two local edges: the boundary plus the old offset and the
            // boundary plus the new offset. A forward change leaves local ticks that UtcToLocal
            // never produces, and these get the pre-change offset. A backward change makes local
            // ticks occur twice, and two consecutive branches with the same offset cover them,
            // resolving to the earlier, pre-change occurrence.
            Int64 val = local.Ticks;
            // Coarse split for the local table. It sits at a different place from UtcToLocal's
            // split, so the blocks here do not line up one-to-one with the blocks there. Match
            // intervals between the two methods by value, not by position.
            if (val < 630448776000000000L)
            {
                // The earliest local block holds the LMT interval, its short forward step, and the
                // first alternating hours.
                if (val < 605169036000000000L)
                {
                    // Local ticks below 597135459920000000, the first UTC boundary plus one hour,
                    // subtract 3208 seconds. Math.Max keeps the result from going negative: val =
                    // 10000000000 (1,000 seconds) gives -22080000000, which is clamped to 0. Every
                    // local tick under 32080000000 therefore maps to DateTime.MinValue instead of
                    // making the constructor throw. Ticks from 597135456000000000 up to this bound
                    // fall in the 392-second forward step and also land here.
                    if (val < 597135459920000000L) { return new DateTime(Math.Max(val - 32080000000L, 0L), DateTimeKind.Utc); }
                    // One hour off, up to 604418976000000000. The last hour of this range, from
                    // 604418940000000000, is never produced by UtcToLocal, but it still gets -1 h.
                    // Example: local 604418950000000000 gives UTC 604418914000000000, and
                    // converting that back yields 604418986000000000, one hour later than the
                    // input.
                    if (val < 604418976000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    // Two hours off for the stretch up to 604551168000000000. That is the point
                    // from which the following hour of local time occurs a second time.
                    if (val < 604551168000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    // The repeated hour, 604551168000000000 up to 604551204000000000, has its own
                    // branch but the same -2 h, so such readings resolve to the first occurrence.
                    // Example: local 604551180000000000 gives UTC 604551108000000000, which is
                    // before the UTC boundary 604551132000000000, and UtcToLocal maps it straight
                    // back to 604551180000000000. Merging this pair into one line would give
                    // identical results.
                    if (val < 604551204000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    // One hour off again from the end of the repeated hour. The sequence of a -1 h
                    // line that includes the skipped hour, a -2 h line, and a second -2 h line for
                    // the repeated hour recurs for almost every pair of changes in this method.
                    if (val < 604721484000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 604854504000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 604854540000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 605035980000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 72000000000L, DateTimeKind.Utc);
                }
                if (val < 613545516000000000L)
                {
                    // One hour off up to 611966988000000000, which is UTC 611966916000000000 plus
                    // two hours. The range therefore includes the hour skipped when the long
                    // one-hour stretch in UtcToLocal ends and two hours begin.
                    if (val < 611966988000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 612783432000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 612783468000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 612910476000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 613073736000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 613073772000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 613231020000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 613388232000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 613388268000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    // Fall-through at one hour up to the block bound 613545516000000000, which is
                    // UTC 613545444000000000 plus two hours. It also covers the skipped hour
                    // starting at 613545480000000000 before the next block opens with -2 h.
                    return new DateTime(val - 36000000000L, DateTimeKind.Utc);
                }
                if (val < 614023272000000000L)
                {
                    // Two hours off up to 613590372000000000. The short repeated hour on the next
                    // line exists because UtcToLocal holds +1 h for only one hour of UTC, starting
                    // at 613590336000000000.
                    if (val < 613590372000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    // Local 613590372000000000 to 613590408000000000 is produced both by the last
                    // +2 h hour and by the one-hour +1 h interval in UtcToLocal. Choosing -2 h
                    // here means no local input ever maps into that one-hour UTC interval.
                    if (val < 613590408000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    // Two-hour hole: local 613590408000000000 to 613590480000000000 is skipped by
                    // the jump from +1 h to +3 h and is converted with -1 h. Example: local
                    // 613590450000000000 gives UTC 613590414000000000, which UtcToLocal turns into
                    // 613590522000000000.
                    if (val < 613590480000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    // Three hours off until local 613696680000000000, which is UTC
                    // 613696608000000000 plus two hours. The next line keeps -3 h for the hour
                    // that repeats when the offset drops from +3 h to +2 h.
                    if (val < 613696680000000000L) { return new DateTime(val - 108000000000L, DateTimeKind.Utc); }
                    if (val < 613696716000000000L) { return new DateTime(val - 108000000000L, DateTimeKind.Utc); }
                    // Two hours off up to 613744272000000000, which is UTC 613744164000000000 plus
                    // three hours. The range therefore also covers the hour skipped when the
                    // offset rises from +2 h to +3 h.
                    if (val < 613744272000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    // Three hours off up to 613782072000000000. The next line extends -3 h by two
                    // more hours, because the following change drops straight from +3 h to +1 h,
                    // so local readings from 613782072000000000 to 613782144000000000 occur twice.
                    if (val < 613782072000000000L) { return new DateTime(val - 108000000000L, DateTimeKind.Utc); }
                    if (val < 613782144000000000L) { return new DateTime(val - 108000000000L, DateTimeKind.Utc); }
                    if (val < 613871244000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    // Fall-through -2 h up to the block bound 614023272000000000. The repeated
                    // hour after UTC 614023236000000000 straddles that bound and is completed by
                    // the first line of the next block, which also subtracts two hours.
                    return new DateTime(val - 72000000000L, DateTimeKind.Utc);
                }
                if (val < 614651436000000000L)
                {
                    if (val < 614023308000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 614179728000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    // Two hours off up to 614209968000000000, which is UTC 614209860000000000 plus
                    // three hours. The range includes the single hour skipped when the offset goes
                    // from +2 h to +3 h here, not two hours as at 613590408000000000.
                    if (val < 614209968000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    // Three hours off, followed by the repeated hour after UTC 614252160000000000
                    // when the offset falls from +3 h to +2 h. Local readings from
                    // 614252232000000000 to 614252268000000000 resolve with -3 h as well.
                    if (val < 614252232000000000L) { return new DateTime(val - 108000000000L, DateTimeKind.Utc); }
                    if (val < 614252268000000000L) { return new DateTime(val - 108000000000L, DateTimeKind.Utc); }
                    // After the three-hour stretch the offset falls one hour at a time. Here -2 h
                    // applies, and the next line keeps it for the hour repeated after UTC
                    // 614336868000000000; then -1 h follows.
                    if (val < 614336904000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 614336940000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 614506284000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 72000000000L, DateTimeKind.Utc);
                }
                if (val < 625060044000000000L)
                {
                    if (val < 614814732000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 614965896000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 614965932000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    // This pair does not mark a repeated hour. Both this line and the next
                    // subtract one hour, because UtcToLocal's boundary at 624511260000000000 has
                    // +1 h on both sides. A value equal to 624511296000000000 falls to the next
                    // line and gets the same result it would have had one tick earlier.
                    if (val < 624511296000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 624594348000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 624745512000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 624745548000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 624902796000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 72000000000L, DateTimeKind.Utc);
                }
                if (val < 626166828000000000L)
                {
                    // From here the table settles into three lines per pair of changes: -1 h up to
                    // the forward edge (UTC boundary plus two hours), -2 h up to the backward edge
                    // (UTC boundary plus one hour), and a second -2 h line for the repeated hour.
                    // For example, 625217292000000000 is 625217220000000000 plus two hours.
                    if (val < 625217292000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 625374504000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 625374540000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 625531788000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 625689000000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 625689036000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 625846284000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 626009544000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 626009580000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 36000000000L, DateTimeKind.Utc);
                }
                if (val < 627267528000000000L)
                {
                    if (val < 626324040000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 626324076000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 626481324000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 626638536000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 626638572000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 626795820000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 626953032000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 626953068000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 627110316000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 72000000000L, DateTimeKind.Utc);
                }
                if (val < 628217100000000000L)
                {
                    if (val < 627267564000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 627424812000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 627582024000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 627582060000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 627739308000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 627902568000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 627902604000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 628059852000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 72000000000L, DateTimeKind.Utc);
                }
                if (val < 629317836000000000L)
                {
                    if (val < 628374348000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 628531560000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 628531596000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 628688844000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 628846056000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 628846092000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 629003340000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 629160552000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 629160588000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 36000000000L, DateTimeKind.Utc);
                }
                // Tail of the first half, tested flat after every nested block bound has failed.
                // Values here are at least 629317836000000000 and below 630448776000000000.
                if (val < 629475048000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 629475084000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 629638380000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                if (val < 629819784000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 629819820000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 629952876000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                if (val < 630134280000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 630134316000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 630267372000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                // Fall-through -2 h up to the coarse bound 630448776000000000. The repeated hour
                // that follows continues on the first line of the second half, which also
                // subtracts two hours, so the coarse bound here falls in the middle of a repeated
                // span.
                return new DateTime(val - 72000000000L, DateTimeKind.Utc);
            }
            // The second half is nested one level, like the first. Its blocks end on differing
            // offsets, so each block's first line either repeats or flips the previous
            // fall-through offset, as the history requires.
            if (val < 640863468000000000L)
            {
                if (val < 631398348000000000L)
                {
                    if (val < 630448812000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 630581868000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 630769320000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 630769356000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 630896364000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 631083816000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 631083852000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 631210860000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 72000000000L, DateTimeKind.Utc);
                }
                if (val < 632474892000000000L)
                {
                    if (val < 631531404000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 631712808000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 631712844000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 631845900000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 632027304000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 632027340000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 632160396000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 632347848000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 632347884000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 36000000000L, DateTimeKind.Utc);
                }
                if (val < 633605832000000000L)
                {
                    if (val < 632662344000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 632662380000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 632789388000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 632976840000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 632976876000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 633103884000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 633291336000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 633291372000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 633424428000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 72000000000L, DateTimeKind.Utc);
                }
                if (val < 634555404000000000L)
                {
                    if (val < 633605868000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 633738924000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 633920328000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 633920364000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 634053420000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 634240872000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 634240908000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 634367916000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 72000000000L, DateTimeKind.Utc);
                }
                if (val < 635631948000000000L)
                {
                    if (val < 634682412000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 634869864000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 634869900000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 635002956000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 635184360000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 635184396000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 635317452000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 635498856000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 635498892000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 36000000000L, DateTimeKind.Utc);
                }
                // Example: val = 636500000000000000 fails every test up to 636448428000000000 and
                // stops at 636575436000000000 with -1 h, giving UTC 636499964000000000. UtcToLocal
                // maps that UTC value straight back to 636500000000000000.
                if (val < 636762888000000000L)
                {
                    if (val < 635813352000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 635813388000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 635946444000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 636133896000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 636133932000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 636260940000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 636448392000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 636448428000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 636575436000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 72000000000L, DateTimeKind.Utc);
                }
                if (val < 637712460000000000L)
                {
                    if (val < 636762924000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 636895980000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 637077384000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 637077420000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 637210476000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 637391880000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 637391916000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 637524972000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 72000000000L, DateTimeKind.Utc);
                }
                if (val < 638789004000000000L)
                {
                    if (val < 637839468000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 638026920000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 638026956000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 638153964000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 638341416000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 638341452000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 638474508000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 638655912000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 638655948000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 36000000000L, DateTimeKind.Utc);
                }
                if (val < 639919944000000000L)
                {
                    if (val < 638970408000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 638970444000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 639103500000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 639284904000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 639284940000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 639417996000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    if (val < 639605448000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 639605484000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                    if (val < 639732492000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(val - 72000000000L, DateTimeKind.Utc);
                }
                if (val < 639919980000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 640046988000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                if (val < 640234440000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 640234476000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 640367532000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                if (val < 640548936000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 640548972000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 640682028000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                return new DateTime(val - 72000000000L, DateTimeKind.Utc);
            }
            // Third coarse region: one flat block of ten lines, reached only when val is at least
            // 640863468000000000.
            if (val < 641940012000000000L)
            {
                if (val < 640996524000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                if (val < 641183976000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 641184012000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 641311020000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                if (val < 641498472000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 641498508000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 641625516000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
                if (val < 641812968000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                if (val < 641813004000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
                return new DateTime(val - 36000000000L, DateTimeKind.Utc);
            }
            // The last explicit local intervals. The pair of -2 h lines ending at
            // 642756492000000000 is the final repeated span, after which the closing return
            // applies.
            if (val < 642127464000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
            if (val < 642127500000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
            if (val < 642260556000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
            if (val < 642441960000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
            if (val < 642441996000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
            if (val < 642575052000000000L) { return new DateTime(val - 36000000000L, DateTimeKind.Utc); }
            if (val < 642756456000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
            // Second line of the final pair. Local readings from 642756456000000000 up to this
            // bound occur twice and resolve to the earlier occurrence. Example: local
            // 642756470000000000 gives UTC 642756398000000000, which is before the UTC boundary
            // 642756420000000000.
            if (val < 642756492000000000L) { return new DateTime(val - 72000000000L, DateTimeKind.Utc); }
            // After the final repeated hour, every local time is converted with -1 h. Values near
            // DateTime.MinValue never reach this branch; the earliest branch clamps its result to
            // DateTime.MinValue.
            return new DateTime(val - 36000000000L, DateTimeKind.Utc);
        }

        /// <summary>Performs a sub-millisecond conversion on DateTime objects to 
        /// find the next DST ("Daylight Savings Time") boundary in UTC.</summary>
        /// <param name="current">The current DateTime (UTC, or local time which is converted to UTC first).</param>
        /// <returns>A DateTime (Kind will always be UTC).</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Local, is treated as wall time in this
            // converter's zone and converted first; the machine's own zone is never consulted. A
            // reading inside a repeated span resolves to the earlier instant. The change returned
            // may then be the one that ends that same span, less than an hour ahead.
            if (current.Kind != DateTimeKind.Utc)
            {
                //if the value isn't already expected to be a UTC value, then we convert it
                //assuming it's local; this means that we're getting the next DST boundary from the local time
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // From here only UTC ticks matter. The tests follow UtcToLocal's boundaries, but each
            // line returns the boundary itself rather than a shifted value, so every result is one
            // of the constants written below.
            Int64 val = current.Ticks;
            // Bounds here partly differ from UtcToLocal's; for instance, the coarse bound is
            // 635631876000000000 rather than 635498820000000000. Each block's fall-through returns
            // the block bound itself, so every block bound must be a real change instant.
            if (val < 635631876000000000L)
            {
                if (val < 612910404000000000L)
                {
                    // Strict less-than makes the result the first boundary strictly after val. val
                    // = 597135423919999999 returns 597135423920000000, while val equal to that
                    // boundary falls through and gets 604418904000000000. Passing a result back in
                    // therefore advances to the following change instead of returning the same
                    // one.
                    if (val < 597135423920000000L) { return new DateTime(597135423920000000L, DateTimeKind.Utc); }
                    if (val < 604418904000000000L) { return new DateTime(604418904000000000L, DateTimeKind.Utc); }
                    if (val < 604551132000000000L) { return new DateTime(604551132000000000L, DateTimeKind.Utc); }
                    if (val < 604721412000000000L) { return new DateTime(604721412000000000L, DateTimeKind.Utc); }
                    if (val < 604854468000000000L) { return new DateTime(604854468000000000L, DateTimeKind.Utc); }
                    if (val < 605035908000000000L) { return new DateTime(605035908000000000L, DateTimeKind.Utc); }
                    if (val < 605168964000000000L) { return new DateTime(605168964000000000L, DateTimeKind.Utc); }
                    if (val < 611966916000000000L) { return new DateTime(611966916000000000L, DateTimeKind.Utc); }
                    if (val < 612783396000000000L) { return new DateTime(612783396000000000L, DateTimeKind.Utc); }
                    // Fall-through returns the block's own bound. It is reached for values in
                    // [612783396000000000, 612910404000000000), where UtcToLocal applies +1 h.
                    return new DateTime(612910404000000000L, DateTimeKind.Utc);
                }
                if (val < 613871172000000000L)
                {
                    if (val < 613073700000000000L) { return new DateTime(613073700000000000L, DateTimeKind.Utc); }
                    if (val < 613230948000000000L) { return new DateTime(613230948000000000L, DateTimeKind.Utc); }
                    if (val < 613388196000000000L) { return new DateTime(613388196000000000L, DateTimeKind.Utc); }
                    if (val < 613545444000000000L) { return new DateTime(613545444000000000L, DateTimeKind.Utc); }
                    // Two changes one hour apart. val between 613590336000000000 and
                    // 613590372000000000 gets the later one, so consecutive results can be as
                    // close as one hour.
                    if (val < 613590336000000000L) { return new DateTime(613590336000000000L, DateTimeKind.Utc); }
                    if (val < 613590372000000000L) { return new DateTime(613590372000000000L, DateTimeKind.Utc); }
                    if (val < 613696608000000000L) { return new DateTime(613696608000000000L, DateTimeKind.Utc); }
                    if (val < 613744164000000000L) { return new DateTime(613744164000000000L, DateTimeKind.Utc); }
                    if (val < 613782036000000000L) { return new DateTime(613782036000000000L, DateTimeKind.Utc); }
                    return new DateTime(613871172000000000L, DateTimeKind.Utc);
                }
                if (val < 624594276000000000L)
                {
                    if (val < 614023236000000000L) { return new DateTime(614023236000000000L, DateTimeKind.Utc); }
                    if (val < 614179656000000000L) { return new DateTime(614179656000000000L, DateTimeKind.Utc); }
                    if (val < 614209860000000000L) { return new DateTime(614209860000000000L, DateTimeKind.Utc); }
                    if (val < 614252160000000000L) { return new DateTime(614252160000000000L, DateTimeKind.Utc); }
                    if (val < 614336868000000000L) { return new DateTime(614336868000000000L, DateTimeKind.Utc); }
                    if (val < 614506212000000000L) { return new DateTime(614506212000000000L, DateTimeKind.Utc); }
                    if (val < 614651364000000000L) { return new DateTime(614651364000000000L, DateTimeKind.Utc); }
                    if (val < 614814660000000000L) { return new DateTime(614814660000000000L, DateTimeKind.Utc); }
                    if (val < 614965860000000000L) { return new DateTime(614965860000000000L, DateTimeKind.Utc); }
                    // Values from 614965860000000000 up to the block bound get 624594276000000000.
                    // UtcToLocal's split at 624511260000000000, which has +1 h on both sides, is
                    // not listed, so only instants where the offset actually changes are reported.
                    return new DateTime(624594276000000000L, DateTimeKind.Utc);
                }
                if (val < 626166756000000000L)
                {
                    if (val < 624745476000000000L) { return new DateTime(624745476000000000L, DateTimeKind.Utc); }
                    if (val < 624902724000000000L) { return new DateTime(624902724000000000L, DateTimeKind.Utc); }
                    if (val < 625059972000000000L) { return new DateTime(625059972000000000L, DateTimeKind.Utc); }
                    if (val < 625217220000000000L) { return new DateTime(625217220000000000L, DateTimeKind.Utc); }
                    if (val < 625374468000000000L) { return new DateTime(625374468000000000L, DateTimeKind.Utc); }
                    if (val < 625531716000000000L) { return new DateTime(625531716000000000L, DateTimeKind.Utc); }
                    if (val < 625688964000000000L) { return new DateTime(625688964000000000L, DateTimeKind.Utc); }
                    if (val < 625846212000000000L) { return new DateTime(625846212000000000L, DateTimeKind.Utc); }
                    if (val < 626009508000000000L) { return new DateTime(626009508000000000L, DateTimeKind.Utc); }
                    return new DateTime(626166756000000000L, DateTimeKind.Utc);
                }
                if (val < 627739236000000000L)
                {
                    if (val < 626324004000000000L) { return new DateTime(626324004000000000L, DateTimeKind.Utc); }
                    if (val < 626481252000000000L) { return new DateTime(626481252000000000L, DateTimeKind.Utc); }
                    if (val < 626638500000000000L) { return new DateTime(626638500000000000L, DateTimeKind.Utc); }
                    if (val < 626795748000000000L) { return new DateTime(626795748000000000L, DateTimeKind.Utc); }
                    if (val < 626952996000000000L) { return new DateTime(626952996000000000L, DateTimeKind.Utc); }
                    if (val < 627110244000000000L) { return new DateTime(627110244000000000L, DateTimeKind.Utc); }
                    if (val < 627267492000000000L) { return new DateTime(627267492000000000L, DateTimeKind.Utc); }
                    if (val < 627424740000000000L) { return new DateTime(627424740000000000L, DateTimeKind.Utc); }
                    if (val < 627581988000000000L) { return new DateTime(627581988000000000L, DateTimeKind.Utc); }
                    return new DateTime(627739236000000000L, DateTimeKind.Utc);
                }
                if (val < 629317764000000000L)
                {
                    if (val < 627902532000000000L) { return new DateTime(627902532000000000L, DateTimeKind.Utc); }
                    if (val < 628059780000000000L) { return new DateTime(628059780000000000L, DateTimeKind.Utc); }
                    if (val < 628217028000000000L) { return new DateTime(628217028000000000L, DateTimeKind.Utc); }
                    if (val < 628374276000000000L) { return new DateTime(628374276000000000L, DateTimeKind.Utc); }
                    if (val < 628531524000000000L) { return new DateTime(628531524000000000L, DateTimeKind.Utc); }
                    if (val < 628688772000000000L) { return new DateTime(628688772000000000L, DateTimeKind.Utc); }
                    if (val < 628846020000000000L) { return new DateTime(628846020000000000L, DateTimeKind.Utc); }
                    if (val < 629003268000000000L) { return new DateTime(629003268000000000L, DateTimeKind.Utc); }
                    if (val < 629160516000000000L) { return new DateTime(629160516000000000L, DateTimeKind.Utc); }
                    return new DateTime(629317764000000000L, DateTimeKind.Utc);
                }
                if (val < 630896292000000000L)
                {
                    if (val < 629475012000000000L) { return new DateTime(629475012000000000L, DateTimeKind.Utc); }
                    if (val < 629638308000000000L) { return new DateTime(629638308000000000L, DateTimeKind.Utc); }
                    if (val < 629819748000000000L) { return new DateTime(629819748000000000L, DateTimeKind.Utc); }
                    if (val < 629952804000000000L) { return new DateTime(629952804000000000L, DateTimeKind.Utc); }
                    if (val < 630134244000000000L) { return new DateTime(630134244000000000L, DateTimeKind.Utc); }
                    if (val < 630267300000000000L) { return new DateTime(630267300000000000L, DateTimeKind.Utc); }
                    if (val < 630448740000000000L) { return new DateTime(630448740000000000L, DateTimeKind.Utc); }
                    if (val < 630581796000000000L) { return new DateTime(630581796000000000L, DateTimeKind.Utc); }
                    if (val < 630769284000000000L) { return new DateTime(630769284000000000L, DateTimeKind.Utc); }
                    return new DateTime(630896292000000000L, DateTimeKind.Utc);
                }
                if (val < 632474820000000000L)
                {
                    if (val < 631083780000000000L) { return new DateTime(631083780000000000L, DateTimeKind.Utc); }
                    if (val < 631210788000000000L) { return new DateTime(631210788000000000L, DateTimeKind.Utc); }
                    if (val < 631398276000000000L) { return new DateTime(631398276000000000L, DateTimeKind.Utc); }
                    if (val < 631531332000000000L) { return new DateTime(631531332000000000L, DateTimeKind.Utc); }
                    if (val < 631712772000000000L) { return new DateTime(631712772000000000L, DateTimeKind.Utc); }
                    if (val < 631845828000000000L) { return new DateTime(631845828000000000L, DateTimeKind.Utc); }
                    if (val < 632027268000000000L) { return new DateTime(632027268000000000L, DateTimeKind.Utc); }
                    if (val < 632160324000000000L) { return new DateTime(632160324000000000L, DateTimeKind.Utc); }
                    if (val < 632347812000000000L) { return new DateTime(632347812000000000L, DateTimeKind.Utc); }
                    return new DateTime(632474820000000000L, DateTimeKind.Utc);
                }
                if (val < 634053348000000000L)
                {
                    if (val < 632662308000000000L) { return new DateTime(632662308000000000L, DateTimeKind.Utc); }
                    if (val < 632789316000000000L) { return new DateTime(632789316000000000L, DateTimeKind.Utc); }
                    if (val < 632976804000000000L) { return new DateTime(632976804000000000L, DateTimeKind.Utc); }
                    if (val < 633103812000000000L) { return new DateTime(633103812000000000L, DateTimeKind.Utc); }
                    if (val < 633291300000000000L) { return new DateTime(633291300000000000L, DateTimeKind.Utc); }
                    if (val < 633424356000000000L) { return new DateTime(633424356000000000L, DateTimeKind.Utc); }
                    if (val < 633605796000000000L) { return new DateTime(633605796000000000L, DateTimeKind.Utc); }
                    if (val < 633738852000000000L) { return new DateTime(633738852000000000L, DateTimeKind.Utc); }
                    if (val < 633920292000000000L) { return new DateTime(633920292000000000L, DateTimeKind.Utc); }
                    return new DateTime(634053348000000000L, DateTimeKind.Utc);
                }
                // Tail of the first region, reached when val is at least 634053348000000000. Every
                // line returns its own bound.
                if (val < 634240836000000000L) { return new DateTime(634240836000000000L, DateTimeKind.Utc); }
                if (val < 634367844000000000L) { return new DateTime(634367844000000000L, DateTimeKind.Utc); }
                if (val < 634555332000000000L) { return new DateTime(634555332000000000L, DateTimeKind.Utc); }
                if (val < 634682340000000000L) { return new DateTime(634682340000000000L, DateTimeKind.Utc); }
                if (val < 634869828000000000L) { return new DateTime(634869828000000000L, DateTimeKind.Utc); }
                if (val < 635002884000000000L) { return new DateTime(635002884000000000L, DateTimeKind.Utc); }
                if (val < 635184324000000000L) { return new DateTime(635184324000000000L, DateTimeKind.Utc); }
                if (val < 635317380000000000L) { return new DateTime(635317380000000000L, DateTimeKind.Utc); }
                if (val < 635498820000000000L) { return new DateTime(635498820000000000L, DateTimeKind.Utc); }
                // Returns the coarse bound itself for values in [635498820000000000,
                // 635631876000000000).
                return new DateTime(635631876000000000L, DateTimeKind.Utc);
            }
            // The remaining regions are single-level blocks of ten boundaries each, and every
            // fall-through returns its block bound. Example: val = 638100000000000000 passes this
            // test and the next, then stops at 638153892000000000. At that instant UtcToLocal
            // switches from +1 h to +2 h.
            if (val < 637210404000000000L)
            {
                if (val < 635813316000000000L) { return new DateTime(635813316000000000L, DateTimeKind.Utc); }
                if (val < 635946372000000000L) { return new DateTime(635946372000000000L, DateTimeKind.Utc); }
                if (val < 636133860000000000L) { return new DateTime(636133860000000000L, DateTimeKind.Utc); }
                if (val < 636260868000000000L) { return new DateTime(636260868000000000L, DateTimeKind.Utc); }
                if (val < 636448356000000000L) { return new DateTime(636448356000000000L, DateTimeKind.Utc); }
                if (val < 636575364000000000L) { return new DateTime(636575364000000000L, DateTimeKind.Utc); }
                if (val < 636762852000000000L) { return new DateTime(636762852000000000L, DateTimeKind.Utc); }
                if (val < 636895908000000000L) { return new DateTime(636895908000000000L, DateTimeKind.Utc); }
                if (val < 637077348000000000L) { return new DateTime(637077348000000000L, DateTimeKind.Utc); }
                return new DateTime(637210404000000000L, DateTimeKind.Utc);
            }
            if (val < 638788932000000000L)
            {
                if (val < 637391844000000000L) { return new DateTime(637391844000000000L, DateTimeKind.Utc); }
                if (val < 637524900000000000L) { return new DateTime(637524900000000000L, DateTimeKind.Utc); }
                if (val < 637712388000000000L) { return new DateTime(637712388000000000L, DateTimeKind.Utc); }
                if (val < 637839396000000000L) { return new DateTime(637839396000000000L, DateTimeKind.Utc); }
                if (val < 638026884000000000L) { return new DateTime(638026884000000000L, DateTimeKind.Utc); }
                if (val < 638153892000000000L) { return new DateTime(638153892000000000L, DateTimeKind.Utc); }
                if (val < 638341380000000000L) { return new DateTime(638341380000000000L, DateTimeKind.Utc); }
                if (val < 638474436000000000L) { return new DateTime(638474436000000000L, DateTimeKind.Utc); }
                if (val < 638655876000000000L) { return new DateTime(638655876000000000L, DateTimeKind.Utc); }
                return new DateTime(638788932000000000L, DateTimeKind.Utc);
            }
            if (val < 640367460000000000L)
            {
                if (val < 638970372000000000L) { return new DateTime(638970372000000000L, DateTimeKind.Utc); }
                if (val < 639103428000000000L) { return new DateTime(639103428000000000L, DateTimeKind.Utc); }
                if (val < 639284868000000000L) { return new DateTime(639284868000000000L, DateTimeKind.Utc); }
                if (val < 639417924000000000L) { return new DateTime(639417924000000000L, DateTimeKind.Utc); }
                if (val < 639605412000000000L) { return new DateTime(639605412000000000L, DateTimeKind.Utc); }
                if (val < 639732420000000000L) { return new DateTime(639732420000000000L, DateTimeKind.Utc); }
                if (val < 639919908000000000L) { return new DateTime(639919908000000000L, DateTimeKind.Utc); }
                if (val < 640046916000000000L) { return new DateTime(640046916000000000L, DateTimeKind.Utc); }
                if (val < 640234404000000000L) { return new DateTime(640234404000000000L, DateTimeKind.Utc); }
                return new DateTime(640367460000000000L, DateTimeKind.Utc);
            }
            if (val < 641939940000000000L)
            {
                if (val < 640548900000000000L) { return new DateTime(640548900000000000L, DateTimeKind.Utc); }
                if (val < 640681956000000000L) { return new DateTime(640681956000000000L, DateTimeKind.Utc); }
                if (val < 640863396000000000L) { return new DateTime(640863396000000000L, DateTimeKind.Utc); }
                if (val < 640996452000000000L) { return new DateTime(640996452000000000L, DateTimeKind.Utc); }
                if (val < 641183940000000000L) { return new DateTime(641183940000000000L, DateTimeKind.Utc); }
                if (val < 641310948000000000L) { return new DateTime(641310948000000000L, DateTimeKind.Utc); }
                if (val < 641498436000000000L) { return new DateTime(641498436000000000L, DateTimeKind.Utc); }
                if (val < 641625444000000000L) { return new DateTime(641625444000000000L, DateTimeKind.Utc); }
                if (val < 641812932000000000L) { return new DateTime(641812932000000000L, DateTimeKind.Utc); }
                return new DateTime(641939940000000000L, DateTimeKind.Utc);
            }
            // Final explicit boundaries. Any val below 642756420000000000 finds its next change
            // here.
            if (val < 642127428000000000L) { return new DateTime(642127428000000000L, DateTimeKind.Utc); }
            if (val < 642260484000000000L) { return new DateTime(642260484000000000L, DateTimeKind.Utc); }
            if (val < 642441924000000000L) { return new DateTime(642441924000000000L, DateTimeKind.Utc); }
            if (val < 642574980000000000L) { return new DateTime(642574980000000000L, DateTimeKind.Utc); }
            if (val < 642756420000000000L) { return new DateTime(642756420000000000L, DateTimeKind.Utc); }
            // Every val at or past 642756420000000000 gets this one constant. It is
            // 58,680,000,000,000 ticks (5,868,000 seconds) after the last tested boundary, the
            // same gap that separates the last two keys of the UTC threshold list. The value is
            // returned even when val is later than it, so from 642815100000000000 on the result is
            // not after the input.
            return new DateTime(642815100000000000L, DateTimeKind.Utc);
        }

        /// <summary>Gets the time zone thresholds, keyed on UTC time.</summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            //if the backing field is null, then we instantiate it
            if (_utcThresholds == null)
            {
                // Double-checked initialization. The unlocked test above skips the lock once the
                // cache is filled, and this lock makes first callers wait so that, of several
                // threads that all saw null, only one builds the list. Each cache has its own lock
                // object, so building this list does not hold up a first call to
                // GetLocalThresholds.
                lock (_lockUtcObj)
                {
                    // Tested again inside the lock because another thread may have assigned the
                    // field while this one waited. Without this check the list would be built a
                    // second time and the stored reference replaced.
                    if (_utcThresholds == null)
                    {
                        // InitializeUtcThresholds is static and returns a new list on every call,
                        // while the field belongs to the instance. Each Converter148 object
                        // therefore builds and keeps its own copy on first use.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // Returns the cached reference, so repeated calls on one instance give the same list
            // object.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC-keyed history, with keys ascending in the order the entries are added.
        /// Each entry pairs a seconds-based key with exactly one offset, given in seconds: 3208,
        /// 3600, 7200 or 10800. These are the tick offsets of the conversion methods divided by
        /// 10,000,000. The returned list keeps the order of the code, so entries must be inserted
        /// in key order.
        /// </summary>
        private static IReadOnlyList<ITimeZoneThreshold> InitializeUtcThresholds()
        {
          List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
// Reassigned to a fresh list before every entry below, so no two thresholds share an offsets list.
List<ITimeZoneOffset> offsets;
ITimeZoneThreshold threshold;

offsets = new List<ITimeZoneOffset>();
// The only offset that is not a whole number of hours: 3208 seconds, labelled LMT, on the earliest
// key.
offsets.Add(new TimeZoneOffset(3208, "LMT"));
// Keys are not the conversion methods' tick values divided by 10,000,000 (1648854392 here against
// 59713542392 for the first tick boundary). Values therefore cannot be copied between the two
// kinds of table without conversion.
threshold = new TimeZoneThreshold(1648854392L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(2377202400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(2390425200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(2407453200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(2420758800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(2438902800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(2452208400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3132003600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3213651600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3226352400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3242682000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3258406800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3274131600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3289856400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3294345600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
// Two keys 3600 seconds apart (3294345600 and 3294349200) give a one-hour CET entry between a CEST
// entry and the first three-hour entry. This mirrors the one-hour +1 h interval that UtcToLocal
// has just before its first +3 h branch.
threshold = new TimeZoneThreshold(3294349200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
// 10800 seconds is the three-hour offset, the 108,000,000,000-tick branches of the conversion
// methods. The run CET, CEMT-3, CEST, CEMT-3, CET here has the same order as UtcToLocal's +1, +3,
// +2, +3, +1 h branches.
offsets.Add(new TimeZoneOffset(10800, "CEMT-3"));
threshold = new TimeZoneThreshold(3304972800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3309728400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(10800, "CEMT-3"));
threshold = new TimeZoneThreshold(3313515600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3322429200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3337635600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3353277600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3356298000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(10800, "CEMT-3"));
// Second three-hour group: CEST, CEMT-3, CEST, then CET, the same +2, +3, +2, +1 h order as
// UtcToLocal's second three-hour stretch.
threshold = new TimeZoneThreshold(3360528000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3368998800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3385933200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3400448400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3416778000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3431898000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4386438000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
// A second CET entry directly after a CET entry, so consecutive entries can carry the same offset,
// and code walking this list must not assume alternation. The conversion methods show the same
// split as two adjacent +1 h intervals.
threshold = new TimeZoneThreshold(4394739600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4409859600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4425584400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4441309200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4457034000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4472758800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4488483600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4504208400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4519933200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4536262800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4551987600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4567712400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4583437200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4599162000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4614886800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4630611600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4646336400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4662061200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4677786000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4693510800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4709235600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4725565200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4741290000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4757014800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4772739600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4788464400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4804189200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4819914000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4835638800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4851363600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4867088400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4882813200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4899142800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4917286800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4930592400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4948736400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4962042000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4980186000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4993491600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5012240400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5024941200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5043690000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5056390800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5075139600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5088445200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5106589200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5119894800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5138038800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5151344400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5170093200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5182794000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5201542800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5214243600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5232992400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5245693200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5264442000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5277747600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5295891600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5309197200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5327341200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5340646800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5359395600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5372096400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5390845200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5403546000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5422294800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5435600400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5453744400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5467050000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5485194000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5498499600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5516643600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5529949200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5548698000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5561398800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5580147600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5592848400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5611597200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5624902800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5643046800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5656352400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5674496400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5687802000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5706550800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5719251600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5738000400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5750701200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5769450000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5782755600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5800899600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5814205200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5832349200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5845654800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5863798800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5877104400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5895853200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5908554000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5927302800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5940003600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5958752400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5972058000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5990202000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6003507600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6021651600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6034957200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6053706000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6066406800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6085155600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6097856400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6116605200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6129306000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6148054800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6161360400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6179504400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6192810000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6210954000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
// Last entry, CET, 5,868,000 seconds after the previous key. No later entry exists, so the list
// says nothing past this key.
threshold = new TimeZoneThreshold(6216822000L, offsets);
thresholds.Add(threshold);

            // AsReadOnly wraps the list without copying it. The List itself is not stored anywhere
            // else, so the wrapper is the only route to it, and its IReadOnlyList surface offers
            // no way to add or remove entries.
            return thresholds.AsReadOnly();
        }

        /// <summary>Gets the time zone thresholds, keyed on local time.</summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            //if the backing field is null, then we instantiate it
            if (_localThresholds == null)
            {
                // Same double-checked pattern as GetUtcThresholds but with its own lock object, so
                // the two caches fill independently.
                lock (_lockLocalObj)
                {
                    // Re-checked after acquiring the lock, so a list assigned by a thread that
                    // arrived first is kept rather than rebuilt.
                    if (_localThresholds == null)
                    {
                        // Static builder, per-instance field: as with the UTC list, every
                        // converter instance holds its own local list.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }

        /// <summary>
        /// Builds the local-keyed history with keys strictly ascending. It has more entries than
        /// the UTC list because some entries carry two offsets, with the preceding entry's offset
        /// listed first. Apart from those extra entries, the sequence of offsets follows the UTC
        /// list.
        /// </summary>
        private static IReadOnlyList<ITimeZoneThreshold> InitializeLocalThresholds()
        {
          List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
List<ITimeZoneOffset> offsets;
ITimeZoneThreshold threshold;

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3208, "LMT"));
// The key is 3600 above the UTC list's first key (1648857992 against 1648854392). Elsewhere the
// difference varies, for example 7200 for the first CET entry, so no single shift turns one list
// into the other.
threshold = new TimeZoneThreshold(1648857992L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(2377209600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(2390428800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
// First two-offset entry, CEST then CET, 3600 seconds after the preceding single CEST entry. That
// width equals the one-hour repeated span LocalToUtc covers with a pair of identical -2 h
// branches, and CEST, listed first, is also the offset LocalToUtc applies across such a span.
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(2390432400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(2407460400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(2420762400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(2420766000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(2438910000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(2452212000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(2452215600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3132010800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3213655200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3213658800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3226359600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3242685600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3242689200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3258414000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3274135200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3274138800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3289863600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3294349200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
// Here the two-offset entry is 3600 seconds after a single CEST entry and 7200 seconds before the
// next single CET entry, so the spacing around the short CET period differs from the regular
// yearly pattern.
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3294352800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3294360000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(10800, "CEMT-3"));
threshold = new TimeZoneThreshold(3304980000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(10800, "CEMT-3"));
// CEMT-3 and CEST pair, 3600 seconds after the single CEMT-3 entry, matching the one hour repeated
// when the offset falls from three hours to two.
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3304983600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3309739200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(10800, "CEMT-3"));
threshold = new TimeZoneThreshold(3313519200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(10800, "CEMT-3"));
// CEMT-3 and CET pair, 7200 seconds after the single CEMT-3 entry. The drop from three hours
// straight to one repeats two hours of local time, matching the two-hour second -3 h branch in
// LocalToUtc.
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3313526400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3322436400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3337639200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3337642800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3353284800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3356308800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(10800, "CEMT-3"));
threshold = new TimeZoneThreshold(3360535200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(10800, "CEMT-3"));
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3360538800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3369002400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3369006000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3385940400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3400452000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3400455600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3416785200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(3431901600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(3431905200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4386441600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
// A second CET entry directly after a CET entry, as in the UTC list. No two-offset entry sits
// between them because the offset does not change there.
threshold = new TimeZoneThreshold(4394746800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4409863200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4409866800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4425591600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4441312800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4441316400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4457041200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4472762400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4472766000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4488490800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4504212000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4504215600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4519940400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4536266400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4536270000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4551994800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4567716000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4567719600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4583444400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4599165600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4599169200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4614894000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4630615200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4630618800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4646343600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4662064800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4662068400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4677793200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4693514400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4693518000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4709242800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4725568800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4725572400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4741297200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4757018400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4757022000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4772746800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4788468000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4788471600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4804196400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4819917600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4819921200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4835646000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4851367200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4851370800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4867095600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4882816800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4882820400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4899150000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4917290400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4917294000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4930599600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4948740000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4948743600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4962049200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(4980189600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4980193200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(4993498800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5012244000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5012247600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5024948400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5043693600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5043697200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5056398000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5075143200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5075146800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5088452400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5106592800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5106596400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5119902000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5138042400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5138046000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5151351600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5170096800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5170100400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5182801200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5201546400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5201550000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5214250800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5232996000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5232999600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5245700400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5264445600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5264449200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5277754800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5295895200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5295898800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5309204400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5327344800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5327348400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5340654000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5359399200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5359402800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5372103600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5390848800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5390852400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5403553200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5422298400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5422302000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5435607600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5453748000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5453751600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5467057200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5485197600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5485201200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5498506800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5516647200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5516650800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5529956400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5548701600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5548705200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5561406000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5580151200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5580154800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5592855600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5611600800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5611604400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5624910000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5643050400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5643054000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5656359600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5674500000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5674503600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5687809200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5706554400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5706558000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5719258800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5738004000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5738007600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5750708400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5769453600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5769457200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5782762800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5800903200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5800906800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5814212400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5832352800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5832356400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5845662000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5863802400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5863806000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5877111600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5895856800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5895860400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5908561200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5927306400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5927310000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5940010800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5958756000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5958759600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5972065200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(5990205600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(5990209200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6003514800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6021655200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6021658800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6034964400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6053709600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6053713200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6066414000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6085159200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6085162800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6097863600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6116608800L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6116612400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6129313200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6148058400L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6148062000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6161367600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6179508000L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6179511600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6192817200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
threshold = new TimeZoneThreshold(6210957600L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(7200, "CEST"));
offsets.Add(new TimeZoneOffset(3600, "CET"));
threshold = new TimeZoneThreshold(6210961200L, offsets);
thresholds.Add(threshold);

offsets = new List<ITimeZoneOffset>();
offsets.Add(new TimeZoneOffset(3600, "CET"));
// Final entry, CET only. As in the UTC list, nothing follows it.
threshold = new TimeZoneThreshold(6216825600L, offsets);
thresholds.Add(threshold);

            // GetLocalThresholds stores this wrapper, so the whole build runs once per instance.
            return thresholds.AsReadOnly();
        }

        /// <summary>Gets the time zone threshold information provider.</summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                //if the backing field is null, then we instantiate it
                if (_infoObj == null)
                {
                    // Lazy creation of the info object, double-checked like the threshold caches
                    // but guarded by its own lock.
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            // Passes this converter itself, so the info object refers back to the
                            // instance that created it.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                // Every later read returns the same info object.
                return _infoObj;
            }
        }

        /// <summary>Initializes a new instance of the <see cref="Converter148"/> converter class.</summary>
        public Converter148()
        {

        }

        /// <summary>
        /// Cache for the UTC-keyed list; it is null until GetUtcThresholds first runs, then set
        /// once and never cleared.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Cache for the local-keyed list, filled the same way by GetLocalThresholds.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// The lock objects are private and readonly and are created with the instance, so no
        /// outside code can lock on them, and each cache has its own. A single shared lock would
        /// make first calls for different caches wait on each other.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
    }
}
