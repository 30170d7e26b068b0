/*
 * Converts instants between UTC and the wall-clock time of the zone this class names, using
 * hard-coded tick boundaries arranged as nested if/else trees, and also publishes the same
 * transitions as lists of thresholds with named offsets. UtcToLocal and LocalToUtc read the raw
 * Ticks, find the range the value falls in, and add or subtract that range's offset.
 * GetNextDSTChange first turns any non-UTC input into UTC through LocalToUtc, then returns the
 * next UTC boundary where the offset changes. The UTC and local threshold lists and the info
 * object are each built lazily, once per instance, under their own lock. The branch constants and
 * the threshold tables describe the same transitions, so a change to one must be matched in the
 * other.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using DorroRio;

    #pragma warning disable 1591

    /// <summary>
    /// Each converter holds no per-conversion state; the only mutable fields are the three lazily
    /// filled caches.
    /// </summary>
    internal sealed class Converter134 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// One lock object per cache, so building one cache never waits on a thread that is
        /// building another.
        /// </summary>
        private readonly Object _lockUtcObj = new Object();
        private readonly Object _lockLocalObj = new Object();
        private readonly Object _lockInfoObj = new Object();

        /// <summary>
        /// Null until GetUtcThresholds first runs; after that it is assigned once and then only
        /// read.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Null until GetLocalThresholds first runs; filled the same way as _utcThresholds.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Null until ThresholdInfo is first read; it holds an object built from this converter.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        public string TimeZoneId
        {
            // A fixed identifier string, returned unchanged on every call.
            get { return "134"; }
        }

        public string TimeZoneName
        {
            get { return "Asia/Seoul"; }
        }

        /// <summary>
        /// Ranges are half-open: each constant is the first UTC tick of the next range, so the
        /// instant of a transition already gets the new offset. The input's Kind is never checked,
        /// so any DateTime is read as UTC. Example: tick 616500000000000000 is below
        /// 617360526000000000 and fails the tests up to 616374684000000000. It is then below
        /// 616728942000000000, so 306000000000 is added, giving 616500306000000000.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // A DateTime tick is 100 ns, which is 10,000,000 ticks per second. So 304720000000 is
            // 30472 s, 306000000000 is 30600 s (8.5 h), 324000000000 is 9 h, 342000000000 is 9.5 h
            // and 360000000000 is 10 h. These match the TimeZoneOffset seconds in the threshold
            // lists.
            Int64 ticks = utc.Ticks;
            // This first test splits the boundaries into two halves so that a lookup makes fewer
            // comparisons than a flat chain would.
            if (ticks < 617360526000000000L)
            {
                if (ticks < 601868143280000000L)
                {
                    // Before the first boundary the 30472-second offset applies. The result has
                    // Kind Unspecified, so DateTime methods that check Kind treat it as neither
                    // UTC nor the machine's local time.
                    return new DateTime(ticks + 304720000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 603051822000000000L)
                {
                    return new DateTime(ticks + 306000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 611177724000000000L)
                {
                    // This branch and the next two add the same 9 hours. They stay separate
                    // because they mirror three entries in InitializeUtcThresholds whose names
                    // differ while their offsets are equal.
                    return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 613682460000000000L)
                {
                    return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 616374684000000000L)
                {
                    return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 616728942000000000L)
                {
                    // From here the offset alternates between 8.5 h and 9.5 h, one branch per
                    // threshold entry.
                    return new DateTime(ticks + 306000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 616838634000000000L)
                {
                    return new DateTime(ticks + 342000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 617058126000000000L)
                {
                    return new DateTime(ticks + 306000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 617173002000000000L)
                {
                    return new DateTime(ticks + 342000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(ticks + 306000000000L, DateTimeKind.Unspecified);
                }
            }
            else
            {
                // The second half also splits again at 626964804000000000, which keeps the later,
                // sparser boundaries in a short chain of their own.
                if (ticks < 626964804000000000L)
                {
                    if (ticks < 617481450000000000L)
                    {
                        return new DateTime(ticks + 342000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 617675022000000000L)
                    {
                        return new DateTime(ticks + 306000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 617795946000000000L)
                    {
                        return new DateTime(ticks + 342000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 617989518000000000L)
                    {
                        return new DateTime(ticks + 306000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 618110442000000000L)
                    {
                        return new DateTime(ticks + 342000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 618304014000000000L)
                    {
                        return new DateTime(ticks + 306000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 618424938000000000L)
                    {
                        return new DateTime(ticks + 342000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 618706638000000000L)
                    {
                        return new DateTime(ticks + 306000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626831748000000000L)
                    {
                        // This single range covers the long span between the last 9.5-hour period
                        // and the first 10-hour period.
                        return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                }
                else
                {
                    if (ticks < 627146244000000000L)
                    {
                        return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627279300000000000L)
                    {
                        return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // The last range has no upper bound. Within 9 hours of DateTime.MaxValue,
                        // the sum exceeds the largest tick value and the DateTime constructor
                        // throws ArgumentOutOfRangeException.
                        return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
                    }
                }
            }
        }

        /// <summary>
        /// Boundaries here are local ticks, and each one is a UTC boundary from UtcToLocal plus one
        /// of the two offsets around it. Where the clock goes back, two boundaries bracket wall
        /// times that occur twice, and those get the earlier, larger offset. Where the clock goes
        /// forward, wall times that never occur get the earlier offset. The input's Kind is ignored
        /// and the result is marked Utc.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            Int64 ticks = local.Ticks;
            if (ticks < 617058468000000000L)
            {
                // 601868449280000000 is the UTC boundary 601868143280000000 plus 306000000000.
                // Local values from 601868448000000000 up to it fall in a 128-second gap (30600 −
                // 30472 s) and are still converted with the 30472-second offset.
                if (ticks < 601868449280000000L)
                {
                    // A result below zero ticks is clamped to DateTime.MinValue.
                    return new DateTime(Math.Max(ticks - 304720000000L, 0L), DateTimeKind.Utc);
                }
                else if (ticks < 603052146000000000L)
                {
                    // Only the first branch clamps, since every later range starts far enough
                    // above zero that the subtraction stays positive.
                    return new DateTime(ticks - 306000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 611178048000000000L)
                {
                    // Same offset in this branch and the next, mirroring separate threshold
                    // entries with different names.
                    return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 613682784000000000L)
                {
                    return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 616374990000000000L)
                {
                    // 616374990000000000 is the UTC boundary 616374684000000000 plus 8.5 h. It
                    // marks where local values begin to repeat.
                    return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 616375008000000000L)
                {
                    // In this overlapping range of 1800 s (32400 − 30600), the earlier 9-hour
                    // offset is used. Example: 616375000000000000 − 324000000000 =
                    // 616374676000000000, which lies just before the UTC boundary
                    // 616374684000000000.
                    return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 616729284000000000L)
                {
                    // Clocks go forward at the next UTC boundary 616728942000000000. Local
                    // 616729260000000000 falls in the skipped hour and maps to UTC
                    // 616728954000000000. UtcToLocal turns that back into 616729296000000000, one
                    // hour later than the input.
                    return new DateTime(ticks - 306000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 616838940000000000L)
                {
                    return new DateTime(ticks - 342000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 616838976000000000L)
                {
                    // Second half of a fall-back pair: the repeated wall times again take the
                    // earlier 9.5-hour offset.
                    return new DateTime(ticks - 342000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(ticks - 306000000000L, DateTimeKind.Utc);
                }
            }
            else
            {
                // Further splits keep each chain short; the branch pairs below follow the same
                // overlap pattern as above.
                if (ticks < 618110748000000000L)
                {
                    if (ticks < 617173308000000000L)
                    {
                        return new DateTime(ticks - 342000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 617173344000000000L)
                    {
                        // Overlap range for this transition back from 9.5 h to 8.5 h, resolved
                        // with the earlier 9.5-hour offset.
                        return new DateTime(ticks - 342000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 617360868000000000L)
                    {
                        return new DateTime(ticks - 306000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 617481756000000000L)
                    {
                        return new DateTime(ticks - 342000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 617481792000000000L)
                    {
                        // Overlap range for another transition back to 8.5 h, again resolved with
                        // 9.5 h.
                        return new DateTime(ticks - 342000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 617675364000000000L)
                    {
                        return new DateTime(ticks - 306000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 617796252000000000L)
                    {
                        return new DateTime(ticks - 342000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 617796288000000000L)
                    {
                        // Overlap range resolved with the earlier 9.5-hour offset, like the pairs
                        // above.
                        return new DateTime(ticks - 342000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 617989860000000000L)
                    {
                        return new DateTime(ticks - 306000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(ticks - 342000000000L, DateTimeKind.Utc);
                    }
                }
                else
                {
                    if (ticks < 627279624000000000L)
                    {
                        if (ticks < 618110784000000000L)
                        {
                            return new DateTime(ticks - 342000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 618304356000000000L)
                        {
                            return new DateTime(ticks - 306000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 618425244000000000L)
                        {
                            return new DateTime(ticks - 342000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 618425280000000000L)
                        {
                            // The last 9.5-hour overlap; after 618706962000000000 the offset
                            // settles at 9 h.
                            return new DateTime(ticks - 342000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 618706962000000000L)
                        {
                            return new DateTime(ticks - 306000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 626832108000000000L)
                        {
                            return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 626965128000000000L)
                        {
                            // 626965128000000000 is the UTC boundary 626964804000000000 plus 9 h,
                            // where repeated wall times begin. The next branch covers the repeated
                            // hour up to the boundary plus 10 h.
                            return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 626965164000000000L)
                        {
                            // Repeated wall times after a 10-hour period are resolved with the
                            // earlier 10-hour offset.
                            return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                        }
                        else if (ticks < 627146604000000000L)
                        {
                            return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                        }
                    }
                    else
                    {
                        if (ticks < 627279660000000000L)
                        {
                            // Final overlap hour, resolved with 10 h. Past it, every local value
                            // uses 9 h with no upper bound.
                            return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The result is always a UTC DateTime taken from a fixed list of boundaries. An input
        /// equal to a boundary gets the following boundary, because every test is strictly
        /// less-than.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified inputs go through LocalToUtc, so a Local value is read as
            // this zone's wall time, not the machine's.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)(this)).LocalToUtc(current);
            }
            Int64 ticks = current.Ticks;
            // Split into two halves like the converters, but this list holds only boundaries where
            // the offset actually changes.
            if (ticks < 617675022000000000L)
            {
                if (ticks < 601868143280000000L)
                {
                    return new DateTime(601868143280000000L, DateTimeKind.Utc);
                }
                else if (ticks < 603051822000000000L)
                {
                    return new DateTime(603051822000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 616374684000000000L)
                {
                    return new DateTime(616374684000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 616728942000000000L)
                {
                    return new DateTime(616728942000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 616838634000000000L)
                {
                    return new DateTime(616838634000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 617058126000000000L)
                {
                    return new DateTime(617058126000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 617173002000000000L)
                {
                    return new DateTime(617173002000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 617360526000000000L)
                {
                    return new DateTime(617360526000000000L, DateTimeKind.Utc);
                }
                else if (ticks < 617481450000000000L)
                {
                    return new DateTime(617481450000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(617675022000000000L, DateTimeKind.Utc);
                }
            }
            else
            {
                // Ticks at or past 627279300000000000 all fall to the last branch.
                if (ticks < 627279300000000000L)
                {
                    if (ticks < 617795946000000000L)
                    {
                        return new DateTime(617795946000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 617989518000000000L)
                    {
                        return new DateTime(617989518000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 618110442000000000L)
                    {
                        return new DateTime(618110442000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 618304014000000000L)
                    {
                        return new DateTime(618304014000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 618424938000000000L)
                    {
                        return new DateTime(618424938000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 618706638000000000L)
                    {
                        return new DateTime(618706638000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626831748000000000L)
                    {
                        return new DateTime(626831748000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 626964804000000000L)
                    {
                        return new DateTime(626964804000000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 627146244000000000L)
                    {
                        return new DateTime(627146244000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(627279300000000000L, DateTimeKind.Utc);
                    }
                }
                else
                {
                    // This value is the tick form of the last UTC threshold. It is returned even
                    // for inputs at or after it, so the result can be not later than the input.
                    return new DateTime(642814812000000000L, DateTimeKind.Utc);
                }
            }
        }

        /// <summary>
        /// Lazily builds the UTC list once per instance with double-checked locking. Later calls
        /// return the same read-only collection.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Unlocked fast path; after the first build, no caller takes the lock.
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    // Checked again inside the lock because another thread may have finished the
                    // build while this one was waiting.
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            return _utcThresholds;
        }

        /// <summary>
        /// Each entry pairs a threshold value in seconds with the offset in force until that value.
        /// Adding 58064688000 and multiplying by 10,000,000 gives the matching UtcToLocal boundary.
        /// Example: (2122126328 + 58064688000) × 10,000,000 = 601868143280000000, below which
        /// UtcToLocal adds 30472 s.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsetList = new List<ITimeZoneOffset>();
            // Offsets are in seconds: 30472 here matches the 304720000000 ticks used in the first
            // UtcToLocal branch.
            offsetList.Add(new TimeZoneOffset(30472, "LMT"));
            ITimeZoneThreshold t = new TimeZoneThreshold(2122126328, offsetList);
            list.Add(t);
            // A new list is created before each entry, so no two threshold entries are handed the
            // same list object.
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(2240494200, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            // These three entries all carry 32400 s under different names, which is why UtcToLocal
            // has three separate 9-hour branches for them.
            offsetList.Add(new TimeZoneOffset(32400, "JCST-9"));
            t = new TimeZoneThreshold(3053084400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(32400, "JST-9"));
            t = new TimeZoneThreshold(3303558000, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(32400, "KST-9"));
            t = new TimeZoneThreshold(3572780400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            // From here the entries alternate between 30600 and 34200 s, one entry per UtcToLocal
            // branch in the same order.
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3608206200, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            t = new TimeZoneThreshold(3619175400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3641124600, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            t = new TimeZoneThreshold(3652612200, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3671364600, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            t = new TimeZoneThreshold(3683457000, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3702814200, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            t = new TimeZoneThreshold(3714906600, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3734263800, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            t = new TimeZoneThreshold(3746356200, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3765713400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            t = new TimeZoneThreshold(3777805800, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3805975800, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(32400, "KST-9"));
            // 4618486800 maps to 626831748000000000, ending the long 9-hour span before the first
            // 10-hour period.
            t = new TimeZoneThreshold(4618486800, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "KDT-10"));
            t = new TimeZoneThreshold(4631792400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(32400, "KST-9"));
            t = new TimeZoneThreshold(4649936400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "KDT-10"));
            t = new TimeZoneThreshold(4663242000, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(32400, "KST-9"));
            // The last entry maps to 642814812000000000, the final value GetNextDSTChange returns.
            // UtcToLocal still adds 9 h beyond it.
            t = new TimeZoneThreshold(6216793200, offsetList);
            list.Add(t);
            // Wrapped read-only so callers of the shared cache cannot add or remove entries.
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Same double-checked pattern as GetUtcThresholds, but on its own lock and cache.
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
        /// Values are local seconds, each being a UTC threshold plus an offset. An entry with one
        /// offset ends a plain range. An entry with two offsets ends a range of wall times that
        /// occur twice, listing the earlier offset first, which is the one LocalToUtc applies.
        /// Clock-forward transitions produce no two-offset entry.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30472, "LMT"));
            // 2122156928 is the UTC threshold 2122126328 plus the following 30600-second offset,
            // matching the LocalToUtc boundary 601868449280000000.
            ITimeZoneThreshold t = new TimeZoneThreshold(2122156928, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(2240526600, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(32400, "JCST-9"));
            t = new TimeZoneThreshold(3053116800, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(32400, "JST-9"));
            t = new TimeZoneThreshold(3303590400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(32400, "KST-9"));
            // 3572811000 is 3572780400 + 30600, and the next entry 3572812800 is 3572780400 +
            // 32400. The 1800 seconds between them are the repeated wall times.
            t = new TimeZoneThreshold(3572811000, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(32400, "KST-9"));
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3572812800, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3608240400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            // A 3600-second overlap: 3619206000 = 3619175400 + 30600 and 3619209600 = 3619175400 +
            // 34200.
            t = new TimeZoneThreshold(3619206000, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3619209600, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3641158800, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            t = new TimeZoneThreshold(3652642800, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3652646400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3671398800, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            t = new TimeZoneThreshold(3683487600, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3683491200, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3702848400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            t = new TimeZoneThreshold(3714937200, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3714940800, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3734298000, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            t = new TimeZoneThreshold(3746386800, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3746390400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3765747600, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            t = new TimeZoneThreshold(3777836400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(34200, "KDT-9H"));
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            t = new TimeZoneThreshold(3777840000, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(30600, "KST-8H"));
            // After this entry the offset stays 9 h until the two 10-hour periods below.
            t = new TimeZoneThreshold(3806008200, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(32400, "KST-9"));
            t = new TimeZoneThreshold(4618522800, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "KDT-10"));
            t = new TimeZoneThreshold(4631824800, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "KDT-10"));
            offsetList.Add(new TimeZoneOffset(32400, "KST-9"));
            // Overlap of 3600 s (36000 − 32400) after a 10-hour period; the 10-hour offset is
            // listed first and wins in LocalToUtc.
            t = new TimeZoneThreshold(4631828400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(32400, "KST-9"));
            t = new TimeZoneThreshold(4649972400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "KDT-10"));
            t = new TimeZoneThreshold(4663274400, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(36000, "KDT-10"));
            offsetList.Add(new TimeZoneOffset(32400, "KST-9"));
            t = new TimeZoneThreshold(4663278000, offsetList);
            list.Add(t);
            offsetList = new List<ITimeZoneOffset>();
            offsetList.Add(new TimeZoneOffset(32400, "KST-9"));
            // Last local entry, 6216793200 + 32400, with a single offset since no overlap follows.
            t = new TimeZoneThreshold(6216825600, offsetList);
            list.Add(t);
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Built at most once per instance under its own lock, with this converter passed to the
        /// TimeZoneThresholdInfo constructor.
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
