/*
 * Converts between UTC and local wall-clock time for one zone by comparing raw ticks against fixed
 * cut-offs, each of which selects a constant offset, and reports the next offset change.
 * GetNextDSTChange first normalises its input to UTC through LocalToUtc. Threshold lists, in
 * seconds with named offsets, are built once on first request, each under its own lock. The
 * threshold info object is also created lazily, from this instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// 108 - Asia/Bangkok
    /// </summary>
    internal sealed class Converter108 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        public string TimeZoneId
        {
            get
            {
                return "108";
            }
        }

        public string TimeZoneName
        {
            get
            {
                return "Asia/Bangkok";
            }
        }

        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long ticks = utc.Ticks;

            // Ticks are 100 ns units, so 241240000000 ticks is 24124 seconds, the offset named by
            // the first two threshold entries. Both early branches add that same amount.
            if (ticks < 592954318760000000L)
            {
                return new DateTime(ticks + 241240000000L, DateTimeKind.Unspecified);
            }

            if (ticks < 605655118760000000L)
            {
                return new DateTime(ticks + 241240000000L, DateTimeKind.Unspecified);
            }

            // 252000000000 ticks is 25200 seconds, or seven hours, and applies to every instant
            // from the last cut-off on.
            return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long ticks = local.Ticks;

            // Each local cut-off is the UTC cut-off shifted by the offset in force at that point:
            // 592954560000000000 − 592954318760000000 = 241240000000, while 605655370760000000 −
            // 605655118760000000 = 252000000000, the later offset.
            if (ticks < 592954560000000000L)
            {
                // Clamping at zero stops a local time within the first 24124 seconds of
                // DateTime.MinValue from producing negative ticks, which the DateTime constructor
                // rejects.
                return new DateTime(Math.Max(ticks - 241240000000L, 0L), DateTimeKind.Utc);
            }

            if (ticks < 605655370760000000L)
            {
                return new DateTime(ticks - 241240000000L, DateTimeKind.Utc);
            }

            return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
        }

        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // In a best-effort routine like this, I don't want to throw for a DateTime with Kind Local.
            // So, let me just check for that first.
            //
            // If Kind is Unspecified, the DateTime is treated as local time.
            if (current.Kind != DateTimeKind.Utc)
            {
                // LocalToUtc reads only Ticks, so a Local or Unspecified value is treated as
                // wall-clock time in this zone, not in the machine's zone.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            long ticks = current.Ticks;

            // Any instant before the last cut-off gets that cut-off as its next change. Anything
            // at or after it gets the fixed later instant below.
            if (ticks < 605655118760000000L)
            {
                return new DateTime(605655118760000000L, DateTimeKind.Utc);
            }


            return new DateTime(642814884000000000L, DateTimeKind.Utc);
        }

        #region Utc Thresholds Routines
        // Class level private variable for Utc Thresholds.
        IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        // For thread safety.
        private readonly object _lockUtcObj = new object();

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // The unlocked check skips the lock once the list exists. The second check inside the
            // lock stops two threads that both saw null from each building the list.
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

        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var outListUtc = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> tempOffsets;

            tempOffsets = new List<ITimeZoneOffset>();
            // A new list is made for each threshold, so no list handed to one threshold is added
            // to afterward.
            tempOffsets.Add(new TimeZoneOffset(24124, "LMT"));
            {
                // Thresholds are in seconds and ascending, each carrying the offset in seconds
                // that its list holds.
                var o = new TimeZoneThreshold(1230743876L, tempOffsets);
                outListUtc.Add(o);
            }

            tempOffsets = new List<ITimeZoneOffset>();
            tempOffsets.Add(new TimeZoneOffset(24124, "BMT"));
            {
                var o = new TimeZoneThreshold(2500823876L, tempOffsets);
                outListUtc.Add(o);
            }

            tempOffsets = new List<ITimeZoneOffset>();
            tempOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            {
                var o = new TimeZoneThreshold(6216800400L, tempOffsets);
                outListUtc.Add(o);
            }

            // Wrapping the list in ReadOnlyCollection keeps callers from changing the cached list
            // shared by every later call.
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(outListUtc);
        }
        #endregion
            
        #region Local Thresholds Routines
        // Class level private variable for Local Thresholds.
        IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        // For thread safety.
        private readonly object _lockLocalObj = new object();

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // This is the same double-checked pattern as the UTC list, with a separate lock so the
            // two lists initialise independently.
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

        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var outListLocal = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> tempOffsets;

            tempOffsets = new List<ITimeZoneOffset>();
            tempOffsets.Add(new TimeZoneOffset(24124, "LMT"));
            {
                // Each local threshold is the matching UTC one plus an offset in seconds:
                // 1230768000 − 1230743876 = 24124, and 6216825600 − 6216800400 = 25200.
                var o = new TimeZoneThreshold(1230768000L, tempOffsets);
                outListLocal.Add(o);
            }

            tempOffsets = new List<ITimeZoneOffset>();
            tempOffsets.Add(new TimeZoneOffset(24124, "BMT"));
            {
                var o = new TimeZoneThreshold(2500849076L, tempOffsets);
                outListLocal.Add(o);
            }

            tempOffsets = new List<ITimeZoneOffset>();
            tempOffsets.Add(new TimeZoneOffset(25200, "ICT-7"));
            {
                var o = new TimeZoneThreshold(6216825600L, tempOffsets);
                outListLocal.Add(o);
            }

            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(outListLocal);
        }
        #endregion

        #region Threshold Info Routines
        // Class level private variable for Threshold Info object.
        TimeZoneThresholdInfo _infoObj;

        // For thread safety.
        private readonly object _lockInfoObj = new object();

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
                            // The info object is built from this converter, and the lock ensures
                            // only one instance is ever stored.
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
