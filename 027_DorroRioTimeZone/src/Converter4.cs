/*
 * Converts DateTime values between UTC and the local clock of the zone this class names. It
 * compares the raw tick count with a fixed ascending chain of bounds and shifts it by the tick
 * offset of the interval it falls in. UtcToLocal, LocalToUtc and GetNextDSTChange each hold those
 * bounds as literals, and GetNextDSTChange routes any input not marked Utc through LocalToUtc
 * first. The UTC and local threshold lists restate the intervals as data with an offset and label
 * per entry. Each list is built on first request and cached per instance behind its own lock, and
 * ThresholdInfo is cached the same way.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Implementation of conversion bewteen UTC and local for America/Puerto_Rico.
    /// </summary>
    internal sealed class Converter4 :
        ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        {
            get { return "4"; }
        }

        public string TimeZoneName
        {
            get { return "America/Puerto_Rico"; }
        }

        #region ITimeConverter implementation
        #pragma warning disable 162

        /// <summary>
        /// Bounds are tested in ascending order and the first one the input is below wins, so each
        /// bound is the exclusive end of its interval. The input's Kind is ignored and the result
        /// is always Unspecified. For example, 612625392000000000 ticks fails the second test and
        /// passes the third, giving 612625392000000000 − 108000000000 = 612625284000000000.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long utcTicks = utc.Ticks;
  
            if (0599025614650000000L > utcTicks)
            {
                // Math.Max stops inputs below 158650000000 ticks, such as DateTime.MinValue, from
                // producing negative ticks, which the DateTime constructor rejects.
                return new DateTime(Math.Max(utcTicks - 158650000000L, 0L), DateTimeKind.Unspecified);
            }
            if (0612625392000000000L > utcTicks)
            {
                return new DateTime(utcTicks - 144000000000L, DateTimeKind.Unspecified);
            }
            if (0613662012000000000L > utcTicks)
            {
                return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
            }
            // This interval has the same -3h shift as the one before it, so the result does not
            // change across the bound 613662012000000000.
            if (0613701972000000000L > utcTicks)
            {
                return new DateTime(utcTicks - 108000000000L, DateTimeKind.Unspecified);
            }
            
            // At or after the last bound the offset stays at -4h. A result below zero ticks is
            // clamped to DateTime.MinValue.
            return new DateTime(utcTicks - 144000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Each local bound is its UTC bound plus the offset that takes effect there, e.g.
        /// 612625392000000000 − 108000000000 = 612625284000000000 for the change to -3h. As a
        /// result, local readings skipped by a forward jump still get the earlier offset.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long localTicks = local.Ticks;

            if (0599025470650000000L > localTicks)
            {
                return new DateTime(localTicks + 158650000000L, DateTimeKind.Utc);
            }
            if (0612625284000000000L > localTicks)
            {
                return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
            }
            if (0613661904000000000L > localTicks)
            {
                return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
            }
            // Local readings from 613701828000000000 up to 613701864000000000 happen twice,
            // because at UTC 613701972000000000 the clock goes from -3h back to -4h. Both this
            // branch and the next resolve them with the earlier -3h, so 613701840000000000 maps to
            // 613701948000000000, before that UTC bound.
            if (0613701828000000000L > localTicks)
            {
                return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
            }
            if (0613701864000000000L > localTicks)
            {
                return new DateTime(localTicks + 108000000000L, DateTimeKind.Utc);
            }
            
            return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
        }
        
        /// <summary>
        /// Any Kind other than Utc, Local included, is read as this zone's local time and converted
        /// first. The result is the first listed bound above the instant, marked Utc.
        /// 613662012000000000 is skipped because the offset stays -3h across it. From the last
        /// bound on, every input gets the same fixed value.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long currentTicks = current.Ticks;

            if (0599025614650000000L > currentTicks)
            {
                // first change in threshold table
                return new DateTime(0599025614650000000L, DateTimeKind.Utc);
            }
            if (0612625392000000000L > currentTicks)
            {
                // next change in threshold table
                return new DateTime(0612625392000000000L, DateTimeKind.Utc);
            }
            if (0613701972000000000L > currentTicks)
            {
                // next change in threshold table
                return new DateTime(0613701972000000000L, DateTimeKind.Utc);
            }
            
            // end of threshold table
            return new DateTime(0642815280000000000L, DateTimeKind.Utc);
        }
        #pragma warning restore 162
        #endregion

        #region ITimeZoneThresholdInfoProvider implementation
        /// <summary>
        /// Double-checked lazy build: the outer null test skips the lock once the list exists. The
        /// inner test stops a thread that waited on the lock from replacing the list that the
        /// thread ahead of it built.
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
        /// Entries are ascending, and each lists the offsets in force up to its value. Values move
        /// with the tick bounds at one unit per 10,000,000 ticks: 3197851200 − 1837873465 =
        /// 1359977735, which equals (612625392000000000 − 599025614650000000) / 10,000,000. Offsets
        /// match the same way, with -14400 being the 144000000000-tick shift. A new list is built
        /// on every call and the caller caches it.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var collection = new List<ITimeZoneThreshold> ();
            List<ITimeZoneOffset> info;
            ITimeZoneThreshold threshold;
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-15865, "LMT"));
			threshold = new TimeZoneThreshold(1837873465L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-14400, "AST"));
			threshold = new TimeZoneThreshold(3197851200L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-10800, "AWT3"));
			threshold = new TimeZoneThreshold(3301513200L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-10800, "APT3"));
			threshold = new TimeZoneThreshold(3305509200L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-14400, "AST"));
			// This AST period is followed by another at the same -4h, which is why UtcToLocal has
			// no branch for this value.
			threshold = new TimeZoneThreshold(3313540800L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-14400, "AST"));
			// Converted at that rate, 6216840000 gives 642815280000000000 ticks, the value
			// GetNextDSTChange returns at the end of its table.
			threshold = new TimeZoneThreshold(6216840000L, info);
            collection.Add (threshold);
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(collection);
        }

        /// <summary>
        /// Same lazy pattern as GetUtcThresholds, but with its own lock object so that building one
        /// list never waits on the other.
        /// </summary>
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
        /// Each value is the UTC entry's value plus the offset taking effect there, e.g. 3197851200
        /// − 10800 = 3197840400.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var collection = new List<ITimeZoneThreshold> ();
            List<ITimeZoneOffset> info;
            ITimeZoneThreshold threshold;
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-15865, "LMT"));
			threshold = new TimeZoneThreshold(1837859065L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-14400, "AST"));
			threshold = new TimeZoneThreshold(3197840400L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-10800, "AWT3"));
			threshold = new TimeZoneThreshold(3301502400L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-10800, "APT3"));
			threshold = new TimeZoneThreshold(3305494800L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-10800, "APT3"));
			info.Add(new TimeZoneOffset(-14400, "AST"));
			// An entry with two offsets covers local readings that happen twice. It spans
			// 3305494800 to 3305498400, and the 3600 between them is the hour the clock goes back
			// from -3h to -4h, matching the doubled range in LocalToUtc.
			threshold = new TimeZoneThreshold(3305498400L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-14400, "AST"));
			threshold = new TimeZoneThreshold(3313526400L, info);
            collection.Add (threshold);
            info = new List<ITimeZoneOffset> ();
			info.Add(new TimeZoneOffset(-14400, "AST"));
			threshold = new TimeZoneThreshold(6216825600L, info);
            collection.Add (threshold);
            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(collection);
        }

        /// <summary>
        /// Created once per converter with this instance passed in, then cached under its own lock
        /// in the same double-checked way as the lists.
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
        /// Each lazily built value has a dedicated readonly lock. The three cached fields stay null
        /// until first requested.
        /// </summary>
        private readonly object _lockUtcObj = new Object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private readonly object _lockLocalObj = new Object();
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private readonly object _lockInfoObj = new Object();
        private TimeZoneThresholdInfo _infoObj;
    }
}
