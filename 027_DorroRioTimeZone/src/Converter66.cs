/*
    * https://www.utctime.net/time-zone/africa-porto-novo
    * Benin Time (BJ) | UTC+01:00 | 6.48333333, 2.61666667
    * Africa/Porto-Novo
    */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter66 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// There are three independent locks, one per lazily built value, so their builds never
        /// block one another.
        /// </summary>
        private readonly Object _lockUtcObj = new Object();
        private readonly Object _lockLocalObj = new Object();
        private readonly Object _lockInfoObj = new Object();

        /// <summary>
        /// This stays null until the first GetUtcThresholds call fills it; after that it is served
        /// as is.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
        private TimeZoneThresholdInfo _infoObj = null;

        public String TimeZoneId
        {
            get { return "66"; }
        }

        public String TimeZoneName
        {
            get { return "Africa/Porto-Novo"; }
        }

        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // 605471319840000000 ticks marks the switch in UTC. Earlier instants are shifted by
            // 816 seconds (8160000000 ticks) and later ones by 3600 seconds (36000000000 ticks).
            if (utc.Ticks < 605471319840000000L)
            {
                return new DateTime(utc.Ticks + 8160000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(utc.Ticks + 36000000000L, DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // The local cutoff is 3600 seconds above the UTC one, the switch read under the new
            // offset. Local values from switch+816 s to switch+3600 s are still read with the old
            // offset.
            if (local.Ticks < 605471355840000000L)
            {
                // Within the first 816 seconds of the DateTime range the subtraction would go
                // negative, which the constructor rejects. The result is clamped to 0, which is
                // DateTime.MinValue.
                return new DateTime(Math.Max(local.Ticks - 8160000000L, 0L), DateTimeKind.Utc);
            }
            return new DateTime(local.Ticks - 36000000000L, DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // A Kind other than Utc, including Local, is treated as this zone's wall time and
            // converted to UTC first.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // Before the switch, the switch itself is the next change. For example, input one tick
            // earlier returns 605471319840000000.
            if (current.Ticks < 605471319840000000L)
            {
                return new DateTime(605471319840000000L, DateTimeKind.Utc);
            }
            // For any input at or after the switch, this one fixed instant is returned.
            return new DateTime(642815100000000000L, DateTimeKind.Utc);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The unlocked check makes repeat calls cheap. The second check inside the lock keeps
            // racing threads from building the list twice.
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
            // Offsets are in seconds: 816 here equals the 8160000000 ticks used in the
            // conversions.
            offsets.Add(new TimeZoneOffset(816, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2482443984L, offsets);
            convRet.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
            // This sits 3600 below the matching local threshold: 6216822000 + 3600 = 6216825600.
            threshold = new TimeZoneThreshold(6216822000L, offsets);
            convRet.Add(threshold);

            // All callers share the cached list, so it is exposed read-only.
            return new ReadOnlyCollection<ITimeZoneThreshold>(convRet);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // This uses the same double-checked lazy build as GetUtcThresholds, under its own
            // lock.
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
            // Each value is its UTC counterpart plus 3600: 2482443984 + 3600 = 2482447584.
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
                            // This instance itself is passed in, and creation happens at most once
                            // under the lock.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
