/*
 * Converts between UTC and the local clock of zone "36"/"Africa/Blantyre", where local time is
 * 7820 s ahead of UTC before one switch instant and 7200 s ahead after it, so the clock steps back
 * 620 s. UtcToLocal and GetNextDSTChange test the UTC switch, and LocalToUtc tests the local bound
 * 7200 s after it. The threshold tables carry the same points as seconds, 58064688000 below the
 * ticks divided by 10,000,000. Tables and the ThresholdInfo object are cached per instance behind
 * separate locks.
 */
#pragma warning disable 1591

namespace DorroRio.TimeZone
{

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    #region TimeZone Converter

    [TimeZone("36", "Africa/Blantyre")]
    [EditorBrowsable( EditorBrowsableState.Never )]
    internal sealed class Converter36 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        { get { return "36"; } }

        public string TimeZoneName
        { get { return "Africa/Blantyre"; } }

        /// <summary>
        /// Adds 78200000000 ticks (7820 s) before 600263057800000000 and 72000000000 ticks (7200 s)
        /// afterwards, returning Kind Unspecified. Local times from 7200 s to 7820 s past the
        /// switch therefore come out twice.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
			long ticks = utc.Ticks;
			if (ticks < 600263057800000000) {
				return new DateTime(ticks+78200000000, DateTimeKind.Unspecified);
			}
			return new DateTime(ticks+72000000000, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// The bound 600263129800000000 is the switch plus 7200 s. Local times in the repeated 620
		/// s are at or above it, so they take 7200 s and map to the later of their two UTC
		/// instants. The clamp keeps the 7820 s subtraction from going below tick 0.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
			long ticks = local.Ticks;
			if (ticks < 600263129800000000) {
				return new DateTime(Math.Max(ticks-78200000000, 0L), DateTimeKind.Utc);
			}
			return new DateTime(ticks-72000000000, DateTimeKind.Utc);
		}

        /// <summary>
        /// Input of any non-Utc Kind is treated as this zone's clock. Earlier inputs get the
        /// switch, and all others get the fixed 642815064000000000, the 6216818400 table entry.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ( ( ITimeConverter )this ).LocalToUtc( current );
            }

            long ticks = current.Ticks;
			if ( ticks < 600263057800000000 ) { return new DateTime( 600263057800000000, DateTimeKind.Utc ); }
            return new DateTime( 642815064000000000, DateTimeKind.Utc );
		}

        private readonly object _lockUtcObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Double-checked locking builds the list once, and later calls read it without locking.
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
        /// 7820 s up to 1961617780 (the 600263057800000000-tick switch), then 7200 s up to
        /// 6216818400.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> thresholdList = new List<ITimeZoneThreshold>();

            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 7820, "LMT" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 1961617780, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 7200, "CAT-2" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 6216818400, offsets );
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
        /// Each local value is the UTC value plus the following offset, for example 1961617780 +
        /// 7200 = 1961624980, the same bound LocalToUtc uses.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholdList = new List<ITimeZoneThreshold>();

            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 7820, "LMT" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 1961624980, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 7200, "CAT-2" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 6216825600, offsets );
                thresholdList.Add( threshold );
            }

            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>( thresholdList );
        }

        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// Created once per instance, wrapping this converter, with its own lock object.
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
