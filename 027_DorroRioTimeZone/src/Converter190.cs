/*
 * Converts instants between UTC and local time for the zone named Europe/Bratislava. The
 * conversions use fixed tick boundaries written into the code and do not consult any platform time
 * zone data. UtcToLocal and LocalToUtc each run a nested chain of comparisons on DateTime.Ticks to
 * pick the offset in force. GetNextDSTChange runs through the same UTC boundaries to report the
 * next one where that offset changes, and it first passes non-UTC input through LocalToUtc. Two
 * threshold lists, one keyed on UTC and one on local time, describe the same history as offset
 * entries; each is built once per instance under its own lock and then reused, and ThresholdInfo
 * wraps this instance in the same lazy way.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using DorroRio;

    /// <summary>
    /// Implements the conversion methods and threshold getters explicitly, so they can be reached
    /// only through an ITimeConverter or ITimeZoneThresholdInfoProvider reference, not through a
    /// Converter190 variable. Instance state is limited to three lazily filled caches and their
    /// lock objects. The three conversion methods read only their argument and constants, so they
    /// touch no shared state and take no locks.
    /// </summary>
    internal sealed class Converter190 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Returns a fixed identifier string. Nothing in this class reads it, so changing it has no
        /// effect on any conversion here.
        /// </summary>
        public string TimeZoneId { get { return "190"; } }
        /// <summary>
        /// A fixed name in the form of a public tz database identifier. The tick tables below are
        /// not derived from it at run time, so renaming it changes no result.
        /// </summary>
        public string TimeZoneName { get { return "Europe/Bratislava"; } }

        /// <summary>
        /// Adds the offset in force at the given UTC instant to its ticks and returns the sum with
        /// Unspecified kind. The input's Kind is never checked, so a Local or Unspecified value is
        /// treated as UTC. Each test is an exclusive upper bound, so a value exactly on a boundary
        /// takes the offset of the interval that starts there. The offsets are 34640000000,
        /// 36000000000 or 72000000000 ticks, which at 100 ns per tick are 3464, 3600 and 7200
        /// seconds.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Working on raw ticks keeps every test a plain long comparison and lets the offset be
            // added directly, with no TimeSpan arithmetic.
            long utcTicks = utc.Ticks;

            // The tests form a two-level search instead of one long chain. This first test splits
            // the table, each later outer test picks a block of up to ten boundaries, and the
            // inner chain is then scanned in order. For example, 604500000000000000 passes this
            // test and the next, falls through the inner chain to the branch bounded by
            // 604551132000000000, and comes back as 604500072000000000, two hours later.
            if (utcTicks < 635946372000000000L)
            {
                // Values below this bound stay in the earliest block. That block holds the two
                // 3464-second intervals, the first move to 3600 seconds and the first swaps
                // between 3600 and 7200 seconds.
                if (utcTicks < 612783396000000000L)
                {
                    // The earliest interval reaches down to DateTime.MinValue and adds 34640000000
                    // ticks. Input of tick 0 gives 34640000000, so this branch cannot go negative.
                    if (utcTicks < 583487677360000000L) { return new DateTime(utcTicks + 34640000000L, DateTimeKind.Unspecified); }
                    // Same offset as the branch above, split at 583487677360000000. The split does
                    // not change the result, GetNextDSTChange does not report it, and the
                    // threshold lists keep it as separate LMT and PMT entries with the same
                    // seconds.
                    if (utcTicks < 596661949360000000L) { return new DateTime(utcTicks + 34640000000L, DateTimeKind.Unspecified); }
                    // From 596661949360000000 the offset grows from 3464 to 3600 seconds, so at
                    // that instant the result jumps forward by an extra 136 seconds compared with
                    // the interval before.
                    if (utcTicks < 604418904000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    // First interval with 7200 seconds. From here the offsets alternate between
                    // 7200 and 3600 seconds. Any inserted boundary must keep the ascending order,
                    // because each chain relies on earlier tests having already ruled out smaller
                    // values.
                    if (utcTicks < 604551132000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 604721412000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 604854468000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 605035908000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 605168964000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 611966916000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    // Reached for ticks from 611966916000000000 up to the block bound
                    // 612783396000000000 and adds 7200 seconds. A value equal to the bound goes to
                    // the next block and gets 3600 seconds.
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                }
                // An outer test like this one sends a value into its block only after all earlier
                // outer tests have failed, so the inner chain can assume its lower end without
                // testing it.
                if (utcTicks < 614336868000000000L)
                {
                    if (utcTicks < 612910404000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 613073700000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 613230948000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 613375236000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 613550628000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 613744164000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 613890180000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 614022372000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 614191716000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                }
                // The block bound is itself a boundary: values below it finish on the block's last
                // branch, and the bound value starts the next block's first interval.
                if (utcTicks < 624902724000000000L)
                {
                    if (utcTicks < 614506212000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 614651364000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 614813796000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 614965860000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    // Ticks up to 624195900000000000 add 3600 seconds, covering the long stretch
                    // that follows the seasonal intervals ending at 614965860000000000.
                    if (utcTicks < 624195900000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    // Same 3600 seconds as the branch above, so the split at 624195900000000000
                    // does not change the result. It matches the back-to-back CET entries in both
                    // threshold lists and is skipped by GetNextDSTChange.
                    if (utcTicks < 624273732000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 624430980000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 624594276000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 624745476000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    // Closes the block by adding 3600 seconds for ticks from 624745476000000000 up
                    // to 624902724000000000, where the next block's first interval of 7200 seconds
                    // begins.
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                // From here to the end of the table the shown branches strictly alternate between
                // 7200 and 3600 seconds at every boundary, so each of these boundaries also
                // appears in GetNextDSTChange.
                if (utcTicks < 626481252000000000L)
                {
                    if (utcTicks < 625059972000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 625217220000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 625374468000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 625531716000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 625688964000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 625846212000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 626009508000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 626166756000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 626324004000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Same block shape as the one above: the first inner branch adds 7200 seconds and
                // the block ends on a 3600-second interval. The alternation therefore continues
                // across block edges without two equal offsets meeting.
                if (utcTicks < 628059780000000000L)
                {
                    if (utcTicks < 626638500000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 626795748000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 626952996000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 627110244000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 627267492000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 627424740000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 627581988000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 627739236000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 627902532000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 629638308000000000L)
                {
                    if (utcTicks < 628217028000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 628374276000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 628531524000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 628688772000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 628846020000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 629003268000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 629160516000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 629317764000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 629475012000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                // From this block on, the gaps between boundaries follow two different lengths in
                // turn, but nothing in the code depends on the spacing; only the order of the
                // values matters.
                if (utcTicks < 631210788000000000L)
                {
                    if (utcTicks < 629819748000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 629952804000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 630134244000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 630267300000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 630448740000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 630581796000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 630769284000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 630896292000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 631083780000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 632789316000000000L)
                {
                    if (utcTicks < 631398276000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 631531332000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 631712772000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 631845828000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 632027268000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 632160324000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 632347812000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 632474820000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 632662308000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Last nested block of the first half. After it, a short flat chain runs up to the
                // top-level split.
                if (utcTicks < 634367844000000000L)
                {
                    if (utcTicks < 632976804000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 633103812000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 633291300000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 633424356000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 633605796000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 633738852000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 633920292000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 634053348000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                    if (utcTicks < 634240836000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                }
                // Ticks at or above 634367844000000000 and below the top-level split
                // 635946372000000000 are handled by this flat chain without another block test.
                if (utcTicks < 634555332000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 634682340000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 634869828000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 635002884000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 635184324000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 635317380000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 635498820000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 635631876000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 635813316000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                // Covers ticks from 635813316000000000 up to the top-level split and adds 3600
                // seconds. The split value itself starts the second half and gets 7200 seconds.
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Second half of the table. Its blocks sit directly under the top-level split, so a
            // value above the split passes at most one outer test per earlier block before
            // reaching its inner chain.
            if (utcTicks < 637524900000000000L)
            {
                if (utcTicks < 636133860000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 636260868000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 636448356000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 636575364000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 636762852000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 636895908000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 637077348000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 637210404000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 637391844000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Each block bound in this half is the first boundary after a 3600-second interval, so
            // every block opens with a 7200-second branch.
            if (utcTicks < 639103428000000000L)
            {
                if (utcTicks < 637712388000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 637839396000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 638026884000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 638153892000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 638341380000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 638474436000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 638655876000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 638788932000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 638970372000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            if (utcTicks < 640681956000000000L)
            {
                if (utcTicks < 639284868000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 639417924000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 639605412000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 639732420000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 639919908000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 640046916000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 640234404000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 640367460000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 640548900000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Last full block. Values at or above its bound fall to the flat tail below.
            if (utcTicks < 642260484000000000L)
            {
                if (utcTicks < 640863396000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 640996452000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 641183940000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 641310948000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 641498436000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 641625444000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 641812932000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 641939940000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
                if (utcTicks < 642127428000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            // The final few boundaries sit outside any block. After 642756420000000000 there are
            // no further boundaries in this table.
            if (utcTicks < 642441924000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
            if (utcTicks < 642574980000000000L) { return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified); }
            if (utcTicks < 642756420000000000L) { return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified); }
            // Open-ended tail: every value at or above 642756420000000000 gets 3600 seconds. If
            // the input is within 36000000000 ticks of DateTime.MaxValue.Ticks
            // (3155378975999999999), the sum leaves the DateTime range and the constructor throws
            // ArgumentOutOfRangeException. No branch tests for that.
            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);

        }

        /// <summary>
        /// Works in the opposite direction to UtcToLocal: it picks the offset from the local
        /// reading, subtracts it, and returns a Utc-kind DateTime. The input's Kind is not checked.
        /// Each local bound is a UTC boundary U plus an offset. A change into 7200 seconds appears
        /// once, at U + 72000000000. A change into 3600 seconds appears twice, at U + 36000000000
        /// and U + 72000000000, and both branches on either side of the first bound subtract 7200
        /// seconds.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Every branch below subtracts one of the same three offsets straight from these
            // ticks. LocalToUtc never calls UtcToLocal, so changing one table does not update the
            // other; the two must be edited together.
            long localTicks = local.Ticks;

            // Top-level split for local ticks, equal to 630896292000000000 + 72000000000. The
            // blocks on each side use the same search shape as UtcToLocal, but at the shifted
            // bounds.
            if (localTicks < 630896364000000000L)
            {
                // The earliest local block ends at 605169000000000000, which is UTC
                // 605168964000000000 + 36000000000, the start of a repeated hour.
                if (localTicks < 605169000000000000L)
                {
                    // The first interval reaches down to local tick 0, and its bound is
                    // 583487677360000000 + 34640000000 = 583487712000000000. Only here can the
                    // subtraction go negative: local tick 1000 gives 1000 - 34640000000, and
                    // Math.Max turns that into 0. Every later branch starts above this bound, so
                    // none of them needs the clamp.
                    if (localTicks < 583487712000000000L) { return new DateTime(Math.Max(localTicks - 34640000000L, 0L), DateTimeKind.Utc); }
                    // The bound 596661985360000000 is the UTC change 596661949360000000 plus the
                    // new 3600-second offset, not the old 3464. Local 596661985000000000 still
                    // subtracts 3464 seconds and gives 596661950360000000, which is after the UTC
                    // change. Feeding that back to UtcToLocal adds 3600 seconds and gives
                    // 596661986360000000, 136 seconds later than the input.
                    if (localTicks < 596661985360000000L) { return new DateTime(localTicks - 34640000000L, DateTimeKind.Utc); }
                    // Change into 7200 seconds: the bound is UTC 604418904000000000 + 72000000000.
                    // No UTC instant maps to local readings in the hour before this bound. They
                    // still subtract 3600 seconds here, which places them at or after the UTC
                    // change.
                    if (localTicks < 604418976000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    // Summer interval that subtracts 7200 seconds. Its bound is the UTC change
                    // 604551132000000000 + 36000000000, the first local reading that occurs again
                    // after the return to 3600 seconds.
                    if (localTicks < 604551168000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    // Same 7200-second result as the branch above, over the one hour of local
                    // readings that occur twice. Keeping 7200 maps each such reading to the
                    // earlier instant: local 604551180000000000 becomes 604551108000000000, which
                    // is before the UTC change, and UtcToLocal turns it back into
                    // 604551180000000000. The split matches the CEST and CEST-plus-CET entries in
                    // the local threshold list.
                    if (localTicks < 604551204000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    // Winter interval up to the next spring gap. Local 604721448000000000, the
                    // first reading inside that gap, subtracts 3600 seconds and gives
                    // 604721412000000000, exactly the UTC change. UtcToLocal of that value returns
                    // 604721484000000000, one hour later than the input.
                    if (localTicks < 604721484000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    // The pattern repeats at each return to 3600 seconds. The first test of the
                    // pair ends the plain summer span, the second ends the repeated hour, and both
                    // subtract 7200 seconds.
                    if (localTicks < 604854504000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 604854540000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 605035980000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    // A result below zero ticks is clamped to DateTime.MinValue.
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                // The block bound 613375308000000000 is UTC 613375236000000000 + 72000000000, the
                // end of a repeated hour. The block's last branch therefore covers both the summer
                // span and that hour, since both subtract 7200 seconds.
                if (localTicks < 613375308000000000L)
                {
                    // Reached only for local readings from 605169000000000000 up to this bound:
                    // the repeated hour left open by the previous block's final branch. It
                    // subtracts 7200 seconds like the summer span before it.
                    if (localTicks < 605169036000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    // A single 3600-second interval that runs to the spring gap at UTC
                    // 611966916000000000 + 72000000000.
                    if (localTicks < 611966988000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    // This pair of bounds is UTC 612783396000000000 plus one hour and plus two
                    // hours: a summer span, then its repeated hour.
                    if (localTicks < 612783432000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 612783468000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 612910476000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 613073736000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 613073772000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 613231020000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 614506284000000000L)
                {
                    // Like the branches above, the first test here is a 3600-second interval whose
                    // bound is a spring-gap end: UTC change + 72000000000.
                    if (localTicks < 613550700000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 613744200000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 613744236000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 613890252000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 614022408000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 614022444000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 614191788000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 614336904000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 614336940000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                }
                // The block bound 624594348000000000 is UTC 624594276000000000 + 72000000000, the
                // end of a spring gap, so the block's last branch handles 3600 seconds.
                if (localTicks < 624594348000000000L)
                {
                    if (localTicks < 614651400000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 614651436000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 614813868000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 614965896000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 614965932000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    // Local counterpart of the UTC boundary that has 3600 seconds on both sides.
                    // The bound 624195936000000000 is 624195900000000000 + 36000000000, and both
                    // branches subtract 3600 seconds, so nothing changes at it.
                    if (localTicks < 624195936000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    // Ends at UTC 624273732000000000 + 72000000000, the spring gap that follows
                    // the long 3600-second stretch.
                    if (localTicks < 624273804000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 624431016000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 624431052000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                }
                // From here on, local bounds come in a steady rhythm: one gap end for each change
                // into 7200 seconds, then a pair for each return to 3600 seconds.
                if (localTicks < 625689000000000000L)
                {
                    if (localTicks < 624745512000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 624745548000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 624902796000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 625060008000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 625060044000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 625217292000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 625374504000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 625374540000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 625531788000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 626638572000000000L)
                {
                    if (localTicks < 625689036000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 625846284000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 626009544000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 626009580000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 626166828000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 626324040000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 626324076000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 626481324000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 627739308000000000L)
                {
                    if (localTicks < 626795820000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 626953032000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 626953068000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 627110316000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 627267528000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 627267564000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 627424812000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 627582024000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 627582060000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 628846056000000000L)
                {
                    if (localTicks < 627902568000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 627902604000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 628059852000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 628217064000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 628217100000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 628374348000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 628531560000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 628531596000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 628688844000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 629819820000000000L)
                {
                    if (localTicks < 628846092000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 629003340000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 629160552000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 629160588000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 629317836000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 629475048000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 629475084000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 629638380000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 629952876000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                if (localTicks < 630134280000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 630134316000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 630267372000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                if (localTicks < 630448776000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 630448812000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 630581868000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                if (localTicks < 630769320000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 630769356000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
            }
            // A block bound can fall between the two tests of a pair, as here. 641498472000000000
            // ends a summer span, and the repeated-hour test is the first test of the next block.
            // The result is the same because both subtract 7200 seconds.
            if (localTicks < 641498472000000000L)
            {
                if (localTicks < 632027304000000000L)
                {
                    if (localTicks < 631083816000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 631083852000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 631210860000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 631398312000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 631398348000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 631531404000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 631712808000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 631712844000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 631845900000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 632976876000000000L)
                {
                    if (localTicks < 632027340000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 632160396000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 632347848000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 632347884000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 632474892000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 632662344000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 632662380000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 632789388000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 634053420000000000L)
                {
                    if (localTicks < 633103884000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 633291336000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 633291372000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 633424428000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 633605832000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 633605868000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 633738924000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 633920328000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 633920364000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 635184360000000000L)
                {
                    if (localTicks < 634240872000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 634240908000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 634367916000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 634555368000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 634555404000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 634682412000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 634869864000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 634869900000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 635002956000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 636133932000000000L)
                {
                    if (localTicks < 635184396000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 635317452000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 635498856000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 635498892000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 635631948000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 635813352000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 635813388000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 635946444000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                // Blocks in this half are bounded by local ticks that match neither half's UTC
                // split points, so the block layout of this table cannot be copied from UtcToLocal
                // when the tables are edited.
                if (localTicks < 637210476000000000L)
                {
                    if (localTicks < 636260940000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 636448392000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 636448428000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 636575436000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 636762888000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 636762924000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 636895980000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 637077384000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 637077420000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 638341416000000000L)
                {
                    if (localTicks < 637391880000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 637391916000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 637524972000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 637712424000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 637712460000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 637839468000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 638026920000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 638026956000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 638153964000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 639284940000000000L)
                {
                    if (localTicks < 638341452000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 638474508000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 638655912000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 638655948000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 638789004000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 638970408000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 638970444000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 639103500000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 640367532000000000L)
                {
                    if (localTicks < 639417996000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 639605448000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 639605484000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 639732492000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 639919944000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 639919980000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 640046988000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                    if (localTicks < 640234440000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    if (localTicks < 640234476000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 640548936000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 640548972000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 640682028000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                if (localTicks < 640863432000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 640863468000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 640996524000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                if (localTicks < 641183976000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 641184012000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 641311020000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            }
            // Last nested block. Its bound, 642441996000000000, is UTC 642441924000000000 +
            // 72000000000, the end of a repeated hour.
            if (localTicks < 642441996000000000L)
            {
                if (localTicks < 641498508000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 641625516000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                if (localTicks < 641812968000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 641813004000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 641940012000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                if (localTicks < 642127464000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 642127500000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
                if (localTicks < 642260556000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            }
            // The tail's bounds follow the UTC changes 642574980000000000 (into 7200 seconds, plus
            // two hours) and 642756420000000000 (into 3600 seconds, plus one and two hours).
            if (localTicks < 642575052000000000L) { return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc); }
            if (localTicks < 642756456000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
            // Repeated hour of the final change: readings in it are mapped to the earlier instant,
            // as in every pair above.
            if (localTicks < 642756492000000000L) { return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc); }
            // Local readings at or above 642756492000000000 subtract 3600 seconds with no upper
            // limit. At the top of the range the subtraction cannot overflow, and local
            // DateTime.MaxValue gives a valid UTC value one hour earlier.
            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);

        }

        /// <summary>
        /// Returns, as a Utc DateTime, the first UTC boundary strictly after the given instant. It
        /// returns only UtcToLocal boundaries where the offset value changes. The splits at
        /// 583487677360000000 and 624195900000000000, which have the same offset on both sides, are
        /// left out, while the 3464-to-3600 change at 596661949360000000 is kept. An instant
        /// exactly on a boundary returns the next boundary after it.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Unspecified, is read as local time of this zone
            // and passed through LocalToUtc first, so that method's gap and repeated-hour rules
            // apply. DateTime.MinValue with Unspecified kind becomes tick 0 through the clamp
            // there, and this call then returns 596661949360000000.
            if (current.Kind != DateTimeKind.Utc) { current = ((ITimeConverter)this).LocalToUtc(current); }
            // From here the value is in UTC ticks and can be compared directly with the boundaries
            // returned below.
            long utcTicks = current.Ticks;

            // Same two-level search as the conversions, but each branch returns its own bound
            // instead of adding an offset. For example, UTC 604500000000000000 fails the tests up
            // to 604418904000000000 and returns 604551132000000000, the instant the offset drops
            // from 7200 to 3600 seconds.
            if (utcTicks < 636260868000000000L)
            {
                if (utcTicks < 612910404000000000L)
                {
                    // Every instant before the 3464-to-3600 change reports that change, because
                    // the LMT-to-PMT split earlier has no entry here.
                    if (utcTicks < 596661949360000000L) { return new DateTime(596661949360000000L, DateTimeKind.Utc); }
                    if (utcTicks < 604418904000000000L) { return new DateTime(604418904000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 604551132000000000L) { return new DateTime(604551132000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 604721412000000000L) { return new DateTime(604721412000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 604854468000000000L) { return new DateTime(604854468000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 605035908000000000L) { return new DateTime(605035908000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 605168964000000000L) { return new DateTime(605168964000000000L, DateTimeKind.Utc); }
                    // A long gap between changes: anything from 605168964000000000 up to
                    // 611966916000000000 returns 611966916000000000.
                    if (utcTicks < 611966916000000000L) { return new DateTime(611966916000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 612783396000000000L) { return new DateTime(612783396000000000L, DateTimeKind.Utc); }
                    // The block's fallback returns the next block's lower edge,
                    // 612910404000000000, for inputs from 612783396000000000 up to just below it.
                    return new DateTime(612910404000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 614506212000000000L)
                {
                    if (utcTicks < 613073700000000000L) { return new DateTime(613073700000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 613230948000000000L) { return new DateTime(613230948000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 613375236000000000L) { return new DateTime(613375236000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 613550628000000000L) { return new DateTime(613550628000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 613744164000000000L) { return new DateTime(613744164000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 613890180000000000L) { return new DateTime(613890180000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 614022372000000000L) { return new DateTime(614022372000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 614191716000000000L) { return new DateTime(614191716000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 614336868000000000L) { return new DateTime(614336868000000000L, DateTimeKind.Utc); }
                    return new DateTime(614506212000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 625217220000000000L)
                {
                    if (utcTicks < 614651364000000000L) { return new DateTime(614651364000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 614813796000000000L) { return new DateTime(614813796000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 614965860000000000L) { return new DateTime(614965860000000000L, DateTimeKind.Utc); }
                    // The UTC boundary 624195900000000000 is absent, so an input from
                    // 614965860000000000 up to 624273732000000000 goes straight to
                    // 624273732000000000, where 3600 seconds becomes 7200.
                    if (utcTicks < 624273732000000000L) { return new DateTime(624273732000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 624430980000000000L) { return new DateTime(624430980000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 624594276000000000L) { return new DateTime(624594276000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 624745476000000000L) { return new DateTime(624745476000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 624902724000000000L) { return new DateTime(624902724000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 625059972000000000L) { return new DateTime(625059972000000000L, DateTimeKind.Utc); }
                    return new DateTime(625217220000000000L, DateTimeKind.Utc);
                }
                // From here on, every return value is a UtcToLocal boundary in the same order, one
                // per test, because every later boundary changes the offset.
                if (utcTicks < 626795748000000000L)
                {
                    if (utcTicks < 625374468000000000L) { return new DateTime(625374468000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 625531716000000000L) { return new DateTime(625531716000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 625688964000000000L) { return new DateTime(625688964000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 625846212000000000L) { return new DateTime(625846212000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 626009508000000000L) { return new DateTime(626009508000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 626166756000000000L) { return new DateTime(626166756000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 626324004000000000L) { return new DateTime(626324004000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 626481252000000000L) { return new DateTime(626481252000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 626638500000000000L) { return new DateTime(626638500000000000L, DateTimeKind.Utc); }
                    return new DateTime(626795748000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 628374276000000000L)
                {
                    if (utcTicks < 626952996000000000L) { return new DateTime(626952996000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 627110244000000000L) { return new DateTime(627110244000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 627267492000000000L) { return new DateTime(627267492000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 627424740000000000L) { return new DateTime(627424740000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 627581988000000000L) { return new DateTime(627581988000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 627739236000000000L) { return new DateTime(627739236000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 627902532000000000L) { return new DateTime(627902532000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 628059780000000000L) { return new DateTime(628059780000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 628217028000000000L) { return new DateTime(628217028000000000L, DateTimeKind.Utc); }
                    return new DateTime(628374276000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 629952804000000000L)
                {
                    if (utcTicks < 628531524000000000L) { return new DateTime(628531524000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 628688772000000000L) { return new DateTime(628688772000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 628846020000000000L) { return new DateTime(628846020000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 629003268000000000L) { return new DateTime(629003268000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 629160516000000000L) { return new DateTime(629160516000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 629317764000000000L) { return new DateTime(629317764000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 629475012000000000L) { return new DateTime(629475012000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 629638308000000000L) { return new DateTime(629638308000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 629819748000000000L) { return new DateTime(629819748000000000L, DateTimeKind.Utc); }
                    return new DateTime(629952804000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 631531332000000000L)
                {
                    if (utcTicks < 630134244000000000L) { return new DateTime(630134244000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 630267300000000000L) { return new DateTime(630267300000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 630448740000000000L) { return new DateTime(630448740000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 630581796000000000L) { return new DateTime(630581796000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 630769284000000000L) { return new DateTime(630769284000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 630896292000000000L) { return new DateTime(630896292000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 631083780000000000L) { return new DateTime(631083780000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 631210788000000000L) { return new DateTime(631210788000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 631398276000000000L) { return new DateTime(631398276000000000L, DateTimeKind.Utc); }
                    return new DateTime(631531332000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 633103812000000000L)
                {
                    if (utcTicks < 631712772000000000L) { return new DateTime(631712772000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 631845828000000000L) { return new DateTime(631845828000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 632027268000000000L) { return new DateTime(632027268000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 632160324000000000L) { return new DateTime(632160324000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 632347812000000000L) { return new DateTime(632347812000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 632474820000000000L) { return new DateTime(632474820000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 632662308000000000L) { return new DateTime(632662308000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 632789316000000000L) { return new DateTime(632789316000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 632976804000000000L) { return new DateTime(632976804000000000L, DateTimeKind.Utc); }
                    return new DateTime(633103812000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 634682340000000000L)
                {
                    if (utcTicks < 633291300000000000L) { return new DateTime(633291300000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 633424356000000000L) { return new DateTime(633424356000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 633605796000000000L) { return new DateTime(633605796000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 633738852000000000L) { return new DateTime(633738852000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 633920292000000000L) { return new DateTime(633920292000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 634053348000000000L) { return new DateTime(634053348000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 634240836000000000L) { return new DateTime(634240836000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 634367844000000000L) { return new DateTime(634367844000000000L, DateTimeKind.Utc); }
                    if (utcTicks < 634555332000000000L) { return new DateTime(634555332000000000L, DateTimeKind.Utc); }
                    return new DateTime(634682340000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 634869828000000000L) { return new DateTime(634869828000000000L, DateTimeKind.Utc); }
                if (utcTicks < 635002884000000000L) { return new DateTime(635002884000000000L, DateTimeKind.Utc); }
                if (utcTicks < 635184324000000000L) { return new DateTime(635184324000000000L, DateTimeKind.Utc); }
                if (utcTicks < 635317380000000000L) { return new DateTime(635317380000000000L, DateTimeKind.Utc); }
                if (utcTicks < 635498820000000000L) { return new DateTime(635498820000000000L, DateTimeKind.Utc); }
                if (utcTicks < 635631876000000000L) { return new DateTime(635631876000000000L, DateTimeKind.Utc); }
                if (utcTicks < 635813316000000000L) { return new DateTime(635813316000000000L, DateTimeKind.Utc); }
                if (utcTicks < 635946372000000000L) { return new DateTime(635946372000000000L, DateTimeKind.Utc); }
                if (utcTicks < 636133860000000000L) { return new DateTime(636133860000000000L, DateTimeKind.Utc); }
                // As in the conversion tables, the fallback of each block returns the block's own
                // bound. It is therefore reached only by inputs at or above the preceding return
                // value.
                return new DateTime(636260868000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 637839396000000000L)
            {
                if (utcTicks < 636448356000000000L) { return new DateTime(636448356000000000L, DateTimeKind.Utc); }
                if (utcTicks < 636575364000000000L) { return new DateTime(636575364000000000L, DateTimeKind.Utc); }
                if (utcTicks < 636762852000000000L) { return new DateTime(636762852000000000L, DateTimeKind.Utc); }
                if (utcTicks < 636895908000000000L) { return new DateTime(636895908000000000L, DateTimeKind.Utc); }
                if (utcTicks < 637077348000000000L) { return new DateTime(637077348000000000L, DateTimeKind.Utc); }
                if (utcTicks < 637210404000000000L) { return new DateTime(637210404000000000L, DateTimeKind.Utc); }
                if (utcTicks < 637391844000000000L) { return new DateTime(637391844000000000L, DateTimeKind.Utc); }
                if (utcTicks < 637524900000000000L) { return new DateTime(637524900000000000L, DateTimeKind.Utc); }
                if (utcTicks < 637712388000000000L) { return new DateTime(637712388000000000L, DateTimeKind.Utc); }
                return new DateTime(637839396000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 639417924000000000L)
            {
                if (utcTicks < 638026884000000000L) { return new DateTime(638026884000000000L, DateTimeKind.Utc); }
                if (utcTicks < 638153892000000000L) { return new DateTime(638153892000000000L, DateTimeKind.Utc); }
                if (utcTicks < 638341380000000000L) { return new DateTime(638341380000000000L, DateTimeKind.Utc); }
                if (utcTicks < 638474436000000000L) { return new DateTime(638474436000000000L, DateTimeKind.Utc); }
                if (utcTicks < 638655876000000000L) { return new DateTime(638655876000000000L, DateTimeKind.Utc); }
                if (utcTicks < 638788932000000000L) { return new DateTime(638788932000000000L, DateTimeKind.Utc); }
                if (utcTicks < 638970372000000000L) { return new DateTime(638970372000000000L, DateTimeKind.Utc); }
                if (utcTicks < 639103428000000000L) { return new DateTime(639103428000000000L, DateTimeKind.Utc); }
                if (utcTicks < 639284868000000000L) { return new DateTime(639284868000000000L, DateTimeKind.Utc); }
                return new DateTime(639417924000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 640996452000000000L)
            {
                if (utcTicks < 639605412000000000L) { return new DateTime(639605412000000000L, DateTimeKind.Utc); }
                if (utcTicks < 639732420000000000L) { return new DateTime(639732420000000000L, DateTimeKind.Utc); }
                if (utcTicks < 639919908000000000L) { return new DateTime(639919908000000000L, DateTimeKind.Utc); }
                if (utcTicks < 640046916000000000L) { return new DateTime(640046916000000000L, DateTimeKind.Utc); }
                if (utcTicks < 640234404000000000L) { return new DateTime(640234404000000000L, DateTimeKind.Utc); }
                if (utcTicks < 640367460000000000L) { return new DateTime(640367460000000000L, DateTimeKind.Utc); }
                if (utcTicks < 640548900000000000L) { return new DateTime(640548900000000000L, DateTimeKind.Utc); }
                if (utcTicks < 640681956000000000L) { return new DateTime(640681956000000000L, DateTimeKind.Utc); }
                if (utcTicks < 640863396000000000L) { return new DateTime(640863396000000000L, DateTimeKind.Utc); }
                return new DateTime(640996452000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 642574980000000000L)
            {
                if (utcTicks < 641183940000000000L) { return new DateTime(641183940000000000L, DateTimeKind.Utc); }
                if (utcTicks < 641310948000000000L) { return new DateTime(641310948000000000L, DateTimeKind.Utc); }
                if (utcTicks < 641498436000000000L) { return new DateTime(641498436000000000L, DateTimeKind.Utc); }
                if (utcTicks < 641625444000000000L) { return new DateTime(641625444000000000L, DateTimeKind.Utc); }
                if (utcTicks < 641812932000000000L) { return new DateTime(641812932000000000L, DateTimeKind.Utc); }
                if (utcTicks < 641939940000000000L) { return new DateTime(641939940000000000L, DateTimeKind.Utc); }
                if (utcTicks < 642127428000000000L) { return new DateTime(642127428000000000L, DateTimeKind.Utc); }
                if (utcTicks < 642260484000000000L) { return new DateTime(642260484000000000L, DateTimeKind.Utc); }
                if (utcTicks < 642441924000000000L) { return new DateTime(642441924000000000L, DateTimeKind.Utc); }
                return new DateTime(642574980000000000L, DateTimeKind.Utc);
            }
            // Last change found in the conversion tables, a drop to 3600 seconds.
            if (utcTicks < 642756420000000000L) { return new DateTime(642756420000000000L, DateTimeKind.Utc); }
            // Fallback for every instant at or above 642756420000000000, including instants well
            // after 642815100000000000. The same fixed value is returned there, so the result can
            // equal or precede the input. UtcToLocal has 3600 seconds on both sides of
            // 642815100000000000. The value lines up with the last UTC threshold entry: 6216822000
            // - 6210954000 = 5868000, and the ticks are 58680000000000 apart.
            return new DateTime(642815100000000000L, DateTimeKind.Utc);

        }

        /// <summary>
        /// Guards the one-time build of the UTC threshold list. It is separate from the local-list
        /// lock, so building one list never waits on the other.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Cache for the UTC threshold list. It is null until the first GetUtcThresholds call and
        /// then holds the same read-only wrapper for the life of the instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Returns the UTC-keyed threshold list, building it on first use. Later calls return the
        /// cached object without locking.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Double-checked creation. The outer null test skips the lock once the list exists,
            // and the inner test stops a thread that waited on the lock from building a second
            // list. If InitializeUtcThresholds throws, the field stays null and the next call
            // tries again.
            if (_utcThresholds == null) { lock (_lockUtcObj) { if (_utcThresholds == null) { _utcThresholds = InitializeUtcThresholds(); } } }
            return _utcThresholds;
        }
        /// <summary>
        /// Builds the UTC threshold list in ascending order. Read against UtcToLocal, each entry
        /// pairs a threshold with the offsets in force up to it. CET (3600) ends at 2377202400 and
        /// CEST (7200) at 2390425200, matching +3600 below 604418904000000000 and +7200 below
        /// 604551132000000000. The spacing is the same: 2390425200 - 2377202400 = 13222800 =
        /// (604551132000000000 - 604418904000000000) / 10^7.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Filled in order and never sorted afterwards, so insertion order is the order callers
            // see.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            // Read as seconds, 3464 matches the 34640000000-tick offset in UtcToLocal, just as
            // 3600 and 7200 below match 36000000000 and 72000000000.
            List<ITimeZoneOffset> lsLMT = new List<ITimeZoneOffset> { new TimeZoneOffset(3464, "LMT") };
            // Ends the LMT span. The spacing to the next entry, 1601506936 - 284079736 =
            // 1317427200, equals (596661949360000000 - 583487677360000000) / 10^7, the gap between
            // the first two UtcToLocal bounds.
            ITimeZoneThreshold itzt = new TimeZoneThreshold(284079736L, lsLMT);
            thresholds.Add(itzt);
            // PMT carries the same 3464 seconds as LMT; only the label differs, which is why
            // UtcToLocal's first two branches add the same ticks.
            List<ITimeZoneOffset> lsPMT = new List<ITimeZoneOffset> { new TimeZoneOffset(3464, "PMT") };
            itzt = new TimeZoneThreshold(1601506936L, lsPMT);
            thresholds.Add(itzt);
            // One list instance is created per offset and passed to every entry that uses it.
            // Later CET entries reuse ls3600_0 instead of building new lists.
            List<ITimeZoneOffset> ls3600_0 = new List<ITimeZoneOffset> { new TimeZoneOffset(3600, "CET") };
            itzt = new TimeZoneThreshold(2377202400L, ls3600_0);
            thresholds.Add(itzt);
            // The CEST list is reused in the same way for every 7200-second entry. From here the
            // entries mostly alternate between the two shared lists.
            List<ITimeZoneOffset> ls7200_1 = new List<ITimeZoneOffset> { new TimeZoneOffset(7200, "CEST") };
            itzt = new TimeZoneThreshold(2390425200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(2407453200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(2420758800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(2438902800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(2452208400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3132003600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3213651600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3226352400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3242682000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3258406800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3272835600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3290374800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3309728400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3324330000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3337549200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3354483600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3368998800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3385933200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3400448400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3416691600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3431898000L, ls7200_1);
            thresholds.Add(itzt);
            // Two CET entries in a row: 4354902000 and 4362685200 both carry 3600 seconds,
            // matching the UtcToLocal split at 624195900000000000 where the offset does not
            // change. 4362685200 - 4354902000 = 7783200 = (624273732000000000 -
            // 624195900000000000) / 10^7.
            itzt = new TimeZoneThreshold(4354902000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4362685200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4378410000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4394739600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4409859600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4425584400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4441309200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4457034000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4472758800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4488483600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4504208400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4519933200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4536262800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4551987600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4567712400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4583437200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4599162000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4614886800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4630611600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4646336400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4662061200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4677786000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4693510800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4709235600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4725565200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4741290000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4757014800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4772739600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4788464400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4804189200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4819914000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4835638800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4851363600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4867088400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4882813200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4899142800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4917286800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4930592400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4948736400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4962042000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4980186000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4993491600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5012240400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5024941200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5043690000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5056390800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5075139600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5088445200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5106589200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5119894800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5138038800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5151344400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5170093200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5182794000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5201542800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5214243600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5232992400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5245693200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5264442000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5277747600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5295891600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5309197200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5327341200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5340646800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5359395600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5372096400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5390845200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5403546000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5422294800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5435600400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5453744400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5467050000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5485194000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5498499600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5516643600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5529949200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5548698000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5561398800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5580147600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5592848400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5611597200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5624902800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5643046800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5656352400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5674496400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5687802000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5706550800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5719251600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5738000400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5750701200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5769450000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5782755600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5800899600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5814205200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5832349200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5845654800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5863798800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5877104400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5895853200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5908554000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5927302800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5940003600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5958752400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5972058000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5990202000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6003507600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6021651600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6034957200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6053706000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6066406800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6085155600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6097856400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6116605200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6129306000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6148054800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6161360400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6179504400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6192810000L, ls3600_0);
            thresholds.Add(itzt);
            // Last CEST entry. It ends at 6210954000, which matches UtcToLocal's final 7200-second
            // bound 642756420000000000.
            itzt = new TimeZoneThreshold(6210954000L, ls7200_1);
            thresholds.Add(itzt);
            // The final entry, CET up to 6216822000, lines up with the fixed fallback
            // 642815100000000000 in GetNextDSTChange. No entry covers values beyond it.
            itzt = new TimeZoneThreshold(6216822000L, ls3600_0);
            thresholds.Add(itzt);
            // Wrapped so that callers cannot add or remove entries through the returned reference.
            // The underlying list is not stored anywhere else.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Guards the one-time build of the local threshold list, independently of the UTC list and
        /// the info object.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Cache for the local threshold list. It is null until first requested, then holds the
        /// same wrapper for the life of the instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Returns the local-keyed threshold list, building it on first use.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Same double-checked creation as the UTC list. Only the first caller past both null
            // tests runs InitializeLocalThresholds.
            if (_localThresholds == null) { lock (_lockLocalObj) { if (_localThresholds == null) { _localThresholds = InitializeLocalThresholds(); } } }
            return _localThresholds;
        }
        /// <summary>
        /// Builds the local-time threshold list. Each local threshold equals the matching UTC
        /// threshold plus the offset of the entry that follows it: 284079736 + 3464 = 284083200,
        /// 2377202400 + 7200 = 2377209600 and 2390425200 + 3600 = 2390428800. These bounds are
        /// spaced like the local bounds LocalToUtc uses.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            // Same LMT and PMT offsets as the UTC list. The two lists differ in their thresholds
            // and in the extra entries for repeated hours.
            List<ITimeZoneOffset> lsLMT = new List<ITimeZoneOffset> { new TimeZoneOffset(3464, "LMT") };
            ITimeZoneThreshold itzt = new TimeZoneThreshold(284083200L, lsLMT);
            thresholds.Add(itzt);
            List<ITimeZoneOffset> lsPMT = new List<ITimeZoneOffset> { new TimeZoneOffset(3464, "PMT") };
            // 1601510536 is 1601506936 + 3600, the offset of the CET entry that follows, not the
            // 3464 of PMT itself.
            itzt = new TimeZoneThreshold(1601510536L, lsPMT);
            thresholds.Add(itzt);
            List<ITimeZoneOffset> ls3600_0 = new List<ITimeZoneOffset> { new TimeZoneOffset(3600, "CET") };
            // 2377209600 is 2377202400 + 7200, so local readings up to the end of the spring gap
            // are still tagged CET. LocalToUtc subtracts 3600 seconds over the same gap.
            itzt = new TimeZoneThreshold(2377209600L, ls3600_0);
            thresholds.Add(itzt);
            List<ITimeZoneOffset> ls7200_1 = new List<ITimeZoneOffset> { new TimeZoneOffset(7200, "CEST") };
            // CEST ends at 2390428800 = 2390425200 + 3600, the first local reading that occurs
            // again after the return to 3600 seconds.
            itzt = new TimeZoneThreshold(2390428800L, ls7200_1);
            thresholds.Add(itzt);
            // The only two-offset list in this class: CEST first, then CET, for local readings
            // that exist under both offsets.
            List<ITimeZoneOffset> ls7200_1_3600_0 = new List<ITimeZoneOffset> { new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET") };
            // Adds one more hour, 2390428800 + 3600 = 2390432400, which ends the repeated span.
            // LocalToUtc resolves that same hour with 7200 seconds, the offset listed first here.
            itzt = new TimeZoneThreshold(2390432400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            // From here the list mostly repeats a three-entry cycle: CET up to a spring-gap end,
            // CEST up to a repeated-hour start, then the CEST-and-CET hour.
            itzt = new TimeZoneThreshold(2407460400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(2420762400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(2420766000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(2438910000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(2452212000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(2452215600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3132010800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3213655200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3213658800L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3226359600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3242685600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3242689200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3258414000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3272839200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3272842800L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3290382000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3309732000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3309735600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3324337200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3337552800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3337556400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3354490800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3369002400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3369006000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3385940400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3400452000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3400455600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3416698800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3431901600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(3431905200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            // Local counterparts of the back-to-back CET entries in the UTC list: 4354902000 +
            // 3600 = 4354905600 and 4362685200 + 7200 = 4362692400. The second one ends a spring
            // gap.
            itzt = new TimeZoneThreshold(4354905600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4362692400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4378413600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4378417200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4394746800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4409863200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4409866800L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4425591600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4441312800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4441316400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4457041200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4472762400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4472766000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4488490800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4504212000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4504215600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4519940400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4536266400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4536270000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4551994800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4567716000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4567719600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4583444400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4599165600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4599169200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4614894000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4630615200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4630618800L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4646343600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4662064800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4662068400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4677793200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4693514400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4693518000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4709242800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4725568800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4725572400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4741297200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4757018400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4757022000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4772746800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4788468000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4788471600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4804196400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4819917600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4819921200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4835646000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4851367200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4851370800L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4867095600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4882816800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4882820400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4899150000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4917290400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4917294000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4930599600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4948740000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4948743600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4962049200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4980189600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4980193200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(4993498800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5012244000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5012247600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5024948400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5043693600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5043697200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5056398000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5075143200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5075146800L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5088452400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5106592800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5106596400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5119902000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5138042400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5138046000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5151351600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5170096800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5170100400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5182801200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5201546400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5201550000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5214250800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5232996000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5232999600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5245700400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5264445600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5264449200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5277754800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5295895200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5295898800L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5309204400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5327344800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5327348400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5340654000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5359399200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5359402800L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5372103600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5390848800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5390852400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5403553200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5422298400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5422302000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5435607600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5453748000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5453751600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5467057200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5485197600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5485201200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5498506800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5516647200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5516650800L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5529956400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5548701600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5548705200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5561406000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5580151200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5580154800L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5592855600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5611600800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5611604400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5624910000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5643050400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5643054000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5656359600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5674500000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5674503600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5687809200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5706554400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5706558000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5719258800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5738004000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5738007600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5750708400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5769453600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5769457200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5782762800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5800903200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5800906800L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5814212400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5832352800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5832356400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5845662000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5863802400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5863806000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5877111600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5895856800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5895860400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5908561200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5927306400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5927310000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5940010800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5958756000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5958759600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5972065200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5990205600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(5990209200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6003514800L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6021655200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6021658800L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6034964400L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6053709600L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6053713200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6066414000L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6085159200L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6085162800L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6097863600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6116608800L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6116612400L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6129313200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6148058400L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6148062000L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6161367600L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6179508000L, ls7200_1);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6179511600L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6192817200L, ls3600_0);
            thresholds.Add(itzt);
            itzt = new TimeZoneThreshold(6210957600L, ls7200_1);
            thresholds.Add(itzt);
            // Last repeated-hour entry. Its end, 6210961200, is UTC 6210954000 plus two hours,
            // matching LocalToUtc's final pair bound 642756492000000000.
            itzt = new TimeZoneThreshold(6210961200L, ls7200_1_3600_0);
            thresholds.Add(itzt);
            // 6216825600 = 6216822000 + 3600. Nothing follows it, so, as in the UTC list, no entry
            // covers readings beyond it.
            itzt = new TimeZoneThreshold(6216825600L, ls3600_0);
            thresholds.Add(itzt);
            // Returned through a read-only wrapper, like the UTC list, so each cached list keeps
            // exactly the entries built here.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Lock for the lazily created ThresholdInfo object, separate from the two list locks.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Exposes one TimeZoneThresholdInfo per converter instance. It is created on the first
        /// read and the same object is returned on every later read.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Same double-checked creation as the list getters. The new object is handed this
                // converter, so each converter instance gets its own info object.
                if (_infoObj == null) { lock (_lockInfoObj) { if (_infoObj == null) { _infoObj = new TimeZoneThresholdInfo(this); } } }
                return _infoObj;
            }
        }
        /// <summary>
        /// Backing field for ThresholdInfo. It is declared after the property, which makes no
        /// difference in C#, and stays null until the property is first read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
    }
}
