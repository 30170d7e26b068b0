/*
 * Converts between UTC and one fixed time zone's local time, and exposes that zone's offset
 * history as lists of thresholds. The two conversion methods and GetNextDSTChange all use the same
 * sorted tick boundaries, hard-coded as nested if/else chains: a value is matched to a span, and
 * that span fixes the offset added or subtracted. LocalToUtc's boundaries are the UTC boundaries
 * moved into local time, with extra splits where local times repeat. The threshold lists describe
 * the same transitions as data in seconds, with one offset per span or two where local times
 * repeat. They are built lazily on first request and cached for the object's lifetime, each
 * guarded by its own lock, as is the info object built from this provider.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Holds no per-instance data apart from the three lazily cached results, so all instances give
    /// the same conversions; the conversion methods are explicit interface implementations and can
    /// only be called through an ITimeConverter reference.
    /// </summary>
    sealed internal class Converter68 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Each of the three lock objects guards exactly one lazily built field, so building one
        /// cached result never blocks a caller waiting for another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Stays null until the first GetUtcThresholds call, then holds the same read-only list for
        /// every later call.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Stays null until the first GetLocalThresholds call; its entries are in local-time
        /// seconds and can carry two offsets where a local time repeats.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Built from this converter on first access to ThresholdInfo and then reused.
        /// </summary>
        TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Returns a constant, so the id does not depend on any state and is the same for every
        /// instance.
        /// </summary>
        public string TimeZoneId
        {
            get { return @"68"; }
        }

        /// <summary>
        /// Returns a constant zone name; nothing in this class reads it, and the conversions depend
        /// only on the hard-coded boundaries below.
        /// </summary>
        public string TimeZoneName
        {
            get { return @"Africa/Tunis"; }
        }

        /// <summary>
        /// Adds the offset in force at the given UTC instant; the input's Kind is ignored and only
        /// its Ticks are read. Example: 611700000000000000 passes the outer test, fails the first
        /// four inner tests, meets ticks &lt; 611851032000000000, and gets two hours (72000000000
        /// ticks) added, giving 611772000000000000.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Tick offsets are whole seconds times 10,000,000, so 2444 s becomes 24440000000 and
            // one hour becomes 36000000000.
            long ticks = utc.Ticks;
            // The outer tests split the sorted boundaries into groups so a lookup makes only a few
            // comparisons; every test is a strict '<', so an instant exactly on a boundary takes
            // the later span's offset.
            if (ticks < 612926784000000000L)
            {
                if (ticks < 593383943560000000L)
                {
                    // Before the first boundary a 2444-second offset applies, the same value as
                    // the first entry in InitializeUtcThresholds.
                    return new DateTime(ticks + 24440000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 602796378390000000L)
                {
                    // A 561-second offset holds between the first two boundaries.
                    return new DateTime(ticks + 5610000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 611663544000000000L)
                {
                    // From here on, offsets alternate between one hour and two hours at each
                    // boundary.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 611851032000000000L)
                {
                    // Two-hour span; InitializeUtcThresholds lists the same span with a
                    // 7200-second offset.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 611936568000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 612444600000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 612577692000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 612783396000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 612910404000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Spans between the last boundary of one group and the first test of the next
                    // group are covered by that group's final else, so groups must stay in
                    // ascending order with no holes.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 624116412000000000L)
            {
                if (ticks < 612933732000000000L)
                {
                    // First span of the second group; it starts at 612926784000000000, the bound
                    // tested by the outer if.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613073664000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613230948000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613393272000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613545444000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613689624000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 623667996000000000L)
                {
                    // A long one-hour span runs from 613689624000000000 to 623667996000000000,
                    // with no boundaries between.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 623795004000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 623984220000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Last span of the second group, ending at 624116412000000000, which is the
                    // bound of the outer else-if.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 632976804000000000L)
            {
                if (ticks < 627167196000000000L)
                {
                    // Another long one-hour span, from 624116412000000000 to 627167196000000000.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627267420000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627424668000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627581916000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627771132000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 627902460000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632504988000000000L)
                {
                    // One-hour span from 627902460000000000 to 632504988000000000.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632636352000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 632789316000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // Two-hour span from 632789316000000000 up to 632976804000000000, the third
                    // group's outer bound.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 633103812000000000L)
            {
                // The remaining four boundaries are tested directly at the top level without an
                // inner group.
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 633291300000000000L)
            {
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 633424356000000000L)
            {
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 633605796000000000L)
            {
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
            else
            {
                // After the last boundary the one-hour offset applies to every later instant,
                // without an upper limit.
                return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// Subtracts the offset for a local wall-clock time and marks the result Utc; the input's
        /// Kind is ignored. Each boundary is a UTC boundary plus the offset in force before or
        /// after it, so a skipped local interval or a repeated one is resolved by the offset that
        /// held before that transition.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // The boundaries here are not the UTC ones; for example, 611663544000000000 in
            // UtcToLocal appears here as 611663616000000000, moved by two hours.
            long ticks = local.Ticks;
            // The outer split at 612783432000000000 is the UTC boundary 612783396000000000 read at
            // one hour; it only partitions the search and is not itself a change of offset.
            if (ticks < 612783432000000000L)
            {
                if (ticks < 593383949170000000L)
                {
                    // Math.Max keeps the result at zero or above, so a local tick count below
                    // 24440000000 yields tick 0 instead of a negative value, which the DateTime
                    // constructor would reject.
                    return new DateTime(Math.Max(ticks - 24440000000L, 0L), DateTimeKind.Utc);
                }
                else if (ticks < 602796414390000000L)
                {
                    // Local times between 593383949170000000 and 602796414390000000 take 561
                    // seconds. Just above the lower bound the preceding 2444-second branch no
                    // longer applies, even though UtcToLocal reaches those local times from UTC
                    // instants in the 2444-second span as well; such repeated times therefore
                    // resolve to the earlier offset.
                    return new DateTime(ticks - 5610000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611663616000000000L)
                {
                    // Local times between 611663580000000000 and 611663616000000000 never come out
                    // of UtcToLocal, yet still get one hour here. Example: 611663600000000000
                    // becomes UTC 611663564000000000, which lies after the UTC boundary
                    // 611663544000000000.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611851068000000000L)
                {
                    // Local times up to 611851068000000000 are unambiguous and take two hours.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611851104000000000L)
                {
                    // This second two-hour branch covers local times that UtcToLocal produces
                    // twice, once at two hours and once at one hour. Example: 611851080000000000
                    // becomes 611851008000000000, the earlier of the two UTC instants, rather than
                    // 611851044000000000.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611936640000000000L)
                {
                    // After the repeated span ends, local times take one hour until the next
                    // spring boundary read at two hours.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612444636000000000L)
                {
                    // Two-hour span; the next branch repeats the offset for the hour that repeats
                    // in local time.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612444672000000000L)
                {
                    // The hour between 612444636000000000 and 612444672000000000 repeats in local
                    // time and is resolved with the two-hour offset.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612577764000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // This catches local times up to 612783432000000000, the outer bound, which
                    // all take two hours.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 613393344000000000L)
            {
                if (ticks < 612783468000000000L)
                {
                    // Continues the same two-hour span across the outer split, up to the local
                    // reading of the next boundary.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612910476000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612926820000000000L)
                {
                    // The pair of two-hour branches here splits unambiguous times from the
                    // repeated hour, as at 203 and 207.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612926856000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612933804000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613073700000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613073736000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613231020000000000L)
                {
                    // One-hour span until 613231020000000000, which is UTC 613230948000000000 read
                    // at two hours.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Everything from 613231020000000000 up to this group's outer bound
                    // 613393344000000000 takes two hours.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 627167268000000000L)
            {
                if (ticks < 613545516000000000L)
                {
                    // One-hour span; the outer bound it continues from is UTC 613393272000000000
                    // read at two hours.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613689660000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613689696000000000L)
                {
                    // Repeated hour, resolved with the two-hour offset.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623668068000000000L)
                {
                    // Long one-hour span matching UtcToLocal's span from 613689624000000000 to
                    // 623667996000000000.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623795040000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623795076000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623984292000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624116448000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624116484000000000L)
                {
                    // The repeated hour at the end of this two-hour span is again given two hours.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Local times up to 627167268000000000, the outer bound, take one hour.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 632636388000000000L)
            {
                if (ticks < 627267456000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627267492000000000L)
                {
                    // Repeated hour after the two-hour span that started at UTC
                    // 627167196000000000.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627424740000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627581952000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627581988000000000L)
                {
                    // Repeated hour; each pair of equal branches marks where an overlap begins and
                    // ends.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627771204000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627902496000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627902532000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632505060000000000L)
                {
                    // One-hour span matching UtcToLocal's span from 627902460000000000 to
                    // 632504988000000000.
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Two-hour span up to 632636388000000000, the outer bound.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 633605868000000000L)
            {
                if (ticks < 632636424000000000L)
                {
                    // The repeated hour belonging to the fall boundary at UTC 632636352000000000
                    // is split across the outer bound; this branch covers its second half.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632789388000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632976840000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632976876000000000L)
                {
                    // Repeated hour after the fall boundary at UTC 632976804000000000.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633103884000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633291336000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633291372000000000L)
                {
                    // Repeated hour after the fall boundary at UTC 633291300000000000.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 633424428000000000L)
                {
                    return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Two-hour span up to the local reading 633605868000000000 of the last UTC
                    // boundary.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else
            {
                // Everything from 633605868000000000 on takes one hour, the counterpart of
                // UtcToLocal's final else.
                return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns the first boundary strictly after the given instant, always marked Utc. Because
        /// every test is a strict '&lt;', an instant exactly on a boundary gets the following one.
        /// The boundaries are the ones UtcToLocal uses, so this includes the 2444-second and
        /// 561-second changes as well as the one-hour and two-hour switches.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Local, is read as this zone's wall time and
            // converted with LocalToUtc, not with the machine's time zone.
            if (current.Kind != DateTimeKind.Utc)
            {
                // A local time inside a skipped or repeated hour is resolved as described for
                // LocalToUtc before the search runs. Example: local 611663600000000000 becomes
                // 611663564000000000, so the result is 611851032000000000.
                current = ((ITimeConverter) this).LocalToUtc(current);
            }

            long ticks = current.Ticks;
            // Same grouping as UtcToLocal, so the two must be edited together to stay consistent.
            // Example: 612000000000000000 passes the outer test, fails the inner tests up to
            // 611936568000000000, and returns 612444600000000000.
            if (ticks < 612926784000000000L)
            {
                if (ticks < 593383943560000000L)
                {
                    // For times before the first boundary, the result is that boundary itself.
                    return new DateTime(593383943560000000L, DateTimeKind.Utc);
                }
                else if (ticks < 602796378390000000L)
                {
                    return new DateTime(602796378390000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611663544000000000L)
                {
                    return new DateTime(611663544000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611851032000000000L)
                {
                    return new DateTime(611851032000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611936568000000000L)
                {
                    return new DateTime(611936568000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612444600000000000L)
                {
                    return new DateTime(612444600000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612577692000000000L)
                {
                    return new DateTime(612577692000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612783396000000000L)
                {
                    return new DateTime(612783396000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 612910404000000000L)
                {
                    return new DateTime(612910404000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // The last span of the group returns the group's own outer bound, which is the
                    // next group's first boundary in sequence.
                    return new DateTime(612926784000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 624116412000000000L)
            {
                if (ticks < 612933732000000000L)
                {
                    return new DateTime(612933732000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613073664000000000L)
                {
                    return new DateTime(613073664000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613230948000000000L)
                {
                    return new DateTime(613230948000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613393272000000000L)
                {
                    return new DateTime(613393272000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613545444000000000L)
                {
                    return new DateTime(613545444000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613689624000000000L)
                {
                    return new DateTime(613689624000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623667996000000000L)
                {
                    return new DateTime(623667996000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623795004000000000L)
                {
                    return new DateTime(623795004000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623984220000000000L)
                {
                    return new DateTime(623984220000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Returns 624116412000000000, the outer bound of this group.
                    return new DateTime(624116412000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 632976804000000000L)
            {
                if (ticks < 627167196000000000L)
                {
                    return new DateTime(627167196000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627267420000000000L)
                {
                    return new DateTime(627267420000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627424668000000000L)
                {
                    return new DateTime(627424668000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627581916000000000L)
                {
                    return new DateTime(627581916000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627771132000000000L)
                {
                    return new DateTime(627771132000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 627902460000000000L)
                {
                    return new DateTime(627902460000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632504988000000000L)
                {
                    return new DateTime(632504988000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632636352000000000L)
                {
                    return new DateTime(632636352000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 632789316000000000L)
                {
                    return new DateTime(632789316000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Returns 632976804000000000, the outer bound of this group.
                    return new DateTime(632976804000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 633103812000000000L)
            {
                // From here the last four boundaries are returned directly.
                return new DateTime(633103812000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 633291300000000000L)
            {
                return new DateTime(633291300000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 633424356000000000L)
            {
                return new DateTime(633424356000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 633605796000000000L)
            {
                return new DateTime(633605796000000000L, DateTimeKind.Utc);
            }
            else
            {
                // For any instant at or after the last boundary in UtcToLocal, this constant is
                // returned. It equals the final entry of InitializeUtcThresholds, 6216822000
                // seconds, shifted the same way as every other entry.
                return new DateTime(642815100000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns the cached UTC threshold list, building it on the first call; every later call
        /// returns the same list instance.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // This unlocked check lets calls after initialization skip the lock.
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    // Re-checked inside the lock so that a caller that waited while another thread
                    // built the list uses that result instead of building its own.
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            return _utcThresholds;
        }

        /// <summary>
        /// Builds, in ascending order, one threshold per UTC boundary. Each entry pairs a seconds
        /// value with the single offset in force up to that instant. The seconds values follow the
        /// tick boundaries of UtcToLocal: each equals ticks / 10,000,000 minus 58064688000.
        /// </summary>
        static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Collects the entries in order; the list is wrapped read-only at the end.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();

            // Reassigned to a new list before each entry, so no two thresholds share an offset
            // list.
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;

            offsets = new List<ITimeZoneOffset>();
            // Offset in seconds, 2444, matching the 24440000000 ticks that UtcToLocal adds before
            // its first boundary.
            offsets.Add(new TimeZoneOffset(2444, @"LMT"));
            // 593383943560000000 ticks is 59338394356 seconds; subtracting 58064688000 gives
            // 1273706356, this entry's value, so the 2444-second offset ends where UtcToLocal's
            // first span ends.
            threshold = new TimeZoneThreshold(1273706356L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(561, @"PMT"));
            // 602796378390000000 ticks gives 60279637839 - 58064688000 = 2214949839, ending the
            // 561-second span.
            threshold = new TimeZoneThreshold(2214949839L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // The offset named here is the one before the boundary: UtcToLocal adds one hour below
            // 611663544000000000, and 3101666400 is that boundary in seconds.
            threshold = new TimeZoneThreshold(3101666400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            // Two hours up to 611851032000000000 ticks, matching UtcToLocal.
            threshold = new TimeZoneThreshold(3120415200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // From here, CET and CEST entries alternate with 3600 and 7200 seconds, one entry per
            // boundary.
            threshold = new TimeZoneThreshold(3128968800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(3179772000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3193081200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(3213651600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3226352400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(3227990400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3228685200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(3242678400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3258406800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(3274639200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3289856400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(3304274400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // 4302111600 corresponds to 623667996000000000 ticks, closing the long one-hour span
            // that began after 613689624000000000.
            threshold = new TimeZoneThreshold(4302111600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(4314812400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(4333734000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(4346953200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // 4652031600 closes the long one-hour span that ends at 627167196000000000 ticks.
            threshold = new TimeZoneThreshold(4652031600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(4662054000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(4677778800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(4693503600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(4712425200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(4725558000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // 5185810800 closes the one-hour span that ends at 632504988000000000 ticks.
            threshold = new TimeZoneThreshold(5185810800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(5198947200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(5214243600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(5232992400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(5245693200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(5264442000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(5277747600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(5295891600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // Last entry: 6216822000 corresponds to 642815100000000000 ticks, the value
            // GetNextDSTChange falls back to. Its one-hour offset is the offset UtcToLocal applies
            // after its last boundary.
            threshold = new TimeZoneThreshold(6216822000L, offsets);
            thresholds.Add(threshold);

            // Wrapped read-only so callers cannot change the shared cached list; a new list is
            // built each time this method runs.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Returns the cached local threshold list, built once on first call with the same
        /// double-checked pattern as GetUtcThresholds.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // This unlocked check lets calls after initialization skip the lock.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Re-checked under the lock so that a caller that waited does not rebuild the
                    // list.
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }

        /// <summary>
        /// Builds thresholds in local-time seconds that match LocalToUtc's boundaries. A one-offset
        /// entry gives the offset for local times up to that value. A two-offset entry marks an
        /// hour that repeats, listing two hours first, which is the offset LocalToUtc applies
        /// there.
        /// </summary>
        static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Filled in ascending order of local seconds, like the UTC list.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();

            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;

            // Starts a fresh offset list for each entry, as in the UTC builder.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(2444, @"LMT"));
            // 1273706917 is the first UTC entry 1273706356 plus 561 seconds, the local reading
            // under the following offset. It matches LocalToUtc's first bound 593383949170000000
            // ticks.
            threshold = new TimeZoneThreshold(1273706917L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(561, @"PMT"));
            // 2214953439 is 2214949839 plus 3600, the next offset, matching LocalToUtc's bound
            // 602796414390000000.
            threshold = new TimeZoneThreshold(2214953439L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // 3101673600 is 3101666400 plus 7200. Local times below it, including the hour that
            // UtcToLocal never produces, keep the one-hour offset.
            threshold = new TimeZoneThreshold(3101673600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            // 3120418800 is the fall boundary 3120415200 plus 3600: the start of the repeated
            // hour. Local times before it are unambiguous at two hours.
            threshold = new TimeZoneThreshold(3120418800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // Two offsets for the same span mean each local time here corresponds to two UTC
            // instants.
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // 3120422400 is the boundary plus 7200, the end of the repeated hour. This span and
            // the one before it match LocalToUtc's paired branches at 611851068000000000 and
            // 611851104000000000.
            threshold = new TimeZoneThreshold(3120422400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // One-hour span up to the next spring boundary, 3179772000, read at two hours.
            threshold = new TimeZoneThreshold(3128976000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(3179775600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // Same three-entry pattern for each fall boundary: unambiguous two-hour entry, then
            // two-offset entry for the repeated hour, then one-hour entry.
            threshold = new TimeZoneThreshold(3179779200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3193088400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(3213655200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3213658800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3226359600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(3227994000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3227997600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3228692400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(3242682000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3242685600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3258414000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(3274642800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3274646400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3289863600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(3304278000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(3304281600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // 4302118800 is 4302111600 plus 7200, the end of the long one-hour span.
            threshold = new TimeZoneThreshold(4302118800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(4314816000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(4314819600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(4333741200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(4346956800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(4346960400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // 4652038800 is 4652031600 plus 7200, ending another long one-hour span.
            threshold = new TimeZoneThreshold(4652038800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(4662057600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(4662061200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(4677786000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(4693507200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(4693510800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(4712432400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(4725561600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(4725565200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // 5185818000 is 5185810800 plus 7200, ending the one-hour span before the last run of
            // two-hour spans.
            threshold = new TimeZoneThreshold(5185818000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(5198950800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(5198954400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(5214250800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(5232996000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(5232999600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(5245700400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(5264445600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(5264449200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            threshold = new TimeZoneThreshold(5277754800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            threshold = new TimeZoneThreshold(5295895200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, @"CEST"));
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // The last repeated hour; its end is 5295891600 plus 7200.
            threshold = new TimeZoneThreshold(5295898800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, @"CET"));
            // Final entry, 6216822000 plus 3600, paired with the one-hour offset that LocalToUtc
            // applies past its last bound.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);

            // Wrapped read-only, like the UTC list, because the same instance is handed to every
            // caller.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }


        /// <summary>
        /// Returns one TimeZoneThresholdInfo built from this provider and cached, so later accesses
        /// return the same object.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // This unlocked check lets accesses after initialization skip the lock.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Re-checked under the lock so only the first waiting caller constructs
                        // the info object.
                        if (_infoObj == null)
                        {
                            // Passes this instance to the constructor while the lock on
                            // _lockInfoObj is held; that lock is separate from the ones guarding
                            // the threshold lists.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }
    }
}
