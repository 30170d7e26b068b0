/*
 * Converts between UTC and the local clock of zone "33"/"Africa/Bamako", where local time runs 968
 * s behind UTC until one switch instant and equals UTC afterwards. The conversion methods and
 * GetNextDSTChange all test ticks against that single threshold. The threshold tables store the
 * same point in seconds, 58064688000 below the ticks divided by 10,000,000. Both tables and the
 * ThresholdInfo object are built on first use and cached per instance, each behind its own lock.
 */
#pragma warning disable 1591

namespace DorroRio.TimeZone
{

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    #region TimeZone Converter

    [TimeZone("33", "Africa/Bamako")]
    [EditorBrowsable( EditorBrowsableState.Never )]
    internal sealed class Converter33 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        { get { return "33"; } }

        public string TimeZoneName
        { get { return "Africa/Bamako"; } }

        /// <summary>
        /// UTC before 603052137680000000 has 9680000000 ticks (968 s) taken off. The clamp at tick
        /// 0 keeps an input within 968 s of DateTime.MinValue from making the constructor throw.
        /// From the threshold on, ticks pass through unchanged, and results are Kind Unspecified.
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
        /// Uses the same bound as UtcToLocal because the offset after the switch is zero. Local
        /// times in the 968 s just below the bound are never produced by UtcToLocal, yet here they
        /// are still moved forward 968 s, landing at or after the switch. Results are Kind Utc.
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
        /// Input of any Kind but Utc is read as this zone's clock. Before the one switch, the
        /// switch itself is returned. Every later input gets the fixed 642815136000000000, which
        /// matches the 6216825600 table entry.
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
        /// Double-checked locking builds the list once per instance, and later calls return the
        /// cached list without taking the lock.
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
        /// There are two entries: −968 s ending at 2240525768 (the same instant as
        /// 603052137680000000 ticks), then 0 s up to 6216825600.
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
        /// Identical to the UTC table, since a local bound is the UTC bound plus the following
        /// offset, and that offset is zero here.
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
        /// Built once per instance around this converter, guarded by its own lock object.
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
