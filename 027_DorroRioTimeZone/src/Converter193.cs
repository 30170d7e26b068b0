/*
 * Converts instants between UTC and local wall-clock time for one zone by means of a fixed table
 * of offset changes, and also hands out that table as lists of thresholds. The same boundaries
 * appear twice: as tick constants in the converter methods and as second counts in the threshold
 * lists. UtcToLocal and GetNextDSTChange compare against the UTC boundaries. LocalToUtc compares
 * against the boundaries as seen on the local clock, which include an extra one-hour span wherever
 * wall-clock times repeat. Both threshold lists and the info object are built on first request,
 * each under its own lock, and are then kept in fields for the life of the instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Exposes both roles only through explicit interface implementations, so callers must hold an
    /// ITimeConverter or ITimeZoneThresholdInfoProvider reference to reach the conversion and
    /// threshold members. The converter methods keep no state and can run on any thread. The
    /// threshold members share three lazily filled caches.
    /// </summary>
    internal sealed class Converter193 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Cache for the UTC threshold list. It stays null until the first GetUtcThresholds call
        /// and is not changed after that.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Guards only the one-time build of _utcThresholds. Each cache has its own lock, so
        /// building one list does not block a caller waiting for another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Cache for the info object that ThresholdInfo builds from this instance. It stays null
        /// until that property is first read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
        private readonly object _lockInfoObj = new object();

        #region Time Zone Info
        /// <summary>
        /// Fixed identifier for this converter. It is independent of the IANA name below.
        /// </summary>
        public string TimeZoneId { get { return "193"; } }
        public string TimeZoneName { get { return "America/Belem"; } }
        #endregion
        #region Time Zone Converters
        /// <summary>
        /// Treats the ticks of its argument as UTC whatever its Kind is, and returns a DateTime of
        /// Kind Unspecified. The result is the input minus the offset in force at that instant.
        /// Offsets in ticks are seconds times 10^7: 116360000000 is 11636 s, 108000000000 is 10800
        /// s, and 72000000000 is 7200 s. They match the -11636, -10800 and -7200 offsets in the
        /// threshold lists.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Each upper bound below is a UTC threshold from InitializeUtcThresholds, changed into
            // ticks as (seconds + 58,064,688,000) × 10^7. For example, 2863951200 becomes
            // 609286392000000000. The first test that the value falls below picks the offset in
            // force before that boundary.
            long ticks = utc.Ticks;
            // A coarse three-way split, so a lookup runs about a dozen comparisons at most rather
            // than scanning the whole chain. 615648492000000000 is itself a boundary: the -3 h
            // span that ends there is returned by the last line of this block.
            if (ticks < 615648492000000000)
            {
                // The LMT span, covering everything before the first boundary. Math.Max keeps the
                // result at zero for UTC ticks under 116360000000, because a negative tick count
                // would make the DateTime constructor throw.
                if (ticks < 603683828360000000) return new DateTime(Math.Max(ticks - 116360000000, 0L), DateTimeKind.Unspecified);
                // Worked case: UTC ticks 609300000000000000 pass this test but are below
                // 609442344000000000, so the next line subtracts 72000000000 and returns
                // 609299928000000000.
                if (ticks < 609286392000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
                // Lines alternate between 72000000000 (two hours, the daylight spans) and
                // 108000000000 (three hours, standard time). Each line covers the span that ends
                // at its own bound, so a bound falls into the next line's span.
                if (ticks < 609442344000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                if (ticks < 609602220000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
                if (ticks < 609757704000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                if (ticks < 615017772000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
                if (ticks < 615135276000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                if (ticks < 615333132000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
                if (ticks < 615437640000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
            }
            else if (ticks < 620356428000000000)
            {
                // Continues the same alternation for the middle block. The first test here ends
                // the daylight span that begins at the block's lower bound.
                if (ticks < 615753864000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                if (ticks < 615964716000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
                if (ticks < 616042440000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                if (ticks < 619442316000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
                if (ticks < 619513992000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                if (ticks < 619804332000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
                if (ticks < 619855272000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                if (ticks < 620066988000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
                if (ticks < 620144712000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
            }
            else
            {
                // Lower bound of this block is 620356428000000000, the end of the last standard
                // span handled in the middle block.
                if (ticks < 620460072000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                if (ticks < 620671788000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
                if (ticks < 620776296000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                if (ticks < 626353452000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
                if (ticks < 626468328000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                if (ticks < 626661900000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
                if (ticks < 626758632000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                if (ticks < 626977260000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
                if (ticks < 627067944000000000) return new DateTime(ticks - 72000000000, DateTimeKind.Unspecified);
                // Both this span and the one after it use three hours. The bound here matches the
                // UTC threshold 4660945200, which starts another -10800 entry rather than a change
                // of offset.
                if (ticks < 627256332000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
                // No upper bound: any UTC instant after the last listed change keeps the
                // three-hour offset, right up to the largest DateTime.
                return new DateTime(ticks - 108000000000, DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// Treats the ticks of its argument as local wall-clock time whatever its Kind is, and
        /// returns Kind Utc. The result is the input plus the offset. Bounds are the local
        /// thresholds from InitializeLocalThresholds in ticks, using the same (seconds +
        /// 58,064,688,000) × 10^7 rule. Each end of daylight time adds a second line one hour
        /// (36000000000 ticks) later with the same two-hour offset. This covers the repeated hour.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            // Three split points divide the chain into four blocks, so no lookup walks the full
            // list of bounds.
            if (ticks < 615135204000000000)
            {
                // Ends LMT at 603683720360000000, which is the UTC boundary minus three hours
                // rather than minus 11636 s. Local times in the 836-second stretch that the clock
                // skipped over are therefore still given the LMT offset.
                if (ticks < 603683720360000000) return new DateTime(ticks + 116360000000, DateTimeKind.Utc);
                // At the start of daylight time the local bound is the UTC boundary minus two
                // hours, so the skipped hour is read as standard time. Local 609286300000000000
                // gives UTC 609286408000000000. UtcToLocal turns that back into
                // 609286336000000000, one hour later than the input.
                if (ticks < 609286320000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
                // Ends the unambiguous daylight span at the UTC boundary minus three hours, that
                // is 609442344000000000 − 108000000000.
                if (ticks < 609442236000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                // The repeated hour, 609442236000000000 up to 609442272000000000, is wall-clock
                // time that occurs twice. It is resolved with the daylight offset, so it maps to
                // the earlier of the two UTC instants. This matches the first offset in the
                // two-offset local threshold entries.
                if (ticks < 609442272000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 609602148000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
                if (ticks < 609757596000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 609757632000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 615017700000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
                // From 615017700000000000 up to the block bound 615135204000000000 the offset is
                // two hours. The repeated hour for that period is handled at the top of the next
                // block.
                return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
            }
            else if (ticks < 619442244000000000)
            {
                // Same pattern: a three-hour span, then a two-hour span, then a one-hour repeat
                // that also uses two hours.
                if (ticks < 615333060000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
                if (ticks < 615437532000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 615437568000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 615648420000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
                if (ticks < 615753756000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 615753792000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 615964644000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
                if (ticks < 616042332000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 616042368000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
            }
            else if (ticks < 620459964000000000)
            {
                // Opens with the two-hour span and its repeated hour, both resolved with the
                // daylight offset.
                if (ticks < 619513884000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 619513920000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 619804260000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
                if (ticks < 619855164000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 619855200000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 620066916000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
                if (ticks < 620144604000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 620144640000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 620356356000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
                return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
            }
            else
            {
                // The tail of the table. The two-hour daylight span here starts at the block bound
                // 620459964000000000, which is the UTC boundary 620460072000000000 minus three
                // hours.
                if (ticks < 620460000000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 620671716000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
                if (ticks < 620776188000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 620776224000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 626353380000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
                if (ticks < 626468220000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 626468256000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 626661828000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
                if (ticks < 626758560000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 626977188000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
                if (ticks < 627067836000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                if (ticks < 627067872000000000) return new DateTime(ticks + 72000000000, DateTimeKind.Utc);
                // No upper bound: local times after the last repeated hour keep the three-hour
                // offset. Adding it to values within three hours of DateTime.MaxValue would go
                // past the largest tick count.
                return new DateTime(ticks + 108000000000, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns, as Kind Utc, the first table boundary that lies strictly after the given
        /// instant. A value exactly on a boundary gets the following one: for 609286392000000000
        /// the result is 609442344000000000. The UTC bounds are the same as in UtcToLocal.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, Unspecified included, is treated as this zone's wall-clock
            // time. The cast is needed because LocalToUtc is an explicit interface member. A time
            // inside a repeated hour becomes its earlier UTC instant, so the change that ends that
            // hour can still be returned.
            if (current.Kind != DateTimeKind.Utc) current = ((ITimeConverter)this).LocalToUtc(current);
            long ticks = current.Ticks;
            // The split points and bounds mirror UtcToLocal line for line, except at the very end.
            if (ticks < 615648492000000000)
            {
                // Before LMT ends, the next change is the end of LMT.
                if (ticks < 603683828360000000) return new DateTime(603683828360000000, DateTimeKind.Utc);
                if (ticks < 609286392000000000) return new DateTime(609286392000000000, DateTimeKind.Utc);
                if (ticks < 609442344000000000) return new DateTime(609442344000000000, DateTimeKind.Utc);
                if (ticks < 609602220000000000) return new DateTime(609602220000000000, DateTimeKind.Utc);
                if (ticks < 609757704000000000) return new DateTime(609757704000000000, DateTimeKind.Utc);
                if (ticks < 615017772000000000) return new DateTime(615017772000000000, DateTimeKind.Utc);
                if (ticks < 615135276000000000) return new DateTime(615135276000000000, DateTimeKind.Utc);
                if (ticks < 615333132000000000) return new DateTime(615333132000000000, DateTimeKind.Utc);
                if (ticks < 615437640000000000) return new DateTime(615437640000000000, DateTimeKind.Utc);
                // Reached for instants from 615437640000000000 up to 615648492000000000. The
                // boundary is the block bound itself.
                return new DateTime(615648492000000000, DateTimeKind.Utc);
            }
            else if (ticks < 620356428000000000)
            {
                if (ticks < 615753864000000000) return new DateTime(615753864000000000, DateTimeKind.Utc);
                if (ticks < 615964716000000000) return new DateTime(615964716000000000, DateTimeKind.Utc);
                if (ticks < 616042440000000000) return new DateTime(616042440000000000, DateTimeKind.Utc);
                if (ticks < 619442316000000000) return new DateTime(619442316000000000, DateTimeKind.Utc);
                if (ticks < 619513992000000000) return new DateTime(619513992000000000, DateTimeKind.Utc);
                if (ticks < 619804332000000000) return new DateTime(619804332000000000, DateTimeKind.Utc);
                if (ticks < 619855272000000000) return new DateTime(619855272000000000, DateTimeKind.Utc);
                if (ticks < 620066988000000000) return new DateTime(620066988000000000, DateTimeKind.Utc);
                if (ticks < 620144712000000000) return new DateTime(620144712000000000, DateTimeKind.Utc);
                return new DateTime(620356428000000000, DateTimeKind.Utc);
            }
            else
            {
                if (ticks < 620460072000000000) return new DateTime(620460072000000000, DateTimeKind.Utc);
                if (ticks < 620671788000000000) return new DateTime(620671788000000000, DateTimeKind.Utc);
                if (ticks < 620776296000000000) return new DateTime(620776296000000000, DateTimeKind.Utc);
                if (ticks < 626353452000000000) return new DateTime(626353452000000000, DateTimeKind.Utc);
                if (ticks < 626468328000000000) return new DateTime(626468328000000000, DateTimeKind.Utc);
                if (ticks < 626661900000000000) return new DateTime(626661900000000000, DateTimeKind.Utc);
                if (ticks < 626758632000000000) return new DateTime(626758632000000000, DateTimeKind.Utc);
                if (ticks < 626977260000000000) return new DateTime(626977260000000000, DateTimeKind.Utc);
                if (ticks < 627067944000000000) return new DateTime(627067944000000000, DateTimeKind.Utc);
                // Past 627067944000000000 this skips 627256332000000000, where the offset stays at
                // three hours. It returns 642815244000000000, which is the final threshold
                // 6216836400 in ticks. The same value is returned for instants later than it.
                return new DateTime(642815244000000000, DateTimeKind.Utc);
            }
        }

        #endregion
        #region Threshold Data

        /// <summary>
        /// Double-checked lazy build. The outer null test lets calls after the first return without
        /// taking the lock. The test inside the lock stops two threads that both saw null from each
        /// building a list. Every caller of one instance gets the same read-only list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null) _utcThresholds = InitializeUtcThresholds();
                }
            }
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC table in ascending order. Each entry holds an instant in seconds and a
        /// single offset in seconds, negative meaning behind UTC. The offset applies up to that
        /// instant, which is its end, not its start. Adding 58,064,688,000 and multiplying by 10^7
        /// gives the tick bounds used in UtcToLocal.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // A fresh list is built on each call. Only the first call per instance is kept,
            // through the cache field in GetUtcThresholds.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // -11636 seconds is the 116360000000-tick offset that UtcToLocal applies before its
            // first bound.
            offsets.Add(new TimeZoneOffset(-11636, "LMT"));
            // 2303694836 seconds matches 603683828360000000 ticks, the end of the LMT span in
            // UtcToLocal and the first value returned by GetNextDSTChange.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2303694836, offsets);
            thresholds.Add(threshold);

            // A new offsets list per entry, so no two thresholds share one list instance.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(2863951200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(2879546400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(2895534000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(2911082400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3437089200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3448839600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3468625200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3479076000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3500161200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3510698400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3531783600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3539556000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3879543600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3886711200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3915745200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3920839200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3942010800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3949783200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3970954800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3981319200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4002490800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4012941600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4570657200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4582144800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4601502000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4611175200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4633038000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4642106400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4660945200, offsets);
            thresholds.Add(threshold);

            // The last two entries both carry -10800. 4660945200 is not a change of offset, and
            // 6216836400 is the value that GetNextDSTChange returns for instants past its last
            // real boundary.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(6216836400, offsets);
            thresholds.Add(threshold);

            // Wrapping the list in ReadOnlyCollection means callers of the interface cannot add or
            // remove entries through the returned reference.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Same double-checked pattern as GetUtcThresholds, with its own lock and cache field. The
        /// two tables can therefore be built on different threads at the same time without waiting
        /// on each other.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null) _localThresholds = InitializeLocalThresholds();
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Builds the wall-clock table that LocalToUtc encodes in ticks. Each entry ends at a local
        /// second count, found by taking the UTC boundary and subtracting the offset that follows
        /// it. Extra entries with two offsets cover the hour that repeats when daylight time ends.
        /// There are more entries here than in the UTC table because of those extra entries.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // LMT ends at 2303684036, which is 2303694836 − 10800. The local table therefore ends
            // LMT at the later of the two wall-clock readings for that change, the one read under
            // the following -10800 offset.
            offsets.Add(new TimeZoneOffset(-11636, "LMT"));
            // 2303684036 + 58,064,688,000 = 60368372036 seconds, which is the
            // 603683720360000000-tick first bound in LocalToUtc.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2303684036, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(2863944000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(2879535600, offsets);
            thresholds.Add(threshold);

            // Two offsets, daylight first: local seconds 2879535600 up to 2879539200, one hour,
            // occur under both -7200 and -10800. LocalToUtc resolves this span with the first of
            // them.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(2879539200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(2895526800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(2911071600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(2911075200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3437082000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3448828800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3448832400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3468618000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3479065200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3479068800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3500154000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3510687600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3510691200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3531776400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3539545200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3539548800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3879536400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3886700400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3886704000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3915738000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3920828400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3920832000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3942003600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3949772400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3949776000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3970947600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(3981308400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(3981312000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4002483600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4012930800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4012934400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4570650000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4582134000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4582137600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4601494800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4611164400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4611168000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4633030800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            threshold = new TimeZoneThreshold(4642095600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-7200, "BRST2"));
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4642099200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(4660934400, offsets);
            thresholds.Add(threshold);

            // Last entry is 6216825600, which is 6216836400 − 10800. Like the UTC table, it ends
            // with two -10800 spans in a row.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "BRT3"));
            threshold = new TimeZoneThreshold(6216825600, offsets);
            thresholds.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Lazily builds a TimeZoneThresholdInfo from this instance and hands the same object to
        /// every later caller. It uses the same double-checked locking as the two threshold lists
        /// but its own lock.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Passing this lets the info object read the threshold lists through this
                        // provider. Whatever it needs from them is then built on demand by the
                        // getters above.
                        if (_infoObj == null) _infoObj = new TimeZoneThresholdInfo(this);
                    }
                }
                return _infoObj;
            }
        }
        #endregion
    }
}
