/*
    * https://www.utctime.net/time-zone/africa-nouakchott
    * Mauritania Time (MR) | UTC+00:00 | 18.07861111, -15.98472222
    * Africa/Nouakchott
    */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter64 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Separate lock objects mean building the UTC list, the local list and the info object
        /// never wait on one another.
        /// </summary>
        private readonly Object _lockUtcObj = new Object();
        private readonly Object _lockLocalObj = new Object();
        private readonly Object _lockInfoObj = new Object();

        /// <summary>
        /// This stays null until the first call to GetUtcThresholds fills it; later calls reuse it.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
        private TimeZoneThresholdInfo _infoObj = null;

        public String TimeZoneId
        {
            get { return "64"; }
        }

        public String TimeZoneName
        {
            get { return "Africa/Nouakchott"; }
        }

        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Before 603052137680000000 ticks, local time runs 968 seconds (9680000000 ticks)
            // behind UTC. From that instant on the offset is zero.
            if (utc.Ticks < 603052137680000000L)
            {
                // Subtracting 968 seconds near the start of the DateTime range would give negative
                // ticks, which the constructor rejects, so the result is clamped to 0. For
                // example, 500 seconds in gives DateTime.MinValue.
                return new DateTime(Math.Max(utc.Ticks - 9680000000L, 0L), DateTimeKind.Unspecified);
            }
            // Only the Kind changes here; the tick count passes through untouched.
            return new DateTime(utc.Ticks, DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // The local cutoff equals the UTC cutoff. Local values in the 968 seconds just below
            // it still take the old offset and map to up to 968 seconds past the switch.
            if (local.Ticks < 603052137680000000L)
            {
                return new DateTime(local.Ticks + 9680000000L, DateTimeKind.Utc);
            }
            return new DateTime(local.Ticks, DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Unspecified or Local input is read as wall time in this zone and converted to UTC
            // before comparing.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // Before the switch, the next change is the switch itself. Afterwards, one fixed
            // instant is returned for every input.
            if (current.Ticks < 603052137680000000L)
            {
                return new DateTime(603052137680000000L, DateTimeKind.Utc);
            }
            return new DateTime(642815136000000000L, DateTimeKind.Utc);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The outer null check avoids locking once the list exists. The inner check stops a
            // second thread from rebuilding it after waiting on the lock.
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
            // Offsets are in seconds: -968 here matches the 9680000000 ticks used in the
            // conversions above.
            offsets.Add(new TimeZoneOffset((-968), "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2240525768L, offsets);
            convRet.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            convRet.Add(threshold);

            // The list is wrapped read-only because every caller shares this single cached list.
            return new ReadOnlyCollection<ITimeZoneThreshold>(convRet);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // This is the same double-checked lazy pattern as GetUtcThresholds, guarded by its own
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

        /// <summary>
        /// The entries match InitializeUtcThresholds one for one, values and offsets alike.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> convRet = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset((-968), "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2240525768L, offsets);
            convRet.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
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
                            // This converter itself is passed in, so the info object is tied to
                            // this instance and built at most once.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
