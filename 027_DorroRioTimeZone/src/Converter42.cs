/*
 * Converts DateTime values between UTC and the local clock of the zone this class names. It uses a
 * chain of four tick bounds, and every interval here lies ahead of UTC. UtcToLocal adds the
 * interval's tick offset, and LocalToUtc subtracts it using bounds shifted into local time.
 * LocalToUtc adds one extra range for local readings that happen twice. GetNextDSTChange uses the
 * same UTC bounds and converts non-Utc input through LocalToUtc first. The UTC and local threshold
 * lists restate the intervals as data, and they and ThresholdInfo are each built once per instance
 * behind their own lock.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Implementation of conversion bewteen UTC and local for Africa/Dar_es_Salaam.
    /// </summary>
    internal sealed class Converter42 :
        ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        {
            get { return "42"; }
        }

        public string TimeZoneName
        {
            get { return "Africa/Dar_es_Salaam"; }
        }

        #region ITimeConverter implementation
        #pragma warning disable 162

        /// <summary>
        /// The first bound above the input picks the shift: 88360000000 ticks, then +3h, +2.5h
        /// (90000000000), +2.75h (99000000000) and finally +3h. For example, 611888166000000000
        /// fails the third test and passes the fourth, giving 611888166000000000 + 99000000000 =
        /// 611888265000000000. The result is Unspecified whatever the input's Kind.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long utcTicks = utc.Ticks;
  
            if (0608258503640000000L > utcTicks)
            {
                return new DateTime(utcTicks + 88360000000L, DateTimeKind.Unspecified);
            }
            if (0608732820000000000L > utcTicks)
            {
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            }
            if (0611888166000000000L > utcTicks)
            {
                return new DateTime(utcTicks + 90000000000L, DateTimeKind.Unspecified);
            }
            if (0618199677000000000L > utcTicks)
            {
                return new DateTime(utcTicks + 99000000000L, DateTimeKind.Unspecified);
            }
            
            return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Local bounds are UTC bounds plus the offset that takes effect there, e.g.
        /// 611888166000000000 + 99000000000 = 611888265000000000. Local readings skipped by each
        /// forward jump therefore still get the earlier offset.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long localTicks = local.Ticks;

            if (0608258611640000000L > localTicks)
            {
                // Only this branch subtracts from the smallest tick values, so the clamp at zero
                // keeps DateTime.MinValue from producing negative ticks.
                return new DateTime(Math.Max(localTicks - 88360000000L, 0L), DateTimeKind.Utc);
            }
            if (0608732910000000000L > localTicks)
            {
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            }
            // Local readings from 608732910000000000 up to 608732928000000000 happen twice,
            // because at UTC 608732820000000000 the clock drops from +3h to +2.5h. This branch
            // resolves them with +3h: 608732920000000000 maps to 608732812000000000, before that
            // UTC bound.
            if (0608732928000000000L > localTicks)
            {
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            }
            // At the change from +2.5h to +2.75h the clock jumps forward 15 minutes. Readings in
            // that skipped range fall here and take the 90000000000-tick shift.
            if (0611888265000000000L > localTicks)
            {
                return new DateTime(localTicks - 90000000000L, DateTimeKind.Utc);
            }
            if (0618199785000000000L > localTicks)
            {
                return new DateTime(localTicks - 99000000000L, DateTimeKind.Utc);
            }
            
            return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Any Kind but Utc is taken as this zone's local time. All four bounds change the offset,
        /// so each is returned in turn, marked Utc. Inputs at or after the last one all get
        /// 642815028000000000.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long currentTicks = current.Ticks;

            if (0608258503640000000L > currentTicks)
            {
                // first change in threshold table
                return new DateTime(0608258503640000000L, DateTimeKind.Utc);
            }
            if (0608732820000000000L > currentTicks)
            {
                // next change in threshold table
                return new DateTime(0608732820000000000L, DateTimeKind.Utc);
            }
            if (0611888166000000000L > currentTicks)
            {
                // next change in threshold table
                return new DateTime(0611888166000000000L, DateTimeKind.Utc);
            }
            if (0618199677000000000L > currentTicks)
            {
                // next change in threshold table
                return new DateTime(0618199677000000000L, DateTimeKind.Utc);
            }
            
            // end of threshold table
            return new DateTime(0642815028000000000L, DateTimeKind.Utc);
        }
        #pragma warning restore 162
        #endregion

        #region ITimeZoneThresholdInfoProvider implementation
        /// <summary>
        /// The inner null test, inside the lock, keeps a thread that queued behind another from
        /// building a second list.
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
        /// Each entry lists the offset in force up to its value, and the offsets match the tick
        /// shifts at 10,000,000 ticks per unit, e.g. 9000 for 90000000000. Values move with the
        /// tick bounds at the same rate: 2808594000 − 2761162364 = 47431636, which equals
        /// (608732820000000000 − 608258503640000000) / 10,000,000.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var collection = new List<ITimeZoneThreshold> ();
            List<ITimeZoneOffset> info;
            ITimeZoneThreshold threshold;
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(8836, "LMT"));
			threshold = new TimeZoneThreshold(2761162364L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(10800, "EAT-3"));
			threshold = new TimeZoneThreshold(2808594000L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(9000, "BEAT-2H"));
			threshold = new TimeZoneThreshold(3124128600L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(9900, "BEAUT-2T"));
			threshold = new TimeZoneThreshold(3755279700L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(10800, "EAT-3"));
			threshold = new TimeZoneThreshold(6216814800L, info);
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
        /// Each value is the UTC entry's value plus the offset taking effect there, e.g. 2808594000
        /// + 9000 = 2808603000.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var collection = new List<ITimeZoneThreshold> ();
            List<ITimeZoneOffset> info;
            ITimeZoneThreshold threshold;
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(8836, "LMT"));
			threshold = new TimeZoneThreshold(2761173164L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(10800, "EAT-3"));
			threshold = new TimeZoneThreshold(2808603000L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(10800, "EAT-3"));
			info.Add(new TimeZoneOffset(9000, "BEAT-2H"));
			// The two-offset entry spans 2808603000 to 2808604800. The 1800 between them is the
			// half hour repeated when +3h became +2.5h, matching the doubled range in LocalToUtc.
			threshold = new TimeZoneThreshold(2808604800L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(9000, "BEAT-2H"));
			threshold = new TimeZoneThreshold(3124138500L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(9900, "BEAUT-2T"));
			threshold = new TimeZoneThreshold(3755290500L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(10800, "EAT-3"));
			threshold = new TimeZoneThreshold(6216825600L, info);
            collection.Add (threshold);
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(collection);
        }

        /// <summary>
        /// Built once with this converter passed in and then returned from the cache, using the
        /// same double-checked locking as the lists.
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
        /// Separate readonly lock objects let the three lazy builds proceed independently. Each
        /// cached field is null until its first request.
        /// </summary>
        private readonly object _lockUtcObj = new Object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private readonly object _lockLocalObj = new Object();
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private readonly object _lockInfoObj = new Object();
        private TimeZoneThresholdInfo _infoObj;
    }
}
