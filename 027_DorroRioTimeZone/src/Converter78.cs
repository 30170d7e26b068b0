/*
 * Converts between UTC and local wall-clock time for a second zone with the same table-driven
 * scheme. Ascending tick bounds select a fixed offset in seconds, and GetNextDSTChange returns the
 * next UTC bound where that offset changes. The changes are also published as UTC and local
 * threshold lists and as a TimeZoneThresholdInfo wrapping the converter, each built lazily under
 * its own lock and cached. Here every table is a single flat sequence of tests with no outer
 * split.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// All conversion and threshold members are explicit interface implementations; only the two
    /// string properties are public.
    /// </summary>
    internal sealed class Converter78 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Null until the first GetUtcThresholds call fills it.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// Separate locks let the three caches initialize independently.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        public string TimeZoneId
        {
            get { return "78"; }
        }

        public string TimeZoneName
        {
            get{ return "America/El_Salvador"; }
        }
        /// <summary>
        /// Returns the offset of the first bound the ticks fall below, added as ticks. The input
        /// Kind is ignored, and the result is Unspecified. Example: 626900000000000000 fails the
        /// first three tests, passes the test against 626953140000000000, and gets −18000 s, that
        /// is −180000000000 ticks.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            if (ticks < 605893174080000000L)
                return new DateTime(Math.Max(ticks + (-21408L * TimeSpan.TicksPerSecond), 0L), DateTimeKind.Unspecified);

            // Both sides of this bound use −21600, so GetNextDSTChange skips it.
            if (ticks < 626720760000000000L)
                return new DateTime(ticks + (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

            if (ticks < 626826168000000000L)
                return new DateTime(ticks + (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

            if (ticks < 626953140000000000L)
                return new DateTime(ticks + (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

            if (ticks < 627140664000000000L)
                return new DateTime(ticks + (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

            if (ticks < 627267636000000000L)
                return new DateTime(ticks + (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);

            // After the last bound the offset stays −21600.
            return new DateTime(ticks + (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Unspecified);
        }
        /// <summary>
        /// The first bound is the UTC bound moved by −21600: 605893174080000000 − 216000000000 =
        /// 605892958080000000. The 192 local seconds that repeat when −21408 becomes −21600
        /// therefore have no branch of their own and are converted with −21600. Later fall-back
        /// overlaps get their own branch and keep −18000. The result is marked Utc whatever the
        /// input Kind.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            if (ticks < 605892958080000000L)
                return new DateTime(ticks - (-21408L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            if (ticks < 626720544000000000L)
                return new DateTime(ticks - (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            // Local ticks skipped when −21600 becomes −18000, from 626825952000000000 up to this
            // bound, are converted with −21600.
            if (ticks < 626825988000000000L)
                return new DateTime(ticks - (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            if (ticks < 626952924000000000L)
                return new DateTime(ticks - (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            // Fall-back overlap: the 3600 seconds from 626952924000000000 to 626952960000000000
            // repeat and keep −18000.
            if (ticks < 626952960000000000L)
                return new DateTime(ticks - (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            if (ticks < 627140484000000000L)
                return new DateTime(ticks - (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            if (ticks < 627267420000000000L)
                return new DateTime(ticks - (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            // The second overlap, again resolved with −18000.
            if (ticks < 627267456000000000L)
                return new DateTime(ticks - (-18000L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);

            return new DateTime(ticks - (-21600L * TimeSpan.TicksPerSecond), DateTimeKind.Utc);
        }
        /// <summary>
        /// Returns the first UTC bound strictly after current where the offset changes. The first
        /// bound counts, since the offset moves by 192 seconds there, while 626720760000000000 does
        /// not. Input not marked Utc goes through the explicit LocalToUtc first, and an input equal
        /// to a bound gets the next one.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc (current);

            long ticks = current.Ticks;
            if (ticks < 605893174080000000L)
                return new DateTime(605893174080000000L, DateTimeKind.Utc);

            if (ticks < 626826168000000000L)
                return new DateTime(626826168000000000L, DateTimeKind.Utc);

            if (ticks < 626953140000000000L)
                return new DateTime(626953140000000000L, DateTimeKind.Utc);

            if (ticks < 627140664000000000L)
                return new DateTime(627140664000000000L, DateTimeKind.Utc);

            if (ticks < 627267636000000000L)
                return new DateTime(627267636000000000L, DateTimeKind.Utc);

            // Past the last change the same fixed instant is returned as for the other converter,
            // matching the last UTC threshold 6216847200.
            return new DateTime(642815352000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// The outer null test avoids the lock after the first build; the inner test stops a
        /// waiting thread from building the list again.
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
        /// Seven entries, one per UtcToLocal branch and in the same order, each closing the span
        /// with the offset and abbreviation it carries. The gap between 2524629408 and
        /// 605893174080000000 is the same number of seconds as in the other converter's tables.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();

            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21408, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2524629408, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4607388000, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4617928800, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4630626000, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4649378400, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4662075600, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(6216847200, offsets);
            list.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Same lazy build as GetUtcThresholds, under its own lock.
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
        /// Local values are the UTC ones shifted by an offset from each change, e.g. 2524629408 −
        /// 21600 = 2524607808 ends LMT at the earlier local reading. That first change has no
        /// two-offset entry. Each CDT-to-CST change does get one, e.g. 4630604400 then 4630608000,
        /// which are 3600 seconds apart.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();

            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21408, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2524607808, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4607366400, offsets);
            list.Add(threshold);


            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4617910800, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4630604400, offsets);
            list.Add(threshold);


            // This entry covers the window of repeated local times, where both offsets apply; CDT
            // is listed first.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4630608000, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4649360400, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            threshold = new TimeZoneThreshold(4662054000, offsets);
            list.Add(threshold);


            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "CDT"));
            offsets.Add(new TimeZoneOffset(-21600, "CST"));
            threshold = new TimeZoneThreshold(4662057600, offsets);
            list.Add(threshold);

            // This final entry is the last UTC threshold shifted by −21600.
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
            // Double-checked creation of the wrapper around this converter; readers after the
            // first share the cached instance.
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
