namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using DorroRio;

    internal sealed class Converter106 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Fields

        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private readonly object _lockUtcObj = new object();

        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private readonly object _lockLocalObj = new object();

        private TimeZoneThresholdInfo _infoObj;
        private readonly object _lockInfoObj = new object();

        #endregion Fields

        #region Properties

        public string TimeZoneId
        {
            get
            {
                return "106";
            }
        }

        #endregion Properties

        #region Properties

        public string TimeZoneName
        {
            get
            {
                return "Asia/Bahrain";
            }
        }

        /// <summary>
        /// Converts UTC to local time for a time zone with the 
        /// time zone id of 106 and the time zone name of Asia/Bahrain.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // The input's Kind is ignored, so any value is read as UTC. The result is Unspecified
            // because it is wall-clock time in this zone, not the machine's local time.
            long ticks = utc.Ticks;
            // Each cutoff is a UTC transition instant. The test is strict, so a time exactly on a
            // cutoff already gets the new offset.
            if (ticks < 605576612320000000L)
            {
                return new DateTime(ticks + TimeSpan.TicksPerSecond * 12368, DateTimeKind.Unspecified);
            }
            else if (ticks < 622117872000000000L)
            {
                return new DateTime(ticks + TimeSpan.TicksPerSecond * 14400, DateTimeKind.Unspecified);
            }
            return new DateTime(ticks + TimeSpan.TicksPerSecond * 10800, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Converts local to UTC time for a time zone with the 
        /// time zone id of 106 and the time zone name of Asia/Bahrain.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            // Local cutoffs are the UTC cutoffs plus the offset that starts there. This one is the
            // first UTC cutoff plus 14400 s. Local times in the skipped gap between old and new
            // offsets fall before it and are mapped with the old offset.
            if (ticks < 605576756320000000L)
            {
                return new DateTime(Math.Max(ticks - TimeSpan.TicksPerSecond * 12368, 0L), DateTimeKind.Utc);
            }
            else if (ticks < 622117980000000000L)
            {
                return new DateTime(ticks - TimeSpan.TicksPerSecond * 14400, DateTimeKind.Utc);
            }
            else if (ticks < 622118016000000000L)
            {
                return new DateTime(ticks - TimeSpan.TicksPerSecond * 14400, DateTimeKind.Utc);
            }
            return new DateTime(ticks - TimeSpan.TicksPerSecond * 10800, DateTimeKind.Utc);
        }

        /// <summary>
        /// Get the next DST transition (time zone threshold) for a time zone with the time zone id of
        /// 106 and the time zone name of Asia/Bahrain.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified kinds are treated as wall time in this zone and are
            // converted first. The machine's zone is not used.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter) this).LocalToUtc(current);
            }

            long ticks = current.Ticks;
            // The test is strict, so a time exactly on a transition returns the following one.
            if (ticks < 605576612320000000L)
            {
                return new DateTime(605576612320000000L, DateTimeKind.Utc);
            }
            else if (ticks < 622117872000000000L)
            {
                return new DateTime(622117872000000000L, DateTimeKind.Utc);
            }
            // After the last listed transition, a fixed instant is returned rather than a listed
            // threshold.
            return new DateTime(642815028000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Gets the UTC stored time zone offsets and thresholds (transition times) for the current time zone
        /// with the time zone id of 106 and the time zone name of Asia/Bahrain.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The collection is built lazily, once per instance. The inner check stops two threads
            // that both saw null from building it twice.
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
        /// Initialize the UTC thresholds for a time zone with the time zone id of
        /// 106 and the time zone name of Asia/Bahrain.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // The thresholds are in seconds, not ticks. Each one is the UTC instant at which its
            // listed offset takes effect.
            offsets.Add(new TimeZoneOffset(12368, "LMT"));
            // 12368 s is 3 h 26 min 8 s.
            ITimeZoneThreshold tzt = new TimeZoneThreshold(2492973232L, offsets);
            list.Add(tzt);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GST"));
            tzt = new TimeZoneThreshold(4147099200L, offsets);
            list.Add(tzt);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "AST-3"));
            tzt = new TimeZoneThreshold(6216814800L, offsets);
            list.Add(tzt);

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Gets the local stored time zone offsets and thresholds (transition times) for the current time zone
        /// with the time zone id of 106 and the time zone name of Asia/Bahrain.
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
        /// Initialize the local thresholds for a time zone with the time zone id of
        /// 106 and the time zone name of Asia/Bahrain.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(12368, "LMT"));
            // Local thresholds are the UTC thresholds plus the offset that begins there. For
            // example, 2492973232 + 14400 = 2492987632.
            ITimeZoneThreshold tzt = new TimeZoneThreshold(2492987632L, offsets);
            list.Add(tzt);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "GST"));
            // 4147099200 + 10800 = 4147110000. This is where the repeated hour starts once clocks
            // fall back from 14400 s to 10800 s.
            tzt = new TimeZoneThreshold(4147110000L, offsets);
            list.Add(tzt);

            offsets = new List<ITimeZoneOffset>();
            // Local times from 4147113600 back to 4147110000 are ambiguous, so both offsets are
            // listed. The earlier one comes first.
            offsets.Add(new TimeZoneOffset(14400, "GST"));
            offsets.Add(new TimeZoneOffset(10800, "AST-3"));
            // 4147099200 + 14400 = 4147113600. This marks the point where the ambiguous window
            // closes.
            tzt = new TimeZoneThreshold(4147113600L, offsets);
            list.Add(tzt);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "AST-3"));
            tzt = new TimeZoneThreshold(6216825600L, offsets);
            list.Add(tzt);

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Gets the time zone threshold info for time zone with the time zone id of
        /// 106 and the time zone name of Asia/Bahrain.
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
                            // The info object is given this instance, so it is created lazily
                            // under its own lock, just like the threshold lists.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }

        #endregion Properties
    }
}
