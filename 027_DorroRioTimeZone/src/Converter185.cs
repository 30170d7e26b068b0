using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Provides Access to TimeZone URN = 185 
    /// Africa/Malabo
    /// </summary>
    internal sealed class Converter185 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// UTC Public Property to get the TimeZone ID
        /// </summary>
        public string TimeZoneId
        {
            get
            {
                return "185";
            }
        }

        /// <summary>
        /// UTC Public Property to get the Standard Time Zone Name
        /// </summary>
        public string TimeZoneName
        {
            get
            {
                return "Africa/Malabo";
            }
        }

        /// <summary>
        /// Converts a DateTime from Coordinated Universal Time (UTC) to a local time
        /// </summary>
        /// <param name="utc">Coordinated Universal Time (UTC) to convert.</param>
        /// <returns>Local time</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
           long value = utc.Ticks;
           // This is the single UTC instant where the offset changes. Everything before it uses
           // 816 s, and everything from it on uses 3600 s.
           if( value < 605471319840000000L )
           {
              return new DateTime( value + 8160000000L, DateTimeKind.Unspecified );
           }
           else
           {
              return new DateTime( value + 36000000000L, DateTimeKind.Unspecified );
           }
        }
    
        /// <summary>
        /// Converts a DateTime from a local time to Coordinated Universal Time (UTC)
        /// </summary>
        /// <param name="local">A local time to convert.</param>
        /// <returns>Coordinated Universal Time (UTC)</returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
           long value = local.Ticks;
           // The local cutoff is the UTC cutoff plus 3600 s, the offset that applies after it.
           // Local values below it take the 816 s offset, even those that fall only a few minutes
           // short of it.
           if( value < 605471355840000000L )
           {
              // 8160000000 ticks is 816 s (10,000,000 ticks per second), or 13 min 36 s, the same
              // offset that UtcToLocal adds.
              return new DateTime( Math.Max(value - 8160000000L, 0L), DateTimeKind.Utc );
           }
           else
           {
              // 36000000000 ticks is 3600 s, or one hour, matching the WAT-1 offset in the
              // threshold lists.
              return new DateTime( value - 36000000000L, DateTimeKind.Utc );
           }
        }
    
        /// <summary>
        /// Gets the next DST change  after the given DateTime
        /// </summary>
        /// <param name="current">current Date and time</param>
        /// <returns>Date Time of the next DST change</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
           // Standardize to universal
           if(current.Kind != DateTimeKind.Utc)
           {
              // Any Kind other than Utc, including Unspecified, is read as local time before it is
              // compared with the UTC cutoff.
              current = ((ITimeConverter)this).LocalToUtc(current);
           }

           long value = current.Ticks;
           if( value < 605471319840000000L )
           {
              // Before the cutoff, the next change is the cutoff itself.
              return new DateTime( 605471319840000000L, DateTimeKind.Utc );
           }
           else
           {
              // From the cutoff on, every input returns this same fixed instant, whether the input
              // is earlier or later than it.
              return new DateTime( 642815100000000000L, DateTimeKind.Utc );
           }
        }

        /// <summary>
        /// A readonly object used to lock for thread saftey.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Double-checked lock. The list is built at most once per instance, and later calls
            // skip the lock.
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
        /// Creates the list of thresholds (UTC)
        /// </summary>
        /// <returns>Readonly Collection of Thresholds</returns>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
           // The thresholds are listed in ascending order. Each one pairs a boundary value with
           // the offset, in seconds, and the abbreviation attached to it.
           var thresholds = new List<ITimeZoneThreshold>();

           var offsets = new List<ITimeZoneOffset>();
           offsets.Add(new TimeZoneOffset(816, @"LMT"));
           // Each local boundary in InitializeLocalThresholds is exactly 3600 s greater than its
           // UTC counterpart here.
           ITimeZoneThreshold offsetThreshold = new TimeZoneThreshold(2482443984, offsets);

           thresholds.Add(offsetThreshold);
           offsets = new List<ITimeZoneOffset>();
           offsets.Add(new TimeZoneOffset(3600, @"WAT-1"));
           offsetThreshold = new TimeZoneThreshold(6216822000, offsets);

           thresholds.Add(offsetThreshold);

           return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// A readonly object used to lock for thread saftey.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        IReadOnlyList<ITimeZoneThreshold> _localThresholds;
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
        /// Creates the list of thresholds (Local)
        /// </summary>
        /// <returns>Readonly Collection of the Thresholds</returns>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
           // These entries mirror InitializeUtcThresholds. Each boundary is shifted by +3600 s, so
           // changing one list means changing the other to match.
           var thresholds = new List<ITimeZoneThreshold>();

           var offsets = new List<ITimeZoneOffset>();
           offsets.Add(new TimeZoneOffset(816, @"LMT"));
           ITimeZoneThreshold offsetThreshold = new TimeZoneThreshold(2482447584, offsets);

           thresholds.Add(offsetThreshold);
           offsets = new List<ITimeZoneOffset>();
           offsets.Add(new TimeZoneOffset(3600, @"WAT-1"));
           offsetThreshold = new TimeZoneThreshold(6216825600, offsets);

           thresholds.Add(offsetThreshold);

           return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// A readonly object used to lock for thread saftey.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        TimeZoneThresholdInfo _infoObj = null;
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // The info object is created lazily from this instance, at most once, under its
                // own lock.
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
