/*
 * Converts DateTime values between UTC and the local clock of the zone this class names. A single
 * bound, 603052137680000000 ticks, separates a 9680000000-tick offset behind UTC from a zero
 * offset. Both conversion methods and GetNextDSTChange test that same literal, and
 * GetNextDSTChange converts non-Utc input through LocalToUtc first. The two threshold lists
 * restate the two periods as data. They are built lazily per instance behind separate locks, as is
 * ThresholdInfo.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Implementation of conversion bewteen UTC and local for Africa/Conakry.
    /// </summary>
    internal sealed class Converter40 :
        ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        {
            get { return "40"; }
        }

        public string TimeZoneName
        {
            get { return "Africa/Conakry"; }
        }

        #region ITimeConverter implementation
        #pragma warning disable 162

        /// <summary>
        /// Below the bound, local time runs 9680000000 ticks behind UTC, clamped at zero so that
        /// inputs such as DateTime.MinValue still construct. From the bound on, the ticks are
        /// copied unchanged and only the Kind becomes Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long utcTicks = utc.Ticks;
  
            if (0603052137680000000L > utcTicks)
            {
                return new DateTime(Math.Max(utcTicks - 9680000000L, 0L), DateTimeKind.Unspecified);
            }
            
            return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long localTicks = local.Ticks;

            // The local bound equals the UTC bound because the offset after it is zero. Readings
            // in the 9680000000 ticks just below it, which the forward jump skips, keep the old
            // shift: 603052137679999999 maps to 603052147359999999.
            if (0603052137680000000L > localTicks)
            {
                return new DateTime(localTicks + 9680000000L, DateTimeKind.Utc);
            }
            
            return new DateTime(localTicks, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Non-Utc kinds are taken as this zone's local time. Inputs before the bound get the bound
        /// back, and all others get 642815136000000000.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long currentTicks = current.Ticks;

            if (0603052137680000000L > currentTicks)
            {
                // first change in threshold table
                return new DateTime(0603052137680000000L, DateTimeKind.Utc);
            }
            
            // end of threshold table
            return new DateTime(0642815136000000000L, DateTimeKind.Utc);
        }
        #pragma warning restore 162
        #endregion

        #region ITimeZoneThresholdInfoProvider implementation
        /// <summary>
        /// The outer check avoids locking after the first build. The inner check, under the lock,
        /// keeps a waiting thread from building a second list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (null == _utcThresholds)
            {
                lock (_lockUtcObj)
                {
                    if (null == _utcThresholds)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            return _utcThresholds;
        }

        /// <summary>
        /// Both entries carry one offset; -968 is the 9680000000-tick shift divided by 10,000,000.
        /// The gap 6216825600 − 2240525768, times 10,000,000 and added to the bound, gives
        /// 642815136000000000, the last value GetNextDSTChange returns.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var collection = new List<ITimeZoneThreshold> ();
            List<ITimeZoneOffset> info;
            ITimeZoneThreshold threshold;
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-968, "LMT"));
			threshold = new TimeZoneThreshold(2240525768L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(0, "GMT0"));
			threshold = new TimeZoneThreshold(6216825600L, info);
            collection.Add (threshold);
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(collection);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (null == _localThresholds)
            {
                lock (_lockLocalObj)
                {
                    if (null == _localThresholds)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }

        /// <summary>
        /// Matches the UTC list entry for entry, because the offset taking effect at each value is
        /// zero and shifting by it changes nothing.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var collection = new List<ITimeZoneThreshold> ();
            List<ITimeZoneOffset> info;
            ITimeZoneThreshold threshold;
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-968, "LMT"));
			threshold = new TimeZoneThreshold(2240525768L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(0, "GMT0"));
			threshold = new TimeZoneThreshold(6216825600L, info);
            collection.Add (threshold);
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(collection);
        }

        /// <summary>
        /// Created once with this converter passed in and cached with the same double-checked
        /// locking as the lists.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get 
            {
                if (null == _infoObj)
                {
                    lock (_lockInfoObj)
                    {
                        if (null == _infoObj)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }
        #endregion

        /// <summary>
        /// One lock object per cached value, so the three lazy builds never contend with one
        /// another. The cached fields start null.
        /// </summary>
        private readonly object _lockUtcObj = new Object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private readonly object _lockLocalObj = new Object();
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private readonly object _lockInfoObj = new Object();
        private TimeZoneThresholdInfo _infoObj;
    }
}
