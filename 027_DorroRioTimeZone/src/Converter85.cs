/*
 * Converts instants between UTC and one fixed zone's local time using hard-coded tick bounds, and
 * exposes the same history as threshold lists counted in seconds. UtcToLocal and LocalToUtc test
 * ascending upper bounds and apply the offset of the first range the value is below.
 * GetNextDSTChange first sends non-UTC input through this class's LocalToUtc. Each threshold
 * relates to a tick bound as (seconds + 58064688000) × 10,000,000. The two lists and the info
 * object are built on first request and cached per instance, each behind its own lock.
 */
using DorroRio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    internal sealed class Converter85 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        {
            get
            {
                return "85";
            }
        }

        public string TimeZoneName
        {
            get
            {
                return "America/La_Paz";
            }
        }

        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;
            // The input's Kind is ignored and only ticks are read. Math.Max keeps values within
            // 16356 s of DateTime.MinValue from going negative, which the DateTime constructor
            // rejects.
            if (ticks < 596110915560000000L)
            {
                return new DateTime(Math.Max((ticks - 163560000000L), 0L), DateTimeKind.Unspecified);
            }
            if (ticks < 609296419560000000L)
            {
                return new DateTime((ticks - 163560000000L), DateTimeKind.Unspecified);
            }
            // At 609432895560000000 the offset grows from 12756 s to 14400 s, so local time steps
            // back 1644 s. One tick earlier gives 609432767999999999, while the bound itself gives
            // 609432751560000000, so local values between these occur twice.
            if (ticks < 609432895560000000L)
            {
                return new DateTime((ticks - 127560000000L), DateTimeKind.Unspecified);
            }
            return new DateTime((ticks - 144000000000L), DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;
            if (ticks < 596110752000000000L)
            {
                return new DateTime((ticks + 163560000000L), DateTimeKind.Utc);
            }
            // Local values from 609296256000000000 up to this bound are never produced by
            // UtcToLocal, because clocks jump forward 3600 s there. They still take the old 16356
            // s offset.
            if (ticks < 609296292000000000L)
            {
                return new DateTime((ticks + 163560000000L), DateTimeKind.Utc);
            }
            if (ticks < 609432751560000000L)
            {
                return new DateTime((ticks + 127560000000L), DateTimeKind.Utc);
            }
            // Values in the repeated 1644 s take 12756 s, the earlier instant. For example,
            // 609432760000000000 becomes 609432887560000000, just before the UTC switch.
            if (ticks < 609432768000000000L)
            {
                return new DateTime((ticks + 127560000000L), DateTimeKind.Utc);
            }
            return new DateTime((ticks + 144000000000L), DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified values are both read as this zone's local time, not the
            // system's.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            long ticks = current.Ticks;
            if (ticks < 609296419560000000L)
            {
                return new DateTime(609296419560000000L, DateTimeKind.Utc);
            }
            if (ticks < 609432895560000000L)
            {
                return new DateTime(609432895560000000L, DateTimeKind.Utc);
            }
            // Any instant from the last bound on gets this fixed value. It is the last UTC
            // threshold, 6216840000 s, in tick form.
            return new DateTime(642815280000000000L, DateTimeKind.Utc);
        }

        // -- ITimeZoneThresholdInfoProvider -- //

        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The unlocked null test skips the lock once the list exists. The second test inside
            // the lock stops a thread that waited from building the list again.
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
        /// Each entry holds the offsets in force before its threshold, in seconds and negative west
        /// of UTC. For example, -16356 s matches the 163560000000 ticks that UtcToLocal subtracts.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(-16356, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1546403556L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-16356, "CMT"));
            threshold = new TimeZoneThreshold(2864953956L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12756, "BOST"));
            threshold = new TimeZoneThreshold(2878601556L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "BOT4"));
            threshold = new TimeZoneThreshold(6216840000L, offsets);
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

        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();

            offsets.Add(new TimeZoneOffset(-16356, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1546387200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-16356, "CMT"));
            threshold = new TimeZoneThreshold(2864941200L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12756, "BOST"));
            threshold = new TimeZoneThreshold(2878587156L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12756, "BOST"));
            offsets.Add(new TimeZoneOffset(-14400, "BOT4"));
            // This entry carries both offsets for the 1644 s that occur twice. BOST is listed
            // first, and it is the offset LocalToUtc applies there.
            threshold = new TimeZoneThreshold(2878588800L, offsets);
            list.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-14400, "BOT4"));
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
    }
}
