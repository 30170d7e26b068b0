/*
 * Converts between UTC and this zone's wall-clock time using two fixed offsets split at one
 * instant: 816 seconds ahead of UTC before it and 3600 seconds ahead from it on. UtcToLocal and
 * LocalToUtc pick the offset by comparing raw ticks with that instant. GetNextDSTChange first runs
 * non-UTC input through LocalToUtc, then makes the same comparison. The provider side lazily
 * builds two read-only lists of the same two offsets, one keyed for UTC and one for local time,
 * plus an info object built from this instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

/*
    * https://www.utctime.net/time-zone/africa-niamey
    * Niamey Time (NE) | UTC+01:00 | 15.71666667, 2.00833333
    * Africa/Niamey
    */
namespace DorroRio.TimeZone
{
    internal sealed class Converter63 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// There is one lock per lazily built value, so a caller building one of them never blocks
        /// a caller waiting on another.
        /// </summary>
        private readonly Object _lockUtcObj = new Object();
        private readonly Object _lockLocalObj = new Object();
        private readonly Object _lockInfoObj = new Object();

        /// <summary>
        /// This is null until first requested; after that, the cached list is returned as it is.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
        private TimeZoneThresholdInfo _infoObj = null;

        public String TimeZoneId
        {
            get { return "63"; }
        }

        public String TimeZoneName
        {
            get { return "Africa/Niamey";  }
        }

        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // 605471319840000000 ticks is the switch instant in UTC. Earlier instants get the
            // 816-second offset, which is 8160000000 ticks (816 × 10,000,000).
            if (utc.Ticks < 605471319840000000L)
            {
                return new DateTime(utc.Ticks + 8160000000L, DateTimeKind.Unspecified);
            }
            // From the switch on, the offset is 3600 seconds, which is 36000000000 ticks.
            return new DateTime(utc.Ticks + 36000000000L, DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // The local cutoff is the UTC cutoff plus 3600 seconds, the switch read under the new
            // offset. Local values below it, including those from switch+816 s to switch+3600 s,
            // are read with the old offset.
            if (local.Ticks < 605471355840000000L)
            {
                // Within the first 816 seconds of the DateTime range the subtraction goes
                // negative, and the constructor rejects negative ticks. The result is therefore
                // clamped to 0, which is DateTime.MinValue.
                return new DateTime(Math.Max(local.Ticks - 8160000000L, 0L), DateTimeKind.Utc);
            }
            return new DateTime(local.Ticks - 36000000000L, DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, Local included, is taken as wall time in this zone and
            // converted to UTC first.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // Before the switch, the next change is the switch itself. For example, an input one
            // tick earlier returns 605471319840000000.
            if (current.Ticks < 605471319840000000L)
            {
                return new DateTime(605471319840000000L, DateTimeKind.Utc);
            }
            // Every input at or after the switch gets this same fixed instant.
            return new DateTime(642815100000000000L, DateTimeKind.Utc);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The unlocked check keeps later calls lock-free. The second check, inside the lock,
            // stops two racing threads from both building the list.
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
            List<ITimeZoneThreshold> convRet = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // Offsets are in seconds: 816 here matches the 8160000000 ticks used in the
            // conversions above.
            offsets.Add(new TimeZoneOffset(816, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2482443984L, offsets);
            convRet.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            // Each UTC threshold sits 3600 below its local counterpart: 6216822000 + 3600 =
            // 6216825600.
            threshold = new TimeZoneThreshold(6216822000L, offsets);
            convRet.Add(threshold);

            // The list is wrapped read-only because every caller shares the same cached list.
            return new ReadOnlyCollection<ITimeZoneThreshold>(convRet);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // This uses the same double-checked pattern as GetUtcThresholds, with its own lock.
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
            List<ITimeZoneThreshold> convRet = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(816, "LMT"));
            // Each value is its UTC counterpart plus 3600, for example 2482443984 + 3600 =
            // 2482447584.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2482447584L, offsets);
            convRet.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            convRet.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(convRet);
        }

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
                            // This instance itself is passed in, and the object is created at most
                            // once under the lock.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
