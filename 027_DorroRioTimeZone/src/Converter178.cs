/*
 * Converts instants between UTC and local time for one zone with a single offset change, by
 * comparing raw tick counts against fixed boundaries. UtcToLocal, LocalToUtc and GetNextDSTChange
 * work only on those constants and need no shared state. The threshold lists and the threshold
 * info object are built lazily, once per instance, each behind its own lock, so the order of calls
 * does not matter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    internal sealed class Converter178 : ITimeConverter,
        ITimeZoneThresholdInfoProvider
    {

        public string TimeZoneId { get { return "178"; } }
        public string TimeZoneName { get { return "Pacific/Pohnpei"; } }

        /// <summary>
        /// Before the boundary it adds 37972 s (379720000000 ticks); from the boundary on it adds
        /// 39600 s (11 h). The result has Unspecified kind, so callers must not treat it as Utc or
        /// Local.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long utcTicks = utc.Ticks;
            if (utcTicks < 599581060280000000L)
            {
                return new DateTime(utcTicks + 379720000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(utcTicks + 396000000000L, DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long localTicks = local.Ticks;
            // The local boundary is the UTC boundary plus the new offset: 599581060280000000 +
            // 396000000000 = 599581456280000000. Math.Max stops readings within 37972 s of
            // DateTime.MinValue from giving negative ticks, which the DateTime constructor
            // rejects.
            if (localTicks < 599581456280000000L)
            {
                return new DateTime(Math.Max(localTicks - 379720000000L, 0L), DateTimeKind.Utc);
            }
            return new DateTime(localTicks - 396000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Inputs of Local or Unspecified kind go through LocalToUtc first. Before the one
        /// boundary, that boundary is returned. At or after it, a fixed constant is returned, which
        /// is Converter179's fallback minus 39600 s.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long utcTicks = current.Ticks;
            if (utcTicks < 599581060280000000L)
            {
                return new DateTime(599581060280000000L, DateTimeKind.Utc);
            }
            return new DateTime(642814740000000000L, DateTimeKind.Utc);
        }

        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Cache for GetUtcThresholds; it stays null until the first call.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;

        /// <summary>
        /// The second null test inside the lock means that threads racing on the first call still
        /// run InitializeUtcThresholds at most once per instance.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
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
        /// Entries ascend. The offsets are seconds added to UTC and match UtcToLocal: 37972 s under
        /// LMT, then 39600 s.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            var offlist = new List<ITimeZoneOffset>();
            offlist.Add(
                new TimeZoneOffset(37972, "LMT"));
            ITimeZoneThreshold thresholdobj = new TimeZoneThreshold(1893418028L, offlist);
            list.Add(thresholdobj);
            offlist = new List<ITimeZoneOffset>();
            offlist.Add(
                new TimeZoneOffset(39600, "PONT-11"));
            thresholdobj = new TimeZoneThreshold(6216786000L, offlist);
            list.Add(thresholdobj);
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Cache for GetLocalThresholds, filled on first use under _lockLocalObj.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;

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
        /// Same offsets as the UTC list, with each threshold moved 39600 s later: 1893418028 +
        /// 39600 = 1893457628, and 6216786000 + 39600 = 6216825600.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            var offlist = new List<ITimeZoneOffset>();
            offlist.Add(
                new TimeZoneOffset(37972, "LMT"));
            ITimeZoneThreshold thresholdobj = new TimeZoneThreshold(1893457628L, offlist);
            list.Add(thresholdobj);
            offlist = new List<ITimeZoneOffset>();
            offlist.Add(
                new TimeZoneOffset(39600, "PONT-11"));
            thresholdobj = new TimeZoneThreshold(6216825600L, offlist);
            list.Add(thresholdobj);
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj = null;

        /// <summary>
        /// Built on first read by passing this converter. Every later read returns that same
        /// object.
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
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
