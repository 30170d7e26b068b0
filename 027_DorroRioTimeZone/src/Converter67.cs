/*
 * Converts instants between UTC and the Africa/Tripoli wall clock using hard-coded tick
 * boundaries, and exposes the same transitions as two lazily built threshold lists. UtcToLocal,
 * LocalToUtc and GetNextDSTChange each walk an ascending chain of comparisons against DateTime
 * tick constants, nested in a few blocks; the first bound the input falls below picks the offset
 * or the next transition. GetNextDSTChange sends non-UTC input through LocalToUtc before
 * searching. GetUtcThresholds, GetLocalThresholds and ThresholdInfo each build their data on first
 * call, using a null check, a lock of their own and a second null check, and then keep it in a
 * field for later calls. The tick constants in the converters and the second counts in the
 * threshold lists describe the same transitions, so a change to one must be matched in the other.
 */
#pragma warning disable CS1591
#region using statements

using System; 
using System.Collections.Generic; 
using System.Collections.ObjectModel; 
using DorroRio.TimeZone;

#endregion // using statements

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Africa/Tripoli
    /// </summary>
    internal sealed class Converter67 : DorroRio.TimeZone.ITimeConverter, DorroRio.TimeZone.ITimeZoneThresholdInfoProvider
    {
        #region lock objects
        /// <summary>
        /// Guards the one-time build of _utcThresholds in GetUtcThresholds.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Guards the one-time build of _localThresholds in GetLocalThresholds.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards the one-time creation of _infoObj in ThresholdInfo; with three separate locks,
        /// building one item never waits on another.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        #endregion // lock objects
        #region private member fields
        /// <summary>
        /// Null until the first GetUtcThresholds call; after that it holds the read-only list and
        /// is never reassigned.
        /// </summary>
        private IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Null until the first GetLocalThresholds call; after that it holds the read-only list.
        /// </summary>
        private IReadOnlyList<DorroRio.ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Null until ThresholdInfo is first read; after that it holds the single info object for
        /// this converter.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        #endregion

        #region public properties
        /// <summary>
        /// '67'
        /// </summary>
        public string TimeZoneId { get { return "67"; } }

        /// <summary>
        /// 'Africa/Tripoli'
        /// </summary>
        public string TimeZoneName { get { return "Africa/Tripoli"; } }
            
        #endregion

        #region ITimeConverter functions
        /// <summary>
        /// Returns the wall-clock time for a UTC instant as an Unspecified DateTime. The input's
        /// Kind is never checked, so its Ticks are read as UTC whatever Kind it has. Because this
        /// is an explicit interface implementation, it can only be called through an ITimeConverter
        /// reference. Each test relies on every earlier test having failed, so the boundaries must
        /// stay in ascending order. Comparisons are strict, so a value equal to a boundary already
        /// belongs to the period after it.
        /// </summary>
        DateTime DorroRio.TimeZone.ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Ticks are 100-nanosecond units, 10,000,000 per second. The added constants are
            // therefore 31640000000 = 3164 s (52 min 44 s), 36000000000 = 1 hour and 72000000000 =
            // 2 hours, matching the 3164, 3600 and 7200 second offsets in the threshold lists.
            long utcTicks = utc.Ticks;

            // The outer tests split the 30 boundaries into three blocks of nine or ten plus a
            // tail, so a lookup makes at most four outer tests and nine inner ones. Each outer
            // bound equals the last boundary of its block, and the block's final return covers the
            // span just below it.
            if (utcTicks < 625220604000000000L)
            {
                // Before the first boundary the 3164-second offset applies; for tick 0 this gives
                // 31640000000 ticks, 0:52:44 on 1 January of year 1.
                if (utcTicks < 605576704360000000L)
                    return new DateTime(utcTicks + 31640000000L, DateTimeKind.Unspecified);
                // Worked case: exactly 615606948000000000 fails this test, passes the next one and
                // gets two hours, giving 615607020000000000. One tick earlier gets one hour
                // instead.
                if (utcTicks < 615606948000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                // From here on, the periods alternate between two hours and one hour until the
                // last two-hour return of this block.
                if (utcTicks < 615675096000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 616234212000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 616306680000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 616857084000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 616937400000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 617884380000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                // After this test, the final return covers 625142808000000000 up to the outer
                // bound 625220604000000000 with one hour.
                if (utcTicks < 625142808000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Second block, from 625220604000000000 up to 626798268000000000, still alternating
            // two-hour and one-hour periods.
            if (utcTicks < 626798268000000000L)
            {
                if (utcTicks < 625378680000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 625535964000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 625694040000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 625852188000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 626010264000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 626171868000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 626325624000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 626485500000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 626642712000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                // One hour from 626642712000000000 up to the outer bound 626798268000000000.
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            }
            // Third block, up to 634881024000000000. There is no boundary at 630115128000000000
            // even though a UTC threshold sits there, because the offset is 7200 seconds on both
            // sides of it.
            if (utcTicks < 634881024000000000L)
            {
                if (utcTicks < 626956344000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 627114492000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 627272568000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 627429852000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 627587928000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                // One hour from 627587928000000000 to 627773724000000000, followed by a long
                // two-hour span up to 629796312000000000.
                if (utcTicks < 627773724000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 629796312000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 629957052000000000L)
                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                // Covers 629957052000000000 up to 634881024000000000 at two hours.
                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
            }
            // Tail: one hour until 635001120000000000, then two hours for every later instant.
            if (utcTicks < 635001120000000000L)
                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
            // No upper bound is checked here. The DateTime constructor throws
            // ArgumentOutOfRangeException when the sum passes DateTime.MaxValue.Ticks, so instants
            // within two hours of that limit end in an exception.
            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);

        }

        /// <summary>
        /// Returns the UTC instant for a wall-clock time of this zone, with Kind Utc, again
        /// ignoring the input's Kind. Each bound is a UTC boundary from UtcToLocal plus an offset.
        /// Local times skipped when the clock jumps forward take the earlier, smaller offset. The
        /// hour that occurs twice after a one-hour drop takes the earlier, larger offset, which
        /// yields the earlier of its two possible instants.
        /// </summary>
        DateTime DorroRio.TimeZone.ITimeConverter.LocalToUtc(DateTime local)
        {
            // Compared in ticks against wall-clock bounds, not against the UTC boundaries used in
            // UtcToLocal.
            long localTicks = local.Ticks;

            // The outer tests split the bounds into four blocks and a five-test tail, with the
            // same layout as UtcToLocal.
            if (localTicks < 616937472000000000L)
            {
                // Before the first bound, subtract 3164 s. Math.Max keeps the result at tick 0 or
                // more, since a negative tick count makes the DateTime constructor throw; local
                // ticks 10000000000 give 0 rather than -21640000000. The bound is the first UTC
                // boundary plus one hour, so the 436 seconds the clock skips there also take this
                // branch.
                if (localTicks < 605576740360000000L)
                    return new DateTime(Math.Max(localTicks - 31640000000L, 0L), DateTimeKind.Utc);
                // One hour up to 615607020000000000, which is the UTC boundary 615606948000000000
                // plus two hours. Local times in the skipped hour starting at 615606984000000000
                // also fall here and take one hour.
                if (localTicks < 615607020000000000L)
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                // Plain two-hour period, ending at the next UTC boundary 615675096000000000 plus
                // one hour.
                if (localTicks < 615675132000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                // Repeated hour: local times from 615675132000000000 up to 615675168000000000
                // occur twice. This branch gives the two-hour reading, so 615675150000000000 maps
                // to 615675078000000000, before the UTC boundary, rather than to the one-hour
                // reading 615675114000000000.
                if (localTicks < 615675168000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 616234284000000000L)
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                // Same layout as the pair above: a plain two-hour period, then on the next line
                // the repeated hour after 616306680000000000, both subtracting two hours.
                if (localTicks < 616306716000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 616306752000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 616857156000000000L)
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                // Two hours from 616857156000000000 up to the outer bound 616937472000000000. This
                // span covers both the plain period and the repeated hour after
                // 616937400000000000.
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            }
            // Second block of local bounds, up to 625852260000000000.
            if (localTicks < 625852260000000000L)
            {
                if (localTicks < 617884452000000000L)
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                if (localTicks < 625142844000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                // Repeated hour after the UTC boundary 625142808000000000, at the two-hour
                // reading.
                if (localTicks < 625142880000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                // One hour up to 625220676000000000; the skipped hour before that bound also takes
                // one hour.
                if (localTicks < 625220676000000000L)
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                if (localTicks < 625378716000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 625378752000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 625536036000000000L)
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                if (localTicks < 625694076000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 625694112000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                // One hour from the end of the repeated hour up to the outer bound
                // 625852260000000000.
                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
            }
            // Third block of local bounds, up to 626956380000000000, with the same plain-period
            // and repeated-hour pairs.
            if (localTicks < 626956380000000000L)
            {
                if (localTicks < 626010300000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 626010336000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 626171940000000000L)
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                if (localTicks < 626325660000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 626325696000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 626485572000000000L)
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                if (localTicks < 626642748000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 626642784000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 626798340000000000L)
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                // Two hours from 626798340000000000 up to the outer bound 626956380000000000.
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            }
            // Fourth block, up to 629796384000000000, which is the UTC boundary 629796312000000000
            // plus two hours.
            if (localTicks < 629796384000000000L)
            {
                if (localTicks < 626956416000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 627114564000000000L)
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                if (localTicks < 627272604000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 627272640000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 627429924000000000L)
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                if (localTicks < 627587964000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 627588000000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 627773796000000000L)
                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                // Two hours from 627773796000000000 up to the outer bound, covering the repeated
                // hour after 629796312000000000 as well.
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            }
            // Tail: one hour until 629957124000000000, the UTC boundary 629957052000000000 plus
            // two hours.
            if (localTicks < 629957124000000000L)
                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
            // 630115200000000000 is the threshold instant 630115128000000000 plus two hours. Both
            // this test and the next subtract two hours, so crossing this bound does not change
            // the result.
            if (localTicks < 630115200000000000L)
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            if (localTicks < 634881060000000000L)
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            // Repeated hour after 634881024000000000, again at the two-hour reading.
            if (localTicks < 634881096000000000L)
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            // One hour up to 635001192000000000, the UTC boundary 635001120000000000 plus two
            // hours.
            if (localTicks < 635001192000000000L)
                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
            // Two hours for every later local time, with no upper bound.
            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);

        }

        /// <summary>
        /// Returns, as a UTC DateTime, the first boundary strictly after the given instant. It uses
        /// the UtcToLocal boundary constants in the same order and a similar block layout, plus a
        /// final constant for inputs past the last boundary.
        /// </summary>
        DateTime DorroRio.TimeZone.ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, Local included, is read as this zone's wall clock and sent
            // through LocalToUtc. A repeated-hour input therefore resolves to its earlier instant
            // before the search.
            if (current.Kind != DateTimeKind.Utc)
                current = ((DorroRio.TimeZone.ITimeConverter)this).LocalToUtc(current);

            // From here on, the input is UTC ticks.
            long curTicks = current.Ticks;

            if (curTicks < 625220604000000000L)
            {
                // Strict comparisons mean an input equal to a boundary gets the following one;
                // 605576704360000000 itself returns 615606948000000000.
                if (curTicks < 605576704360000000L)
                    return new DateTime(605576704360000000L, DateTimeKind.Utc);
                if (curTicks < 615606948000000000L)
                    return new DateTime(615606948000000000L, DateTimeKind.Utc);
                if (curTicks < 615675096000000000L)
                    return new DateTime(615675096000000000L, DateTimeKind.Utc);
                if (curTicks < 616234212000000000L)
                    return new DateTime(616234212000000000L, DateTimeKind.Utc);
                if (curTicks < 616306680000000000L)
                    return new DateTime(616306680000000000L, DateTimeKind.Utc);
                if (curTicks < 616857084000000000L)
                    return new DateTime(616857084000000000L, DateTimeKind.Utc);
                if (curTicks < 616937400000000000L)
                    return new DateTime(616937400000000000L, DateTimeKind.Utc);
                if (curTicks < 617884380000000000L)
                    return new DateTime(617884380000000000L, DateTimeKind.Utc);
                if (curTicks < 625142808000000000L)
                    return new DateTime(625142808000000000L, DateTimeKind.Utc);
                // Inputs from 625142808000000000 up to the outer bound get the outer bound itself
                // as the next change.
                return new DateTime(625220604000000000L, DateTimeKind.Utc);
            }
            // Second block, mirroring the second block of UtcToLocal.
            if (curTicks < 626798268000000000L)
            {
                if (curTicks < 625378680000000000L)
                    return new DateTime(625378680000000000L, DateTimeKind.Utc);
                if (curTicks < 625535964000000000L)
                    return new DateTime(625535964000000000L, DateTimeKind.Utc);
                if (curTicks < 625694040000000000L)
                    return new DateTime(625694040000000000L, DateTimeKind.Utc);
                if (curTicks < 625852188000000000L)
                    return new DateTime(625852188000000000L, DateTimeKind.Utc);
                if (curTicks < 626010264000000000L)
                    return new DateTime(626010264000000000L, DateTimeKind.Utc);
                if (curTicks < 626171868000000000L)
                    return new DateTime(626171868000000000L, DateTimeKind.Utc);
                if (curTicks < 626325624000000000L)
                    return new DateTime(626325624000000000L, DateTimeKind.Utc);
                if (curTicks < 626485500000000000L)
                    return new DateTime(626485500000000000L, DateTimeKind.Utc);
                if (curTicks < 626642712000000000L)
                    return new DateTime(626642712000000000L, DateTimeKind.Utc);
                return new DateTime(626798268000000000L, DateTimeKind.Utc);
            }
            // The third block runs to 635001120000000000 and absorbs the one-hour tail of
            // UtcToLocal. 630115128000000000 is absent because the offset does not change there.
            if (curTicks < 635001120000000000L)
            {
                if (curTicks < 626956344000000000L)
                    return new DateTime(626956344000000000L, DateTimeKind.Utc);
                if (curTicks < 627114492000000000L)
                    return new DateTime(627114492000000000L, DateTimeKind.Utc);
                if (curTicks < 627272568000000000L)
                    return new DateTime(627272568000000000L, DateTimeKind.Utc);
                if (curTicks < 627429852000000000L)
                    return new DateTime(627429852000000000L, DateTimeKind.Utc);
                if (curTicks < 627587928000000000L)
                    return new DateTime(627587928000000000L, DateTimeKind.Utc);
                if (curTicks < 627773724000000000L)
                    return new DateTime(627773724000000000L, DateTimeKind.Utc);
                if (curTicks < 629796312000000000L)
                    return new DateTime(629796312000000000L, DateTimeKind.Utc);
                if (curTicks < 629957052000000000L)
                    return new DateTime(629957052000000000L, DateTimeKind.Utc);
                // Inputs from 629957052000000000 skip directly to 634881024000000000, since no
                // offset change lies between them.
                if (curTicks < 634881024000000000L)
                    return new DateTime(634881024000000000L, DateTimeKind.Utc);
                return new DateTime(635001120000000000L, DateTimeKind.Utc);
            }
            // Every input at or past 635001120000000000 gets 642815064000000000, the instant of
            // the last UTC threshold. UtcToLocal applies two hours on both sides of that instant.
            return new DateTime(642815064000000000L, DateTimeKind.Utc);
        }
        /// <summary>
        /// Builds the UTC threshold list on the first call and returns the same cached instance
        /// afterwards.
        /// </summary>
        IReadOnlyList<DorroRio.ITimeZoneThreshold> DorroRio.TimeZone.ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Fast path: once the field is set, no lock is taken.
            if (_utcThresholds == null)
            {
                // Threads that see null wait on this field's own lock, so building the local list
                // or the info object is not held up.
                lock (_lockUtcObj)
                {
                    // Checked again inside the lock, because another thread may have finished the
                    // build while this one waited. Without this check the list would be built a
                    // second time and replace the first.
                    if (_utcThresholds == null)
                        _utcThresholds = InitializeUtcThresholds();
                }
            }
            // Every caller after the first build receives this same read-only instance.
            return _utcThresholds;
        }

        /// <summary>
        /// Static builder for the UTC list; every call creates a fresh list, so only the caching
        /// above keeps one copy per converter. Entries are in ascending order, and each pairs a
        /// second count with the one offset in effect up to that instant. Each second count plus
        /// 58064688000, multiplied by 10,000,000, equals a tick constant in GetNextDSTChange.
        /// </summary>
        private static ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<DorroRio.ITimeZoneThreshold> thresholds = new List<DorroRio.ITimeZoneThreshold>();
            List<DorroRio.ITimeZoneOffset> offsets;
            DorroRio.ITimeZoneThreshold threshold;

            // Example: 2492982436 + 58064688000 = 60557670436 seconds, which is 605576704360000000
            // ticks, the first UtcToLocal boundary; before it, 3164 seconds apply.
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3164, "LMT"));
            threshold = new TimeZoneThreshold(2492982436, offsets);
            thresholds.Add(threshold);
            // Each entry gets its own new offsets list, so no two thresholds hold the same list
            // object.
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3496006800, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3502821600, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3558733200, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3565980000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3621020400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3629052000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3723750000, offsets);
            thresholds.Add(threshold);
            // 7200 seconds under another name; UtcToLocal treats this period exactly like the
            // other two-hour periods.
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4449592800, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4457372400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4473180000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4488908400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4504716000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4520530800, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4536338400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4552498800, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4567874400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4583862000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4599583200, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4615138800, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4630946400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4646761200, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4662568800, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4678297200, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4694104800, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4712684400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4914943200, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4931017200, offsets);
            thresholds.Add(threshold);
            // A 7200-second entry followed by another 7200-second one, so the instant 4946824800
            // has no counterpart among the UtcToLocal boundaries.
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4946824800, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5423414400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5435424000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5453568000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            // Last entry, matching the constant that GetNextDSTChange returns for late inputs.
            // Nothing in this list states what applies after it.
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6216818400, offsets);
            thresholds.Add(threshold);

            // Wrapped read-only, so callers cannot add or remove entries through the returned
            // list.
            return new ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(thresholds);
        }
        /// <summary>
        /// Same lazy, double-checked pattern as GetUtcThresholds, with its own field and lock.
        /// </summary>
        IReadOnlyList<DorroRio.ITimeZoneThreshold> DorroRio.TimeZone.ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                        _localThresholds = InitializeLocalThresholds();
                }
            }
            // Returns the cached read-only list; repeated calls get the same instance.
            return _localThresholds;
        }

        /// <summary>
        /// Static builder for the local list, ordered by wall-clock second counts on the same scale
        /// as the UTC list. Each UTC threshold U yields an entry at U plus the offset in effect
        /// after it (7200 for the last one), holding the earlier offset. Where the offset then
        /// falls from 7200 to 3600, a second entry at U plus 7200 lists both offsets, earlier
        /// first, to mark the repeated hour.
        /// </summary>
        private static ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<DorroRio.ITimeZoneThreshold> thresholds = new List<DorroRio.ITimeZoneThreshold>();
            List<DorroRio.ITimeZoneOffset> offsets;
            DorroRio.ITimeZoneThreshold threshold;

            // Example: 2492982436 plus 3600, the CET offset that follows, gives 2492986036. The
            // 3164-second offset listed here is the one in effect before it.
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3164, "LMT"));
            threshold = new TimeZoneThreshold(2492986036, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3496014000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3502825200, offsets);
            thresholds.Add(threshold);
            // Repeated-hour entry: UTC threshold 3502821600 plus 7200 gives 3502828800, while the
            // entry just above ends at the same threshold plus 3600. Wall-clock seconds between
            // the two occur under both listed offsets.
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3502828800, offsets);
            thresholds.Add(threshold);
            // Single CET entry again, at 3558733200 plus 7200, because the next change raises the
            // offset.
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3558740400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3565983600, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3565987200, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3621027600, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(3629055600, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3629059200, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(3723757200, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4449596400, offsets);
            thresholds.Add(threshold);
            // Two-offset entry for the drop from EET-2 to CET, at 4449592800 plus 7200.
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4449600000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4457379600, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4473183600, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4473187200, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4488915600, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4504719600, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4504723200, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4520538000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4536342000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4536345600, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4552506000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4567878000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4567881600, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4583869200, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4599586800, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4599590400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4615146000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4630950000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4630953600, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4646768400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4662572400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4662576000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4678304400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4694108400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4694112000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4712691600, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4914946800, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4914950400, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(4931024400, offsets);
            thresholds.Add(threshold);
            // No two-offset entry follows this one, because CEST and the next EET-2 are both 7200
            // seconds.
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(4946832000, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5423418000, offsets);
            thresholds.Add(threshold);
            // Two-offset entry for the drop from EET-2 to CET at 5423414400, at that threshold
            // plus 7200.
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5423421600, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "CET"));
            threshold = new TimeZoneThreshold(5435431200, offsets);
            thresholds.Add(threshold);
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "CEST"));
            threshold = new TimeZoneThreshold(5453575200, offsets);
            thresholds.Add(threshold);
            // Last entry, 6216818400 plus 7200.
            offsets = new List<DorroRio.ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6216825600, offsets);
            thresholds.Add(threshold);

            // Read-only wrapper over the freshly built list, cached by GetLocalThresholds.
            return new ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(thresholds);
        }
        /// <summary>
        /// Created once per converter on first read, with the same double-checked pattern. The
        /// converter passes itself to the TimeZoneThresholdInfo constructor.
        /// </summary>
        TimeZoneThresholdInfo DorroRio.TimeZone.ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Second check inside the lock, so a thread that waited does not replace
                        // the object another thread just created.
                        if (_infoObj == null)
                            _infoObj = new TimeZoneThresholdInfo(this);
                    }
                }
                return _infoObj;
            }
        }


        #endregion
    }
}
#pragma warning restore CS1591
