/*
 * Converts date/times between UTC and a fixed local time zone by comparing raw tick counts against
 * hard-coded boundaries and adding or subtracting one of three offsets: 14309 s, 4 h or 3 h.
 * UtcToLocal and LocalToUtc use the same transition points, one seen from each side.
 * GetNextDSTChange reuses LocalToUtc for non-UTC input and returns the next UTC boundary. The two
 * threshold tables list the same periods in seconds, each offset applying up to its threshold.
 * Each table, and the info object, is built lazily on first request, cached in a field, and
 * guarded by its own lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Converts between UTC and local date/time for time zone America/Barbados,
    /// Pre-Epoch time offset: -04:00:00, Post-Epoch time offset: -04:00:00
    /// </summary>
    internal sealed class Converter72 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        // Lock objects
        private readonly Object _lockUtcObj = new Object();
        /// <summary>
        /// Each cached value has its own lock, so building one table never waits for another to be
        /// built.
        /// </summary>
        private readonly Object _lockLocalObj = new Object();
        private readonly Object _lockInfoObj = new Object();

        // Saved getter values
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// These three caches stay null until their getter first runs; after that the getters
        /// return the same instance every time.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Gets the Epic-assigned id for the representative time zone
        /// </summary>
        public String TimeZoneId
        {
            // Fixed value; this converter always reports the same id.
            get { return "72"; }
        }

        /// <summary>
        /// Gets the IANA-assigned name for the representative time zone
        /// </summary>
        public String TimeZoneName
        {
            get { return "America/Barbados"; }
        }

        /// <summary>
        /// Converts a date/time value from UTC to time zone-local for this time zone
        /// </summary>
        /// <param name="utc">Date/time value to convert, in UTC</param>
        /// <returns>The specified date/time, converted from UTC to time zone-local</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only the tick count is used; the Kind of the input is not checked, so a local value
            // passed here is treated as UTC.
            Int64 ticks = utc.Ticks;
            // This first split sends instants before this boundary to the nested chain and later
            // ones to the two checks below.
            if (ticks < 624606552000000000L)
            {
                if (ticks < 606839183090000000L)
                {
                    // Subtracting 14309 s (143090000000 ticks) from a tick count under that amount
                    // would go negative, which the DateTime constructor rejects. Math.Max clamps
                    // to tick 0 instead; for example, ticks of 100000000000 yield
                    // DateTime.MinValue.
                    return new DateTime(Math.Max(ticks - 143090000000L, 0L), DateTimeKind.Unspecified);
                }
                if (ticks < 609363791090000000L)
                {
                    // The offset is still 14309 s, the same as in the branch above; only the
                    // threshold name changes at this boundary.
                    return new DateTime(ticks - 143090000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 623565360000000000L)
                {
                    // 144000000000 ticks is 4 h (14400 s), the AST offset in the threshold tables.
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 623705400000000000L)
                {
                    // The offset is again 4 h; the boundary above separates two AST periods whose
                    // offsets are equal.
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 623802132000000000L)
                {
                    // 108000000000 ticks is 3 h (ADT). For example, UTC ticks 623705400000000000
                    // become local 623705292000000000 here, 3600 s later than the 4 h branch would
                    // have given.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 623971512000000000L)
                {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 624116628000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 624286008000000000L)
                {
                    return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
                }
                if (ticks < 624431124000000000L)
                {
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
                }
                // Between the last inner boundary and the outer split, the offset reverts to 4 h.
                return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 624743028000000000L)
            {
                return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
            }
            // From this boundary onward every instant uses 4 h; this matches the last UTC
            // threshold, whose offset is AST.
            return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Converts a date/time value from time zone-local to UTC for this time zone
        /// </summary>
        /// <param name="local">Date/time value to convert, in time zone-local</param>
        /// <returns>The specified date/time, converted from time zone-local to UTC</returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Local boundaries equal UTC boundaries minus the offset in force before each change.
            // Result Kind is Utc, unlike UtcToLocal, which returns Unspecified.
            Int64 ticks = local.Ticks;
            if (ticks < 624116520000000000L)
            {
                // Below this point the 14309 s offset applies, including local times below tick 0
                // plus 14309 s, which UtcToLocal clamps to zero.
                if (ticks < 606839040000000000L)
                {
                    return new DateTime(ticks + 143090000000L, DateTimeKind.Utc);
                }
                if (ticks < 609363647090000000L)
                {
                    return new DateTime(ticks + 143090000000L, DateTimeKind.Utc);
                }
                // This 91 s window (910000000 ticks) is where local clocks repeat when the offset
                // grows from 14309 s to 14400 s. The local table lists both offsets here, and the
                // code picks the 14309 s one.
                if (ticks < 609363648000000000L)
                {
                    return new DateTime(ticks + 143090000000L, DateTimeKind.Utc);
                }
                if (ticks < 623565216000000000L)
                {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                // Local times skipped at the change to 3 h fall here and get +4 h. For example,
                // 623705256000000000 up to 623705292000000000 is never produced by UtcToLocal, yet
                // is still converted.
                if (ticks < 623705292000000000L)
                {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                if (ticks < 623801988000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                // This one-hour repeated window appears where ADT ends. Both ADT and AST are
                // listed in the local table; the code resolves it to ADT (+3 h), the earlier of
                // the two UTC instants.
                if (ticks < 623802024000000000L)
                {
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
                }
                if (ticks < 623971404000000000L)
                {
                    return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
                }
                // This else branch covers both the ADT period and the repeated hour up to the
                // outer split, since both use +3 h.
                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
            }
            if (ticks < 624285900000000000L)
            {
                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
            }
            if (ticks < 624430980000000000L)
            {
                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
            }
            // This is another repeated hour at the end of ADT, resolved to +3 h in the same way as
            // above.
            if (ticks < 624431016000000000L)
            {
                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
            }
            if (ticks < 624606444000000000L)
            {
                return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
            }
            if (ticks < 624742884000000000L)
            {
                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
            }
            // This is the last repeated hour, again resolved to ADT.
            if (ticks < 624742920000000000L)
            {
                return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
            }
            // After the last local boundary every value gets +4 h.
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Gets the next time zone transition to or from Daylight Saving/Summer Time
        /// </summary>
        /// <param name="current">Current date/time, in either UTC or time zone-local</param>
        /// <returns>The earliest Daylight Saving/Summer Time transition occurring after the specified date, in UTC</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified kinds are taken to be local to this zone and converted
            // first, so the comparisons below always run on UTC ticks.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            Int64 ticks = current.Ticks;
            // The returned value is the first UTC boundary strictly after the input; an input
            // exactly on a boundary gets the following one. The UtcToLocal boundaries where the
            // offset does not change (14309 s to 14309 s, and 4 h to 4 h) are not listed.
            if (ticks < 609363791090000000L)
            {
                return new DateTime(609363791090000000L, DateTimeKind.Utc);
            }
            if (ticks < 623705400000000000L)
            {
                return new DateTime(623705400000000000L, DateTimeKind.Utc);
            }
            if (ticks < 623802132000000000L)
            {
                return new DateTime(623802132000000000L, DateTimeKind.Utc);
            }
            if (ticks < 623971512000000000L)
            {
                return new DateTime(623971512000000000L, DateTimeKind.Utc);
            }
            if (ticks < 624116628000000000L)
            {
                return new DateTime(624116628000000000L, DateTimeKind.Utc);
            }
            if (ticks < 624286008000000000L)
            {
                return new DateTime(624286008000000000L, DateTimeKind.Utc);
            }
            if (ticks < 624431124000000000L)
            {
                return new DateTime(624431124000000000L, DateTimeKind.Utc);
            }
            if (ticks < 624606552000000000L)
            {
                return new DateTime(624606552000000000L, DateTimeKind.Utc);
            }
            if (ticks < 624743028000000000L)
            {
                return new DateTime(624743028000000000L, DateTimeKind.Utc);
            }
            // This fixed value is the final UTC threshold's instant in ticks, returned for every
            // input at or past the previous boundary.
            return new DateTime(642815280000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Gets an immutable collection of UTC time zone thresholds for this time zone
        /// </summary>
        /// <returns>The time zone thresholds</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The check outside the lock avoids locking once the cache is set. The check inside
            // the lock ensures that two threads arriving together build the table only once.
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

        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Thresholds are added in ascending order, and each offset list holds the offset in
            // force up to that threshold.
            List<ITimeZoneThreshold> result = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // A UTC instant maps to exactly one local time, so every UTC threshold carries a
            // single offset.
            offsets.Add(new TimeZoneOffset(-14309, "LMT"));
            ITimeZoneThreshold t1 = new TimeZoneThreshold(2619230309L, offsets);
            result.Add(t1);
            // A new list is created for each threshold, so no two thresholds share an offset list.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14309, "BMT"));
            t1 = new TimeZoneThreshold(2871691109L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            t1 = new TimeZoneThreshold(4291848000L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            t1 = new TimeZoneThreshold(4305852000L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            t1 = new TimeZoneThreshold(4315525200L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            t1 = new TimeZoneThreshold(4332463200L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            t1 = new TimeZoneThreshold(4346974800L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            t1 = new TimeZoneThreshold(4363912800L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            t1 = new TimeZoneThreshold(4378424400L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            t1 = new TimeZoneThreshold(4395967200L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            t1 = new TimeZoneThreshold(4409614800L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            // Each UTC threshold equals the matching UtcToLocal tick boundary divided by 10000000,
            // minus 58064688000 s. For example, 6216840000 + 58064688000 = 64281528000 s, which is
            // the 642815280000000000 ticks returned by GetNextDSTChange.
            t1 = new TimeZoneThreshold(6216840000L, offsets);
            result.Add(t1);
            // Wrapping the list means callers cannot add or remove thresholds through the returned
            // collection.
            return new ReadOnlyCollection<ITimeZoneThreshold>(result);
        }

        /// <summary>
        /// Gets an immutable collection of local time zone thresholds for this time zone
        /// </summary>
        /// <returns>The time zone thresholds</returns>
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

        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> result = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // Local thresholds use the same seconds scale, shifted by the offset in force. For
            // example, 2619230309 − 14309 = 2619216000.
            offsets.Add(new TimeZoneOffset(-14309, "LMT"));
            ITimeZoneThreshold t1 = new TimeZoneThreshold(2619216000L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14309, "BMT"));
            t1 = new TimeZoneThreshold(2871676709L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14309, "BMT"));
            // Two offsets mark a local range that occurs twice, here the 91 s between 2871676709
            // and 2871676800. The order matches the choice made in LocalToUtc, the old offset
            // first.
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            t1 = new TimeZoneThreshold(2871676800L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            // No entry marks the local times skipped when a 3 h offset begins. They stay inside
            // the preceding single-offset AST ranges, as in LocalToUtc.
            t1 = new TimeZoneThreshold(4291833600L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            t1 = new TimeZoneThreshold(4305841200L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            t1 = new TimeZoneThreshold(4315510800L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            // This ADT/AST pair covers the one-hour range 4315510800 to 4315514400 that LocalToUtc
            // resolves to +3 h.
            t1 = new TimeZoneThreshold(4315514400L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            t1 = new TimeZoneThreshold(4332452400L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            t1 = new TimeZoneThreshold(4346960400L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            t1 = new TimeZoneThreshold(4346964000L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            t1 = new TimeZoneThreshold(4363902000L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            t1 = new TimeZoneThreshold(4378410000L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            t1 = new TimeZoneThreshold(4378413600L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            t1 = new TimeZoneThreshold(4395956400L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            t1 = new TimeZoneThreshold(4409600400L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "ADT"));
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            t1 = new TimeZoneThreshold(4409604000L, offsets);
            result.Add(t1);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            // This final local threshold is the last UTC threshold minus 14400 s, the AST offset.
            t1 = new TimeZoneThreshold(6216825600L, offsets);
            result.Add(t1);
            return new ReadOnlyCollection<ITimeZoneThreshold>(result);
        }

        #region ITimeZoneThresholdInfoProvider Members

        /// <summary>
        /// Gets an object containing information about UTC and local time zone thresholds for this time zone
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
                            // The info object is built once, with this converter passed in, using
                            // the same double-checked locking as the threshold getters.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }

        #endregion ITimeZoneThresholdInfoProvider Members
    }
}
