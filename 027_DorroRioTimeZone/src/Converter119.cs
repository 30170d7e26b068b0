/*
 * Converts instants between UTC and the Asia/Jakarta zone using fixed tick boundaries, where each
 * branch adds or subtracts one offset, and exposes the same history as a UTC threshold table and a
 * local threshold table. UtcToLocal and GetNextDSTChange test UTC boundaries in ascending order.
 * LocalToUtc tests local boundaries, each later than its UTC counterpart by the offset that starts
 * there. The two tables and the info object are built lazily, each behind its own lock object, and
 * cached for the life of the instance.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using DorroRio;

    /// <summary>
    /// TZ ID: 119
    /// TZ Name: Asia/Jakarta
    /// </summary>
    internal sealed class Converter119 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Null until GetUtcThresholds first runs; after that the same collection is returned on
        /// every call.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Guards only the first build of _utcThresholds, so building it never waits on the other
        /// two caches.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Null until GetLocalThresholds first runs, then cached like _utcThresholds.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Created on first access to ThresholdInfo and reused afterwards.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        private readonly object _lockInfoObj = new object();

        /// <inheritdoc/>
        public string TimeZoneId
        {
            get
            {
                return "119";
            }
        }

        /// <inheritdoc/>
        public string TimeZoneName
        {
            get
            {
                return "Asia/Jakarta";
            }
        }

        /// <inheritdoc/>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Convert to local time
            long utcTicks = utc.Ticks;

            // Offsets are in 100-nanosecond ticks, so 256320000000 ticks is 25632 seconds,
            // matching the offsets in the threshold tables. The comparison is strict less-than, so
            // an instant exactly on a boundary gets the later offset. The result has Kind
            // Unspecified, and the Kind of utc is not checked.
            if (utcTicks < 589042975680000000L)
            {
                return new DateTime((utcTicks + 256320000000L));
            }
            else if (utcTicks < 606838776000000000L)
            {
                // This branch adds the same 25632 seconds as the one above, so crossing
                // 589042975680000000 does not change the result.
                return new DateTime((utcTicks + 256320000000L));
            }
            else if (utcTicks < 609626904000000000L)
            {
                return new DateTime((utcTicks + 264000000000L));
            }
            else if (utcTicks < 612589554000000000L)
            {
                return new DateTime((utcTicks + 270000000000L));
            }
            else if (utcTicks < 613695420000000000L)
            {
                // 32400 seconds is the largest offset here; the following fall back to 27000
                // seconds makes 1.5 hours of local time occur twice, which LocalToUtc has to
                // resolve.
                return new DateTime((utcTicks + 324000000000L));
            }
            else if (utcTicks < 614517138000000000L)
            {
                return new DateTime((utcTicks + 270000000000L));
            }
            else if (utcTicks < 615147840000000000L)
            {
                return new DateTime((utcTicks + 288000000000L));
            }
            else if (utcTicks < 619461810000000000L)
            {
                return new DateTime((utcTicks + 270000000000L));
            }
            else
            {
                // Every instant from 619461810000000000 on uses 25200 seconds; there is no later
                // boundary.
                return new DateTime((utcTicks + 252000000000L));
            }
        }

        /// <inheritdoc/>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Convert to UTC time
            long localTicks = local.Ticks;

            // Each local boundary is the UTC boundary plus the offset starting there, e.g.
            // 619461810000000000 + 252000000000 = 619462062000000000. The outer test splits off
            // the last change, from 27000 to 25200 seconds.
            if (localTicks < 619462062000000000L)
            {
                if (localTicks < 589043232000000000L)
                {
                    // The clamp keeps the tick count at or above zero: local values below
                    // 256320000000 ticks would otherwise give a negative count, which the DateTime
                    // constructor rejects.
                    return new DateTime(Math.Max((localTicks - 256320000000L), 0L), DateTimeKind.Utc);
                }

                else if (localTicks < 606839040000000000L)
                {
                    // Local times skipped when the offset grew from 25632 to 26400 seconds, from
                    // 606838776000000000 + 256320000000 = 606839032320000000 up to
                    // 606839040000000000, land here and are converted with the earlier offset.
                    return new DateTime((localTicks - 256320000000L), DateTimeKind.Utc);
                }

                else if (localTicks < 609627174000000000L)
                {
                    return new DateTime((localTicks - 264000000000L), DateTimeKind.Utc);
                }

                else if (localTicks < 612589878000000000L)
                {
                    return new DateTime((localTicks - 270000000000L), DateTimeKind.Utc);
                }

                else if (localTicks < 613695690000000000L)
                {
                    return new DateTime((localTicks - 324000000000L), DateTimeKind.Utc);
                }

                else if (localTicks < 613695744000000000L)
                {
                    // At 613695420000000000 UTC the offset dropped from 32400 to 27000 seconds, so
                    // local times from 613695690000000000 to 613695744000000000 occur twice. This
                    // branch reads them with the earlier 32400-second offset, matching the
                    // two-offset entry in the local table.
                    return new DateTime((localTicks - 324000000000L), DateTimeKind.Utc);
                }

                else if (localTicks < 614517426000000000L)
                {
                    return new DateTime((localTicks - 270000000000L), DateTimeKind.Utc);
                }

                else if (localTicks < 615148110000000000L)
                {
                    return new DateTime((localTicks - 288000000000L), DateTimeKind.Utc);
                }

                else if (localTicks < 615148128000000000L)
                {
                    // Half-hour repeated interval, 18000000000 ticks, after the drop from 28800 to
                    // 27000 seconds; the earlier offset wins again.
                    return new DateTime((localTicks - 288000000000L), DateTimeKind.Utc);
                }

                else
                {
                    return new DateTime((localTicks - 270000000000L), DateTimeKind.Utc);
                }
            }

            else if (localTicks < 619462080000000000L)
            {
                // Repeated interval from 619462062000000000 to 619462080000000000 after the drop
                // from 27000 to 25200 seconds, read with the earlier 27000 seconds.
                return new DateTime((localTicks - 270000000000L), DateTimeKind.Utc);
            }

            else
            {
                return new DateTime((localTicks - 252000000000L), DateTimeKind.Utc);
            }
        }

        /// <inheritdoc/>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // If we need to calculate dstChange for local time, put the current value into UTC format.
            if (current.Kind != DateTimeKind.Utc)
            {
                // Any Kind other than Utc, including Unspecified, counts as local here, so a value
                // produced by UtcToLocal is converted back before the search.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long utcTicks = current.Ticks;

            // The first UtcToLocal boundary is not tested, because the offset is 25632 seconds on
            // both sides of it; earlier instants go straight to the first real offset change.
            // Strict less-than means an instant exactly on a boundary returns the following one.
            if (utcTicks < 606838776000000000L)
            {
                return new DateTime(606838776000000000L, DateTimeKind.Utc);
            }

            if (utcTicks < 609626904000000000L)
            {
                return new DateTime(609626904000000000L, DateTimeKind.Utc);
            }

            if (utcTicks < 612589554000000000L)
            {
                return new DateTime(612589554000000000L, DateTimeKind.Utc);
            }

            if (utcTicks < 613695420000000000L)
            {
                return new DateTime(613695420000000000L, DateTimeKind.Utc);
            }

            if (utcTicks < 614517138000000000L)
            {
                return new DateTime(614517138000000000L, DateTimeKind.Utc);
            }

            if (utcTicks < 615147840000000000L)
            {
                return new DateTime(615147840000000000L, DateTimeKind.Utc);
            }

            if (utcTicks < 619461810000000000L)
            {
                return new DateTime(619461810000000000L, DateTimeKind.Utc);
            }

            // Instants at or after 619461810000000000 return 642814884000000000, the tick value of
            // the last UTC threshold of 6216800400 seconds.
            return new DateTime(642814884000000000L, DateTimeKind.Utc);
        }

        /// <inheritdoc/>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // delay initialization of _utcThresholds.  This provides some performance improvement if the caller
            // is only accessing the Info object to determine time-zone id or name
            if (_utcThresholds == null)
            {
                // make this thread-safe
                lock (_lockUtcObj)
                {
                    // check again to prevent assignment of _utcThresholds from having to wait until it's no longer null.
                    if (_utcThresholds == null)
                    {
                        // The second null check inside the lock means that only the first thread
                        // to get here builds the table.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            return _utcThresholds;
        }

        /// <summary>
        ///     Initializes the UTC time zone thresholds for this time zone.
        /// </summary>
        /// <returns>
        ///     The UTC time zone thresholds for this time zone.
        /// </returns>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Each entry pairs a UTC second count with the offset in force up to it, in ascending
            // order. The counts map to the UtcToLocal boundaries by ticks = (seconds +
            // 58064688000) × 10^7; for example, 2619189600 gives 606838776000000000.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();

            // Offsets are seconds added to UTC; 25632 matches the 256320000000-tick shift in
            // UtcToLocal.
            offsets.Add(new TimeZoneOffset(25632, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(839609568L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25632, "BMT"));
            threshold = new TimeZoneThreshold(2619189600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(26400, "JAVT"));
            threshold = new TimeZoneThreshold(2898002400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(27000, "WIB-7H"));
            threshold = new TimeZoneThreshold(3194267400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The only 32400-second period, running from 3194267400 to 3304854000.
            offsets.Add(new TimeZoneOffset(32400, "JST-9"));
            threshold = new TimeZoneThreshold(3304854000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(27000, "WIB-7H"));
            threshold = new TimeZoneThreshold(3387025800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "WIB-8"));
            threshold = new TimeZoneThreshold(3450096000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(27000, "WIB-7H"));
            threshold = new TimeZoneThreshold(3881493000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "WIB-7"));
            // GetNextDSTChange returns this entry's second count as its last change.
            threshold = new TimeZoneThreshold(6216800400L, offsets);
            thresholds.Add(threshold);

            // The read-only wrapper stops callers from adding to or removing from the cached list
            // through the returned reference.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <inheritdoc/>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // delay initialization of _localThresholds.  This provides some performance improvement if the caller
            // is only accessing the Info object to determine time-zone id or name
            if (_localThresholds == null)
            {
                // make this thread-safe
                lock (_lockLocalObj)
                {
                    // check again to prevent assignment of _localThresholds from having to wait until it's no longer null.
                    if (_localThresholds == null)
                    {
                        // Built at most once per instance, under its own lock, independently of
                        // the UTC table.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }

        /// <summary>
        ///     Initializes the local time zone thresholds for this time zone.
        /// </summary>
        /// <returns>
        ///     The local time zone thresholds for this time zone.
        /// </returns>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Local entries are each UTC count plus the offset that starts at that change, e.g.
            // 2619189600 + 26400 = 2619216000. They map to the LocalToUtc boundaries by the same
            // tick relation.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(25632, "LMT"));
            // LMT and BMT share 25632 seconds, so this entry is 839609568 + 25632 = 839635200.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(839635200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25632, "BMT"));
            threshold = new TimeZoneThreshold(2619216000L, offsets);
            thresholds.Add(threshold);

            // Offset increases, like this one from 25632 to 26400 seconds, get no two-offset
            // entry, unlike the decreases further down.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(26400, "JAVT"));
            threshold = new TimeZoneThreshold(2898029400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(27000, "WIB-7H"));
            threshold = new TimeZoneThreshold(3194299800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "JST-9"));
            threshold = new TimeZoneThreshold(3304881000L, offsets);
            thresholds.Add(threshold);

            // A two-offset entry marks local times that occur twice. From 3304881000 to
            // 3304886400, which is 5400 seconds, a wall-clock value fits both 32400 and 27000
            // seconds. The earlier offset is listed first, the same one LocalToUtc chooses.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "JST-9"));
            offsets.Add(new TimeZoneOffset(27000, "WIB-7H"));
            threshold = new TimeZoneThreshold(3304886400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(27000, "WIB-7H"));
            threshold = new TimeZoneThreshold(3387054600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "WIB-8"));
            threshold = new TimeZoneThreshold(3450123000L, offsets);
            thresholds.Add(threshold);

            // Half-hour repeated interval, 3450123000 to 3450124800, after 28800 drops to 27000
            // seconds.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "WIB-8"));
            offsets.Add(new TimeZoneOffset(27000, "WIB-7H"));
            threshold = new TimeZoneThreshold(3450124800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(27000, "WIB-7H"));
            threshold = new TimeZoneThreshold(3881518200L, offsets);
            thresholds.Add(threshold);

            // Same pattern for the drop from 27000 to 25200 seconds, covering 3881518200 to
            // 3881520000.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(27000, "WIB-7H"));
            offsets.Add(new TimeZoneOffset(25200, "WIB-7"));
            threshold = new TimeZoneThreshold(3881520000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "WIB-7"));
            // The last local entry is 6216800400 + 25200.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <inheritdoc/>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // delay initialization of _infoObj.  This provides some performance improvement if the caller
                // is only accessing TimeZoneId and TimeZoneName
                if (_infoObj == null)
                {
                    // make this thread-safe
                    lock (_lockInfoObj)
                    {
                        // need to delay initialization of Info.  Info's constructor requires a call to GetThresholds which isn't safe
                        // before this converter is completely initialized.
                        if (_infoObj == null)
                        {
                            // One info object per converter instance; it is given this converter
                            // itself as its source of thresholds.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                // Every later read returns this same cached object.
                return _infoObj;
            }
        }
    }
}
