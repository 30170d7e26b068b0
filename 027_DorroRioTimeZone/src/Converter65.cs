/*
    * https://www.utctime.net/time-zone/africa-ouagadougou
    * Burkina Faso Time (BF) | UTC+00:00 | 12.36666667, -1.51666667
    * Africa/Ouagadougou
    */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter65 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Each lazily built value has its own lock, so their first builds never contend with one
        /// another.
        /// </summary>
        private readonly Object _lockUtcObj = new Object();
        private readonly Object _lockLocalObj = new Object();
        private readonly Object _lockInfoObj = new Object();

        /// <summary>
        /// This is null until GetUtcThresholds first builds it; afterwards it is returned
        /// unchanged.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
        private TimeZoneThresholdInfo _infoObj = null;

        public String TimeZoneId
        {
            get { return "65"; }
        }

        public String TimeZoneName
        {
            get { return "Africa/Ouagadougou"; }
        }

        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Instants before 603052137680000000 ticks use an offset of 968 seconds behind UTC
            // (9680000000 ticks). Later instants use no offset.
            if (utc.Ticks < 603052137680000000L)
            {
                // The DateTime constructor rejects negative ticks, so a result that would fall
                // before the start of the range is clamped to 0. For example, 100 seconds in maps
                // to DateTime.MinValue.
                return new DateTime(Math.Max(utc.Ticks - 9680000000L, 0L), DateTimeKind.Unspecified);
            }
            // The tick count is returned unchanged; only the Kind is set to Unspecified.
            return new DateTime(utc.Ticks, DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // The same cutoff is used on the local side, so local values up to 968 seconds below
            // it are still read with the old offset.
            if (local.Ticks < 603052137680000000L)
            {
                // Adding 968 seconds to such a value lands up to 968 seconds past the switch.
                return new DateTime(local.Ticks + 9680000000L, DateTimeKind.Utc);
            }
            return new DateTime(local.Ticks, DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Unspecified or Local input counts as wall time in this zone and goes through
            // LocalToUtc first.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            // An instant before the switch gets the switch as its next change; anything at or
            // after it gets one fixed later instant.
            if (current.Ticks < 603052137680000000L)
            {
                return new DateTime(603052137680000000L, DateTimeKind.Utc);
            }
            return new DateTime(642815136000000000L, DateTimeKind.Utc);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The lock-free check serves the cached list. The check inside the lock prevents two
            // threads racing in from both building and storing it.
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
            // Offsets are in seconds: -968 corresponds to the 9680000000 ticks subtracted in
            // UtcToLocal.
            offsets.Add(new TimeZoneOffset((-968), "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2240525768L, offsets);
            convRet.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(0, "GMT0"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            convRet.Add(threshold);

            // Callers share this one cached list, so it is handed out read-only.
            return new ReadOnlyCollection<ITimeZoneThreshold>(convRet);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // This follows the same double-checked pattern as the UTC list, with a separate lock.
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
        /// It produces entries equal one for one to InitializeUtcThresholds.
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
                            // This converter is passed in, and the object is created at most once
                            // per instance.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
