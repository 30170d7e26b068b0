/*
 * Converts between UTC and this zone's wall-clock time by testing a DateTime's tick count against
 * hard-coded transition instants, and reports the next transition after a given moment. UtcToLocal
 * and LocalToUtc each walk an ascending chain of comparisons, grouped under a few outer range
 * tests, and apply an offset of zero, one hour or 88 minutes. GetNextDSTChange reuses UtcToLocal's
 * boundaries and first passes non-UTC input through LocalToUtc. The transitions are also exposed
 * as two read-only threshold lists, one keyed for UTC and one for local time, plus a
 * TimeZoneThresholdInfo wrapping this converter, each built once per instance behind its own lock.
 */
#pragma warning disable 1633 // Unrecognized #pragma directive
#pragma warning restore 1633 // Unrecognized #pragma directive

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Holds no per-call state: both conversions and the next-change lookup depend only on the
    /// input ticks, so concurrent calls to them need no locking. The only mutable state is three
    /// lazily filled caches, each paired with its own lock object so that building one never waits
    /// on another. Every interface member is implemented explicitly, so callers reach them only
    /// through an ITimeConverter or ITimeZoneThresholdInfoProvider reference, not through a
    /// Converter184 variable.
    /// </summary>
    internal sealed class Converter184 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Taken only while the UTC threshold list is first built. It is private and locked nowhere
        /// else, so no outside code can hold it and stall GetUtcThresholds.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Cached UTC threshold list, null until the first GetUtcThresholds call. Once set it is
        /// never reassigned or cleared, which is what lets GetUtcThresholds test it outside the
        /// lock.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Separate lock for the local-time threshold list, so a thread building that list does not
        /// block one building the UTC list or the info object.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Cached local-time threshold list; null until GetLocalThresholds first runs, then fixed
        /// for the life of this instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Guards the one-time creation of _infoObj and nothing else.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Cached info object created on first access to ThresholdInfo; null before that, then kept
        /// and handed to every later caller.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Identifier for this converter; the getter returns the same string literal on every call,
        /// so it never varies between instances.
        /// </summary>
        public string TimeZoneId
        {
            get { return @"184"; }
        }

        /// <summary>
        /// Name paired with the identifier above. Like TimeZoneId it is a fixed literal; nothing in
        /// this class derives it from, or checks it against, the transition data below.
        /// </summary>
        public string TimeZoneName
        {
            get { return @"Atlantic/Reykjavik"; }
        }

        #region ITimeConverter

        /// <summary>
        /// Maps a UTC instant to local wall time with a hand-unrolled search over ascending
        /// transition ticks: every test is "ticks below boundary", and the first match decides what
        /// to subtract. Only three results occur: 52800000000 ticks (88 minutes) before the first
        /// boundary, 36000000000 ticks (one hour) in the alternating bands, and nothing in the
        /// rest, including everything after the last boundary. The result is
        /// DateTimeKind.Unspecified, so it makes no claim to be machine-local time.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // The argument's Kind is never read; a Local or Unspecified value is treated as if its
            // ticks were already UTC.
            var utcTicks = utc.Ticks;
            // Outer tests split the timeline into six groups of roughly ten bands so that a lookup
            // does a few range checks before a short linear run. Each group's upper bound is
            // itself a transition, and the last return inside a group covers the band just below
            // that bound.
            if (utcTicks < 611675712000000000L)
            {
                // Everything before this first boundary uses the 88-minute offset; the band is
                // open downward to DateTime.MinValue.
                if (utcTicks < 601789876800000000L)
                {
                    // Math.Max keeps the tick count from going negative, since the DateTime
                    // constructor throws ArgumentOutOfRangeException for ticks below zero.
                    // Example: utc ticks 30000000000 gives 30000000000 - 52800000000 =
                    // -22800000000, which clamps to 0, that is DateTime.MinValue. Every input
                    // below 52800000000 ticks collapses to that same value, so the mapping is not
                    // one-to-one there.
                    return new DateTime(Math.Max(utcTicks - 52800000000L, 0L), DateTimeKind.Unspecified);
                }
                // From the first boundary until 604673856000000000 the offset is one hour.
                // Example: utc ticks 604000000000000000 passes the two earlier tests, matches here
                // and becomes 603999964000000000.
                if (utcTicks < 604673856000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                // Zero-offset band: the value keeps its ticks and only its Kind becomes
                // Unspecified. Example: 604700000000000000 fails the two tests above, is below
                // 604883844000000000 and comes back unchanged.
                if (utcTicks < 604883844000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                // Branch order is what lets each test carry only an upper bound: reaching this
                // line already proves ticks are at least 604883844000000000. A new boundary must
                // be inserted in ascending position, and the one-hour and zero-offset results must
                // keep alternating around it.
                if (utcTicks < 604989216000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                // Zero-offset band whose upper bound 605221668000000000 is where the local clock
                // falls back an hour; that is why LocalToUtc has a one-hour repeated window ending
                // at this same value.
                if (utcTicks < 605221668000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                // One-hour band ending at 605304576000000000. At that instant the offset returns
                // to zero and local time skips forward an hour, so local values in the preceding
                // hour have no UTC source.
                if (utcTicks < 605304576000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                // Zero offset from 605304576000000000 up to 605537028000000000, the value at which
                // LocalToUtc closes its first outer group.
                if (utcTicks < 605537028000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                // One-hour band: ticks in [605537028000000000, 605960352000000000) lose
                // 36000000000.
                if (utcTicks < 605960352000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                // Short zero-offset band ending at 606042468000000000, the last transition before
                // this group's outer bound.
                if (utcTicks < 606042468000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                // Fall-through for the rest of the first group: every tick from 606042468000000000
                // up to 611675712000000000 gets the one-hour offset, the longest single band in
                // the table, since no transition lies between those values.
                return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
            }
            // Second outer group, [611675712000000000, 613205928000000000); input here costs two
            // outer tests before the inner chain starts.
            if (utcTicks < 613205928000000000L)
            {
                // The group opens on a zero-offset band, so at 611675712000000000 the offset
                // switches from one hour to none. Example: 611700000000000000 matches here and is
                // returned as is.
                if (utcTicks < 611833032000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                // One-hour band; example 611900000000000000 becomes 611899964000000000.
                if (utcTicks < 611935884000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                // Zero-offset band up to 612153576000000000, a fall-back point whose repeated hour
                // LocalToUtc splits out.
                if (utcTicks < 612153576000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 612256392000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 612468072000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 612576936000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 612776520000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 612891432000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 613091016000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                // Closes the second group: [613091016000000000, 613205928000000000) takes the
                // one-hour offset, and 613205928000000000 itself falls into the next group, where
                // it is returned unchanged.
                return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
            }
            // Third group, [613205928000000000, 614808648000000000). As in every group, its inner
            // tests alternate zero and one-hour results, starting with zero because the group's
            // lower bound is a switch to zero offset.
            if (utcTicks < 614808648000000000L)
            {
                if (utcTicks < 613405512000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 613520424000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 613726056000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 613834920000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 614040552000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                // One-hour band [614040552000000000, 614179656000000000); the next test restores
                // zero offset.
                if (utcTicks < 614179656000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 614355048000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 614494152000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 614669544000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                // Fall-through for [614669544000000000, 614808648000000000), one-hour offset.
                return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
            }
            // Fourth group, [614808648000000000, 616387176000000000), ten bands counting the
            // fall-through, same alternation.
            if (utcTicks < 616387176000000000L)
            {
                if (utcTicks < 614990088000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 615123144000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 615298536000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 615437640000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 615619080000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 615758184000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 615933576000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 616072680000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 616248072000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
            }
            // Fifth group, [616387176000000000, 617965704000000000). A lookup here has passed four
            // outer tests and then walks at most nine inner ones.
            if (utcTicks < 617965704000000000L)
            {
                if (utcTicks < 616562568000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 616701672000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 616877064000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 617016168000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 617197608000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 617336712000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 617512104000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 617651208000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 617826600000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
            }
            // Sixth and last grouped range, [617965704000000000, 619544232000000000); inputs
            // beyond it go through the flat tail below.
            if (utcTicks < 619544232000000000L)
            {
                if (utcTicks < 618141096000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 618280200000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 618455592000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 618594696000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 618770088000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 618909192000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 619090632000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                if (utcTicks < 619229736000000000L)
                {
                    return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
                }
                if (utcTicks < 619405128000000000L)
                {
                    return new DateTime(utcTicks, DateTimeKind.Unspecified);
                }
                // Fall-through for [619405128000000000, 619544232000000000), one-hour offset; the
                // tail below starts with zero.
                return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
            }
            // Ungrouped tail: inputs at or after 619544232000000000 have already failed six outer
            // tests and now walk a flat chain of up to eight more, still alternating zero and
            // one-hour results.
            if (utcTicks < 619719624000000000L)
            {
                return new DateTime(utcTicks, DateTimeKind.Unspecified);
            }
            if (utcTicks < 619858728000000000L)
            {
                return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
            }
            if (utcTicks < 620034120000000000L)
            {
                return new DateTime(utcTicks, DateTimeKind.Unspecified);
            }
            if (utcTicks < 620173224000000000L)
            {
                return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
            }
            if (utcTicks < 620348616000000000L)
            {
                return new DateTime(utcTicks, DateTimeKind.Unspecified);
            }
            if (utcTicks < 620487720000000000L)
            {
                return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
            }
            if (utcTicks < 620669160000000000L)
            {
                return new DateTime(utcTicks, DateTimeKind.Unspecified);
            }
            // Final one-hour band, [620669160000000000, 620808264000000000); 620808264000000000 is
            // the last boundary this method knows.
            if (utcTicks < 620808264000000000L)
            {
                return new DateTime(utcTicks - 36000000000L, DateTimeKind.Unspecified);
            }
            // From the last boundary on, local time equals UTC for every later instant up to
            // DateTime.MaxValue; with no arithmetic on this path there is nothing to overflow.
            return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Inverse of UtcToLocal: finds the band the wall-clock ticks fall in and adds back that
        /// band's offset, returning DateTimeKind.Utc. Its ten outer ranges are cut at different
        /// values from UtcToLocal's six. Each switch from zero to one-hour offset gives a pair of
        /// tests one hour apart with identical results; the pair marks the repeated local hour,
        /// which resolves to the earlier, zero-offset instant. Local times skipped at the opposite
        /// switch still take the one-hour branch, so they do not round-trip.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // As in UtcToLocal, Kind is ignored; whatever ticks the argument holds are read as
            // local wall time.
            var localTicks = local.Ticks;
            // First outer range: local ticks below 605537028000000000. Because these ranges differ
            // from UtcToLocal's, regrouping one method says nothing about the other.
            if (localTicks < 605537028000000000L)
            {
                // Local values before 601789840800000000 are taken as 88-minute-offset time.
                // Example: local 601000000000000000 plus 52800000000 gives UTC 601000052800000000.
                if (localTicks < 601789840800000000L)
                {
                    // Adding 52800000000 reverses UtcToLocal's subtraction; input in this band is
                    // small enough that the sum stays far below DateTime.MaxValue.
                    return new DateTime(localTicks + 52800000000L, DateTimeKind.Utc);
                }
                // One-hour band in local ticks. Example: local 603999964000000000 plus 36000000000
                // returns 604000000000000000, the UTC value from the matching UtcToLocal example,
                // so that value round-trips.
                if (localTicks < 604673856000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                // Start of a repeated-hour pair: the two tests here split [604673856000000000,
                // 604883844000000000) at 604883808000000000, one hour before the UTC switch at
                // 604883844000000000, yet both return the ticks unchanged.
                if (localTicks < 604883808000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                // Local times in [604883808000000000, 604883844000000000) come out of UtcToLocal
                // twice: from UTC just before 604883844000000000 with zero offset and from the
                // hour after it with one hour subtracted. Returning the ticks unchanged picks the
                // earlier instant. Example: local 604883820000000000 maps to UTC
                // 604883820000000000, not to 604883856000000000, although UtcToLocal sends both to
                // this same local value.
                if (localTicks < 604883844000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                // One-hour band ending at 604989216000000000. Local values in its last hour,
                // [604989180000000000, 604989216000000000), are never produced by UtcToLocal
                // because the clock jumps there, yet this branch still adds an hour. Example:
                // local 604989200000000000 returns UTC 604989236000000000, and UtcToLocal of that
                // gives 604989236000000000, not the original value.
                if (localTicks < 604989216000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                // Zero-offset band up to the repeated hour that ends at 605221668000000000.
                if (localTicks < 605221632000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                // Repeated hour [605221632000000000, 605221668000000000); like the pair above, it
                // resolves to the earlier, zero-offset reading.
                if (localTicks < 605221668000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                // One-hour band up to 605304576000000000, the next UTC switch back to zero.
                if (localTicks < 605304576000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                // Fall-through for the first range: [605304576000000000, 605537028000000000) is
                // zero offset, matching UtcToLocal's band with the same bounds.
                return new DateTime(localTicks, DateTimeKind.Utc);
            }
            // Second outer range, local ticks in [605537028000000000, 612256392000000000); it
            // spans more transitions than the first because the long one-hour band below
            // 611675712000000000 lies inside it.
            if (localTicks < 612256392000000000L)
            {
                // One-hour band; example local 605700000000000000 returns UTC 605700036000000000.
                if (localTicks < 605960352000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                // Zero-offset band, then a repeated hour ending at 606042468000000000 split off by
                // the next test.
                if (localTicks < 606042432000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                // Repeated hour [606042432000000000, 606042468000000000), earlier reading chosen
                // as before.
                if (localTicks < 606042468000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                // Long one-hour band up to 611675712000000000, mirroring UtcToLocal's first-group
                // fall-through; local values in its last hour lie in the clock's forward jump at
                // that boundary.
                if (localTicks < 611675712000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                // Zero offset from 611675712000000000 until the repeated hour that ends at
                // 611833032000000000.
                if (localTicks < 611832996000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                // Second half of that pair; unchanged ticks again, so both readings of the hour
                // land on the earlier instant.
                if (localTicks < 611833032000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 611935884000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 612153540000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 612153576000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                // Fall-through of the second range: [612153576000000000, 612256392000000000) adds
                // one hour.
                return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
            }
            // Third range: local ticks in [612256392000000000, 613405476000000000). Its upper
            // bound is one hour before a UTC switch, so the repeated hour ending at
            // 613405512000000000 is split between this range and the next.
            if (localTicks < 613405476000000000L)
            {
                if (localTicks < 612468036000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 612468072000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                // One-hour band up to 612576936000000000; example local 612500000000000000 returns
                // UTC 612500036000000000.
                if (localTicks < 612576936000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 612776484000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 612776520000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 612891432000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 613090980000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 613091016000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 613205928000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                // Fall-through for [613205928000000000, 613405476000000000), zero offset.
                return new DateTime(localTicks, DateTimeKind.Utc);
            }
            // Fourth range, [613405476000000000, 614355048000000000); it opens with the second
            // half of the repeated hour that the previous range's bound cut off.
            if (localTicks < 614355048000000000L)
            {
                // Rest of the repeated hour ending at 613405512000000000; the ticks come back
                // unchanged, the same choice the split pairs make.
                if (localTicks < 613405512000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 613520424000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 613726020000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 613726056000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 613834920000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 614040516000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 614040552000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 614179656000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                // Fall-through: [614179656000000000, 614355048000000000) keeps zero offset.
                return new DateTime(localTicks, DateTimeKind.Utc);
            }
            // Fifth range, [614355048000000000, 615437640000000000); unlike the previous range it
            // begins on a one-hour band.
            if (localTicks < 615437640000000000L)
            {
                if (localTicks < 614494152000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 614669508000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 614669544000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 614808648000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 614990052000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 614990088000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 615123144000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 615298500000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 615298536000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                // Fall-through: [615298536000000000, 615437640000000000) takes the one-hour
                // offset.
                return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
            }
            // Sixth range, [615437640000000000, 616562532000000000); its bound is again one hour
            // below a UTC switch, so the repeated hour before 616562568000000000 straddles it.
            if (localTicks < 616562532000000000L)
            {
                if (localTicks < 615619044000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 615619080000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 615758184000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 615933540000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 615933576000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 616072680000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 616248036000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 616248072000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 616387176000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                return new DateTime(localTicks, DateTimeKind.Utc);
            }
            // Seventh range, [616562532000000000, 617512104000000000), starting with the rest of
            // that straddled hour.
            if (localTicks < 617512104000000000L)
            {
                if (localTicks < 616562568000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 616701672000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 616877028000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 616877064000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 617016168000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 617197572000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 617197608000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 617336712000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                return new DateTime(localTicks, DateTimeKind.Utc);
            }
            // Eighth range, [617512104000000000, 618594696000000000); it starts on a one-hour
            // band.
            if (localTicks < 618594696000000000L)
            {
                if (localTicks < 617651208000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 617826564000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 617826600000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 617965704000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 618141060000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 618141096000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 618280200000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 618455556000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 618455592000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
            }
            // Ninth range, [618594696000000000, 619719588000000000); the repeated hour before
            // 619719624000000000 is split at this bound.
            if (localTicks < 619719588000000000L)
            {
                if (localTicks < 618770052000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 618770088000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 618909192000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 619090596000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 619090632000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 619229736000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 619405092000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 619405128000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 619544232000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                return new DateTime(localTicks, DateTimeKind.Utc);
            }
            // Tenth range, [619719588000000000, 620669160000000000); its first test completes that
            // repeated hour.
            if (localTicks < 620669160000000000L)
            {
                if (localTicks < 619719624000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 619858728000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 620034084000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 620034120000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 620173224000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                if (localTicks < 620348580000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 620348616000000000L)
                {
                    return new DateTime(localTicks, DateTimeKind.Utc);
                }
                if (localTicks < 620487720000000000L)
                {
                    return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
                }
                return new DateTime(localTicks, DateTimeKind.Utc);
            }
            // Last one-hour band, [620669160000000000, 620808264000000000); local values in its
            // final hour fall in the last forward jump.
            if (localTicks < 620808264000000000L)
            {
                return new DateTime(localTicks + 36000000000L, DateTimeKind.Utc);
            }
            // Everything from 620808264000000000 on is returned with its ticks unchanged and Kind
            // Utc, the counterpart of UtcToLocal's open-ended tail.
            return new DateTime(localTicks, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the first transition strictly after the given instant, as a UTC DateTime. The
        /// boundary chain and grouping repeat UtcToLocal's, so adding or moving a transition means
        /// editing both methods. Input equal to a boundary is not below it and yields the following
        /// one: 604673856000000000 returns 604883844000000000. The earliest boundary counts too, so
        /// any time before 601789876800000000 returns that 88-minute-to-one-hour switch.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified values both go through LocalToUtc, so a DateTimeKind.Local
            // value is read as this zone's wall time rather than the machine's; only Utc input
            // skips the conversion.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast is needed because LocalToUtc is an explicit interface implementation
                // and cannot be called on this directly. Inside a repeated hour the conversion
                // picks the earlier instant: Unspecified 604883820000000000 becomes UTC
                // 604883820000000000, so the method returns 604883844000000000 rather than the
                // change after it.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            var utcTicks = current.Ticks;
            // Same outer bound as UtcToLocal; each test returns its own bound, so the result is
            // the upper edge of the band the input falls in.
            if (utcTicks < 611675712000000000L)
            {
                // Example: Utc ticks 0, DateTime.MinValue, returns 601789876800000000.
                if (utcTicks < 601789876800000000L)
                {
                    return new DateTime(601789876800000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 604673856000000000L)
                {
                    return new DateTime(604673856000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 604883844000000000L)
                {
                    return new DateTime(604883844000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 604989216000000000L)
                {
                    return new DateTime(604989216000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 605221668000000000L)
                {
                    return new DateTime(605221668000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 605304576000000000L)
                {
                    return new DateTime(605304576000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 605537028000000000L)
                {
                    return new DateTime(605537028000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 605960352000000000L)
                {
                    return new DateTime(605960352000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 606042468000000000L)
                {
                    return new DateTime(606042468000000000L, DateTimeKind.Utc);
                }
                // Fall-through for [606042468000000000, 611675712000000000): the next change is
                // the group's outer bound, the end of the long one-hour band.
                return new DateTime(611675712000000000L, DateTimeKind.Utc);
            }
            // Example: Utc 612000000000000000 enters this group, fails the first two inner tests
            // and returns 612153576000000000.
            if (utcTicks < 613205928000000000L)
            {
                if (utcTicks < 611833032000000000L)
                {
                    return new DateTime(611833032000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 611935884000000000L)
                {
                    return new DateTime(611935884000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 612153576000000000L)
                {
                    return new DateTime(612153576000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 612256392000000000L)
                {
                    return new DateTime(612256392000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 612468072000000000L)
                {
                    return new DateTime(612468072000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 612576936000000000L)
                {
                    return new DateTime(612576936000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 612776520000000000L)
                {
                    return new DateTime(612776520000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 612891432000000000L)
                {
                    return new DateTime(612891432000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 613091016000000000L)
                {
                    return new DateTime(613091016000000000L, DateTimeKind.Utc);
                }
                // Group fall-throughs return the outer bound itself, so an input just below
                // 613205928000000000 gets exactly that value.
                return new DateTime(613205928000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 614808648000000000L)
            {
                if (utcTicks < 613405512000000000L)
                {
                    return new DateTime(613405512000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 613520424000000000L)
                {
                    return new DateTime(613520424000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 613726056000000000L)
                {
                    return new DateTime(613726056000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 613834920000000000L)
                {
                    return new DateTime(613834920000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 614040552000000000L)
                {
                    return new DateTime(614040552000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 614179656000000000L)
                {
                    return new DateTime(614179656000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 614355048000000000L)
                {
                    return new DateTime(614355048000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 614494152000000000L)
                {
                    return new DateTime(614494152000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 614669544000000000L)
                {
                    return new DateTime(614669544000000000L, DateTimeKind.Utc);
                }
                return new DateTime(614808648000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 616387176000000000L)
            {
                if (utcTicks < 614990088000000000L)
                {
                    return new DateTime(614990088000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 615123144000000000L)
                {
                    return new DateTime(615123144000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 615298536000000000L)
                {
                    return new DateTime(615298536000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 615437640000000000L)
                {
                    return new DateTime(615437640000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 615619080000000000L)
                {
                    return new DateTime(615619080000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 615758184000000000L)
                {
                    return new DateTime(615758184000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 615933576000000000L)
                {
                    return new DateTime(615933576000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 616072680000000000L)
                {
                    return new DateTime(616072680000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 616248072000000000L)
                {
                    return new DateTime(616248072000000000L, DateTimeKind.Utc);
                }
                return new DateTime(616387176000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 617965704000000000L)
            {
                if (utcTicks < 616562568000000000L)
                {
                    return new DateTime(616562568000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 616701672000000000L)
                {
                    return new DateTime(616701672000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 616877064000000000L)
                {
                    return new DateTime(616877064000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 617016168000000000L)
                {
                    return new DateTime(617016168000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 617197608000000000L)
                {
                    return new DateTime(617197608000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 617336712000000000L)
                {
                    return new DateTime(617336712000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 617512104000000000L)
                {
                    return new DateTime(617512104000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 617651208000000000L)
                {
                    return new DateTime(617651208000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 617826600000000000L)
                {
                    return new DateTime(617826600000000000L, DateTimeKind.Utc);
                }
                return new DateTime(617965704000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 619544232000000000L)
            {
                if (utcTicks < 618141096000000000L)
                {
                    return new DateTime(618141096000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 618280200000000000L)
                {
                    return new DateTime(618280200000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 618455592000000000L)
                {
                    return new DateTime(618455592000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 618594696000000000L)
                {
                    return new DateTime(618594696000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 618770088000000000L)
                {
                    return new DateTime(618770088000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 618909192000000000L)
                {
                    return new DateTime(618909192000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 619090632000000000L)
                {
                    return new DateTime(619090632000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 619229736000000000L)
                {
                    return new DateTime(619229736000000000L, DateTimeKind.Utc);
                }
                if (utcTicks < 619405128000000000L)
                {
                    return new DateTime(619405128000000000L, DateTimeKind.Utc);
                }
                return new DateTime(619544232000000000L, DateTimeKind.Utc);
            }
            // Ungrouped tail matching UtcToLocal's flat chain; each test returns the boundary it
            // compares against.
            if (utcTicks < 619719624000000000L)
            {
                return new DateTime(619719624000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 619858728000000000L)
            {
                return new DateTime(619858728000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 620034120000000000L)
            {
                return new DateTime(620034120000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 620173224000000000L)
            {
                return new DateTime(620173224000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 620348616000000000L)
            {
                return new DateTime(620348616000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 620487720000000000L)
            {
                return new DateTime(620487720000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 620669160000000000L)
            {
                return new DateTime(620669160000000000L, DateTimeKind.Utc);
            }
            if (utcTicks < 620808264000000000L)
            {
                return new DateTime(620808264000000000L, DateTimeKind.Utc);
            }
            // For any instant at or after 620808264000000000, the last boundary, this fixed value
            // is returned however far past it the input lies. It is not among the boundaries
            // UtcToLocal or LocalToUtc test, and neither applies an offset change at it.
            return new DateTime(642815136000000000L, DateTimeKind.Utc);
        }

        #endregion

        #region ITimeZoneThresholdInfoProvider

        /// <summary>
        /// Returns the UTC-keyed threshold list, built once per instance with double-checked
        /// locking. The unlocked read lets every call after the first return without taking the
        /// lock; the second check inside the lock means that if two threads both saw null, only the
        /// first to enter builds the list and the other returns that same instance.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                    {
                        // InitializeUtcThresholds is static and returns a new list on each call,
                        // so this cache is what makes repeated calls on one instance yield the
                        // same object; separate Converter184 instances still build separate lists.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // Never null after the block above, whichever thread built the list.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC-keyed threshold list. Each entry pairs one value with a one-element
        /// offset list: LMT with -5280 first, then alternating IST1 (-3600) and ISST0 (0), and a
        /// final GMT0 (0). Read as seconds, 5280 and 3600 equal the 52800000000 and 36000000000
        /// ticks the conversions use. Threshold values are not DateTime ticks and are never
        /// compared with ticks anywhere in this class.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // The list is never sorted, so its order is exactly the order of these Add calls; the
            // values as written ascend.
            var thresholdList = new List<ITimeZoneThreshold>();
            var threshold2114299680Offsets = new List<ITimeZoneOffset>();
            // Read as seconds, -5280 is the same 88 minutes UtcToLocal subtracts before its first
            // boundary.
            threshold2114299680Offsets.Add(new TimeZoneOffset(-5280, @"LMT"));
            ITimeZoneThreshold threshold2114299680 = new TimeZoneThreshold(2114299680L, threshold2114299680Offsets);
            thresholdList.Add(threshold2114299680);
            var threshold2402697600Offsets = new List<ITimeZoneOffset>();
            // IST1 carries -3600, matching the one-hour subtraction in UtcToLocal's offset bands.
            threshold2402697600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold2402697600 = new TimeZoneThreshold(2402697600L, threshold2402697600Offsets);
            thresholdList.Add(threshold2402697600);
            var threshold2423696400Offsets = new List<ITimeZoneOffset>();
            // ISST0 carries offset 0, the same value as the bands UtcToLocal returns unchanged.
            threshold2423696400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold2423696400 = new TimeZoneThreshold(2423696400L, threshold2423696400Offsets);
            thresholdList.Add(threshold2423696400);
            var threshold2434233600Offsets = new List<ITimeZoneOffset>();
            // From here the pattern repeats: each IST1 entry is followed by an ISST0 entry and the
            // reverse, each with its own freshly made offset list, so no offset object is shared
            // between entries.
            threshold2434233600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold2434233600 = new TimeZoneThreshold(2434233600L, threshold2434233600Offsets);
            thresholdList.Add(threshold2434233600);
            var threshold2457478800Offsets = new List<ITimeZoneOffset>();
            threshold2457478800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold2457478800 = new TimeZoneThreshold(2457478800L, threshold2457478800Offsets);
            thresholdList.Add(threshold2457478800);
            var threshold2465769600Offsets = new List<ITimeZoneOffset>();
            threshold2465769600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold2465769600 = new TimeZoneThreshold(2465769600L, threshold2465769600Offsets);
            thresholdList.Add(threshold2465769600);
            var threshold2489014800Offsets = new List<ITimeZoneOffset>();
            threshold2489014800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold2489014800 = new TimeZoneThreshold(2489014800L, threshold2489014800Offsets);
            thresholdList.Add(threshold2489014800);
            var threshold2531347200Offsets = new List<ITimeZoneOffset>();
            threshold2531347200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold2531347200 = new TimeZoneThreshold(2531347200L, threshold2531347200Offsets);
            thresholdList.Add(threshold2531347200);
            var threshold2539558800Offsets = new List<ITimeZoneOffset>();
            threshold2539558800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold2539558800 = new TimeZoneThreshold(2539558800L, threshold2539558800Offsets);
            thresholdList.Add(threshold2539558800);
            var threshold3102883200Offsets = new List<ITimeZoneOffset>();
            threshold3102883200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3102883200 = new TimeZoneThreshold(3102883200L, threshold3102883200Offsets);
            thresholdList.Add(threshold3102883200);
            var threshold3118615200Offsets = new List<ITimeZoneOffset>();
            threshold3118615200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3118615200 = new TimeZoneThreshold(3118615200L, threshold3118615200Offsets);
            thresholdList.Add(threshold3118615200);
            var threshold3128900400Offsets = new List<ITimeZoneOffset>();
            threshold3128900400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3128900400 = new TimeZoneThreshold(3128900400L, threshold3128900400Offsets);
            thresholdList.Add(threshold3128900400);
            var threshold3150669600Offsets = new List<ITimeZoneOffset>();
            threshold3150669600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3150669600 = new TimeZoneThreshold(3150669600L, threshold3150669600Offsets);
            thresholdList.Add(threshold3150669600);
            var threshold3160951200Offsets = new List<ITimeZoneOffset>();
            threshold3160951200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3160951200 = new TimeZoneThreshold(3160951200L, threshold3160951200Offsets);
            thresholdList.Add(threshold3160951200);
            var threshold3182119200Offsets = new List<ITimeZoneOffset>();
            threshold3182119200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3182119200 = new TimeZoneThreshold(3182119200L, threshold3182119200Offsets);
            thresholdList.Add(threshold3182119200);
            var threshold3193005600Offsets = new List<ITimeZoneOffset>();
            threshold3193005600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3193005600 = new TimeZoneThreshold(3193005600L, threshold3193005600Offsets);
            thresholdList.Add(threshold3193005600);
            var threshold3212964000Offsets = new List<ITimeZoneOffset>();
            threshold3212964000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3212964000 = new TimeZoneThreshold(3212964000L, threshold3212964000Offsets);
            thresholdList.Add(threshold3212964000);
            var threshold3224455200Offsets = new List<ITimeZoneOffset>();
            threshold3224455200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3224455200 = new TimeZoneThreshold(3224455200L, threshold3224455200Offsets);
            thresholdList.Add(threshold3224455200);
            var threshold3244413600Offsets = new List<ITimeZoneOffset>();
            threshold3244413600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3244413600 = new TimeZoneThreshold(3244413600L, threshold3244413600Offsets);
            thresholdList.Add(threshold3244413600);
            var threshold3255904800Offsets = new List<ITimeZoneOffset>();
            threshold3255904800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3255904800 = new TimeZoneThreshold(3255904800L, threshold3255904800Offsets);
            thresholdList.Add(threshold3255904800);
            var threshold3275863200Offsets = new List<ITimeZoneOffset>();
            threshold3275863200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3275863200 = new TimeZoneThreshold(3275863200L, threshold3275863200Offsets);
            thresholdList.Add(threshold3275863200);
            var threshold3287354400Offsets = new List<ITimeZoneOffset>();
            threshold3287354400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3287354400 = new TimeZoneThreshold(3287354400L, threshold3287354400Offsets);
            thresholdList.Add(threshold3287354400);
            var threshold3307917600Offsets = new List<ITimeZoneOffset>();
            threshold3307917600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3307917600 = new TimeZoneThreshold(3307917600L, threshold3307917600Offsets);
            thresholdList.Add(threshold3307917600);
            var threshold3318804000Offsets = new List<ITimeZoneOffset>();
            threshold3318804000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3318804000 = new TimeZoneThreshold(3318804000L, threshold3318804000Offsets);
            thresholdList.Add(threshold3318804000);
            var threshold3339367200Offsets = new List<ITimeZoneOffset>();
            threshold3339367200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3339367200 = new TimeZoneThreshold(3339367200L, threshold3339367200Offsets);
            thresholdList.Add(threshold3339367200);
            var threshold3353277600Offsets = new List<ITimeZoneOffset>();
            threshold3353277600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3353277600 = new TimeZoneThreshold(3353277600L, threshold3353277600Offsets);
            thresholdList.Add(threshold3353277600);
            var threshold3370816800Offsets = new List<ITimeZoneOffset>();
            threshold3370816800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3370816800 = new TimeZoneThreshold(3370816800L, threshold3370816800Offsets);
            thresholdList.Add(threshold3370816800);
            var threshold3384727200Offsets = new List<ITimeZoneOffset>();
            threshold3384727200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3384727200 = new TimeZoneThreshold(3384727200L, threshold3384727200Offsets);
            thresholdList.Add(threshold3384727200);
            var threshold3402266400Offsets = new List<ITimeZoneOffset>();
            threshold3402266400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3402266400 = new TimeZoneThreshold(3402266400L, threshold3402266400Offsets);
            thresholdList.Add(threshold3402266400);
            var threshold3416176800Offsets = new List<ITimeZoneOffset>();
            threshold3416176800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3416176800 = new TimeZoneThreshold(3416176800L, threshold3416176800Offsets);
            thresholdList.Add(threshold3416176800);
            var threshold3434320800Offsets = new List<ITimeZoneOffset>();
            threshold3434320800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3434320800 = new TimeZoneThreshold(3434320800L, threshold3434320800Offsets);
            thresholdList.Add(threshold3434320800);
            var threshold3447626400Offsets = new List<ITimeZoneOffset>();
            threshold3447626400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3447626400 = new TimeZoneThreshold(3447626400L, threshold3447626400Offsets);
            thresholdList.Add(threshold3447626400);
            var threshold3465165600Offsets = new List<ITimeZoneOffset>();
            threshold3465165600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3465165600 = new TimeZoneThreshold(3465165600L, threshold3465165600Offsets);
            thresholdList.Add(threshold3465165600);
            var threshold3479076000Offsets = new List<ITimeZoneOffset>();
            threshold3479076000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3479076000 = new TimeZoneThreshold(3479076000L, threshold3479076000Offsets);
            thresholdList.Add(threshold3479076000);
            var threshold3497220000Offsets = new List<ITimeZoneOffset>();
            threshold3497220000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3497220000 = new TimeZoneThreshold(3497220000L, threshold3497220000Offsets);
            thresholdList.Add(threshold3497220000);
            var threshold3511130400Offsets = new List<ITimeZoneOffset>();
            threshold3511130400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3511130400 = new TimeZoneThreshold(3511130400L, threshold3511130400Offsets);
            thresholdList.Add(threshold3511130400);
            var threshold3528669600Offsets = new List<ITimeZoneOffset>();
            threshold3528669600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3528669600 = new TimeZoneThreshold(3528669600L, threshold3528669600Offsets);
            thresholdList.Add(threshold3528669600);
            var threshold3542580000Offsets = new List<ITimeZoneOffset>();
            threshold3542580000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3542580000 = new TimeZoneThreshold(3542580000L, threshold3542580000Offsets);
            thresholdList.Add(threshold3542580000);
            var threshold3560119200Offsets = new List<ITimeZoneOffset>();
            threshold3560119200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3560119200 = new TimeZoneThreshold(3560119200L, threshold3560119200Offsets);
            thresholdList.Add(threshold3560119200);
            var threshold3574029600Offsets = new List<ITimeZoneOffset>();
            threshold3574029600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3574029600 = new TimeZoneThreshold(3574029600L, threshold3574029600Offsets);
            thresholdList.Add(threshold3574029600);
            var threshold3591568800Offsets = new List<ITimeZoneOffset>();
            threshold3591568800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3591568800 = new TimeZoneThreshold(3591568800L, threshold3591568800Offsets);
            thresholdList.Add(threshold3591568800);
            var threshold3605479200Offsets = new List<ITimeZoneOffset>();
            threshold3605479200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3605479200 = new TimeZoneThreshold(3605479200L, threshold3605479200Offsets);
            thresholdList.Add(threshold3605479200);
            var threshold3623018400Offsets = new List<ITimeZoneOffset>();
            threshold3623018400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3623018400 = new TimeZoneThreshold(3623018400L, threshold3623018400Offsets);
            thresholdList.Add(threshold3623018400);
            var threshold3636928800Offsets = new List<ITimeZoneOffset>();
            threshold3636928800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3636928800 = new TimeZoneThreshold(3636928800L, threshold3636928800Offsets);
            thresholdList.Add(threshold3636928800);
            var threshold3655072800Offsets = new List<ITimeZoneOffset>();
            threshold3655072800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3655072800 = new TimeZoneThreshold(3655072800L, threshold3655072800Offsets);
            thresholdList.Add(threshold3655072800);
            var threshold3668983200Offsets = new List<ITimeZoneOffset>();
            threshold3668983200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3668983200 = new TimeZoneThreshold(3668983200L, threshold3668983200Offsets);
            thresholdList.Add(threshold3668983200);
            var threshold3686522400Offsets = new List<ITimeZoneOffset>();
            threshold3686522400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3686522400 = new TimeZoneThreshold(3686522400L, threshold3686522400Offsets);
            thresholdList.Add(threshold3686522400);
            var threshold3700432800Offsets = new List<ITimeZoneOffset>();
            threshold3700432800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3700432800 = new TimeZoneThreshold(3700432800L, threshold3700432800Offsets);
            thresholdList.Add(threshold3700432800);
            var threshold3717972000Offsets = new List<ITimeZoneOffset>();
            threshold3717972000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3717972000 = new TimeZoneThreshold(3717972000L, threshold3717972000Offsets);
            thresholdList.Add(threshold3717972000);
            var threshold3731882400Offsets = new List<ITimeZoneOffset>();
            threshold3731882400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3731882400 = new TimeZoneThreshold(3731882400L, threshold3731882400Offsets);
            thresholdList.Add(threshold3731882400);
            var threshold3749421600Offsets = new List<ITimeZoneOffset>();
            threshold3749421600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3749421600 = new TimeZoneThreshold(3749421600L, threshold3749421600Offsets);
            thresholdList.Add(threshold3749421600);
            var threshold3763332000Offsets = new List<ITimeZoneOffset>();
            threshold3763332000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3763332000 = new TimeZoneThreshold(3763332000L, threshold3763332000Offsets);
            thresholdList.Add(threshold3763332000);
            var threshold3780871200Offsets = new List<ITimeZoneOffset>();
            threshold3780871200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3780871200 = new TimeZoneThreshold(3780871200L, threshold3780871200Offsets);
            thresholdList.Add(threshold3780871200);
            var threshold3794781600Offsets = new List<ITimeZoneOffset>();
            threshold3794781600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3794781600 = new TimeZoneThreshold(3794781600L, threshold3794781600Offsets);
            thresholdList.Add(threshold3794781600);
            var threshold3812320800Offsets = new List<ITimeZoneOffset>();
            threshold3812320800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3812320800 = new TimeZoneThreshold(3812320800L, threshold3812320800Offsets);
            thresholdList.Add(threshold3812320800);
            var threshold3826231200Offsets = new List<ITimeZoneOffset>();
            threshold3826231200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3826231200 = new TimeZoneThreshold(3826231200L, threshold3826231200Offsets);
            thresholdList.Add(threshold3826231200);
            var threshold3844375200Offsets = new List<ITimeZoneOffset>();
            threshold3844375200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3844375200 = new TimeZoneThreshold(3844375200L, threshold3844375200Offsets);
            thresholdList.Add(threshold3844375200);
            var threshold3858285600Offsets = new List<ITimeZoneOffset>();
            threshold3858285600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3858285600 = new TimeZoneThreshold(3858285600L, threshold3858285600Offsets);
            thresholdList.Add(threshold3858285600);
            var threshold3875824800Offsets = new List<ITimeZoneOffset>();
            threshold3875824800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3875824800 = new TimeZoneThreshold(3875824800L, threshold3875824800Offsets);
            thresholdList.Add(threshold3875824800);
            var threshold3889735200Offsets = new List<ITimeZoneOffset>();
            threshold3889735200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3889735200 = new TimeZoneThreshold(3889735200L, threshold3889735200Offsets);
            thresholdList.Add(threshold3889735200);
            var threshold3907274400Offsets = new List<ITimeZoneOffset>();
            threshold3907274400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3907274400 = new TimeZoneThreshold(3907274400L, threshold3907274400Offsets);
            thresholdList.Add(threshold3907274400);
            var threshold3921184800Offsets = new List<ITimeZoneOffset>();
            threshold3921184800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3921184800 = new TimeZoneThreshold(3921184800L, threshold3921184800Offsets);
            thresholdList.Add(threshold3921184800);
            var threshold3938724000Offsets = new List<ITimeZoneOffset>();
            threshold3938724000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3938724000 = new TimeZoneThreshold(3938724000L, threshold3938724000Offsets);
            thresholdList.Add(threshold3938724000);
            var threshold3952634400Offsets = new List<ITimeZoneOffset>();
            threshold3952634400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3952634400 = new TimeZoneThreshold(3952634400L, threshold3952634400Offsets);
            thresholdList.Add(threshold3952634400);
            var threshold3970173600Offsets = new List<ITimeZoneOffset>();
            threshold3970173600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3970173600 = new TimeZoneThreshold(3970173600L, threshold3970173600Offsets);
            thresholdList.Add(threshold3970173600);
            var threshold3984084000Offsets = new List<ITimeZoneOffset>();
            threshold3984084000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3984084000 = new TimeZoneThreshold(3984084000L, threshold3984084000Offsets);
            thresholdList.Add(threshold3984084000);
            var threshold4002228000Offsets = new List<ITimeZoneOffset>();
            threshold4002228000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold4002228000 = new TimeZoneThreshold(4002228000L, threshold4002228000Offsets);
            thresholdList.Add(threshold4002228000);
            var threshold4016138400Offsets = new List<ITimeZoneOffset>();
            threshold4016138400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold4016138400 = new TimeZoneThreshold(4016138400L, threshold4016138400Offsets);
            thresholdList.Add(threshold4016138400);
            var threshold6216825600Offsets = new List<ITimeZoneOffset>();
            // Last entry, GMT0 with offset 0; nothing follows it, and its value lies far beyond
            // the preceding IST1 entry.
            threshold6216825600Offsets.Add(new TimeZoneOffset(0, @"GMT0"));
            ITimeZoneThreshold threshold6216825600 = new TimeZoneThreshold(6216825600L, threshold6216825600Offsets);
            thresholdList.Add(threshold6216825600);
            // Wraps the list without copying it; the List itself is a local that nothing else
            // references, so callers receive a view that cannot be changed through this return
            // value.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholdList);
        }

        /// <summary>
        /// Same build-once, double-checked pattern as GetUtcThresholds, for the local-keyed list
        /// and under its own lock, so the two lists are built independently and only on demand.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                    {
                        // Stored only inside the lock; later readers see this same instance.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Builds the local-keyed counterpart of the UTC list. IST1 entries and the final GMT0
        /// entry carry the same values as in the UTC list. Each ISST0 entry of the UTC list becomes
        /// two entries 3600 apart: an ISST0-only entry at the lower value, then one at the original
        /// value listing both ISST0 and IST1. The LMT entry also sits 3600 below its UTC
        /// counterpart.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholdList = new List<ITimeZoneThreshold>();
            // 2114296080 is 3600 below the UTC list's first value, 2114299680; the attached offset
            // is still -5280.
            var threshold2114296080Offsets = new List<ITimeZoneOffset>();
            threshold2114296080Offsets.Add(new TimeZoneOffset(-5280, @"LMT"));
            ITimeZoneThreshold threshold2114296080 = new TimeZoneThreshold(2114296080L, threshold2114296080Offsets);
            thresholdList.Add(threshold2114296080);
            var threshold2402697600Offsets = new List<ITimeZoneOffset>();
            threshold2402697600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold2402697600 = new TimeZoneThreshold(2402697600L, threshold2402697600Offsets);
            thresholdList.Add(threshold2402697600);
            // ISST0-only entry 3600 below the UTC list's 2423696400; the entry right after it uses
            // that original value.
            var threshold2423692800Offsets = new List<ITimeZoneOffset>();
            threshold2423692800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold2423692800 = new TimeZoneThreshold(2423692800L, threshold2423692800Offsets);
            thresholdList.Add(threshold2423692800);
            // Two offsets in one entry, added in a fixed order, ISST0 first and IST1 second; code
            // reading this list must allow more than one offset per entry.
            var threshold2423696400Offsets = new List<ITimeZoneOffset>();
            threshold2423696400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold2423696400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold2423696400 = new TimeZoneThreshold(2423696400L, threshold2423696400Offsets);
            thresholdList.Add(threshold2423696400);
            // IST1 entries keep their UTC-list values and a single offset, so only the ISST0
            // points differ between the lists.
            var threshold2434233600Offsets = new List<ITimeZoneOffset>();
            threshold2434233600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold2434233600 = new TimeZoneThreshold(2434233600L, threshold2434233600Offsets);
            thresholdList.Add(threshold2434233600);
            // Same pattern again: 2457475200 with ISST0 alone, then 2457478800 with both offsets.
            var threshold2457475200Offsets = new List<ITimeZoneOffset>();
            threshold2457475200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold2457475200 = new TimeZoneThreshold(2457475200L, threshold2457475200Offsets);
            thresholdList.Add(threshold2457475200);
            var threshold2457478800Offsets = new List<ITimeZoneOffset>();
            threshold2457478800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold2457478800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold2457478800 = new TimeZoneThreshold(2457478800L, threshold2457478800Offsets);
            thresholdList.Add(threshold2457478800);
            var threshold2465769600Offsets = new List<ITimeZoneOffset>();
            threshold2465769600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold2465769600 = new TimeZoneThreshold(2465769600L, threshold2465769600Offsets);
            thresholdList.Add(threshold2465769600);
            var threshold2489011200Offsets = new List<ITimeZoneOffset>();
            threshold2489011200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold2489011200 = new TimeZoneThreshold(2489011200L, threshold2489011200Offsets);
            thresholdList.Add(threshold2489011200);
            var threshold2489014800Offsets = new List<ITimeZoneOffset>();
            threshold2489014800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold2489014800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold2489014800 = new TimeZoneThreshold(2489014800L, threshold2489014800Offsets);
            thresholdList.Add(threshold2489014800);
            var threshold2531347200Offsets = new List<ITimeZoneOffset>();
            threshold2531347200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold2531347200 = new TimeZoneThreshold(2531347200L, threshold2531347200Offsets);
            thresholdList.Add(threshold2531347200);
            var threshold2539555200Offsets = new List<ITimeZoneOffset>();
            threshold2539555200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold2539555200 = new TimeZoneThreshold(2539555200L, threshold2539555200Offsets);
            thresholdList.Add(threshold2539555200);
            var threshold2539558800Offsets = new List<ITimeZoneOffset>();
            threshold2539558800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold2539558800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold2539558800 = new TimeZoneThreshold(2539558800L, threshold2539558800Offsets);
            thresholdList.Add(threshold2539558800);
            var threshold3102883200Offsets = new List<ITimeZoneOffset>();
            threshold3102883200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3102883200 = new TimeZoneThreshold(3102883200L, threshold3102883200Offsets);
            thresholdList.Add(threshold3102883200);
            var threshold3118611600Offsets = new List<ITimeZoneOffset>();
            threshold3118611600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3118611600 = new TimeZoneThreshold(3118611600L, threshold3118611600Offsets);
            thresholdList.Add(threshold3118611600);
            var threshold3118615200Offsets = new List<ITimeZoneOffset>();
            threshold3118615200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3118615200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3118615200 = new TimeZoneThreshold(3118615200L, threshold3118615200Offsets);
            thresholdList.Add(threshold3118615200);
            var threshold3128900400Offsets = new List<ITimeZoneOffset>();
            threshold3128900400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3128900400 = new TimeZoneThreshold(3128900400L, threshold3128900400Offsets);
            thresholdList.Add(threshold3128900400);
            var threshold3150666000Offsets = new List<ITimeZoneOffset>();
            threshold3150666000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3150666000 = new TimeZoneThreshold(3150666000L, threshold3150666000Offsets);
            thresholdList.Add(threshold3150666000);
            var threshold3150669600Offsets = new List<ITimeZoneOffset>();
            threshold3150669600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3150669600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3150669600 = new TimeZoneThreshold(3150669600L, threshold3150669600Offsets);
            thresholdList.Add(threshold3150669600);
            var threshold3160951200Offsets = new List<ITimeZoneOffset>();
            threshold3160951200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3160951200 = new TimeZoneThreshold(3160951200L, threshold3160951200Offsets);
            thresholdList.Add(threshold3160951200);
            var threshold3182115600Offsets = new List<ITimeZoneOffset>();
            threshold3182115600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3182115600 = new TimeZoneThreshold(3182115600L, threshold3182115600Offsets);
            thresholdList.Add(threshold3182115600);
            var threshold3182119200Offsets = new List<ITimeZoneOffset>();
            threshold3182119200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3182119200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3182119200 = new TimeZoneThreshold(3182119200L, threshold3182119200Offsets);
            thresholdList.Add(threshold3182119200);
            var threshold3193005600Offsets = new List<ITimeZoneOffset>();
            threshold3193005600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3193005600 = new TimeZoneThreshold(3193005600L, threshold3193005600Offsets);
            thresholdList.Add(threshold3193005600);
            var threshold3212960400Offsets = new List<ITimeZoneOffset>();
            threshold3212960400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3212960400 = new TimeZoneThreshold(3212960400L, threshold3212960400Offsets);
            thresholdList.Add(threshold3212960400);
            var threshold3212964000Offsets = new List<ITimeZoneOffset>();
            threshold3212964000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3212964000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3212964000 = new TimeZoneThreshold(3212964000L, threshold3212964000Offsets);
            thresholdList.Add(threshold3212964000);
            var threshold3224455200Offsets = new List<ITimeZoneOffset>();
            threshold3224455200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3224455200 = new TimeZoneThreshold(3224455200L, threshold3224455200Offsets);
            thresholdList.Add(threshold3224455200);
            var threshold3244410000Offsets = new List<ITimeZoneOffset>();
            threshold3244410000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3244410000 = new TimeZoneThreshold(3244410000L, threshold3244410000Offsets);
            thresholdList.Add(threshold3244410000);
            var threshold3244413600Offsets = new List<ITimeZoneOffset>();
            threshold3244413600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3244413600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3244413600 = new TimeZoneThreshold(3244413600L, threshold3244413600Offsets);
            thresholdList.Add(threshold3244413600);
            var threshold3255904800Offsets = new List<ITimeZoneOffset>();
            threshold3255904800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3255904800 = new TimeZoneThreshold(3255904800L, threshold3255904800Offsets);
            thresholdList.Add(threshold3255904800);
            var threshold3275859600Offsets = new List<ITimeZoneOffset>();
            threshold3275859600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3275859600 = new TimeZoneThreshold(3275859600L, threshold3275859600Offsets);
            thresholdList.Add(threshold3275859600);
            var threshold3275863200Offsets = new List<ITimeZoneOffset>();
            threshold3275863200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3275863200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3275863200 = new TimeZoneThreshold(3275863200L, threshold3275863200Offsets);
            thresholdList.Add(threshold3275863200);
            var threshold3287354400Offsets = new List<ITimeZoneOffset>();
            threshold3287354400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3287354400 = new TimeZoneThreshold(3287354400L, threshold3287354400Offsets);
            thresholdList.Add(threshold3287354400);
            var threshold3307914000Offsets = new List<ITimeZoneOffset>();
            threshold3307914000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3307914000 = new TimeZoneThreshold(3307914000L, threshold3307914000Offsets);
            thresholdList.Add(threshold3307914000);
            var threshold3307917600Offsets = new List<ITimeZoneOffset>();
            threshold3307917600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3307917600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3307917600 = new TimeZoneThreshold(3307917600L, threshold3307917600Offsets);
            thresholdList.Add(threshold3307917600);
            var threshold3318804000Offsets = new List<ITimeZoneOffset>();
            threshold3318804000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3318804000 = new TimeZoneThreshold(3318804000L, threshold3318804000Offsets);
            thresholdList.Add(threshold3318804000);
            var threshold3339363600Offsets = new List<ITimeZoneOffset>();
            threshold3339363600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3339363600 = new TimeZoneThreshold(3339363600L, threshold3339363600Offsets);
            thresholdList.Add(threshold3339363600);
            var threshold3339367200Offsets = new List<ITimeZoneOffset>();
            threshold3339367200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3339367200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3339367200 = new TimeZoneThreshold(3339367200L, threshold3339367200Offsets);
            thresholdList.Add(threshold3339367200);
            var threshold3353277600Offsets = new List<ITimeZoneOffset>();
            threshold3353277600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3353277600 = new TimeZoneThreshold(3353277600L, threshold3353277600Offsets);
            thresholdList.Add(threshold3353277600);
            var threshold3370813200Offsets = new List<ITimeZoneOffset>();
            threshold3370813200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3370813200 = new TimeZoneThreshold(3370813200L, threshold3370813200Offsets);
            thresholdList.Add(threshold3370813200);
            var threshold3370816800Offsets = new List<ITimeZoneOffset>();
            threshold3370816800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3370816800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3370816800 = new TimeZoneThreshold(3370816800L, threshold3370816800Offsets);
            thresholdList.Add(threshold3370816800);
            var threshold3384727200Offsets = new List<ITimeZoneOffset>();
            threshold3384727200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3384727200 = new TimeZoneThreshold(3384727200L, threshold3384727200Offsets);
            thresholdList.Add(threshold3384727200);
            var threshold3402262800Offsets = new List<ITimeZoneOffset>();
            threshold3402262800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3402262800 = new TimeZoneThreshold(3402262800L, threshold3402262800Offsets);
            thresholdList.Add(threshold3402262800);
            var threshold3402266400Offsets = new List<ITimeZoneOffset>();
            threshold3402266400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3402266400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3402266400 = new TimeZoneThreshold(3402266400L, threshold3402266400Offsets);
            thresholdList.Add(threshold3402266400);
            var threshold3416176800Offsets = new List<ITimeZoneOffset>();
            threshold3416176800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3416176800 = new TimeZoneThreshold(3416176800L, threshold3416176800Offsets);
            thresholdList.Add(threshold3416176800);
            var threshold3434317200Offsets = new List<ITimeZoneOffset>();
            threshold3434317200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3434317200 = new TimeZoneThreshold(3434317200L, threshold3434317200Offsets);
            thresholdList.Add(threshold3434317200);
            var threshold3434320800Offsets = new List<ITimeZoneOffset>();
            threshold3434320800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3434320800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3434320800 = new TimeZoneThreshold(3434320800L, threshold3434320800Offsets);
            thresholdList.Add(threshold3434320800);
            var threshold3447626400Offsets = new List<ITimeZoneOffset>();
            threshold3447626400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3447626400 = new TimeZoneThreshold(3447626400L, threshold3447626400Offsets);
            thresholdList.Add(threshold3447626400);
            var threshold3465162000Offsets = new List<ITimeZoneOffset>();
            threshold3465162000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3465162000 = new TimeZoneThreshold(3465162000L, threshold3465162000Offsets);
            thresholdList.Add(threshold3465162000);
            var threshold3465165600Offsets = new List<ITimeZoneOffset>();
            threshold3465165600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3465165600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3465165600 = new TimeZoneThreshold(3465165600L, threshold3465165600Offsets);
            thresholdList.Add(threshold3465165600);
            var threshold3479076000Offsets = new List<ITimeZoneOffset>();
            threshold3479076000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3479076000 = new TimeZoneThreshold(3479076000L, threshold3479076000Offsets);
            thresholdList.Add(threshold3479076000);
            var threshold3497216400Offsets = new List<ITimeZoneOffset>();
            threshold3497216400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3497216400 = new TimeZoneThreshold(3497216400L, threshold3497216400Offsets);
            thresholdList.Add(threshold3497216400);
            var threshold3497220000Offsets = new List<ITimeZoneOffset>();
            threshold3497220000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3497220000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3497220000 = new TimeZoneThreshold(3497220000L, threshold3497220000Offsets);
            thresholdList.Add(threshold3497220000);
            var threshold3511130400Offsets = new List<ITimeZoneOffset>();
            threshold3511130400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3511130400 = new TimeZoneThreshold(3511130400L, threshold3511130400Offsets);
            thresholdList.Add(threshold3511130400);
            var threshold3528666000Offsets = new List<ITimeZoneOffset>();
            threshold3528666000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3528666000 = new TimeZoneThreshold(3528666000L, threshold3528666000Offsets);
            thresholdList.Add(threshold3528666000);
            var threshold3528669600Offsets = new List<ITimeZoneOffset>();
            threshold3528669600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3528669600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3528669600 = new TimeZoneThreshold(3528669600L, threshold3528669600Offsets);
            thresholdList.Add(threshold3528669600);
            var threshold3542580000Offsets = new List<ITimeZoneOffset>();
            threshold3542580000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3542580000 = new TimeZoneThreshold(3542580000L, threshold3542580000Offsets);
            thresholdList.Add(threshold3542580000);
            var threshold3560115600Offsets = new List<ITimeZoneOffset>();
            threshold3560115600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3560115600 = new TimeZoneThreshold(3560115600L, threshold3560115600Offsets);
            thresholdList.Add(threshold3560115600);
            var threshold3560119200Offsets = new List<ITimeZoneOffset>();
            threshold3560119200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3560119200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3560119200 = new TimeZoneThreshold(3560119200L, threshold3560119200Offsets);
            thresholdList.Add(threshold3560119200);
            var threshold3574029600Offsets = new List<ITimeZoneOffset>();
            threshold3574029600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3574029600 = new TimeZoneThreshold(3574029600L, threshold3574029600Offsets);
            thresholdList.Add(threshold3574029600);
            var threshold3591565200Offsets = new List<ITimeZoneOffset>();
            threshold3591565200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3591565200 = new TimeZoneThreshold(3591565200L, threshold3591565200Offsets);
            thresholdList.Add(threshold3591565200);
            var threshold3591568800Offsets = new List<ITimeZoneOffset>();
            threshold3591568800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3591568800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3591568800 = new TimeZoneThreshold(3591568800L, threshold3591568800Offsets);
            thresholdList.Add(threshold3591568800);
            var threshold3605479200Offsets = new List<ITimeZoneOffset>();
            threshold3605479200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3605479200 = new TimeZoneThreshold(3605479200L, threshold3605479200Offsets);
            thresholdList.Add(threshold3605479200);
            var threshold3623014800Offsets = new List<ITimeZoneOffset>();
            threshold3623014800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3623014800 = new TimeZoneThreshold(3623014800L, threshold3623014800Offsets);
            thresholdList.Add(threshold3623014800);
            var threshold3623018400Offsets = new List<ITimeZoneOffset>();
            threshold3623018400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3623018400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3623018400 = new TimeZoneThreshold(3623018400L, threshold3623018400Offsets);
            thresholdList.Add(threshold3623018400);
            var threshold3636928800Offsets = new List<ITimeZoneOffset>();
            threshold3636928800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3636928800 = new TimeZoneThreshold(3636928800L, threshold3636928800Offsets);
            thresholdList.Add(threshold3636928800);
            var threshold3655069200Offsets = new List<ITimeZoneOffset>();
            threshold3655069200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3655069200 = new TimeZoneThreshold(3655069200L, threshold3655069200Offsets);
            thresholdList.Add(threshold3655069200);
            var threshold3655072800Offsets = new List<ITimeZoneOffset>();
            threshold3655072800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3655072800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3655072800 = new TimeZoneThreshold(3655072800L, threshold3655072800Offsets);
            thresholdList.Add(threshold3655072800);
            var threshold3668983200Offsets = new List<ITimeZoneOffset>();
            threshold3668983200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3668983200 = new TimeZoneThreshold(3668983200L, threshold3668983200Offsets);
            thresholdList.Add(threshold3668983200);
            var threshold3686518800Offsets = new List<ITimeZoneOffset>();
            threshold3686518800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3686518800 = new TimeZoneThreshold(3686518800L, threshold3686518800Offsets);
            thresholdList.Add(threshold3686518800);
            var threshold3686522400Offsets = new List<ITimeZoneOffset>();
            threshold3686522400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3686522400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3686522400 = new TimeZoneThreshold(3686522400L, threshold3686522400Offsets);
            thresholdList.Add(threshold3686522400);
            var threshold3700432800Offsets = new List<ITimeZoneOffset>();
            threshold3700432800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3700432800 = new TimeZoneThreshold(3700432800L, threshold3700432800Offsets);
            thresholdList.Add(threshold3700432800);
            var threshold3717968400Offsets = new List<ITimeZoneOffset>();
            threshold3717968400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3717968400 = new TimeZoneThreshold(3717968400L, threshold3717968400Offsets);
            thresholdList.Add(threshold3717968400);
            var threshold3717972000Offsets = new List<ITimeZoneOffset>();
            threshold3717972000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3717972000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3717972000 = new TimeZoneThreshold(3717972000L, threshold3717972000Offsets);
            thresholdList.Add(threshold3717972000);
            var threshold3731882400Offsets = new List<ITimeZoneOffset>();
            threshold3731882400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3731882400 = new TimeZoneThreshold(3731882400L, threshold3731882400Offsets);
            thresholdList.Add(threshold3731882400);
            var threshold3749418000Offsets = new List<ITimeZoneOffset>();
            threshold3749418000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3749418000 = new TimeZoneThreshold(3749418000L, threshold3749418000Offsets);
            thresholdList.Add(threshold3749418000);
            var threshold3749421600Offsets = new List<ITimeZoneOffset>();
            threshold3749421600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3749421600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3749421600 = new TimeZoneThreshold(3749421600L, threshold3749421600Offsets);
            thresholdList.Add(threshold3749421600);
            var threshold3763332000Offsets = new List<ITimeZoneOffset>();
            threshold3763332000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3763332000 = new TimeZoneThreshold(3763332000L, threshold3763332000Offsets);
            thresholdList.Add(threshold3763332000);
            var threshold3780867600Offsets = new List<ITimeZoneOffset>();
            threshold3780867600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3780867600 = new TimeZoneThreshold(3780867600L, threshold3780867600Offsets);
            thresholdList.Add(threshold3780867600);
            var threshold3780871200Offsets = new List<ITimeZoneOffset>();
            threshold3780871200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3780871200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3780871200 = new TimeZoneThreshold(3780871200L, threshold3780871200Offsets);
            thresholdList.Add(threshold3780871200);
            var threshold3794781600Offsets = new List<ITimeZoneOffset>();
            threshold3794781600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3794781600 = new TimeZoneThreshold(3794781600L, threshold3794781600Offsets);
            thresholdList.Add(threshold3794781600);
            var threshold3812317200Offsets = new List<ITimeZoneOffset>();
            threshold3812317200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3812317200 = new TimeZoneThreshold(3812317200L, threshold3812317200Offsets);
            thresholdList.Add(threshold3812317200);
            var threshold3812320800Offsets = new List<ITimeZoneOffset>();
            threshold3812320800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3812320800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3812320800 = new TimeZoneThreshold(3812320800L, threshold3812320800Offsets);
            thresholdList.Add(threshold3812320800);
            var threshold3826231200Offsets = new List<ITimeZoneOffset>();
            threshold3826231200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3826231200 = new TimeZoneThreshold(3826231200L, threshold3826231200Offsets);
            thresholdList.Add(threshold3826231200);
            var threshold3844371600Offsets = new List<ITimeZoneOffset>();
            threshold3844371600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3844371600 = new TimeZoneThreshold(3844371600L, threshold3844371600Offsets);
            thresholdList.Add(threshold3844371600);
            var threshold3844375200Offsets = new List<ITimeZoneOffset>();
            threshold3844375200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3844375200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3844375200 = new TimeZoneThreshold(3844375200L, threshold3844375200Offsets);
            thresholdList.Add(threshold3844375200);
            var threshold3858285600Offsets = new List<ITimeZoneOffset>();
            threshold3858285600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3858285600 = new TimeZoneThreshold(3858285600L, threshold3858285600Offsets);
            thresholdList.Add(threshold3858285600);
            var threshold3875821200Offsets = new List<ITimeZoneOffset>();
            threshold3875821200Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3875821200 = new TimeZoneThreshold(3875821200L, threshold3875821200Offsets);
            thresholdList.Add(threshold3875821200);
            var threshold3875824800Offsets = new List<ITimeZoneOffset>();
            threshold3875824800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3875824800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3875824800 = new TimeZoneThreshold(3875824800L, threshold3875824800Offsets);
            thresholdList.Add(threshold3875824800);
            var threshold3889735200Offsets = new List<ITimeZoneOffset>();
            threshold3889735200Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3889735200 = new TimeZoneThreshold(3889735200L, threshold3889735200Offsets);
            thresholdList.Add(threshold3889735200);
            var threshold3907270800Offsets = new List<ITimeZoneOffset>();
            threshold3907270800Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3907270800 = new TimeZoneThreshold(3907270800L, threshold3907270800Offsets);
            thresholdList.Add(threshold3907270800);
            var threshold3907274400Offsets = new List<ITimeZoneOffset>();
            threshold3907274400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3907274400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3907274400 = new TimeZoneThreshold(3907274400L, threshold3907274400Offsets);
            thresholdList.Add(threshold3907274400);
            var threshold3921184800Offsets = new List<ITimeZoneOffset>();
            threshold3921184800Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3921184800 = new TimeZoneThreshold(3921184800L, threshold3921184800Offsets);
            thresholdList.Add(threshold3921184800);
            var threshold3938720400Offsets = new List<ITimeZoneOffset>();
            threshold3938720400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3938720400 = new TimeZoneThreshold(3938720400L, threshold3938720400Offsets);
            thresholdList.Add(threshold3938720400);
            var threshold3938724000Offsets = new List<ITimeZoneOffset>();
            threshold3938724000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3938724000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3938724000 = new TimeZoneThreshold(3938724000L, threshold3938724000Offsets);
            thresholdList.Add(threshold3938724000);
            var threshold3952634400Offsets = new List<ITimeZoneOffset>();
            threshold3952634400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3952634400 = new TimeZoneThreshold(3952634400L, threshold3952634400Offsets);
            thresholdList.Add(threshold3952634400);
            var threshold3970170000Offsets = new List<ITimeZoneOffset>();
            threshold3970170000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold3970170000 = new TimeZoneThreshold(3970170000L, threshold3970170000Offsets);
            thresholdList.Add(threshold3970170000);
            var threshold3970173600Offsets = new List<ITimeZoneOffset>();
            threshold3970173600Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold3970173600Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3970173600 = new TimeZoneThreshold(3970173600L, threshold3970173600Offsets);
            thresholdList.Add(threshold3970173600);
            var threshold3984084000Offsets = new List<ITimeZoneOffset>();
            threshold3984084000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold3984084000 = new TimeZoneThreshold(3984084000L, threshold3984084000Offsets);
            thresholdList.Add(threshold3984084000);
            var threshold4002224400Offsets = new List<ITimeZoneOffset>();
            threshold4002224400Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            ITimeZoneThreshold threshold4002224400 = new TimeZoneThreshold(4002224400L, threshold4002224400Offsets);
            thresholdList.Add(threshold4002224400);
            var threshold4002228000Offsets = new List<ITimeZoneOffset>();
            threshold4002228000Offsets.Add(new TimeZoneOffset(0, @"ISST0"));
            threshold4002228000Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold4002228000 = new TimeZoneThreshold(4002228000L, threshold4002228000Offsets);
            thresholdList.Add(threshold4002228000);
            var threshold4016138400Offsets = new List<ITimeZoneOffset>();
            threshold4016138400Offsets.Add(new TimeZoneOffset(-3600, @"IST1"));
            ITimeZoneThreshold threshold4016138400 = new TimeZoneThreshold(4016138400L, threshold4016138400Offsets);
            thresholdList.Add(threshold4016138400);
            // Final GMT0 entry, same value and offset as in the UTC list, so the two lists end at
            // the same point.
            var threshold6216825600Offsets = new List<ITimeZoneOffset>();
            threshold6216825600Offsets.Add(new TimeZoneOffset(0, @"GMT0"));
            ITimeZoneThreshold threshold6216825600 = new TimeZoneThreshold(6216825600L, threshold6216825600Offsets);
            thresholdList.Add(threshold6216825600);
            // Read-only view over a list that nothing else holds.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholdList);
        }

        /// <summary>
        /// Lazily creates one TimeZoneThresholdInfo per converter, using the same double-checked
        /// pattern as the two lists.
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
                            // The info object receives this converter itself rather than a list,
                            // and this getter does not build either threshold list before
                            // constructing it.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                // Every caller after the first gets the same instance.
                return _infoObj;
            }
        }

        #endregion
    }
}
