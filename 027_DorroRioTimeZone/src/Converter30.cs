/*
 * Maps DateTime ticks between UTC and local time by testing them against a fixed, ascending list
 * of tick boundaries, with one constant offset per range and the last offset applying to all later
 * times. LocalToUtc uses the same boundaries shifted into local time, and GetNextDSTChange returns
 * the next UTC boundary. The same rules are also exposed as two lazily built read-only threshold
 * lists, one for UTC and one for local time. ThresholdInfo wraps the converter itself. Each lazy
 * value is created once per instance under its own lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>AA Flavor.
    /// Africa/Addis_Ababa.</summary>
    internal sealed class Converter30 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        {
            get { return "30"; }
        }

        public string TimeZoneName
        {
            get { return "Africa/Addis_Ababa"; }
        }

        /// <summary>
        /// Adds the offset of the first range whose upper boundary exceeds the UTC ticks. For
        /// example, ticks 608500000000000000 fall in the second range, so 108000000000 ticks (3
        /// hours) are added. The result has Kind Unspecified, and a sum above
        /// DateTime.MaxValue.Ticks makes the DateTime constructor throw.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;

            // Ranges are tested in ascending order with a strict less-than, so a time exactly on a
            // boundary already takes the later offset.
            if (ticks < 608258503640000000L)
            {
                // LMT: offset -02:27:16
                return new DateTime(ticks + 88360000000L);
            }
            else if (ticks < 608732820000000000L)
            {
                // EAT-3: offset -03:00:00
                return new DateTime(ticks + 108000000000L);
            }
            else if (ticks < 611888166000000000L)
            {
                // BEAT-2H: offset -02:30:00
                return new DateTime(ticks + 90000000000L);
            }
            else if (ticks < 618199677000000000L)
            {
                // BEAUT-2T: offset -02:45:00
                return new DateTime(ticks + 99000000000L);
            }
            
            // else - no more changes - use the last ones:
            // EAT-3: offset -03:00:00
            return new DateTime(ticks + 108000000000L);
        }

        /// <summary>
        /// Each local boundary is the UTC boundary plus the offset in force after it, e.g.
        /// 608258503640000000 + 108000000000 = 608258611640000000. The 30-minute window from
        /// 608732910000000000 to 608732928000000000 holds local times that occur twice because the
        /// offset drops from 3:00 to 2:30; those times are resolved with the earlier 3-hour offset.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;

            // Only the first branch clamps at 0, because subtracting the offset from ticks near
            // DateTime.MinValue would give a negative count, which the DateTime constructor
            // rejects.
            if (ticks < 608258611640000000L)
            {
                // LMT: offset -02:27:16
                return new DateTime(Math.Max(ticks - 88360000000L, 0L), DateTimeKind.Utc);
            }
            else if (ticks < 608732910000000000L)
            {
                // EAT-3: offset -03:00:00
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 608732928000000000L)
            {
                // EAT-3: offset -03:00:00
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 611888265000000000L)
            {
                // BEAT-2H: offset -02:30:00
                return new DateTime(ticks - 90000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 618199785000000000L)
            {
                // BEAUT-2T: offset -02:45:00
                return new DateTime(ticks - 99000000000L, DateTimeKind.Utc);
            }
            
            // else - no more changes - use the last ones:
            // EAT-3: offset -03:00:00
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the first UTC boundary strictly after the given instant. Every input at or after
        /// the last boundary gets the same fixed instant, which matches the last entry of the UTC
        /// threshold list.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified kinds are both treated as local time and converted first, so
            // the comparison below always runs on UTC ticks.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long ticks = current.Ticks;

            if (ticks < 608258503640000000L)
            {
                // LMT: offset -02:27:16
                return new DateTime(608258503640000000L, DateTimeKind.Utc);
            }
            else if (ticks < 608732820000000000L)
            {
                // EAT-3: offset -03:00:00
                return new DateTime(608732820000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 611888166000000000L)
            {
                // BEAT-2H: offset -02:30:00
                return new DateTime(611888166000000000L, DateTimeKind.Utc);
            }
            else if (ticks < 618199677000000000L)
            {
                // BEAUT-2T: offset -02:45:00
                return new DateTime(618199677000000000L, DateTimeKind.Utc);
            }
            
            // else - no more changes - use the last ones:
            // EAT-3: offset -03:00:00
            return new DateTime(642815028000000000L, DateTimeKind.Utc);
        }

        /// <summary>Gets set of UTC time threshold rules for this time zone inclusive of current rules.</summary>
        /// <returns>Collection or time threshold rules.</returns>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The unlocked check lets later calls skip the lock, and the check inside the lock
            // stops two first callers from building the list twice.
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
        /// Each entry pairs an offset in seconds with the upper end of the UTC range where
        /// UtcToLocal applies it, counted in seconds from a base other than DateTime's. Entries
        /// must stay ascending and in step with the tick boundaries above.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;

            // 1
            // LMT: offset -02:27:16
            offsets = new List<ITimeZoneOffset>();
            // 8836 seconds is 2:27:16, the same span as the 88360000000 ticks added in UtcToLocal.
            offsets.Add(new TimeZoneOffset(8836, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2761162364L, offsets);
            thresholds.Add(threshold);

            // 2
            // EAT-3: offset -03:00:00
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
            // The gap to the previous entry matches the tick boundaries: 2808594000 − 2761162364 =
            // 47431636 seconds, and (608732820000000000 − 608258503640000000) / 10^7 = 47431636.
            threshold = new TimeZoneThreshold(2808594000L, offsets);
            thresholds.Add(threshold);

            // 3
            // BEAT-2H: offset -02:30:00
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9000, "BEAT-2H"));
            threshold = new TimeZoneThreshold(3124128600L, offsets);
            thresholds.Add(threshold);

            // 4
            // BEAUT-2T: offset -02:45:00
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9900, "BEAUT-2T"));
            threshold = new TimeZoneThreshold(3755279700L, offsets);
            thresholds.Add(threshold);

            // 5
            // EAT-3: offset -03:00:00
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
            threshold = new TimeZoneThreshold(6216814800L, offsets);
            thresholds.Add(threshold);

            // The list is wrapped read-only, so callers cannot change the shared rules through the
            // returned interface.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>Gets set of local time threshold rules for this time zone inclusive of current rules.</summary>
        /// <returns>Collection or time threshold rules.</returns>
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
        /// Mirrors the UTC list with each limit shifted by the offset that follows it, like the
        /// boundaries in LocalToUtc, and adds one extra entry for the window of repeated local
        /// times.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;

            // 1
            // LMT: offset -02:27:16
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(8836, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2761173164L, offsets);
            thresholds.Add(threshold);

            // 2
            // EAT-3: offset -03:00:00
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
            threshold = new TimeZoneThreshold(2808603000L, offsets);
            thresholds.Add(threshold);

            // 3
            // EAT-3: offset -03:00:00
            // BEAT-2H: offset -02:30:00
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
            offsets.Add(new TimeZoneOffset(9000, "BEAT-2H"));
            // This entry covers 2808603000 to 2808604800, the same 1800 seconds as the LocalToUtc
            // overlap window. It lists both offsets that a local time in that window can have,
            // with the earlier 3-hour offset first.
            threshold = new TimeZoneThreshold(2808604800L, offsets);
            thresholds.Add(threshold);

            // 4
            // BEAT-2H: offset -02:30:00
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9000, "BEAT-2H"));
            threshold = new TimeZoneThreshold(3124138500L, offsets);
            thresholds.Add(threshold);

            // 5
            // BEAUT-2T: offset -02:45:00
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(9900, "BEAUT-2T"));
            threshold = new TimeZoneThreshold(3755290500L, offsets);
            thresholds.Add(threshold);

            // 6
            // EAT-3: offset -03:00:00
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>Gets threshold info for this converter instance.</summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // The same double-checked pattern is used as for the threshold lists. Passing this
                // gives the info object access to this converter.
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

        /// <summary>
        /// These are null until their first getter call and are never reset afterwards.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Each lazy value has its own lock, so building one never blocks the others.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
    }
}
