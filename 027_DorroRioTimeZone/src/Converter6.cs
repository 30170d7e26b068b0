/*
 * Converts instants between UTC and the local clock of one fixed zone by comparing a DateTime's
 * tick count against hard-coded boundaries, and publishes the same history as two threshold lists.
 * UtcToLocal and LocalToUtc each pick a coarse block with an outer if chain and then a span with
 * an inner chain, and shift the ticks by a constant 6 hours, 7 hours or 6 h 58 min 36 s.
 * GetNextDSTChange first turns non-UTC input into UTC through LocalToUtc, then returns the next
 * boundary, skipping the two boundaries where the offset stays the same. The threshold side builds
 * one read-only list aligned with UTC boundaries and one aligned with local boundaries. Each list,
 * and the TimeZoneThresholdInfo behind ThresholdInfo, is built on first request, cached per
 * instance behind its own lock, and can be requested in any order. The conversion and threshold
 * members are explicit interface implementations, so callers reach them only through
 * ITimeConverter or ITimeZoneThresholdInfoProvider references.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    #region Converter6

    /// <summary>
    /// Converter for the time zone with the Olson Id 6,
    /// representing the TimeZoneId "America/Regina"
    /// </summary>
    internal sealed class Converter6 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Fields

        /// <summary>
        /// Guards only the first build of _utcThresholds; each cache has its own lock object, so a
        /// thread building one list does not hold up a thread building another.
        /// </summary>
        readonly object _lockUtcObj = new object();
        /// <summary>
        /// Guards only the first build of _localThresholds, independently of the other two caches.
        /// </summary>
        readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards only the first creation of _infoObj.
        /// </summary>
        readonly object _lockInfoObj = new object();

        /// <summary>
        /// Null until GetUtcThresholds first runs, then holds the list from InitializeUtcThresholds
        /// for the rest of this instance's life; nothing in this class sets it back to null.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Null until GetLocalThresholds first runs, then holds the list from
        /// InitializeLocalThresholds; nothing in this class resets it.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Null until ThresholdInfo is first read; afterwards the same object is returned on every
        /// read.
        /// </summary>
        TimeZoneThresholdInfo _infoObj;

        #endregion

        #region Meta information

        /// <summary>
        /// Returns the Olson Id of this time zone offset.
        /// </summary>
        public string TimeZoneId
        {
            get { return "6"; }
        }

        /// <summary>
        /// Returns the Olson time zone name.
        /// </summary>
        public string TimeZoneName
        {
            get { return "America/Regina"; }
        }

        #endregion

        #region Conversions UTC/Local

        /// <summary>
        /// Reads only the tick count of utc and ignores its Kind, so a Local or Unspecified value
        /// is treated as UTC too. The outer chain picks a block by testing each block's upper
        /// bound; the inner chain tests that block's boundaries in ascending order and returns at
        /// the first one the ticks fall below. The result is ticks minus the span's offset
        /// (252000000000 ticks = 7 h, 216000000000 = 6 h, 251160000000 = 25116 s), marked
        /// Unspecified. A tick count equal to a boundary belongs to the span after it, because
        /// every test is strict less-than.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Boundaries are raw tick counts, so every step below is a plain long comparison with
            // no calendar arithmetic.
            long ticks = utc.Ticks;

            // First block: all ticks below 609601464000000000; its last return handles the span
            // that ends at this same bound.
            if (ticks < 609601464000000000L)
            {
                // Span before the first boundary, using the 25116-second offset. It is the only
                // branch whose result could go below tick zero, for example DateTime.MinValue (0
                // ticks) minus 251160000000.
                if (ticks < 601053947160000000L)
                {
                    // Math.Max keeps the result at 0 or above because the DateTime constructor
                    // throws ArgumentOutOfRangeException for negative ticks; any input below
                    // 251160000000 ticks therefore maps to tick 0.
                    return new DateTime(Math.Max(ticks - 251160000000L, 0L), DateTimeKind.Unspecified);
                }

                // From 601053947160000000 the offset is 7 hours. Example: ticks 601053947160000000
                // fail the previous test and pass this one, giving 601053947160000000 −
                // 252000000000 = 601053695160000000, which is also the first boundary of
                // LocalToUtc.
                if (ticks < 604946268000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                // Same 7-hour offset as the branch before; the boundary at 604946268000000000
                // leaves the result unchanged, and GetNextDSTChange does not report it.
                if (ticks < 605035332000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                // 6-hour span. Example: ticks 605100000000000000 pass this test and give
                // 605100000000000000 − 216000000000 = 605099784000000000.
                if (ticks < 605204640000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                // From here the offset alternates between 7 and 6 hours at each boundary up to the
                // end of this block.
                if (ticks < 608839452000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 608972472000000000L)
                {
                    // Example: ticks 608900000000000000 fall in [608839452000000000,
                    // 608972472000000000) and give 608900000000000000 − 216000000000 =
                    // 608899784000000000.
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 609153948000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 609286968000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 609468444000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                // Last span of the first block, [609468444000000000, 609601464000000000), at 6
                // hours; the outer test already guarantees the upper bound.
                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
            }

            // Second block, [609601464000000000, 611815032000000000). It opens with 7 hours
            // because the first block ended on a 6-hour span, so the alternation continues across
            // the block edge.
            if (ticks < 611815032000000000L)
            {
                if (ticks < 609788988000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 609915960000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 610103484000000000L)
                {
                    // The span [610236504000000000, 611028828000000000) below the next test is
                    // much longer than its neighbours but uses the same 7-hour offset.
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 610236504000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 611028828000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 611186040000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 611343324000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 611494488000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 611657820000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                // Last span of the second block, ending at 611815032000000000, at 6 hours.
                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
            }

            // Third block, up to 614198052000000000. Besides the 7-hour pair in the first block,
            // it holds the only other place where two adjacent spans share an offset.
            if (ticks < 614198052000000000L)
            {
                if (ticks < 611978364000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 612135576000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 612292860000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 612450072000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                // 7 hours up to 612553860000000000, the boundary where a 6-hour stretch begins
                // that spans the next two branches.
                if (ticks < 612553860000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                // 6 hours up to 613662012000000000. The boundary there keeps the offset at 6
                // hours, so this branch and the next return the same shift, and GetNextDSTChange
                // skips that boundary.
                if (ticks < 613662012000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                // Second half of the same 6-hour stretch, ending at 613702080000000000, where the
                // offset goes back to 7 hours.
                if (ticks < 613702080000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 613871460000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 614028672000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                // Span [614028672000000000, 614198052000000000) at 7 hours; this block ends on a
                // 7-hour span, so the next block opens with 6 hours.
                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
            }

            // Fourth block, up to 615776580000000000; its ten spans alternate starting from 6
            // hours and end on 7 hours.
            if (ticks < 615776580000000000L)
            {
                if (ticks < 614331072000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 614512548000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 614645568000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 614827044000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 614960064000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 615147588000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 615274560000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 615462084000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 615595104000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                // Last span of the fourth block, ending at 615776580000000000, at 7 hours.
                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
            }

            // Fifth block, up to 617355108000000000, laid out like the fourth: ten alternating
            // spans from 6 hours to 7 hours.
            if (ticks < 617355108000000000L)
            {
                if (ticks < 615909600000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 616091076000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 616224096000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 616405572000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 616538592000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 616720068000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 616853088000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 617040612000000000L)
                {
                    return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 617173632000000000L)
                {
                    return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
                }

                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
            }

            // After the nested blocks the remaining boundaries are tested one after another
            // without an outer grouping.
            if (ticks < 617488128000000000L)
            {
                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
            }

            if (ticks < 617984100000000000L)
            {
                // Another long 7-hour span, [617488128000000000, 617984100000000000).
                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
            }

            if (ticks < 618141312000000000L)
            {
                return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
            }

            if (ticks < 618298596000000000L)
            {
                return new DateTime(ticks - 252000000000L, DateTimeKind.Unspecified);
            }

            // Every tick count from 618298596000000000 upward, to DateTime.MaxValue, uses 6 hours;
            // there is no later boundary, so this offset is open-ended, and subtracting it cannot
            // go below zero.
            return new DateTime(ticks - 216000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Same two-level search as UtcToLocal, but over local-time boundaries, adding the offset
        /// and marking the result Utc; the Kind of local is not examined. Each local boundary is a
        /// UTC boundary moved back by the offset in force on one side of it, for example
        /// 601053947160000000 − 252000000000 = 601053695160000000. Where the clock goes back, two
        /// boundaries one hour (36000000000 ticks) apart enclose the local times that occur twice,
        /// and those get their own branch.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;

            // First block ends at 609286716000000000. Block edges differ from UtcToLocal because
            // this search has extra boundaries for repeated hours.
            if (ticks < 609286716000000000L)
            {
                // Local times below the first boundary take the 25116-second offset;
                // 601053695160000000 is the UTC boundary 601053947160000000 minus 7 hours, the
                // offset in force after it.
                if (ticks < 601053695160000000L)
                {
                    return new DateTime(ticks + 251160000000L, DateTimeKind.Utc);
                }

                // 7 hours up to 604946016000000000, which is 604946268000000000 − 252000000000;
                // the offset is 7 hours on both sides of that UTC boundary.
                if (ticks < 604946016000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                // Still 7 hours up to 605035116000000000. Local times in [605035080000000000,
                // 605035116000000000) are never produced by UtcToLocal, because at UTC
                // 605035332000000000 the shift drops from 7 to 6 hours. They are read as 7-hour
                // times: local 605035090000000000 becomes UTC 605035342000000000, which UtcToLocal
                // turns into 605035126000000000, one hour later than the input.
                if (ticks < 605035116000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                // 6 hours up to 605204388000000000, the UTC boundary 605204640000000000 minus 7
                // hours, where the repeated hour starts.
                if (ticks < 605204388000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                // Repeated hour [605204388000000000, 605204424000000000): UtcToLocal yields these
                // local times both just before and just after UTC 605204640000000000. This branch
                // picks the 6-hour reading, the earlier instant: local 605204400000000000 +
                // 216000000000 = UTC 605204616000000000, before the boundary; the 7-hour reading
                // would give 605204652000000000.
                if (ticks < 605204424000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                // 7 hours from the end of the repeated hour; the sequence of a 6-hour span, a
                // one-hour repeated-hour branch and a 7-hour span recurs for each later pair of
                // changes.
                if (ticks < 608839236000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 608972220000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 608972256000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609153732000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                // Last span of the first block at 6 hours, from 609153732000000000, which is
                // 609153948000000000 − 216000000000, the end of a skipped local hour.
                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
            }

            // Second block, up to 610236288000000000; it opens with the repeated-hour branch for
            // the change at UTC 609286968000000000.
            if (ticks < 610236288000000000L)
            {
                // Repeated hour [609286716000000000, 609286752000000000): the bounds are
                // 609286968000000000 minus 7 hours and minus 6 hours, and the 6-hour offset is
                // applied as before.
                if (ticks < 609286752000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609468228000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609601212000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609601248000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609788772000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609915708000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609915744000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 610103268000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                // Last span of the second block at 6 hours, ending at 610236288000000000.
                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
            }

            // Third block, up to 611978148000000000, again built from 6-hour spans, repeated-hour
            // branches and 7-hour spans.
            if (ticks < 611978148000000000L)
            {
                if (ticks < 611028612000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611185788000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611185824000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611343108000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611494236000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611494272000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611657604000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611814780000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611814816000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                // 7-hour span closing the third block at 611978148000000000 = 611978364000000000 −
                // 216000000000.
                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
            }

            // Fourth block, up to 613871244000000000; it contains the stretch where the offset
            // stays at 6 hours across a boundary.
            if (ticks < 613871244000000000L)
            {
                if (ticks < 612135324000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 612135360000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 612292644000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 612449820000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 612449856000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                // 7 hours up to 612553644000000000, which is UTC 612553860000000000 minus 6 hours;
                // local times from 612553608000000000 to that bound never come out of UtcToLocal
                // and are read with 7 hours.
                if (ticks < 612553644000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                // 6 hours up to 613661796000000000 = 613662012000000000 − 216000000000; the offset
                // does not change at that UTC boundary, so neither a gap nor a repeated hour
                // appears here.
                if (ticks < 613661796000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                // Same 6-hour stretch up to 613701828000000000, the UTC boundary
                // 613702080000000000 minus 7 hours.
                if (ticks < 613701828000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                // Repeated hour before the change at UTC 613702080000000000, read with 6 hours;
                // the matching local-threshold entry lists the 6-hour offset first and the 7-hour
                // one second.
                if (ticks < 613701864000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                // 7-hour span that closes the fourth block at 613871244000000000.
                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
            }

            // Fifth block, up to 614959812000000000.
            if (ticks < 614959812000000000L)
            {
                if (ticks < 614028420000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 614028456000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 614197836000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 614330820000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 614330856000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 614512332000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 614645316000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 614645352000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 614826828000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
            }

            // Sixth block, up to 615909384000000000; it opens with the repeated-hour branch left
            // over from the fifth block's last change.
            if (ticks < 615909384000000000L)
            {
                if (ticks < 614959848000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615147372000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615274308000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615274344000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615461868000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615594852000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615594888000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615776364000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
            }

            // Seventh block, up to 617040396000000000.
            if (ticks < 617040396000000000L)
            {
                if (ticks < 616090860000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616223844000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616223880000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616405356000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616538340000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616538376000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616719852000000000L)
                {
                    return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616852836000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616852872000000000L)
                {
                    return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
                }

                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
            }

            // After the nested blocks the remaining local boundaries are tested in sequence.
            if (ticks < 617173380000000000L)
            {
                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
            }

            // Repeated hour before the change at UTC 617173632000000000, read with 6 hours.
            if (ticks < 617173416000000000L)
            {
                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
            }

            if (ticks < 617354892000000000L)
            {
                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
            }

            if (ticks < 617487876000000000L)
            {
                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
            }

            if (ticks < 617487912000000000L)
            {
                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
            }

            // Long 7-hour span ending at 617983884000000000 = 617984100000000000 − 216000000000.
            if (ticks < 617983884000000000L)
            {
                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
            }

            if (ticks < 618141060000000000L)
            {
                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
            }

            if (ticks < 618141096000000000L)
            {
                return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
            }

            if (ticks < 618298380000000000L)
            {
                return new DateTime(ticks + 252000000000L, DateTimeKind.Utc);
            }

            // All local times from 618298380000000000 upward add 6 hours; that bound is
            // 618298596000000000 − 216000000000. Ticks within 216000000000 of
            // DateTime.MaxValue.Ticks push the sum past the maximum, and the DateTime constructor
            // then throws ArgumentOutOfRangeException.
            return new DateTime(ticks + 216000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Calculates and returns the date and time of the next DST change.
        /// </summary>
        /// <param name="current">the UTC or local time to use to calculate the DST change</param>
        /// <returns>next DST change as UTC time</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Only a Utc Kind is read as UTC; Local and Unspecified values both go through
            // LocalToUtc, so a value returned by UtcToLocal, which is Unspecified, is read here as
            // local time.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast is needed because LocalToUtc is an explicit interface implementation
                // and cannot be called on this directly. Skipped and repeated local times are
                // resolved by LocalToUtc's rules before the search.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // The search returns the first boundary strictly greater than ticks. It uses
            // UtcToLocal's boundaries without the two where the offset stays the same
            // (604946268000000000 and 613662012000000000). Example: ticks exactly
            // 605035332000000000 fail that test and the next one returns 605204640000000000.
            long ticks = current.Ticks;

            // First block, returning boundaries up to 609788988000000000; each block's final
            // return is its own upper bound, so block edges sit one boundary later than in
            // UtcToLocal.
            if (ticks < 609788988000000000L)
            {
                // Before the first boundary the next change is that boundary, however early the
                // input, including DateTime.MinValue.
                if (ticks < 601053947160000000L)
                {
                    return new DateTime(601053947160000000L, DateTimeKind.Utc);
                }

                // 604946268000000000 is passed over: any input in [601053947160000000,
                // 605035332000000000) gets 605035332000000000, because the offset is 7 hours on
                // both sides of the skipped boundary.
                if (ticks < 605035332000000000L)
                {
                    return new DateTime(605035332000000000L, DateTimeKind.Utc);
                }

                if (ticks < 605204640000000000L)
                {
                    return new DateTime(605204640000000000L, DateTimeKind.Utc);
                }

                if (ticks < 608839452000000000L)
                {
                    return new DateTime(608839452000000000L, DateTimeKind.Utc);
                }

                if (ticks < 608972472000000000L)
                {
                    // Example: local Unspecified 608900000000000000 becomes UTC 608900216000000000
                    // through LocalToUtc, fails the earlier tests and returns 608972472000000000.
                    return new DateTime(608972472000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609153948000000000L)
                {
                    return new DateTime(609153948000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609286968000000000L)
                {
                    return new DateTime(609286968000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609468444000000000L)
                {
                    return new DateTime(609468444000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609601464000000000L)
                {
                    return new DateTime(609601464000000000L, DateTimeKind.Utc);
                }

                 // Reached for ticks in [609601464000000000, 609788988000000000).
                 return new DateTime(609788988000000000L, DateTimeKind.Utc);
            }

            // Second block, returning boundaries up to 611978364000000000.
            if (ticks < 611978364000000000L)
            {
                if (ticks < 609915960000000000L)
                {
                    return new DateTime(609915960000000000L, DateTimeKind.Utc);
                }

                if (ticks < 610103484000000000L)
                {
                    return new DateTime(610103484000000000L, DateTimeKind.Utc);
                }

                if (ticks < 610236504000000000L)
                {
                    return new DateTime(610236504000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611028828000000000L)
                {
                    return new DateTime(611028828000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611186040000000000L)
                {
                    return new DateTime(611186040000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611343324000000000L)
                {
                    return new DateTime(611343324000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611494488000000000L)
                {
                    return new DateTime(611494488000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611657820000000000L)
                {
                    return new DateTime(611657820000000000L, DateTimeKind.Utc);
                }

                if (ticks < 611815032000000000L)
                {
                    return new DateTime(611815032000000000L, DateTimeKind.Utc);
                }

                 // Reached for ticks in [611815032000000000, 611978364000000000).
                 return new DateTime(611978364000000000L, DateTimeKind.Utc);
            }

            // Third block, returning boundaries up to 614512548000000000.
            if (ticks < 614512548000000000L)
            {
                if (ticks < 612135576000000000L)
                {
                    return new DateTime(612135576000000000L, DateTimeKind.Utc);
                }

                if (ticks < 612292860000000000L)
                {
                    return new DateTime(612292860000000000L, DateTimeKind.Utc);
                }

                if (ticks < 612450072000000000L)
                {
                    return new DateTime(612450072000000000L, DateTimeKind.Utc);
                }

                if (ticks < 612553860000000000L)
                {
                    return new DateTime(612553860000000000L, DateTimeKind.Utc);
                }

                // 613662012000000000 is passed over, so input from 612553860000000000 up to
                // 613702080000000000 gets 613702080000000000, where the offset goes from 6 to 7
                // hours.
                if (ticks < 613702080000000000L)
                {
                    return new DateTime(613702080000000000L, DateTimeKind.Utc);
                }

                if (ticks < 613871460000000000L)
                {
                    return new DateTime(613871460000000000L, DateTimeKind.Utc);
                }

                if (ticks < 614028672000000000L)
                {
                    return new DateTime(614028672000000000L, DateTimeKind.Utc);
                }

                if (ticks < 614198052000000000L)
                {
                    return new DateTime(614198052000000000L, DateTimeKind.Utc);
                }

                if (ticks < 614331072000000000L)
                {
                    return new DateTime(614331072000000000L, DateTimeKind.Utc);
                }

                 return new DateTime(614512548000000000L, DateTimeKind.Utc);
            }

            // Fourth block, returning boundaries up to 616091076000000000.
            if (ticks < 616091076000000000L)
            {
                if (ticks < 614645568000000000L)
                {
                    return new DateTime(614645568000000000L, DateTimeKind.Utc);
                }

                if (ticks < 614827044000000000L)
                {
                    return new DateTime(614827044000000000L, DateTimeKind.Utc);
                }

                if (ticks < 614960064000000000L)
                {
                    return new DateTime(614960064000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615147588000000000L)
                {
                    return new DateTime(615147588000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615274560000000000L)
                {
                    return new DateTime(615274560000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615462084000000000L)
                {
                    return new DateTime(615462084000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615595104000000000L)
                {
                    return new DateTime(615595104000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615776580000000000L)
                {
                    return new DateTime(615776580000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615909600000000000L)
                {
                    return new DateTime(615909600000000000L, DateTimeKind.Utc);
                }

                 return new DateTime(616091076000000000L, DateTimeKind.Utc);
            }

            // Fifth block, returning boundaries up to 617984100000000000.
            if (ticks < 617984100000000000L)
            {
                if (ticks < 616224096000000000L)
                {
                    return new DateTime(616224096000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616405572000000000L)
                {
                    return new DateTime(616405572000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616538592000000000L)
                {
                    return new DateTime(616538592000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616720068000000000L)
                {
                    return new DateTime(616720068000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616853088000000000L)
                {
                    return new DateTime(616853088000000000L, DateTimeKind.Utc);
                }

                if (ticks < 617040612000000000L)
                {
                    return new DateTime(617040612000000000L, DateTimeKind.Utc);
                }

                if (ticks < 617173632000000000L)
                {
                    return new DateTime(617173632000000000L, DateTimeKind.Utc);
                }

                if (ticks < 617355108000000000L)
                {
                    return new DateTime(617355108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 617488128000000000L)
                {
                    return new DateTime(617488128000000000L, DateTimeKind.Utc);
                }

                 // Reached for ticks in [617488128000000000, 617984100000000000), the long 7-hour
                 // span.
                 return new DateTime(617984100000000000L, DateTimeKind.Utc);
            }

            // Last two boundaries of UtcToLocal, tested without a block.
            if (ticks < 618141312000000000L)
            {
                return new DateTime(618141312000000000L, DateTimeKind.Utc);
            }

            if (ticks < 618298596000000000L)
            {
                return new DateTime(618298596000000000L, DateTimeKind.Utc);
            }

            // Every input from 618298596000000000 on returns 642815352000000000, the end value of
            // the final UTC threshold entry: (6216847200 + 58064688000) × 10000000.
            return  new DateTime(642815352000000000L, DateTimeKind.Utc);
        }

        #endregion

        #region Thresholds

        /// <summary>
        /// Returns the zone and DST thresholds for UTC to Local conversions.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The unlocked null check lets every call after the first return without taking the
            // lock.
            if (_utcThresholds == null)
            {
                // Threads that find the field still null wait here for each other.
                lock (_lockUtcObj)
                {
                    // Checked again inside the lock so a thread that waited while another built
                    // the list returns that list instead of building a second one.
                    if (_utcThresholds == null)
                    {
                        // The static builder returns a new collection on each call, so this
                        // caching is per Converter6 instance.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            return _utcThresholds;
        }

        /// <summary>
        /// Builds, in ascending order, one TimeZoneThreshold for each span of UtcToLocal, each
        /// holding a single TimeZoneOffset whose seconds equal that span's tick offset divided by
        /// 10000000 and negated (−25116, −25200 or −21600), plus an abbreviation. Each threshold
        /// value, plus 58064688000 and times 10000000, equals the UtcToLocal boundary that ends the
        /// span with that offset: 2040706716 + 58064688000 = 60105394716 seconds, or
        /// 601053947160000000 ticks. The result is wrapped read-only, so callers cannot change it
        /// through the returned object.
        /// </summary>
        static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> lst = new List<ITimeZoneThreshold>();
            // A new offsets list is created for each entry below, so no two thresholds share a
            // list; the variable is reassigned, not cleared.
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();

            // LMT
            offsets.Add(new TimeZoneOffset(-25116, "LMT"));
            // Ends at 2040706716, which lines up with tick 601053947160000000, below which
            // UtcToLocal uses the 25116-second offset.
            ITimeZoneThreshold zone = new TimeZoneThreshold(2040706716, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // 2429938800 lines up with 604946268000000000, the first of the two adjacent 7-hour
            // branches.
            zone = new TimeZoneThreshold(2429938800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // Second −25200 entry in a row, ending at 2438845200 (605035332000000000 ticks); with
            // the entry before it, it mirrors the pair of 7-hour branches in UtcToLocal.
            zone = new TimeZoneThreshold(2438845200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            // −21600 entry ending at 2455776000, i.e. 605204640000000000 ticks; from here the
            // entries alternate between −25200 and −21600.
            zone = new TimeZoneThreshold(2455776000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2819257200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(2832559200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2850706800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(2864008800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2882156400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(2895458400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2914210800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(2926908000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2945660400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(2958962400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // Ends at 3038194800, i.e. 611028828000000000 ticks, closing the long 7-hour span of
            // UtcToLocal.
            zone = new TimeZoneThreshold(3038194800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3053916000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3069644400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3084760800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3101094000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3116815200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3133148400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3148869600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3164598000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3180319200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // Ends at 3190698000, i.e. 612553860000000000 ticks, where UtcToLocal switches to 6
            // hours.
            zone = new TimeZoneThreshold(3190698000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            // This and the next entry both carry −21600 under different abbreviations; their split
            // at 3301513200 (613662012000000000 ticks) is one of the boundaries GetNextDSTChange
            // passes over.
            offsets.Add(new TimeZoneOffset(-21600, "MWT6"));
            zone = new TimeZoneThreshold(3301513200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MPT6"));
            // Ends at 3305520000, i.e. 613702080000000000 ticks, where the offset returns to
            // −25200.
            zone = new TimeZoneThreshold(3305520000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3322458000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3338179200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3355117200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3368419200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3386566800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3399868800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3418016400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3431318400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3450070800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3462768000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3481520400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3494822400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3512970000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3526272000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3544419600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3557721600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3575869200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3589171200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3607318800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3620620800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3639373200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3652675200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3670822800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3684124800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // One long −25200 entry from 3684124800 to 3733722000, matching UtcToLocal's span
            // [617488128000000000, 617984100000000000).
            zone = new TimeZoneThreshold(3733722000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3749443200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // Last −25200 entry, ending at 3765171600, i.e. 618298596000000000 ticks, the final
            // boundary of UtcToLocal.
            zone = new TimeZoneThreshold(3765171600, offsets);
            lst.Add(zone);
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // Final entry, −21600 with abbreviation CST, ending at 6216847200, i.e.
            // 642815352000000000 ticks, the value GetNextDSTChange returns for all input from
            // 618298596000000000 on.
            zone = new TimeZoneThreshold(6216847200, offsets);
            lst.Add(zone);
            
            return new ReadOnlyCollection<ITimeZoneThreshold>(lst);
        }

        /// <summary>
        /// Returns the zone and DST thresholds for Local to UTC conversions.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Same double-checked pattern as GetUtcThresholds, using its own field and lock
            // object.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                    {
                        // Built once per instance; later calls return this same read-only list.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }

       /// <summary>
       /// Builds the list for local input, aligned with LocalToUtc's boundaries by the same
       /// 58064688000-second shift: 2040681516 + 58064688000 = 60105369516 seconds, or
       /// 601053695160000000 ticks. Where LocalToUtc has a repeated-hour branch, this list has an
       /// entry holding two offsets, −21600 then −25200, for the local times that occur twice.
       /// Skipped local times get no entry of their own and fall into the single-offset entry
       /// before the change.
       /// </summary>
       static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> lst = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();

            // LMT
            offsets.Add(new TimeZoneOffset(-25116, "LMT"));
            // Ends 25200 seconds before the UTC-side value 2040706716, because local boundaries
            // are moved back by the offset in force after the change.
            ITimeZoneThreshold zone = new TimeZoneThreshold(2040681516, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // 2429913600 is 2429938800 − 25200; the offset is −25200 on both sides, so no overlap
            // entry follows.
            zone = new TimeZoneThreshold(2429913600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2438823600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            // −21600-only entry ending at 2455750800, one hour before the overlap entry below.
            zone = new TimeZoneThreshold(2455750800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            // Two offsets for the repeated hour from 2455750800 to 2455754400 (605204388000000000
            // to 605204424000000000 ticks); the −21600 offset comes first and is the one
            // LocalToUtc applies for that hour.
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2455754400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // 2819235600 is the UTC-side 2819257200 minus 21600: where the clock goes forward, the
            // local boundary uses the later offset, so the skipped hour falls inside this −25200
            // entry.
            zone = new TimeZoneThreshold(2819235600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            // 2832534000 is 2832559200 − 25200, the start of the repeated hour.
            zone = new TimeZoneThreshold(2832534000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // Overlap entry ending at 2832537600 = 2832559200 − 21600, again listing −21600 first.
            zone = new TimeZoneThreshold(2832537600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2850685200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(2863983600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2863987200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2882134800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(2895433200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2895436800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2914189200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(2926882800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2926886400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2945638800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(2958937200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(2958940800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3038173200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3053890800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3053894400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3069622800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3084735600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3084739200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3101072400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3116790000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3116793600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3133126800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3148844400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3148848000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3164576400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3180294000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3180297600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // 3190676400 = 3190698000 − 21600; local times in the hour before it never come out of
            // UtcToLocal but still fall in this −25200 entry.
            zone = new TimeZoneThreshold(3190676400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MWT6"));
            // 3301491600 = 3301513200 − 21600; the offset is −21600 on both sides, so no overlap
            // entry separates this from the next entry.
            zone = new TimeZoneThreshold(3301491600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MPT6"));
            zone = new TimeZoneThreshold(3305494800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MPT6"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // Repeated hour after the second −21600 entry, listing that entry's offset first and
            // −25200 second.
            zone = new TimeZoneThreshold(3305498400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3322436400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3338154000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3338157600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3355095600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3368394000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3368397600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3386545200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3399843600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3399847200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3417994800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3431293200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3431296800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3450049200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3462742800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3462746400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3481498800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3494797200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3494800800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3512948400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3526246800, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3526250400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3544398000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3557696400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3557700000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3575847600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3589146000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3589149600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3607297200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3620595600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3620599200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3639351600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3652650000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3652653600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3670801200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3684099600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3684103200, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // One long −25200 entry ending at 3733700400, matching LocalToUtc's boundary
            // 617983884000000000.
            zone = new TimeZoneThreshold(3733700400, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            zone = new TimeZoneThreshold(3749418000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "MDT"));
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            zone = new TimeZoneThreshold(3749421600, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-25200, "MST"));
            // Ends at 3765150000 = 3765171600 − 21600; the clock goes forward there, so no overlap
            // entry follows.
            zone = new TimeZoneThreshold(3765150000, offsets);
            lst.Add(zone);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            // Final −21600 entry ending at 6216825600 = 6216847200 − 21600.
            zone = new TimeZoneThreshold(6216825600, offsets);
            lst.Add(zone);

            return new ReadOnlyCollection<ITimeZoneThreshold>(lst);
        }

        /// <summary>
        /// Returns the zone and DST thresholds.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            // Created on first read with the same double-checked locking as the two threshold
            // lists, using _lockInfoObj.
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            // The TimeZoneThresholdInfo is constructed with this instance, and the
                            // same object is returned on every later read.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }

        #endregion

    }

    #endregion

}
