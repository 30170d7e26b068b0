/*
 * Converts DateTime values between UTC and one zone's local clock over three fixed offsets, and
 * lists the same periods as UTC and local threshold tables. Both changes move the clock forward,
 * so local time has two gaps and no repeated hour; LocalToUtc converts gap times with the earlier
 * offset. GetNextDSTChange turns non-UTC input into UTC and returns the next change, or a fixed
 * end value after the last one. The tables and the info object are built lazily, each under its
 * own lock.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using DorroRio;
namespace DorroRio.TimeZone
{
    internal sealed class Converter80 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        #region ITimeZone implementation

        public string TimeZoneId { get { return "80"; } }
        public string TimeZoneName { get { return "America/Guayaquil"; } }

        /// <summary>
        /// Compares UTC ticks with the two change points. Example: 596110943599999999 is still
        /// below the first point, so it takes the 191600000000-tick (5:19:20) offset.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            if (ticks < 596110943600000000L)
            {
                // A result below zero ticks is clamped to DateTime.MinValue.
                unchecked
                {
                    return new DateTime(Math.Max(ticks - 191600000000L, 0L), DateTimeKind.Unspecified); // -05:19:20
                }
            }
            else if (ticks < 609048476400000000L)
            {
                return new DateTime(ticks - 188400000000L, DateTimeKind.Unspecified); // -05:14:00
            }
            else
            {
                return new DateTime(ticks - 180000000000L, DateTimeKind.Unspecified); // -05:00:00
            }
        }

        /// <summary>
        /// Local change points are the UTC ones less the new offset. The 320-second gap before
        /// 596110755200000000 and the 840-second gap before 609048296400000000 use the earlier
        /// offset: local 596110753000000000 plus 191600000000 gives 596110944600000000, which
        /// already lies after the UTC change.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            if (ticks < 596110755200000000L)
            {
                return new DateTime(ticks + 191600000000L, DateTimeKind.Utc); // -05:19:20
            }
            else if (ticks < 609048296400000000L)
            {
                return new DateTime(ticks + 188400000000L, DateTimeKind.Utc); // -05:14:00
            }
            else
            {
                return new DateTime(ticks + 180000000000L, DateTimeKind.Utc); // -05:00:00
            }
        }

        /// <summary>
        /// The result is the first change point strictly after the UTC ticks. Once both changes
        /// have passed, it is 642815316000000000, which equals the last UTC table bound,
        /// 6216843600.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long ticks = current.Ticks;
            if (ticks < 596110943600000000L)
            {
                return new DateTime(596110943600000000L, DateTimeKind.Utc);
            }
            else if (ticks < 609048476400000000L)
            {
                return new DateTime(609048476400000000L, DateTimeKind.Utc);
            }
            else
            {
                return new DateTime(642815316000000000L, DateTimeKind.Utc);
            }
        }

        #endregion

        #region ITimeZoneThresholdInfoProvider implementation

        /// <summary>
        /// The null test runs outside and inside the lock, so the table is built once and later
        /// calls skip the lock.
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
        /// Each bound is the tick change point divided by 10,000,000 less 58,064,688,000; for
        /// example, 609048476400000000 gives 2840159640. Each bound closes the period of the offset
        /// listed with it.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-19160, "LMT"));
            threshold = new TimeZoneThreshold(1546406360L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18840, "QMT"));
            threshold = new TimeZoneThreshold(2840159640L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "ECT5"));
            threshold = new TimeZoneThreshold(6216843600L, offsets);
            list.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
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
        /// These are the same periods in wall-clock seconds, with each UTC bound moved by the
        /// offset after it, for example 2840159640 minus 18000 is 2840141640. No entry holds two
        /// offsets, because neither change repeats an hour.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-19160, "LMT"));
            threshold = new TimeZoneThreshold(1546387520L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18840, "QMT"));
            threshold = new TimeZoneThreshold(2840141640L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-18000, "ECT5"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            list.Add(threshold);

            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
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
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }

        #endregion
    }
}
