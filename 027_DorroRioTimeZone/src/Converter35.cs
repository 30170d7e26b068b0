/*
 * Converts between UTC and the local clock of zone "35"/"Africa/Banjul", where local time lags UTC
 * by 968 s until one switch instant and matches UTC afterwards. The two conversion methods and
 * GetNextDSTChange compare ticks with that single threshold. The threshold tables give the same
 * point in seconds, a fixed 58064688000 below the ticks divided by 10,000,000. Tables and the
 * ThresholdInfo object are created on first use and kept per instance, each with its own lock.
 */
#pragma warning disable 1591

namespace DorroRio.TimeZone
{

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    #region TimeZone Converter

    [TimeZone("35", "Africa/Banjul")]
    [EditorBrowsable( EditorBrowsableState.Never )]
    internal sealed class Converter35 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        { get { return "35"; } }

        public string TimeZoneName
        { get { return "Africa/Banjul"; } }

        /// <summary>
        /// Before 603052137680000000, 968 s (9680000000 ticks) is subtracted, with a floor at tick
        /// 0 so inputs near DateTime.MinValue do not make the constructor throw. Later ticks are
        /// returned unchanged. Results are Kind Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
			long ticks = utc.Ticks;
			if (ticks < 603052137680000000) {
				return new DateTime(Math.Max(ticks-9680000000, 0L), DateTimeKind.Unspecified);
			}
            return new DateTime( ticks, DateTimeKind.Unspecified );
        }

        /// <summary>
        /// Shares the UTC bound because the offset after the switch is zero. Local times in the 968
        /// s below it, which UtcToLocal never outputs, still get 968 s added and so land at or past
        /// the switch. Results are Kind Utc.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
			long ticks = local.Ticks;
			if (ticks < 603052137680000000) {
				return new DateTime(ticks+9680000000, DateTimeKind.Utc);
			}
            return new DateTime( ticks, DateTimeKind.Utc );
        }

        /// <summary>
        /// A non-Utc input, Kind Local included, is taken as this zone's clock. Earlier inputs get
        /// the switch, and the rest all get 642815136000000000, the instant of the 6216825600 table
        /// entry.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ( ( ITimeConverter )this ).LocalToUtc( current );
            }

            long ticks = current.Ticks;
			if ( ticks < 603052137680000000 ) { return new DateTime( 603052137680000000, DateTimeKind.Utc ); }
            return new DateTime( 642815136000000000, DateTimeKind.Utc );
        }

        private readonly object _lockUtcObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Lazy, double-checked build, after which the cached list is returned without locking.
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
        /// −968 s applies up to 2240525768, which is the 603052137680000000-tick switch, then 0 s
        /// up to 6216825600.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> thresholdList = new List<ITimeZoneThreshold>();

            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( -968, "LMT" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 2240525768, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 0, "GMT0" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 6216825600, offsets );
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
        /// Matches the UTC table, since each local bound adds the following offset, which is zero.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholdList = new List<ITimeZoneThreshold>();

            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( -968, "LMT" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 2240525768, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 0, "GMT0" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 6216825600, offsets );
                thresholdList.Add( threshold );
            }

            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>( thresholdList );
        }

        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// Built once per instance from this converter, under its own lock.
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
