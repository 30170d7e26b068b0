/*
 * Converts DateTime values between UTC and one zone's fixed rules, and exposes the same rules as
 * lists of thresholds. UtcToLocal, LocalToUtc and GetNextDSTChange each walk a hard-coded ladder
 * of tick boundaries, so they need no tables and no setup. GetNextDSTChange first sends non-UTC
 * input through LocalToUtc. The two threshold lists and the TimeZoneThresholdInfo object are built
 * on first request and then cached in fields, each behind its own lock. The offsets involved are
 * 7808 seconds, two hours and three hours, and the second-based threshold lists describe the same
 * sequence of changes as the tick ladders.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{

    /// <summary>
    /// Both interfaces are implemented explicitly, so the conversion and threshold members can be
    /// reached only through an ITimeConverter or ITimeZoneThresholdInfoProvider reference.
    /// TimeZoneId and TimeZoneName are the only members callable on the class itself. The
    /// conversion methods keep no state between calls. The only mutable fields are the three
    /// caches, and each is written once.
    /// </summary>
    internal sealed class Converter50 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Each of the three caches gets its own lock object, so building the UTC list, the local
        /// list or the info object never waits on the lock that guards another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Stays null until GetUtcThresholds first runs. After that it holds the read-only list
        /// from InitializeUtcThresholds and is not reassigned.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Stays null until GetLocalThresholds first runs. After that it holds the read-only list
        /// from InitializeLocalThresholds and is not reassigned.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Stays null until ThresholdInfo is first read. After that it holds the single
        /// TimeZoneThresholdInfo built around this instance.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Returns a constant identifier. Nothing in this class reads it back.
        /// </summary>
        public string TimeZoneId
        {
            get { return "50"; }
        }

        /// <summary>
        /// Returns a constant zone name. The offsets and boundaries in the methods below are
        /// literals and are not looked up from this name.
        /// </summary>
        public string TimeZoneName
        {
            get { return "Africa/Khartoum"; }
        }

        /// <summary>
        /// Adds the offset in force at the given instant to its ticks. The input's Kind is not
        /// checked, so Local and Unspecified values are treated as UTC too, and the result is
        /// always Unspecified. Boundaries are compared with strict less-than, so an instant exactly
        /// on a boundary already gets the new offset. The outer tests split the range into three
        /// groups of ten ranges plus a tail of five. Within each group the tests run in ascending
        /// order. The first match is right only if both the outer and the inner boundaries stay
        /// sorted.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Works on whole ticks, so any sub-second part passes through unchanged.
            long ticks = utc.Ticks;
            // Upper end of the first group. Inputs at or past it skip all ten of that group's
            // inner tests.
            if (ticks < 622719288000000000L)
            {
                // The first range ends at the instant where the 7808-second offset gives way to
                // two hours.
                if (ticks < 609048209920000000L)
                {
                    // 7808 seconds at 10,000,000 ticks per second is 78,080,000,000 ticks, or 2 h
                    // 10 min 8 s. For example, ticks = 0 yields 78,080,000,000 ticks, which is
                    // 02:10:08 on 1 January of year 1.
                    return new DateTime(ticks + 78080000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 621459576000000000L)
                {
                    // 72,000,000,000 ticks is 7200 seconds, or two hours. From here on, every
                    // range uses either this offset or three hours (108,000,000,000 ticks),
                    // alternating from one range to the next until the tail.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 621603828000000000L)
                {
                    // A three-hour range ending at 621603828000000000. GetNextDSTChange returns
                    // that same value for any instant in this range.
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 621774072000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 621919188000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 622090296000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 622235412000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 622404792000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 622550772000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // The else branch closes the first group. It covers 622550772000000000 up to
                    // the outer boundary 622719288000000000 with two hours.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 624297816000000000L)
            {
                // The second group starts exactly where the first ended, with the same alternation
                // beginning at three hours.
                if (ticks < 622866132000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 623033784000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 623181492000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 623348280000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 623497716000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 623662776000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 623813076000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 623983320000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 624128436000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // The last range of the second group, ending at the outer boundary
                    // 624297816000000000.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 625876344000000000L)
            {
                // The third group follows the same pattern, running up to 625876344000000000.
                if (ticks < 624443796000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 624612312000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 624760020000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 624926808000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625075380000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625241304000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625390740000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625555800000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 625706100000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // This two-hour range closes the third group at the outer boundary just
                    // tested.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (ticks < 626022324000000000L)
            {
                // The tail ranges are tested one after another without an enclosing group.
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 626190840000000000L)
            {
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 626337684000000000L)
            {
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 630835272000000000L)
            {
                // A two-hour range from 626337684000000000 up to 630835272000000000, much longer
                // than the alternating ranges before it.
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
            else
            {
                // Every instant at or after 630835272000000000 gets three hours, because no later
                // boundary is tested. Within three hours of DateTime.MaxValue the sum exceeds the
                // tick range, and the DateTime constructor throws ArgumentOutOfRangeException.
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// Subtracts the offset in force at a wall-clock time and returns a Utc-kind value; the
        /// input's Kind is not checked. Each boundary is a UTC boundary shifted by an offset. A
        /// change to a larger offset moves the boundary by the new offset, so the hour skipped on
        /// the clock converts with the old, smaller offset. A change to a smaller offset yields two
        /// boundaries, at the UTC boundary plus two hours and plus three hours. The hour between
        /// them occurs twice and is converted with three hours, which gives the earlier of the two
        /// instants.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            // The outer split points here differ from UtcToLocal's, because each one is a shifted
            // local boundary rather than a UTC one.
            if (ticks < 622235520000000000L)
            {
                // The first boundary is the UTC boundary 609048209920000000 plus two hours, the
                // offset that follows it, which gives 609048281920000000.
                if (ticks < 609048281920000000L)
                {
                    // Math.Max clamps the result at zero. For local ticks below 78,080,000,000,
                    // the first 2 h 10 min 8 s of year 1, the subtraction would go negative and
                    // the DateTime constructor would throw; such inputs map to tick 0 instead. No
                    // other branch clamps.
                    return new DateTime(Math.Max(ticks - 78080000000L, 0L), DateTimeKind.Utc);
                }
                else if (ticks < 621459684000000000L)
                {
                    // Example: the UTC change at 621459576000000000 raises the offset from two
                    // hours to three. This range therefore ends at that value plus three hours,
                    // 621459684000000000. Wall-clock times in the hour just before it never
                    // appeared on the clock, and they still convert with two hours.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 621603900000000000L)
                {
                    // This branch and the next both subtract three hours. The UTC boundary
                    // 621603828000000000 plus two hours is 621603900000000000, where this branch
                    // ends.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 621603936000000000L)
                {
                    // This branch covers the repeated hour, up to 621603828000000000 plus three
                    // hours. It matches the two-offset entry at 4095705600 seconds in
                    // InitializeLocalThresholds.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 621774180000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 621919260000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 621919296000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 622090404000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Here the three-hour range and its repeated hour share one branch. The outer
                    // boundary 622235520000000000 is already the UTC boundary 622235412000000000
                    // plus three hours.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 623348388000000000L)
            {
                // The second group starts with the two-hour range up to 622404900000000000.
                if (ticks < 622404900000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 622550844000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 622550880000000000L)
                {
                    // The repeated hour after the UTC change at 622550772000000000, resolved with
                    // three hours.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 622719396000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 622866204000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 622866240000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623033892000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623181564000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623181600000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Closes the second group with two hours up to 623348388000000000. That is the
                    // UTC boundary 623348280000000000 plus three hours, the offset that follows.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 624443868000000000L)
            {
                // The third group begins with a three-hour range and its repeated hour as two
                // adjacent branches.
                if (ticks < 623497788000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623497824000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623662884000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623813148000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623813184000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623983428000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624128508000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624128544000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624297924000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Closes the third group with three hours up to 624443868000000000, the UTC
                    // boundary 624443796000000000 plus two hours. The repeated hour that follows
                    // is the first branch of the next group.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 625390848000000000L)
            {
                // The fourth group begins with that repeated hour, up to 624443904000000000, still
                // converted with three hours.
                if (ticks < 624443904000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624612420000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624760092000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624760128000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624926916000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625075452000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625075488000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625241412000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 630835380000000000L)
            {
                // The fifth group holds the last alternating ranges and the long two-hour range.
                if (ticks < 625555908000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625706172000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625706208000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625876452000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626022396000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626022432000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626190948000000000L)
                {
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626337756000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 626337792000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Two hours up to 630835380000000000, which is the UTC boundary
                    // 630835272000000000 plus three hours, because the offset rises there.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
            }
            else
            {
                // Every later wall-clock time converts with three hours, because no further
                // boundary is tested.
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns, as a Utc DateTime, the first boundary strictly after the given instant, so an
        /// instant exactly on a boundary gets the following one. Any Kind other than Utc, Local
        /// included, is read as wall-clock time under this zone's rules through LocalToUtc, not
        /// under the machine's zone. The boundaries are the same values UtcToLocal tests, so the
        /// result is where UtcToLocal's offset next changes.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast is needed because LocalToUtc is an explicit interface implementation
                // and cannot be called on this directly.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // Example: ticks exactly equal to 621459576000000000 fail every test up to and
            // including that value, so the method returns 621603828000000000, the next boundary.
            long ticks = current.Ticks;
            if (ticks < 622719288000000000L)
            {
                if (ticks < 609048209920000000L)
                {
                    // Before the first boundary, the answer is that boundary, where the
                    // 7808-second range ends.
                    return new DateTime(609048209920000000L, DateTimeKind.Utc);
                }
                else if (ticks < 621459576000000000L)
                {
                    return new DateTime(621459576000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 621603828000000000L)
                {
                    return new DateTime(621603828000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 621774072000000000L)
                {
                    return new DateTime(621774072000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 621919188000000000L)
                {
                    return new DateTime(621919188000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 622090296000000000L)
                {
                    return new DateTime(622090296000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 622235412000000000L)
                {
                    return new DateTime(622235412000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 622404792000000000L)
                {
                    return new DateTime(622404792000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 622550772000000000L)
                {
                    return new DateTime(622550772000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // The same outer split as UtcToLocal. Each branch returns the boundary it just
                    // tested against.
                    return new DateTime(622719288000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 624297816000000000L)
            {
                if (ticks < 622866132000000000L)
                {
                    return new DateTime(622866132000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623033784000000000L)
                {
                    return new DateTime(623033784000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623181492000000000L)
                {
                    return new DateTime(623181492000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623348280000000000L)
                {
                    return new DateTime(623348280000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623497716000000000L)
                {
                    return new DateTime(623497716000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623662776000000000L)
                {
                    return new DateTime(623662776000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623813076000000000L)
                {
                    return new DateTime(623813076000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 623983320000000000L)
                {
                    return new DateTime(623983320000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624128436000000000L)
                {
                    return new DateTime(624128436000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Closes the second group with its outer boundary.
                    return new DateTime(624297816000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 625876344000000000L)
            {
                if (ticks < 624443796000000000L)
                {
                    return new DateTime(624443796000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624612312000000000L)
                {
                    return new DateTime(624612312000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624760020000000000L)
                {
                    return new DateTime(624760020000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 624926808000000000L)
                {
                    return new DateTime(624926808000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625075380000000000L)
                {
                    return new DateTime(625075380000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625241304000000000L)
                {
                    return new DateTime(625241304000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625390740000000000L)
                {
                    return new DateTime(625390740000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625555800000000000L)
                {
                    return new DateTime(625555800000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 625706100000000000L)
                {
                    return new DateTime(625706100000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Closes the third group with its outer boundary.
                    return new DateTime(625876344000000000L, DateTimeKind.Utc);
                }
            }
            else if (ticks < 626022324000000000L)
            {
                // The tail is tested range by range, as in UtcToLocal.
                return new DateTime(626022324000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 626190840000000000L)
            {
                return new DateTime(626190840000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 626337684000000000L)
            {
                return new DateTime(626337684000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 630835272000000000L)
            {
                // The long two-hour range ends here.
                return new DateTime(630835272000000000L, DateTimeKind.Utc);
            }
            else
            {
                // Returns 642815028000000000 for every input at or after 630835272000000000,
                // whether that input lies before or after the returned value. 642815028000000000
                // is the tick form of the last UTC threshold, 6216814800 seconds, and no test
                // compares the input against it.
                return new DateTime(642815028000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Builds the list once and returns the same ReadOnlyCollection on every call. The outer
        /// null check skips the lock once the field is set. The inner check stops a thread that
        /// waited on the lock from building a second list after another thread has already filled
        /// the field.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC change list in ascending order. Each entry pairs a value in seconds with
        /// the offset used for instants up to that value, matching UtcToLocal: LMT 7808 applies
        /// before 2840132992, and EAT-3 applies up to the last value, 6216814800. Adding
        /// 58,064,688,000 to a value and multiplying by 10,000,000 gives UtcToLocal's tick
        /// boundary. For example, 4081269600 becomes 621459576000000000, where the offset rises
        /// from two hours to three.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var collection = new List<ITimeZoneThreshold>();
            // A fresh List is created before every entry, so no two thresholds are handed the same
            // list object.
            var offset = new List<ITimeZoneOffset>();
            // TimeZoneOffset takes seconds. 7808 here is the same offset as UtcToLocal's
            // 78,080,000,000 ticks.
            offset.Add(new TimeZoneOffset(7808, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2840132992L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            // CAT-2 with 7200 seconds matches the two-hour branches, and CAST-3 with 10800 seconds
            // matches the three-hour ones.
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4081269600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4095694800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4112719200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4127230800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4144341600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4158853200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4175791200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4190389200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4207240800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4221925200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4238690400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4253461200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4270140000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4285083600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4301589600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4316619600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4333644000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4348155600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4365093600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4379691600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4396543200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4411314000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4427992800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4442850000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4459442400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4474386000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4490892000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4505922000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4522946400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4537544400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4554396000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4569080400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            // CAT-2 applies from the last CAST-3 entry up to 5018839200, which is UtcToLocal's
            // tick boundary 630835272000000000.
            threshold = new TimeZoneThreshold(5018839200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "EAT-3"));
            // The last entry. UtcToLocal still applies three hours after it, and GetNextDSTChange
            // returns this value for its final range.
            threshold = new TimeZoneThreshold(6216814800L, offset);
            collection.Add(threshold);
            // The list is returned through a read-only wrapper. The wrapped List is held only by
            // this wrapper.
            return new ReadOnlyCollection<ITimeZoneThreshold>(collection);
        }

        /// <summary>
        /// Uses the same lazy, double-checked pattern as GetUtcThresholds, with its own field and
        /// lock.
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
        /// Builds the wall-clock list, using seconds on the same base as the UTC list. Each entry
        /// carries the offsets that can apply to local times from the previous entry up to its
        /// value. A change to a larger offset gives one entry at the UTC value plus the new offset,
        /// for example 4081269600 + 10800 = 4081280400 labelled CAT-2, so the skipped hour keeps
        /// the old label. A change to a smaller offset gives one entry at the UTC value plus the
        /// new offset, then a second entry at the UTC value plus the old offset, listing both
        /// offsets.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var collection = new List<ITimeZoneThreshold>();
            var offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7808, "LMT"));
            // LMT ends at 2840132992 + 7200, using the two-hour offset that follows. In ticks this
            // is LocalToUtc's first boundary, 609048281920000000.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2840140192L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            // CAT-2 ends at the UTC change 4081269600 plus the three-hour offset that follows.
            threshold = new TimeZoneThreshold(4081280400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            // CAST-3 runs up to 4095694800 + 7200, where the clock falls back to two hours.
            threshold = new TimeZoneThreshold(4095702000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            // The repeated hour runs from 4095702000 to 4095705600. CAST-3 is listed first, the
            // offset LocalToUtc uses for these wall-clock times to give the earlier instant. Each
            // CAST-3 to CAT-2 change adds one such two-offset entry, 16 in all.
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4095705600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            // After the repeated hour, CAT-2 alone applies until the next rise to three hours.
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4112730000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4127238000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4127241600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4144352400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4158860400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4158864000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4175802000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4190396400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4190400000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4207251600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4221932400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4221936000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4238701200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4253468400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4253472000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4270150800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4285090800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4285094400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4301600400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4316626800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4316630400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4333654800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4348162800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4348166400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4365104400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4379698800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4379702400L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4396554000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4411321200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4411324800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4428003600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4442857200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4442860800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4459453200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4474393200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4474396800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4490902800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4505929200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4505932800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4522957200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4537551600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4537555200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4554406800L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4569087600L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "CAST-3"));
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4569091200L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(7200, "CAT-2"));
            // CAT-2 runs up to 5018839200 + 10800, because EAT-3 is the larger offset that
            // follows. In ticks this matches LocalToUtc's boundary 630835380000000000.
            threshold = new TimeZoneThreshold(5018850000L, offset);
            collection.Add(threshold);
            offset = new List<ITimeZoneOffset>();
            offset.Add(new TimeZoneOffset(10800, "EAT-3"));
            // The last entry is the last UTC value, 6216814800, plus 10800.
            threshold = new TimeZoneThreshold(6216825600L, offset);
            collection.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(collection);
        }

        /// <summary>
        /// Creates one TimeZoneThresholdInfo around this provider on first read and returns that
        /// same object afterwards, using the same double-checked locking as the two list getters.
        /// The object is constructed while _lockInfoObj is held, so anything its constructor does
        /// runs under that lock.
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
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }

    }
}
