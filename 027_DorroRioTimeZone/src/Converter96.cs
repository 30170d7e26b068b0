/*
 * Converts instants between UTC and the wall-clock time of one fixed zone, finds the next instant
 * at which that zone's UTC offset changes, and exposes the same transitions as two lazily built,
 * read-only threshold lists. The two conversion methods and the next-change method each walk
 * hard-coded, ascending chains of DateTime tick boundaries, grouped under outer range checks, and
 * use the first boundary the value falls below to pick an offset of −8376, −10800 or −7200
 * seconds. The threshold lists carry the same boundaries as second counts that sit 58064688000
 * seconds below the tick boundaries divided by ten million, each entry naming the offset in force
 * up to it. GetNextDSTChange depends on LocalToUtc for any value whose Kind is not Utc. The two
 * threshold caches and the aggregate info object are each filled once per instance under their own
 * lock and then returned as the same reference on later calls.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Implements both interfaces from fixed data. No field is reassigned once it is non-null. The
    /// tick constants in the three conversion methods and the second counts in the two initializers
    /// describe the same transitions and have to be edited together; a boundary moved in one place
    /// but not the other makes the converters and the threshold lists disagree.
    /// </summary>
    internal sealed class Converter96 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Cache for the UTC-keyed thresholds; null until GetUtcThresholds first runs
        /// InitializeUtcThresholds, then holds that one read-only collection for the life of the
        /// instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
        /// <summary>
        /// Guards only the first fill of _utcThresholds; it is separate from the other two lock
        /// objects, so building one cache never waits on the building of another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Cache for the local-time-keyed thresholds, filled once by GetLocalThresholds in the same
        /// way as _utcThresholds.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
        /// <summary>
        /// Serializes the first fill of _localThresholds.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Aggregate info object handed out by ThresholdInfo; null until that getter first runs.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj = null;
        /// <summary>
        /// Serializes the construction of _infoObj so only one TimeZoneThresholdInfo is kept per
        /// instance.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Internal time zone ID.
        /// </summary>
        public string TimeZoneId
        {
            get
            {
                // Returned as a literal on every call, so the value is the same for all instances.
                return "96";
            }
        }
        /// <summary>
        /// Time zone IANA name.
        /// </summary>
        public string TimeZoneName
        {
            get
            {
                // Zone name in IANA tz database form. It is a literal and plays no part in the
                // conversions below, which rely only on their tick constants.
                return "America/Recife";
            }
        }
        /// <summary>
        /// Converts UTC time value to local time.
        /// </summary>
        /// <param name="utc">The UTC time.</param>
        /// <returns>Local time.</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only the raw tick count is read; utc.Kind is never checked, so a value of any Kind
            // is treated as UTC. The result subtracts the size of the chosen band's offset (8376
            // seconds, 3 hours or 2 hours) and always carries Kind Unspecified. Boundaries are
            // exclusive: a value equal to a boundary belongs to the band above it. Example:
            // 609300000000000000 passes the first outer check, fails the checks at
            // 603683795760000000 and 609286392000000000, is below 609442344000000000, and so
            // becomes 609300000000000000 − 72000000000 = 609299928000000000.
            Int64 ticks = utc.Ticks;

            // Outer checks split the timeline into consecutive ranges so a value is compared
            // against a short inner chain rather than every boundary; inside each range the checks
            // must stay in ascending order, because the first one that is true decides the offset.
            if (ticks < 615648492000000000L)
            {
                // Before the first boundary the offset is −8376 seconds, stored here as
                // 83760000000 ticks (one tick is 100 nanoseconds).
                if (ticks < 603683795760000000L)
                {
                    // Math.Max clamps the result at zero ticks, the smallest value DateTime
                    // accepts: an input below 83760000000 ticks would otherwise go negative and
                    // the constructor would throw. Example: DateTime.MinValue (0 ticks) gives 0 −
                    // 83760000000, clamped to 0. No other branch needs the clamp, since they only
                    // run for inputs of at least 603683795760000000.
                    return new DateTime(Math.Max(utc.Ticks - 83760000000L, 0L), DateTimeKind.Unspecified);
                }

                // From the first boundary on, the bands alternate between −3 hours (108000000000
                // ticks) and −2 hours (72000000000 ticks); this branch covers the first −3 hour
                // stretch.
                if (ticks < 609286392000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                // First −2 hour band. GetNextDSTChange returns 609442344000000000 for any UTC
                // input inside it, so the two methods must keep the same boundary values.
                if (ticks < 609442344000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                // Back to −3 hours at 609442344000000000; alternating −3 and −2 hour bands like
                // these continue through the rest of the chain.
                if (ticks < 609602220000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 609757704000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 615017772000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 615135276000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 615333132000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 615437640000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                // Reached only for inputs from 615437640000000000 up to, but not including, the
                // outer limit 615648492000000000; that limit is itself a boundary where the offset
                // returns to −2 hours.
                return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
            }

            // Second range. Its first check covers the band that begins at the previous range's
            // outer limit.
            if (ticks < 620356428000000000L)
            {
                if (ticks < 615753864000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 615964716000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 616042440000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                // Long −3 hour band from 616042440000000000 up to 619442316000000000.
                if (ticks < 619442316000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 619513992000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 619804332000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 619855272000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 620066988000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 620144712000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                // Band from 620144712000000000 up to the outer limit 620356428000000000, where the
                // next range starts with a −2 hour band.
                return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
            }

            // Third range, laid out like the first two: an inner chain of nine ascending
            // boundaries followed by a fall-through return.
            if (ticks < 627285708000000000L)
            {
                if (ticks < 620460072000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 620671788000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 620776296000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                // Long −3 hour band from 620776296000000000 up to 626353452000000000.
                if (ticks < 626353452000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 626468328000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 626661900000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 626758632000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 626977260000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 627067944000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
            }

            // Fourth range. Unlike the earlier ones it holds boundaries at which the offset does
            // not change, so some adjacent branches return the same result.
            if (ticks < 631359468000000000L)
            {
                if (ticks < 627376392000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 627600204000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 627702984000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                // This branch and the next two all subtract 3 hours: 627891372000000000 and
                // 630742572000000000 split one continuous −3 hour stretch, matching UTC-list
                // entries whose offset is the same on both sides. GetNextDSTChange skips these two
                // values.
                if (ticks < 627891372000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 630742572000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 630745164000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                // The −2 hour band begins at 630745164000000000, the first offset change after the
                // long −3 hour stretch.
                if (ticks < 630872136000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 631065708000000000L)
                {
                    return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
                }

                if (ticks < 631071720000000000L)
                {
                    return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
                }

                // From 631071720000000000 to the outer limit 631359468000000000 the offset is −3
                // hours; the limit changes nothing, since the check below also returns −3 hours.
                return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
            }

            if (ticks < 631386252000000000L)
            {
                return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
            }

            // Last −2 hour band, ending at 631495080000000000.
            if (ticks < 631495080000000000L)
            {
                return new DateTime(utc.Ticks - 72000000000L, DateTimeKind.Unspecified);
            }

            // Every later instant, with no upper bound, uses −3 hours; this method has no further
            // boundary, although the UTC list carries two more entries with that same offset.
            return new DateTime(utc.Ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        /// <summary>
        /// Converts local time value to UTC.
        /// </summary>
        /// <param name="local">The local time.</param>
        /// <returns>Time in UTC scale.</returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Works as the inverse of UtcToLocal: reads the raw ticks without checking Kind, adds
            // the size of the offset of the band found among local-time boundaries, and returns
            // Kind Utc. Around a change from −3 to −2 hours the local boundary is the UTC boundary
            // minus 2 hours, and the skipped local hour before it still adds 3 hours. Around a
            // change from −2 to −3 hours there are two local boundaries, the UTC boundary minus 3
            // and minus 2 hours; the hour between them occurs twice and adds 2 hours, choosing the
            // earlier instant.
            Int64 ticks = local.Ticks;

            // Outer checks use local boundaries, so they differ from the outer limits in
            // UtcToLocal; as there, the inner checks must remain ascending.
            if (ticks < 615135204000000000L)
            {
                // 603683687760000000 is the first UTC boundary minus 3 hours, the offset in force
                // after it. Local values below it add back 8376 seconds; the amount added is
                // positive, so DateTime.MinValue still converts. Local values from this boundary
                // up to 603683712000000000 also occurred under the earlier offset; here they are
                // given +3 hours.
                if (ticks < 603683687760000000L)
                {
                    return new DateTime(local.Ticks + 83760000000L, DateTimeKind.Utc);
                }

                // Spring-forward example: the UTC boundary 609286392000000000 shifts to
                // 609286284000000000 under −3 hours and to 609286320000000000 under −2 hours, and
                // local values in between never occur. Only the later value is a boundary, so
                // local 609286300000000000 takes this branch and becomes 609286408000000000 UTC,
                // which UtcToLocal maps to 609286336000000000, one hour after the input.
                if (ticks < 609286320000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                // −2 hour band, ending where the clock falls back: 609442236000000000 is the UTC
                // boundary 609442344000000000 minus 3 hours.
                if (ticks < 609442236000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                // Repeated hour: local values from 609442236000000000 up to 609442272000000000
                // (the UTC boundary minus 2 hours) occur once under each offset. This band is kept
                // apart from the one above even though both add 2 hours, matching the two-offset
                // entries of the local threshold list. Example: local 609442250000000000 becomes
                // 609442322000000000 UTC; the +3 hour reading would have given 609442358000000000.
                if (ticks < 609442272000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                // After the repeated hour the +3 hour conversion resumes until the next
                // spring-forward boundary.
                if (ticks < 609602148000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609757596000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609757632000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615017700000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                // Fall-through of the first range: the −2 hour band from 615017700000000000 up to
                // the outer limit 615135204000000000. Its repeated hour, starting at
                // 615135168000000000, has no branch of its own here and is converted with the same
                // +2 hours.
                return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
            }

            // Second range, up to local 619442244000000000; same pattern of +3 hour bands, +2 hour
            // bands and split-off repeated hours.
            if (ticks < 619442244000000000L)
            {
                if (ticks < 615333060000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615437532000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                // Split-off repeated hour for the UTC boundary 615437640000000000: from that
                // boundary minus 3 hours to minus 2 hours, still adding 2 hours.
                if (ticks < 615437568000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615648420000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615753756000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615753792000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615964644000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616042332000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616042368000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                // Fall-through: a +3 hour band from 616042368000000000 up to the outer limit
                // 619442244000000000, which is the next UTC boundary minus 2 hours.
                return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
            }

            // Third range; its first two branches are a −2 hour band and its repeated hour, both
            // adding 2 hours.
            if (ticks < 620459964000000000L)
            {
                if (ticks < 619513884000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 619513920000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 619804260000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 619855164000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 619855200000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 620066916000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 620144604000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 620144640000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 620356356000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                // Fall-through: −2 hour band from 620356356000000000 up to the outer limit
                // 620459964000000000; the repeated hour that follows is handled by the first check
                // of the next range.
                return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
            }

            // Fourth range, starting inside a repeated hour.
            if (ticks < 626758560000000000L)
            {
                if (ticks < 620460000000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 620671716000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 620776188000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 620776224000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 626353380000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 626468220000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 626468256000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 626661828000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                // Fall-through: −2 hour band from 626661828000000000 up to 626758560000000000
                // with, as at the end of the first range, its repeated hour folded in, since both
                // add 2 hours.
                return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
            }

            // Fifth range, up to 627891264000000000, which is the UTC boundary 627891372000000000
            // minus 3 hours.
            if (ticks < 627891264000000000L)
            {
                if (ticks < 626977188000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 627067836000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 627067872000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 627285636000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 627376284000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 627376320000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 627600132000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 627702876000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 627702912000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                // Fall-through: +3 hour band from 627702912000000000 up to 627891264000000000; the
                // boundary between this range and the next changes nothing, as both sides add 3
                // hours.
                return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
            }

            // Sixth range. Its first two checks split a continuous +3 hour stretch at
            // 630742464000000000, mirroring the no-change boundaries of UtcToLocal.
            if (ticks < 631494972000000000L)
            {
                if (ticks < 630742464000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                // Spring-forward at UTC 630745164000000000: local values below 630745092000000000,
                // including the skipped hour that begins at 630745056000000000, still add 3 hours.
                if (ticks < 630745092000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 630872028000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 630872064000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 631065636000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                if (ticks < 631071612000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                if (ticks < 631071648000000000L)
                {
                    return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
                }

                // No-change boundary: 631359360000000000 is UTC 631359468000000000 minus 3 hours,
                // and both sides add 3 hours.
                if (ticks < 631359360000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                // Up to 631386180000000000, where the clock springs forward; the skipped local
                // hour begins at 631386144000000000 and also adds 3 hours.
                if (ticks < 631386180000000000L)
                {
                    return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
                }

                // −2 hour band from 631386180000000000 up to 631494972000000000, the last UTC
                // boundary minus 3 hours.
                return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
            }

            // Last repeated hour, up to 631495008000000000 (the last UTC boundary minus 2 hours),
            // resolved to the earlier instant.
            if (ticks < 631495008000000000L)
            {
                return new DateTime(local.Ticks + 72000000000L, DateTimeKind.Utc);
            }

            // All later local values add 3 hours. A value within 3 hours of DateTime.MaxValue
            // makes the sum exceed the largest tick count DateTime accepts, and the constructor
            // throws ArgumentOutOfRangeException.
            return new DateTime(local.Ticks + 108000000000L, DateTimeKind.Utc);
        }
        /// <summary>
        /// Calculates the next DST change.
        /// </summary>
        /// <param name="current">The base time.</param>
        /// <returns>Time of the next change.</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Convert to UTC
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            // Non-Utc inputs have just gone through LocalToUtc, so a Kind Local value is read as
            // wall time of this zone, not of the machine, and gap or repeated-hour inputs follow
            // that method's choices. The method then returns, with Kind Utc, the first boundary
            // strictly greater than the UTC ticks; an input equal to a boundary gets the following
            // one. Example: Unspecified 609300000000000000 becomes UTC 609300072000000000, which
            // is below 609442344000000000, so that value is returned.
            Int64 ticks = current.Ticks;

            // Outer checks repeat those of UtcToLocal for the first three ranges. Each value this
            // method returns, apart from the final fall-through, is a boundary at which
            // UtcToLocal's offset changes.
            if (ticks < 615648492000000000L)
            {
                // The first change returned is the end of the −8376 second offset; this also
                // covers DateTime.MinValue.
                if (ticks < 603683795760000000L)
                {
                    return new DateTime(603683795760000000L, DateTimeKind.Utc);
                }

                if (ticks < 609286392000000000L)
                {
                    return new DateTime(609286392000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609442344000000000L)
                {
                    return new DateTime(609442344000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609602220000000000L)
                {
                    return new DateTime(609602220000000000L, DateTimeKind.Utc);
                }

                if (ticks < 609757704000000000L)
                {
                    return new DateTime(609757704000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615017772000000000L)
                {
                    return new DateTime(615017772000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615135276000000000L)
                {
                    return new DateTime(615135276000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615333132000000000L)
                {
                    return new DateTime(615333132000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615437640000000000L)
                {
                    return new DateTime(615437640000000000L, DateTimeKind.Utc);
                }

                return new DateTime(615648492000000000L, DateTimeKind.Utc);
            }

            // Second range, with the same outer limit as in UtcToLocal.
            if (ticks < 620356428000000000L)
            {
                if (ticks < 615753864000000000L)
                {
                    return new DateTime(615753864000000000L, DateTimeKind.Utc);
                }

                if (ticks < 615964716000000000L)
                {
                    return new DateTime(615964716000000000L, DateTimeKind.Utc);
                }

                if (ticks < 616042440000000000L)
                {
                    return new DateTime(616042440000000000L, DateTimeKind.Utc);
                }

                if (ticks < 619442316000000000L)
                {
                    return new DateTime(619442316000000000L, DateTimeKind.Utc);
                }

                if (ticks < 619513992000000000L)
                {
                    return new DateTime(619513992000000000L, DateTimeKind.Utc);
                }

                if (ticks < 619804332000000000L)
                {
                    return new DateTime(619804332000000000L, DateTimeKind.Utc);
                }

                if (ticks < 619855272000000000L)
                {
                    return new DateTime(619855272000000000L, DateTimeKind.Utc);
                }

                if (ticks < 620066988000000000L)
                {
                    return new DateTime(620066988000000000L, DateTimeKind.Utc);
                }

                if (ticks < 620144712000000000L)
                {
                    return new DateTime(620144712000000000L, DateTimeKind.Utc);
                }

                return new DateTime(620356428000000000L, DateTimeKind.Utc);
            }

            // Third range; after it the remaining boundaries form one flat chain.
            if (ticks < 627285708000000000L)
            {
                if (ticks < 620460072000000000L)
                {
                    return new DateTime(620460072000000000L, DateTimeKind.Utc);
                }

                if (ticks < 620671788000000000L)
                {
                    return new DateTime(620671788000000000L, DateTimeKind.Utc);
                }

                if (ticks < 620776296000000000L)
                {
                    return new DateTime(620776296000000000L, DateTimeKind.Utc);
                }

                if (ticks < 626353452000000000L)
                {
                    return new DateTime(626353452000000000L, DateTimeKind.Utc);
                }

                if (ticks < 626468328000000000L)
                {
                    return new DateTime(626468328000000000L, DateTimeKind.Utc);
                }

                if (ticks < 626661900000000000L)
                {
                    return new DateTime(626661900000000000L, DateTimeKind.Utc);
                }

                if (ticks < 626758632000000000L)
                {
                    return new DateTime(626758632000000000L, DateTimeKind.Utc);
                }

                if (ticks < 626977260000000000L)
                {
                    return new DateTime(626977260000000000L, DateTimeKind.Utc);
                }

                if (ticks < 627067944000000000L)
                {
                    return new DateTime(627067944000000000L, DateTimeKind.Utc);
                }

                return new DateTime(627285708000000000L, DateTimeKind.Utc);
            }

            // From here on the checks run in one ascending chain without an outer guard.
            if (ticks < 627376392000000000L)
            {
                return new DateTime(627376392000000000L, DateTimeKind.Utc);
            }

            if (ticks < 627600204000000000L)
            {
                return new DateTime(627600204000000000L, DateTimeKind.Utc);
            }

            if (ticks < 627702984000000000L)
            {
                return new DateTime(627702984000000000L, DateTimeKind.Utc);
            }

            // Goes straight from 627702984000000000 to 630745164000000000: the UTC boundaries
            // 627891372000000000 and 630742572000000000, where UtcToLocal keeps −3 hours on both
            // sides, are never returned.
            if (ticks < 630745164000000000L)
            {
                return new DateTime(630745164000000000L, DateTimeKind.Utc);
            }

            if (ticks < 630872136000000000L)
            {
                return new DateTime(630872136000000000L, DateTimeKind.Utc);
            }

            if (ticks < 631065708000000000L)
            {
                return new DateTime(631065708000000000L, DateTimeKind.Utc);
            }

            if (ticks < 631071720000000000L)
            {
                return new DateTime(631071720000000000L, DateTimeKind.Utc);
            }

            // Likewise 631359468000000000, a no-change boundary in UtcToLocal, is passed over in
            // favour of the change at 631386252000000000.
            if (ticks < 631386252000000000L)
            {
                return new DateTime(631386252000000000L, DateTimeKind.Utc);
            }

            if (ticks < 631495080000000000L)
            {
                // Last boundary at which UtcToLocal changes offset.
                return new DateTime(631495080000000000L, DateTimeKind.Utc);
            }

            // For every input at or after 631495080000000000 the result is this fixed value, which
            // is 6216836400 seconds on the threshold lists' scale, the last entry of the UTC list;
            // UtcToLocal applies −3 hours on both sides of it.
            return new DateTime(642815244000000000L, DateTimeKind.Utc);
        }
        /// <summary>
        /// Returns UTC time thresholds with offsets.
        /// </summary>
        /// <returns>A collection of <see cref="ITimeZoneThreshold"/> objects.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Unlocked first check, so calls after initialization return the cached list without
            // taking the lock.
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    // Rechecked under the lock: a thread that waited while another filled the
                    // cache finds it set and keeps the existing list instead of replacing it.
                    if (_utcThresholds == null)
                    {
                        // InitializeUtcThresholds builds a new collection on each call; because
                        // this assignment runs at most once per instance, later calls all see the
                        // same reference.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // Callers receive a read-only wrapper and cannot add or replace entries through it.
            return _utcThresholds;
        }
        /// <summary>
        /// Initializes object from internal data.
        /// </summary>
        /// <returns>Time zone thresholds.</returns>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Builds the UTC-keyed list in ascending threshold order. Each entry pairs a second
            // count with one offset in seconds, negative meaning behind UTC, and that offset is
            // the one in force up to the threshold: the first entry says −8376 seconds apply until
            // 2303691576. Each second count plus 58064688000, times 10000000, gives the tick
            // boundary used in UtcToLocal and GetNextDSTChange; for the first entry that is
            // 603683795760000000.
            List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold th;

            // −8376 seconds matches the 83760000000 ticks subtracted in UtcToLocal's earliest
            // band.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-8376, "LMT") };
            th = new TimeZoneThreshold(2303691576L, offsets);
            list.Add(th);
            
            // −10800 seconds (3 hours) until 2863951200, tick boundary 609286392000000000.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(2863951200L, offsets);
            list.Add(th);
            
            // −7200 seconds (2 hours) until 2879546400, after which the entries keep alternating
            // between the two labels.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(2879546400L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(2895534000L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(2911082400L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3437089200L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3448839600L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3468625200L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3479076000L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3500161200L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3510698400L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3531783600L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3539556000L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3879543600L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3886711200L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3915745200L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3920839200L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3942010800L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3949783200L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3970954800L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3981319200L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4002490800L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(4012941600L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4570657200L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(4582144800L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4601502000L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(4611175200L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4633038000L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(4642106400L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4663882800L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(4672951200L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4695332400L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(4705610400L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4724449200L, offsets);
            list.Add(th);
            
            // The entry at 4724449200 and this one at 5009569200 have −10800 seconds on both
            // sides, so they mark no offset change; the next entry, at 5009828400, is where −7200
            // seconds begins.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5009569200L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5009828400L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(5022525600L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5041882800L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(5042484000L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5071258800L, offsets);
            list.Add(th);
            
            // 5071258800, just before, is again a threshold with −10800 seconds on both sides;
            // this entry's threshold 5073937200 starts the last −7200 second stretch.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5073937200L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(5084820000L, offsets);
            list.Add(th);
            
            // The final two entries, at 5104350000 and 6216836400, both keep −10800 seconds;
            // UtcToLocal has no branch at either, and GetNextDSTChange returns the tick form of
            // the second as its last result.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5104350000L, offsets);
            list.Add(th);
            
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(6216836400L, offsets);
            list.Add(th);


            // Wraps the list so the cached collection cannot be altered through the interface; the
            // underlying List stays private to this method.
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }
        /// <summary>
        /// Returns local time thresholds with offsets.
        /// </summary>
        /// <returns>A collection of <see cref="ITimeZoneThreshold"/> objects.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Same lazy fill as GetUtcThresholds, with its own lock, so the two lists are built
            // independently and in whichever order they are first requested.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    // Recheck under the lock keeps a single shared collection even when several
                    // threads arrive before the first fill.
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }
        /// <summary>
        /// Initializes object from internal data.
        /// </summary>
        /// <returns>Time zone thresholds.</returns>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Builds the list keyed by local wall-clock seconds, on the same scale as the UTC list
            // and in ascending order. Each entry's offsets apply to local times below its
            // threshold and at or above the previous one. Entries with two offsets mark a repeated
            // hour where either offset yields a valid instant; −7200 is listed first, the same
            // offset LocalToUtc picks. Skipped hours have no entry of their own and fall under the
            // single −10800 offset before them.
            List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold th;

            // This threshold is the UTC-list value 2303691576 minus 10800 seconds, the offset that
            // follows it, not minus the 8376 seconds that precede it.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-8376, "LMT") };
            th = new TimeZoneThreshold(2303680776L, offsets);
            list.Add(th);

            // Spring-forward: 2863951200 minus 7200 gives 2863944000, the end of the skipped hour,
            // so the skipped hour stays under −10800 seconds.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(2863944000L, offsets);
            list.Add(th);

            // Fall-back: 2879546400 minus 10800 gives 2879535600, where the repeated hour starts.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(2879535600L, offsets);
            list.Add(th);

            // Repeated hour up to 2879546400 minus 7200 = 2879539200, with both offsets valid;
            // every −7200 entry in this list is followed by such a two-offset entry.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(2879539200L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(2895526800L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(2911071600L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(2911075200L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3437082000L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3448828800L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3448832400L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3468618000L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3479065200L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3479068800L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3500154000L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3510687600L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3510691200L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3531776400L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3539545200L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3539548800L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3879536400L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3886700400L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3886704000L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3915738000L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3920828400L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3920832000L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3942003600L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3949772400L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3949776000L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3970947600L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(3981308400L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(3981312000L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4002483600L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(4012930800L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4012934400L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4570650000L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(4582134000L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4582137600L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4601494800L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(4611164400L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4611168000L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4633030800L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(4642095600L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4642099200L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4663875600L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(4672940400L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4672944000L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4695325200L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(4705599600L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4705603200L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(4724438400L, offsets);
            list.Add(th);

            // This entry and the one at 4724438400 keep −10800 seconds with no change; they are
            // the UTC thresholds 5009569200 and 4724449200 minus 10800.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5009558400L, offsets);
            list.Add(th);

            // 5009828400 minus 7200: end of the skipped hour at the next spring-forward.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5009821200L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(5022514800L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5022518400L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5041875600L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(5042473200L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5042476800L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5071248000L, offsets);
            list.Add(th);

            // 5073937200 minus 7200; the entry before it, at 5071248000, is a no-change threshold.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5073930000L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2") };
            th = new TimeZoneThreshold(5084809200L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-7200, "BRST2"), new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5084812800L, offsets);
            list.Add(th);

            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(5104339200L, offsets);
            list.Add(th);

            // Last entry, 6216836400 minus 10800, mirroring the final UTC entry that
            // GetNextDSTChange returns.
            offsets = new List<ITimeZoneOffset> { new TimeZoneOffset(-10800, "BRT3") };
            th = new TimeZoneThreshold(6216825600L, offsets);
            list.Add(th);


            // Read-only wrapper, as for the UTC list.
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }
        /// <summary>
        /// Gets a shared object aggregating the timezone thresholds.
        /// The object is lazy initialized.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Fast path without the lock once the info object exists.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            // The info object is given this provider itself. With the recheck
                            // above it is created at most once per instance, so all callers of
                            // ThresholdInfo share it.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }
    }
}
