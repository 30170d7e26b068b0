/*
 * Converts between UTC and one zone's local time using hard-coded tick bounds, and exposes the
 * same history as threshold lists in seconds. The history runs through two offsets labelled LMT,
 * then alternates between 5 h and 4 h offsets. UtcToLocal, LocalToUtc and GetNextDSTChange each
 * test ascending bounds inside one or two outer splits and take the first range the value is
 * below. Non-UTC input to GetNextDSTChange goes through this class's LocalToUtc first. Thresholds
 * relate to tick bounds as (seconds + 58064688000) × 10,000,000. The lists and the info object are
 * built on first request and cached per instance behind separate locks.
 */
using DorroRio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    internal sealed class Converter86 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        {
            get
            {
                return "86";
            }
        }

        public string TimeZoneName
        {
            get
            {
                return "America/Lima";
            }
        }

        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only the tick count is read, so the input's Kind plays no part. The result is always
            // tagged Unspecified.
            long ticks = utc.Ticks;
            // The outer split only cuts the number of comparisons. Values below it test the
            // earlier bounds and values at or above it test the later ones, and both groups stay
            // in ascending order.
            if (ticks < 626483088000000000L)
            {
                // The first range subtracts 18492 s (184920000000 ticks). Math.Max stops values
                // within that distance of DateTime.MinValue from producing negative ticks, which
                // DateTime rejects.
                if (ticks < 596110936920000000L)
                {
                    return new DateTime(Math.Max((ticks - 184920000000L), 0L), DateTimeKind.Unspecified);
                }
                // This second LMT range uses 18516 s, 24 s more than the first. Local values from
                // 596110751760000000 to 596110752000000000 therefore come out of both ranges.
                if (ticks < 601970585160000000L)
                {
                    return new DateTime((ticks - 185160000000L), DateTimeKind.Unspecified);
                }
                // From 601970585160000000 the offset is a whole 5 h (180000000000 ticks). The drop
                // from 18516 s skips 516 s of local time.
                if (ticks < 611257716000000000L)
                {
                    return new DateTime((ticks - 180000000000L), DateTimeKind.Unspecified);
                }
                // From here, each switch to 4 h skips a local hour and each switch back repeats
                // one. UTC 611257716000000000 gives local 611257572000000000, but one tick earlier
                // gives 611257535999999999, so local times between these never appear.
                if (ticks < 611335440000000000L)
                {
                    return new DateTime((ticks - 144000000000L), DateTimeKind.Unspecified);
                }
                if (ticks < 611488404000000000L)
                {
                    return new DateTime((ticks - 180000000000L), DateTimeKind.Unspecified);
                }
                if (ticks < 611645616000000000L)
                {
                    return new DateTime((ticks - 144000000000L), DateTimeKind.Unspecified);
                }
                if (ticks < 611802900000000000L)
                {
                    return new DateTime((ticks - 180000000000L), DateTimeKind.Unspecified);
                }
                if (ticks < 611960112000000000L)
                {
                    return new DateTime((ticks - 144000000000L), DateTimeKind.Unspecified);
                }
                // A long 5 h range runs up to 626405364000000000. A 4 h range then lasts until the
                // outer split value.
                if (ticks < 626405364000000000L)
                {
                    return new DateTime((ticks - 180000000000L), DateTimeKind.Unspecified);
                }
                // Reached only by values from 626405364000000000 up to the outer split.
                return new DateTime((ticks - 144000000000L), DateTimeKind.Unspecified);
            }
            // Above the outer split, the 5 h and 4 h ranges keep alternating in ascending order.
            if (ticks < 626720724000000000L)
            {
                return new DateTime((ticks - 180000000000L), DateTimeKind.Unspecified);
            }
            if (ticks < 626798448000000000L)
            {
                return new DateTime((ticks - 144000000000L), DateTimeKind.Unspecified);
            }
            if (ticks < 627667668000000000L)
            {
                return new DateTime((ticks - 180000000000L), DateTimeKind.Unspecified);
            }
            if (ticks < 627745392000000000L)
            {
                return new DateTime((ticks - 144000000000L), DateTimeKind.Unspecified);
            }
            if (ticks < 628929972000000000L)
            {
                return new DateTime((ticks - 180000000000L), DateTimeKind.Unspecified);
            }
            if (ticks < 629007696000000000L)
            {
                return new DateTime((ticks - 144000000000L), DateTimeKind.Unspecified);
            }
            // Everything from 629007696000000000 on stays at 5 h, with no later bound.
            return new DateTime((ticks - 180000000000L), DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Only ticks are read and the result is tagged Utc. For values within 5 h of
            // DateTime.MaxValue, the sum exceeds the DateTime range and the constructor throws
            // ArgumentOutOfRangeException.
            long ticks = local.Ticks;
            // Splits at 611959932000000000 and 627745248000000000 divide the bounds into three
            // ascending groups, only to cut comparisons.
            if (ticks < 611959932000000000L)
            {
                // Values below 596110751760000000 take 18492 s. The 24 s that both LMT ranges
                // produce fall through to the next branch and take 18516 s.
                if (ticks < 596110751760000000L)
                {
                    return new DateTime((ticks + 184920000000L), DateTimeKind.Utc);
                }
                // Local values from 601970400000000000 up to this bound are skipped by UtcToLocal.
                // They still take 18516 s here.
                if (ticks < 601970405160000000L)
                {
                    return new DateTime((ticks + 185160000000L), DateTimeKind.Utc);
                }
                // This bound is the end of the skipped local hour, so the skipped values take the
                // old 5 h offset. For example, 611257550000000000 becomes 611257730000000000.
                if (ticks < 611257572000000000L)
                {
                    return new DateTime((ticks + 180000000000L), DateTimeKind.Utc);
                }
                // At each switch back to 5 h, two branches appear. The first covers 4 h times that
                // occur once, the second the repeated hour from 611335260000000000 to
                // 611335296000000000. Both add 4 h, so repeated values map to the earlier instant:
                // 611335280000000000 becomes 611335424000000000, before the UTC switch at
                // 611335440000000000.
                if (ticks < 611335260000000000L)
                {
                    return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
                }
                if (ticks < 611335296000000000L)
                {
                    return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
                }
                // Values after the repeated hour take 5 h. This runs through the hour skipped at
                // UTC 611488404000000000, which ends at this bound.
                if (ticks < 611488260000000000L)
                {
                    return new DateTime((ticks + 180000000000L), DateTimeKind.Utc);
                }
                if (ticks < 611645436000000000L)
                {
                    return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
                }
                if (ticks < 611645472000000000L)
                {
                    return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
                }
                if (ticks < 611802756000000000L)
                {
                    return new DateTime((ticks + 180000000000L), DateTimeKind.Utc);
                }
                // Values from 611802756000000000 up to the first outer split take 4 h.
                return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
            }
            if (ticks < 627745248000000000L)
            {
                // From the first split to this bound lies the repeated hour of the switch at UTC
                // 611960112000000000. It takes 4 h, the earlier instant.
                if (ticks < 611959968000000000L)
                {
                    return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
                }
                if (ticks < 626405220000000000L)
                {
                    return new DateTime((ticks + 180000000000L), DateTimeKind.Utc);
                }
                if (ticks < 626482908000000000L)
                {
                    return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
                }
                // Second half of the repeated hour pair for the switch at UTC 626483088000000000.
                // Like the first half, it adds 4 h.
                if (ticks < 626482944000000000L)
                {
                    return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
                }
                if (ticks < 626720580000000000L)
                {
                    return new DateTime((ticks + 180000000000L), DateTimeKind.Utc);
                }
                if (ticks < 626798268000000000L)
                {
                    return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
                }
                if (ticks < 626798304000000000L)
                {
                    return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
                }
                if (ticks < 627667524000000000L)
                {
                    return new DateTime((ticks + 180000000000L), DateTimeKind.Utc);
                }
                // This branch covers both the once-only 4 h times and the repeated hour from
                // 627745212000000000 up to the second split. Repeated values therefore again take
                // the earlier instant.
                return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
            }
            // Past the second split, values take 5 h until the end of the hour skipped at UTC
            // 628929972000000000.
            if (ticks < 628929828000000000L)
            {
                return new DateTime((ticks + 180000000000L), DateTimeKind.Utc);
            }
            if (ticks < 629007516000000000L)
            {
                return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
            }
            // Repeated hour of the last switch back, from 629007516000000000, resolved to 4 h like
            // the others.
            if (ticks < 629007552000000000L)
            {
                return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
            }
            // All later local times take 5 h.
            return new DateTime((ticks + 180000000000L), DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified values are both treated as this zone's local time and
            // converted by the class's own LocalToUtc.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            long ticks = current.Ticks;
            // The outer split matches UtcToLocal, and each branch returns the bound it just
            // tested. The result is the first offset change strictly after the given instant, so
            // an input equal to a bound gets the following bound.
            if (ticks < 626483088000000000L)
            {
                // This first bound is reported even though both sides are labelled LMT, because
                // 18492 s and 18516 s differ.
                if (ticks < 596110936920000000L)
                {
                    return new DateTime(596110936920000000L, DateTimeKind.Utc);
                }
                if (ticks < 601970585160000000L)
                {
                    return new DateTime(601970585160000000L, DateTimeKind.Utc);
                }
                if (ticks < 611257716000000000L)
                {
                    return new DateTime(611257716000000000L, DateTimeKind.Utc);
                }
                if (ticks < 611335440000000000L)
                {
                    return new DateTime(611335440000000000L, DateTimeKind.Utc);
                }
                if (ticks < 611488404000000000L)
                {
                    return new DateTime(611488404000000000L, DateTimeKind.Utc);
                }
                if (ticks < 611645616000000000L)
                {
                    return new DateTime(611645616000000000L, DateTimeKind.Utc);
                }
                if (ticks < 611802900000000000L)
                {
                    return new DateTime(611802900000000000L, DateTimeKind.Utc);
                }
                if (ticks < 611960112000000000L)
                {
                    return new DateTime(611960112000000000L, DateTimeKind.Utc);
                }
                if (ticks < 626405364000000000L)
                {
                    return new DateTime(626405364000000000L, DateTimeKind.Utc);
                }
                return new DateTime(626483088000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626720724000000000L)
            {
                return new DateTime(626720724000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626798448000000000L)
            {
                return new DateTime(626798448000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627667668000000000L)
            {
                return new DateTime(627667668000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627745392000000000L)
            {
                return new DateTime(627745392000000000L, DateTimeKind.Utc);
            }
            if (ticks < 628929972000000000L)
            {
                return new DateTime(628929972000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629007696000000000L)
            {
                return new DateTime(629007696000000000L, DateTimeKind.Utc);
            }
            // Any instant from 629007696000000000 on gets this fixed value, the last UTC threshold
            // (6216843600 s) in tick form.
            return new DateTime(642815316000000000L, DateTimeKind.Utc);
        }

        // -- ITimeZoneThresholdInfoProvider -- //

        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// One lock per cache, so building one list never waits on another cache being built.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// These stay null until first requested, then hold the read-only lists handed to every
        /// caller.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Double-checked: the unlocked test skips locking once the list exists. The locked
            // test stops a thread that waited from building the list a second time.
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
        /// There are seventeen entries, each holding the offset in force up to its threshold. A
        /// fresh offsets list is created for every entry, so no two entries share one.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(-18492, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1546405692L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18516, "LMT"));
            // Both entries are labelled LMT but differ by 24 s, matching the 184920000000 and
            // 185160000000 ticks in UtcToLocal.
            threshold = new TimeZoneThreshold(2132370516L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            // From here PET5 (-18000 s) and PEST4 (-14400 s) alternate, and each threshold matches
            // a UtcToLocal bound. For example, (3061083600 + 58064688000) × 10,000,000 =
            // 611257716000000000.
            threshold = new TimeZoneThreshold(3061083600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(3068856000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(3084152400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(3099873600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(3115602000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(3131323200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(4575848400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(4583620800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(4607384400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(4615156800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(4702078800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(4709851200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(4828309200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(4836081600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            // The last entry's 6216843600 is what GetNextDSTChange returns for late instants.
            threshold = new TimeZoneThreshold(6216843600L, offsets);
            list.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Same double-checked lazy build as the UTC list, guarded by its own lock.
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
        /// After each switch back to PET5, the local list adds an entry carrying both offsets for
        /// the repeated hour. Skipped hours stay inside the preceding PET5 entry, as LocalToUtc
        /// treats them.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(-18492, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1546387176L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18516, "LMT"));
            // The 24 s that both LMT offsets produce get no two-offset entry. They fall under this
            // second LMT entry, which matches LocalToUtc.
            threshold = new TimeZoneThreshold(2132352516L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(3061069200L, offsets);
            // PET5 runs to 3061069200, the end of the local hour skipped at the switch to PEST4.
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(3068838000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            // PEST4 alone runs until 3068838000. Both offsets then apply for the 3600 s up to
            // 3068841600, with PEST4 listed first, the offset LocalToUtc uses for those times.
            threshold = new TimeZoneThreshold(3068841600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(3084138000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(3099855600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(3099859200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(3115587600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(3131305200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(3131308800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(4575834000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(4583602800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(4583606400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(4607370000L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(4615138800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(4615142400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(4702064400L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(4709833200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(4709836800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(4828294800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            threshold = new TimeZoneThreshold(4836063600L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "PEST4"));
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            threshold = new TimeZoneThreshold(4836067200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "PET5"));
            // The last entry ends at 6216825600, earlier than the UTC list's 6216843600 by exactly
            // the 18000 s PET5 offset.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            list.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Built once per instance under its own lock. The provider passes itself to
                // TimeZoneThresholdInfo.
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
