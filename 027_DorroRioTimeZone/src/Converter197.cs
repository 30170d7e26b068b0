/*
 * Converts between UTC and local wall-clock time for one fixed zone. It compares a DateTime's raw
 * 100-nanosecond tick count against hard-coded boundaries, then adds or subtracts a fixed offset.
 * UtcToLocal, LocalToUtc and GetNextDSTChange share one set of UTC boundaries; the local
 * boundaries in LocalToUtc are those same instants shifted by an offset. The same history is also
 * exposed as two read-only threshold lists, one in UTC terms and one in local terms. Each list,
 * like the ThresholdInfo wrapper, is built on first request under its own lock and cached in an
 * instance field, while the three conversion methods keep no state.
 */
using System;
using System.Collections.Generic;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Both interfaces are implemented explicitly, so the conversion and threshold members can only
    /// be reached through an ITimeConverter or ITimeZoneThresholdInfoProvider reference; only
    /// TimeZoneId and TimeZoneName are public on the class itself.
    /// </summary>
    internal sealed class Converter197 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Cached UTC threshold list; it stays null until the first GetUtcThresholds call builds
        /// it.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Cached local threshold list; it stays null until the first GetLocalThresholds call
        /// builds it.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        public string TimeZoneId
        {
            get { return "197"; }
        }

        public string TimeZoneName
        {
            get { return "Australia/Darwin"; }
        }

        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            // Every instant at or after the last boundary goes straight to the 9 h 30 min offset,
            // so the inner chain is walked only for earlier values.
            if (ticks < 613223694000000000L)
            {
                if (ticks < 597714886000000000L) { return new DateTime(ticks + 314000000000L, DateTimeKind.Unspecified); }
                if (ticks < 599054076000000000L) { return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified); }
                if (ticks < 604630314000000000L) { return new DateTime(ticks + 342000000000L, DateTimeKind.Unspecified); }
                if (ticks < 604702062000000000L) { return new DateTime(ticks + 378000000000L, DateTimeKind.Unspecified); }
                if (ticks < 612519570000000000L) { return new DateTime(ticks + 342000000000L, DateTimeKind.Unspecified); }
                if (ticks < 612594702000000000L) { return new DateTime(ticks + 378000000000L, DateTimeKind.Unspecified); }
                if (ticks < 612751986000000000L) { return new DateTime(ticks + 342000000000L, DateTimeKind.Unspecified); }
                if (ticks < 612909198000000000L) { return new DateTime(ticks + 378000000000L, DateTimeKind.Unspecified); }
                if (ticks < 613072530000000000L) { return new DateTime(ticks + 342000000000L, DateTimeKind.Unspecified); }
                return new DateTime(ticks + 378000000000L, DateTimeKind.Unspecified);
            }
            else { return new DateTime(ticks + 342000000000L, DateTimeKind.Unspecified); }
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            // 612909540000000000 is the UTC boundary 612909198000000000 plus 342000000000; the
            // split only shortens the search, and the branches on both sides continue one
            // ascending sequence.
            if (ticks < 612909540000000000L)
            {
                // Math.Max keeps the result at zero or above, so a local value within 8 h 43 min
                // 20 s of DateTime.MinValue yields MinValue instead of a negative tick count,
                // which the DateTime constructor would reject.
                if (ticks < 597715210000000000L) { return new DateTime(Math.Max(ticks - 314000000000L, 0L), DateTimeKind.Utc); }
                if (ticks < 599054418000000000L) { return new DateTime(ticks - 324000000000L, DateTimeKind.Utc); }
                if (ticks < 604630692000000000L) { return new DateTime(ticks - 342000000000L, DateTimeKind.Utc); }
                if (ticks < 604702404000000000L) { return new DateTime(ticks - 378000000000L, DateTimeKind.Utc); }
                if (ticks < 604702440000000000L) { return new DateTime(ticks - 378000000000L, DateTimeKind.Utc); }
                if (ticks < 612519948000000000L) { return new DateTime(ticks - 342000000000L, DateTimeKind.Utc); }
                if (ticks < 612595044000000000L) { return new DateTime(ticks - 378000000000L, DateTimeKind.Utc); }
                if (ticks < 612595080000000000L) { return new DateTime(ticks - 378000000000L, DateTimeKind.Utc); }
                if (ticks < 612752364000000000L) { return new DateTime(ticks - 342000000000L, DateTimeKind.Utc); }
                return new DateTime(ticks - 378000000000L, DateTimeKind.Utc);
            }
            if (ticks < 612909576000000000L) { return new DateTime(ticks - 378000000000L, DateTimeKind.Utc); }
            if (ticks < 613072908000000000L) { return new DateTime(ticks - 342000000000L, DateTimeKind.Utc); }
            if (ticks < 613224036000000000L) { return new DateTime(ticks - 378000000000L, DateTimeKind.Utc); }
            if (ticks < 613224072000000000L) { return new DateTime(ticks - 378000000000L, DateTimeKind.Utc); }
            return new DateTime(ticks - 342000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the first boundary strictly after current, as a Utc DateTime, so a value exactly
        /// on a boundary yields the next one. The boundaries include every offset change in the
        /// table, not only daylight-saving switches. Every input past the last boundary yields the
        /// same fixed instant.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including Unspecified, is read as local time of this zone
            // and converted first, so the comparisons below always run on UTC ticks.
            if (current.Kind != DateTimeKind.Utc) { current = ((ITimeConverter)this).LocalToUtc(current); }
            long ticks = current.Ticks;
            if (ticks < 613223694000000000L)
            {
                if (ticks < 597714886000000000L) { return new DateTime(597714886000000000L, DateTimeKind.Utc); }
                if (ticks < 599054076000000000L) { return new DateTime(599054076000000000L, DateTimeKind.Utc); }
                if (ticks < 604630314000000000L) { return new DateTime(604630314000000000L, DateTimeKind.Utc); }
                if (ticks < 604702062000000000L) { return new DateTime(604702062000000000L, DateTimeKind.Utc); }
                if (ticks < 612519570000000000L) { return new DateTime(612519570000000000L, DateTimeKind.Utc); }
                if (ticks < 612594702000000000L) { return new DateTime(612594702000000000L, DateTimeKind.Utc); }
                if (ticks < 612751986000000000L) { return new DateTime(612751986000000000L, DateTimeKind.Utc); }
                if (ticks < 612909198000000000L) { return new DateTime(612909198000000000L, DateTimeKind.Utc); }
                if (ticks < 613072530000000000L) { return new DateTime(613072530000000000L, DateTimeKind.Utc); }
                return new DateTime(613223694000000000L, DateTimeKind.Utc);
            }
            else { return new DateTime(642814794000000000L, DateTimeKind.Utc); }
        }

        /// <summary>
        /// Double-checked lazy initialisation: the unlocked null test skips the lock once the list
        /// exists. The second test inside the lock stops two threads that both saw null from each
        /// building and storing a list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null) { _utcThresholds = InitializeUtcThresholds(); }
                }
            }
            return _utcThresholds;
        }

        /// <summary>
        /// Builds eleven entries in ascending order, each pairing one threshold value with one
        /// offset and its abbreviation. The offset's first argument matches the tick offsets used
        /// above divided by 10,000,000; for example, 34200 corresponds to 342000000000 ticks.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> timeZoneOffsets;
            ITimeZoneThreshold threshold;
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(31400, "LMT"));
            threshold = new TimeZoneThreshold(1706800600L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(32400, "ACST-9"));
            threshold = new TimeZoneThreshold(1840719600L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            threshold = new TimeZoneThreshold(2398343400L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            threshold = new TimeZoneThreshold(2405518200L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            threshold = new TimeZoneThreshold(3187269000L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            threshold = new TimeZoneThreshold(3194782200L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            threshold = new TimeZoneThreshold(3210510600L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            threshold = new TimeZoneThreshold(3226231800L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            threshold = new TimeZoneThreshold(3242565000L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            threshold = new TimeZoneThreshold(3257681400L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            threshold = new TimeZoneThreshold(6216791400L, timeZoneOffsets);
            list.Add(threshold);
            // Wrapping the list means callers holding the cached result cannot add, remove or
            // replace entries.
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null) { _localThresholds = InitializeLocalThresholds(); }
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Builds the same history in local terms as fifteen entries. After each change to the
        /// shorter offset, an extra entry lists both offsets, because local times in that span
        /// belong to two periods. For example, 2405552400 ends an ACDT-10H-only entry and
        /// 2405556000 follows with both offsets; the gap of 3600 equals 37800 minus 34200. A
        /// forward change gets no such entry: 2398381200 is the UTC value 2398343400 plus 37800, so
        /// the skipped span stays with ACST-9H, as in LocalToUtc.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> timeZoneOffsets;
            ITimeZoneThreshold threshold;
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(31400, "LMT"));
            threshold = new TimeZoneThreshold(1706833000L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(32400, "ACST-9"));
            threshold = new TimeZoneThreshold(1840753800L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            threshold = new TimeZoneThreshold(2398381200L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            threshold = new TimeZoneThreshold(2405552400L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            // Listing both offsets, daylight first, marks the local span that repeats when the
            // offset drops back by 3600.
            threshold = new TimeZoneThreshold(2405556000L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            threshold = new TimeZoneThreshold(3187306800L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            threshold = new TimeZoneThreshold(3194816400L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            threshold = new TimeZoneThreshold(3194820000L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            threshold = new TimeZoneThreshold(3210548400L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            threshold = new TimeZoneThreshold(3226266000L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            threshold = new TimeZoneThreshold(3226269600L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            threshold = new TimeZoneThreshold(3242602800L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            threshold = new TimeZoneThreshold(3257715600L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            threshold = new TimeZoneThreshold(3257719200L, timeZoneOffsets);
            list.Add(threshold);
            timeZoneOffsets = new List<ITimeZoneOffset>();
            timeZoneOffsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            threshold = new TimeZoneThreshold(6216825600L, timeZoneOffsets);
            list.Add(threshold);
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// The info object is built once per converter around this instance, using the same
        /// double-checked locking as the two threshold lists.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null) { _infoObj = new TimeZoneThresholdInfo(this); }
                    }
                }
                return _infoObj;
            }
        }

        /// <summary>
        /// Separate lock objects let the UTC list, the local list and the info object initialise
        /// independently without one blocking another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Null until ThresholdInfo is first read; it is then reused for the converter's lifetime.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
    }
}
