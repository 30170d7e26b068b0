/*
 * Converts DateTime values between UTC and one zone's local clock by comparing raw tick counts
 * with hard-coded transition instants, then adding or subtracting the offset for the matching
 * range: 49200000000, 36000000000 or 72000000000 ticks (4920, 3600 or 7200 seconds). UtcToLocal,
 * LocalToUtc and GetNextDSTChange each walk their own ascending, nested if-chains, and
 * GetNextDSTChange first routes non-UTC input through LocalToUtc. The same transitions also exist
 * as a UTC-keyed list and a local-keyed list of TimeZoneThreshold objects. Each list is built once
 * on first request under its own lock and then cached, and so is the TimeZoneThresholdInfo created
 * from the converter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Converts a 'UTC date/time' to a corresponding 'Local date/time' and vice versa.
    /// </summary>
    /// <remarks>
    /// Time zone: Central European Time ('Europe/Zagreb').
    ///
    /// This class is intended to be implementation-independent and portable across different systems, with no dependency
    /// on the existence of and information resided in external libraries bundled with the host OS.
    /// </remarks>
    internal sealed class Converter187 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Fields        
        /// <summary>
        /// Guards the one-time build of _utcThresholds in GetUtcThresholds. Each of the three
        /// caches has its own lock object, so a thread building one list never blocks a caller that
        /// is waiting for a different cache.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Guards the one-time build of _localThresholds in GetLocalThresholds. It is kept separate
        /// from the UTC lock so that the two lists can be initialized concurrently by different
        /// threads.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards the one-time creation of _infoObj in the ThresholdInfo getter, independently of
        /// the two threshold-list locks.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Cache for the UTC-keyed threshold list. It is null until the first GetUtcThresholds
        /// call, then assigned once and returned as the same instance to every later caller for the
        /// life of this converter.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Cache for the local-keyed threshold list, null until the first GetLocalThresholds call.
        /// That list holds more entries than the UTC list, because each change from the 7200-second
        /// offset back to 3600 seconds gets an extra entry for the local hour that occurs twice.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Cache for the TimeZoneThresholdInfo built from this converter. It is null until the
        /// ThresholdInfo getter first runs, and after that the getter returns it without creating
        /// another.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the id of the time zone whose 'UTC time thresholds' and 'local time thresholds' the converter uses to carry out conversions.
        /// </summary>
        public string TimeZoneId { get { return "187"; } }

        /// <summary>
        /// Gets the name of the time zone whose 'UTC time thresholds' and 'local time thresholds' the converter uses to carry out conversions.
        /// </summary>
        public string TimeZoneName {  get { return "Europe/Zagreb"; } }
        #endregion

        #region Methods
        /// <summary>
        /// Converts a 'UTC date/time' to a corresponding 'Local date/time'.
        /// </summary>
        /// <param name="utc"> the DateTime object presumably expressed in terms of UTC time zone. </param>
        /// <returns>
        /// A DateTime object whose value is presumably expressed in terms of 'Local time zone' corresponding to the input DateTime object.
        /// </returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only the tick count is read. The input's Kind is never examined, so a Local or
            // Unspecified value is converted as if it were UTC. Every test below is a strict
            // less-than, so a value exactly equal to a threshold belongs to the range after it.
            // For example, lUtc = 612297720000000000 fails the one-hour test and receives the
            // two-hour offset.
            var lUtc = utc.Ticks;

            // Everything before the first threshold gets the 4920-second offset, which is
            // 49200000000 ticks at 10,000,000 ticks per second and matches the LMT entries in both
            // threshold lists. Example: lUtc = 0 (DateTime.MinValue) returns 49200000000 ticks,
            // which is why no clamping is needed on this side.
            if (lUtc < 594216814800000000L)
            {
                // The result is tagged Unspecified rather than Local, so it is never interpreted
                // through the host machine's own zone. Only LocalToUtc tags its results as Utc.
                return new DateTime((lUtc + 49200000000L), DateTimeKind.Unspecified);
            }
            
            // The top-level tests split the timeline into a few large blocks, and the inner chains
            // then scan a single block. A lookup therefore makes a few comparisons per level
            // instead of walking every threshold in order. This block covers lUtc from
            // 594216814800000000 up to, but not including, 613689732000000000.
            if (lUtc < 613689732000000000L)
            {
                // The first range inside this block runs from the first threshold up to
                // 612297720000000000 at one hour. Trace at its start: lUtc = 594216814800000000
                // maps to local 594216850800000000, while the tick before it maps to
                // 594216863999999999. So local time steps back about 13200000000 ticks (1320
                // seconds) where the offset falls from 4920 to 3600 seconds.
                if (lUtc < 612297720000000000L)
                {
                    // One hour is 36000000000 ticks, the same amount as the 3600-second CET
                    // entries in the threshold lists. LocalToUtc subtracts exactly this amount for
                    // the matching local range.
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 612783396000000000L)
                {
                    // At 612297720000000000 the offset rises to two hours, so local time jumps
                    // forward. The tick before the threshold maps to 612297755999999999, and the
                    // threshold itself maps to 612297792000000000. No UTC input produces a local
                    // value in [612297756000000000, 612297792000000000), although LocalToUtc still
                    // accepts values in that range.
                    return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 612910404000000000L)
                {
                    // At 612783396000000000 the offset drops back to one hour, so local time
                    // repeats. The tick before the threshold maps to 612783467999999999 and the
                    // threshold itself maps to 612783432000000000. Every local value in
                    // [612783432000000000, 612783468000000000) is therefore produced by two
                    // different UTC inputs, one hour apart.
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 613073700000000000L)
                {
                    // From here on the ranges alternate between two hours and one hour. Each
                    // branch differs from its neighbours only in its upper bound and in which of
                    // the two offsets it adds, so keeping the bounds in ascending order is what
                    // makes the first matching test the right one.
                    return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 613230948000000000L)
                {
                    // One-hour range from 613073700000000000 up to 613230948000000000. Example:
                    // lUtc = 613100000000000000 returns 613136000000000000.
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 613388196000000000L)
                {
                    // Two-hour range from 613230948000000000 up to 613388196000000000. The result
                    // is 72000000000 ticks above the input.
                    return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 613466748000000000L)
                {
                    // This range and the next one both add one hour, so 613466748000000000 is a
                    // threshold where the offset does not change. It matches the pair of
                    // consecutive CET entries in both threshold lists. GetNextDSTChange does not
                    // return it, and a local value near it is neither skipped nor repeated.
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 613576548000000000L)
                {
                    // This is the second of the two adjacent one-hour ranges. It ends at
                    // 613576548000000000, where the two-hour offset returns and local time jumps
                    // forward again.
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                // Two hours for [613576548000000000, 613689732000000000), the last range of the
                // first block. At its upper bound the offset returns to one hour for a long span.
                return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
            }
            
            // Second top-level block, covering [613689732000000000, 626795748000000000). Its ten
            // ranges are tested in a flat chain.
            if (lUtc < 626795748000000000L)
            {
                // The first range of this block is much longer than its neighbours. It ends at
                // 625427964000000000, which is another threshold with one hour on both sides,
                // matching consecutive CET entries in the lists.
                if (lUtc < 625427964000000000L)
                {
                    // One hour for [613689732000000000, 625427964000000000). There is no two-hour
                    // range anywhere in this span, so no local time is skipped or repeated inside
                    // it.
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 625531716000000000L)
                {
                    // One hour again, up to 625531716000000000. This and the previous branch
                    // return the same value, so for conversion the two ranges behave as one, and
                    // GetNextDSTChange returns only 625531716000000000.
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 625688964000000000L)
                {
                    // From 625531716000000000 the two-hour range returns, and a regular
                    // alternation of two-hour and one-hour ranges continues through the rest of
                    // the tree.
                    return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 625846212000000000L)
                {
                    // One hour for [625688964000000000, 625846212000000000). At 625688964000000000
                    // the offset falls, so local values in the following hour occur twice.
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 626009508000000000L)
                {
                    // Two hours for [625846212000000000, 626009508000000000). At the lower bound,
                    // local time jumps from 625882211999999999 to 625918212000000000.
                    return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 626166756000000000L)
                {
                    // One hour for [626009508000000000, 626166756000000000).
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 626324004000000000L)
                {
                    // Two hours for [626166756000000000, 626324004000000000).
                    return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 626481252000000000L)
                {
                    // One hour for [626324004000000000, 626481252000000000).
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 626638500000000000L)
                {
                    // Two hours for [626481252000000000, 626638500000000000).
                    return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                }
                // One hour for [626638500000000000, 626795748000000000), which closes this block.
                // The next block starts with a two-hour range.
                return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
            }
            
            // Third top-level block, covering [626795748000000000, 628374276000000000). It has ten
            // ranges in a flat chain, starting with two hours.
            if (lUtc < 628374276000000000L)
            {
                if (lUtc < 626952996000000000L)
                {
                    // Two hours for [626795748000000000, 626952996000000000). Example: lUtc =
                    // 626800000000000000 returns 626872000000000000.
                    return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 627110244000000000L)
                {
                    // One hour for [626952996000000000, 627110244000000000).
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 627267492000000000L)
                {
                    // Two hours for [627110244000000000, 627267492000000000).
                    return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 627424740000000000L)
                {
                    // One hour for [627267492000000000, 627424740000000000).
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 627581988000000000L)
                {
                    // Two hours for [627424740000000000, 627581988000000000).
                    return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 627739236000000000L)
                {
                    // One hour for [627581988000000000, 627739236000000000).
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 627902532000000000L)
                {
                    // Two hours for [627739236000000000, 627902532000000000).
                    return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 628059780000000000L)
                {
                    // One hour for [627902532000000000, 628059780000000000).
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 628217028000000000L)
                {
                    // Two hours for [628059780000000000, 628217028000000000).
                    return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                }
                // One hour for [628217028000000000, 628374276000000000), the last range of the
                // third block.
                return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
            }
            
            // Fourth and last bounded block, reaching the final threshold 642756420000000000. It
            // nests one more level: each sub-block holds ten ranges and always starts with a
            // two-hour range, and the sub-block bounds run from 629952804000000000 up to
            // 642574980000000000.
            if (lUtc < 642756420000000000L)
            {
                // First sub-block, covering [628374276000000000, 629952804000000000).
                if (lUtc < 629952804000000000L)
                {
                    if (lUtc < 628531524000000000L)
                    {
                        // Two hours for [628374276000000000, 628531524000000000).
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 628688772000000000L)
                    {
                        // One hour for [628531524000000000, 628688772000000000).
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 628846020000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 629003268000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 629160516000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 629317764000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 629475012000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 629638308000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 629819748000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    // One hour for [629819748000000000, 629952804000000000), ending this
                    // sub-block. The upper bound matches the CET entry 4930592400 in the UTC list.
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 631531332000000000L)
                {
                    if (lUtc < 630134244000000000L)
                    {
                        // Two hours from 629952804000000000. Example: lUtc = 630000000000000000
                        // returns 630072000000000000.
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 630267300000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 630448740000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 630581796000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 630769284000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 630896292000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 631083780000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 631210788000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 631398276000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    // One hour for [631398276000000000, 631531332000000000), closing the second
                    // sub-block.
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 633103812000000000L)
                {
                    if (lUtc < 631712772000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 631845828000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 632027268000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 632160324000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 632347812000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 632474820000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 632662308000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 632789316000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 632976804000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    // One hour for [632976804000000000, 633103812000000000).
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 634682340000000000L)
                {
                    if (lUtc < 633291300000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 633424356000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 633605796000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 633738852000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 633920292000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 634053348000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 634240836000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 634367844000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 634555332000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    // One hour for [634555332000000000, 634682340000000000).
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 636260868000000000L)
                {
                    if (lUtc < 634869828000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 635002884000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 635184324000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 635317380000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 635498820000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 635631876000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 635813316000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 635946372000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 636133860000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    // One hour for [636133860000000000, 636260868000000000).
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 637839396000000000L)
                {
                    if (lUtc < 636448356000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 636575364000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 636762852000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 636895908000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 637077348000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 637210404000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 637391844000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 637524900000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 637712388000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    // One hour for [637712388000000000, 637839396000000000).
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 639417924000000000L)
                {
                    if (lUtc < 638026884000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 638153892000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 638341380000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 638474436000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 638655876000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 638788932000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 638970372000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 639103428000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 639284868000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    // One hour for [639284868000000000, 639417924000000000).
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 640996452000000000L)
                {
                    if (lUtc < 639605412000000000L)
                    {
                        // Two hours up to 639605412000000000, where the offset falls. LocalToUtc
                        // handles the local hour repeated after that instant inside the same
                        // two-hour test as the range before it.
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 639732420000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 639919908000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 640046916000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 640234404000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 640367460000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 640548900000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 640681956000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 640863396000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    // One hour for [640863396000000000, 640996452000000000).
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                else if (lUtc < 642574980000000000L)
                {
                    if (lUtc < 641183940000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 641310948000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 641498436000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 641625444000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 641812932000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 641939940000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 642127428000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 642260484000000000L)
                    {
                        return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                    }
                    else if (lUtc < 642441924000000000L)
                    {
                        return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
                    }
                    // One hour for [642441924000000000, 642574980000000000).
                    return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
                }
                // Two hours for [642574980000000000, 642756420000000000), which is the last
                // two-hour range the converter knows.
                return new DateTime((lUtc + 72000000000L), DateTimeKind.Unspecified);
            }
            // At or past 642756420000000000 every value gets one hour, with no upper bound. This
            // is the only branch where lUtc + 36000000000 can exceed DateTime.MaxValue.Ticks, and
            // in that case the DateTime constructor throws ArgumentOutOfRangeException.
            return new DateTime((lUtc + 36000000000L), DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Converts a 'Local date/time' to a corresponding 'UTC date/time'.
        /// </summary>
        /// <param name="local"> the DateTime object presumably expressed in terms of 'Local time zone'. </param>
        /// <returns>
        /// A DateTime object whose value is presumably expressed in terms of UTC time zone corresponding to the input DateTime object.
        /// </returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Again only the ticks are read, and the Kind of local is ignored. These thresholds
            // are local tick counts, each equal to a UTC threshold plus one or two hours, so they
            // sit above the matching values in UtcToLocal. Where the clock falls back, the same
            // UTC threshold appears twice, at plus one hour and at plus two hours.
            var lLocal = local.Ticks;

            // Local values below the first UTC threshold plus one hour take the 4920-second
            // offset. Local times in [594216850800000000, 594216864000000000) are reachable under
            // both offsets, but they fail this test and take one hour. So local 594216863999999999
            // returns 594216827999999999 rather than the earlier instant 594216814799999999.
            if (lLocal < 594216850800000000L)
            {
                // A result below zero ticks is clamped to DateTime.MinValue.
                return new DateTime(Math.Max((lLocal - 49200000000L), 0L), DateTimeKind.Utc);
            }
            
            // Largest top-level block, covering local ticks below 634367916000000000. It is split
            // into nested sub-blocks and ends with a flat tail of else-if tests, so the order of
            // the bounds matters across all of them.
            if (lLocal < 634367916000000000L)
            {
                // First sub-block, covering local ticks below 613388268000000000.
                if (lLocal < 613388268000000000L)
                {
                    // Below 612297792000000000, which is UTC 612297720000000000 plus two hours,
                    // one hour is subtracted. This includes the local hour that UtcToLocal never
                    // produces. Example: local 612297774000000000 returns 612297738000000000, and
                    // UtcToLocal maps that to 612297810000000000, one hour later than the input.
                    if (lLocal < 612297792000000000L)
                    {
                        // Results are tagged DateTimeKind.Utc, unlike the Unspecified results of
                        // UtcToLocal. GetNextDSTChange relies on this when it passes them to its
                        // own search.
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 612783432000000000L)
                    {
                        // Two hours up to 612783432000000000, which is UTC 612783396000000000 plus
                        // one hour and the first local tick of the repeated hour.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 612783468000000000L)
                    {
                        // The repeated hour [612783432000000000, 612783468000000000) has its own
                        // test but the same two-hour subtraction, so each ambiguous local time
                        // maps to the earlier of its two UTC instants. Example: local
                        // 612783450000000000 returns 612783378000000000, which is before the
                        // threshold, and UtcToLocal maps it back to 612783450000000000.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 612910476000000000L)
                    {
                        // From 612783468000000000 (the UTC threshold plus two hours) the offset is
                        // one hour, since local values from there on are reached only after the
                        // clock has fallen back.
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 613073736000000000L)
                    {
                        // Two hours up to 613073736000000000, which is UTC 613073700000000000 plus
                        // one hour.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 613073772000000000L)
                    {
                        // Repeated hour after UTC 613073700000000000, bounded at plus two hours
                        // and resolved, like every such hour, by subtracting two hours.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 613231020000000000L)
                    {
                        // One hour up to 613231020000000000, which is UTC 613230948000000000 plus
                        // two hours, the end of the skipped local hour.
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    // Two hours for [613231020000000000, 613388268000000000). The upper bound is
                    // UTC 613388196000000000 plus two hours, and there is no separate bound at
                    // plus one hour, so this single branch also covers the repeated local hour
                    // after that threshold.
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 626009544000000000L)
                {
                    // One hour up to 613466784000000000, which is UTC 613466748000000000 plus one
                    // hour. The offset is one hour on both sides of that threshold, so there is a
                    // single split with no gap and no repeated hour.
                    if (lLocal < 613466784000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 613576620000000000L)
                    {
                        // One hour again up to 613576620000000000, which is UTC 613576548000000000
                        // plus two hours. Local values just below the bound form the skipped hour
                        // there.
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 613689768000000000L)
                    {
                        // Two hours up to 613689768000000000, which is UTC 613689732000000000 plus
                        // one hour.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 613689804000000000L)
                    {
                        // Repeated hour after UTC 613689732000000000, up to plus two hours, again
                        // resolved to the earlier UTC instant.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 625428000000000000L)
                    {
                        // One hour for the long span up to 625428000000000000, which is UTC
                        // 625427964000000000 plus one hour.
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 625531788000000000L)
                    {
                        // One hour up to 625531788000000000, which is UTC 625531716000000000 plus
                        // two hours. This and the previous branch give identical results.
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 625689000000000000L)
                    {
                        // Two hours up to 625689000000000000, the start of the repeated hour after
                        // UTC 625688964000000000.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 625689036000000000L)
                    {
                        // Repeated hour up to 625689036000000000, which is the UTC threshold plus
                        // two hours.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 625846284000000000L)
                    {
                        // One hour up to 625846284000000000, which is UTC 625846212000000000 plus
                        // two hours.
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    // Two hours from 625846284000000000 to 626009544000000000. The next sub-block
                    // begins at that bound and starts with the repeated hour's own test.
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 626953068000000000L)
                {
                    if (lLocal < 626009580000000000L)
                    {
                        // Repeated hour after UTC 626009508000000000: [626009544000000000,
                        // 626009580000000000), minus two hours.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 626166828000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 626324040000000000L)
                    {
                        // Two hours up to 626324040000000000, which is UTC 626324004000000000 plus
                        // one hour. Example: local 626300000000000000 returns 626228000000000000.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 626324076000000000L)
                    {
                        // Repeated hour after UTC 626324004000000000, up to plus two hours.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 626481324000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 626638536000000000L)
                    {
                        // Two hours up to 626638536000000000, which is UTC 626638500000000000 plus
                        // one hour.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 626638572000000000L)
                    {
                        // Repeated hour after UTC 626638500000000000.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 626795820000000000L)
                    {
                        // One hour up to 626795820000000000, which is UTC 626795748000000000 plus
                        // two hours.
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    // Two hours for [626795820000000000, 626953068000000000). The bound is UTC
                    // 626952996000000000 plus two hours, so the repeated hour after that threshold
                    // is folded into this branch.
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 628059852000000000L)
                {
                    if (lLocal < 627110316000000000L)
                    {
                        // One hour up to 627110316000000000, which is UTC 627110244000000000 plus
                        // two hours.
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 627267528000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 627267564000000000L)
                    {
                        // Repeated hour after UTC 627267492000000000, up to 627267564000000000.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 627424812000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 627582024000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 627582060000000000L)
                    {
                        // Repeated hour after UTC 627581988000000000, up to 627582060000000000.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 627739308000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 627902568000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 627902604000000000L)
                    {
                        // Repeated hour after UTC 627902532000000000, up to 627902604000000000.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    // One hour for [627902604000000000, 628059852000000000). The bound is UTC
                    // 628059780000000000 plus two hours.
                    return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 629160552000000000L)
                {
                    if (lLocal < 628217064000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 628217100000000000L)
                    {
                        // Repeated hour after UTC 628217028000000000.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 628374348000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 628531560000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 628531596000000000L)
                    {
                        // Repeated hour after UTC 628531524000000000.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 628688844000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 628846056000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 628846092000000000L)
                    {
                        // Repeated hour after UTC 628846020000000000.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 629003340000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    // Two hours for [629003340000000000, 629160552000000000). The bound is UTC
                    // 629160516000000000 plus one hour, and the repeated hour that follows is
                    // tested at the start of the next sub-block.
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 630134316000000000L)
                {
                    if (lLocal < 629160588000000000L)
                    {
                        // Repeated hour after UTC 629160516000000000, tested here as the first
                        // branch of this sub-block.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 629317836000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 629475048000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 629475084000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 629638380000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 629819784000000000L)
                    {
                        // Two hours up to 629819784000000000, which is UTC 629819748000000000 plus
                        // one hour. It matches the local-list entry 4917290400.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 629819820000000000L)
                    {
                        // Repeated hour up to 629819820000000000, matching the two-offset
                        // local-list entry 4917294000.
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 629952876000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    // Two hours for [629952876000000000, 630134316000000000). The bound is UTC
                    // 630134244000000000 plus two hours, so this branch also covers the repeated
                    // hour.
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 631210860000000000L)
                {
                    if (lLocal < 630267372000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 630448776000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 630448812000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 630581868000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 630769320000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 630769356000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 630896364000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 631083816000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 631083852000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    // One hour for [631083852000000000, 631210860000000000).
                    return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 632347848000000000L)
                {
                    if (lLocal < 631398312000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 631398348000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 631531404000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 631712808000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 631712844000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 631845900000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 632027304000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 632027340000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 632160396000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    // Two hours for [632160396000000000, 632347848000000000), ending at UTC
                    // 632347812000000000 plus one hour.
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 633291372000000000L)
                {
                    if (lLocal < 632347884000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 632474892000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 632662344000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 632662380000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 632789388000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 632976840000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 632976876000000000L)
                    {
                        return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                    }
                    else if (lLocal < 633103884000000000L)
                    {
                        return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                    }
                    // Two hours for [633103884000000000, 633291372000000000). The bound is UTC
                    // 633291300000000000 plus two hours, so the repeated hour is included here.
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 633424428000000000L)
                {
                    // The rest of this block is a flat chain. One hour up to 633424428000000000,
                    // which is UTC 633424356000000000 plus two hours.
                    return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 633605832000000000L)
                {
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 633605868000000000L)
                {
                    // Repeated hour after UTC 633605796000000000.
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 633738924000000000L)
                {
                    return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 633920328000000000L)
                {
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 633920364000000000L)
                {
                    // Repeated hour after UTC 633920292000000000.
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 634053420000000000L)
                {
                    return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 634240872000000000L)
                {
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 634240908000000000L)
                {
                    // Repeated hour after UTC 634240836000000000.
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                // One hour for [634240908000000000, 634367916000000000). The bound is UTC
                // 634367844000000000 plus two hours, which is also where the next top-level block
                // begins.
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            
            // Second top-level block, covering local ticks [634367916000000000,
            // 635498856000000000).
            if (lLocal < 635498856000000000L)
            {
                // Two hours up to 634555368000000000, which is UTC 634555332000000000 plus one
                // hour.
                if (lLocal < 634555368000000000L)
                {
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 634555404000000000L)
                {
                    // Repeated hour after UTC 634555332000000000, ending at plus two hours.
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 634682412000000000L)
                {
                    return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 634869864000000000L)
                {
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 634869900000000000L)
                {
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 635002956000000000L)
                {
                    return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 635184360000000000L)
                {
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 635184396000000000L)
                {
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 635317452000000000L)
                {
                    return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                }
                // Two hours for [635317452000000000, 635498856000000000). The bound is UTC
                // 635498820000000000 plus one hour, and the repeated hour after it is tested first
                // in the next block.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            
            // Third top-level block, covering local ticks [635498856000000000,
            // 636448428000000000).
            if (lLocal < 636448428000000000L)
            {
                if (lLocal < 635498892000000000L)
                {
                    // Repeated hour after UTC 635498820000000000, minus two hours.
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 635631948000000000L)
                {
                    return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 635813352000000000L)
                {
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 635813388000000000L)
                {
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 635946444000000000L)
                {
                    return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 636133896000000000L)
                {
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 636133932000000000L)
                {
                    return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
                }
                else if (lLocal < 636260940000000000L)
                {
                    return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
                }
                // Two hours for [636260940000000000, 636448428000000000). The bound is UTC
                // 636448356000000000 plus two hours, so this branch also covers the repeated hour
                // after that threshold.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            
            // The remaining local ticks are tested in one flat chain, alternating as one hour, two
            // hours, and the repeated hour at two hours.
            if (lLocal < 636575436000000000L)
            {
                // One hour up to 636575436000000000, which is UTC 636575364000000000 plus two
                // hours.
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 636762888000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 636762924000000000L)
            {
                // Repeated hour after UTC 636762852000000000.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 636895980000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 637077384000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 637077420000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 637210476000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 637391880000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 637391916000000000L)
            {
                // Repeated hour after UTC 637391844000000000.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 637524972000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 637712424000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 637712460000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 637839468000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 638026920000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 638026956000000000L)
            {
                // Repeated hour after UTC 638026884000000000.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 638153964000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 638341416000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 638341452000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 638474508000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 638655912000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 638655948000000000L)
            {
                // Repeated hour after UTC 638655876000000000.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 638789004000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 638970408000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 638970444000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 639103500000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 639284904000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 639284940000000000L)
            {
                // Repeated hour after UTC 639284868000000000.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 639417996000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 639605484000000000L)
            {
                // This one test covers both the two-hour range and the repeated hour after UTC
                // 639605412000000000. Its bound, 639605484000000000, is that threshold plus two
                // hours, and there is no separate test at plus one hour, because both parts
                // subtract the same two hours. The bound matches the two-offset local-list entry
                // 5895860400.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 639732492000000000L)
            {
                // One hour up to 639732492000000000, which is UTC 639732420000000000 plus two
                // hours.
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 639919944000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 639919980000000000L)
            {
                // Repeated hour after UTC 639919908000000000, handled with its own test again.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 640046988000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 640234440000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 640234476000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 640367532000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 640548936000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 640548972000000000L)
            {
                // Repeated hour after UTC 640548900000000000.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 640682028000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 640863432000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 640863468000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 640996524000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 641183976000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 641184012000000000L)
            {
                // Repeated hour after UTC 641183940000000000.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 641311020000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 641498472000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 641498508000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 641625516000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 641812968000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 641813004000000000L)
            {
                // Repeated hour after UTC 641812932000000000.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 641940012000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 642127464000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 642127500000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 642260556000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 642441960000000000L)
            {
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 642441996000000000L)
            {
                // Repeated hour after UTC 642441924000000000.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 642575052000000000L)
            {
                return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
            }
            else if (lLocal < 642756492000000000L)
            {
                // Two hours for [642575052000000000, 642756492000000000). The bound is UTC
                // 642756420000000000 plus two hours, so the last repeated hour is covered here
                // too.
                return new DateTime((lLocal - 72000000000L), DateTimeKind.Utc);
            }
            // Local ticks from 642756492000000000 upward get one hour with no upper bound. The
            // input is far above 36000000000 here, so the subtraction cannot go below zero.
            return new DateTime((lLocal - 36000000000L), DateTimeKind.Utc);
        }

        /// <summary>
        /// Gets the next time instant where a 'Daylight Saving Time' transition of the time zone occurs.
        /// </summary>
        /// <param name="current"> the DateTime object denoting a time instant from where the next DST time instant is to be returned. </param>
        /// <returns>
        /// A DateTime object representing the next time instant where a DST transition of the time zone occurs from a given time instant.
        /// </returns>
        /// <remarks>
        /// An input DateTime object that is not a 'UTC date/time' is treated as a 'Local date/time' and converted to UTC first.
        /// The method always returns a DateTime object whose value is expressed in terms of UTC time zone.
        /// </remarks>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Unspecified, goes through LocalToUtc, so
            // ambiguous local input resolves to the earlier instant and skipped local input is
            // shifted by one hour. Example: an Unspecified value of 612297800000000000 becomes
            // 612297728000000000 before the search.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // Each test is a strict less-than, so the result is the first listed change strictly
            // after the input. An input exactly at 612297720000000000 returns 612783396000000000,
            // not itself, which allows callers to step from one change to the next by feeding each
            // result back in.
            var lCurrent = current.Ticks;

            // First block, covering inputs below 625531716000000000.
            if (lCurrent < 625531716000000000L)
            {
                // Any instant before the first threshold, including DateTime.MinValue, returns
                // 594216814800000000, where the 4920-second offset gives way to one hour. The
                // change list therefore also includes that switch.
                if (lCurrent < 594216814800000000L)
                {
                    return new DateTime(594216814800000000L, DateTimeKind.Utc);
                }

                if (lCurrent < 612297720000000000L)
                {
                    // Returns 612297720000000000, where UtcToLocal moves from one hour to two.
                    return new DateTime(612297720000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 612783396000000000L)
                {
                    // Returns 612783396000000000, where UtcToLocal moves from two hours back to
                    // one.
                    return new DateTime(612783396000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 612910404000000000L)
                {
                    return new DateTime(612910404000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 613073700000000000L)
                {
                    return new DateTime(613073700000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 613230948000000000L)
                {
                    return new DateTime(613230948000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 613388196000000000L)
                {
                    return new DateTime(613388196000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 613576548000000000L)
                {
                    // The tests jump from 613388196000000000 to 613576548000000000, leaving out
                    // 613466748000000000, where UtcToLocal adds one hour on both sides. Only
                    // thresholds where the offset changes are returned. Example: an input of
                    // 613400000000000000 returns 613576548000000000.
                    return new DateTime(613576548000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 613689732000000000L)
                {
                    return new DateTime(613689732000000000L, DateTimeKind.Utc);
                }
                // An input in [613689732000000000, 625531716000000000) returns 625531716000000000,
                // passing over 625427964000000000 for the same reason: the offset is one hour on
                // both sides of it.
                return new DateTime(625531716000000000L, DateTimeKind.Utc);
            }

            // Second block, covering inputs below 627110244000000000 and returning one of ten
            // changes.
            if (lCurrent < 627110244000000000L)
            {
                if (lCurrent < 625688964000000000L)
                {
                    return new DateTime(625688964000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 625846212000000000L)
                {
                    return new DateTime(625846212000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 626009508000000000L)
                {
                    return new DateTime(626009508000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 626166756000000000L)
                {
                    return new DateTime(626166756000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 626324004000000000L)
                {
                    return new DateTime(626324004000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 626481252000000000L)
                {
                    return new DateTime(626481252000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 626638500000000000L)
                {
                    return new DateTime(626638500000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 626795748000000000L)
                {
                    return new DateTime(626795748000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 626952996000000000L)
                {
                    return new DateTime(626952996000000000L, DateTimeKind.Utc);
                }
                return new DateTime(627110244000000000L, DateTimeKind.Utc);
            }

            // Third block, covering inputs below 628688772000000000, again with ten candidate
            // changes.
            if (lCurrent < 628688772000000000L)
            {
                if (lCurrent < 627267492000000000L)
                {
                    return new DateTime(627267492000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 627424740000000000L)
                {
                    return new DateTime(627424740000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 627581988000000000L)
                {
                    return new DateTime(627581988000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 627739236000000000L)
                {
                    return new DateTime(627739236000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 627902532000000000L)
                {
                    return new DateTime(627902532000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 628059780000000000L)
                {
                    return new DateTime(628059780000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 628217028000000000L)
                {
                    return new DateTime(628217028000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 628374276000000000L)
                {
                    return new DateTime(628374276000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 628531524000000000L)
                {
                    return new DateTime(628531524000000000L, DateTimeKind.Utc);
                }
                return new DateTime(628688772000000000L, DateTimeKind.Utc);
            }

            // Fourth block, nested one level deeper. Each sub-block returns one of ten consecutive
            // changes, and a flat tail covers the last nine.
            if (lCurrent < 642756420000000000L)
            {
                // Sub-block for inputs below 630267300000000000.
                if (lCurrent < 630267300000000000L)
                {
                    if (lCurrent < 628846020000000000L)
                    {
                        return new DateTime(628846020000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 629003268000000000L)
                    {
                        return new DateTime(629003268000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 629160516000000000L)
                    {
                        return new DateTime(629160516000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 629317764000000000L)
                    {
                        return new DateTime(629317764000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 629475012000000000L)
                    {
                        return new DateTime(629475012000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 629638308000000000L)
                    {
                        return new DateTime(629638308000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 629819748000000000L)
                    {
                        // Returns 629819748000000000, the same tick value that bounds a two-hour
                        // range in UtcToLocal.
                        return new DateTime(629819748000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 629952804000000000L)
                    {
                        return new DateTime(629952804000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 630134244000000000L)
                    {
                        return new DateTime(630134244000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(630267300000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 631845828000000000L)
                {
                    if (lCurrent < 630448740000000000L)
                    {
                        return new DateTime(630448740000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 630581796000000000L)
                    {
                        return new DateTime(630581796000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 630769284000000000L)
                    {
                        return new DateTime(630769284000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 630896292000000000L)
                    {
                        return new DateTime(630896292000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 631083780000000000L)
                    {
                        return new DateTime(631083780000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 631210788000000000L)
                    {
                        return new DateTime(631210788000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 631398276000000000L)
                    {
                        return new DateTime(631398276000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 631531332000000000L)
                    {
                        return new DateTime(631531332000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 631712772000000000L)
                    {
                        return new DateTime(631712772000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(631845828000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 633424356000000000L)
                {
                    if (lCurrent < 632027268000000000L)
                    {
                        return new DateTime(632027268000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 632160324000000000L)
                    {
                        return new DateTime(632160324000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 632347812000000000L)
                    {
                        return new DateTime(632347812000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 632474820000000000L)
                    {
                        return new DateTime(632474820000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 632662308000000000L)
                    {
                        return new DateTime(632662308000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 632789316000000000L)
                    {
                        return new DateTime(632789316000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 632976804000000000L)
                    {
                        return new DateTime(632976804000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 633103812000000000L)
                    {
                        return new DateTime(633103812000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 633291300000000000L)
                    {
                        return new DateTime(633291300000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(633424356000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 635002884000000000L)
                {
                    if (lCurrent < 633605796000000000L)
                    {
                        return new DateTime(633605796000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 633738852000000000L)
                    {
                        return new DateTime(633738852000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 633920292000000000L)
                    {
                        return new DateTime(633920292000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 634053348000000000L)
                    {
                        return new DateTime(634053348000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 634240836000000000L)
                    {
                        return new DateTime(634240836000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 634367844000000000L)
                    {
                        return new DateTime(634367844000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 634555332000000000L)
                    {
                        return new DateTime(634555332000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 634682340000000000L)
                    {
                        return new DateTime(634682340000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 634869828000000000L)
                    {
                        return new DateTime(634869828000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(635002884000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 636575364000000000L)
                {
                    if (lCurrent < 635184324000000000L)
                    {
                        return new DateTime(635184324000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 635317380000000000L)
                    {
                        return new DateTime(635317380000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 635498820000000000L)
                    {
                        return new DateTime(635498820000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 635631876000000000L)
                    {
                        return new DateTime(635631876000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 635813316000000000L)
                    {
                        return new DateTime(635813316000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 635946372000000000L)
                    {
                        return new DateTime(635946372000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 636133860000000000L)
                    {
                        return new DateTime(636133860000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 636260868000000000L)
                    {
                        return new DateTime(636260868000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 636448356000000000L)
                    {
                        return new DateTime(636448356000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(636575364000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 638153892000000000L)
                {
                    if (lCurrent < 636762852000000000L)
                    {
                        return new DateTime(636762852000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 636895908000000000L)
                    {
                        return new DateTime(636895908000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 637077348000000000L)
                    {
                        return new DateTime(637077348000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 637210404000000000L)
                    {
                        return new DateTime(637210404000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 637391844000000000L)
                    {
                        return new DateTime(637391844000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 637524900000000000L)
                    {
                        return new DateTime(637524900000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 637712388000000000L)
                    {
                        return new DateTime(637712388000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 637839396000000000L)
                    {
                        return new DateTime(637839396000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 638026884000000000L)
                    {
                        return new DateTime(638026884000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(638153892000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 639732420000000000L)
                {
                    if (lCurrent < 638341380000000000L)
                    {
                        return new DateTime(638341380000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 638474436000000000L)
                    {
                        return new DateTime(638474436000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 638655876000000000L)
                    {
                        return new DateTime(638655876000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 638788932000000000L)
                    {
                        return new DateTime(638788932000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 638970372000000000L)
                    {
                        return new DateTime(638970372000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 639103428000000000L)
                    {
                        return new DateTime(639103428000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 639284868000000000L)
                    {
                        return new DateTime(639284868000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 639417924000000000L)
                    {
                        return new DateTime(639417924000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 639605412000000000L)
                    {
                        // Returns 639605412000000000, the fall-back instant whose repeated local
                        // hour LocalToUtc handles inside a single two-hour test.
                        return new DateTime(639605412000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(639732420000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 641310948000000000L)
                {
                    if (lCurrent < 639919908000000000L)
                    {
                        return new DateTime(639919908000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 640046916000000000L)
                    {
                        return new DateTime(640046916000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 640234404000000000L)
                    {
                        return new DateTime(640234404000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 640367460000000000L)
                    {
                        return new DateTime(640367460000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 640548900000000000L)
                    {
                        return new DateTime(640548900000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 640681956000000000L)
                    {
                        return new DateTime(640681956000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 640863396000000000L)
                    {
                        return new DateTime(640863396000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 640996452000000000L)
                    {
                        return new DateTime(640996452000000000L, DateTimeKind.Utc);
                    }
                    else if (lCurrent < 641183940000000000L)
                    {
                        return new DateTime(641183940000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(641310948000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 641498436000000000L)
                {
                    return new DateTime(641498436000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 641625444000000000L)
                {
                    return new DateTime(641625444000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 641812932000000000L)
                {
                    return new DateTime(641812932000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 641939940000000000L)
                {
                    return new DateTime(641939940000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 642127428000000000L)
                {
                    return new DateTime(642127428000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 642260484000000000L)
                {
                    return new DateTime(642260484000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 642441924000000000L)
                {
                    return new DateTime(642441924000000000L, DateTimeKind.Utc);
                }
                else if (lCurrent < 642574980000000000L)
                {
                    return new DateTime(642574980000000000L, DateTimeKind.Utc);
                }
                // Inputs in [642574980000000000, 642756420000000000) return 642756420000000000,
                // the last instant where UtcToLocal's offset changes.
                return new DateTime(642756420000000000L, DateTimeKind.Utc);
            }

            // Every input at or after 642756420000000000 receives this same fixed value, including
            // inputs later than 642815100000000000 itself. It corresponds to the final entry of
            // the UTC threshold list (64281510000 − 58064688000 = 6216822000).
            return new DateTime(642815100000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the UTC time thresholds of the time zone information described by the converter.
        /// </summary>
        /// <returns>A reference to an object collection containing information about 'UTC time thresholds' of time zone described by the converter.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The first check runs without the lock, so once the list exists, later calls return
            // it without taking the lock at all.
            if (_utcThresholds == null)
            {
                // Only one thread at a time can get past this point to build the list.
                lock (_lockUtcObj)
                {
                    // Checked again inside the lock, because another thread may have built the
                    // list between the first check and acquiring the lock. Without this check the
                    // list would be built a second time and the cached reference replaced.
                    if (_utcThresholds == null)
                    {
                        // The static builder creates a new collection on every call. Storing it
                        // here makes every later caller share that one instance.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // Returns the cached read-only wrapper. The underlying List is referenced only inside
            // the builder, so callers cannot add or remove entries through what they receive.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC-keyed list in ascending order of its first constructor argument, pairing
        /// each value with the offset that holds up to that point. Each value equals a UtcToLocal
        /// tick threshold divided by 10,000,000, minus 58,064,688,000. For example, 59421681480 −
        /// 58064688000 = 1356993480.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Receives one entry per threshold and is wrapped read-only at the end.
            var thresholds = new List<ITimeZoneThreshold>();
            // A fresh offsets list is created for each entry rather than one list being cleared
            // and reused.
            var offsets = new List<ITimeZoneOffset>();
            
            // The offsets are given in seconds: 4920 here matches the 49200000000 ticks that
            // UtcToLocal adds below its first threshold.
            offsets.Add(new TimeZoneOffset(4920, "LMT"));
            // 1356993480 corresponds to tick value 594216814800000000. Below that value UtcToLocal
            // applies the 4920-second offset that this entry carries.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1356993480L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3165084000 corresponds to 612297720000000000 ticks. The CET offset of 3600 seconds
            // is the one UtcToLocal adds for the range ending there.
            threshold = new TimeZoneThreshold(3165084000L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 3213651600 corresponds to 612783396000000000, the end of the first two-hour range.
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
            // This entry and the next both carry CET. 3281986800 corresponds to
            // 613466748000000000, where UtcToLocal adds one hour on both sides.
            threshold = new TimeZoneThreshold(3281986800L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3292966800 corresponds to 613576548000000000, where two hours begin again.
            threshold = new TimeZoneThreshold(3292966800L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 3304285200 corresponds to 613689732000000000, the end of the two-hour range before
            // the long one-hour span.
            threshold = new TimeZoneThreshold(3304285200L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // Another pair of consecutive CET entries: 4478108400 corresponds to
            // 625427964000000000, and the next entry's 4488483600 corresponds to
            // 625531716000000000.
            threshold = new TimeZoneThreshold(4478108400L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4488483600L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // From 4504208400 (625688964000000000 ticks) the list alternates strictly between CEST
            // and CET through to its final entries.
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
            // 4693510800 carries CEST and corresponds to 627267492000000000 ticks, where
            // UtcToLocal's two-hour range ends.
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
            // 4917286800 corresponds to 629819748000000000, the bound of a two-hour range in
            // UtcToLocal and a value GetNextDSTChange returns.
            threshold = new TimeZoneThreshold(4917286800L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 4930592400 corresponds to 629952804000000000, which is the lower bound of the second
            // nested sub-block in UtcToLocal.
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
            // 5106589200 carries CEST and corresponds to 631712772000000000 ticks.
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
            // 5327341200 carries CEST, corresponds to 633920292000000000 ticks, and is followed by
            // a CET entry, as every CEST entry here is.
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
            // 5611597200 corresponds to 636762852000000000, where a two-hour range in UtcToLocal
            // ends.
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
            // 5895853200 corresponds to 639605412000000000.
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
            // 6210954000 corresponds to 642756420000000000, the last threshold at which
            // UtcToLocal's offset changes.
            threshold = new TimeZoneThreshold(6210954000L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // The final entry, 6216822000, carries CET after a CET period. It corresponds to
            // 642815100000000000, the fixed value that GetNextDSTChange returns for late inputs.
            threshold = new TimeZoneThreshold(6216822000L, offsets);
            thresholds.Add(threshold);
            
            // The returned wrapper is the only reference to the list that leaves the method.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Returns the 'local time thresholds' of the time zone information described by the converter.
        /// </summary>
        /// <returns>A reference to an object collection containing information about 'local time thresholds' of time zone described by the converter.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Same double-checked pattern as GetUtcThresholds. Once the list is cached, reads take
            // no lock.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Rechecked under the lock so that two first callers racing here build the
                    // list only once.
                    if (_localThresholds == null)
                    {
                        // The new collection is cached and shared with all later callers.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Builds the local-keyed list. Each value is a UTC-list value plus the offset that follows
        /// it, so the bounds match LocalToUtc's tick thresholds after the same
        /// 58,064,688,000-second shift. Where the offset falls from 7200 to 3600 seconds, an extra
        /// entry carrying both offsets marks the repeated local hour.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            
            offsets.Add(new TimeZoneOffset(4920, "LMT"));
            // 1356997080 = 1356993480 + 3600, corresponding to 594216850800000000, the first bound
            // in LocalToUtc. Below it, the 4920-second offset applies.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1356997080L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3165091200 = 3165084000 + 7200. The bound uses the following, larger offset, so it
            // sits at the end of the skipped local hour, matching 612297792000000000.
            threshold = new TimeZoneThreshold(3165091200L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // 3213655200 = 3213651600 + 3600, the first local tick of the repeated hour
            // (612783432000000000 ticks).
            threshold = new TimeZoneThreshold(3213655200L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            // Both offsets are listed for the repeated hour, CEST first. LocalToUtc subtracts the
            // CEST amount, 7200 seconds, for the matching range.
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3213658800 = 3213651600 + 7200, the end of the repeated hour, matching
            // 612783468000000000.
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
            // 3281990400 = 3281986800 + 3600. The offset is CET on both sides, so this entry is a
            // single split with no skipped or repeated hour.
            threshold = new TimeZoneThreshold(3281990400L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 3292974000 = 3292966800 + 7200, because the period that follows is CEST.
            threshold = new TimeZoneThreshold(3292974000L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3304288800L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3304292400L, offsets);
            // 3304292400 is the end of the repeated hour after UTC-list entry 3304285200, matching
            // 613689804000000000.
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 4478112000 = 4478108400 + 3600 and 4488490800 (next entry) = 4488483600 + 7200.
            // These are the second pair of consecutive CET entries.
            threshold = new TimeZoneThreshold(4478112000L, offsets);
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
            // 4567716000 = 4567712400 + 3600, the start of a repeated hour. The next entry closes
            // it at plus 7200.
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
            // 4725568800 carries CEST alone and begins the repeated hour after UTC-list entry
            // 4725565200.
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
            // 4917290400 corresponds to 629819784000000000, and the following two-offset entry
            // 4917294000 corresponds to 629819820000000000, the two LocalToUtc bounds around that
            // repeated hour.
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
            // 5106592800 = 5106589200 + 3600.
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
            // 5295895200 = 5295891600 + 3600, followed by the two-offset entry ending at plus
            // 7200.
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
            // 5516647200 = 5516643600 + 3600.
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
            // 5706554400 = 5706550800 + 3600.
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
            // 5895856800 would correspond to 639605448000000000, a value LocalToUtc has no
            // separate test for, because both sides of it subtract two hours there.
            threshold = new TimeZoneThreshold(5895856800L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 5895860400 corresponds to 639605484000000000, the single LocalToUtc bound for that
            // two-hour range together with its repeated hour.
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
            // 6085159200 = 6085155600 + 3600.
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
            // 6210957600 = 6210954000 + 3600. As with 3207, LocalToUtc has no separate bound at
            // this point.
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // 6210961200 corresponds to 642756492000000000, the last bound in LocalToUtc, above
            // which one hour is always subtracted.
            threshold = new TimeZoneThreshold(6210961200L, offsets);
            thresholds.Add(threshold);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            // The final entry, 6216825600, is 6216822000 + 3600, the local counterpart of the last
            // UTC-list entry.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);
            
            // The wrapper is returned once and then cached by GetLocalThresholds.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Gets the 'time zone threshold information' of the time zone described by the converter.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Unlocked fast path: after the first successful call, the cached object is
                // returned without taking the lock.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Rechecked under the lock so that concurrent first reads create only one
                        // instance.
                        if (_infoObj == null)
                        {
                            // The converter passes itself, so the info object is tied to this
                            // instance, and each converter gets its own.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                // Every later read returns this same object.
                return _infoObj;
            }
        }
        #endregion
    }
}
