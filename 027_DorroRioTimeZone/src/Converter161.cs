/*
 * Converts instants between UTC and one fixed zone's wall-clock time, and reports when that zone's
 * offset next changes, using hard-coded tick bounds instead of any system time-zone data.
 * UtcToLocal and LocalToUtc each walk an ascending ladder of tick bounds and add or subtract the
 * offset of the first range the input falls below. GetNextDSTChange walks only the UTC bounds
 * where the offset value changes and returns the next one. Two read-only threshold tables describe
 * the same history in whole seconds: the UTC table has one offset per entry, and the local table
 * also lists both offsets for wall-clock spans that occur twice. Each table and the info object
 * are built on first request, at most once per instance, each under its own lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Time converter implementation for the following time zone(s):
    /// Europe/Moscow
    /// This is an internal class.
    /// </summary>
    internal sealed class Converter161 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Guards the one-time build of _utcThresholds. It is kept apart from the other two locks,
        /// so building one table never waits on the build of another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Guards the one-time build of _localThresholds. It is only taken while that field is
        /// still null.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards the one-time construction of _infoObj. It is used only by the ThresholdInfo
        /// getter.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Null until the first GetUtcThresholds call. After that it holds the same read-only list
        /// for the life of the instance, because nothing else assigns it.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Null until the first GetLocalThresholds call. After that it is fixed, like
        /// _utcThresholds.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Null until ThresholdInfo is first read. It then holds the one info object built over
        /// this converter.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        ///<summary>
        ///Gets the Time Zone ID (Internet Assigned Number Authority)
        ///</summary>
        public string TimeZoneId => "161";

        ///<summary>
        ///Gets the Time Zone Name (Internet Assigned Number Authority)
        ///</summary>
        public string TimeZoneName => "Europe/Moscow";

        /// <summary>
        /// Adds the offset of the range holding utc.Ticks. The input's Kind is never read, so Local
        /// or Unspecified values are treated as UTC tick counts, and the result is always
        /// Unspecified. Offsets are in 100 ns ticks, 10,000,000 per second: 90170000000 is 9,017 s,
        /// 90790000000 is 9,079 s, 108000000000 is 3 h and 144000000000 is 4 h. These are the same
        /// seconds passed to TimeZoneOffset in the threshold tables.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Every range is half-open on the right, so an input equal to a bound already gets the
            // later range's offset. For example, utcTicks of exactly 604473317830000000 fails the
            // "less than" test on that bound and takes the next range's +90790000000.
            long utcTicks = utc.Ticks;

            // The outer tests split the bounds into blocks of about ten, tried in ascending order.
            // The first outer bound above the input picks a block, and only that block's inner
            // tests run, so most inputs skip most comparisons. A new bound must be placed in
            // sorted position inside the block whose outer bound exceeds it, or inputs near it get
            // a neighbouring range's offset.
            if (utcTicks < 605457360000000000L)
            {
                // The range below this bound adds 9,017 s, and so does the next one. The result is
                // unchanged across this bound, and for that reason GetNextDSTChange does not list
                // it.
                if (utcTicks < 592954469830000000L)
                    return new DateTime(utcTicks + 90170000000L, DateTimeKind.Unspecified);

                // At this bound the offset steps from 9,017 s to 9,079 s, a 62-second forward
                // step. GetNextDSTChange lists this bound as its first change.
                if (utcTicks < 604473317830000000L)
                    return new DateTime(utcTicks + 90170000000L, DateTimeKind.Unspecified);

                // The same 9,079 s applies on both sides of this bound, so it is another bound
                // that GetNextDSTChange leaves out.
                if (utcTicks < 604630565210000000L)
                    return new DateTime(utcTicks + 90790000000L, DateTimeKind.Unspecified);

                if (utcTicks < 604787777210000000L)
                    return new DateTime(utcTicks + 90790000000L, DateTimeKind.Unspecified);

                // 126790000000 is 12,679 s, exactly one hour more than the 9,079 s in force before
                // and after this range.
                if (utcTicks < 604942433210000000L)
                    return new DateTime(utcTicks + 126790000000L, DateTimeKind.Unspecified);

                if (utcTicks < 605076317210000000L)
                    return new DateTime(utcTicks + 90790000000L, DateTimeKind.Unspecified);

                // 162790000000 is 16,279 s, two hours more than the 9,079 s range just before it.
                // The clock jump at its start is therefore two hours.
                if (utcTicks < 605168801210000000L)
                    return new DateTime(utcTicks + 162790000000L, DateTimeKind.Unspecified);

                if (utcTicks < 605391677210000000L)
                    return new DateTime(utcTicks + 126790000000L, DateTimeKind.Unspecified);

                if (utcTicks < 605417669210000000L)
                    return new DateTime(utcTicks + 162790000000L, DateTimeKind.Unspecified);

                // The first block's last range runs from 605417669210000000 up to the outer bound
                // 605457360000000000 and adds 4 h. This is a drop of 1,879 s from the 16,279 s
                // before it. From here on, every offset is a whole number of hours.
                return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);
            }


            // Worked example: utcTicks 625000000000000000 fails the test against
            // 605457360000000000 and passes against 625378608000000000. Inside this block it
            // passes every bound up to 624905172000000000 and stops below 625063248000000000,
            // giving +144000000000, so the result is 625001440000000000.
            if (utcTicks < 625378608000000000L)
            {
                if (utcTicks < 605931696000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 605961036000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                // 180000000000 is 5 h, the largest offset in the method. It applies only between
                // 605961036000000000 and 606102732000000000.
                if (utcTicks < 606102732000000000L)
                    return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 606128688000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 606444084000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                // 72000000000 is 2 h. The only other 2 h range in the ladder is
                // [628216992000000000, 628313760000000000).
                if (utcTicks < 608880600000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);

                // From this range on, the offset alternates between 3 h and 4 h, one hour per
                // bound. The first bound that keeps the same offset on both sides is
                // 628059708000000000.
                if (utcTicks < 624905172000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 625063248000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 625220532000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                // As in every block, this final return is not a catch-all. It only covers inputs
                // from the block's last inner bound, 625220532000000000, up to the outer bound
                // 625378608000000000.
                return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);
            }


            // This block covers [625378608000000000, 626952924000000000) and keeps the 3 h and 4 h
            // alternation throughout.
            if (utcTicks < 626952924000000000L)
            {
                if (utcTicks < 625535892000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 625693968000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 625852116000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 626009436000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 626166684000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 626323932000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 626481180000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 626638428000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 626795676000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);
            }


            // This block covers [626952924000000000, 628374096000000000). It holds the only break
            // in the alternation: a bound with no offset change, followed by the second 2 h span.
            if (utcTicks < 628374096000000000L)
            {
                if (utcTicks < 627110172000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 627267420000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 627424668000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 627581916000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 627739164000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 627902460000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 628059708000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                // 3 h applies on both sides of 628059708000000000, so crossing that bound changes
                // no result. GetNextDSTChange has no entry for it.
                if (utcTicks < 628216992000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                // The 2 h span ends at 628313760000000000, and 3 h then holds until
                // 628374096000000000, where 4 h begins. These are two forward steps in a row.
                if (utcTicks < 628313760000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);

                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            }


            // The final 3 h return here covers [629819676000000000, 629952732000000000). The next
            // block resumes with 4 h from its first range, so the offset changes exactly at this
            // outer bound.
            if (utcTicks < 629952732000000000L)
            {
                if (utcTicks < 628531308000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 628688700000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 628845948000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 629003196000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 629160444000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 629317692000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 629474940000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 629638236000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 629819676000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            }


            // The gaps between consecutive bounds are not all equal, so these bounds cannot be
            // generated from a rule inside the method. Each one must be listed.
            if (utcTicks < 631531260000000000L)
            {
                if (utcTicks < 630134172000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 630267228000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 630448668000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 630581724000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 630769212000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 630896220000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 631083708000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 631210716000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 631398204000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            }


            // This is the last grouped block. Its final 3 h range ends at 633103740000000000, and
            // the ungrouped tail below picks up from there.
            if (utcTicks < 633103740000000000L)
            {
                if (utcTicks < 631712700000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 631845756000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 632027196000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 632160252000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 632347740000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 632474748000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 632662236000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 632789244000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

                if (utcTicks < 632976732000000000L)
                    return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            }


            // After the grouped blocks, the remaining bounds are tested one after another. The
            // first bound above the input decides the offset.
            if (utcTicks < 633291228000000000L)
                return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

            if (utcTicks < 633424284000000000L)
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

            if (utcTicks < 633605724000000000L)
                return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

            if (utcTicks < 633738780000000000L)
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

            if (utcTicks < 633920220000000000L)
                return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

            if (utcTicks < 634053276000000000L)
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

            if (utcTicks < 634240764000000000L)
                return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

            if (utcTicks < 634367772000000000L)
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);

            // This 4 h range covers [634367772000000000, 635498712000000000). Its end is the last
            // offset change in the ladder.
            if (utcTicks < 635498712000000000L)
                return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);

            // Every UTC instant at or after 635498712000000000 gets 3 h, with no upper bound. For
            // an input less than 3 h below DateTime.MaxValue, the sum exceeds the largest valid
            // tick count and the DateTime constructor throws ArgumentOutOfRangeException.
            return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Finds the local range holding local.Ticks, subtracts that range's offset, and returns a
        /// Kind of Utc; local.Kind is never read. Its bounds are UTC bounds shifted into wall-clock
        /// time, so they differ from UtcToLocal's bounds. Some appear in pairs one hour
        /// (36000000000 ticks) apart, which mark wall-clock spans that occur twice. Wall-clock
        /// times that a forward step skips are not rejected; they are converted with the offset
        /// from before the step.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long localTicks = local.Ticks;

            // The outer tests group bounds into blocks as in UtcToLocal. Each outer bound again
            // equals the upper end of its block's final range, so ranges chain with no gap.
            if (localTicks < 605391840000000000L)
            {
                // Only this first range clamps. Subtracting 9,017 s from a tick count below
                // 90170000000 would give a negative value and make the DateTime constructor throw,
                // so Math.Max returns DateTime.MinValue ticks instead. Example: localTicks
                // 50000000000 gives -40170000000, which is clamped to 0. Later ranges start far
                // above their offsets and need no clamp.
                if (localTicks < 592954560000000000L)
                    return new DateTime(Math.Max(localTicks - 90170000000L, 0L), DateTimeKind.Utc);

                // This bound is UTC bound 604473317830000000 plus the new 9,079 s, which gives
                // 604473408620000000. Wall-clock times inside the 62 s skipped by that step still
                // fall in this range and are converted with the old 9,017 s.
                if (localTicks < 604473408620000000L)
                    return new DateTime(localTicks - 90170000000L, DateTimeKind.Utc);

                // Here 9,079 s applies on both sides. The bound is 604630565210000000 +
                // 90790000000 = 604630656000000000, mirroring the no-change bound in UtcToLocal.
                if (localTicks < 604630656000000000L)
                    return new DateTime(localTicks - 90790000000L, DateTimeKind.Utc);

                // This bound is UTC 604787777210000000 plus the new 12,679 s, which gives
                // 604787904000000000. The wall-clock hour skipped by the jump from 9,079 s to
                // 12,679 s is converted with the old 9,079 s.
                if (localTicks < 604787904000000000L)
                    return new DateTime(localTicks - 90790000000L, DateTimeKind.Utc);

                // This is the first of a pair one hour apart, and both members subtract 12,679 s.
                // This bound is UTC 604942433210000000 + 9,079 s, where the wall-clock times that
                // will repeat begin.
                if (localTicks < 604942524000000000L)
                    return new DateTime(localTicks - 126790000000L, DateTimeKind.Utc);

                // This bound is UTC 604942433210000000 + 12,679 s. The hour between the pair
                // occurs twice on the wall clock, and it is resolved to the first occurrence,
                // under the larger offset in force before the fall.
                if (localTicks < 604942560000000000L)
                    return new DateTime(localTicks - 126790000000L, DateTimeKind.Utc);

                // The step from 9,079 s to 16,279 s skips two wall-clock hours. This bound is
                // 605076317210000000 + 162790000000 = 605076480000000000, so both skipped hours
                // are converted with 9,079 s.
                if (localTicks < 605076480000000000L)
                    return new DateTime(localTicks - 90790000000L, DateTimeKind.Utc);

                // This pair marks the hour repeated when 16,279 s falls to 12,679 s at UTC
                // 605168801210000000. This bound is that instant plus 12,679 s.
                if (localTicks < 605168928000000000L)
                    return new DateTime(localTicks - 162790000000L, DateTimeKind.Utc);

                // This bound is UTC 605168801210000000 + 16,279 s. As with every overlap pair, the
                // repeated hour is resolved to the earlier, larger offset.
                if (localTicks < 605168964000000000L)
                    return new DateTime(localTicks - 162790000000L, DateTimeKind.Utc);

                // 12,679 s holds up to 605391840000000000, which is UTC 605391677210000000 plus
                // the new 16,279 s. The skipped hour is converted with the old offset.
                return new DateTime(localTicks - 126790000000L, DateTimeKind.Utc);
            }


            if (localTicks < 606128832000000000L)
            {
                // This overlap is only 1,879 s long, because 16,279 s falls to 4 h (14,400 s).
                // This bound is 605417669210000000 + 144000000000 = 605417813210000000.
                if (localTicks < 605417813210000000L)
                    return new DateTime(localTicks - 162790000000L, DateTimeKind.Utc);

                // This bound is 605417669210000000 + 162790000000 = 605417832000000000. Wall-clock
                // times in the 1,879 s between the pair keep 16,279 s.
                if (localTicks < 605417832000000000L)
                    return new DateTime(localTicks - 162790000000L, DateTimeKind.Utc);

                // The fall from 4 h to 3 h at UTC 605457360000000000 repeats an hour. This bound
                // is that instant plus 3 h.
                if (localTicks < 605457468000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                // This bound is the same instant plus 4 h. Inputs in the repeated hour subtract 4
                // h, which gives the first occurrence.
                if (localTicks < 605457504000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                // 3 h holds up to 605931840000000000, which is UTC 605931696000000000 plus the new
                // 4 h. The skipped hour is converted with 3 h.
                if (localTicks < 605931840000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                // This bound is UTC 605961036000000000 plus the new 5 h. The hour skipped on the
                // step to 5 h is converted with 4 h.
                if (localTicks < 605961216000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                // The pair marks the hour repeated when 5 h falls to 4 h at UTC
                // 606102732000000000. This bound is that instant plus 4 h.
                if (localTicks < 606102876000000000L)
                    return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);

                // This bound is UTC 606102732000000000 plus 5 h, and the repeated hour keeps 5 h.
                if (localTicks < 606102912000000000L)
                    return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);

                // This range has no separate overlap bound. The span [606128796000000000,
                // 606128832000000000), which repeats after the fall to 3 h at UTC
                // 606128688000000000, is merged into this 4 h range, and that range already gives
                // the first occurrence.
                return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
            }


            if (localTicks < 625536036000000000L)
            {
                // The fall from 3 h to 2 h at UTC 606444084000000000 repeats an hour. This bound
                // is that instant plus 2 h.
                if (localTicks < 606444156000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                // This bound is UTC 606444084000000000 plus 3 h. The repeated hour keeps 3 h.
                if (localTicks < 606444192000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                // 2 h holds up to 608880708000000000, which is UTC 608880600000000000 plus the new
                // 3 h. The hour skipped by the step forward is converted with 2 h.
                if (localTicks < 608880708000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);

                // This bound is UTC 624905172000000000 plus 4 h. The skipped hour is converted
                // with 3 h.
                if (localTicks < 624905316000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                // This is the first member of an overlap pair for the fall at UTC
                // 625063248000000000. It equals that instant plus 3 h.
                if (localTicks < 625063356000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                // Worked example: local 625063370000000000 lies between the pair. Subtracting 4 h
                // gives UTC 625063226000000000, which is below 625063248000000000, so UtcToLocal
                // adds 4 h and returns the same wall-clock time. The second occurrence, UTC
                // 625063262000000000 at +3 h, shows the same wall-clock time but is never produced
                // here.
                if (localTicks < 625063392000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                // This bound is UTC 625220532000000000 plus 4 h. The hour skipped on the step
                // forward is converted with 3 h.
                if (localTicks < 625220676000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 625378716000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 625378752000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                // The final 3 h range runs from 625378752000000000 to the outer bound
                // 625536036000000000. That outer bound is UTC 625535892000000000 plus 4 h.
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            }


            if (localTicks < 626638536000000000L)
            {
                // This pair marks the fall at UTC 625693968000000000. 625694076000000000 is that
                // instant plus 3 h, and 625694112000000000 is that instant plus 4 h. Both members
                // subtract 4 h.
                if (localTicks < 625694076000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 625694112000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                // This bound is UTC 625852116000000000 plus 4 h. As with every forward step here,
                // the skipped hour is converted with 3 h.
                if (localTicks < 625852260000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                // This pair marks the fall at UTC 626009436000000000. The bounds are that instant
                // plus 3 h and plus 4 h, and both subtract 4 h.
                if (localTicks < 626009544000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 626009580000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 626166828000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 626324040000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 626324076000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 626481324000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
            }


            // This block has the same pattern: single bounds for forward steps, and one-hour pairs
            // for falls back.
            if (localTicks < 627582060000000000L)
            {
                if (localTicks < 626638572000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 626795820000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 626953032000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 626953068000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                // This bound is UTC 627110172000000000 plus 4 h. The skipped hour is converted
                // with 3 h.
                if (localTicks < 627110316000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 627267528000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 627267564000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 627424812000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
            }


            // This block contains the local side of the no-change bound and of the second 2 h
            // span. It ends at 628531452000000000, which is UTC 628531308000000000 plus 4 h.
            if (localTicks < 628531452000000000L)
            {
                if (localTicks < 627739308000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 627902568000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 627902604000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                // This bound is UTC 628059708000000000 plus 3 h. 3 h applies on both sides, so
                // crossing it changes nothing, just as in UtcToLocal.
                if (localTicks < 628059816000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                // The pair marks the fall from 3 h to 2 h at UTC 628216992000000000. This bound is
                // that instant plus 2 h.
                if (localTicks < 628217064000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                // This bound is UTC 628216992000000000 plus 3 h. The repeated hour keeps 3 h.
                if (localTicks < 628217100000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                // 2 h holds up to 628313868000000000, which is UTC 628313760000000000 plus the new
                // 3 h. The skipped hour is converted with 2 h.
                if (localTicks < 628313868000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);

                // 3 h holds up to 628374240000000000, which is UTC 628374096000000000 plus the new
                // 4 h. That is a second forward step straight after the first.
                if (localTicks < 628374240000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
            }


            // This block alternates 3 h and 4 h. Every fall gives a one-hour pair, and every
            // forward step gives a single bound.
            if (localTicks < 629638380000000000L)
            {
                if (localTicks < 628688844000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 628846056000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 628846092000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 629003340000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 629160552000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 629160588000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 629317836000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 629475048000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 629475084000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            }


            if (localTicks < 630769320000000000L)
            {
                // This pair marks the fall at UTC 629819676000000000. 629819784000000000 is that
                // instant plus 3 h, and 629819820000000000 is that instant plus 4 h.
                if (localTicks < 629819784000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 629819820000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 629952876000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 630134280000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 630134316000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 630267372000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 630448776000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 630448812000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 630581868000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
            }


            // This block has the same pattern. Its outer bound, 631712844000000000, is UTC
            // 631712700000000000 plus 4 h.
            if (localTicks < 631712844000000000L)
            {
                if (localTicks < 630769356000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 630896364000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 631083816000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 631083852000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 631210860000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 631398312000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 631398348000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 631531404000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
            }


            // This block has the same pattern. Its last range converts with 3 h up to
            // 632789388000000000, which is UTC 632789244000000000 plus 4 h.
            if (localTicks < 632789388000000000L)
            {
                if (localTicks < 631845900000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 632027304000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 632027340000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 632160396000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 632347848000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 632347884000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 632474892000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 632662344000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 632662380000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            }


            // This is the last grouped block. After it, the remaining bounds are tested one by
            // one.
            if (localTicks < 633920328000000000L)
            {
                if (localTicks < 632976840000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 632976876000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 633103884000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 633291336000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 633291372000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 633424428000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                if (localTicks < 633605832000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 633605868000000000L)
                    return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

                if (localTicks < 633738924000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

                return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
            }


            // This is the second member of the pair for the fall at UTC 633920220000000000. That
            // instant plus 4 h is 633920364000000000.
            if (localTicks < 633920364000000000L)
                return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

            if (localTicks < 634053420000000000L)
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

            if (localTicks < 634240872000000000L)
                return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

            if (localTicks < 634240908000000000L)
                return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

            if (localTicks < 634367916000000000L)
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

            // The last pair marks the final fall, from 4 h to 3 h at UTC 635498712000000000. This
            // bound is that instant plus 3 h.
            if (localTicks < 635498820000000000L)
                return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

            // This bound is UTC 635498712000000000 plus 4 h. The repeated hour keeps 4 h.
            if (localTicks < 635498856000000000L)
                return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);

            // Every later local time subtracts 3 h, with no upper bound. The input is at least
            // 635498856000000000 here, so the difference cannot go negative.
            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);

        }

        /// <summary>
        /// Returns the smallest listed UTC bound strictly above the input, as a Utc DateTime. An
        /// input exactly on a bound gets the next bound. Only bounds where UtcToLocal's offset
        /// value changes are listed, so 592954469830000000, 604630565210000000 and
        /// 628059708000000000 never come back.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Unspecified counts as not Utc, so a value straight from UtcToLocal, whose Kind is
            // Unspecified, is converted back before the search. Local and Unspecified inputs are
            // read as wall-clock time of this zone, not the machine's.
            if (current.Kind != DateTimeKind.Utc)
            {
                // Through LocalToUtc, a wall-clock time in a repeated span resolves to its first
                // occurrence. One in a skipped span is converted with the old offset.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // From here the search uses only ticks, and the Kind of the result is always Utc.
            long currentTicks = current.Ticks;
            // The outer tests group the bounds into blocks as in the other two methods. Each
            // block's final return is its own outer bound, so the blocks chain with no gap.
            if (currentTicks < 605961036000000000L)
            {
                // Inputs before the first change, including every instant under 9,017 s and
                // DateTime.MinValue, get 604473317830000000. That is the step from 9,017 s to
                // 9,079 s.
                if (currentTicks < 604473317830000000L)
                    return new DateTime(604473317830000000L, DateTimeKind.Utc);

                // 604630565210000000 is not listed, so every input in [604473317830000000,
                // 604787777210000000) gets 604787777210000000.
                if (currentTicks < 604787777210000000L)
                    return new DateTime(604787777210000000L, DateTimeKind.Utc);

                if (currentTicks < 604942433210000000L)
                    return new DateTime(604942433210000000L, DateTimeKind.Utc);

                if (currentTicks < 605076317210000000L)
                    return new DateTime(605076317210000000L, DateTimeKind.Utc);

                if (currentTicks < 605168801210000000L)
                    return new DateTime(605168801210000000L, DateTimeKind.Utc);

                if (currentTicks < 605391677210000000L)
                    return new DateTime(605391677210000000L, DateTimeKind.Utc);

                if (currentTicks < 605417669210000000L)
                    return new DateTime(605417669210000000L, DateTimeKind.Utc);

                // 605457360000000000 is the fall from 4 h to 3 h. It is listed here even though it
                // is also the first outer bound in UtcToLocal.
                if (currentTicks < 605457360000000000L)
                    return new DateTime(605457360000000000L, DateTimeKind.Utc);

                if (currentTicks < 605931696000000000L)
                    return new DateTime(605931696000000000L, DateTimeKind.Utc);


                // This is reached for inputs in [605931696000000000, 605961036000000000) and
                // returns the block's own outer bound, the step to 5 h.
                return new DateTime(605961036000000000L, DateTimeKind.Utc);
            }

            // This block covers inputs from 605961036000000000 up to 625693968000000000.
            if (currentTicks < 625693968000000000L)
            {
                if (currentTicks < 606102732000000000L)
                    return new DateTime(606102732000000000L, DateTimeKind.Utc);

                if (currentTicks < 606128688000000000L)
                    return new DateTime(606128688000000000L, DateTimeKind.Utc);

                if (currentTicks < 606444084000000000L)
                    return new DateTime(606444084000000000L, DateTimeKind.Utc);

                if (currentTicks < 608880600000000000L)
                    return new DateTime(608880600000000000L, DateTimeKind.Utc);

                if (currentTicks < 624905172000000000L)
                    return new DateTime(624905172000000000L, DateTimeKind.Utc);

                if (currentTicks < 625063248000000000L)
                    return new DateTime(625063248000000000L, DateTimeKind.Utc);

                if (currentTicks < 625220532000000000L)
                    return new DateTime(625220532000000000L, DateTimeKind.Utc);

                if (currentTicks < 625378608000000000L)
                    return new DateTime(625378608000000000L, DateTimeKind.Utc);

                if (currentTicks < 625535892000000000L)
                    return new DateTime(625535892000000000L, DateTimeKind.Utc);


                // This returns the block's outer bound 625693968000000000 for inputs in
                // [625535892000000000, 625693968000000000).
                return new DateTime(625693968000000000L, DateTimeKind.Utc);
            }

            if (currentTicks < 627267420000000000L)
            {
                if (currentTicks < 625852116000000000L)
                    return new DateTime(625852116000000000L, DateTimeKind.Utc);

                if (currentTicks < 626009436000000000L)
                    return new DateTime(626009436000000000L, DateTimeKind.Utc);

                if (currentTicks < 626166684000000000L)
                    return new DateTime(626166684000000000L, DateTimeKind.Utc);

                if (currentTicks < 626323932000000000L)
                    return new DateTime(626323932000000000L, DateTimeKind.Utc);

                if (currentTicks < 626481180000000000L)
                    return new DateTime(626481180000000000L, DateTimeKind.Utc);

                if (currentTicks < 626638428000000000L)
                    return new DateTime(626638428000000000L, DateTimeKind.Utc);

                if (currentTicks < 626795676000000000L)
                    return new DateTime(626795676000000000L, DateTimeKind.Utc);

                if (currentTicks < 626952924000000000L)
                    return new DateTime(626952924000000000L, DateTimeKind.Utc);

                if (currentTicks < 627110172000000000L)
                    return new DateTime(627110172000000000L, DateTimeKind.Utc);


                return new DateTime(627267420000000000L, DateTimeKind.Utc);
            }

            if (currentTicks < 628845948000000000L)
            {
                if (currentTicks < 627424668000000000L)
                    return new DateTime(627424668000000000L, DateTimeKind.Utc);

                if (currentTicks < 627581916000000000L)
                    return new DateTime(627581916000000000L, DateTimeKind.Utc);

                if (currentTicks < 627739164000000000L)
                    return new DateTime(627739164000000000L, DateTimeKind.Utc);

                if (currentTicks < 627902460000000000L)
                    return new DateTime(627902460000000000L, DateTimeKind.Utc);

                // After 627902460000000000 the next value returned is 628216992000000000. The
                // no-change bound 628059708000000000 between them is skipped.
                if (currentTicks < 628216992000000000L)
                    return new DateTime(628216992000000000L, DateTimeKind.Utc);

                // Inputs inside the 2 h span get its end, 628313760000000000.
                if (currentTicks < 628313760000000000L)
                    return new DateTime(628313760000000000L, DateTimeKind.Utc);

                if (currentTicks < 628374096000000000L)
                    return new DateTime(628374096000000000L, DateTimeKind.Utc);

                if (currentTicks < 628531308000000000L)
                    return new DateTime(628531308000000000L, DateTimeKind.Utc);

                if (currentTicks < 628688700000000000L)
                    return new DateTime(628688700000000000L, DateTimeKind.Utc);


                return new DateTime(628845948000000000L, DateTimeKind.Utc);
            }

            if (currentTicks < 630448668000000000L)
            {
                if (currentTicks < 629003196000000000L)
                    return new DateTime(629003196000000000L, DateTimeKind.Utc);

                if (currentTicks < 629160444000000000L)
                    return new DateTime(629160444000000000L, DateTimeKind.Utc);

                if (currentTicks < 629317692000000000L)
                    return new DateTime(629317692000000000L, DateTimeKind.Utc);

                if (currentTicks < 629474940000000000L)
                    return new DateTime(629474940000000000L, DateTimeKind.Utc);

                if (currentTicks < 629638236000000000L)
                    return new DateTime(629638236000000000L, DateTimeKind.Utc);

                if (currentTicks < 629819676000000000L)
                    return new DateTime(629819676000000000L, DateTimeKind.Utc);

                if (currentTicks < 629952732000000000L)
                    return new DateTime(629952732000000000L, DateTimeKind.Utc);

                if (currentTicks < 630134172000000000L)
                    return new DateTime(630134172000000000L, DateTimeKind.Utc);

                if (currentTicks < 630267228000000000L)
                    return new DateTime(630267228000000000L, DateTimeKind.Utc);


                return new DateTime(630448668000000000L, DateTimeKind.Utc);
            }

            if (currentTicks < 632027196000000000L)
            {
                if (currentTicks < 630581724000000000L)
                    return new DateTime(630581724000000000L, DateTimeKind.Utc);

                if (currentTicks < 630769212000000000L)
                    return new DateTime(630769212000000000L, DateTimeKind.Utc);

                if (currentTicks < 630896220000000000L)
                    return new DateTime(630896220000000000L, DateTimeKind.Utc);

                if (currentTicks < 631083708000000000L)
                    return new DateTime(631083708000000000L, DateTimeKind.Utc);

                if (currentTicks < 631210716000000000L)
                    return new DateTime(631210716000000000L, DateTimeKind.Utc);

                if (currentTicks < 631398204000000000L)
                    return new DateTime(631398204000000000L, DateTimeKind.Utc);

                if (currentTicks < 631531260000000000L)
                    return new DateTime(631531260000000000L, DateTimeKind.Utc);

                if (currentTicks < 631712700000000000L)
                    return new DateTime(631712700000000000L, DateTimeKind.Utc);

                if (currentTicks < 631845756000000000L)
                    return new DateTime(631845756000000000L, DateTimeKind.Utc);


                return new DateTime(632027196000000000L, DateTimeKind.Utc);
            }

            if (currentTicks < 633605724000000000L)
            {
                if (currentTicks < 632160252000000000L)
                    return new DateTime(632160252000000000L, DateTimeKind.Utc);

                if (currentTicks < 632347740000000000L)
                    return new DateTime(632347740000000000L, DateTimeKind.Utc);

                if (currentTicks < 632474748000000000L)
                    return new DateTime(632474748000000000L, DateTimeKind.Utc);

                if (currentTicks < 632662236000000000L)
                    return new DateTime(632662236000000000L, DateTimeKind.Utc);

                if (currentTicks < 632789244000000000L)
                    return new DateTime(632789244000000000L, DateTimeKind.Utc);

                if (currentTicks < 632976732000000000L)
                    return new DateTime(632976732000000000L, DateTimeKind.Utc);

                if (currentTicks < 633103740000000000L)
                    return new DateTime(633103740000000000L, DateTimeKind.Utc);

                if (currentTicks < 633291228000000000L)
                    return new DateTime(633291228000000000L, DateTimeKind.Utc);

                if (currentTicks < 633424284000000000L)
                    return new DateTime(633424284000000000L, DateTimeKind.Utc);


                return new DateTime(633605724000000000L, DateTimeKind.Utc);
            }

            if (currentTicks < 633738780000000000L)
                return new DateTime(633738780000000000L, DateTimeKind.Utc);

            if (currentTicks < 633920220000000000L)
                return new DateTime(633920220000000000L, DateTimeKind.Utc);

            if (currentTicks < 634053276000000000L)
                return new DateTime(634053276000000000L, DateTimeKind.Utc);

            if (currentTicks < 634240764000000000L)
                return new DateTime(634240764000000000L, DateTimeKind.Utc);

            if (currentTicks < 634367772000000000L)
                return new DateTime(634367772000000000L, DateTimeKind.Utc);

            // This is the last bound that exists in UtcToLocal. Inputs in [634367772000000000,
            // 635498712000000000) get it.
            if (currentTicks < 635498712000000000L)
                return new DateTime(635498712000000000L, DateTimeKind.Utc);


            // 642815028000000000 lies beyond every UtcToLocal bound, and the offset there stays 3
            // h on both sides. It is returned for every input at or after 635498712000000000,
            // including inputs later than itself.
            return new DateTime(642815028000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the UTC threshold table, building it on the first call.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // This first null check lets every call after the first return without taking the
            // lock.
            if (_utcThresholds is null)
            {
                lock (_lockUtcObj)
                {
                    // This re-check inside the lock makes a thread that waited while another built
                    // the list see it as non-null, so a second list is never built.
                    if (_utcThresholds is null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // Every call on this instance returns the same list object.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds 80 entries in ascending order, each pairing a whole-second value with one offset
        /// and abbreviation. Each value plus 58,064,688,000 equals a UtcToLocal bound divided by
        /// 10,000,000. For example, 1,230,758,983 + 58,064,688,000 = 59,295,446,983, which matches
        /// 592954469830000000. The offset in each entry is the one UtcToLocal adds just below the
        /// matching bound, so an entry names the offset in force up to its value.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Entries are appended in ascending order, and the list is wrapped read-only once
            // complete.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;

            // A new offsets list is made for every entry, so no two thresholds are handed the same
            // list instance, even though the variable is reused.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9017, "LMT"));
            // This matches UtcToLocal's first bound and its +90170000000, which is 9,017 s.
            ITimeZoneThreshold t1 = new TimeZoneThreshold(1230758983L, offsets);
            thresholds.Add(t1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9017, "MMT"));
            // This entry has the same 9,017 s as the first, under another abbreviation. It matches
            // 604473317830000000, where the offset becomes 9,079 s.
            ITimeZoneThreshold t2 = new TimeZoneThreshold(2382643783L, offsets);
            thresholds.Add(t2);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9079, "MMT"));
            // This entry and the next have the same offset and abbreviation. They match
            // 604630565210000000 and 604787777210000000, and UtcToLocal adds 9,079 s before both.
            ITimeZoneThreshold t3 = new TimeZoneThreshold(2398368521L, offsets);
            thresholds.Add(t3);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9079, "MMT"));
            ITimeZoneThreshold t4 = new TimeZoneThreshold(2414089721L, offsets);
            thresholds.Add(t4);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(12679, "MST"));
            // This 12,679 s entry matches the range ending at 604942433210000000.
            ITimeZoneThreshold t5 = new TimeZoneThreshold(2429555321L, offsets);
            thresholds.Add(t5);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9079, "MMT"));
            ITimeZoneThreshold t6 = new TimeZoneThreshold(2442943721L, offsets);
            thresholds.Add(t6);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(16279, "MDST"));
            // 16,279 s is the largest offset in these early entries. It matches the range ending
            // at 605168801210000000.
            ITimeZoneThreshold t7 = new TimeZoneThreshold(2452192121L, offsets);
            thresholds.Add(t7);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(12679, "MST"));
            ITimeZoneThreshold t8 = new TimeZoneThreshold(2474479721L, offsets);
            thresholds.Add(t8);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(16279, "MDST"));
            ITimeZoneThreshold t9 = new TimeZoneThreshold(2477078921L, offsets);
            thresholds.Add(t9);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            // This entry matches 605457360000000000, the end of the 1,879 s shorter 4 h span that
            // followed 16,279 s.
            ITimeZoneThreshold t10 = new TimeZoneThreshold(2481048000L, offsets);
            thresholds.Add(t10);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t11 = new TimeZoneThreshold(2528481600L, offsets);
            thresholds.Add(t11);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t12 = new TimeZoneThreshold(2531415600L, offsets);
            thresholds.Add(t12);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "MSM-5"));
            // 18,000 s is the 5 h range. 2,545,585,200 + 58,064,688,000 = 60,610,273,200, which
            // matches 606102732000000000.
            ITimeZoneThreshold t13 = new TimeZoneThreshold(2545585200L, offsets);
            thresholds.Add(t13);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t14 = new TimeZoneThreshold(2548180800L, offsets);
            thresholds.Add(t14);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t15 = new TimeZoneThreshold(2579720400L, offsets);
            thresholds.Add(t15);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // This 7,200 s entry matches 608880600000000000, the end of the first 2 h span.
            ITimeZoneThreshold t16 = new TimeZoneThreshold(2823372000L, offsets);
            thresholds.Add(t16);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t17 = new TimeZoneThreshold(4425829200L, offsets);
            thresholds.Add(t17);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t18 = new TimeZoneThreshold(4441636800L, offsets);
            thresholds.Add(t18);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t19 = new TimeZoneThreshold(4457365200L, offsets);
            thresholds.Add(t19);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t20 = new TimeZoneThreshold(4473172800L, offsets);
            thresholds.Add(t20);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t21 = new TimeZoneThreshold(4488901200L, offsets);
            thresholds.Add(t21);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t22 = new TimeZoneThreshold(4504708800L, offsets);
            thresholds.Add(t22);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t23 = new TimeZoneThreshold(4520523600L, offsets);
            thresholds.Add(t23);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t24 = new TimeZoneThreshold(4536255600L, offsets);
            thresholds.Add(t24);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t25 = new TimeZoneThreshold(4551980400L, offsets);
            thresholds.Add(t25);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t26 = new TimeZoneThreshold(4567705200L, offsets);
            thresholds.Add(t26);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t27 = new TimeZoneThreshold(4583430000L, offsets);
            thresholds.Add(t27);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t28 = new TimeZoneThreshold(4599154800L, offsets);
            thresholds.Add(t28);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t29 = new TimeZoneThreshold(4614879600L, offsets);
            thresholds.Add(t29);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t30 = new TimeZoneThreshold(4630604400L, offsets);
            thresholds.Add(t30);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t31 = new TimeZoneThreshold(4646329200L, offsets);
            thresholds.Add(t31);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t32 = new TimeZoneThreshold(4662054000L, offsets);
            thresholds.Add(t32);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t33 = new TimeZoneThreshold(4677778800L, offsets);
            thresholds.Add(t33);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t34 = new TimeZoneThreshold(4693503600L, offsets);
            thresholds.Add(t34);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t35 = new TimeZoneThreshold(4709228400L, offsets);
            thresholds.Add(t35);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t36 = new TimeZoneThreshold(4725558000L, offsets);
            thresholds.Add(t36);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t37 = new TimeZoneThreshold(4741282800L, offsets);
            thresholds.Add(t37);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // This entry has the same 10,800 s as the entry before it, under another abbreviation.
            // The change of name alone accounts for the no-change bound 628059708000000000, and
            // this entry ends at 628216992000000000.
            ITimeZoneThreshold t38 = new TimeZoneThreshold(4757011200L, offsets);
            thresholds.Add(t38);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // This entry ends the second 2 h span at 628313760000000000.
            ITimeZoneThreshold t39 = new TimeZoneThreshold(4766688000L, offsets);
            thresholds.Add(t39);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t40 = new TimeZoneThreshold(4772721600L, offsets);
            thresholds.Add(t40);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t41 = new TimeZoneThreshold(4788442800L, offsets);
            thresholds.Add(t41);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t42 = new TimeZoneThreshold(4804182000L, offsets);
            thresholds.Add(t42);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t43 = new TimeZoneThreshold(4819906800L, offsets);
            thresholds.Add(t43);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t44 = new TimeZoneThreshold(4835631600L, offsets);
            thresholds.Add(t44);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t45 = new TimeZoneThreshold(4851356400L, offsets);
            thresholds.Add(t45);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t46 = new TimeZoneThreshold(4867081200L, offsets);
            thresholds.Add(t46);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t47 = new TimeZoneThreshold(4882806000L, offsets);
            thresholds.Add(t47);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t48 = new TimeZoneThreshold(4899135600L, offsets);
            thresholds.Add(t48);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t49 = new TimeZoneThreshold(4917279600L, offsets);
            thresholds.Add(t49);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t50 = new TimeZoneThreshold(4930585200L, offsets);
            thresholds.Add(t50);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t51 = new TimeZoneThreshold(4948729200L, offsets);
            thresholds.Add(t51);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t52 = new TimeZoneThreshold(4962034800L, offsets);
            thresholds.Add(t52);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t53 = new TimeZoneThreshold(4980178800L, offsets);
            thresholds.Add(t53);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t54 = new TimeZoneThreshold(4993484400L, offsets);
            thresholds.Add(t54);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t55 = new TimeZoneThreshold(5012233200L, offsets);
            thresholds.Add(t55);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t56 = new TimeZoneThreshold(5024934000L, offsets);
            thresholds.Add(t56);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t57 = new TimeZoneThreshold(5043682800L, offsets);
            thresholds.Add(t57);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t58 = new TimeZoneThreshold(5056383600L, offsets);
            thresholds.Add(t58);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t59 = new TimeZoneThreshold(5075132400L, offsets);
            thresholds.Add(t59);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t60 = new TimeZoneThreshold(5088438000L, offsets);
            thresholds.Add(t60);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t61 = new TimeZoneThreshold(5106582000L, offsets);
            thresholds.Add(t61);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t62 = new TimeZoneThreshold(5119887600L, offsets);
            thresholds.Add(t62);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t63 = new TimeZoneThreshold(5138031600L, offsets);
            thresholds.Add(t63);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t64 = new TimeZoneThreshold(5151337200L, offsets);
            thresholds.Add(t64);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t65 = new TimeZoneThreshold(5170086000L, offsets);
            thresholds.Add(t65);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t66 = new TimeZoneThreshold(5182786800L, offsets);
            thresholds.Add(t66);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t67 = new TimeZoneThreshold(5201535600L, offsets);
            thresholds.Add(t67);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t68 = new TimeZoneThreshold(5214236400L, offsets);
            thresholds.Add(t68);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t69 = new TimeZoneThreshold(5232985200L, offsets);
            thresholds.Add(t69);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t70 = new TimeZoneThreshold(5245686000L, offsets);
            thresholds.Add(t70);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t71 = new TimeZoneThreshold(5264434800L, offsets);
            thresholds.Add(t71);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t72 = new TimeZoneThreshold(5277740400L, offsets);
            thresholds.Add(t72);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t73 = new TimeZoneThreshold(5295884400L, offsets);
            thresholds.Add(t73);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t74 = new TimeZoneThreshold(5309190000L, offsets);
            thresholds.Add(t74);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t75 = new TimeZoneThreshold(5327334000L, offsets);
            thresholds.Add(t75);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t76 = new TimeZoneThreshold(5340639600L, offsets);
            thresholds.Add(t76);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t77 = new TimeZoneThreshold(5359388400L, offsets);
            thresholds.Add(t77);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t78 = new TimeZoneThreshold(5372089200L, offsets);
            thresholds.Add(t78);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSK-4"));
            // This entry has the same 14,400 s as the earlier 4 h entries, under another
            // abbreviation. It matches 635498712000000000, the last bound in UtcToLocal.
            ITimeZoneThreshold t79 = new TimeZoneThreshold(5485183200L, offsets);
            thresholds.Add(t79);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            // 6,216,814,800 + 58,064,688,000 = 64,281,502,800, the value GetNextDSTChange returns
            // last. UtcToLocal has no bound here and keeps 3 h past it.
            ITimeZoneThreshold t80 = new TimeZoneThreshold(6216814800L, offsets);
            thresholds.Add(t80);

            // AsReadOnly wraps the list rather than copying it. Since the list is not reachable
            // elsewhere, the table cannot change after this.
            return thresholds.AsReadOnly();
        }

        /// <summary>
        /// Returns the local threshold table, building it on the first call. The double-checked
        /// pattern is the same as in GetUtcThresholds, with its own lock.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds is null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds is null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Builds 118 entries in ascending wall-clock seconds. These relate to LocalToUtc's bounds
        /// by the same 58,064,688,000 difference: 1,230,768,000 + 58,064,688,000 = 59,295,456,000,
        /// which matches 592954560000000000. A single-offset entry gives the offset LocalToUtc
        /// subtracts below its bound. A two-offset entry closes a wall-clock span that occurs
        /// twice, and lists first the offset LocalToUtc uses.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9017, "LMT"));
            // This is UTC entry 1,230,758,983 plus 9,017, the offset on both sides of that bound.
            ITimeZoneThreshold t1 = new TimeZoneThreshold(1230768000L, offsets);
            thresholds.Add(t1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9017, "MMT"));
            // This is UTC entry 2,382,643,783 plus the new 9,079 rather than the old 9,017. The 62
            // skipped seconds stay in this entry, matching LocalToUtc's handling of skipped time.
            ITimeZoneThreshold t2 = new TimeZoneThreshold(2382652862L, offsets);
            thresholds.Add(t2);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9079, "MMT"));
            ITimeZoneThreshold t3 = new TimeZoneThreshold(2398377600L, offsets);
            thresholds.Add(t3);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9079, "MMT"));
            // This is UTC 2,414,089,721 plus the new 12,679. The skipped hour belongs to the 9,079
            // s entry.
            ITimeZoneThreshold t4 = new TimeZoneThreshold(2414102400L, offsets);
            thresholds.Add(t4);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(12679, "MST"));
            // This is UTC 2,429,555,321 plus the later 9,079. Wall-clock times from here on
            // repeat.
            ITimeZoneThreshold t5 = new TimeZoneThreshold(2429564400L, offsets);
            thresholds.Add(t5);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(12679, "MST"));
            offsets.Add(new TimeZoneOffset(9079, "MMT"));
            // This is UTC 2,429,555,321 plus the earlier 12,679, 3,600 above the previous entry.
            // It lists 12,679 s first, the offset LocalToUtc picks for the repeated hour.
            ITimeZoneThreshold t6 = new TimeZoneThreshold(2429568000L, offsets);
            thresholds.Add(t6);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9079, "MMT"));
            ITimeZoneThreshold t7 = new TimeZoneThreshold(2442960000L, offsets);
            thresholds.Add(t7);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(16279, "MDST"));
            ITimeZoneThreshold t8 = new TimeZoneThreshold(2452204800L, offsets);
            thresholds.Add(t8);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(16279, "MDST"));
            offsets.Add(new TimeZoneOffset(12679, "MST"));
            ITimeZoneThreshold t9 = new TimeZoneThreshold(2452208400L, offsets);
            thresholds.Add(t9);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(12679, "MST"));
            ITimeZoneThreshold t10 = new TimeZoneThreshold(2474496000L, offsets);
            thresholds.Add(t10);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(16279, "MDST"));
            // This is UTC 2,477,078,921 plus the later 14,400. The drop from 16,279 s means the
            // repeated span starts here.
            ITimeZoneThreshold t11 = new TimeZoneThreshold(2477093321L, offsets);
            thresholds.Add(t11);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(16279, "MDST"));
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            // This is UTC 2,477,078,921 plus 16,279, only 1,879 above the previous entry. That is
            // the shortest repeated span in the table.
            ITimeZoneThreshold t12 = new TimeZoneThreshold(2477095200L, offsets);
            thresholds.Add(t12);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t13 = new TimeZoneThreshold(2481058800L, offsets);
            thresholds.Add(t13);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t14 = new TimeZoneThreshold(2481062400L, offsets);
            thresholds.Add(t14);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t15 = new TimeZoneThreshold(2528496000L, offsets);
            thresholds.Add(t15);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t16 = new TimeZoneThreshold(2531433600L, offsets);
            thresholds.Add(t16);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "MSM-5"));
            // This is UTC 2,545,585,200 plus the later 14,400, where the hour repeated after the 5
            // h span begins.
            ITimeZoneThreshold t17 = new TimeZoneThreshold(2545599600L, offsets);
            thresholds.Add(t17);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "MSM-5"));
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            // This is 3,600 above the previous entry. It pairs 18,000 s first with 14,400 s,
            // matching LocalToUtc's 5 h pair.
            ITimeZoneThreshold t18 = new TimeZoneThreshold(2545603200L, offsets);
            thresholds.Add(t18);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t19 = new TimeZoneThreshold(2548191600L, offsets);
            thresholds.Add(t19);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t20 = new TimeZoneThreshold(2548195200L, offsets);
            thresholds.Add(t20);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t21 = new TimeZoneThreshold(2579727600L, offsets);
            thresholds.Add(t21);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // This pair closes the hour repeated on the fall from 10,800 s to 7,200 s at UTC
            // 2,579,720,400.
            ITimeZoneThreshold t22 = new TimeZoneThreshold(2579731200L, offsets);
            thresholds.Add(t22);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            ITimeZoneThreshold t23 = new TimeZoneThreshold(2823382800L, offsets);
            thresholds.Add(t23);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            // This is UTC 4,425,829,200 plus the new 14,400. A step forward leaves no repeated
            // span, so there is no two-offset entry here.
            ITimeZoneThreshold t24 = new TimeZoneThreshold(4425843600L, offsets);
            thresholds.Add(t24);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            // From here, single and paired entries alternate, one pair for each fall from 14,400 s
            // to 10,800 s.
            ITimeZoneThreshold t25 = new TimeZoneThreshold(4441647600L, offsets);
            thresholds.Add(t25);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t26 = new TimeZoneThreshold(4441651200L, offsets);
            thresholds.Add(t26);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t27 = new TimeZoneThreshold(4457379600L, offsets);
            thresholds.Add(t27);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t28 = new TimeZoneThreshold(4473183600L, offsets);
            thresholds.Add(t28);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t29 = new TimeZoneThreshold(4473187200L, offsets);
            thresholds.Add(t29);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t30 = new TimeZoneThreshold(4488915600L, offsets);
            thresholds.Add(t30);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t31 = new TimeZoneThreshold(4504719600L, offsets);
            thresholds.Add(t31);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t32 = new TimeZoneThreshold(4504723200L, offsets);
            thresholds.Add(t32);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t33 = new TimeZoneThreshold(4520538000L, offsets);
            thresholds.Add(t33);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t34 = new TimeZoneThreshold(4536266400L, offsets);
            thresholds.Add(t34);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t35 = new TimeZoneThreshold(4536270000L, offsets);
            thresholds.Add(t35);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t36 = new TimeZoneThreshold(4551994800L, offsets);
            thresholds.Add(t36);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t37 = new TimeZoneThreshold(4567716000L, offsets);
            thresholds.Add(t37);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t38 = new TimeZoneThreshold(4567719600L, offsets);
            thresholds.Add(t38);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t39 = new TimeZoneThreshold(4583444400L, offsets);
            thresholds.Add(t39);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t40 = new TimeZoneThreshold(4599165600L, offsets);
            thresholds.Add(t40);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t41 = new TimeZoneThreshold(4599169200L, offsets);
            thresholds.Add(t41);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t42 = new TimeZoneThreshold(4614894000L, offsets);
            thresholds.Add(t42);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t43 = new TimeZoneThreshold(4630615200L, offsets);
            thresholds.Add(t43);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t44 = new TimeZoneThreshold(4630618800L, offsets);
            thresholds.Add(t44);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t45 = new TimeZoneThreshold(4646343600L, offsets);
            thresholds.Add(t45);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t46 = new TimeZoneThreshold(4662064800L, offsets);
            thresholds.Add(t46);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t47 = new TimeZoneThreshold(4662068400L, offsets);
            thresholds.Add(t47);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t48 = new TimeZoneThreshold(4677793200L, offsets);
            thresholds.Add(t48);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t49 = new TimeZoneThreshold(4693514400L, offsets);
            thresholds.Add(t49);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t50 = new TimeZoneThreshold(4693518000L, offsets);
            thresholds.Add(t50);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t51 = new TimeZoneThreshold(4709242800L, offsets);
            thresholds.Add(t51);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t52 = new TimeZoneThreshold(4725568800L, offsets);
            thresholds.Add(t52);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t53 = new TimeZoneThreshold(4725572400L, offsets);
            thresholds.Add(t53);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t54 = new TimeZoneThreshold(4741293600L, offsets);
            thresholds.Add(t54);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // This is UTC 4,757,011,200 plus the later 7,200. It starts the hour repeated when
            // 10,800 s falls to 7,200 s.
            ITimeZoneThreshold t55 = new TimeZoneThreshold(4757018400L, offsets);
            thresholds.Add(t55);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // This lists 10,800 s first for the repeated hour, like the other pairs. Only the
            // abbreviations differ from the MSK/MSD pairs.
            ITimeZoneThreshold t56 = new TimeZoneThreshold(4757022000L, offsets);
            thresholds.Add(t56);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // This is UTC 4,766,688,000 plus the new 10,800, a forward step, so no pair follows.
            ITimeZoneThreshold t57 = new TimeZoneThreshold(4766698800L, offsets);
            thresholds.Add(t57);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t58 = new TimeZoneThreshold(4772736000L, offsets);
            thresholds.Add(t58);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t59 = new TimeZoneThreshold(4788453600L, offsets);
            thresholds.Add(t59);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t60 = new TimeZoneThreshold(4788457200L, offsets);
            thresholds.Add(t60);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t61 = new TimeZoneThreshold(4804196400L, offsets);
            thresholds.Add(t61);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t62 = new TimeZoneThreshold(4819917600L, offsets);
            thresholds.Add(t62);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t63 = new TimeZoneThreshold(4819921200L, offsets);
            thresholds.Add(t63);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t64 = new TimeZoneThreshold(4835646000L, offsets);
            thresholds.Add(t64);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t65 = new TimeZoneThreshold(4851367200L, offsets);
            thresholds.Add(t65);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t66 = new TimeZoneThreshold(4851370800L, offsets);
            thresholds.Add(t66);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t67 = new TimeZoneThreshold(4867095600L, offsets);
            thresholds.Add(t67);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t68 = new TimeZoneThreshold(4882816800L, offsets);
            thresholds.Add(t68);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t69 = new TimeZoneThreshold(4882820400L, offsets);
            thresholds.Add(t69);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t70 = new TimeZoneThreshold(4899150000L, offsets);
            thresholds.Add(t70);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t71 = new TimeZoneThreshold(4917290400L, offsets);
            thresholds.Add(t71);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t72 = new TimeZoneThreshold(4917294000L, offsets);
            thresholds.Add(t72);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t73 = new TimeZoneThreshold(4930599600L, offsets);
            thresholds.Add(t73);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t74 = new TimeZoneThreshold(4948740000L, offsets);
            thresholds.Add(t74);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t75 = new TimeZoneThreshold(4948743600L, offsets);
            thresholds.Add(t75);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t76 = new TimeZoneThreshold(4962049200L, offsets);
            thresholds.Add(t76);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t77 = new TimeZoneThreshold(4980189600L, offsets);
            thresholds.Add(t77);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t78 = new TimeZoneThreshold(4980193200L, offsets);
            thresholds.Add(t78);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t79 = new TimeZoneThreshold(4993498800L, offsets);
            thresholds.Add(t79);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t80 = new TimeZoneThreshold(5012244000L, offsets);
            thresholds.Add(t80);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t81 = new TimeZoneThreshold(5012247600L, offsets);
            thresholds.Add(t81);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t82 = new TimeZoneThreshold(5024948400L, offsets);
            thresholds.Add(t82);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t83 = new TimeZoneThreshold(5043693600L, offsets);
            thresholds.Add(t83);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t84 = new TimeZoneThreshold(5043697200L, offsets);
            thresholds.Add(t84);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t85 = new TimeZoneThreshold(5056398000L, offsets);
            thresholds.Add(t85);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t86 = new TimeZoneThreshold(5075143200L, offsets);
            thresholds.Add(t86);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t87 = new TimeZoneThreshold(5075146800L, offsets);
            thresholds.Add(t87);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t88 = new TimeZoneThreshold(5088452400L, offsets);
            thresholds.Add(t88);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t89 = new TimeZoneThreshold(5106592800L, offsets);
            thresholds.Add(t89);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t90 = new TimeZoneThreshold(5106596400L, offsets);
            thresholds.Add(t90);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t91 = new TimeZoneThreshold(5119902000L, offsets);
            thresholds.Add(t91);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t92 = new TimeZoneThreshold(5138042400L, offsets);
            thresholds.Add(t92);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t93 = new TimeZoneThreshold(5138046000L, offsets);
            thresholds.Add(t93);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t94 = new TimeZoneThreshold(5151351600L, offsets);
            thresholds.Add(t94);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t95 = new TimeZoneThreshold(5170096800L, offsets);
            thresholds.Add(t95);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t96 = new TimeZoneThreshold(5170100400L, offsets);
            thresholds.Add(t96);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t97 = new TimeZoneThreshold(5182801200L, offsets);
            thresholds.Add(t97);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t98 = new TimeZoneThreshold(5201546400L, offsets);
            thresholds.Add(t98);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t99 = new TimeZoneThreshold(5201550000L, offsets);
            thresholds.Add(t99);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t100 = new TimeZoneThreshold(5214250800L, offsets);
            thresholds.Add(t100);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t101 = new TimeZoneThreshold(5232996000L, offsets);
            thresholds.Add(t101);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t102 = new TimeZoneThreshold(5232999600L, offsets);
            thresholds.Add(t102);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t103 = new TimeZoneThreshold(5245700400L, offsets);
            thresholds.Add(t103);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t104 = new TimeZoneThreshold(5264445600L, offsets);
            thresholds.Add(t104);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t105 = new TimeZoneThreshold(5264449200L, offsets);
            thresholds.Add(t105);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t106 = new TimeZoneThreshold(5277754800L, offsets);
            thresholds.Add(t106);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t107 = new TimeZoneThreshold(5295895200L, offsets);
            thresholds.Add(t107);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t108 = new TimeZoneThreshold(5295898800L, offsets);
            thresholds.Add(t108);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t109 = new TimeZoneThreshold(5309204400L, offsets);
            thresholds.Add(t109);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t110 = new TimeZoneThreshold(5327344800L, offsets);
            thresholds.Add(t110);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t111 = new TimeZoneThreshold(5327348400L, offsets);
            thresholds.Add(t111);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t112 = new TimeZoneThreshold(5340654000L, offsets);
            thresholds.Add(t112);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            ITimeZoneThreshold t113 = new TimeZoneThreshold(5359399200L, offsets);
            thresholds.Add(t113);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSD-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t114 = new TimeZoneThreshold(5359402800L, offsets);
            thresholds.Add(t114);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            ITimeZoneThreshold t115 = new TimeZoneThreshold(5372103600L, offsets);
            thresholds.Add(t115);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSK-4"));
            // This is UTC 5,485,183,200 plus the later 10,800, the start of the last repeated
            // hour.
            ITimeZoneThreshold t116 = new TimeZoneThreshold(5485194000L, offsets);
            thresholds.Add(t116);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "MSK-4"));
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            // This closes the last repeated hour, listing 14,400 s before 10,800 s. It matches
            // LocalToUtc's final pair.
            ITimeZoneThreshold t117 = new TimeZoneThreshold(5485197600L, offsets);
            thresholds.Add(t117);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "MSK-3"));
            // This is UTC 6,216,814,800 plus 10,800, the same offset on both sides. LocalToUtc has
            // no bound here and keeps subtracting 3 h.
            ITimeZoneThreshold t118 = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(t118);

            // As with the UTC table, the wrapper is returned once and cached by
            // GetLocalThresholds.
            return thresholds.AsReadOnly();
        }

        /// <summary>
        /// Creates the info object lazily, at most once per instance, and returns the same object
        /// on every read.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // This first null check lets every read after construction skip the lock.
                if (_infoObj is null)
                {
                    lock (_lockInfoObj)
                    {
                        // This re-check inside the lock makes a thread that waited while another
                        // constructed the object reuse it instead of making a second one.
                        if (_infoObj is null)
                        {
                            // The info object is handed this converter itself, so it is tied to
                            // this instance.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
