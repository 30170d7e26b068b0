/*
 * Converts between UTC and local wall-clock time for the zone reported as "Asia/Ho_Chi_Minh",
 * using hard-coded boundaries in DateTime ticks where each range has one fixed offset from UTC.
 * UtcToLocal and LocalToUtc walk ordered if/else chains of these boundaries, and GetNextDSTChange
 * reuses the UTC boundaries to find the next offset change, first sending non-UTC input through
 * LocalToUtc. The same history is also published as two read-only threshold lists in seconds, one
 * keyed by UTC time and one by local time, plus a TimeZoneThresholdInfo built from this instance.
 * Each of the three is built lazily once and cached in a field behind its own lock. The tick
 * chains and the threshold lists describe the same transitions, so a change to one must be made in
 * the other.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
	using System.Collections.ObjectModel;
    
    internal sealed class Converter117 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Cached UTC-keyed thresholds; null until GetUtcThresholds first runs, then reused for the
        /// life of the instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Cached local-keyed thresholds; null until GetLocalThresholds first runs.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Cached info object; null until the ThresholdInfo getter first runs.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        public string TimeZoneId
        {
             get { return "117"; }
        }
        
        public string TimeZoneName
        {
             get { return "Asia/Ho_Chi_Minh"; }
        }
    
        /// <summary>
        /// Offsets are whole tick counts at 10,000,000 ticks per second, so 256000000000L is the
        /// 25600 s offset listed as LMT and 252000000000L is 25200 s (7 h). The input's Kind is not
        /// checked: its ticks are read as UTC whatever they are. Branches test boundaries in
        /// ascending order, so each boundary is the first UTC instant of the next offset; a tick
        /// equal to 601315232000000000L already gets +255900000000L. The result is Unspecified
        /// because it is wall-clock time.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            if (ticks < 601315232000000000L)
            { // + 256000000000L
                return new DateTime(ticks + 256000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 602840192100000000L)
            { // + 255900000000L
                return new DateTime(ticks + 255900000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 612834912000000000L)
            { // + 252000000000L
                return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 613529532000000000L)
            { // + 288000000000L
                return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 613677276000000000L)
            { // + 324000000000L
                return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 614175012000000000L)
            { // + 252000000000L
                return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 616778208000000000L)
            { // + 288000000000L
                return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 618199488000000000L)
            { // + 252000000000L
                return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            else if (ticks < 623074176000000000L)
            { // + 288000000000L
                return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
            }
            else
            { // + 252000000000L
                return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
        }
        
        /// <summary>
        /// Local boundaries are the UTC boundaries shifted by an offset; for example
        /// 601315487900000000L is 601315232000000000L plus the new offset 255900000000L. When the
        /// offset shrinks, wall-clock times repeat, and the "Adjustment" branches give that
        /// repeated window the earlier, larger offset. When it grows, wall-clock times are skipped,
        /// and those times fall in the earlier branch and also get the old offset. The result is
        /// marked Utc.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            // The chain is split at 616778496000000000L (the UTC boundary 616778208000000000L plus
            // the old 8 h offset) so that each half holds fewer comparisons.
            if (ticks < 616778496000000000L)
            {
                if (ticks	< 601315487900000000L)
                { // = -256000000000L
                    // Math.Max clamps at zero because subtracting 25600 s from ticks near
                    // DateTime.MinValue would give negative ticks, which the DateTime constructor
                    // rejects.
                    return new DateTime(Math.Max(ticks	- 256000000000L, 0L), DateTimeKind.Utc);
                }
                else if (ticks	< 602840444100000000L)
                { // = -255900000000L
                    return new DateTime(ticks	- 255900000000L, DateTimeKind.Utc);
                }
                else if (ticks	< 602840448000000000L)
                { // Adjustment
                    return new DateTime(ticks	- 255900000000L, DateTimeKind.Utc);
                }
                else if (ticks	< 612835200000000000L)
                { // = -252000000000L
                    return new DateTime(ticks	- 252000000000L, DateTimeKind.Utc);
                }
                else if (ticks	< 613529856000000000L)
                { // = -288000000000L
                    return new DateTime(ticks	- 288000000000L, DateTimeKind.Utc);
                }
                else if (ticks	< 613677528000000000L)
                { // = -324000000000L
                    return new DateTime(ticks	- 324000000000L, DateTimeKind.Utc);
                }
                else if (ticks	< 613677600000000000L)
                { // Adjustment
                    return new DateTime(ticks	- 324000000000L, DateTimeKind.Utc);
                }
                else if (ticks	< 614175300000000000L)
                { // = -252000000000L
                    return new DateTime(ticks	- 252000000000L, DateTimeKind.Utc);
                }
                else
                { // = -288000000000L
                    return new DateTime(ticks	- 288000000000L, DateTimeKind.Utc);
                }
            }
            else
            {
                if (ticks	< 618199776000000000L)
                { // = -252000000000L
                    return new DateTime(ticks	- 252000000000L, DateTimeKind.Utc);
                }
                else if (ticks	< 623074428000000000L)
                { // = -288000000000L
                    return new DateTime(ticks	- 288000000000L, DateTimeKind.Utc);
                }
                else if (ticks	< 623074464000000000L)
                { // Adjustment
                    return new DateTime(ticks	- 288000000000L, DateTimeKind.Utc);
                }
                else
                { // = -252000000000L
                    return new DateTime(ticks	- 252000000000L, DateTimeKind.Utc);
                }
            }
        }
        
        /// <summary>
        /// Returns the first boundary of the UtcToLocal chain that is strictly after the input,
        /// always as a Utc DateTime. An input exactly on a boundary gets the following one.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified inputs are treated as wall-clock time. Inside a repeated
            // window this picks the earlier instant, as LocalToUtc does.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long ticks = current.Ticks;
            if (ticks < 601315232000000000L)
            {
                return new DateTime(601315232000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 602840192100000000L)
            {
                return new DateTime(602840192100000000L, DateTimeKind.Utc);
            }
            else if (ticks < 612834912000000000L)
            {
                return new DateTime(612834912000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 613529532000000000L)
            {
                return new DateTime(613529532000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 613677276000000000L)
            {
                return new DateTime(613677276000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 614175012000000000L)
            {
                return new DateTime(614175012000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 616778208000000000L)
            {
                return new DateTime(616778208000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 618199488000000000L)
            {
                return new DateTime(618199488000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 623074176000000000L)
            {
                return new DateTime(623074176000000000L, DateTimeKind.Utc);
            }
            else
            {
                // Every instant from the last chain boundary onward gets this fixed value,
                // whatever the input. It relates to the last entry of the UTC threshold list
                // (6216800400) by the same seconds shift and tick scale that link the other
                // boundaries to their list entries.
                return new DateTime(642814884000000000L, DateTimeKind.Utc);
            }
        }
        /// <summary>
        /// Used only to serialize the first build of _utcThresholds.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Double-checked lazy initialization. The outer null test skips the lock once the list
        /// exists, and the inner test stops a second thread that was waiting on the lock from
        /// building the list again.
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
        /// Each entry pairs a threshold in seconds with the offsets that apply to UTC times before
        /// it and after the previous entry. Offsets are in seconds and match the tick chain divided
        /// by 10,000,000. Entries must stay in ascending order. In this list, every entry has
        /// exactly one offset because UTC time has no gaps or overlaps.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(25600, "LMT"));
            // Times before this threshold use LMT. The thresholds here match the tick boundaries
            // of UtcToLocal and GetNextDSTChange, shifted by one constant number of seconds.
            ITimeZoneThreshold timeZoneThreshold = new TimeZoneThreshold(2066835200L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);

            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(25590, "PLMT"));
            timeZoneThreshold = new TimeZoneThreshold(2219331210L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            timeZoneThreshold = new TimeZoneThreshold(3218803200L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(28800, "IDT-8"));
            timeZoneThreshold = new TimeZoneThreshold(3288265200L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(32400, "JST-9"));
            timeZoneThreshold = new TimeZoneThreshold(3303039600L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            timeZoneThreshold = new TimeZoneThreshold(3352813200L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(28800, "IDT-8"));
            timeZoneThreshold = new TimeZoneThreshold(3613132800L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            timeZoneThreshold = new TimeZoneThreshold(3755260800L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(28800, "IDT-8"));
            timeZoneThreshold = new TimeZoneThreshold(4242729600L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            timeZoneThreshold = new TimeZoneThreshold(6216800400L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
    
            // The wrapper stops callers from changing the cached list through the returned
            // reference.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
        /// <summary>
        /// Used only to serialize the first build of _localThresholds.
        /// </summary>
        private readonly object _lockLocalObj = new object();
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
        /// Each threshold is a UTC threshold plus an offset. For example, 2066860790 = 2066835200 +
        /// 25590, so the end of a single-offset range uses the offset that starts next. The UTC
        /// threshold plus the offset that was in force until then closes the window where both
        /// offsets apply.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(25600, "LMT"));
            ITimeZoneThreshold timeZoneThreshold = new TimeZoneThreshold(2066860790L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);

            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(25590, "PLMT"));
            timeZoneThreshold = new TimeZoneThreshold(2219356410L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(25590, "PLMT"));
            timeZoneOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            // Local times from 2219356410 up to 2219356800 (2219331210 + 25590) can be read with
            // either offset, so this entry lists both, with the older offset first.
            timeZoneThreshold = new TimeZoneThreshold(2219356800L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            timeZoneThreshold = new TimeZoneThreshold(3218832000L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(28800, "IDT-8"));
            timeZoneThreshold = new TimeZoneThreshold(3288297600L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(32400, "JST-9"));
            timeZoneThreshold = new TimeZoneThreshold(3303064800L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            // The 9 h to 7 h change repeats two hours of wall-clock time, from 3303064800 up to
            // 3303072000.
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(32400, "JST-9"));
            timeZoneOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            timeZoneThreshold = new TimeZoneThreshold(3303072000L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            timeZoneThreshold = new TimeZoneThreshold(3352842000L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(28800, "IDT-8"));
            timeZoneThreshold = new TimeZoneThreshold(3613158000L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(28800, "IDT-8"));
            timeZoneOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            timeZoneThreshold = new TimeZoneThreshold(3613161600L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            timeZoneThreshold = new TimeZoneThreshold(3755289600L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(28800, "IDT-8"));
            timeZoneThreshold = new TimeZoneThreshold(4242754800L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(28800, "IDT-8"));
            timeZoneOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            timeZoneThreshold = new TimeZoneThreshold(4242758400L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);
        
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            timeZoneThreshold = new TimeZoneThreshold(6216825600L, timeZoneOffsets);
            thresholds.Add(timeZoneThreshold);

            // Unlike the UTC list, some entries here carry two offsets. A consumer has to accept a
            // list with more than one offset.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Used only to serialize the first creation of _infoObj.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Lazily creates one TimeZoneThresholdInfo per converter, using the same double-checked
        /// pattern as the threshold lists.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            // Passes this instance in, so the info object has access to both
                            // threshold getters above.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
