/*
 * Converts between UTC and local wall-clock time for one zone by testing raw tick counts against
 * hard-coded ascending bounds and adding or subtracting a fixed offset in seconds. It also reports
 * the next UTC instant at which that offset changes. UtcToLocal and LocalToUtc each use their own
 * table, and GetNextDSTChange reuses LocalToUtc for any input not marked Utc. The same changes are
 * also published as two threshold lists, one keyed in UTC and one in local time. Each list is
 * built on first request and cached in its own field under its own lock, and ThresholdInfo wraps
 * the converter itself once in a cached TimeZoneThresholdInfo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Members are implemented explicitly, so the conversions and threshold lists can be reached
    /// only through an ITimeConverter or ITimeZoneThresholdInfoProvider reference; the two string
    /// properties are the only public members.
    /// </summary>
    internal sealed class Converter77 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Null until the first GetUtcThresholds call builds the list; after that the same instance
        /// is returned.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Null until ThresholdInfo is first read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// One lock per cache, so building one list never waits on building another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        public string TimeZoneId
        {
            get { return "77"; }
        }

        public string TimeZoneName
        {
            get{ return "America/Costa_Rica"; }
        }
        /// <summary>
        /// Finds the span holding the instant by comparing ticks against exclusive upper bounds in
        /// ascending order, then adds that span's offset converted to ticks. The input Kind is not
        /// checked, and the result is Unspecified. The outer test splits the bounds into two groups
        /// to shorten the search. Example: 600000000000000000 enters the inner group, fails the
        /// first test, passes the second, and gets −20173 s, that is −201730000000 ticks.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            if (ticks < 628313112000000000L)
            {
                if (ticks < 596110953730000000L)
                    return new DateTime(Math.Max(ticks + (-20173L * TimeSpan.TicksPerSecond), 0L), DateTimeKind.Unspecified);

                if (ticks < 605905257730000000L)
                    return new DateTime(ticks + (-20173L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

                // The bound after this branch separates two spans that both use −21600, so nothing
                // changes across it; GetNextDSTChange leaves it out.
                if (ticks < 624196152000000000L)
                    return new DateTime(ticks + (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

                if (ticks < 624243672000000000L)
                    return new DateTime(ticks + (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

                // From here spans alternate between −18000 and −21600, and each bound is a UTC
                // instant where the offset flips.
                if (ticks < 624328308000000000L)
                    return new DateTime(ticks + (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

                if (ticks < 624558168000000000L)
                    return new DateTime(ticks + (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

                if (ticks < 624642804000000000L)
                    return new DateTime(ticks + (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

                if (ticks < 627998616000000000L)
                    return new DateTime(ticks + (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

                if (ticks < 628139412000000000L)
                    return new DateTime(ticks + (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

                // Instants from the last inner bound up to the outer split at 628313112000000000
                // use −21600.
                return new DateTime(ticks + (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);
            }

            if (ticks < 628362324000000000L)
                return new DateTime(ticks + (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

            // After the last bound the offset stays −21600 with no upper limit.
            return new DateTime(ticks + (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);
        }
        /// <summary>
        /// Subtracts the span's offset to get UTC, using the UTC bounds moved into local time:
        /// 596110953730000000 − 201730000000 ticks (20173 s) = 596110752000000000. The input Kind
        /// is not checked, and the result is marked Utc. Wherever a change has two local readings,
        /// a pair of branches with the same offset brackets the time between them.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            if (ticks < 624642624000000000L)
            {
                if (ticks < 596110752000000000L)
                    return new DateTime(ticks - (-20173L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

                if (ticks < 605905041730000000L)
                    return new DateTime(ticks - (-20173L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

                // The offset drops from −20173 to −21600 here, so local ticks in
                // [605905041730000000, 605905056000000000) occur twice, 1427 seconds in all. This
                // branch converts them with the earlier −20173.
                if (ticks < 605905056000000000L)
                    return new DateTime(ticks - (-20173L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

                if (ticks < 624195936000000000L)
                    return new DateTime(ticks - (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

                // The offset rises from −21600 to −18000, so local ticks in [624243456000000000,
                // 624243492000000000) never occur. They land in this branch and are converted with
                // −21600.
                if (ticks < 624243492000000000L)
                    return new DateTime(ticks - (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

                if (ticks < 624328092000000000L)
                    return new DateTime(ticks - (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

                // The offset falls back from −18000 to −21600, and the 3600 seconds before
                // 624328128000000000 repeat. This branch keeps the earlier −18000 for them.
                if (ticks < 624328128000000000L)
                    return new DateTime(ticks - (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

                if (ticks < 624557988000000000L)
                    return new DateTime(ticks - (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

                // Local ticks from the last inner bound up to the outer split at
                // 624642624000000000 use −18000.
                return new DateTime(ticks - (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);
            }

            if (ticks < 627998436000000000L)
                return new DateTime(ticks - (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            if (ticks < 628139196000000000L)
                return new DateTime(ticks - (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            // This is a 3600-second fall-back overlap that again keeps −18000.
            if (ticks < 628139232000000000L)
                return new DateTime(ticks - (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            if (ticks < 628312932000000000L)
                return new DateTime(ticks - (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            if (ticks < 628362108000000000L)
                return new DateTime(ticks - (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            // The last overlap in the table, resolved with −18000 like the others.
            if (ticks < 628362144000000000L)
                return new DateTime(ticks - (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            // After the last change the offset is −21600.
            return new DateTime(ticks - (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);
        }
        /// <summary>
        /// Returns the first UTC bound strictly after current where the offset value changes.
        /// Bounds between spans with the same offset, such as 596110953730000000 and
        /// 624196152000000000, are skipped. Any Kind other than Utc, Unspecified included, is
        /// treated as local and converted first; the cast is needed because LocalToUtc is
        /// implemented explicitly. An input equal to a bound gets the next bound, because every
        /// test uses &lt;. Example: 624243672000000000 returns 624328308000000000.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc (current);

            long ticks = current.Ticks;
            if (ticks < 605905257730000000L)
                return new DateTime(605905257730000000L, DateTimeKind.Utc);

            if (ticks < 624243672000000000L)
                return new DateTime(624243672000000000L, DateTimeKind.Utc);

            if (ticks < 624328308000000000L)
                return new DateTime(624328308000000000L, DateTimeKind.Utc);

            if (ticks < 624558168000000000L)
                return new DateTime(624558168000000000L, DateTimeKind.Utc);

            if (ticks < 624642804000000000L)
                return new DateTime(624642804000000000L, DateTimeKind.Utc);

            if (ticks < 627998616000000000L)
                return new DateTime(627998616000000000L, DateTimeKind.Utc);

            if (ticks < 628139412000000000L)
                return new DateTime(628139412000000000L, DateTimeKind.Utc);

            if (ticks < 628313112000000000L)
                return new DateTime(628313112000000000L, DateTimeKind.Utc);

            if (ticks < 628362324000000000L)
                return new DateTime(628362324000000000L, DateTimeKind.Utc);

            // Past the last known change a fixed instant is returned. It sits the same distance in
            // seconds from the last UTC threshold, 6216847200, as 605905257730000000 does from
            // 2525837773.
            return new DateTime(642815352000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Double-checked lazy build: the outer null test skips the lock once the list exists. The
        /// inner test stops a thread that was waiting on the lock from building the list a second
        /// time.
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
            return _utcThresholds;
        }
        /// <summary>
        /// Builds twelve entries, one for each UtcToLocal branch and in the same order. Each value
        /// closes the span whose offset and abbreviation it carries; for example, 2525837773 ends
        /// the −20173 SJMT span just as 605905257730000000 does in UtcToLocal. Every entry gets its
        /// own new offset list.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();

            var offsets = new List<ITimeZoneOffset>();
            // Offsets are seconds added to UTC to get local time, so negative values mean local
            // time is behind UTC.
            offsets.Add(new TimeZoneOffset(-20173, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1546407373, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-20173, "SJMT"));
            threshold = new TimeZoneThreshold(2525837773, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4354927200, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4359679200, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4368142800, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4391128800, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4399592400, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4735173600, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4749253200, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4766623200, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4771544400, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(6216847200, offsets);
            list.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Same lazy, double-checked build as GetUtcThresholds, but under a separate lock.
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
        /// Each local value is its UTC counterpart plus an offset taken from the change, e.g.
        /// 1546407373 − 20173 = 1546387200. Where clocks go back, the single-offset entry ends at
        /// the earlier local reading, and an entry that lists both offsets runs to the later one,
        /// e.g. 2525816173 and 2525817600, which are 1427 seconds apart. Where clocks go forward,
        /// the single entry ends at the later reading, 4359679200 − 18000 = 4359661200, so local
        /// times that never occur fall in the earlier span.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();

            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-20173, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1546387200, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-20173, "SJMT"));
            threshold = new TimeZoneThreshold(2525816173, offsets);
            list.Add(threshold);


            // The window of repeated local times; the earlier offset comes first in the list.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-20173, "SJMT"));
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(2525817600, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4354905600, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4359661200, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4368121200, offsets);
            list.Add(threshold);


            // A 3600-second fall-back overlap that lists CDT before CST.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4368124800, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4391110800, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4399570800, offsets);
            list.Add(threshold);


            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4399574400, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4735155600, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4749231600, offsets);
            list.Add(threshold);


            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4749235200, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4766605200, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4771522800, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4771526400, offsets);
            list.Add(threshold);

            // This last entry is the last UTC threshold shifted by −21600.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(6216825600, offsets);
            list.Add(threshold);


            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// This property returns an object that allows access to sets of 
        /// ITimeZoneThreshold objects in utc and local forms.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            // Same double-checked caching. The wrapper is given this converter, so concurrent
            // first readers share a single instance.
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
    }
}
