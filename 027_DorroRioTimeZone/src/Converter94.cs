/*
 * Converts between UTC and this zone's wall-clock time using a single fixed boundary. One constant
 * offset applies before it and another after. GetNextDSTChange returns that boundary or a fixed
 * later value, first converting non-UTC input through LocalToUtc. The two-entry threshold lists
 * and the info object are built on first request and then shared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter94 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        public string TimeZoneId
        {
            get { return "94"; }
        }

        public string TimeZoneName
        {
            get { return "America/Port_of_Spain"; }
        }

        /// <summary>
        /// Below the boundary, the LMT offset of 147640000000 ticks (14764 s) applies. From the
        /// boundary on, 144000000000 ticks (14400 s, AST) applies. Input Kind is ignored and the
        /// result is Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long time = utc.Ticks;

            if (time < 603104979640000000)
            {
                // Math.Max keeps the result at or above tick 0 for very early inputs, since a
                // negative tick count makes DateTime throw.
                return new DateTime(Math.Max(time - 147640000000, 0L), DateTimeKind.Unspecified);
            }
            return new DateTime(time - 144000000000, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// The local boundary is the UTC one minus the later offset: 603104979640000000 -
        /// 144000000000 = 603104835640000000.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long time = local.Ticks;

            if (time < 603104835640000000)
            {
                return new DateTime(time + 147640000000, DateTimeKind.Utc);
            }
            return new DateTime(time + 144000000000, DateTimeKind.Utc);
        }

        /// <summary>
        /// Local and Unspecified inputs are treated as this zone's wall time. A time exactly on the
        /// boundary gets the fixed value that follows it.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = (this as ITimeConverter).LocalToUtc(current);
            }

            long time = current.Ticks;

            if (time < 603104979640000000)
            {
                return new DateTime(603104979640000000, DateTimeKind.Utc);
            }
            return new DateTime(642815280000000000, DateTimeKind.Utc);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The lock-free check skips locking after the list exists. The check inside the lock
            // stops racing threads from building the list twice.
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
        /// Two ascending entries, with offsets in seconds equal to the tick offsets above divided
        /// by 10,000,000. The read-only wrapper keeps callers from changing the cached list.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14764, "LMT"));
            var threshold = new TimeZoneThreshold(2245809964, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(6216840000, offsets);
            thresholds.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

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
        /// Each threshold is moved by the AST offset that follows it: 2245809964 - 14400 =
        /// 2245795564, and 6216840000 - 14400 = 6216825600.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14764, "LMT"));
            var threshold = new TimeZoneThreshold(2245795564, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "AST"));
            threshold = new TimeZoneThreshold(6216825600, offsets);
            thresholds.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Built once from this converter on first access and returned to every later
                // caller.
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
