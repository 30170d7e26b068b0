#pragma warning disable 108, 109

#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

#endregion

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Converter for Africa/Juba
    /// </summary>
    internal sealed class Converter48 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Guards the one-time build of _utcThresholds. Each lazily built value has its own lock
        /// object, so a thread building one never waits on a thread building another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Guards the one-time build of _localThresholds in GetLocalThresholds.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards the one-time creation of _infoObj in the ThresholdInfo getter.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Both identifiers are constant literals, so they need no caching or locking and return
        /// equal strings on every call.
        /// </summary>
        public string TimeZoneId
        {
            get { return "48"; }
        }

        public string TimeZoneName
        {
            get { return @"Africa/Juba"; }
        }

        /// <summary>
        /// Maps a UTC instant to wall-clock time. It finds the period that contains the tick count
        /// through ascending less-than tests and adds that period's fixed offset. Offsets are in
        /// ticks of 100 ns: 78080000000 is 7808 seconds, 72000000000 is two hours and 108000000000
        /// is three hours. These are the same second counts as in the threshold lists below. The
        /// result is marked Unspecified because it is a reading in this zone, neither UTC nor the
        /// machine's local time.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only the raw ticks are used. The input's Kind is not checked, so a Local or
            // Unspecified value is read as if it were UTC.
            long utcTicks = utc.Ticks;
            // The outer tests cut the ordered boundaries into a few ranges, so a value passes
            // through fewer comparisons; within each range the inner tests run in ascending order.
            // Every test is a strict less-than, so the exact instant of a change already gets the
            // new offset.
            if (utcTicks < 622719288000000000L)
            {
                // Everything before the first boundary, including DateTime.MinValue, gets the
                // 7808-second offset; tick 0 becomes 78080000000.
                if (utcTicks < 609048209920000000L)
                    return new DateTime(utcTicks + 78080000000L, DateTimeKind.Unspecified);
                // Two-hour period after the first change. 609048209920000000 plus 72000000000
                // gives 609048281920000000, which is LocalToUtc's first boundary.
                if (utcTicks < 621459576000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                // Worked boundary case: utcTicks equal to 621459576000000000 fails the test above
                // and lands here, returning 621459684000000000, three hours later. One tick
                // earlier, it would have received only two hours.
                if (utcTicks < 621603828000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 621774072000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 621919188000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 622090296000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 622235412000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 622404792000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 622550772000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                // Reached only for ticks from 622550772000000000 up to the outer guard
                // 622719288000000000.
                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
            }
            // Second range. Its inner chain again alternates three-hour and two-hour periods and
            // ends just below 624297816000000000.
            if (utcTicks < 624297816000000000L)
            {
                if (utcTicks < 622866132000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 623033784000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 623181492000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 623348280000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 623497716000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 623662776000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 623813076000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 623983320000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 624128436000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
            }
            // Third range, with the same alternating pattern, ending below 625876344000000000.
            if (utcTicks < 625876344000000000L)
            {
                if (utcTicks < 624443796000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 624612312000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 624760020000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 624926808000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 625075380000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 625241304000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 625390740000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 625555800000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 625706100000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
            }
            // The last boundaries are tested one by one, with no further outer split.
            if (utcTicks < 626022324000000000L)
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            if (utcTicks < 626190840000000000L)
                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
            if (utcTicks < 626337684000000000L)
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            // The two-hour period from 626337684000000000 to 630835272000000000 is much longer
            // than the alternating periods before it.
            if (utcTicks < 630835272000000000L)
                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
            // From 630835272000000000 onward the offset stays at three hours, with no upper limit.
            // An input within three hours of DateTime.MaxValue makes the DateTime constructor
            // throw ArgumentOutOfRangeException.
            return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Maps a wall-clock reading back to UTC by the reverse walk. The boundaries here are the
        /// UTC ones moved into local time, each being the UTC boundary plus two or three hours, and
        /// the matching offset is subtracted. Around each change the local timeline has either a
        /// gap, when the offset grows from two to three hours, or an overlap, when it shrinks. The
        /// branch order below fixes which UTC instant such a reading receives. The result is marked
        /// Utc, and the input's Kind is ignored.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long localTicks = local.Ticks;
            // Outer guards are local boundaries too, so no period is split across two ranges. For
            // example, 622235520000000000 is the UTC boundary 622235412000000000 plus three hours,
            // the end of that overlap.
            if (localTicks < 622235520000000000L)
            {
                // Clamping at zero keeps the DateTime constructor from receiving negative ticks.
                // Any local reading below 78080000000 ticks maps to DateTime.MinValue instead of
                // throwing.
                if (localTicks < 609048281920000000L)
                    return new DateTime(Math.Max(localTicks - 78080000000L, 0L), DateTimeKind.Utc);
                // From the first change on, local readings use two hours, so the
                // 10-minute-8-second overlap left when the 7808-second offset ended is read with
                // the later offset. Gap example at the next change: 621459660000000000 lies
                // between 621459648000000000 and 621459684000000000 and gets minus two hours,
                // giving 621459588000000000. UtcToLocal turns that into 621459696000000000, one
                // hour later than the input.
                if (localTicks < 621459684000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                // Below the closing UTC boundary plus two hours, a reading can only belong to the
                // three-hour period.
                if (localTicks < 621603900000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                // Overlap branch: at UTC 621603828000000000 the offset drops from three to two
                // hours, so local readings from 621603900000000000 up to 621603936000000000 occur
                // twice. This branch still subtracts three hours. A reading of 621603910000000000
                // therefore gives 621603802000000000, the earlier of its two instants, rather than
                // 621603838000000000.
                if (localTicks < 621603936000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 621774180000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 621919260000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 621919296000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 622090404000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                // No separate overlap branch is needed here. Both the three-hour period and the
                // overlap after UTC 622235412000000000 subtract three hours, so this return covers
                // them up to the outer guard.
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            }
            // Second local range, where the same pattern repeats: a two-hour period, then a
            // three-hour period, then an overlap branch that also subtracts three hours.
            if (localTicks < 623348388000000000L)
            {
                if (localTicks < 622404900000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 622550844000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 622550880000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 622719396000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 622866204000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 622866240000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 623033892000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 623181564000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 623181600000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            }
            // 624443868000000000 is UTC 624443796000000000 plus two hours, the start of an
            // overlap, so that overlap's readings continue in the next range's first branch.
            if (localTicks < 624443868000000000L)
            {
                if (localTicks < 623497788000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 623497824000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 623662884000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 623813148000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 623813184000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 623983428000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 624128508000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 624128544000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 624297924000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            }
            if (localTicks < 625390848000000000L)
            {
                // Holds the rest of that overlap, up to the UTC boundary plus three hours, still
                // read with the three-hour offset.
                if (localTicks < 624443904000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 624612420000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 624760092000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 624760128000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 624926916000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 625075452000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 625075488000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 625241412000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            }
            // Last nested range, ending at 630835380000000000, which is UTC 630835272000000000
            // plus three hours, the far edge of the final gap.
            if (localTicks < 630835380000000000L)
            {
                if (localTicks < 625555908000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 625706172000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 625706208000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 625876452000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 626022396000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 626022432000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 626190948000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 626337756000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 626337792000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                // Two hours for readings from the end of the last overlap until the final gap is
                // over. As with the earlier gaps, readings inside that gap are shifted forward an
                // hour by a round trip through UtcToLocal.
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            }
            // Every later reading subtracts three hours with no upper limit, matching the last
            // branch of UtcToLocal.
            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the first offset change strictly after the given instant, as a Utc DateTime. The
        /// boundaries are the same tick values UtcToLocal tests. Every offset change counts,
        /// including the first one away from the 7808-second offset, not only the alternating
        /// two-hour and three-hour ones.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any value not marked Utc, whether Local or Unspecified, is taken as a reading in
            // this zone and converted with LocalToUtc, so readings in a gap or an overlap inherit
            // that method's choice. Example: Unspecified 621459660000000000 becomes
            // 621459588000000000, and the answer is 621603828000000000.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter) this).LocalToUtc(current);
            long currentTicks = current.Ticks;
            // The tests use less-than, so an input equal to a boundary skips it. For example,
            // 621459576000000000 itself returns 621603828000000000, not itself.
            if (currentTicks < 622719288000000000L)
            {
                // Any instant before the first boundary, including DateTime.MinValue, gets the
                // first change.
                if (currentTicks < 609048209920000000L)
                    return new DateTime(609048209920000000L, DateTimeKind.Utc);
                if (currentTicks < 621459576000000000L)
                    return new DateTime(621459576000000000L, DateTimeKind.Utc);
                if (currentTicks < 621603828000000000L)
                    return new DateTime(621603828000000000L, DateTimeKind.Utc);
                if (currentTicks < 621774072000000000L)
                    return new DateTime(621774072000000000L, DateTimeKind.Utc);
                if (currentTicks < 621919188000000000L)
                    return new DateTime(621919188000000000L, DateTimeKind.Utc);
                if (currentTicks < 622090296000000000L)
                    return new DateTime(622090296000000000L, DateTimeKind.Utc);
                if (currentTicks < 622235412000000000L)
                    return new DateTime(622235412000000000L, DateTimeKind.Utc);
                if (currentTicks < 622404792000000000L)
                    return new DateTime(622404792000000000L, DateTimeKind.Utc);
                if (currentTicks < 622550772000000000L)
                    return new DateTime(622550772000000000L, DateTimeKind.Utc);
                // The last boundary of this range is also its outer guard; it is returned for
                // inputs from 622550772000000000 up to it.
                return new DateTime(622719288000000000L, DateTimeKind.Utc);
            }
            if (currentTicks < 624297816000000000L)
            {
                if (currentTicks < 622866132000000000L)
                    return new DateTime(622866132000000000L, DateTimeKind.Utc);
                if (currentTicks < 623033784000000000L)
                    return new DateTime(623033784000000000L, DateTimeKind.Utc);
                if (currentTicks < 623181492000000000L)
                    return new DateTime(623181492000000000L, DateTimeKind.Utc);
                if (currentTicks < 623348280000000000L)
                    return new DateTime(623348280000000000L, DateTimeKind.Utc);
                if (currentTicks < 623497716000000000L)
                    return new DateTime(623497716000000000L, DateTimeKind.Utc);
                if (currentTicks < 623662776000000000L)
                    return new DateTime(623662776000000000L, DateTimeKind.Utc);
                if (currentTicks < 623813076000000000L)
                    return new DateTime(623813076000000000L, DateTimeKind.Utc);
                if (currentTicks < 623983320000000000L)
                    return new DateTime(623983320000000000L, DateTimeKind.Utc);
                if (currentTicks < 624128436000000000L)
                    return new DateTime(624128436000000000L, DateTimeKind.Utc);
                return new DateTime(624297816000000000L, DateTimeKind.Utc);
            }
            if (currentTicks < 625876344000000000L)
            {
                if (currentTicks < 624443796000000000L)
                    return new DateTime(624443796000000000L, DateTimeKind.Utc);
                if (currentTicks < 624612312000000000L)
                    return new DateTime(624612312000000000L, DateTimeKind.Utc);
                if (currentTicks < 624760020000000000L)
                    return new DateTime(624760020000000000L, DateTimeKind.Utc);
                if (currentTicks < 624926808000000000L)
                    return new DateTime(624926808000000000L, DateTimeKind.Utc);
                if (currentTicks < 625075380000000000L)
                    return new DateTime(625075380000000000L, DateTimeKind.Utc);
                if (currentTicks < 625241304000000000L)
                    return new DateTime(625241304000000000L, DateTimeKind.Utc);
                if (currentTicks < 625390740000000000L)
                    return new DateTime(625390740000000000L, DateTimeKind.Utc);
                if (currentTicks < 625555800000000000L)
                    return new DateTime(625555800000000000L, DateTimeKind.Utc);
                if (currentTicks < 625706100000000000L)
                    return new DateTime(625706100000000000L, DateTimeKind.Utc);
                return new DateTime(625876344000000000L, DateTimeKind.Utc);
            }
            if (currentTicks < 626022324000000000L)
                return new DateTime(626022324000000000L, DateTimeKind.Utc);
            if (currentTicks < 626190840000000000L)
                return new DateTime(626190840000000000L, DateTimeKind.Utc);
            if (currentTicks < 626337684000000000L)
                return new DateTime(626337684000000000L, DateTimeKind.Utc);
            // 630835272000000000 is the last boundary UtcToLocal tests.
            if (currentTicks < 630835272000000000L)
                return new DateTime(630835272000000000L, DateTimeKind.Utc);
            // Every input at or past 630835272000000000 gets this same fixed instant. It
            // corresponds to the final EAT-3 entry of the UTC threshold list.
            return new DateTime(642815028000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the UTC-keyed history, built once per instance by double-checked locking. The
        /// unlocked null test skips the lock after the first build. The test repeated inside the
        /// lock stops two threads that both saw null from building it twice.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                        _utcThresholds = InitializeUtcThresholds();
                }
            }
            // Every call after the first returns the same list object.
            return _utcThresholds;
        }

        /// <summary>
        /// Null until the first GetUtcThresholds call; after that it holds the read-only list and
        /// is never reset.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Builds the UTC thresholds in ascending order, one per offset change. Each entry pairs a
        /// value in seconds with the offset that applies before it. Adding 58064688000 to a value
        /// and multiplying by 10000000 gives the matching UtcToLocal boundary in ticks. For
        /// example, 2840132992 gives 609048209920000000, before which UtcToLocal adds the 7808
        /// seconds listed here.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // The list is local to this method, and the wrapper built at the end leaves callers
            // with no writable reference to it.
            var _thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7808, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2840132992L, offsets);
            _thresholds.Add(threshold);
            // A new offsets list is made for every entry, so no two thresholds are given the same
            // list object.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            // 4081269600 matches UtcToLocal's 621459576000000000. CAT-2 is the two hours in force
            // before it, and the next entry carries the three hours after it.
            threshold = new TimeZoneThreshold(4081269600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            // From here, entries alternate CAST-3 and CAT-2, one per boundary of UtcToLocal's
            // alternating chain.
            threshold = new TimeZoneThreshold(4095694800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4112719200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4127230800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4144341600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4158853200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4175791200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4190389200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4207240800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4221925200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4238690400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4253461200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4270140000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4285083600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4301589600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4316619600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4333644000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4348155600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4365093600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4379691600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4396543200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4411314000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4427992800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4442850000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4459442400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4474386000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4490892000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4505922000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4522946400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4537544400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4554396000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4569080400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            // This long two-hour entry matches UtcToLocal's boundary 630835272000000000.
            threshold = new TimeZoneThreshold(5018839200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
            // The EAT-3 entry matches the instant GetNextDSTChange returns for any input at or
            // after 630835272000000000. UtcToLocal adds three hours both before and after it.
            threshold = new TimeZoneThreshold(6216814800L, offsets);
            _thresholds.Add(threshold);
            // The ReadOnlyCollection wrapper makes the list read-only to callers.
            return new ReadOnlyCollection<ITimeZoneThreshold>(_thresholds);
        }

        /// <summary>
        /// Uses the same double-checked, build-once pattern as GetUtcThresholds, but with its own
        /// field and lock. The two lists are therefore built independently, and either may exist
        /// without the other.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                        _localThresholds = InitializeLocalThresholds();
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Null until the first GetLocalThresholds call.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Builds the local-time list. Each value is the matching UTC threshold plus, in seconds,
        /// the offset that starts at that change, so it marks where the new local reading begins.
        /// Where the offset drops from three to two hours, two entries appear: one at UTC plus 7200
        /// with CAST-3 alone, then one at UTC plus 10800 listing both offsets for the overlapped
        /// readings in between.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var _thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7808, "LMT"));
            // 2840140192 is 2840132992 plus 7200, the new two-hour offset, not the old 7808
            // seconds. So no two-offset entry is made for the overlap at the first change, in line
            // with LocalToUtc reading it with two hours.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2840140192L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            // A rise from two to three hours gives 4081269600 plus 10800. Readings in the skipped
            // hour fall under this CAT-2 entry, as in LocalToUtc, which subtracts two hours for
            // them.
            threshold = new TimeZoneThreshold(4081280400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            // 4095694800 plus 7200; readings before this belong only to the three-hour period.
            threshold = new TimeZoneThreshold(4095702000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            // 4095694800 plus 10800. Readings between the previous value and this one occur twice,
            // so both offsets are listed, CAST-3 first. LocalToUtc gives the same CAST-3 reading
            // by subtracting three hours.
            threshold = new TimeZoneThreshold(4095705600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4112730000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4127238000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4127241600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4144352400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4158860400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4158864000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4175802000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4190396400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4190400000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4207251600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4221932400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4221936000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4238701200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4253468400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4253472000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4270150800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4285090800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4285094400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4301600400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4316626800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4316630400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4333654800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4348162800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4348166400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4365104400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4379698800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4379702400L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4396554000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4411321200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4411324800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4428003600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4442857200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4442860800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4459453200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4474393200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4474396800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4490902800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4505929200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4505932800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4522957200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4537551600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4537555200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4554406800L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            threshold = new TimeZoneThreshold(4569087600L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "CAST-3"));
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            threshold = new TimeZoneThreshold(4569091200L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
            // The long two-hour period ends with a rise to three hours, so a single entry at
            // 5018839200 plus 10800 follows.
            threshold = new TimeZoneThreshold(5018850000L, offsets);
            _thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
            // The EAT-3 period also uses three hours, so its local value is 6216814800 plus 10800,
            // and no overlap entry is needed.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            _thresholds.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(_thresholds);
        }

        /// <summary>
        /// Creates one TimeZoneThresholdInfo per converter on first access, passing this instance,
        /// and returns that same object afterwards. The double-checked lock works as in
        /// GetUtcThresholds.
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
                            _infoObj = new TimeZoneThresholdInfo(this);
                    }
                }

                return _infoObj;
            }
        }

        /// <summary>
        /// Null until ThresholdInfo is first read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
    }
}
