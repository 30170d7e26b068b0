/*
 * Converts between UTC and the local clock of zone "34"/"Africa/Bangui", where local time is 816 s
 * ahead of UTC before one switch instant and 3600 s ahead after it. UtcToLocal and
 * GetNextDSTChange test the UTC switch, while LocalToUtc tests the local bound that lies 3600 s
 * later. The threshold tables hold the same points as seconds, 58064688000 below the ticks divided
 * by 10,000,000. The tables and the ThresholdInfo object are cached per instance behind separate
 * locks.
 */
#pragma warning disable 1591

namespace DorroRio.TimeZone
{

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    #region TimeZone Converter

    [TimeZone("34", "Africa/Bangui")]
    [EditorBrowsable( EditorBrowsableState.Never )]
    internal sealed class Converter34 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        { get { return "34"; } }

        public string TimeZoneName
        { get { return "Africa/Bangui"; } }

        /// <summary>
        /// Adds 8160000000 ticks (816 s) before 605471319840000000 and 36000000000 ticks (3600 s)
        /// from then on, returning Kind Unspecified. The jump means local times 816 s to 3600 s
        /// past that instant never appear in the output.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
			long ticks = utc.Ticks;
			if (ticks < 605471319840000000) {
				return new DateTime(ticks+8160000000, DateTimeKind.Unspecified);
			}
			return new DateTime(ticks+36000000000, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// The bound 605471355840000000 is the UTC switch plus 3600 s. Local times inside the 2784
		/// s jump fall below it and take the 816 s offset. Only that branch clamps at tick 0, which
		/// keeps inputs near DateTime.MinValue from producing negative ticks.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
			long ticks = local.Ticks;
			if (ticks < 605471355840000000) {
				return new DateTime(Math.Max(ticks-8160000000, 0L), DateTimeKind.Utc);
			}
			return new DateTime(ticks-36000000000, DateTimeKind.Utc);
		}

        /// <summary>
        /// Input of any non-Utc Kind is read as this zone's clock. The switch is returned for
        /// earlier inputs, and all others get the fixed 642815100000000000, which is the 6216822000
        /// table entry.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ( ( ITimeConverter )this ).LocalToUtc( current );
            }

            long ticks = current.Ticks;
			if ( ticks < 605471319840000000 ) { return new DateTime( 605471319840000000, DateTimeKind.Utc ); }
            return new DateTime( 642815100000000000, DateTimeKind.Utc );
		}

        private readonly object _lockUtcObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// First call builds the list under double-checked locking, and later calls skip the lock.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if ( _utcThresholds == null )
            {
                lock ( _lockUtcObj )
                {
                    if ( _utcThresholds == null ) { _utcThresholds = InitializeUtcThresholds(); }
                }
            }
            return _utcThresholds;
        }

        /// <summary>
        /// 816 s applies until 2482443984 (the 605471319840000000-tick switch), then 3600 s until
        /// 6216822000.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> thresholdList = new List<ITimeZoneThreshold>();

            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 816, "LMT" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 2482443984, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 3600, "WAT-1" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 6216822000, offsets );
                thresholdList.Add( threshold );
            }

            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>( thresholdList );
        }

        private readonly object _lockLocalObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if ( _localThresholds == null )
            {
                lock ( _lockLocalObj )
                {
                    if ( _localThresholds == null ) { _localThresholds = InitializeLocalThresholds(); }
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Each local value is the UTC value plus the following offset: 2482443984 + 3600 =
        /// 2482447584 and 6216822000 + 3600 = 6216825600.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholdList = new List<ITimeZoneThreshold>();

            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 816, "LMT" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 2482447584, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 3600, "WAT-1" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 6216825600, offsets );
                thresholdList.Add( threshold );
            }

            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>( thresholdList );
        }

        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// Created once per instance, wrapping this converter, behind its own lock.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if ( _infoObj == null )
                {
                    lock ( _lockInfoObj )
                    {
                        if ( _infoObj == null ) { _infoObj = new TimeZoneThresholdInfo( this ); }
                    }
                }
                return _infoObj;
            }
        }
    }

    #endregion
}

#pragma warning restore 1591
