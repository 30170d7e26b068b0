/*
 * Converts between UTC and this zone's wall-clock time by checking a tick count against five fixed
 * boundaries, each range applying one constant offset. GetNextDSTChange walks the same UTC
 * boundaries but skips the one where only the abbreviation changes. A non-UTC input is converted
 * through LocalToUtc before that walk. The UTC and local threshold lists give each period's offset
 * in seconds and its name. They and the info object are built lazily under separate locks and then
 * shared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    internal sealed class Converter93 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        public string TimeZoneId
        {
            get { return "93"; }
        }

        public string TimeZoneName
        {
            get { return "America/Paramaribo"; }
        }

        /// <summary>
        /// Five UTC boundaries split time into six ranges. The fourth and fifth branches both
        /// subtract 126000000000 ticks (12600 s). Crossing 623212830000000000 therefore leaves the
        /// result unchanged and only switches the name from NEGT3H to SRT3H in the threshold lists.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long time = utc.Ticks;

            if (time < 602736900400000000)
            {
                // For tick counts close to zero, subtracting 132400000000 (13240 s) would go
                // negative, which DateTime rejects, so Math.Max clamps the result to tick 0.
                return new DateTime(Math.Max(time - 132400000000, 0L), DateTimeKind.Unspecified);
            }
            if (time < 610310724520000000)
            {
                return new DateTime(time - 132520000000, DateTimeKind.Unspecified);
            }
            if (time < 613702788360000000)
            {
                return new DateTime(time - 132360000000, DateTimeKind.Unspecified);
            }
            if (time < 623212830000000000)
            {
                return new DateTime(time - 126000000000, DateTimeKind.Unspecified);
            }
            if (time < 626010462000000000)
            {
                return new DateTime(time - 126000000000, DateTimeKind.Unspecified);
            }
            return new DateTime(time - 108000000000, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Each local boundary is the UTC boundary minus the offset that follows it. For example,
        /// 602736900400000000 - 132520000000 = 602736767880000000, and 626010462000000000 -
        /// 108000000000 = 626010354000000000. A wall time is thus classified by the offset it will
        /// be read under.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long time = local.Ticks;

            if (time < 602736767880000000)
            {
                return new DateTime(time + 132400000000, DateTimeKind.Utc);
            }
            if (time < 610310592160000000)
            {
                return new DateTime(time + 132520000000, DateTimeKind.Utc);
            }
            if (time < 613702662360000000)
            {
                return new DateTime(time + 132360000000, DateTimeKind.Utc);
            }
            // The local boundary 623212704000000000 is kept even though both sides add the same
            // 126000000000 ticks. This lets the branches line up one-to-one with UtcToLocal and
            // the threshold lists.
            if (time < 623212704000000000)
            {
                return new DateTime(time + 126000000000, DateTimeKind.Utc);
            }
            if (time < 626010354000000000)
            {
                return new DateTime(time + 126000000000, DateTimeKind.Utc);
            }
            return new DateTime(time + 108000000000, DateTimeKind.Utc);
        }

        /// <summary>
        /// Local and Unspecified inputs are both read as this zone's wall time before the search.
        /// The method returns the first UTC boundary strictly above the input.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = (this as ITimeConverter).LocalToUtc(current);
            }

            long time = current.Ticks;

            if (time < 602736900400000000)
            {
                return new DateTime(602736900400000000, DateTimeKind.Utc);
            }
            if (time < 610310724520000000)
            {
                return new DateTime(610310724520000000, DateTimeKind.Utc);
            }
            if (time < 613702788360000000)
            {
                return new DateTime(613702788360000000, DateTimeKind.Utc);
            }
            // This check jumps straight from the third boundary to 626010462000000000. For
            // example, any time in [613702788360000000, 626010462000000000) returns
            // 626010462000000000, because the offset does not change at 623212830000000000.
            if (time < 626010462000000000)
            {
                return new DateTime(626010462000000000, DateTimeKind.Utc);
            }
            // Every input at or past the last boundary gets this same fixed value.
            return new DateTime(642815244000000000, DateTimeKind.Utc);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The first check avoids the lock once the list exists. The second, inside the lock,
            // stops two threads that race on the first call from both building it.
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
        /// There are six entries in ascending order, with offsets in seconds equal to the tick
        /// offsets above divided by 10,000,000. The two PMT entries carry different offsets (-13252
        /// and -13236), so a name alone does not identify a period.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-13240, "LMT"));
            var threshold = new TimeZoneThreshold(2209002040, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-13252, "PMT"));
            threshold = new TimeZoneThreshold(2966384452, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-13236, "PMT"));
            threshold = new TimeZoneThreshold(3305590836, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NEGT3H"));
            threshold = new TimeZoneThreshold(4256595000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "SRT3H"));
            threshold = new TimeZoneThreshold(4536358200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "SRT3"));
            threshold = new TimeZoneThreshold(6216836400, offsets);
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
        /// The offsets and names match the UTC list, but each threshold moves by the offset in
        /// force after it. For example: 2209002040 - 13252 = 2208988788, 4256595000 - 12600 =
        /// 4256582400, and 6216836400 - 10800 = 6216825600.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();
            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-13240, "LMT"));
            var threshold = new TimeZoneThreshold(2208988788, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-13252, "PMT"));
            threshold = new TimeZoneThreshold(2966371216, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-13236, "PMT"));
            threshold = new TimeZoneThreshold(3305578236, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "NEGT3H"));
            threshold = new TimeZoneThreshold(4256582400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-12600, "SRT3H"));
            threshold = new TimeZoneThreshold(4536347400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(-10800, "SRT3"));
            threshold = new TimeZoneThreshold(6216825600, offsets);
            thresholds.Add(threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Created from this converter on first read and reused afterwards, with the same
                // double-checked locking as the lists.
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
